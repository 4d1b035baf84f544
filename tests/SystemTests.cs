/*
 * Checks device-wide calls: error-code handling, version and identity reads, the device name, soft
 * reset, loader binding and the range checks on setters used elsewhere. The error code holds the
 * outcome of the latest call: a refusal leaves a nonzero code, and a later success sets it back to
 * API_SUCCESS. Each refusal here is checked by both its 0 return and the code it leaves.
 */
using System;
using DataType;
using Talvavel.SystemAPI;
using Xunit;

// The device stand-in's state and Member's error code are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SystemAPI.Tests
{
    public class SystemTests
    {
        [Fact]
        public void RefusedCallKeepsItsCodeUntilNextSuccess()
        {
            // 300 is above the 0 to 255 volume range, so the call returns 0 and sets
            // ERROR_PARAMETER.
            Assert.Equal(0, Member.SetAudioVolume(300));
            Assert.Equal(DataStruct.ERROR_PARAMETER, Member.GetErrorCode());
            UInt32 volume = 0;
            // A successful getter is enough to reset the code to API_SUCCESS.
            Assert.Equal(1, Member.GetAudioVolume(ref volume));
            Assert.Equal(API_return_value.API_SUCCESS, Member.GetErrorCode());
        }

        [Fact]
        public void VersionsAreReported()
        {
            String version = null;
            Assert.Equal(1, Member.GetNETAPIVersion(ref version));
            // The two version calls report different strings, so each is read through its own
            // call.
            Assert.Equal("1.07", version);
            Assert.Equal(1, Member.GetAPIVersion(ref version));
            Assert.Equal("3.02.1", version);
        }

        [Fact]
        public void DeviceIdentityIsRead()
        {
            // guid starts empty so the assert shows GetHALUUID filled it.
            Guid guid = Guid.Empty;
            Assert.Equal(1, Member.GetHALUUID(ref guid));
            Assert.Equal(new Guid("5e9400ce-0a11-4c3d-9e21-7b400ce51501"), guid);

            Member.SysInfo info = new Member.SysInfo();
            Assert.Equal(1, Member.GetSysInfo(ref info));
            Assert.Equal("SN94000127", info.SerialNum);
            Assert.Equal("CFG-WL-BT-GPRS", info.DevCFG);
            Assert.Equal("2009-03-16", info.ManuDate);
            Assert.Equal("Windows CE 5.0", info.OsVer);
            Assert.Equal("Handheld terminal", info.DevDesc);
            Assert.Equal("Stand-in Device", info.Manufactory);
        }

        [Fact]
        public void DeviceNameSetIsReadBack()
        {
            Assert.Equal(1, Member.SetSysDevName("PDA-07"));
            String name = null;
            Assert.Equal(1, Member.GetSysDevName(ref name));
            Assert.Equal("PDA-07", name);
        }

        [Fact]
        public void SoftResetDropsConnectionsAndKeepsSettings()
        {
            // A device name, a WLAN connection to one preferred SSID and the Bluetooth radio are
            // set up before the reset.
            Member.SetSysDevName("PDA-RESET");
            Member.SetWiFiPower(1);
            Member.ResetWlanPreferredList();
            Member.WlanCtl wlan = new Member.WlanCtl();
            wlan.SSID = "Warehouse";
            Member.AddWlanSsidToPreferredList(wlan);
            Assert.Equal(1, Member.ReconnectWlanPreferredList());
            Member.StartBluetooth();

            // After SystemSoftReset, the WLAN connection and the radio are gone, so the status
            // read and discovery both return 0, while the device name survives.
            Assert.Equal(1, Member.SystemSoftReset());

            Member.WlanConnectedSt status = new Member.WlanConnectedSt();
            Assert.Equal(0, Member.GetWlanConnectedStatus(ref status));
            Assert.Equal(0, Member.StartFindingDevice());
            String name = null;
            Member.GetSysDevName(ref name);
            Assert.Equal("PDA-RESET", name);
        }

        [Fact]
        public void LoaderBindIsSet()
        {
            // Only szClass is filled; a non-empty class name is enough for SetInitLoaderBind to
            // succeed here.
            Member.KeyPadBind bind = new Member.KeyPadBind();
            bind.szClass = "KeypadLoader";
            Assert.Equal(1, Member.SetInitLoaderBind(bind));
            Assert.Equal(API_return_value.API_SUCCESS, Member.GetErrorCode());
        }

        [Fact]
        public void ValuesOutsideTheirRangeAndEmptyNamesAreRefused()
        {
            // A valid volume is set first so the refused 256 can be shown to leave it unchanged.
            Member.SetAudioVolume(100);
            Assert.Equal(0, Member.SetAudioVolume(256));
            Assert.Equal(DataStruct.ERROR_PARAMETER, Member.GetErrorCode());
            UInt32 volume = 0;
            Member.GetAudioVolume(ref volume);
            Assert.Equal(100u, volume);

            // Each refusal is followed by its error code, since a 0 return alone would also pass
            // if no code were set.
            Assert.Equal(0, Member.SetKeyPadSensitivity(5001));
            Assert.Equal(DataStruct.ERROR_PARAMETER, Member.GetErrorCode());
            Assert.Equal(0, Member.SetDisplayType(3));
            Assert.Equal(DataStruct.ERROR_PARAMETER, Member.GetErrorCode());
            // Levels run 5 to 100: 101 is refused here and 4 below through BklCtl.
            Assert.Equal(0, Member.SetBacklightLV(0, 101));
            Assert.Equal(DataStruct.ERROR_PARAMETER, Member.GetErrorCode());
            Member.BklCtl bkl = new Member.BklCtl();
            // The struct is read first so lightlevel is the only value out of range and the
            // refusal traces to it.
            Member.GetBacklightCTL(ref bkl);
            bkl.lightlevel = 4;
            Assert.Equal(0, Member.SetBacklightCTL(bkl));
            Assert.Equal(DataStruct.ERROR_PARAMETER, Member.GetErrorCode());
            // Button 5 is refused while button 7 is accepted in PeripheralTests.
            Assert.Equal(0, Member.SetButtonAssignment(5, 0x70, "app.exe"));
            Assert.Equal(DataStruct.ERROR_PARAMETER, Member.GetErrorCode());

            // Empty strings are refused alike for the device name, the SSID and the loader class.
            Assert.Equal(0, Member.SetSysDevName(""));
            Assert.Equal(DataStruct.ERROR_PARAMETER, Member.GetErrorCode());
            Member.WlanCtl wlan = new Member.WlanCtl();
            wlan.SSID = "";
            Assert.Equal(0, Member.AddWlanSsidToPreferredList(wlan));
            Assert.Equal(DataStruct.ERROR_PARAMETER, Member.GetErrorCode());
            Member.KeyPadBind bind = new Member.KeyPadBind();
            bind.szClass = "";
            Assert.Equal(0, Member.SetInitLoaderBind(bind));
            Assert.Equal(DataStruct.ERROR_PARAMETER, Member.GetErrorCode());
        }
    }
}

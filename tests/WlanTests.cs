/*
 * Checks the WLAN calls: radio power, the preferred SSID list and the IP settings. The list is
 * cleared with ResetWlanPreferredList, filled one SSID at a time, and ReconnectWlanPreferredList
 * connects to its first entry, after which GetWlanConnectedStatus reports that SSID, its length
 * and a BSSID. The list holds eight SSIDs, and emptying it both drops the connection and makes a
 * reconnect fail. Addresses go in and come out as dotted strings.
 */
using DataType;
using Talvavel.SystemAPI;
using Xunit;

namespace SystemAPI.Tests
{
    public class WlanTests
    {
        /// <summary>
        /// Builds a WlanCtl with the given SSID and the same key, so only the SSID differs between
        /// entries.
        /// </summary>
        static Member.WlanCtl Ssid(string ssid)
        {
            Member.WlanCtl wlan = new Member.WlanCtl();
            wlan.SSID = ssid;
            wlan.key = "secret";
            return wlan;
        }

        [Fact]
        public void WiFiPowerSwitches()
        {
            Check.SetAndRead(Member.SetWiFiPower, Member.GetWiFiPower, 1, 0);
        }

        [Fact]
        public void PreferredListConnectsToItsFirstSsid()
        {
            Member.SetWiFiPower(1);
            // The list is reset first because its contents persist from earlier tests.
            Assert.Equal(1, Member.ResetWlanPreferredList());
            Assert.Equal(1, Member.AddWlanSsidToPreferredList(Ssid("Office")));
            Assert.Equal(1, Member.AddWlanSsidToPreferredList(Ssid("Lab")));
            Assert.Equal(1, Member.ReconnectWlanPreferredList());

            Member.WlanConnectedSt status = new Member.WlanConnectedSt();
            Assert.Equal(1, Member.GetWlanConnectedStatus(ref status));
            Assert.Equal("Office", status.SSID);
            // SSIDLength counts the characters of the connected SSID: "Office" is 6.
            Assert.Equal(6u, status.SSIDLength);
            Assert.Equal(new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }, status.BSSID);

            // Eight SSIDs fill the list; the ninth is refused with ERROR_NOSPACE.
            for (int i = 2; i < 8; i++)
                Assert.Equal(1, Member.AddWlanSsidToPreferredList(Ssid("Net" + i)));
            // Office, Lab and Net2 to Net7 make eight entries, so Net8 is the ninth.
            Assert.Equal(0, Member.AddWlanSsidToPreferredList(Ssid("Net8")));
            Assert.Equal(DataStruct.ERROR_NOSPACE, Member.GetErrorCode());

            Assert.Equal(1, Member.ResetWlanPreferredList());
            // Resetting the list also drops the connection made from it, and an empty list cannot
            // be reconnected.
            Assert.Equal(0, Member.GetWlanConnectedStatus(ref status));
            Assert.Equal(0, Member.ReconnectWlanPreferredList());
        }

        [Fact]
        public void IpSettingsAreReadBack()
        {
            Member.WlanAdptInfo info = new Member.WlanAdptInfo();
            info.fUseDHCP = 0;
            info.IPAddr = "192.0.2.17";
            info.SubnetMask = "255.255.255.192";
            info.Gateway = "192.0.2.1";
            info.DNSAddr = "198.51.100.53";
            info.DNSAltAddr = "198.51.100.54";
            info.WINSAddr = "203.0.113.20";
            info.WINSAltAddr = "203.0.113.21";
            Assert.Equal(1, Member.SetWlanIpInfo(info));
            Member.WlanAdptInfo read = new Member.WlanAdptInfo();
            // read.fUseDHCP starts at 1, so equality shows the 0 that was set came back.
            read.fUseDHCP = 1;
            Assert.Equal(1, Member.GetWlanIpInfo(ref read));
            // Struct equality covers the DHCP flag and all seven address strings at once.
            Assert.Equal(info, read);
        }

        [Fact]
        public void DottedAddressesConvertBothWays()
        {
            Member.WlanAdptInfo info = new Member.WlanAdptInfo();
            info.IPAddr = "1.2.3.4";
            info.SubnetMask = "255.255.255.0";
            // Octets of 128 and 0 are used so that both the top bit of a byte and zero octets must
            // survive the round trip.
            info.Gateway = "128.0.15.16";
            // A null address is read back as 0.0.0.0.
            info.DNSAddr = null;
            Member.SetWlanIpInfo(info);
            Member.WlanAdptInfo read = new Member.WlanAdptInfo();
            Member.GetWlanIpInfo(ref read);
            Assert.Equal("1.2.3.4", read.IPAddr);
            Assert.Equal("255.255.255.0", read.SubnetMask);
            Assert.Equal("128.0.15.16", read.Gateway);
            Assert.Equal("0.0.0.0", read.DNSAddr);
        }

        [Fact]
        public void LongSsidIsCutAt32()
        {
            Member.SetWiFiPower(1);
            Member.ResetWlanPreferredList();
            // The SSID is 36 characters; only the first 32 are kept, and the reported length is
            // 32.
            string ssid = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            Assert.Equal(1, Member.AddWlanSsidToPreferredList(Ssid(ssid)));
            Member.ReconnectWlanPreferredList();
            Member.WlanConnectedSt status = new Member.WlanConnectedSt();
            Assert.Equal(1, Member.GetWlanConnectedStatus(ref status));
            Assert.Equal(ssid.Substring(0, 32), status.SSID);
            Assert.Equal(32u, status.SSIDLength);
        }

        [Fact]
        public void RefusedGetterLeavesCallersValue()
        {
            Member.ResetWlanPreferredList();
            Member.WlanConnectedSt status = new Member.WlanConnectedSt();
            // SSID is set beforehand so the test can see a refused getter writes nothing back.
            status.SSID = "unchanged";
            Assert.Equal(0, Member.GetWlanConnectedStatus(ref status));
            Assert.NotEqual(0, Member.GetErrorCode());
            Assert.Equal("unchanged", status.SSID);

            // With the radio stopped, GetDeviceName is refused too and leaves name as it was.
            Member.StopBluetooth();
            string name = "unchanged";
            Assert.Equal(0, Member.GetDeviceName(1, ref name));
            Assert.Equal("unchanged", name);
        }
    }
}

/*
 * Exercises the Bluetooth calls in the order a caller has to make them: the radio is started,
 * discovery is started, FindNextBtDevice is walked while it returns 1, and the device handle it
 * fills in is passed to the name, address, pairing and service calls. FindDevice and ConnectFtp
 * chain these steps so a test can start from a known device handle or a connected FTP service
 * handle. Success is expected as 1 and refusal as 0, with GetErrorCode nonzero after a refusal.
 * Radio state carries over between tests, so each test switches the radio on itself, directly or
 * through FindDevice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Talvavel.SystemAPI;
using Xunit;

namespace SystemAPI.Tests
{
    public class BluetoothTests
    {
        // Radio on, then the handle of the nearby device with that name.
        static int FindDevice(string name)
        {
            // Both calls are made on every use, so the helper still works after an earlier test
            // has stopped the radio; RadioStartsAndStops expects StartFindingDevice to return 0
            // while the radio is off.
            Member.StartBluetooth();
            Member.StartFindingDevice();
            int devInfo = 0;
            // found is filled by GetDeviceName for each handle the walk produces.
            String found = null;
            while (Member.FindNextBtDevice(ref devInfo) == 1)
            {
                Member.GetDeviceName(devInfo, ref found);
                // String == compares contents, so the first device whose name matches exactly ends
                // the search and its handle is returned.
                if (found == name)
                    return devInfo;
            }
            // Reached only when FindNextBtDevice stops returning 1 before any name matched, so a
            // missing device fails the test here instead of handing a zero handle to later calls.
            throw new InvalidOperationException(name + " not found");
        }

        // The laptop's FTP service, paired and connected.
        static int ConnectFtp()
        {
            int devInfo = FindDevice("Laptop-OFFICE");
            int service = 0;
            // Return values are not checked in this helper, so a failed pairing or connection
            // surfaces later as a failing FTP call in the test that uses it.
            Member.StartPairing(devInfo, "1234");
            // FindService fills service with the handle for the FTP service on this device; that
            // handle, not devInfo, is what the browse and transfer calls take.
            Member.FindService(Member.BT_FTP_SERVICE, devInfo, ref service);
            // The second argument 1 asks for a connection; ServicesAreFoundAndConnected passes 0
            // to disconnect.
            Member.SetBTConnStatus(Member.BT_FTP_SERVICE, 1, devInfo, service);
            return service;
        }

        [Fact]
        public void RadioStartsAndStops()
        {
            Assert.Equal(1, Member.StartBluetooth());
            Assert.Equal(1, Member.StartFindingDevice());
            Assert.Equal(1, Member.StopBluetooth());
            // With the radio stopped, discovery is refused, showing the radio state gates the
            // search.
            Assert.Equal(0, Member.StartFindingDevice());
        }

        [Fact]
        public void DiscoveryListsNearbyDevices()
        {
            Member.StartBluetooth();
            Assert.Equal(1, Member.StartFindingDevice());
            List<string> devices = new List<string>();
            int devInfo = 0;
            // The loop ends on the first return other than 1, which is how the end of the device
            // list is signalled.
            while (Member.FindNextBtDevice(ref devInfo) == 1)
            {
                String name = null;
                UInt64 address = 0;
                Assert.NotEqual(0, devInfo);
                Assert.Equal(1, Member.GetDeviceName(devInfo, ref name));
                Assert.Equal(1, Member.GetDeviceAddress(devInfo, ref address));
                // X12 writes the 64-bit address as twelve uppercase hex digits with leading zeros,
                // so 0x0012F3A4B5C6 prints as 0012F3A4B5C6.
                devices.Add(name + " " + address.ToString("X12"));
            }
            // Running out of devices is reported through the error code as well, so it is nonzero
            // once the loop has ended.
            Assert.NotEqual(0, Member.GetErrorCode());
            // The list is compared in order, so discovery is expected to return the devices in
            // this fixed order.
            Assert.Equal(new[] { "Headset-H200 0012F3A4B5C6", "Laptop-OFFICE 00215D7E8F90" }, devices);
        }

        [Fact]
        public void PairingTakesTheDevicesPin()
        {
            int devInfo = FindDevice("Laptop-OFFICE");
            Assert.Equal(1, Member.StartPairing(devInfo, "1234"));
            Assert.Equal(API_return_value.API_SUCCESS, Member.GetErrorCode());
        }

        [Fact]
        public void ServicesAreFoundAndConnected()
        {
            int devInfo = FindDevice("Headset-H200");
            // service and status start at -1 so the asserts can tell that the calls wrote them.
            int service = -1, type = 0, status = -1;
            // A service the headset does not offer still returns 1 but fills in
            // UNDEFINED_BT_SERVICE, so callers must check the handle as well as the return value.
            Assert.Equal(1, Member.FindService(Member.BT_SPP_SERVICE, devInfo, ref service));
            Assert.Equal(Member.UNDEFINED_BT_SERVICE, service);
            Assert.Equal(1, Member.FindService(Member.BT_HEADSET_SERVICE, devInfo, ref service));
            Assert.NotEqual(Member.UNDEFINED_BT_SERVICE, service);
            // The handle found for BT_HEADSET_SERVICE reports that same type back.
            Assert.Equal(1, Member.GetServiceType(service, ref type));
            Assert.Equal(Member.BT_HEADSET_SERVICE, type);

            Member.StartPairing(devInfo, "0000");
            // Pairing comes first, as in ConnectFtp; connecting with 1 then makes both status
            // getters report 1.
            Assert.Equal(1, Member.SetBTConnStatus(Member.BT_HEADSET_SERVICE, 1, devInfo, service));
            Assert.Equal(1, Member.GetBTConnStatus(service, ref status));
            Assert.Equal(1, status);
            // status is reset between the two getters so the second one must write it; otherwise
            // the 1 left by GetBTConnStatus would pass the assertion.
            status = -1;
            Assert.Equal(1, Member.GetServiceConnectedStatus(service, ref status));
            Assert.Equal(1, status);

            // Passing 0 disconnects, and both getters then report 0.
            Assert.Equal(1, Member.SetBTConnStatus(Member.BT_HEADSET_SERVICE, 0, devInfo, service));
            Member.GetBTConnStatus(service, ref status);
            Assert.Equal(0, status);
            status = -1;
            Member.GetServiceConnectedStatus(service, ref status);
            Assert.Equal(0, status);
        }

        [Fact]
        public void FilesAreBrowsedFetchedAndSent()
        {
            // remote is the folder given to StartBrowse and receives uploads; it holds one 6-byte
            // file and one subdirectory, so the listing shows both entry kinds.
            string remote = Directory.CreateTempSubdirectory().FullName;
            string local = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(remote, "orders.csv"), "1,2,3\n");
            Directory.CreateDirectory(Path.Combine(remote, "archive"));
            // GetFile writes into the current directory, so it is saved here and restored in
            // finally to keep other tests unaffected.
            string previous = Environment.CurrentDirectory;
            try
            {
                int service = ConnectFtp();
                Assert.Equal(1, Member.StartBrowse(service, remote));
                List<string> entries = new List<string>();
                Member.Ftp_File_Info info = new Member.Ftp_File_Info();
                // fileType is 1 for a directory and 0 for a file, and the directory reports size
                // 0; "1,2,3\n" is 6 bytes.
                while (Member.GetNextFile(service, ref info) == 1)
                    entries.Add(info.fileName + " " + info.fileType + " " + info.fileSize);
                // Sorted because the test does not rely on the order entries are listed in.
                entries.Sort();
                Assert.Equal(new[] { "archive 1 0", "orders.csv 0 6" }, entries);

                Environment.CurrentDirectory = local;
                // Only fileName is set on the reused struct to pick the file to fetch.
                info.fileName = "orders.csv";
                Assert.Equal(1, Member.GetFile(service, ref info));
                // On return fileName holds the full local path of the downloaded copy instead of
                // the bare name.
                Assert.Equal(Path.Combine(local, "orders.csv"), info.fileName);
                Assert.Equal("1,2,3\n", File.ReadAllText(Path.Combine(local, "orders.csv")));

                string upload = Path.Combine(local, "scan.txt");
                File.WriteAllText(upload, "scanned");
                // PutFile takes a local path and writes the file into the browsed remote folder
                // under the same name.
                Assert.Equal(1, Member.PutFile(service, upload));
                Assert.Equal("scanned", File.ReadAllText(Path.Combine(remote, "scan.txt")));
            }
            finally
            {
                // The working directory is restored before the deletes so that local is no longer
                // current when it is removed.
                Environment.CurrentDirectory = previous;
                Directory.Delete(remote, true);
                Directory.Delete(local, true);
            }
        }

        [Fact]
        public void RadioOffAndWrongPinAreRefused()
        {
            int devInfo = FindDevice("Laptop-OFFICE");
            // A wrong PIN returns 0 and leaves a nonzero error code.
            Assert.Equal(0, Member.StartPairing(devInfo, "9999"));
            Assert.NotEqual(0, Member.GetErrorCode());
            int service = 0;
            // The service handle is taken while the radio is still on, so the later
            // GetBTConnStatus has a real handle to refuse.
            Member.FindService(Member.BT_SPP_SERVICE, devInfo, ref service);

            // Once the radio is stopped, each call below returns 0, even with handles that were
            // valid a moment ago.
            Member.StopBluetooth();
            String name = null;
            UInt64 address = 0;
            int status = 0;
            Assert.Equal(0, Member.FindNextBtDevice(ref devInfo));
            Assert.Equal(0, Member.GetDeviceName(devInfo, ref name));
            Assert.Equal(0, Member.GetDeviceAddress(devInfo, ref address));
            Assert.Equal(0, Member.StartPairing(devInfo, "1234"));
            Assert.Equal(0, Member.FindService(Member.BT_SPP_SERVICE, devInfo, ref service));
            Assert.Equal(0, Member.GetBTConnStatus(service, ref status));
            Assert.NotEqual(0, Member.GetErrorCode());
        }
    }
}

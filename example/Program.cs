using System;
using Talvavel.SystemAPI;

namespace Example
{
    /// <summary>
    /// Calls the library as a program on the device would and prints what comes back. Here it
    /// runs against the device stand-in in stubs/.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            String apiver = "";
            Member.GetAPIVersion(ref apiver);
            Console.WriteLine("API version: " + apiver);

            Member.SysInfo sysinfo = new Member.SysInfo();
            Member.GetSysInfo(ref sysinfo);
            Console.WriteLine("Serial number: " + sysinfo.SerialNum + ", OS: " + sysinfo.OsVer + ", " + sysinfo.DevDesc);

            // The device name from the command line, read back from the device.
            String devname = args.Length > 0 ? args[0] : "PDA-01";
            Member.SetSysDevName(devname);
            Member.GetSysDevName(ref devname);
            Console.WriteLine("Device name: " + devname);

            // A static WLAN address, read back as the device holds it.
            Member.WlanAdptInfo ipinfo = new Member.WlanAdptInfo();
            ipinfo.IPAddr = "192.0.2.17";
            ipinfo.SubnetMask = "255.255.255.0";
            ipinfo.Gateway = "192.0.2.1";
            Member.SetWlanIpInfo(ipinfo);
            ipinfo = new Member.WlanAdptInfo();
            Member.GetWlanIpInfo(ref ipinfo);
            Console.WriteLine("WLAN: IP " + ipinfo.IPAddr + ", mask " + ipinfo.SubnetMask + ", gateway " + ipinfo.Gateway);

            // Bluetooth: radio on, then every device nearby.
            Member.StartBluetooth();
            Member.StartFindingDevice();
            int devInfo = 0;
            while (Member.FindNextBtDevice(ref devInfo) == 1)
            {
                String name = "";
                UInt64 address = 0;
                Member.GetDeviceName(devInfo, ref name);
                Member.GetDeviceAddress(devInfo, ref address);
                Console.WriteLine("Bluetooth device: " + name + " " + address.ToString("X12"));
            }

            // A refused call returns 0 and keeps the device's code.
            int ret = Member.SetAudioVolume(300);
            Console.WriteLine("SetAudioVolume(300) returned " + ret + ", error code " + Member.GetErrorCode());
        }
    }
}

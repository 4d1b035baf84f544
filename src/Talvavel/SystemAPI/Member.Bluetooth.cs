#define CFG_URANUS
#define CONFIG_SYSTEMMENU
using System;
using System.Text;

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        /// <summary>
        /// File information structure for the Bluetooth file transfer service.
        /// </summary>
        public struct Ftp_File_Info
        {
            /// <summary>
            /// Type of the file.
            /// </summary>
            public int fileType;
            /// <summary>
            /// Name of the file.
            /// </summary>
            public String fileName;
            /// <summary>
            /// Size of the file.
            /// </summary>
            public int fileSize;
        };

        #region method
        /// <summary>
        /// Turns the Bluetooth Radio module ON or OFF.
        /// </summary>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int StartBluetooth()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Takes no argument; powering the radio off is the separate StopBluetooth call.
            lRet = global::SystemAPI.Function.StartBluetooth();
            if (lRet == API_return_value.API_SUCCESS)
                return 1;
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }
        }
        /// <summary>
        /// Turns the Bluetooth Radio module ON or OFF.
        /// </summary>
        /// <returns></returns>
        public static int StopBluetooth()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.StopBluetooth();
            if (lRet == API_return_value.API_SUCCESS)
                return 1;
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }

        }
        /// <summary>
        /// Begin searching for remote Bluetooth devices.
        /// </summary>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int StartFindingDevice()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Begins a search; located devices are then read one at a time through
            // FindNextBtDevice.
            lRet = global::SystemAPI.Function.StartFindingDevice();
            if (lRet == API_return_value.API_SUCCESS)
                return 1;
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }
        }


        /// <summary>
        /// Get device info for the next Bluetooth device located.
        /// </summary>
        /// <param name="devInfo">Pointer to the devInfo variable.</param>
        /// <returns>when return =1
        /// The outBuf parameter should be set to the name of the remote Bluetooth device,
        /// and errCode is set to BT_ERROR_NONE. You can get Device Address and Device Name
        /// by calling GetDeviceAddres and GetDeviceName, respectively. When the return value
        /// is 0, errCode is set to API_BT_ERROR_NO_MORE_DEVICE if there are no more devices
        /// available or will return a non-zero error code for all other erros.</returns>
        public static int FindNextBtDevice(ref int devInfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // The device handle comes back in data[0], and the other four ints are not read. This
            // is the value that GetDeviceName, GetDeviceAddress, FindService and SetBTConnStatus
            // take as devInfo. When no device is left, the method returns 0 and errCode holds the
            // native code.
            int[] data = new int[5];
            lRet = global::SystemAPI.Function.FindNextBtDevice(data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                devInfo = data[0];
                return 1;
            }
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }
        }

        /// <summary>
        /// Get device info for the next Bluetooth device located.
        /// </summary>
        /// <param name="devInfo">The devInfo parameter should point to the resulting devInfo variable passed in the
        /// FindNextBtDevice function.</param>
        /// <param name="outBuf">Pointer to the buffer to receive the location path of the newly created Bluetooth device.</param>
        /// <returns></returns>
        public static int GetDeviceName(int devInfo, ref String outBuf)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // 100-byte buffer whose full length is passed with it.
            byte[] data = new byte[100];

            lRet = global::SystemAPI.Function.GetDeviceName(devInfo, data, data.Length);
            if (lRet == API_return_value.API_SUCCESS)
            {
                // Decoded as ASCII, with bytes above 0x7F turning into '?', then cut at the first
                // NUL. outBuf changes only on success.
                outBuf = Encoding.ASCII.GetString(data, 0, data.Length);
                getsubstring(ref outBuf);
                return 1;
            }
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }
        }

        /// <summary>
        /// Get the Bluetooth Address of a Bluetooth device.
        /// </summary>
        /// <param name="deviceInfo">The devInfo parameter should point to the resulting devInfo variable passed in the FindNextBtDevice function.</param>
        /// <param name="btAddr">If successful, the function stores the device address in the btAddr housing.</param>
        /// <returns></returns>
        public static int GetDeviceAddress(int deviceInfo, ref UInt64 btAddr)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Only data[0] is used as the address; btAddr keeps its old value on failure.
            UInt64[] data = new UInt64[5];

            lRet = global::SystemAPI.Function.GetDeviceAddress(deviceInfo, data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                btAddr = data[0];
                return 1;
            }
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }

        }
        /// <summary>
        /// Find service that be supported in BT device.
        /// </summary>
        /// <param name="targetService">Target service that you want to find, refer to
        /// Macro Definition - Bluetooth Services.</param>
        /// <param name="devInfo">Pointer to device information that returned by FindNextBtDevice.</param>
        /// <param name="serviceInfo">Pointer to hold service informaion.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int FindService(int targetService, int devInfo, ref int serviceInfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // data[0] receives the service handle taken as serviceInfo by the status, browse, type
            // and file methods. Per the constant notes, 0 (UNDEFINED_BT_SERVICE) means no service
            // was found.
            int[] data = new int[5];

            lRet = global::SystemAPI.Function.FindService(targetService, devInfo, data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                serviceInfo = data[0];
                return 1;
            }
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }

        }
        /// <summary>
        /// Connect Bluetooth service or disconnect Bluetooth service.
        /// </summary>
        /// <param name="serviceType">Type of service. Refer to Macro Definition - Bluetooth Services</param>
        /// <param name="onOff">flag to indicate if the service should be connected or disconnect. Refer to Macro Definition - Bluetooth service connect status</param>
        /// <param name="devInfo">Pointer to device information that returned by FindNextBtDevice.</param>
        /// <param name="serviceInfo">Pointer to service informaion that returned by FindService.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetBTConnStatus(int serviceType, int onOff, int devInfo, int serviceInfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // All four values pass through unchecked. serviceType takes the BT_*_SERVICE
            // constants, e.g. 3 for SPP.
            lRet = global::SystemAPI.Function.SetBTConnStatus(serviceType, onOff, devInfo, serviceInfo);
            if (lRet == API_return_value.API_SUCCESS)
                return 1;
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }
        }
        /// <summary>
        /// Get Bluetooth service status.
        /// </summary>
        /// <param name="serviceInfo">Pointer to service informaion that returned by FindService.</param>
        /// <param name="status">Pointer to save Bluetooth Service status.0 = The call was unsuccessful.
        /// 1 = The call was successful.</param>
        /// <returns></returns>
        public static int GetBTConnStatus(int serviceInfo, ref int status)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Received into a local so status changes only on success.
            int connStatus = 0;
            lRet = global::SystemAPI.Function.GetBTConnStatus(serviceInfo, ref connStatus);
            if (lRet == API_return_value.API_SUCCESS)
            {
                status = connStatus;
                return 1;
            }
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }

        }
        /// <summary>
        /// Transfer files to or retrieve files from a remote device.
        /// </summary>
        /// <param name="serviceInfo">Pointer to service informaion that returned by FindService.</param>
        /// <param name="targetPath">Devices that offer a file transfer service require a path supplied in this parameter.</param>
        /// <returns></returns>
        public static int StartBrowse(int serviceInfo, String targetPath)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // The path is sent as ASCII bytes, with characters outside ASCII becoming '?'.
            // targetPath must not be null, since Encoding.GetBytes throws ArgumentNullException for
            // it before any native call.
            lRet = global::SystemAPI.Function.StartBrowse(serviceInfo, System.Text.Encoding.ASCII.GetBytes(targetPath));
            if (lRet == API_return_value.API_SUCCESS)
                return 1;
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }
        }
        /// <summary>
        /// Get service type for Bluetooth service.
        /// </summary>
        /// <param name="serviceInfo">Pointer to service informaion that returned by FindService.</param>
        /// <param name="servType">Pointer to hold service type, refer to Macro Definition - Bluetooth Services.0 = The call was unsuccessful.
        /// 1 = The call was successful.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetServiceType(int serviceInfo, ref int servType)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // data[0] holds one of the BT_*_SERVICE values, e.g. 6 for a headset; servType changes
            // only on success.
            int[] data = new int[5];
            lRet = global::SystemAPI.Function.GetServiceType(serviceInfo, data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                servType = data[0];
                return 1;
            }
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }

        }
        /// <summary>
        /// Get Bluetooth service that connection status.
        /// </summary>
        /// <param name="serviceInfo">Pointer to service informaion that returned by FindService.</param>
        /// <param name="status">Pointer to save Bluetooth Service status.</param>
        /// <returns></returns>
        public static int GetServiceConnectedStatus(int serviceInfo, ref int status)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            int[] data = new int[5];
            // data[0] is the status; the caller's value changes only on success.
            lRet = global::SystemAPI.Function.GetServiceConnectedStatus(serviceInfo, data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                status = data[0];
                return 1;
            }
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }

        }
        /// <summary>
        /// Get information about the next file retrieved by a Bluetooth file transfer service operation.
        /// </summary>
        /// <param name="serviceInfo">Pointer to service informaion that returned by FindService.</param>
        /// <param name="fileInfo">On output, this is a structure that contains information about the file.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetNextFile(int serviceInfo, ref Ftp_File_Info fileInfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // fileName, fileSize and fileType are copied out only on success; on failure fileInfo
            // keeps what it held.
            DataType.DataStruct.FTP_FILE_INFO data = new DataType.DataStruct.FTP_FILE_INFO();
            lRet = global::SystemAPI.Function.GetNextFile(serviceInfo, ref data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                fileInfo.fileName = data.fileName;
                fileInfo.fileSize = data.fileSize;
                fileInfo.fileType = data.fileType;
                return 1;
            }
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }
        }
        /// <summary>
        /// Receive a file from a remote device by using a Bluetooth file transfer service.
        /// </summary>
        /// <param name="serviceInfo">Pointer to service informaion that returned by FindService.</param>
        /// <param name="fileInfo">INPUT, this is a structure that contains information about the file. On output, the fileName member contains the full path for where the file will be saved.</param>
        /// <returns></returns>
        public static int GetFile(int serviceInfo, ref Ftp_File_Info fileInfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            DataType.DataStruct.FTP_FILE_INFO data = new DataType.DataStruct.FTP_FILE_INFO();
            data.fileName = fileInfo.fileName;
            data.fileSize = fileInfo.fileSize;
            data.fileType = fileInfo.fileType;

            lRet = global::SystemAPI.Function.GetFile(serviceInfo, ref data,IntPtr.Zero);
            if (lRet == API_return_value.API_SUCCESS)
            {
                fileInfo.fileName = data.fileName;
                return 1;
            }
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }

        }
        /// <summary>
        /// Sends a file to a remote device by using a file transfer service.
        /// </summary>
        /// <param name="serviceInfo">Pointer to service informaion that returned by FindService.</param>
        /// <param name="filePath">Fully qualified path in the mobile computer file system where lpFileName will be saved on the remote device.</param>
        /// <returns> 1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int PutFile(int serviceInfo, String filePath)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // The path goes as ASCII bytes, with non-ASCII characters becoming '?'. A null
            // filePath makes GetBytes throw ArgumentNullException, so errCode stays API_SUCCESS.
            lRet = global::SystemAPI.Function.PutFile(serviceInfo, System.Text.Encoding.ASCII.GetBytes(filePath), IntPtr.Zero);
            if (lRet == API_return_value.API_SUCCESS)
                return 1;
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }

        }
        /// <summary>
        /// StartPairring
        /// </summary>
        /// <param name="deviceInfo"></param>
        /// <param name="pinCode"></param>
        /// <returns></returns>
        public static int StartPairing(int deviceInfo, String pinCode)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // ASCII gives one byte per character, so pinCode.Length equals the number of bytes
            // passed, e.g. "1234" sends four bytes with length 4. pinCode must not be null.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(pinCode);


            lRet = global::SystemAPI.Function.StartPairring(deviceInfo, data, pinCode.Length);
            if (lRet == API_return_value.API_SUCCESS)
                return 1;
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }
        }
        #endregion
    }
}

#define CFG_URANUS
#define CONFIG_SYSTEMMENU
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        /// <summary>
        /// System information structure.
        /// </summary>
        public struct SysInfo
        {
            /// <summary>
            /// Serial number of the device.
            /// </summary>
            public String SerialNum;
            /// <summary>
            /// Device configuration.
            /// </summary>
            public String DevCFG;
            /// <summary>
            /// Manufacture date.
            /// </summary>
            public String ManuDate;
            /// <summary>
            /// OS version.
            /// </summary>
            public String OsVer;
            /// <summary>
            /// Device description.
            /// </summary>
            public String DevDesc;
            /// <summary>
            /// Manufacturer.
            /// </summary>
            public String Manufactory;
        };

        #region Method
        /// <summary>
        /// Access Net version API of system.
        /// </summary>
        /// <param name="dNETVer">reference string. return net api version.</param>
        /// <returns>return value</returns>
        public static int GetNETAPIVersion(ref String dNETVer)
        {
            // Fixed text; no native call is made, so this always returns 1 and leaves errCode as
            // it was.
            dNETVer = "1.07";
            return 1;
        }
        /// <summary>
        /// Access API version of system.
        /// </summary>
        /// <param name="apiver">reference string. return api version.</param>
        /// <returns></returns>
        public static int GetAPIVersion(ref String apiver)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            DataType.DataStruct.APIVER lpApiver = new DataType.DataStruct.APIVER();
            lRet = global::SystemAPI.Function.GetAPIVersion(ref lpApiver);
            if (lRet == API_return_value.API_SUCCESS)
            {
                apiver = lpApiver.APINUM;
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
        /// Obtains HAL Layer Name. If there are more than one HAL Layer exits in 
        /// the system, before obtain the HAL layer name, the system should send
        /// Restore command to reset the system back to the original state.
        /// </summary>
        /// <param name="guid">Pointer to store the name of the HAL layer. The UUID
        /// is described in the appendix, SDCC of the OEM System Software Porting Guide.</param>
        /// <returns>returns a flag to indicate if the call is successful.
        /// 0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetHALUUID(ref Guid guid)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Received into a local so the caller's guid is overwritten only when the native call
            // succeeds; on failure it keeps its previous value.
            Guid lpGuid = new Guid();
            lRet = global::SystemAPI.Function.GetHALUUID(
             ref lpGuid);
            // Pattern used throughout the class: API_SUCCESS maps to 1, and any other native code
            // maps to 0 and is kept in errCode for GetErrorCode.
            if (lRet == API_return_value.API_SUCCESS)
            {
                guid = lpGuid;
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
        /// Gets the device name of the mobile computer.
        /// </summary>
        /// <param name="devname">Pointer to the device name, in Unicode format.</param>
        /// <returns>returns a flag to indicate if the call is successful.
        /// 0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetSysDevName(ref String devname)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Buffer of 255 characters that the native call fills, handed to it together with its
            // length; the byte type caps that length at 255.
            byte buflen = 255;
            StringBuilder arg = new StringBuilder(buflen);
            lRet = global::SystemAPI.Function.GetSysDevName(
                arg, buflen);
            if (lRet == API_return_value.API_SUCCESS)
            {
                // The text read back from arg is cut at its first NUL, so trailing padding never
                // reaches devname. devname changes only on success.
                string data = arg.ToString();
                getsubstring(ref data);
                devname = data;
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
        /// The GetSysInfo function obtains information about the system.
        /// </summary>
        /// <param name="sysinfo">Pointer to a SYSINFO structure. This structure receives information about the system.</param>
        /// <returns></returns>
        public static int GetSysInfo(ref SysInfo sysinfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Fields of sysinfo are written only on success; a failed call leaves the caller's
            // structure as it was.
            DataType.DataStruct.SYSINFO lpSysInfo = new DataType.DataStruct.SYSINFO();
            lRet = global::SystemAPI.Function.GetSysInfo(ref lpSysInfo);
            if (lRet == API_return_value.API_SUCCESS)
            {

                // Each field is a fixed-width ASCII byte array: 16 bytes for serial number,
                // configuration and date, 20 for OS version, description and manufacturer. Bytes
                // above 0x7F decode to '?'. Each string is then cut at its first NUL, e.g. a
                // serial field holding "A1234" and eleven zero bytes yields "A1234".
                sysinfo.SerialNum = Encoding.ASCII.GetString(lpSysInfo.SerialNum, 0, 16);
                getsubstring(ref sysinfo.SerialNum);
                sysinfo.DevCFG = Encoding.ASCII.GetString(lpSysInfo.DevCFG, 0, 16);
                getsubstring(ref sysinfo.DevCFG);
                sysinfo.ManuDate = Encoding.ASCII.GetString(lpSysInfo.ManuDate, 0, 16);
                getsubstring(ref sysinfo.ManuDate);
                sysinfo.OsVer = Encoding.ASCII.GetString(lpSysInfo.OsVer, 0, 20);
                getsubstring(ref sysinfo.OsVer);
                sysinfo.DevDesc = Encoding.ASCII.GetString(lpSysInfo.DevDesc, 0, 20);
                getsubstring(ref sysinfo.DevDesc);
                sysinfo.Manufactory = Encoding.ASCII.GetString(lpSysInfo.Manufactory, 0, 20);
                getsubstring(ref sysinfo.Manufactory);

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
        /// Sets the device name of the mobile computer.
        /// </summary>
        /// <param name="devname">Pointer to a buffer used to store the device name. 
        /// The buffer must be of sufficient size to hold the 
        /// name plus a null-terminating character. The size of the name (in characters) 
        /// is returned by the SysGetDeviceName call.</param>
        /// <returns>returns a flag to indicate if the call is successful.
        /// 0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetSysDevName(String devname)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // The size is given in bytes, two per UTF-16 character, e.g. "PDA-01" (6 characters)
            // passes 12. devname must not be null, since its Length is read before the call.
            lRet = global::SystemAPI.Function.SetSysDevName(
                devname, (byte)(devname.Length * 2));
            if (lRet != API_return_value.API_SUCCESS)
            {
                //SytemAPI Error Code
                errCode = lRet;
                return 0;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// The SystemSoftReset function forces a system reset by calling the 
        /// microprocessor reset function. 
        /// The device automatically reloads the operating system.
        /// </summary>
        /// <returns>returns a flag to indicate if the call is successful.
        /// 0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SystemSoftReset()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.SystemSoftReset();
            if (lRet != API_return_value.API_SUCCESS)
            {
                //SytemAPI Error Code
                errCode = lRet;
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// This function friggers the Resident Loader Bind.
        /// </summary>
        /// <param name="keybind"> refer to KEYPADBIND structure.</param>
        /// <returns>returns a flag to indicate if the call is successful.
        /// 0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetInitLoaderBind(KeyPadBind keybind)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Only szClass is carried into the native structure; KeyPadBind has no other field.
            DataType.DataStruct.KEYPADBIND kpBind = new DataType.DataStruct.KEYPADBIND();
            kpBind.szClass = keybind.szClass;

            lRet = global::SystemAPI.Function.SetInitLoaderBind(ref kpBind);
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

#define CFG_URANUS
#define CONFIG_SYSTEMMENU

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        #region Const
        /// <summary>
        /// Function return success
        /// </summary>
        public const int ERROR_SUCCESS = 0;

        /// <summary>
        /// Undefined Bluetooth service. This value will be return by FindService function 
        /// if the device did not find any Bluetooth service.
        /// </summary>
        public const int UNDEFINED_BT_SERVICE = 0;

        /// <summary>
        /// HID service for GetServiceType function
        /// </summary>
        public const int BT_HID_SERVICE = 1;

        /// <summary>
        /// DUN service for GetServiceType function
        /// </summary>
        public const int BT_DUN_SERVICE = 2;

        /// <summary>
        /// SPP service for GetServiceType function
        /// </summary>
        public const int BT_SPP_SERVICE = 3;

        /// <summary>
        /// OPP service for GetServiceType function
        /// </summary>
        public const int BT_OPP_SERVICE = 4;

        /// <summary>
        /// PAN service for GetServiceType function
        /// </summary>
        public const int BT_PAN_SERVICE = 5;

        /// <summary>
        /// HEADSET service for GetServiceType function
        /// </summary>
        public const int BT_HEADSET_SERVICE = 6;

        /// <summary>
        /// HANDSFREE service for GetServiceType function
        /// </summary>
        public const int BT_HANDSFREE_SERVICE = 8;

        /// <summary>
        /// FTP service for GetServiceType function
        /// </summary>
        public const int BT_FTP_SERVICE = 9;

        #endregion
        /// <summary>
        /// Holds the code of the most recent failing native call. Every public method first resets
        /// it to API_SUCCESS and stores the native result only when that result is not success.
        /// GetErrorCode therefore reflects just the latest call. It is one static value shared by
        /// all callers of the class.
        /// </summary>
        private static int errCode = API_return_value.API_SUCCESS;
        #region Method
        /// <summary>
        /// Get last error code from any function.
        /// </summary>
        /// <returns>refer to API_return_value.h</returns>
        public static int GetErrorCode()
        {
            //SytemAPI Error Code
            return errCode;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// get sub string
        /// </summary>
        /// <param name="gstr">string  reference</param>
        private static void getsubstring(ref string gstr)
        {
            for (int i = 0; i < gstr.Length; i++)
            {
                // new char() + "" is a one-character string holding U+0000. The string is cut
                // before the first such character, e.g. "AB\0\0" becomes "AB". A string with no
                // NUL in it is left unchanged.
                if (gstr.Substring(i, 1) == (new char() + ""))
                {
                    gstr = gstr.Substring(0, i);
                    break;
                }
            }
        }
        #endregion
    }
}

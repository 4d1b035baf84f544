#define CFG_URANUS
#define CONFIG_SYSTEMMENU
using System;

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        /// <summary>
        /// This function return RAS connection status.
        /// </summary>
        /// <param name="status">Pointer to a ret, 0 for disconnect, 1 for connected.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetGPRSConnStatus(ref int status)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // data[0] is 0 for disconnected and 1 for connected; status changes only on success.
            int[] data = new int[5];
            lRet = global::SystemAPI.Function.GetGPRSConnStatus(data);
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
        /// This function be used to set Radio Master Turn On or Off.
        /// </summary>
        /// <param name="Poweron">Pointer to the variable, status of the GPRS, one of the following state values.
        /// 
        ///SW_OFF = Turn GPRS Off.
        /// 
        ///SW_ON = Turn GPRS On.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetGprsPower(ref byte Poweron)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            byte[] data = new byte[5];
            lRet = global::SystemAPI.Function.GetGprsPower(data);
            // A native result of 3 is accepted as well as API_SUCCESS. In that case Poweron is
            // read from data[0] and 1 is returned with errCode left at API_SUCCESS, so
            // GetErrorCode cannot tell the two results apart.
            if (lRet == API_return_value.API_SUCCESS || lRet == 3)
            {
                Poweron = data[0];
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
        /// This function be used to Set Radio Master Turn On or Off.
        /// </summary>
        /// <param name="Poweron">Flag to indicate if the GPRS should be turned on or off.
        /// 
        ///SW_OFF - Turn GPRS Off
        /// 
        ///SW_ON -  Turn GPRS On</param>
        /// <returns></returns>
        public static int SetGprsPower(byte Poweron)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.SetGprsPower(Poweron);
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
        /// SetGPRSConnStatus
        /// </summary>
        /// <param name="onOff"></param>
        /// <param name="entryName"></param>
        /// <param name="phoneNumber"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="apName"></param>
        /// <param name="callbackNumber"></param>
        /// <param name="domain"></param>
        /// <returns></returns>
        public static int SetGPRSConnStatus(int onOff, String entryName,
            String phoneNumber, String userName, String password, String apName,
            String callbackNumber, String domain)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // All seven strings are passed straight to the native call; no null or length check is
            // made here.
            lRet = global::SystemAPI.Function.SetGPRSConnStatus(onOff, entryName, phoneNumber, userName, password, apName, callbackNumber, domain);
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
        /// For setting the PIN for the GPRS radio if it has not been set using the "GRPS setting" panel.
        /// </summary>
        /// <param name="pinCode"> The PIN needed for the GPRS service.</param>
        /// <param name="pinResult">When lpPinRet = 1, the PIN is OK.
        ///When lpPinRet = 2, the PIN is not for the GPRS radio.
        ///When lpPinRet = 3, the PIN is not applicable to the radio.
        ///When lpPinRet = 4, the PIN is invalid.
        ///When lpPinRet = 5-7, the PIN is not valid.
        ///When lpPinRet = 8, the PIN not for the GSM radio.
        ///When lpPinRet = 9, the PIN is not valid.				
        ///When lpPinRet = 10, the PIN is OK, but network problem.
        ///When lpPinRet = 11, the PIN not for GPRS system.
        ///When lpPinRet = 12, the GSM network turn off!.
        ///When lpPinRet = 13, no SIM card.		</param>	
        /// <returns></returns>
        public static int SetPINCode(String pinCode, ref byte pinResult)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // The PIN travels inside a PINNUM structure. pinResult is passed by ref straight
            // through, so whatever value the native call writes reaches the caller even when the
            // method returns 0. Its meaning comes from the codes in the parameter notes, e.g. 13
            // means no SIM card.
            DataType.DataStruct.PINNUM pinNum = new DataType.DataStruct.PINNUM();
            pinNum.PIN = pinCode;
            lRet = global::SystemAPI.Function.SetPINCode(ref pinNum,ref pinResult);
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
        /// This function obtains the lock status of the GPRS radio PIN code.
        /// </summary>
        /// <param name="pinCode">Pointer to the PIN used to lock the GPRS radio.</param>
        /// <param name="pinResult">Pointer to a variable that contains the return status of the call.
        ///If this parameter is 1, the data is valid.
        ///If this parameter is 3, the PIN number for the device is disabled.</param>
        /// <returns></returns>
        public static int GetPINCode(ref String pinCode , ref byte pinResult)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            DataType.DataStruct.PINNUM pinNum = new DataType.DataStruct.PINNUM();
            // pinCode is set only on success, but pinResult is passed straight through as in
            // SetPINCode.
            lRet = global::SystemAPI.Function.GetPINCode(ref pinNum,ref pinResult);
            if (lRet == API_return_value.API_SUCCESS)
            {
                pinCode = pinNum.PIN;
                return 1;
            }
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }
        }
    }
}

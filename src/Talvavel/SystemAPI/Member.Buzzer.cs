#define CFG_URANUS
#define CONFIG_SYSTEMMENU
using System;

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        #region Method
        /// <summary>
        /// This function shall turn the buzzer OFF.
        /// The buzzer feature is optional.
        /// </summary>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetBuzzerOFF()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Takes no argument; it ends a tone started by SetBuzzerON.
            lRet = global::SystemAPI.Function.SetBuzzerOFF();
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
        /// This function shall turn the buzzer ON, with the feature of setting the <b>dwHz</b> value of sound frequency.
        /// </summary>
        /// <param name="dwHz">Variable storing the desired frequency.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetBuzzerON(UInt32 dwHz)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // dwHz is passed unchanged as the frequency in hertz, and no range is checked here.
            lRet = global::SystemAPI.Function.SetBuzzerON(dwHz);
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

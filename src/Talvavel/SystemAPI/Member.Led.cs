#define CFG_URANUS
#define CONFIG_SYSTEMMENU

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        /// <summary>
        /// This function shall turn the LED light ON or OFF.
        /// </summary>		
        /// <param name="Color">the desired LED color</param>
        /// <param name="iONOFF">indicate if the LED should be turned on or off</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetLEDLight(byte Color, int iONOFF)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Color and iONOFF are passed unchanged; no colour or on/off value is checked here.
            lRet = global::SystemAPI.Function.SetLEDLight(Color, iONOFF);
            if (lRet == API_return_value.API_SUCCESS)
                return 1;
            else
            {
                //SytemAPI Error Code
                errCode = lRet;

                return 0;
            }
        }
    }
}

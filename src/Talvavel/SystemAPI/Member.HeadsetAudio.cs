#define CFG_URANUS
#define CONFIG_SYSTEMMENU

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        /// <summary>
        /// Controls whether to playback audio signal when launching the preview
        /// </summary>
        /// <param name="bOnOff">Flag to indicate whether the Bluetooth headset is turned on or off. 
        /// This field can be one of the following:
        /// true = Turn on the Bluetooth headset.
        /// false = Turn off the Bluetooth headset.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int EnableBTAudio(int bOnOff)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // bOnOff is an int standing for the true/false flag in the notes; it is passed
            // unchanged. The three methods below follow the same rule.
            lRet = global::SystemAPI.Function.EnableBTAudio(bOnOff);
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
        /// Turns the GSM embedded Bluetooth headset on or off.
        /// </summary>
        /// <param name="bOnOff">Flag to indicate whether the Bluetooth headset is turned on or off. 
        /// This field can be one of the following:
        /// true = Turn on the Bluetooth headset.
        /// false = Turn off the Bluetooth headset.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int EnableGsmBTHeadset(int bOnOff)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.EnableGsmBTHeadset(bOnOff);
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
        /// This function controls the Bluetooth headset for audio input and output.
        /// </summary>
        /// <param name="bOnOff">Flag to indicate whether the Bluetooth headset is enabling or disabling. 
        /// This field can be one of the following:
        /// true = Turn on the Bluetooth headset.
        /// false = Turn off the Bluetooth headset.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int EnableGsmAudioIn(int bOnOff)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.EnableGsmAudioIn(bOnOff);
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
        /// This function controls the Bluetooth headset for audio output.
        /// </summary>
        /// <param name="bOnOff">Flag to indicate whether the Bluetooth headset is enabling or disabling. 
        /// This field can be one of the following:
        /// true = Turn on the Bluetooth headset.
        /// false = Turn off the Bluetooth headset.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int EnableGsmAudioOut(int bOnOff)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.EnableGsmAudioOut(bOnOff);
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
        /// Gets the current state of the wired headset.
        /// </summary>
        /// <param name="headsetState">Pointer to the variable, status of the wired headset, one of the following state values.
        /// 0: No headset is detected.
        /// 1: Pulldown switch is inserted.
        /// 2: Pulldown switch is removed.</param>
        /// <returns></returns>
        public static int GetHeadsetState(ref byte headsetState)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // data[0] holds 0, 1 or 2 as listed in the parameter notes; headsetState changes only
            // on success.
            byte[] data = new byte[5];
            lRet = global::SystemAPI.Function.GetHeadsetState(data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                headsetState = data[0];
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

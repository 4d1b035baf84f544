#define CFG_URANUS
#define CONFIG_SYSTEMMENU
using System;

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        /// <summary>
        /// Returns the current setting of the speaker volume.
        /// When satisfied with the volume on the panel, user can call GetAudioVolume to get the status.
        /// </summary>
        /// <param name="uiVolume">get the current volume level , value is 0 to 255</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetAudioVolume(ref UInt32 uiVolume)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Received into a local so uiVolume is overwritten only on success. The value ranges
            // from 0 to 255 per the parameter notes.
            UInt32 dataout = 0;

            lRet = global::SystemAPI.Function.GetAudioVolume(ref dataout);
            if (lRet == API_return_value.API_SUCCESS)
            {
                uiVolume = dataout;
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
        /// Sets the audio device to turn on and output audio. Use SetAudioVolume to adjust the volume level of the speaker.
        /// </summary>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetAudioMuteOFF()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // No volume is passed; the level is set separately through SetAudioVolume.
            lRet = global::SystemAPI.Function.SetAudioMuteOFF();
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
        /// Sets the audio device to mute. The speaker does not output audio.
        /// </summary>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetAudioMuteON()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.SetAudioMuteON();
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
        /// Specifies the volume setting of the speaker. 
        /// </summary>
        /// <param name="uiVolume">Volume level to be set. Set the volume level of the speaker to 0 (off) to 255 (high).</param>
        /// <returns> 1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetAudioVolume(UInt32 uiVolume)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // uiVolume is a UInt32 but the documented range is 0 to 255; larger values are passed
            // through unchanged.
            lRet = global::SystemAPI.Function.SetAudioVolume(uiVolume);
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
        /// Gets the status of vibrator.
        /// </summary>
        /// <param name="State">Pointer to the variable, status of the vibrator, one of the following state values:
        /// 
        ///  SW_OFF = The vibrator is off.
        /// 
        ///  SW_ON = The vibrator is on.
        /// </param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetVibratorPower(ref byte State)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Only data[0] of the five-byte buffer is read; State changes only on success.
            byte[] data = new byte[5];
            lRet = global::SystemAPI.Function.GetVibratorPower(data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                State = data[0];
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
        /// Sets the vibrator on or off.
        /// </summary>
        /// <param name="State">Handle to the vibrator instance.
        ///SW_OFF = Turns off the vibrator.
        ///SW_ON = Turns on the vibrator.</param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetVibratorPower(byte State)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // State is passed unchanged; values other than SW_ON and SW_OFF are not filtered here.
            lRet = global::SystemAPI.Function.SetVibratorPower(State);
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

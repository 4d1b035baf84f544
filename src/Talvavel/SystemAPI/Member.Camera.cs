#define CFG_URANUS
#define CONFIG_SYSTEMMENU
using System;
using SystemAPI;
using System.Security.Permissions;


namespace Talvavel.SystemAPI
{
    /// <summary>
    /// The <b>PicSate</b> structure specifies the current colors and frame sizes settings of the camera during still photo capturing. To set various color parameters, like brightness, sharpness, hue, exposure control, white balance, etc, first determine the current setting of the parameter, modify it based on user inputs , and set the new values by using the <b>SetStillCaptureState</b> function.
    /// </summary>
    public partial class Member
    {
        /// <summary>
        /// picture state structure, refer to PICSTATE
        /// </summary>
        public struct PicState
        {
            /// <summary>
            /// Capture image width.
            /// </summary>
            public Int32 ResX;
            /// <summary>
            /// Capture image height.
            /// </summary>
            public Int32 ResY;
            /// <summary>
            /// flag to indicate if the flash light should be activated for taking pictures.
            /// </summary>
            public Int32 FlashLight;
            /// <summary>
            /// Auto exposure control. [0|2|3]
            /// </summary>
            public Int32 AutoExposure;
            /// <summary>
            /// Auto white balance control. [0|1]
            /// </summary>
            public Int32 AutoWhiteBalance;
            /// <summary>
            /// Image format. 
            /// </summary>
            /// <remarks>
            /// None: 0, JPEG : 1, GIF : 2, BMP : 3.
            /// </remarks>
            public Int32 ImageFormat;
            /// <summary>
            /// Pointer to a buffer to hold save file path of the image.
            /// </summary>
            public String lpPathName;
            /// <summary>
            /// Length of lpPath. 
            /// </summary>
            public Int32 PathSize;
            /// <summary>
            /// Pointer to a buffer to hold save file name of the image.
            /// </summary>
            public String lpFileName;
            /// <summary>
            /// Length of lpFileName. 
            /// </summary>
            public Int32 FileSize;
        };
        /// <summary>
        /// camera state structure,refer to CAMSTATE
        /// </summary>
        public struct CamState
        {
            /// <summary>
            /// Preview window X position.
            /// </summary>
            public Int32 PosX;
            /// <summary>
            /// Preview window Y position.
            /// </summary>
            public Int32 PosY;
            /// <summary>
            /// Flash light setting.
            /// </summary>
            public Int32 FlashLight;
            /// <summary>
            /// Auto exposure control. [0|2|3]
            /// </summary>
            public Int32 AutoExposure;
            /// <summary>
            /// White Balance control.
            /// </summary>
            public Int32 AutoWhiteBalance;
            /// <summary>
            /// Feature ziange, 0x0|0x1|0x4|0x5
            /// 0x0 while preview in a silverlight.    
            /// 0x1 continuously update  
            /// 0x4 while preview fills up LCD screen, preview will be shrinked.
            /// 0x5 continuously update while preview fills up LCD screen, preview will be shrinked.
            /// </summary>
            public Int32 Feature;
        };

        /// <summary>
        /// Launches the CameraStart (still picture) or CameraStartVideo (video) subroutines.
        /// </summary>
        /// <param name="Enable">status of enable camera</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int EnableCamera(int Enable)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Enable is passed unchanged.
            lRet = global::SystemAPI.Function.EnableCamera(Enable);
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
        /// Used to bring the system up or get down out of the preview mode for still photo capturing and displaying.
        /// </summary>
        /// <param name="Enable">Preview status : enable is on, disable is off</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int EnablePreview(int Enable)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            lRet = global::SystemAPI.Function.EnablePreview(Enable);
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
        ///  Returns the current color and frame sizes settings of the camera during still photo capturing.
        /// </summary>
        /// <param name="CamInfo">Pointer to a CAMSTATE structure that receives the current parameters of the camera.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetPreviewState(ref CamState CamInfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // The six fields are copied to CamInfo only on success.
            DataType.DataStruct.CAMSTATE data = new DataType.DataStruct.CAMSTATE();

            lRet = global::SystemAPI.Function.GetPreviewState(ref data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                CamInfo.PosX = data.PosX;
                CamInfo.PosY = data.PosY;
                CamInfo.FlashLight = data.FlashLight;
                CamInfo.AutoExposure = data.AutoExposure;
                CamInfo.AutoWhiteBalance = data.AutoWhiteBalance;
                CamInfo.Feature = data.Feature;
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
        /// Retrieves the current settings of the camera about color and frame size during still photo capturing.
        /// </summary>
        /// <param name="PicInfo">Pointer to a PICSTATE structure that receives the current parameters of the camera.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetStillCaptureState(ref PicState PicInfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            DataType.DataStruct.PICSTATE data = new DataType.DataStruct.PICSTATE();
            // The path and file name are preset as 260-character NUL strings, with PathSize and
            // FileSize set to 260, so each string goes with its size. 260 is the Windows MAX_PATH
            // length.
            data.lpFileName = new string(new char[260]);
            data.lpPathName = new string(new char[260]);
            data.FileSize = 260;
            data.PathSize = 260;
            lRet = global::SystemAPI.Function.GetStillCaptureState(ref data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                PicInfo.ResX = data.ResX;
                PicInfo.ResY = data.ResY;
                PicInfo.FlashLight = data.FlashLight;
                PicInfo.AutoExposure = data.AutoExposure;
                PicInfo.AutoWhiteBalance = data.AutoWhiteBalance;
                PicInfo.ImageFormat = data.ImageFormat;
                // lpPathName and lpFileName are copied without getsubstring, unlike the other
                // string getters, so any trailing NULs in them are kept.
                PicInfo.lpPathName = data.lpPathName;
                PicInfo.PathSize = data.PathSize;
                PicInfo.lpFileName = data.lpFileName;
                PicInfo.FileSize = data.FileSize;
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
        /// Sets the frame size for preview operation. 
        /// </summary>
        /// <param name="CamInfo">Pointer to a CAMSTATE structure that specify the settings.</param>
        /// <returns></returns>
        public static int SetPreviewState(ref CamState CamInfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // CamInfo is taken by ref but only read; the caller's structure is not changed.
            DataType.DataStruct.CAMSTATE lpstate = new DataType.DataStruct.CAMSTATE();
            lpstate.PosX = CamInfo.PosX;
            lpstate.PosY = CamInfo.PosY;
            lpstate.FlashLight = CamInfo.FlashLight;
            lpstate.AutoExposure = CamInfo.AutoExposure;
            lpstate.AutoWhiteBalance = CamInfo.AutoWhiteBalance;
            lpstate.Feature = CamInfo.Feature;
            lRet = global::SystemAPI.Function.SetPreviewState(ref lpstate);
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
        /// For saving captured still pictures. 
        /// </summary>
        /// <param name="PicInfo">Pointer to a PICSTATE structure that specify the settings.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetStillCaptureState(ref PicState PicInfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // PathSize and FileSize are copied as the caller set them. Nothing here recomputes
            // them from lpPathName and lpFileName.
            DataType.DataStruct.PICSTATE data = new DataType.DataStruct.PICSTATE();
            data.ResX = PicInfo.ResX;
            data.ResY = PicInfo.ResY;
            data.FlashLight = PicInfo.FlashLight;
            data.AutoExposure = PicInfo.AutoExposure;
            data.AutoWhiteBalance = PicInfo.AutoWhiteBalance;
            data.ImageFormat = PicInfo.ImageFormat;
            data.lpPathName = PicInfo.lpPathName;
            data.PathSize = PicInfo.PathSize;
            data.lpFileName = PicInfo.lpFileName;
            data.FileSize = PicInfo.FileSize;
            lRet = global::SystemAPI.Function.SetStillCaptureState(ref data);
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
        /// This function is used to capture a picture.
        /// </summary>
        /// <param name="CaptureBuffer">buffer address , the format and size relies on PicState</param>
        /// <param name="playsound">Capture audio setting</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int StartStillCapture(Byte[] CaptureBuffer, int playsound)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // The buffer goes straight to the native call. Its size follows the current PicState
            // settings per the parameter notes and is not checked here.
            lRet = global::SystemAPI.Function.StartStillCapture(CaptureBuffer, playsound);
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

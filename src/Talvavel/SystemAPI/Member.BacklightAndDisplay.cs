#define CFG_URANUS
#define CONFIG_SYSTEMMENU
using System;

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        /// <summary>
        /// Backlight control structureN.
        /// </summary>
        public struct BklCtl
        {
            /// <summary>
            /// Timeout value (in hundredths of seconds) for turning off the backlight when the device is powered by the primary battery. The backlight will automatically turn off after the specified time elapse since the mobile computer has been inactive.
            /// Note:	this value is the time related to system suspend.
            ///        User need to change device Suspend time to None or System time will related to LCD timeout. 
            /// </summary>
            public UInt32 batttimeout;
            /// <summary>
            /// The intensity setting for the backlight when the device is powered by the primary battery. This field is a percentage value from 5 to 100. 5 percent represents the dimmest backlight level, and 100 percent represents the brightest level.
            /// </summary>
            public UInt32 lightlevel;
            /// <summary>
            /// Timeout value (in hundredths of seconds) for turning off the backlight when the mobile computer is powered by an AC adapter or an external battery pack. The backlight will automatically turn off after the specified time elapses since the mobile computer has been inactive.
            /// </summary>
            public UInt32 actimeout;
            /// <summary>
            /// The intensity setting for the backlight when the mobile computer is powered by an AC adapter or an external battery pack. This field is represented by a percentage value from 5 to 100. 5 percent represents the dimmest backlight level, and 100 percent represents the brightest level.
            /// </summary>
            public UInt32 aclightlevel;
            /// <summary>
            /// Timeout value (in hundredths of seconds) for turning off the backlight when the device is powered by the primary battery. The backlight will automatically turn off after the specified time elapse since the mobile computer has been inactive.
            /// </summary>
            public UInt32 backlightontap;
            /// <summary>
            /// Timeout value (in hundredths of seconds) for turning off the backlight when the mobile computer is powered by an AC adapter or an external battery pack. The backlight will automatically turn off after the specified time elapses since the mobile computer has been inactive.
            /// </summary>
            public UInt32 acbacklightontap;
            /// <summary>
            /// Whether to turn on the backlight after a screen tap.
            /// </summary>
            public UInt32 usebattery;
            /// <summary>
            /// Whether the backlight shall be turned on after a screen tap when the mobile computer is powered by an AC adapter or an external battery pack. This flag should be TRUE if the backlight needs to be turned on after a screen tap, and FALSE if otherwise.
            /// </summary>
            public UInt32 useext;

        };

        /// <summary>
        /// Get Backlight Control
        /// </summary>
        /// <param name="bklctl1">Pointer to a BKLCTL structure. This structure is described in the SetBacklightCTL function in next chapter.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetBacklightCTL(ref BklCtl bklctl1)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Filled by the native call and copied into bklctl1 only on success, so a failed read
            // leaves the caller's values untouched.
            DataType.DataStruct.BKLCTL lpbklctl = new DataType.DataStruct.BKLCTL();
            lRet = global::SystemAPI.Function.GetBacklightCTL(ref lpbklctl);
            if (lRet == API_return_value.API_SUCCESS)
            {

                // All eight fields are copied. Timeouts are in hundredths of a second as the
                // struct notes say, e.g. 3000 means 30 seconds. Light levels are percentages.
                bklctl1.batttimeout = lpbklctl.batttimeout;
                bklctl1.lightlevel = lpbklctl.lightlevel;
                bklctl1.actimeout = lpbklctl.actimeout;
                bklctl1.aclightlevel = lpbklctl.aclightlevel;
                bklctl1.acbacklightontap = lpbklctl.acbacklightontap;
                bklctl1.backlightontap = lpbklctl.backlightontap;
                bklctl1.usebattery = lpbklctl.usebattery;
                bklctl1.useext = lpbklctl.useext;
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
        /// This function gets current brightness value in the specific power condition. This function can be called even if the option PSC_PATCHES (CONFIG_PSC_PATCHES) is not defined in the option.h file.
        /// </summary>
        /// <param name="byFromAC">Flag to indicate if the brightness value is obtained for using AC or for using the primary battery. If the value of byFromAC is 0, the current brightness value for operation on the primary battery is obtained. If the value of byFromAC is 1, the current brightness value for operation on AC power is obtained.</param>
        /// <param name="byLevel">Pointer to the variable used to store the current brightness value. The value ranges from 0 to 100 percent.</param>
        /// <returns>if returns TRUE, the value of the current brightness is written to the variable pointed to by byLevel.
        /// 0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetBacklightLV(byte byFromAC, ref byte byLevel)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Only data[0] is read as the level, 0 to 100 per the parameter notes; the remaining
            // nine bytes are not read. byLevel changes only on success.
            byte[] data = new byte[10];
            lRet = global::SystemAPI.Function.GetBacklightLV(byFromAC, data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                byLevel = data[0];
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
        /// This function gets the current backlight status.
        /// </summary>
        /// <param name="state">Pointer to the variable used to receive the status of the backlight. This field can be one of the following:
        /// BKL_OFF = Turn off the backlight.
        /// BKL_ON = Turn on the backlight.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetBacklightST(ref byte state)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Five-byte buffer; only the first byte is returned as the backlight state, and state
            // changes only on success.
            byte[] data = new byte[5];
            lRet = global::SystemAPI.Function.GetBacklightST(data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                state = data[0];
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
        /// The SetBacklightCTL function sets the backlight controls.
        /// The system always adjust to maximum brightness when the device is from Suspend state to Resume state.
        /// This function can be also use to adjust brightness value for this situation.
        /// </summary>
        /// <param name="bklctl1"> refer to BKLCTL structure.</param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetBacklightCTL(BklCtl bklctl1)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Copied into the native layout field by field. None of the values are range-checked
            // here, so a light level outside 5 to 100 reaches the native call as given.
            DataType.DataStruct.BKLCTL lpBklCtl = new DataType.DataStruct.BKLCTL();
            lpBklCtl.batttimeout = bklctl1.batttimeout;
            lpBklCtl.actimeout = bklctl1.actimeout;
            lpBklCtl.backlightontap = bklctl1.backlightontap;
            lpBklCtl.lightlevel = bklctl1.lightlevel;
            lpBklCtl.acbacklightontap = bklctl1.acbacklightontap;
            lpBklCtl.aclightlevel = bklctl1.aclightlevel;
            lpBklCtl.usebattery = bklctl1.usebattery;
            lpBklCtl.useext = bklctl1.useext;
            lRet = global::SystemAPI.Function.SetBacklightCTL(ref lpBklCtl);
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
        /// The SetBacklightDefault function sets the backlight settings to the factory default settings.
        /// </summary>
        /// <returns></returns>
        public static int SetBacklightDefault()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Takes no argument; only the native result decides the return value.
            lRet = global::SystemAPI.Function.SetBacklightDefault();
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
        /// This function set the brightness level of the backlight under different power condition.
        /// The system always adjust to maximum brightness when the device is from Suspend state to Resume state.
        /// This function can be also use to adjust brightness value for this situation. 
        /// This function can be called even if the option PSC_PATCHES (CONFIG_PSC_PATCHES) is not defined in the option.h file.
        /// </summary>
        /// <param name="byFromAC">Flag to indicate if the brightness value is obtained for using AC or for using the primary battery. If the value of byFromAC is 0, the current brightness value for operation on the primary battery is obtained. If the value of byFromAC is 1, the current brightness value for operation on AC power is obtained.</param>
        /// <param name="byLevel">Value of the percentage of brightness desired. The value ranges from 0 to 100 percent.</param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetBacklightLV(byte byFromAC, byte byLevel)
        {
            // Here the native call runs before errCode is reset. The end state matches the other
            // methods: success leaves API_SUCCESS, and failure overwrites it with lRet.
            int lRet = global::SystemAPI.Function.SetBacklightLV(byFromAC, byLevel);
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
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
        /// This function sets both the primary battery and on-AC power brightness levels to 100 percent.
        /// </summary>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetBacklightMax()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Sets the battery and AC levels together in one call; there is no per-source variant
            // of this method.
            lRet = global::SystemAPI.Function.SetBacklightMax();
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
        /// This function sets both the primary battery and on-AC power brightness levels to 5 percent.
        /// </summary>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetBacklightMin()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // 5 percent is the lowest value the BklCtl level fields accept, so this is the dimmest
            // setting for both power sources.
            lRet = global::SystemAPI.Function.SetBacklightMin();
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
        /// The SetBacklightST function turns the screen backlight on or off.
        /// </summary>
        /// <param name="state">Flag to indicate if the backlight should be turned on or off. This field can be one of the following:
        /// BKL_STATE_POWERDOWN = Turn off the backlight.
        /// BKL_STATE_POWERUP = Turn on the backlight.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetBacklightST(byte state)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // state is passed unchanged; values other than the two listed in the notes are not
            // filtered here.
            lRet = global::SystemAPI.Function.SetBacklightST(state);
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
        /// Gets the lock status of the system screen that indicates if the touch panel for the mobile computer is locked.
        /// </summary>
        /// <param name="Lock">Pointer to a variable that receives the flag that indicates whether the touch panel is locked. The following values indicate touch panel lock.
        /// 0 - The touch panel is not locked.
        /// 1 - The touch panel is locked.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetTchLock(ref byte Lock)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Three-byte buffer; only data[0] is read, giving 0 for unlocked and 1 for locked.
            // Lock changes only on success.
            byte[] data = new byte[3];
            lRet = global::SystemAPI.Function.GetTchLock(data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                Lock = data[0];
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
        /// Gets the display type of the device.
        /// </summary>
        /// <param name="PanelMode">Reference to a variable that is to receive the display type of the device. This parameter can be one of the following values: 
        /// 0 - Display png normally. 
        /// 1 - Display png file at low frame rate. 
        /// 2 - Sequentially display 128 Grayscale charactor.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetDisplayType(ref byte PanelMode)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Only data[0] is read, giving one of the values 0, 1 or 2 listed in the parameter
            // notes.
            byte[] data = new byte[3];
            lRet = global::SystemAPI.Function.GetDisplayType(data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                PanelMode = data[0];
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
        /// This function sets the display type of the device.
        /// </summary>
        /// <param name="PanelMode">Variable that is to receive the display type of the device.</param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetDisplayType(byte PanelMode)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // PanelMode is passed unchanged and is not checked against the three listed modes.
            lRet = global::SystemAPI.Function.SetDisplayType(PanelMode);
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
        /// Locks or unlocks the system screen touch panel.
        /// </summary>
        /// <param name="Lock">Flag to indicate whether the touch panel of the device should be locked. This field can be one of the following:
        /// 0 - The touch panel is not locked.
        /// 1 - The touch panel is locked.</param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetTchLock(byte Lock)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.SetTchLock(Lock);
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
        /// Set the button of statusbar to always hide.
        /// </summary>
        /// <param name="Hide">Flag to indicate if the Start button of the device should be hidden. This field can be one of the following:
        /// 0 - If this parameter is 0, the Start button of the system screen is always shown.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetTaskBarAlwaysHide(byte Hide)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Hide is passed unchanged; this wrapper does not check it against 0 or 1.
            lRet = global::SystemAPI.Function.SetTaskBarAlwaysHide(Hide);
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
        /// Sets the button of statusbar to auto hide.
        /// </summary>
        /// <param name="Hide">Flag to indicate if the Start button of the device should be hidden. This field can be one of the following:
        /// 1 - If this parameter is 0, the Start button of the system screen is automatically hidden until the pointer is moved in the Start button area.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int SetTaskBarAutoHide(byte Hide)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Separate native entry point from SetTaskBarAlwaysHide; Hide is passed unchanged.
            lRet = global::SystemAPI.Function.SetTaskBarAutoHide(Hide);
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

#define CFG_URANUS
#define CONFIG_SYSTEMMENU
using System;

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        /// <summary>
        /// keypad cotrol structure
        /// </summary>
        public struct KeyPadLock
        {
            /// <summary>
            /// Keyboard key lock status.
            /// </summary>
            public Int32 FullKey;
            /// <summary>
            /// Task key lock status.
            /// </summary>
            public Int32 TaskKey;
            /// <summary>
            /// Function key lock status.
            /// </summary>
            public byte FuncKey;
            /// <summary>
            /// Alphabetic key lock status.
            /// </summary>
            public Int32 AlphaKey;
        };
        /// <summary>
        /// keypad bind structure
        /// </summary>
        public struct KeyPadBind
        {
            /// <summary>
            /// The keyboard application to launch.
            /// </summary>
            public String szClass;
        };
        # region keypad Function

        /// <summary>
        /// Gets the lock status for the alphabetic key on the soft keypad.
        /// </summary>
        /// <param name="state">Pointer to an unsigned char in which the flag is returned. This indicates whether the Alphabetic Key is locked. 
        /// When it is equal to SW_ON. The alphabetic key is locked.
        /// When it is equal to SW_OFF. The alphabetic key is unlocked. 
        /// </param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int GetKeyAlphaState(ref byte state)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // The native call fills a five-byte buffer and only the first byte is returned. The
            // caller's state changes only on success.
            byte[] data = new byte[5];
            lRet = global::SystemAPI.Function.GetKeyAlphaState(data);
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
        /// Gets the lock status for the function key on the soft keypad.
        /// </summary>
        /// <param name="state">Pointer to an unsigned char in which the flag is returned. This indicates whether the Function Key is locked. 
        /// When it is equal to SW_ON. The function key is locked.
        /// When it is equal to SW_OFF. The function key is unlocked. 
        /// </param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int GetKeyFuncKeyState(ref byte state)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Same buffer pattern as GetKeyAlphaState: data[0] is the state, written to the caller
            // only on success.
            byte[] data = new byte[5];
            lRet = global::SystemAPI.Function.GetKeyFuncKeyState(data);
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
        /// Gets the lock status of the function key of the hard keypad.
        /// </summary>
        /// <param name="Lock">Pointer to a variable containing the lock flag. Only valid when the return value is greater than zero. 
        /// This can be one of the following:
        ///  0 - When the bit is 1, the hard key is locked. When the bit is 0, the hard key is not locked.
        /// 2 - When the bit is 1, the soft key is locked. When the bit is 0, the soft key is not locked.
        /// </param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int GetKeyPadFuncKeyLock(ref byte Lock)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // The byte is returned whole. Hard-key and soft-key flags are not separated here, so
            // callers test the bits themselves.
            byte[] data = new byte[5];
            lRet = global::SystemAPI.Function.GetKeyPadFuncKeyLock(data);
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
        /// Gets the lock status of the numeric keypad key (0 - 9,  Â·, Enter) of the hard keypad.
        /// </summary>
        /// <param name="Lock">Pointer to a variable containing the lock flag. Only valid when the return value is greater than zero. 
        /// This can be one of the following:
        ///  0 - When the bit is 1, the hard key is locked. When the bit is 0, the hard key is not locked.
        /// 2 - When the bit is 1, the soft key is locked. When the bit is 0, the soft key is not locked.
        /// </param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int GetKeyPadFullKeyState(ref byte Lock)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            byte[] data = new byte[5];
            // Same whole-byte return as GetKeyPadFuncKeyLock; the flags are left for the caller to
            // test.
            lRet = global::SystemAPI.Function.GetKeyPadFullKeyState(data);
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
        /// Gets the lock status for the hard and soft key of the hard keypad. If a key is locked it will not return any data.
        /// </summary>
        /// <param name="keylock">Reference keypadlock value.refer to KEYPADLOCK structure.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetKeyPadKeyLock(ref KeyPadLock keylock)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Copied field by field only on success. FuncKey is a byte while the other three are
            // Int32, matching the types in KeyPadLock.
            DataType.DataStruct.KEYPADLOCK lpKeyPadLock = new DataType.DataStruct.KEYPADLOCK();
            lRet = global::SystemAPI.Function.GetKeyPadKeyLock(ref lpKeyPadLock);
            if (lRet == API_return_value.API_SUCCESS)
            {
                keylock.FullKey = lpKeyPadLock.FullKey;
                keylock.TaskKey = lpKeyPadLock.TaskKey;
                keylock.FuncKey = lpKeyPadLock.FuncKey;
                keylock.AlphaKey = lpKeyPadLock.AlphaKey;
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
        /// This function gets the key press sensitivity status of the hard keypad.
        /// </summary>
        /// <param name="uivalue">Pointer to a variable that receives the sensitivity setting value. When the return value is greater than zero, this variable contains a value.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetKeyPadSensitivity(ref UInt32 uivalue)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Received into a local so uivalue keeps its old value when the call fails.
            UInt32 dataout = 0;
            lRet = global::SystemAPI.Function.GetKeyPadSensitivity(ref dataout);
            if (lRet == API_return_value.API_SUCCESS)
            {
                uivalue = dataout;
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
        /// Gets the keypad type of the hard keypad by index.
        /// </summary>
        /// <param name="KeypadLayout">Pointer to a variable containing the keypad layout type. Only valid when the return value is greater than zero. For a list of layout types, see GetKeypadMapEx.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetKeypadType(ref byte KeypadLayout)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // data[0] is the layout type; the other four bytes are not read.
            byte[] data = new byte[5];
            lRet = global::SystemAPI.Function.GetKeypadType(data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                KeypadLayout = data[0];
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
        /// It can lock the alphabetic key on the soft keypad or displays it in the Input Panel window.
        /// </summary>
        /// <param name="State">Flag to indicate whether to lock the  Alphabetic Key on the soft keypad. This flag can be one of the following values:
        /// SW_ON - Lock the alphabetic key. 
        /// SW_OFF - Do not lock the alphabetic key.
        /// </param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetKeyAlphaState(Byte State)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // State is passed unchanged; values other than SW_ON and SW_OFF are not filtered here.
            lRet = global::SystemAPI.Function.SetKeyAlphaState(State);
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
        /// It can lock the function key on the soft keypad or displays it in the Input Panel window.
        /// </summary>
        /// <param name="State">Flag to indicate whether to lock the  Function Key on the soft keypad. This flag can be one of the following values:
        /// SW_ON - Lock the function key. 
        /// SW_OFF - Do not lock the function key.
        /// </param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetKeyFuncKeyState(Byte State)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.SetKeyFuncKeyState(State);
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
        /// Locks or unlocks an alphabetic key on the hard keypad.
        /// </summary>
        /// <param name="Lock">Flag to indicate whether to lock the Alphabetic Key on the hard keypad. This flag can be one of the following values:
        /// 0 - Unlock the function key. 
        /// 1 - Lock the function key.		
        /// </param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetKeyPadAlphaKeyLock(Byte Lock)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Lock is passed unchanged; only 0 and 1 are listed in the notes.
            lRet = global::SystemAPI.Function.SetKeyPadAlphaKeyLock(Lock);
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
        /// Locks or unlocks the keypad keys(0 - 9,  Â·, Enter) on the hard keypad.
        /// </summary>
        /// <param name="Lock">Flag to indicate whether to lock the keypad keys(0 - 9,  Â·, Enter) on the hard keypad. This flag can be one of the following values:
        /// 0 - Unlock the function key. 
        /// 1 - Lock the function key.		
        /// </param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetKeyPadFullKeyLock(Byte Lock)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            lRet = global::SystemAPI.Function.SetKeyPadFullKeyLock(Lock);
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
        /// Locks or unlocks a function key on the hard keypad.
        /// </summary>
        /// <param name="Lock">Flag to indicate whether to lock the Function Key on the hard and/or soft keypad.  This flag can be one of the following values:
        /// 0 - Unlock the function key. 
        /// 1 - Lock the hard key. also can use value 2 to lock soft key.	
        /// </param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetKeyPadFuncKeyLock(Byte Lock)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Lock is not limited to 0 and 1: per the parameter notes 2 locks the soft key. The
            // byte therefore goes to the native call unchanged.
            lRet = global::SystemAPI.Function.SetKeyPadFuncKeyLock(Lock);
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
        /// This function sets the key press sensitivity of the hard keypad. 
        /// </summary>
        /// <param name="uiValue">A variable that contains the sensitivity setting. The range of values that can be specified in this field are 0~ 5000.</param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetKeyPadSensitivity(UInt32 uiValue)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // The documented range is 0 to 5000. Nothing here enforces it, so an out-of-range
            // value reaches the native call as given.
            lRet = global::SystemAPI.Function.SetKeyPadSensitivity(uiValue);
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
        /// Gets the current lock status of an equipped device trigger.
        /// </summary>
        /// <param name="TriggerState">Flag to indicate whether to lock the equipped device trigger. This field can be one of the following values:
        /// 0-OFF: Use device trigger normally.
        /// 1-ON: lock the device trigger.	
        /// </param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetTriggerState(ref byte TriggerState)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // data[0] is the trigger state, 0 for normal use and 1 for locked; TriggerState
            // changes only on success.
            byte[] data = new byte[5];
            lRet = global::SystemAPI.Function.GetTriggerState(data);
            if (lRet == API_return_value.API_SUCCESS)
            {
                TriggerState = data[0];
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
        /// Locks or unlocks the device trigger button. 
        /// It can no longer be used to scan bar code by pressing the button when it is locked.
        /// </summary>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetTriggerLockOFF()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Takes no argument; unlocking and locking are separate native entry points rather
            // than one call with a flag.
            lRet = global::SystemAPI.Function.SetTriggerLockOFF();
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
        /// Locks or unlocks the device trigger button. 
        /// It can no longer be used to scan bar code by pressing the button when it is locked.
        /// </summary>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetTriggerLockON()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.SetTriggerLockON();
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

#define CFG_URANUS
#define CONFIG_SYSTEMMENU
using System;
using System.Text;
using SystemAPI;

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        /// <summary>
        /// Assigns a program or key code to the programmable button.
        /// </summary>
        /// <param name="ButtonID">Identifier of the programmable button. This should be one of the values defined in the Appendix.
        /// BUTTON_P1 (BTNID1)
        /// BUTTON_P2 (BTNID2)
        /// BUTTON_P3 (BTNID3)
        /// SCAN_BUTTON (BTNID7) </param>
        /// <param name="KeyCode">Key code associated with the button.</param>
        /// <param name="Program">Name of the program to invoke when the button is pressed.</param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetButtonAssignment(int ButtonID, int KeyCode, String Program)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            // Program is sent as ASCII bytes, with non-ASCII characters becoming '?'. A null
            // Program makes GetBytes throw ArgumentNullException before the native call, so
            // errCode stays API_SUCCESS.
            lRet = global::SystemAPI.Function.SetButtonAssignment(ButtonID, KeyCode, Encoding.ASCII.GetBytes(Program));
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
        /// Obtains the assignment for the programmable button.
        /// </summary>
        /// <param name="ButtonID">Identifier to the programmable button. This should be one of values defined in the Appendix.
        /// BUTTON_P1 (BTNID1)
        /// BUTTON_P2 (BTNID2)
        /// BUTTON_P3 (BTNID3)
        /// SCAN_BUTTON (BTNID7) </param>
        /// <param name="KeyCode">Pointer to a variable that receives the key code assigned to the button.</param>
        /// <param name="Program">Pointer to a buffer used to store the program name associated with the button.</param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int GetButtonAssignment(int ButtonID, ref int KeyCode, ref String Program)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            int[] data = new int[5];
            // data[0] receives the key code, and prog up to 50 bytes of program name. The name is
            // decoded as ASCII and cut at its first NUL. KeyCode and Program change only on
            // success.
            byte[] prog = new byte[50];
            lRet = global::SystemAPI.Function.GetButtonAssignment(
                ButtonID, data, prog);
            if (lRet == API_return_value.API_SUCCESS)
            {
                KeyCode = data[0];
                Program = Encoding.ASCII.GetString(prog, 0, prog.Length);
                getsubstring(ref Program);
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

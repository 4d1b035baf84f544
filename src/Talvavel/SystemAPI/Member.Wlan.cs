#define CFG_URANUS
#define CONFIG_SYSTEMMENU
using System;
using System.Text;

namespace Talvavel.SystemAPI
{
    public partial class Member
    {
        /// <summary>
        /// WLAN controll structure
        /// </summary>
        public struct WlanCtl
        {
            /// <summary>
            /// SSID of the wireless device
            /// </summary>
            public String SSID;

            /// <summary>
            /// Description of the authentication used to join the WLAN.
            /// </summary>
            public UInt32 authentication;
            /// <summary>
            /// Description of the encryption used on the WLAN.
            /// </summary>
            public UInt32 encryption;
            /// <summary>
            /// Flag to indicate if this is an ad hoc wireless network (TRUE) or an infrastructure wireless network (FALSE). This field can be one of the following:
            /// 0 - Infrastructure wireless network
            /// 1 - Ad hoc wireless network
            /// </summary>
            public UInt32 adhoc;
            /// <summary>
            /// BOOL  Flag to indicate if the WEP (Wired Equal Privacy) keys in this association are for an EAP authenticated wireless network (TRUE) or a non-EAP authenticated wireless network (FALSE). This field can be one of the following:
            /// 0 - Non-EAP authenticated wireless network and use WEP (Wired Equal Privacy) key for connecting to AP 
            /// 1 - EAP authenticated wireless network
            /// </summary>
            public UInt32 eap;
            /// <summary>
            /// WEP (Wired Equal Privacy) key for connecting to AP
            /// </summary>
            public String key;
        };
        /// <summary>
        /// The WLANCONNECTEDST structure contains information about the WLAN that connected.
        /// </summary>
        public struct WlanConnectedSt
        {
            /// <summary>
            /// BSSID  If the device is connect to an AP, the BSSID is a MAC address of the AP. And if the device is connect to an ad hoc wireless network, the BSSID is the MAC address network that the device is currently connected to, and also the grading for this network.
            /// </summary>
            public string SSID;
            /// <summary>
            /// BSSID length.
            /// </summary>
            public UInt32 SSIDLength;
            /// <summary>
            /// If the device is connect to an AP, the BSSID is a MAC address of the AP. And if the device is connect to an ad hoc wireless network, the BSSID is the MAC address network that the device is currently connected to, and also the grading for this network
            /// </summary>
            public Byte[] BSSID;
        };
        /// <summary>
        /// The WLANADPTINFO structure contains information about the device IP.
        /// </summary>
        public struct WlanAdptInfo
        {
            /// <summary>
            /// Value = 1 if use the DHCP to obtain IP address, value = 0 if assign static IP to use.
            /// </summary>
            public UInt32 fUseDHCP;
            /// <summary>
            /// Local IP address when specified for fDHCPEnable.
            /// </summary>
            public String IPAddr;
            /// <summary>
            /// Subnet Mask.
            /// </summary>
            public String SubnetMask;
            /// <summary>
            /// Gateway.
            /// </summary>
            public String Gateway;
            /// <summary>
            /// DNS address.
            /// </summary>
            public String DNSAddr;
            /// <summary>
            /// Alternative DNS Address, only for Web-based devices.
            /// </summary>
            public String DNSAltAddr;
            /// <summary>
            /// WINS Address.
            /// </summary>
            public String WINSAddr;
            /// <summary>
            /// WINS Alternative Address, only for Web-based devices.
            /// </summary>
            public String WINSAltAddr;
        };
        #region for 802.11 function

        /// <summary>
        /// Adds a new preferred SSID in association list.
        /// </summary>
        /// <param name="wlanCtl1">Pointer to a WLANCTL structure. This structure shall specify SSID name that user possible to associate.</param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int AddWlanSsidToPreferredList(WlanCtl wlanCtl1)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            DataType.DataStruct.WLANCTL lpWlanCtl = new DataType.DataStruct.WLANCTL();
            // The SSID goes into a fixed 32-byte field. Unused bytes stay zero, so a short SSID is
            // NUL-padded, and an SSID longer than 32 characters is cut at 32.
            lpWlanCtl.SSID = new byte[32];
            // Each char is cast to byte, which keeps only its low 8 bits, so only characters up to
            // U+00FF come through unchanged. SSID must not be null, because its Length is read.
            for (int i = 0; i < wlanCtl1.SSID.Length && i<32; i++)
                lpWlanCtl.SSID[i] = (byte)wlanCtl1.SSID[i];
           
            lpWlanCtl.authentication = wlanCtl1.authentication;
            lpWlanCtl.encryption = wlanCtl1.encryption;
            lpWlanCtl.adhoc = wlanCtl1.adhoc;
            lpWlanCtl.eap = wlanCtl1.eap;
            // key is passed as a string, unlike SSID, and no length limit is applied to it here.
            lpWlanCtl.key = wlanCtl1.key;
            lRet = global::SystemAPI.Function.AddWlanSsidToPreferredList(ref lpWlanCtl);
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
        /// Gets the current power status of the built-in 802.11 card.
        /// </summary>
        /// <param name="Poweron">Pointer to the value that specifies the current on/off state of 802.11. One of the following values indicates: 
        /// SW_OFF - The wireless is off.
        /// SW_ON - The wireless is on
        /// </param>
        /// <returns>0 = The call was unsuccessful.
        /// 1 = The call was successful.</returns>
        public static int GetWiFiPower(ref byte Poweron)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // data[0] is the power state; Poweron changes only on success.
            byte[] data = new byte[5];
            lRet = global::SystemAPI.Function.GetWiFiPower(data);
            if (lRet == API_return_value.API_SUCCESS)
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
        /// Gets the status of the currently connected WLAN.
        /// </summary>
        /// <param name="WlanConnSt">Pointer to the WLANCONNECTEDST structure that ceceives the wireless connecting status.</param>
        /// <returns></returns>
        public static int GetWlanConnectedStatus(ref WlanConnectedSt WlanConnSt)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // The caller's structure is written only on success.
            DataType.DataStruct.WLANCONNECTEDST lpWlanConnSt = new DataType.DataStruct.WLANCONNECTEDST();
            lRet = global::SystemAPI.Function.GetWlanConnectedStatus(ref lpWlanConnSt);
            if (lRet == API_return_value.API_SUCCESS)
            {
                // SSID is a 32-byte ASCII field cut at its first NUL. SSIDLength is copied as
                // reported rather than taken from the trimmed string, so the two need not agree.
                WlanConnSt.SSID = Encoding.ASCII.GetString(lpWlanConnSt.SSID, 0, 32);
                getsubstring(ref WlanConnSt.SSID);
                WlanConnSt.SSIDLength = lpWlanConnSt.SSIDLength;
                WlanConnSt.BSSID = lpWlanConnSt.BSSID;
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
        /// Gets the device IP address.
        /// </summary>
        /// <param name="WlanAdptInfo">Pointer to a WLANADPTINFO structure. This structure receives the IP address information.</param>
        /// <returns></returns>
        public static int GetWlanIpInfo(ref WlanAdptInfo WlanAdptInfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            // Four slots, one per dotted octet. The array is reused for every address below, and
            // each loop overwrites all four slots.
            string[] data = new string[4];
            DataType.DataStruct.WLANADPTINFO wlanIPInfo = new DataType.DataStruct.WLANADPTINFO();
            lRet = global::SystemAPI.Function.GetWlanIpInfo(
                ref wlanIPInfo);
            if (lRet == API_return_value.API_SUCCESS)
            {
                WlanAdptInfo.fUseDHCP = wlanIPInfo.fUseDHCP;
                if (wlanIPInfo.IPAddr == 0)
                    WlanAdptInfo.IPAddr = "0.0.0.0";
                else
                {
                    for (int i = 0; i < data.Length; i++)
                        data[i] = Convert.ToInt32(Convert.ToString(wlanIPInfo.IPAddr, 16).PadLeft(8, '0').Substring(i * 2, 2), 16).ToString();
                    WlanAdptInfo.IPAddr = String.Join(".", data);
                }
                if (wlanIPInfo.SubnetMask == 0)
                    WlanAdptInfo.SubnetMask = "0.0.0.0";
                else
                {
                    for (int i = 0; i < data.Length; i++)
                        data[i] = Convert.ToInt32(Convert.ToString(wlanIPInfo.SubnetMask, 16).PadLeft(8, '0').Substring(i * 2, 2), 16).ToString();
                    WlanAdptInfo.SubnetMask = String.Join(".", data);
                }
                if (wlanIPInfo.Gateway == 0)
                    WlanAdptInfo.Gateway = "0.0.0.0";
                else
                {
                    for (int i = 0; i < data.Length; i++)
                        data[i] = Convert.ToInt32(Convert.ToString(wlanIPInfo.Gateway, 16).PadLeft(8, '0').Substring(i * 2, 2), 16).ToString();
                    WlanAdptInfo.Gateway = String.Join(".", data);
                }
                if (wlanIPInfo.DNSAddr == 0)
                    WlanAdptInfo.DNSAddr = "0.0.0.0";
                else
                {
                    for (int i = 0; i < data.Length; i++)
                        data[i] = Convert.ToInt32(Convert.ToString(wlanIPInfo.DNSAddr, 16).PadLeft(8, '0').Substring(i * 2, 2), 16).ToString();
                    WlanAdptInfo.DNSAddr = String.Join(".", data);
                }
                if (wlanIPInfo.DNSAltAddr == 0)
                    WlanAdptInfo.DNSAltAddr = "0.0.0.0";
                else
                {
                    for (int i = 0; i < data.Length; i++)
                        data[i] = Convert.ToInt32(Convert.ToString(wlanIPInfo.DNSAltAddr, 16).PadLeft(8, '0').Substring(i * 2, 2), 16).ToString();
                    WlanAdptInfo.DNSAltAddr = String.Join(".", data);
                }
                if (wlanIPInfo.WINSAddr == 0)
                    WlanAdptInfo.WINSAddr = "0.0.0.0";
                else
                {
                    for (int i = 0; i < data.Length; i++)
                        data[i] = Convert.ToInt32(Convert.ToString(wlanIPInfo.WINSAddr, 16).PadLeft(8, '0').Substring(i * 2, 2), 16).ToString();
                    WlanAdptInfo.WINSAddr = String.Join(".", data);
                }
                if (wlanIPInfo.WINSAltAddr == 0)
                    WlanAdptInfo.WINSAltAddr = "0.0.0.0";
                else
                {
                    for (int i = 0; i < data.Length; i++)
                        data[i] = Convert.ToInt32(Convert.ToString(wlanIPInfo.WINSAltAddr, 16).PadLeft(8, '0').Substring(i * 2, 2), 16).ToString();
                    WlanAdptInfo.WINSAltAddr = String.Join(".", data);
                }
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
        /// Reconnects to the WLAN using the preferred list.
        /// </summary>
        /// <returns> 1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int ReconnectWlanPreferredList()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.ReconnectWlanPreferredList();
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
        /// Resets the preferred list based on the current status.
        /// </summary>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int ResetWlanPreferredList()
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.ResetWlanPreferredList();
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
        /// Turns on or off the built-in 802.11 wireless for the device.
        /// </summary>
        /// <param name="Poweron">Flag to indicate if the built-in 802.11 wireless should be turned on or off.
        /// 
        ///  SW_OFF - Wireless off.
        /// 
        ///  SW_ON - Wireless on.
        /// </param>
        /// <returns>1 = The call was successful.
        /// 0 = The call was unsuccessful.</returns>
        public static int SetWiFiPower(byte Poweron)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;

            lRet = global::SystemAPI.Function.SetWiFiPower(Poweron);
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
        /// Sets the device IP address.
        /// </summary>
        /// <param name="WlanAdptInfo">Pointer to a WLANADPTINFO structure that specifies the IP address information. </param>
        /// <returns></returns>
        public static int SetWlanIpInfo(WlanAdptInfo WlanAdptInfo)
        {
            int lRet = 0;
            //SytemAPI Error Code
            errCode = API_return_value.API_SUCCESS;
            DataType.DataStruct.WLANADPTINFO lpWlanIPInfo = new DataType.DataStruct.WLANADPTINFO();
            string[] data = new string[4];
            lpWlanIPInfo.fUseDHCP = WlanAdptInfo.fUseDHCP;
            if (WlanAdptInfo.IPAddr == null)
                lpWlanIPInfo.IPAddr = 0;
            else
            {
                data = WlanAdptInfo.IPAddr.Split('.');
                for (int i = 0; i < data.Length; i++)
                {
                    if ((Convert.ToInt32(data[i])) < 16)
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16).Insert(0, "0");
                    else
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16);
                }
                // Convert.ToInt32 with base 16 reads eight hex digits as a two's-complement value,
                // so "c0a80001" parses to a negative int. The cast to UInt32, in the default
                // unchecked context, recovers 0xC0A80001. The fields below follow the same steps.
                lpWlanIPInfo.IPAddr = (UInt32)Convert.ToInt32(string.Concat(data), 16);
            }

            if (WlanAdptInfo.SubnetMask == null)
                lpWlanIPInfo.SubnetMask = 0;
            else
            {
                data = WlanAdptInfo.SubnetMask.Split('.');
                for (int i = 0; i < data.Length; i++)
                {
                    if ((Convert.ToInt32(data[i])) < 16)
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16).Insert(0, "0");
                    else
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16);
                }
                lpWlanIPInfo.SubnetMask = (UInt32)Convert.ToInt32(string.Concat(data), 16);
            }
            if (WlanAdptInfo.Gateway == null)
                lpWlanIPInfo.Gateway = 0;
            else
            {
                data = WlanAdptInfo.Gateway.Split('.');
                for (int i = 0; i < data.Length; i++)
                {
                    if ((Convert.ToInt32(data[i])) < 16)
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16).Insert(0, "0");
                    else
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16);
                }
                lpWlanIPInfo.Gateway = (UInt32)Convert.ToInt32(string.Concat(data), 16);
            }
            if (WlanAdptInfo.DNSAddr == null)
                lpWlanIPInfo.DNSAddr = 0;
            else
            {
                data = WlanAdptInfo.DNSAddr.Split('.');
                for (int i = 0; i < data.Length; i++)
                {
                    if ((Convert.ToInt32(data[i])) < 16)
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16).Insert(0, "0");
                    else
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16);
                }
                lpWlanIPInfo.DNSAddr = (UInt32)Convert.ToInt32(string.Concat(data), 16);
            }
            if (WlanAdptInfo.DNSAltAddr == null)
                lpWlanIPInfo.DNSAltAddr = 0;
            else
            {
                data = WlanAdptInfo.DNSAltAddr.Split('.');
                for (int i = 0; i < data.Length; i++)
                {
                    if ((Convert.ToInt32(data[i])) < 16)
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16).Insert(0, "0");
                    else
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16);
                }
                lpWlanIPInfo.DNSAltAddr = (UInt32)Convert.ToInt32(string.Concat(data), 16);
            }
            if (WlanAdptInfo.WINSAddr == null)
                lpWlanIPInfo.WINSAddr = 0;
            else
            {
                data = WlanAdptInfo.WINSAddr.Split('.');
                for (int i = 0; i < data.Length; i++)
                {
                    if ((Convert.ToInt32(data[i])) < 16)
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16).Insert(0, "0");
                    else
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16);
                }
                lpWlanIPInfo.WINSAddr = (UInt32)Convert.ToInt32(string.Concat(data), 16);
            }
            if (WlanAdptInfo.WINSAltAddr == null)
                lpWlanIPInfo.WINSAltAddr = 0;
            else
            {
                data = WlanAdptInfo.WINSAltAddr.Split('.');
                for (int i = 0; i < data.Length; i++)
                {
                    if ((Convert.ToInt32(data[i])) < 16)
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16).Insert(0, "0");
                    else
                        data[i] = Convert.ToString(Convert.ToInt32(data[i]), 16);
                }
                lpWlanIPInfo.WINSAltAddr = (UInt32)Convert.ToInt32(string.Concat(data), 16);
            }
            lRet = global::SystemAPI.Function.SetWlanIpInfo(ref lpWlanIPInfo);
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

/*
 * Declares static P/Invoke entry points into 9400CE_SYS.dll for system info, backlight, display,
 * keypad, trigger, audio, vibrator, WLAN, Bluetooth, buzzer, LED, buttons, camera and GPRS, each
 * returning the native int status. Outputs come back through ref parameters or through
 * caller-allocated byte[], int[] or UInt64[] arrays. Those arrays are blittable, so they are
 * pinned for the call and native writes land directly in them. Bluetooth calls chain: the int
 * written by FindNextBtDevice and the one written by FindService are passed back as plain ints to
 * later calls. No state is kept here.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using DataType;


namespace SystemAPI
{
	/// <summary>
	/// Every member is static extern, and nothing here checks the returned status, so each caller
	/// has to.
	/// </summary>
	public class Function
	{
		// 9400CE_SYS.dll
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="GetAPIVersion")]
		public static extern int GetAPIVersion(ref DataStruct.APIVER lpApiver);

		/// <summary>
		/// Guid is a 16-byte blittable struct, so ref passes its address and the native code fills
		/// it in place.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="GetHALUUID")]
		public static extern int GetHALUUID(ref Guid lpGuid);

		/// <summary>
		/// The marshaler gives native code a UTF-16 buffer sized from the StringBuilder's capacity
		/// and copies the text back afterwards. namesize is a byte (0–255) and is not derived from
		/// that capacity, so keep the two consistent.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="GetSysDevName")]
		public static extern int GetSysDevName([MarshalAs(UnmanagedType.LPWStr)]StringBuilder pdevname, byte namesize);

		/// <summary>
		/// SYSINFO holds arrays and is therefore not blittable: the marshaler copies it to a native
		/// block before the call and converts the filled block back afterwards.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="GetSysInfo")]
		public static extern int GetSysInfo(ref DataStruct.SYSINFO psysinfo);

		/// <summary>
		/// The name goes in as a UTF-16 pointer and is not copied back. namesize is passed
		/// alongside and is not computed from the string's length.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="SetSysDevName")]
		public static extern int SetSysDevName([MarshalAs(UnmanagedType.LPWStr)]String pdevname, byte namesize);

		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="SystemSoftReset")]
		public static extern int SystemSoftReset();

		/// <summary>
		/// KEYPADBIND carries at most 63 characters inline plus the terminator.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="SetInitLoaderBind")]
		public static extern int SetInitLoaderBind(ref DataStruct.KEYPADBIND pKEYBIND);



		//BacklightControl
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="GetBacklightCTL")]
		public static extern int GetBacklightCTL(ref DataStruct.BKLCTL pbklctl1);

		/// <summary>
		/// pbyLevel is pinned and passed as a pointer, so whatever the native code writes appears
		/// directly in the caller's array.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="GetBacklightLV")]
		public static extern int GetBacklightLV(byte byFromAC , byte[] pbyLevel);

		[DllImport("9400CE_SYS.dll",EntryPoint="GetBacklightST")]
		public static extern int GetBacklightST(byte[] pState);

		/// <summary>
		/// BKLCTL is all uints and blittable, so a struct read with GetBacklightCTL can be edited
		/// and passed back here unchanged in layout.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="SetBacklightCTL")]
		public static extern int SetBacklightCTL(ref DataStruct.BKLCTL pbklctl1);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetBacklightDefault")]
		public static extern int SetBacklightDefault();

		/// <summary>
		/// Both arguments are bytes, so only levels 0–255 can be expressed.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="SetBacklightLV")]
		public static extern int SetBacklightLV(byte byFromAC, byte byLevel);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetBacklightMax")]
		public static extern int SetBacklightMax();

		[DllImport("9400CE_SYS.dll",EntryPoint="SetBacklightMin")]
		public static extern int SetBacklightMin();

		[DllImport("9400CE_SYS.dll",EntryPoint="SetBacklightST")]
		public static extern int SetBacklightST(byte State);

		//DisplayMode
		[DllImport("9400CE_SYS.dll",EntryPoint="GetTchLock")]
		public static extern int GetTchLock(byte[] pLock);

		[DllImport("9400CE_SYS.dll",EntryPoint="GetDisplayType")]
		public static extern int GetDisplayType(byte[] pPanelMode);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetDisplayType")]
		public static extern int SetDisplayType(byte PanelMode);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetTchLock")]
		public static extern int SetTchLock(byte Lock);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetTaskBarAlwaysHide")]
		public static extern int SetTaskBarAlwaysHide(byte Hide);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetTaskBarAutoHide")]
		public static extern int SetTaskBarAutoHide(byte Hide);

		//Keypad
		[DllImport("9400CE_SYS.dll",EntryPoint="GetKeyAlphaState")]
		public static extern int GetKeyAlphaState(byte[] pState);

		[DllImport("9400CE_SYS.dll",EntryPoint="GetKeyFuncKeyState")]
		public static extern int GetKeyFuncKeyState(byte[] pState);

		[DllImport("9400CE_SYS.dll",EntryPoint="GetKeyPadFuncKeyLock")]
		public static extern int GetKeyPadFuncKeyLock(byte[] pLock);

		[DllImport("9400CE_SYS.dll",EntryPoint="GetKeyPadFullKeyState")]
		public static extern int GetKeyPadFullKeyState(byte[] pLock);

		/// <summary>
		/// Uses the padded 16-byte KEYPADLOCK layout, where FuncKey is a byte and the other three
		/// fields are ints.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="GetKeyPadKeyLock")]
		public static extern int GetKeyPadKeyLock(ref DataStruct.KEYPADLOCK pKEYLOCK);

		/// <summary>
		/// ref uint passes the address of the caller's variable, so the value is written straight
		/// into it.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="GetKeyPadSensitivity")]
		public static extern int GetKeyPadSensitivity(ref uint pdwValue);

		[DllImport("9400CE_SYS.dll",EntryPoint="GetKeypadType")]
		public static extern int GetKeypadType(byte[] pKeypadLayout);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetKeyAlphaState")]
		public static extern int SetKeyAlphaState(byte State);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetKeyFuncKeyState")]
		public static extern int SetKeyFuncKeyState(byte State);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetKeyPadAlphaKeyLock")]
		public static extern int SetKeyPadAlphaKeyLock(byte Lock);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetKeyPadFullKeyLock")]
		public static extern int SetKeyPadFullKeyLock(byte Lock);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetKeyPadFuncKeyLock")]
		public static extern int SetKeyPadFuncKeyLock(byte Lock);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetKeyPadSensitivity")]
		public static extern int SetKeyPadSensitivity(uint dwValue);

		// Trigger
		[DllImport("9400CE_SYS.dll",EntryPoint="GetTriggerState")]
		public static extern int GetTriggerState(byte[] pTriggerState);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetTriggerLockOFF")]
		public static extern int SetTriggerLockOFF();

		[DllImport("9400CE_SYS.dll",EntryPoint="SetTriggerLockON")]
		public static extern int SetTriggerLockON();


		//Audio
		[DllImport("9400CE_SYS.dll",EntryPoint="GetAudioVolume")]
		public static extern int GetAudioVolume(ref uint pdwVolume);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetAudioMuteOFF")]
		public static extern int SetAudioMuteOFF();

		[DllImport("9400CE_SYS.dll",EntryPoint="SetAudioMuteON")]
		public static extern int SetAudioMuteON();

		[DllImport("9400CE_SYS.dll",EntryPoint="SetAudioVolume")]
		public static extern int SetAudioVolume(uint dwVolume);

		//Vibrator
		[DllImport("9400CE_SYS.dll",EntryPoint="GetVibratorPower")]
		public static extern int GetVibratorPower(byte[] pbState);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetVibratorPower")]
		public static extern int SetVibratorPower(byte bState);


		//WLANControl
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="AddWlanSsidToPreferredList")]
		public static extern int AddWlanSsidToPreferredList(ref DataStruct.WLANCTL wlanCtl1);

		[DllImport("9400CE_SYS.dll",EntryPoint="GetWiFiPower")]
		public static extern int GetWiFiPower(byte[] pPoweron);

		/// <summary>
		/// The 42 bytes of fields are padded to 44 for uint alignment.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="GetWlanConnectedStatus")]
		public static extern int GetWlanConnectedStatus(ref DataStruct.WLANCONNECTEDST pWlanConnSt);

		/// <summary>
		/// WLANADPTINFO is eight blittable uints, so a struct read here can be edited and handed to
		/// SetWlanIpInfo.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="GetWlanIpInfo")]
		public static extern int GetWlanIpInfo(ref DataStruct.WLANADPTINFO pWlanAdptInfo);

		[DllImport("9400CE_SYS.dll",EntryPoint="ReconnectWlanPreferredList")]
		public static extern int ReconnectWlanPreferredList();

		[DllImport("9400CE_SYS.dll",EntryPoint="ResetWlanPreferredList")]
		public static extern int ResetWlanPreferredList();

		[DllImport("9400CE_SYS.dll",EntryPoint="SetWiFiPower")]
		public static extern int SetWiFiPower(byte Poweron);

		[DllImport("9400CE_SYS.dll", EntryPoint="SetWlanIpInfo")]
		public static extern int SetWlanIpInfo(ref DataStruct.WLANADPTINFO pWlanAdptInfo);

		// BTControl
		[DllImport("9400CE_SYS.dll",EntryPoint="StartBluetooth")]
		public static extern int StartBluetooth();

		[DllImport("9400CE_SYS.dll",EntryPoint="StopBluetooth")]
		public static extern int StopBluetooth();

		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="StartFindingDevice")]
		public static extern int StartFindingDevice();

		/// <summary>
		/// Takes an int[] so the native code can write a device value through the pinned pointer.
		/// That int is the type GetDeviceName, GetDeviceAddress, FindService, StartPairring and
		/// SetBTConnStatus accept.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="FindNextBtDevice")]
		public static extern int FindNextBtDevice(int[] devInfo);

		/// <summary>
		/// bufSize is passed separately and nothing ties it to outBuf.Length, so keep it no larger
		/// than the array. The name arrives as raw bytes with no decoding.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="GetDeviceName")]
		public static extern int GetDeviceName(int devInfo, byte[] outBuf, int bufSize);

		/// <summary>
		/// The address is written through the pinned pointer into the caller's UInt64 array.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="GetDeviceAddress")]
		public static extern int GetDeviceAddress(int deviceInfo, UInt64[] btAddr);

		/// <summary>
		/// serviceInfo receives the int that GetBTConnStatus, StartBrowse, GetServiceType,
		/// GetServiceConnectedStatus, PutFile, GetNextFile and GetFile take as their first
		/// argument.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="FindService")]
		public static extern int FindService(int targetService, int devInfo, int[] serviceInfo);

		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="SetBTConnStatus")]
		public static extern int SetBTConnStatus(int serviceType, int onOff, int devInfo, int serviceInfo);

		/// <summary>
		/// status is a ref int here, while GetServiceConnectedStatus uses an int[]; both reach
		/// native code as a pointer to an int.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="GetBTConnStatus")]
		public static extern int GetBTConnStatus(int serviceInfo,ref int status);

		/// <summary>
		/// As with PutFile, targetPath is raw bytes, untouched by CharSet.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="StartBrowse")]
		public static extern int StartBrowse(int serviceInfo, byte[] targetPath);

		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="GetServiceType")]
		public static extern int GetServiceType(int serviceInfo, int[] servType);

		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="GetServiceConnectedStatus")]
		public static extern int GetServiceConnectedStatus(int serviceInfo, int[] status);

		/// <summary>
		/// progressBar is an IntPtr passed through unchanged. filePath gets no terminator or
		/// re-encoding, so any terminator the native side needs must already be in the array.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="PutFile")]
		public static extern int PutFile(int serviceInfo, byte[] filePath,IntPtr progressBar);

		/// <summary>
		/// FTP_FILE_INFO holds its 200-character name inline, 408 bytes in UTF-16 (4 + 400 + 4).
		/// GetFile takes the same struct type, so an entry filled here can be passed straight to
		/// it.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="GetNextFile")]
		public static extern int GetNextFile(int serviceInfo, ref DataStruct.FTP_FILE_INFO fileInfo);

		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="GetFile")]
		public static extern int GetFile(int serviceInfo, ref DataStruct.FTP_FILE_INFO fileInfo, IntPtr progressBar);

		/// <summary>
		/// pinCodeLen travels separately from pinCode.Length, and nothing here checks one against
		/// the other.
		/// </summary>
		[DllImport("9400CE_SYS.dll",CharSet=CharSet.Auto,EntryPoint="StartPairring")]
		public static extern int StartPairring(int deviceInfo, byte[] pinCode, int pinCodeLen);


		// Buzzer
		[DllImport("9400CE_SYS.dll",EntryPoint="SetBuzzerOFF")]
		public static extern int SetBuzzerOFF();

		[DllImport("9400CE_SYS.dll",EntryPoint="SetBuzzerON")]
		public static extern int SetBuzzerON(uint dwHz);


		/// <summary>
		/// bONOFF is an int rather than a bool, so no Boolean marshaling conversion is involved.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="SetLEDLight")]
		public static extern int SetLEDLight(byte Color, int bONOFF);


		[DllImport("9400CE_SYS.dll",EntryPoint="SetButtonAssignment")]
		public static extern int SetButtonAssignment(int ButtonID,int KeyCode,byte[] pProgram);

		/// <summary>
		/// Both outputs are caller arrays pinned for the call. The signature gives no bound on how
		/// much is written into pProgram, so size it generously.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="GetButtonAssignment")]
		public static extern int GetButtonAssignment(int ButtonID,int[] pKeyCode,byte[] pProgram);


		//CameraControl
		[DllImport("9400CE_SYS.dll",EntryPoint="EnableCamera")]
		public static extern int EnableCamera(int bEnable);

		[DllImport("9400CE_SYS.dll",EntryPoint="EnablePreview")]
		public static extern int EnablePreview(int bEnable);

		[DllImport("9400CE_SYS.dll",EntryPoint="GetPreviewState")]
		public static extern int GetPreviewState(ref DataStruct.CAMSTATE pCamInfo);

		/// <summary>
		/// PICSTATE's LPWStr fields make it non-blittable, so it goes through the marshaler's
		/// copy-in and copy-out rather than being pinned.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="GetStillCaptureState")]
		public static extern int GetStillCaptureState(ref DataStruct.PICSTATE pPicInfo);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetPreviewState")]
		public static extern int SetPreviewState(ref DataStruct.CAMSTATE pCamInfo);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetStillCaptureState")]
		public static extern int SetStillCaptureState(ref DataStruct.PICSTATE pPicInfo);

		/// <summary>
		/// pCaptureBuffer is pinned and filled in place; its required size is not expressed in the
		/// signature.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="StartStillCapture")]
		public static extern int StartStillCapture(byte[] pCaptureBuffer , int playsound);


		//BT Audio
		[DllImport("9400CE_SYS.dll",EntryPoint="EnableBTAudio")]
		public static extern int EnableBTAudio(int bOnOff);


		//GSM Audio
		[DllImport("9400CE_SYS.dll",EntryPoint="EnableGsmBTHeadset")]
		public static extern int EnableGsmBTHeadset(int bOnOff);

		[DllImport("9400CE_SYS.dll",EntryPoint="EnableGsmAudioIn")]
		public static extern int EnableGsmAudioIn(int bOnOff);

		[DllImport("9400CE_SYS.dll",EntryPoint="EnableGsmAudioOut")]
		public static extern int EnableGsmAudioOut(int bOnOff);

		[DllImport("9400CE_SYS.dll",EntryPoint="GetHeadsetState")]
		public static extern int GetHeadsetState(byte[] pHeadsetState);


		//GPRSControl
		[DllImport("9400CE_SYS.dll",EntryPoint="GetGprsPower")]
		public static extern int GetGprsPower(byte[] pPoweron);

		[DllImport("9400CE_SYS.dll",EntryPoint="SetGprsPower")]
		public static extern int SetGprsPower(byte Poweron);

		[DllImport("9400CE_SYS.dll",EntryPoint="GetGPRSConnStatus")]
		public static extern int GetGPRSConnStatus(int[] status);

		/// <summary>
		/// Each of the seven strings is passed in only, as its own UTF-16 pointer, and a null
		/// string becomes a null pointer.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="SetGPRSConnStatus")]
		public static extern int SetGPRSConnStatus(int onOff, [MarshalAs(UnmanagedType.LPWStr)]string entryName, [MarshalAs(UnmanagedType.LPWStr)]string phoneNumber, [MarshalAs(UnmanagedType.LPWStr)]string userName, [MarshalAs(UnmanagedType.LPWStr)]string password, [MarshalAs(UnmanagedType.LPWStr)]string apName, [MarshalAs(UnmanagedType.LPWStr)]string callbackNumber, [MarshalAs(UnmanagedType.LPWStr)]string domain);

		/// <summary>
		/// Two results come back: the int return value and the byte written through ref Result. PIN
		/// holds at most 11 characters plus the terminator.
		/// </summary>
		[DllImport("9400CE_SYS.dll",EntryPoint="SetPINCode")]
		public static extern int SetPINCode(ref DataStruct.PINNUM Pin,ref Byte Result);

		[DllImport("9400CE_SYS.dll",EntryPoint="GetPINCode")]
		public static extern int GetPINCode(ref DataStruct.PINNUM Pin,ref Byte Result);
	}
}

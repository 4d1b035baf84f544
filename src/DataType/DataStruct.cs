/*
 * Managed copies of the structures passed by ref to the native library, plus a few numeric error
 * codes. Fields are laid out one after another in declaration order, so the native side can read
 * and fill each struct as one block. Inline text uses ByValTStr, whose SizeConst counts characters
 * including the terminator. Inline bytes use ByValArray.
 */
using System.Runtime.InteropServices;

namespace DataType
{
	public class DataStruct
	{
		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Auto)]
		public struct SYSINFO
		{
			/// <summary>
			/// Six inline blocks, three of 16 bytes and three of 20, 108 bytes in all. An array
			/// assigned to one of these fields must have exactly its SizeConst length, or
			/// marshaling throws ArgumentException.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
			public byte[] SerialNum;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
			public byte[] DevCFG;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
			public byte[] ManuDate;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
			public byte[] OsVer;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
			public byte[] DevDesc;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=20)]
			public byte[] Manufactory;
		};

		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Auto)]
		public struct APIVER
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=10)]
			public string APINUM;
		};

		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Auto)]
		public struct KEYPADBIND
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
			public string szClass;
		};

		/// <summary>
		/// There is no StructLayout attribute, but C# structs are sequential by default, so the
		/// eight uints take 32 bytes in declaration order.
		/// </summary>
		public struct BKLCTL
		{
			public uint batttimeout ;
			public uint lightlevel  ;
			public uint actimeout  ;
			public uint aclightlevel  ;
			public uint backlightontap ;
			public uint acbacklightontap ;
			public uint usebattery ;
			public uint useext ;
		};
		/// <summary>
		/// Natural alignment puts the one-byte FuncKey at offset 8, followed by three padding
		/// bytes. AlphaKey then sits at offset 12, and the struct is 16 bytes.
		/// </summary>
		public struct KEYPADLOCK
		{
			public int FullKey;
			public int TaskKey;
			public byte FuncKey;
			public int AlphaKey;
		};

		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Auto)]
		public struct WLANCTL
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
			public byte[] SSID;
			public uint authentication ;
			public uint encryption ;
			public uint adhoc ;
			public uint eap ;
			/// <summary>
			/// CharSet.Auto on Windows makes these 80 UTF-16 characters, or 160 bytes: room for 79
			/// characters plus the terminator.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
			public string key;
		};

		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Auto)]
		public struct WLANCONNECTEDST
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
			public byte[] SSID;
			public uint SSIDLength ;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
			public byte[] BSSID ;
		};

		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Auto)]
		public struct FTP_FILE_INFO
		{
			public int fileType;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=200)]
			public string fileName ;
			public int fileSize  ;
		};

		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Auto)]
		public struct WLANADPTINFO
		{
			public uint fUseDHCP ;
			public uint IPAddr ;
			public uint SubnetMask ;
			public uint Gateway ;
			public uint DNSAddr ;
			public uint DNSAltAddr ;
			public uint WINSAddr ;
			public uint WINSAltAddr ;
		}
		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Auto)]
		public struct PINNUM
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=12)]
			public string PIN;
		} ;

		public struct CAMSTATE
		{
			public int PosX ;
			public int PosY  ;
			public int FlashLight  ;
			public int AutoExposure  ;
			public int AutoWhiteBalance  ;
			public int Feature ;
		};
		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Auto)]
		public struct PICSTATE
		{
			public int ResX;
			public int ResY;
			public int FlashLight;
			public int AutoExposure;
			public int AutoWhiteBalance  ;
			public int ImageFormat;
			/// <summary>
			/// Unlike the inline strings elsewhere, these two are pointers to separate UTF-16
			/// buffers, so the struct's size follows the process pointer size.
			/// </summary>
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpPathName;
			public int PathSize  ;
			[MarshalAs(UnmanagedType.LPWStr)]
			public string lpFileName;
			public int FileSize;
		};

		// Error Code
		public const long ALLNOERROR = 0;
		/// <summary>
		/// Because it is declared as long, ALLERROR holds 4294967295 rather than -1.
		/// </summary>
		public const long ERROR_PARAMETER = 4;
		public const long ERROR_NOSPACE = 2;
		public const long ALLERROR = 0xFFFFFFFF;


	}
}

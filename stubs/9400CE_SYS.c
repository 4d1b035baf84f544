/*
 * Stand-in for the handheld device's system DLL, 9400CE_SYS.dll.
 *
 * The real DLL exists only on the Windows CE device. This plain stand-in exports the same entry
 * points as src/SystemAPI/Function.cs, with the struct layouts of src/DataType/DataStruct.cs, and
 * keeps the device's state in static memory so that the library's calls can run on this machine.
 * It is built with gcc into 9400CE_SYS.dll.so by 9400CE_SYS.targets. Each call that changes the
 * device writes one line to standard error.
 */
#include <stdint.h>
#include <stddef.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>
#include <dirent.h>
#include <sys/stat.h>

/* Return codes: 0, 2 and 4 as DataStruct names them; the others are the stand-in's own. */
#define ALLNOERROR		0
#define ERROR_NOSPACE		2
#define ERROR_PARAMETER		4
#define ERR_RADIO_OFF		0x101	/* Wi-Fi, Bluetooth or GPRS radio is off */
#define ERR_NOT_CONNECTED	0x102	/* no WLAN connection, or the service is not connected */
#define ERR_NO_MORE_DEVICE	0x103	/* the Bluetooth device listing is at its end */
#define ERR_NO_MORE_FILE	0x104	/* the remote folder listing is at its end */
#define ERR_WRONG_PIN		0x105	/* pairing PIN or SIM PIN does not match */
#define ERR_NOT_PAIRED		0x106	/* the Bluetooth device is not paired */
#define ERR_CAMERA_OFF		0x107	/* the camera is not enabled */
#define ERR_LIST_EMPTY		0x108	/* the WLAN preferred list is empty */
#define ERR_PIN_NEEDED		0x109	/* the SIM PIN has not been entered */
#define ERR_FILE		0x10A	/* a file or folder could not be read or written */

/* The device's identity. */
#define API_VERSION		"3.02.1"
#define HAL_UUID		{ 0x5E9400CE, 0x0A11, 0x4C3D, { 0x9E, 0x21, 0x7B, 0x40, 0x0C, 0xE5, 0x15, 0x01 } }
#define SYS_SERIALNUM		"SN94000127"
#define SYS_DEVCFG		"CFG-WL-BT-GPRS"
#define SYS_MANUDATE		"2009-03-16"
#define SYS_OSVER		"Windows CE 5.0"
#define SYS_DEVDESC		"Handheld terminal"
#define SYS_MANUFACTORY		"Stand-in Device"
#define DEFAULT_DEVNAME		"HANDHELD01"
#define KEYPAD_TYPE		2
#define HEADSET_STATE		0	/* no headset */
#define SIM_PIN			"2580"
#define AP_BSSID		{ 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }
#define PREFERRED_MAX		8
/* Backlight: battery timeout, level, AC timeout, AC level, on-tap flags, use battery, use external. */
#define BACKLIGHT_FACTORY	{ 3000, 60, 6000, 80, 1, 1, 1, 1 }

/* Service numbers as Member's BT_*_SERVICE constants give them. */
#define BT_SPP_SERVICE		3
#define BT_OPP_SERVICE		4
#define BT_HEADSET_SERVICE	6
#define BT_HANDSFREE_SERVICE	8
#define BT_FTP_SERVICE		9

static const struct bt_device {
	const char *name;
	uint64_t address;
	const char *pin;
	uint32_t services;	/* bit n set: offers service n */
} bt_devices[] = {
	{ "Headset-H200", 0x0012F3A4B5C6ULL, "0000", (1u << BT_HEADSET_SERVICE) | (1u << BT_HANDSFREE_SERVICE) },
	{ "Laptop-OFFICE", 0x00215D7E8F90ULL, "1234", (1u << BT_SPP_SERVICE) | (1u << BT_OPP_SERVICE) | (1u << BT_FTP_SERVICE) },
};
#define BT_DEVICE_COUNT ((int)(sizeof bt_devices / sizeof bt_devices[0]))

/* Native layouts, field for field as DataStruct.cs (CharSet.Auto strings are bytes here). */
typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;
typedef struct { char SerialNum[16], DevCFG[16], ManuDate[16], OsVer[20], DevDesc[20], Manufactory[20]; } SYSINFO;
typedef struct { char APINUM[10]; } APIVER;
typedef struct { char szClass[64]; } KEYPADBIND;
typedef struct { uint32_t batttimeout, lightlevel, actimeout, aclightlevel, backlightontap, acbacklightontap, usebattery, useext; } BKLCTL;
typedef struct { int32_t FullKey, TaskKey; uint8_t FuncKey; int32_t AlphaKey; } KEYPADLOCK;
typedef struct { uint8_t SSID[32]; uint32_t authentication, encryption, adhoc, eap; char key[80]; } WLANCTL;
typedef struct { uint8_t SSID[32]; uint32_t SSIDLength; uint8_t BSSID[6]; } WLANCONNECTEDST;
typedef struct { int32_t fileType; char fileName[200]; int32_t fileSize; } FTP_FILE_INFO;
typedef struct { uint32_t fUseDHCP, IPAddr, SubnetMask, Gateway, DNSAddr, DNSAltAddr, WINSAddr, WINSAltAddr; } WLANADPTINFO;
typedef struct { char PIN[12]; } PINNUM;
typedef struct { int32_t PosX, PosY, FlashLight, AutoExposure, AutoWhiteBalance, Feature; } CAMSTATE;
typedef struct {
	int32_t ResX, ResY, FlashLight, AutoExposure, AutoWhiteBalance, ImageFormat;
	uint16_t *lpPathName;
	int32_t PathSize;
	uint16_t *lpFileName;
	int32_t FileSize;
} PICSTATE;
_Static_assert(sizeof(KEYPADLOCK) == 16 && offsetof(KEYPADLOCK, AlphaKey) == 12, "KEYPADLOCK layout");

#define LOG(...) (fprintf(stderr, "9400CE_SYS: " __VA_ARGS__), fputc('\n', stderr))

/* The device's state. */
static const BKLCTL backlight_factory = BACKLIGHT_FACTORY;
static BKLCTL backlight = BACKLIGHT_FACTORY;
static uint8_t backlight_on = 1, tch_lock, display_type, taskbar_always_hide, taskbar_auto_hide;
static uint8_t key_alpha_state, key_func_state, trigger_lock, vibrator, audio_mute;
static KEYPADLOCK keypad_lock;
static uint32_t keypad_sensitivity = 1000, audio_volume = 128;
static uint16_t dev_name[128] = u"" DEFAULT_DEVNAME;
static char loader_class[64];

static uint8_t wifi_power;
static char preferred[PREFERRED_MAX][33];
static int preferred_count, wlan_connected;
static WLANADPTINFO wlan_ip = { 1 };

static int bt_on, bt_next = BT_DEVICE_COUNT, bt_paired[BT_DEVICE_COUNT];
static uint32_t bt_connected[BT_DEVICE_COUNT];
static char ftp_folder[1024];
static DIR *ftp_listing;

static uint32_t buzzer_hz;
static int buzzer_on, led[256];
static struct { int32_t key_code; char program[50]; } buttons[8];

static int camera_on, preview_on;
static CAMSTATE cam_state;
static PICSTATE pic_state = { 640, 480, 0, 0, 1, 3, NULL, 0, NULL, 0 };
static uint16_t pic_path[260], pic_file[260];

static int bt_audio, gsm_bt_headset, gsm_audio_in, gsm_audio_out;
static uint8_t gprs_power;
static int pin_entered, gprs_connected;
static uint16_t gprs_entry[64];

/* Helpers for UTF-16 strings (LPWStr) and bounded byte strings. */
static size_t u16len(const uint16_t *s, size_t max)
{
	size_t n = 0;
	while (s && n < max && s[n])
		n++;
	return n;
}

/* Copies at most size - 1 characters of src and a terminator into dst. */
static void u16copy(uint16_t *dst, size_t size, const uint16_t *src, size_t srcmax)
{
	size_t i, n = u16len(src, srcmax);
	if (size == 0)
		return;
	for (i = 0; i < n && i < size - 1; i++)
		dst[i] = src[i];
	dst[i] = 0;
}

/* A UTF-16 string as UTF-8 text, for file paths and log lines; a surrogate shows as '?'. */
static const char *u16text(const uint16_t *s)
{
	static char buf[4][800];
	static int which;
	char *out = buf[which = (which + 1) % 4];
	size_t i, n = 0;
	for (i = 0; s && s[i] && n + 3 < sizeof buf[0]; i++) {
		uint16_t c = s[i];
		if (c < 0x80)
			out[n++] = (char)c;
		else if (c < 0x800) {
			out[n++] = (char)(0xC0 | c >> 6);
			out[n++] = (char)(0x80 | (c & 0x3F));
		} else if (c >= 0xD800 && c < 0xE000)
			out[n++] = '?';
		else {
			out[n++] = (char)(0xE0 | c >> 12);
			out[n++] = (char)(0x80 | (c >> 6 & 0x3F));
			out[n++] = (char)(0x80 | (c & 0x3F));
		}
	}
	out[n] = 0;
	return out;
}

static void bytes_copy(char *dst, size_t size, const char *src)
{
	size_t n = strnlen(src, size - 1);
	memcpy(dst, src, n);
	memset(dst + n, 0, size - n);
}

/* System */
int GetAPIVersion(APIVER *v) { bytes_copy(v->APINUM, sizeof v->APINUM, API_VERSION); return ALLNOERROR; }

int GetHALUUID(GUID *g) { static const GUID uuid = HAL_UUID; *g = uuid; return ALLNOERROR; }

int GetSysInfo(SYSINFO *s)
{
	bytes_copy(s->SerialNum, sizeof s->SerialNum, SYS_SERIALNUM);
	bytes_copy(s->DevCFG, sizeof s->DevCFG, SYS_DEVCFG);
	bytes_copy(s->ManuDate, sizeof s->ManuDate, SYS_MANUDATE);
	bytes_copy(s->OsVer, sizeof s->OsVer, SYS_OSVER);
	bytes_copy(s->DevDesc, sizeof s->DevDesc, SYS_DEVDESC);
	bytes_copy(s->Manufactory, sizeof s->Manufactory, SYS_MANUFACTORY);
	return ALLNOERROR;
}

/* namesize: the name's size in bytes. */
int SetSysDevName(const uint16_t *name, uint8_t namesize)
{
	if (u16len(name, namesize / 2) == 0)
		return ERROR_PARAMETER;
	u16copy(dev_name, 128, name, namesize / 2);
	LOG("SetSysDevName(\"%s\")", u16text(dev_name));
	return ALLNOERROR;
}

/* namesize: the buffer's length in characters. */
int GetSysDevName(uint16_t *buf, uint8_t namesize)
{
	if (namesize == 0)
		return ERROR_PARAMETER;
	u16copy(buf, namesize, dev_name, 128);
	return ALLNOERROR;
}

int SetInitLoaderBind(const KEYPADBIND *bind)
{
	if (bind->szClass[0] == 0)
		return ERROR_PARAMETER;
	bytes_copy(loader_class, sizeof loader_class, bind->szClass);
	LOG("SetInitLoaderBind(\"%s\")", loader_class);
	return ALLNOERROR;
}

static int bt_stop(void);

/* A restart drops connections, radios, camera and buzzer; the settings stay. */
int SystemSoftReset(void)
{
	wlan_connected = 0;
	bt_stop();
	camera_on = preview_on = 0;
	gprs_connected = 0;
	buzzer_on = 0;
	LOG("SystemSoftReset()");
	return ALLNOERROR;
}

/* Backlight */
static int level_ok(uint32_t level) { return level >= 5 && level <= 100; }

int GetBacklightCTL(BKLCTL *b) { *b = backlight; return ALLNOERROR; }

int SetBacklightCTL(const BKLCTL *b)
{
	if (!level_ok(b->lightlevel) || !level_ok(b->aclightlevel))
		return ERROR_PARAMETER;
	backlight = *b;
	LOG("SetBacklightCTL(batttimeout %u, lightlevel %u, actimeout %u, aclightlevel %u, backlightontap %u, acbacklightontap %u, usebattery %u, useext %u)",
	    b->batttimeout, b->lightlevel, b->actimeout, b->aclightlevel, b->backlightontap, b->acbacklightontap, b->usebattery, b->useext);
	return ALLNOERROR;
}

int SetBacklightDefault(void) { backlight = backlight_factory; LOG("SetBacklightDefault()"); return ALLNOERROR; }

int GetBacklightLV(uint8_t fromAC, uint8_t *level)
{
	*level = (uint8_t)(fromAC == 1 ? backlight.aclightlevel : backlight.lightlevel);
	return ALLNOERROR;
}

int SetBacklightLV(uint8_t fromAC, uint8_t level)
{
	if (level > 100)
		return ERROR_PARAMETER;
	if (fromAC == 1)
		backlight.aclightlevel = level;
	else
		backlight.lightlevel = level;
	LOG("SetBacklightLV(%u, %u)", fromAC, level);
	return ALLNOERROR;
}

int SetBacklightMax(void) { backlight.lightlevel = backlight.aclightlevel = 100; LOG("SetBacklightMax()"); return ALLNOERROR; }

int SetBacklightMin(void) { backlight.lightlevel = backlight.aclightlevel = 5; LOG("SetBacklightMin()"); return ALLNOERROR; }

int GetBacklightST(uint8_t *state) { *state = backlight_on; return ALLNOERROR; }

int SetBacklightST(uint8_t state) { backlight_on = state; LOG("SetBacklightST(%u)", state); return ALLNOERROR; }

/* Display */
int GetTchLock(uint8_t *lock) { *lock = tch_lock; return ALLNOERROR; }

int SetTchLock(uint8_t lock) { tch_lock = lock; LOG("SetTchLock(%u)", lock); return ALLNOERROR; }

int GetDisplayType(uint8_t *mode) { *mode = display_type; return ALLNOERROR; }

int SetDisplayType(uint8_t mode)
{
	if (mode > 2)
		return ERROR_PARAMETER;
	display_type = mode;
	LOG("SetDisplayType(%u)", mode);
	return ALLNOERROR;
}

int SetTaskBarAlwaysHide(uint8_t hide) { taskbar_always_hide = hide; LOG("SetTaskBarAlwaysHide(%u)", hide); return ALLNOERROR; }

int SetTaskBarAutoHide(uint8_t hide) { taskbar_auto_hide = hide; LOG("SetTaskBarAutoHide(%u)", hide); return ALLNOERROR; }

/* Keypad */
int GetKeyAlphaState(uint8_t *state) { *state = key_alpha_state; return ALLNOERROR; }

int SetKeyAlphaState(uint8_t state) { key_alpha_state = state; LOG("SetKeyAlphaState(%u)", state); return ALLNOERROR; }

int GetKeyFuncKeyState(uint8_t *state) { *state = key_func_state; return ALLNOERROR; }

int SetKeyFuncKeyState(uint8_t state) { key_func_state = state; LOG("SetKeyFuncKeyState(%u)", state); return ALLNOERROR; }

int GetKeyPadKeyLock(KEYPADLOCK *lock) { *lock = keypad_lock; return ALLNOERROR; }

int GetKeyPadFullKeyState(uint8_t *lock) { *lock = (uint8_t)keypad_lock.FullKey; return ALLNOERROR; }

int GetKeyPadFuncKeyLock(uint8_t *lock) { *lock = keypad_lock.FuncKey; return ALLNOERROR; }

int SetKeyPadFullKeyLock(uint8_t lock) { keypad_lock.FullKey = lock; LOG("SetKeyPadFullKeyLock(%u)", lock); return ALLNOERROR; }

int SetKeyPadFuncKeyLock(uint8_t lock) { keypad_lock.FuncKey = lock; LOG("SetKeyPadFuncKeyLock(%u)", lock); return ALLNOERROR; }

int SetKeyPadAlphaKeyLock(uint8_t lock) { keypad_lock.AlphaKey = lock; LOG("SetKeyPadAlphaKeyLock(%u)", lock); return ALLNOERROR; }

int GetKeyPadSensitivity(uint32_t *value) { *value = keypad_sensitivity; return ALLNOERROR; }

int SetKeyPadSensitivity(uint32_t value)
{
	if (value > 5000)
		return ERROR_PARAMETER;
	keypad_sensitivity = value;
	LOG("SetKeyPadSensitivity(%u)", value);
	return ALLNOERROR;
}

int GetKeypadType(uint8_t *layout) { *layout = KEYPAD_TYPE; return ALLNOERROR; }

/* Trigger, audio, vibrator */
int GetTriggerState(uint8_t *state) { *state = trigger_lock; return ALLNOERROR; }

int SetTriggerLockON(void) { trigger_lock = 1; LOG("SetTriggerLockON()"); return ALLNOERROR; }

int SetTriggerLockOFF(void) { trigger_lock = 0; LOG("SetTriggerLockOFF()"); return ALLNOERROR; }

int GetAudioVolume(uint32_t *volume) { *volume = audio_volume; return ALLNOERROR; }

int SetAudioVolume(uint32_t volume)
{
	if (volume > 255)
		return ERROR_PARAMETER;
	audio_volume = volume;
	LOG("SetAudioVolume(%u)", volume);
	return ALLNOERROR;
}

int SetAudioMuteON(void) { audio_mute = 1; LOG("SetAudioMuteON()"); return ALLNOERROR; }

int SetAudioMuteOFF(void) { audio_mute = 0; LOG("SetAudioMuteOFF()"); return ALLNOERROR; }

int GetVibratorPower(uint8_t *state) { *state = vibrator; return ALLNOERROR; }

int SetVibratorPower(uint8_t state) { vibrator = state; LOG("SetVibratorPower(%u)", state); return ALLNOERROR; }

/* WLAN */
int GetWiFiPower(uint8_t *on) { *on = wifi_power; return ALLNOERROR; }

int SetWiFiPower(uint8_t on)
{
	wifi_power = on;
	if (!on)
		wlan_connected = 0;
	LOG("SetWiFiPower(%u)", on);
	return ALLNOERROR;
}

int AddWlanSsidToPreferredList(const WLANCTL *w)
{
	if (w->SSID[0] == 0)
		return ERROR_PARAMETER;
	if (preferred_count == PREFERRED_MAX)
		return ERROR_NOSPACE;
	memcpy(preferred[preferred_count], w->SSID, sizeof w->SSID);
	preferred[preferred_count][32] = 0;
	LOG("AddWlanSsidToPreferredList(\"%s\", authentication %u, encryption %u, adhoc %u, eap %u)",
	    preferred[preferred_count], w->authentication, w->encryption, w->adhoc, w->eap);
	preferred_count++;
	return ALLNOERROR;
}

int ReconnectWlanPreferredList(void)
{
	if (!wifi_power)
		return ERR_RADIO_OFF;
	if (preferred_count == 0)
		return ERR_LIST_EMPTY;
	wlan_connected = 1;
	LOG("ReconnectWlanPreferredList() -> \"%s\"", preferred[0]);
	return ALLNOERROR;
}

int ResetWlanPreferredList(void)
{
	preferred_count = 0;
	wlan_connected = 0;
	LOG("ResetWlanPreferredList()");
	return ALLNOERROR;
}

int GetWlanConnectedStatus(WLANCONNECTEDST *st)
{
	static const uint8_t bssid[6] = AP_BSSID;
	if (!wlan_connected)
		return ERR_NOT_CONNECTED;
	memcpy(st->SSID, preferred[0], sizeof st->SSID);
	st->SSIDLength = (uint32_t)strlen(preferred[0]);
	memcpy(st->BSSID, bssid, sizeof bssid);
	return ALLNOERROR;
}

int GetWlanIpInfo(WLANADPTINFO *info) { *info = wlan_ip; return ALLNOERROR; }

int SetWlanIpInfo(const WLANADPTINFO *info)
{
	wlan_ip = *info;
	LOG("SetWlanIpInfo(DHCP %u, IP %08X, mask %08X, gateway %08X, DNS %08X/%08X, WINS %08X/%08X)", info->fUseDHCP, info->IPAddr,
	    info->SubnetMask, info->Gateway, info->DNSAddr, info->DNSAltAddr, info->WINSAddr, info->WINSAltAddr);
	return ALLNOERROR;
}

/* Bluetooth: a device's handle is its index + 1; a service's is (device handle << 8) | type. */
static const struct bt_device *bt_device(int handle)
{
	return handle >= 1 && handle <= BT_DEVICE_COUNT ? &bt_devices[handle - 1] : NULL;
}

/* Checks the radio and a service handle; gives the device index and type. */
static int bt_service(int handle, int *dev, int *type)
{
	const struct bt_device *d = bt_device(handle >> 8);
	if (!bt_on)
		return ERR_RADIO_OFF;
	*dev = (handle >> 8) - 1;
	*type = handle & 0xFF;
	if (!d || *type >= 32 || !(d->services & (1u << *type)))
		return ERROR_PARAMETER;
	return ALLNOERROR;
}

int StartBluetooth(void) { bt_on = 1; LOG("StartBluetooth()"); return ALLNOERROR; }

static int bt_stop(void)
{
	bt_on = 0;
	bt_next = BT_DEVICE_COUNT;
	memset(bt_connected, 0, sizeof bt_connected);
	if (ftp_listing)
		closedir(ftp_listing);
	ftp_listing = NULL;
	return ALLNOERROR;
}

int StopBluetooth(void) { LOG("StopBluetooth()"); return bt_stop(); }

int StartFindingDevice(void)
{
	if (!bt_on)
		return ERR_RADIO_OFF;
	bt_next = 0;
	LOG("StartFindingDevice()");
	return ALLNOERROR;
}

int FindNextBtDevice(int32_t *devInfo)
{
	if (!bt_on)
		return ERR_RADIO_OFF;
	if (bt_next >= BT_DEVICE_COUNT)
		return ERR_NO_MORE_DEVICE;
	devInfo[0] = ++bt_next;
	return ALLNOERROR;
}

int GetDeviceName(int devInfo, char *outBuf, int bufSize)
{
	const struct bt_device *d = bt_device(devInfo);
	if (!bt_on)
		return ERR_RADIO_OFF;
	if (!d || bufSize <= 0)
		return ERROR_PARAMETER;
	bytes_copy(outBuf, (size_t)bufSize, d->name);
	return ALLNOERROR;
}

int GetDeviceAddress(int devInfo, uint64_t *btAddr)
{
	const struct bt_device *d = bt_device(devInfo);
	if (!bt_on)
		return ERR_RADIO_OFF;
	if (!d)
		return ERROR_PARAMETER;
	btAddr[0] = d->address;
	return ALLNOERROR;
}

int StartPairring(int devInfo, const char *pinCode, int pinCodeLen)
{
	const struct bt_device *d = bt_device(devInfo);
	if (!bt_on)
		return ERR_RADIO_OFF;
	if (!d || pinCodeLen < 0)
		return ERROR_PARAMETER;
	if ((size_t)pinCodeLen != strlen(d->pin) || memcmp(pinCode, d->pin, (size_t)pinCodeLen) != 0)
		return ERR_WRONG_PIN;
	bt_paired[devInfo - 1] = 1;
	LOG("StartPairring(\"%s\")", d->name);
	return ALLNOERROR;
}

int FindService(int targetService, int devInfo, int32_t *serviceInfo)
{
	const struct bt_device *d = bt_device(devInfo);
	if (!bt_on)
		return ERR_RADIO_OFF;
	if (!d)
		return ERROR_PARAMETER;
	serviceInfo[0] = targetService >= 0 && targetService < 32 && (d->services & (1u << targetService))
		? (devInfo << 8) | targetService : 0;
	return ALLNOERROR;
}

int GetServiceType(int serviceInfo, int32_t *servType)
{
	int dev, type, ret = bt_service(serviceInfo, &dev, &type);
	if (ret == ALLNOERROR)
		servType[0] = type;
	return ret;
}

int SetBTConnStatus(int serviceType, int onOff, int devInfo, int serviceInfo)
{
	int dev, type, ret = bt_service(serviceInfo, &dev, &type);
	if (ret != ALLNOERROR)
		return ret;
	if (type != serviceType || dev != devInfo - 1 || (onOff != 0 && onOff != 1))
		return ERROR_PARAMETER;
	if (!bt_paired[dev])
		return ERR_NOT_PAIRED;
	if (onOff)
		bt_connected[dev] |= 1u << type;
	else
		bt_connected[dev] &= ~(1u << type);
	LOG("SetBTConnStatus(service %d, %d, \"%s\")", type, onOff, bt_devices[dev].name);
	return ALLNOERROR;
}

int GetBTConnStatus(int serviceInfo, int32_t *status)
{
	int dev, type, ret = bt_service(serviceInfo, &dev, &type);
	if (ret == ALLNOERROR)
		*status = (bt_connected[dev] >> type) & 1;
	return ret;
}

int GetServiceConnectedStatus(int serviceInfo, int32_t *status) { return GetBTConnStatus(serviceInfo, status); }

/* File transfer: the remote device's folder is a folder of this machine. */
static int ftp_ready(int serviceInfo)
{
	int dev, type, ret = bt_service(serviceInfo, &dev, &type);
	if (ret != ALLNOERROR)
		return ret;
	if (type != BT_FTP_SERVICE)
		return ERROR_PARAMETER;
	return (bt_connected[dev] >> type) & 1 ? ALLNOERROR : ERR_NOT_CONNECTED;
}

static const char *base_name(const char *path)
{
	const char *slash = strrchr(path, '/');
	return slash ? slash + 1 : path;
}

static int copy_file(const char *from, const char *to)
{
	char buf[8192];
	size_t n;
	int ok;
	FILE *in = fopen(from, "rb"), *out = in ? fopen(to, "wb") : NULL;
	if (!out) {
		if (in)
			fclose(in);
		return ERR_FILE;
	}
	while ((n = fread(buf, 1, sizeof buf, in)) > 0 && fwrite(buf, 1, n, out) == n)
		;
	ok = !ferror(in) && !ferror(out);
	fclose(in);
	return fclose(out) == 0 && ok ? ALLNOERROR : ERR_FILE;
}

int StartBrowse(int serviceInfo, const char *targetPath)
{
	int ret = ftp_ready(serviceInfo);
	DIR *dir;
	if (ret != ALLNOERROR)
		return ret;
	bytes_copy(ftp_folder, sizeof ftp_folder, targetPath);
	if (!(dir = opendir(ftp_folder)))
		return ERR_FILE;
	if (ftp_listing)
		closedir(ftp_listing);
	ftp_listing = dir;
	LOG("StartBrowse(\"%s\")", ftp_folder);
	return ALLNOERROR;
}

int GetNextFile(int serviceInfo, FTP_FILE_INFO *info)
{
	char path[2050];
	struct dirent *e;
	struct stat st;
	int ret = ftp_ready(serviceInfo);
	if (ret != ALLNOERROR)
		return ret;
	while (ftp_listing && (e = readdir(ftp_listing)) != NULL) {
		snprintf(path, sizeof path, "%s/%s", ftp_folder, e->d_name);
		if (strcmp(e->d_name, ".") == 0 || strcmp(e->d_name, "..") == 0 || stat(path, &st) != 0)
			continue;
		info->fileType = S_ISDIR(st.st_mode) ? 1 : 0;
		bytes_copy(info->fileName, sizeof info->fileName, e->d_name);
		info->fileSize = S_ISDIR(st.st_mode) ? 0 : (int32_t)st.st_size;
		return ALLNOERROR;
	}
	if (ftp_listing)
		closedir(ftp_listing);
	ftp_listing = NULL;
	return ERR_NO_MORE_FILE;
}

/* The file is saved in the current folder; fileName comes back as its full path. */
int GetFile(int serviceInfo, FTP_FILE_INFO *info, void *progressBar)
{
	char from[2050], to[2050], here[1024];
	int ret = ftp_ready(serviceInfo);
	(void)progressBar;
	if (ret != ALLNOERROR)
		return ret;
	if (ftp_folder[0] == 0 || !getcwd(here, sizeof here))
		return ERR_FILE;
	snprintf(from, sizeof from, "%s/%s", ftp_folder, info->fileName);
	snprintf(to, sizeof to, "%s/%s", here, base_name(info->fileName));
	ret = copy_file(from, to);
	LOG("GetFile(\"%s\" -> \"%s\") -> %d", from, to, ret);
	if (ret == ALLNOERROR)
		bytes_copy(info->fileName, sizeof info->fileName, to);
	return ret;
}

int PutFile(int serviceInfo, const char *filePath, void *progressBar)
{
	char from[1024], to[2050];
	int ret = ftp_ready(serviceInfo);
	(void)progressBar;
	if (ret != ALLNOERROR)
		return ret;
	if (ftp_folder[0] == 0)
		return ERR_FILE;
	bytes_copy(from, sizeof from, filePath);
	snprintf(to, sizeof to, "%s/%s", ftp_folder, base_name(from));
	ret = copy_file(from, to);
	LOG("PutFile(\"%s\" -> \"%s\") -> %d", from, to, ret);
	return ret;
}

/* Buzzer, LED, buttons */
int SetBuzzerON(uint32_t hz) { buzzer_hz = hz; buzzer_on = 1; LOG("SetBuzzerON(%u Hz)", hz); return ALLNOERROR; }

int SetBuzzerOFF(void) { buzzer_on = 0; LOG("SetBuzzerOFF()"); return ALLNOERROR; }

int SetLEDLight(uint8_t color, int onOff) { led[color] = onOff; LOG("SetLEDLight(colour %u, %d)", color, onOff); return ALLNOERROR; }

static int button_ok(int id) { return id == 1 || id == 2 || id == 3 || id == 7; }

int SetButtonAssignment(int buttonID, int keyCode, const char *program)
{
	if (!button_ok(buttonID))
		return ERROR_PARAMETER;
	buttons[buttonID].key_code = keyCode;
	bytes_copy(buttons[buttonID].program, sizeof buttons[buttonID].program, program);
	LOG("SetButtonAssignment(%d, key %d, \"%s\")", buttonID, keyCode, buttons[buttonID].program);
	return ALLNOERROR;
}

int GetButtonAssignment(int buttonID, int32_t *keyCode, char *program)
{
	if (!button_ok(buttonID))
		return ERROR_PARAMETER;
	keyCode[0] = buttons[buttonID].key_code;
	memcpy(program, buttons[buttonID].program, sizeof buttons[buttonID].program);
	return ALLNOERROR;
}

/* Camera */
int EnableCamera(int enable)
{
	camera_on = enable != 0;
	if (!camera_on)
		preview_on = 0;
	LOG("EnableCamera(%d)", enable);
	return ALLNOERROR;
}

int EnablePreview(int enable)
{
	if (!camera_on)
		return ERR_CAMERA_OFF;
	preview_on = enable != 0;
	LOG("EnablePreview(%d)", enable);
	return ALLNOERROR;
}

int GetPreviewState(CAMSTATE *cam) { *cam = cam_state; return ALLNOERROR; }

int SetPreviewState(const CAMSTATE *cam)
{
	cam_state = *cam;
	LOG("SetPreviewState(pos %d,%d, flash %d, exposure %d, white balance %d, feature %d)",
	    cam->PosX, cam->PosY, cam->FlashLight, cam->AutoExposure, cam->AutoWhiteBalance, cam->Feature);
	return ALLNOERROR;
}

int GetStillCaptureState(PICSTATE *pic)
{
	uint16_t *path = pic->lpPathName, *file = pic->lpFileName;
	int32_t pathSize = pic->PathSize, fileSize = pic->FileSize;
	*pic = pic_state;
	pic->lpPathName = path;
	pic->lpFileName = file;
	if (path && pathSize > 0)
		u16copy(path, (size_t)pathSize, pic_path, 260);
	if (file && fileSize > 0)
		u16copy(file, (size_t)fileSize, pic_file, 260);
	return ALLNOERROR;
}

int SetStillCaptureState(const PICSTATE *pic)
{
	pic_state = *pic;
	pic_state.lpPathName = pic_state.lpFileName = NULL;
	u16copy(pic_path, 260, pic->lpPathName, 259);
	u16copy(pic_file, 260, pic->lpFileName, 259);
	LOG("SetStillCaptureState(%dx%d, flash %d, exposure %d, white balance %d, format %d, \"%s\", \"%s\")", pic->ResX, pic->ResY,
	    pic->FlashLight, pic->AutoExposure, pic->AutoWhiteBalance, pic->ImageFormat, u16text(pic_path), u16text(pic_file));
	return ALLNOERROR;
}

static void put_le(uint8_t *p, uint32_t v, int bytes)
{
	while (bytes--) {
		*p++ = (uint8_t)v;
		v >>= 8;
	}
}

/* Writes a blank (white) 24-bit BMP of ResX by ResY; saves it when a path and a file name are set. */
int StartStillCapture(uint8_t *buffer, int playsound)
{
	char file[1700];
	uint32_t row, size;
	size_t i;
	FILE *f;
	if (!camera_on)
		return ERR_CAMERA_OFF;
	if (!buffer || pic_state.ImageFormat != 3 || pic_state.ResX <= 0 || pic_state.ResY <= 0)
		return ERROR_PARAMETER;
	row = ((uint32_t)pic_state.ResX * 3 + 3) & ~3u;
	size = 54 + row * (uint32_t)pic_state.ResY;
	memset(buffer, 0, 54);
	memset(buffer + 54, 0xFF, size - 54);
	buffer[0] = 'B';
	buffer[1] = 'M';
	put_le(buffer + 2, size, 4);
	put_le(buffer + 10, 54, 4);
	put_le(buffer + 14, 40, 4);
	put_le(buffer + 18, (uint32_t)pic_state.ResX, 4);
	put_le(buffer + 22, (uint32_t)pic_state.ResY, 4);
	put_le(buffer + 26, 1, 2);
	put_le(buffer + 28, 24, 2);
	put_le(buffer + 34, size - 54, 4);
	LOG("StartStillCapture(%dx%d, sound %d)", pic_state.ResX, pic_state.ResY, playsound);
	if (pic_path[0] == 0 || pic_file[0] == 0)
		return ALLNOERROR;
	snprintf(file, sizeof file, "%s/%s", u16text(pic_path), u16text(pic_file));
	for (i = 0; file[i]; i++)
		if (file[i] == '\\')
			file[i] = '/';
	if (!(f = fopen(file, "wb")))
		return ERR_FILE;
	i = fwrite(buffer, 1, size, f);
	return fclose(f) == 0 && i == size ? ALLNOERROR : ERR_FILE;
}

/* Headset audio */
int EnableBTAudio(int on) { bt_audio = on; LOG("EnableBTAudio(%d)", on); return ALLNOERROR; }

int EnableGsmBTHeadset(int on) { gsm_bt_headset = on; LOG("EnableGsmBTHeadset(%d)", on); return ALLNOERROR; }

int EnableGsmAudioIn(int on) { gsm_audio_in = on; LOG("EnableGsmAudioIn(%d)", on); return ALLNOERROR; }

int EnableGsmAudioOut(int on) { gsm_audio_out = on; LOG("EnableGsmAudioOut(%d)", on); return ALLNOERROR; }

int GetHeadsetState(uint8_t *state) { *state = HEADSET_STATE; return ALLNOERROR; }

/* GPRS and SIM PIN */
int GetGprsPower(uint8_t *on) { *on = gprs_power; return ALLNOERROR; }

int SetGprsPower(uint8_t on)
{
	gprs_power = on;
	if (!on)
		gprs_connected = 0;
	LOG("SetGprsPower(%u)", on);
	return ALLNOERROR;
}

int SetPINCode(const PINNUM *pin, uint8_t *result)
{
	if (strncmp(pin->PIN, SIM_PIN, sizeof pin->PIN) != 0) {
		*result = 4;
		LOG("SetPINCode() -> wrong PIN");
		return ERR_WRONG_PIN;
	}
	*result = 1;
	pin_entered = 1;
	LOG("SetPINCode() -> PIN OK");
	return ALLNOERROR;
}

int GetPINCode(PINNUM *pin, uint8_t *result)
{
	bytes_copy(pin->PIN, sizeof pin->PIN, pin_entered ? SIM_PIN : "");
	*result = pin_entered ? 1 : 3;
	return ALLNOERROR;
}

int SetGPRSConnStatus(int onOff, const uint16_t *entryName, const uint16_t *phoneNumber, const uint16_t *userName,
		      const uint16_t *password, const uint16_t *apName, const uint16_t *callbackNumber, const uint16_t *domain)
{
	(void)userName, (void)password, (void)callbackNumber, (void)domain;
	if (onOff == 1) {
		if (!gprs_power)
			return ERR_RADIO_OFF;
		if (!pin_entered)
			return ERR_PIN_NEEDED;
		u16copy(gprs_entry, 64, entryName, 63);
		gprs_connected = 1;
		LOG("SetGPRSConnStatus(1, entry \"%s\", number \"%s\", APN \"%s\")", u16text(gprs_entry), u16text(phoneNumber), u16text(apName));
	} else if (onOff == 0) {
		gprs_connected = 0;
		LOG("SetGPRSConnStatus(0)");
	} else
		return ERROR_PARAMETER;
	return ALLNOERROR;
}

int GetGPRSConnStatus(int32_t *status) { status[0] = gprs_connected; return ALLNOERROR; }

/* Stand-in for LauncherDll.dll, the game's native library (Steam client, DirectX display
 * modes, files, process start). Only the HW_ functions that the launcher's jobs reach are here.
 * The Steam user, the system information and the display modes come from environment
 * variables; remote storage and the user data folder are plain folders (see the README). */
#define _XOPEN_SOURCE 700
#include <ftw.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define HW_TRUE 1
#define HW_FALSE 0
#define HW_SUCCESS 0
#define HW_FAILED -1
#define HW_NOT_FOUND -4
#define HW_CAN_NOT_OPEN_FILE -1000

static const char *setting(const char *name, const char *fallback)
{
	const char *value = getenv(name);
	return value ? value : fallback;
}

static int copy(char *buffer, unsigned size, const char *text)
{
	if (strlen(text) >= size) return HW_FAILED;
	strcpy(buffer, text);
	return HW_SUCCESS;
}

int HW_IsSucceeded(int value) { return value >= 0 ? HW_TRUE : HW_FALSE; }

/* HW_SystemInformation: versionMajor, versionMinor, versionTitleUpdate, versionRevision, then
 * buildMode[32] and corporateName[128]; LAUNCHER_VERSION gives the four numbers in that order. */
int HW_GetSystemInformation(void *buffer, unsigned size)
{
	uint32_t version[4] = {0, 0, 0, 0};
	if (size < 176) return HW_FAILED;
	memset(buffer, 0, size);
	sscanf(setting("LAUNCHER_VERSION", "1.0.0.0"), "%u.%u.%u.%u", &version[0], &version[1], &version[2], &version[3]);
	memcpy(buffer, version, sizeof version);
	return HW_SUCCESS;
}

/* LAUNCHER_DISPLAY_MODES: "WIDTHxHEIGHT@HZ" items separated by commas. */
static const char *next_mode(const char *modes, unsigned *width, unsigned *height, unsigned *hz)
{
	int used = 0;
	if (!modes || sscanf(modes, " %ux%u@%u%n", width, height, hz, &used) < 3) return NULL;
	modes += used;
	return *modes == ',' ? modes + 1 : modes;
}

static const char *display_modes(void)
{
	return setting("LAUNCHER_DISPLAY_MODES", "1920x1080@60,1600x900@60,1280x720@60,1280x720@144,1024x768@60,800x600@60");
}

unsigned HW_EnumDisplayMode(unsigned adapter, const char *format, char *buffer, unsigned size)
{
	unsigned width, height, hz, length;
	const char *modes = display_modes();
	char item[64];
	if (copy(buffer, size, "{\"DisplayMode\":[") < 0) return 0;
	while ((modes = next_mode(modes, &width, &height, &hz)) != NULL) {
		length = strlen(buffer);
		snprintf(item, sizeof item, "%s{\"Width\":%u,\"Height\":%u,\"Hz\":%u}", buffer[length - 1] == '[' ? "" : ",", width, height, hz);
		if (length + strlen(item) + 3 > size) return 0;
		strcat(buffer, item);
	}
	strcat(buffer, "]}");
	return strlen(buffer);
}

int HW_CheckDisplayMode(unsigned adapter, const char *format, unsigned width, unsigned height, unsigned hz)
{
	unsigned w, h, z;
	const char *modes = display_modes();
	while ((modes = next_mode(modes, &w, &h, &z)) != NULL)
		if (w == width && h == height && z == hz) return HW_SUCCESS;
	return HW_NOT_FOUND;
}

/* The REST strings; the URL points at the stand-in server on GAME_SERVER_PORT. */
static const char *rstring(unsigned label)
{
	static char url[128];
	switch (label) {
	case 1000: return "POST";
	case 1001:
		snprintf(url, sizeof url, "http://127.0.0.1:%s/{0}", setting("GAME_SERVER_PORT", "8765"));
		return url;
	case 1011: return "application/json";
	case 1012: return "Authorization";
	case 1013: return "Ticket {0}";
	case 1014: return "X-Steam-Id";
	case 1100: return "CoreSaveDataCreate";
	case 1101: return "CoreSaveDataRestart";
	case 1102: return "UserExistence";
	default: return NULL;
	}
}

unsigned HW_GetLengthOfRString(unsigned label)
{
	const char *text = rstring(label);
	return text ? strlen(text) : 0;
}

int HW_LoadString(unsigned label, char *buffer, unsigned size)
{
	const char *text = rstring(label);
	return text ? copy(buffer, size, text) : HW_NOT_FOUND;
}

static int only_children_;

static int remove_entry(const char *path, const struct stat *st, int flag, struct FTW *ftw)
{
	return (ftw->level == 0 && only_children_) ? 0 : remove(path);
}

int HW_RemoveDirectory(const char *path, int onlyChildren)
{
	only_children_ = onlyChildren;
	return nftw(path, remove_entry, 16, FTW_DEPTH | FTW_PHYS) == 0 ? HW_SUCCESS : HW_FAILED;
}

/* Starts the file with the startup data on its standard input. */
int HW_CreateProcess(const char *path, const void *data, unsigned size)
{
	int pipes[2];
	pid_t pid;
	if (access(path, X_OK) != 0 || pipe(pipes) != 0) return HW_NOT_FOUND;
	pid = fork();
	if (pid == 0) {
		dup2(pipes[0], 0);
		close(pipes[0]);
		close(pipes[1]);
		execl(path, path, (char *)NULL);
		_exit(127);
	}
	close(pipes[0]);
	if (pid > 0 && write(pipes[1], data, size) != (ssize_t)size) pid = -1;
	close(pipes[1]);
	return pid > 0 ? HW_SUCCESS : HW_FAILED;
}

/* Steam client */
int HW_SteamAPI_IsSteamRunning(void) { return HW_TRUE; }
int HW_SteamAPI_RestartAppIfNecessary(unsigned id) { return HW_FALSE; }
int HW_SteamAPI_Init(void) { return HW_SUCCESS; }
int HW_SteamAPI_IsLoggedOn(void) { return HW_TRUE; }
void HW_SteamAPI_Shutdown(void) {}

int HW_SteamAPI_GetCurrentGameLanguage(char *buffer, unsigned size) { return copy(buffer, size, setting("STEAM_LANGUAGE", "english")); }
int HW_SteamAPI_GetPersonaName(char *buffer, int size) { return copy(buffer, size, setting("STEAM_PERSONA_NAME", "Player")); }
int HW_SteamAPI_GetSteamAuthTicket(char *buffer, unsigned size) { return copy(buffer, size, setting("STEAM_AUTH_TICKET", "14000000a1b2c3d4")); }
uint64_t HW_SteamAPI_GetSteamIDConvertToUint64(void) { return strtoull(setting("STEAM_ID", "1234567890"), NULL, 10); }

int HW_SteamAPI_GetUserDataFolder(char *buffer, int size)
{
	const char *folder = setting("STEAM_USER_DATA", "userdata");
	mkdir(folder, 0755);
	return copy(buffer, size, folder);
}

/* Files: remote storage lives in STEAM_REMOTE_STORAGE, the local files in STEAM_USER_DATA. */
static const char *path_of(const char *folder, const char *fallback, const char *name)
{
	static char path[4096];
	snprintf(path, sizeof path, "%s/%s", setting(folder, fallback), name);
	return path;
}

static long file_size(const char *path)
{
	struct stat st;
	return stat(path, &st) == 0 && S_ISREG(st.st_mode) ? (long)st.st_size : -1;
}

static int read_file(const char *path, void *buffer, unsigned size)
{
	FILE *file = fopen(path, "rb");
	size_t read;
	if (!file) return HW_CAN_NOT_OPEN_FILE;
	read = fread(buffer, 1, size, file);
	fclose(file);
	return (int)read;
}

#define REMOTE(name) path_of("STEAM_REMOTE_STORAGE", "remote", name)
#define LOCAL(name) path_of("STEAM_USER_DATA", "userdata", name)

int HW_SteamAPI_IsFileExist(const char *name) { return file_size(LOCAL(name)) >= 0 ? HW_TRUE : HW_FALSE; }
unsigned HW_SteamAPI_GetFileSize(const char *name) { long size = file_size(LOCAL(name)); return size < 0 ? 0 : (unsigned)size; }
int HW_SteamAPI_ReadFile(const char *name, void *buffer, unsigned size) { return read_file(LOCAL(name), buffer, size); }

int HW_SteamAPI_RemoteStorageFileExist(const char *name) { return file_size(REMOTE(name)) >= 0 ? HW_TRUE : HW_FALSE; }
int HW_SteamAPI_RemoteStorageGetFileSize(const char *name) { return (int)file_size(REMOTE(name)); }
int HW_SteamAPI_RemoteStorageFileRead(const char *name, void *buffer, int size) { return read_file(REMOTE(name), buffer, size); }
int HW_SteamAPI_RemoteStorageFileDelete(const char *name) { return remove(REMOTE(name)) == 0 ? HW_SUCCESS : HW_NOT_FOUND; }

int HW_SteamAPI_RemoteStorageFileWrite(const char *name, const void *data, int size)
{
	FILE *file;
	mkdir(setting("STEAM_REMOTE_STORAGE", "remote"), 0755);
	file = fopen(REMOTE(name), "wb");
	if (!file) return HW_CAN_NOT_OPEN_FILE;
	size = fwrite(data, 1, size, file) == (size_t)size ? HW_SUCCESS : HW_FAILED;
	return fclose(file) == 0 ? size : HW_FAILED;
}

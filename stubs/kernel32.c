/* Stand-in for Windows' kernel32.dll: GetVersionExA reports Windows NT 10.0. */
#include <stdint.h>
#include <string.h>

typedef struct {
	uint32_t dwOSVersionInfoSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformId;
	char szCSDVersion[128];
} OSVERSIONINFOA;

int GetVersionExA(OSVERSIONINFOA *info)
{
	/* 148 bytes is OSVERSIONINFOA, 156 is OSVERSIONINFOEXA; the extra fields stay zero. */
	if (info->dwOSVersionInfoSize != 148 && info->dwOSVersionInfoSize != 156) return 0;
	memset((char *)info + 4, 0, info->dwOSVersionInfoSize - 4);
	info->dwMajorVersion = 10;
	info->dwBuildNumber = 19045;
	info->dwPlatformId = 2; /* VER_PLATFORM_WIN32_NT */
	return 1;
}

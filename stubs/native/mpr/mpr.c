/* Stand-in for mpr.dll (Windows network connections) under Mono on Linux: WNetGetConnectionW.
 * No network drive is mapped to a drive letter here, so a drive name ("X:") answers
 * ERROR_NOT_CONNECTED, as Windows does for an unmapped drive, and any other name ERROR_BAD_DEVICE.
 * Mono passes the LPTStr strings as UTF-8. */
#include <stdint.h>

#define ERROR_BAD_DEVICE 1200
#define ERROR_NOT_CONNECTED 2250

uint32_t WNetGetConnectionW(const char *lpLocalName, char *lpRemoteName, uint32_t *lpnLength)
{
    (void)lpRemoteName; (void)lpnLength;
    char c = lpLocalName ? (char)(lpLocalName[0] | 0x20) : 0;
    int drive = c >= 'a' && c <= 'z' && lpLocalName[1] == ':' && lpLocalName[2] == 0;
    return drive ? ERROR_NOT_CONNECTED : ERROR_BAD_DEVICE;
}

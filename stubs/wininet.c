/* Stand-in for Windows' wininet.dll: prints the option and reports success. */
#include <stdio.h>

int InternetSetOption(int hInternet, int dwOption, void *lpBuffer, int dwBufferLength)
{
    printf("InternetSetOption %d\n", dwOption);
    return 1;
}

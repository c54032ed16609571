/* Stand-in for the Windows desktop's user32: only SystemParametersInfo, which VistaWallAPI calls
   to set the wallpaper. It writes its arguments to standard output and reports success. */
#include <stdio.h>

int SystemParametersInfo(int uAction, int uParam, const char *lpvParam, int fuWinIni)
{
    printf("user32: SystemParametersInfo action=%d param=%d file=\"%s\" flags=%d\n",
           uAction, uParam, lpvParam ? lpvParam : "", fuWinIni);
    fflush(stdout);
    return 1;
}

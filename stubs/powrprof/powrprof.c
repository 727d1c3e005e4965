/* Stand-in for Windows' Powrprof.dll, mapped by SleepNow.exe.config under Mono. It does not suspend
   this machine: it prints the request on stdout. */
#include <stdio.h>

int SetSuspendState(int hibernate, int forceCritical, int disableWakeEvent)
{
    printf("SetSuspendState(hibernate=%d, forceCritical=%d, disableWakeEvent=%d): %s\n",
           hibernate, forceCritical, disableWakeEvent, hibernate ? "休止状態" : "スリープ");
    fflush(stdout);
    return 1;
}

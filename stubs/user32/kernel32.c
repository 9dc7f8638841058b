/*
 * Stand-in for kernel32, the Windows base library, which does not exist outside Windows; only the
 * functions IxmeRa.StdLib (IxmeRaStdlib/src/Stdlib/W32/Kernel.cs) declares and the add-in calls:
 *  - GetCurrentThreadId gives the calling thread's kernel id, the id the user32 stand-in's
 *    GetWindowThreadProcessId gives for the same thread;
 *  - OutputDebugString writes to the debugger; with no debugger attached (always the case
 *    here) the text goes nowhere, as on Windows.
 * Built as libkernel32.so; IxmeRa.StdLib.dll.config maps "kernel32" to it.
 */
#include <unistd.h>
#include <sys/syscall.h>

int GetCurrentThreadId(void)
{
    return (int)syscall(SYS_gettid);
}

void OutputDebugString(const void *outputString)
{
}

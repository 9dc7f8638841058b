/*
 * Stand-in for user32, the Windows windowing library, which does not exist outside Windows.
 * IxmeRa.StdLib (IxmeRaStdlib/src/Stdlib/W32/User.cs) calls these functions; under Mono the
 * windows are run by Mono's own WinForms, which keeps no user32 state (User.SendMessage hands
 * messages to the WinForms controls itself outside Windows, so it is not here). Each function
 * does the plain thing for a window it knows nothing more about:
 *  - no message queue: PostMessage reports nothing posted, PeekMessage finds no message;
 *  - any non-null handle counts as a visible window; its rectangle, parent and class name are
 *    unknown (FALSE, NULL and ""); its thread is the thread that asks (Mono's WinForms serves a
 *    window on the thread that created it and tells the stand-in nothing, so the answer is right
 *    for the window's own thread, which is where IxmeRa asks it, right after creating the window);
 *  - redrawing, showing, moving and activating succeed with nothing to do, since Mono redraws
 *    its windows itself; PrintWindow copies nothing;
 *  - the clipboard is empty: it opens and closes, but holds no formats.
 * Built as libuser32.so; IxmeRa.StdLib.dll.config maps "user32" to it.
 */
#include <stdint.h>
#include <stddef.h>
#include <unistd.h>
#include <sys/syscall.h>

typedef int BOOL;
typedef void *HWND;

typedef struct { int left, top, right, bottom; } RECT;

BOOL PostMessage(HWND hWnd, int msg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

int PeekMessage(void *msg, HWND hWnd, int wMsgFilterMin, int wMsgFilterMax, int wRemoveMsg)
{
    return 0;
}

BOOL RedrawWindow(HWND hWnd, void *lprcUpdate, void *hrgnUpdate, unsigned int flags)
{
    return 1;
}

BOOL GetWindowRect(HWND hWnd, RECT *rect)
{
    return 0;
}

BOOL PrintWindow(HWND hWnd, void *hdcBlt, int nFlags)
{
    return 0;
}

BOOL IsWindow(HWND hWnd)
{
    return hWnd != NULL;
}

int IsWindowVisible(HWND hWnd)
{
    return hWnd != NULL;
}

HWND GetParent(HWND hWnd)
{
    return NULL;
}

int GetClassName(HWND hWnd, char *className, int maxCount)
{
    if (className != NULL && maxCount > 0)
        className[0] = 0;
    return 0;
}

/* The thread id is the kernel's (as kernel32's GetCurrentThreadId in this folder gives it). */
int GetWindowThreadProcessId(HWND hWnd, int *processId)
{
    if (hWnd == NULL)
        return 0;
    if (processId != NULL)
        *processId = (int)getpid();
    return (int)syscall(SYS_gettid);
}

/* No window has the keyboard focus that the stand-in knows of. */
HWND GetFocus(void)
{
    return NULL;
}

BOOL ShowWindow(HWND hWnd, int nCmdShow)
{
    return hWnd != NULL;
}

BOOL SetWindowPos(HWND hWnd, HWND hWndInsertAfter, int x, int y, int cx, int cy, unsigned int flags)
{
    return hWnd != NULL;
}

HWND SetActiveWindow(HWND hWnd)
{
    return NULL;
}

BOOL OpenClipboard(HWND hWndNewOwner)
{
    return 1;
}

BOOL CloseClipboard(void)
{
    return 1;
}

int CountClipboardFormats(void)
{
    return 0;
}

BOOL IsClipboardFormatAvailable(int format)
{
    return 0;
}

void *GetClipboardData(int format)
{
    return NULL;
}

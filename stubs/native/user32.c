/* Stand-in for the Windows user32 entry points the program reaches. Under Mono the windows are Mono's own
   and not Win32 windows, so these change no window: messages go unanswered (0) and the calls report that
   they did nothing. */
#include <stdint.h>

intptr_t SendMessage(void *hwnd, int msg, intptr_t wParam, intptr_t lParam)
{
    return 0;
}

int EnableWindow(void *hwnd, int enable)
{
    return 0;
}

int GetWindowLong(void *hwnd, int index)
{
    return 0;
}

int ShowWindow(void *hwnd, int show)
{
    return 0;
}

int SetForegroundWindow(void *hwnd)
{
    return 0;
}

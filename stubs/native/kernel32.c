/* Stand-in for the Windows kernel32 entry points the program reaches: the tick count and the thread id. */
#include <stdint.h>
#include <time.h>
#include <sys/syscall.h>
#include <unistd.h>

uint32_t GetTickCount(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (uint32_t)(now.tv_sec * 1000u + now.tv_nsec / 1000000u);
}

uint32_t GetCurrentThreadId(void)
{
    return (uint32_t)syscall(SYS_gettid);
}

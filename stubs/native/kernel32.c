/* Stand-in for kernel32.dll's GetTickCount, which Mono has no entry for off Windows:
   milliseconds from a fixed start, monotonic, wrapping at 2^32 like the Windows DWORD. */
#include <stdint.h>
#include <time.h>

uint32_t GetTickCount(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (uint32_t)((uint64_t)now.tv_sec * 1000u + (uint64_t)now.tv_nsec / 1000000u);
}

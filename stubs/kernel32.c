/* Stand-in for the Windows kernel32 functions that the program calls: GetTickCount, the
   milliseconds of a monotonic clock cut to 32 bits. */
#include <stdint.h>
#include <time.h>

uint32_t GetTickCount(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (uint32_t)(now.tv_sec * 1000 + now.tv_nsec / 1000000);
}

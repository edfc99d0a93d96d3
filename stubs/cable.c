/*
 * Stand-in for the serial cable's modem lines: an LD_PRELOAD library that lets SerialPort.Open set
 * DTR/RTS on a pseudo-terminal, which refuses TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC ("Inappropriate
 * ioctl for device"). Those calls still go to the device; where it refuses them, they succeed
 * with no line set. Every other ioctl passes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real(fd, request, arg);
    if (result < 0 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return result;
}

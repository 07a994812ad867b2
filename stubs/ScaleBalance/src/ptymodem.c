/* Stand-in helper for the stand-in balance (stubs/ScaleBalance): a tiny LD_PRELOAD library.
 * Mono's SerialPort sets DTR/RTS with ioctl(TIOCMGET/TIOCMSET) on open and fails when they fail;
 * a pty has no modem lines (Linux answers ENOTTY), so Mono cannot open the socat pty the balance
 * listens on. Here those four ioctls on a terminal that has no modem lines succeed: TIOCMGET
 * reports no line set, the others do nothing. Every other ioctl goes through unchanged.
 * Build: gcc -shared -fPIC -o libptymodem.so ptymodem.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}

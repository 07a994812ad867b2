/* Stand-in helper for the stand-in balance (stubs/ScaleBalance): a tiny LD_PRELOAD library.
 * Mono's SerialPort sets DTR/RTS with ioctl(TIOCMGET/TIOCMSET) on open and fails when they fail;
 * a pty has no modem lines (Linux answers ENOTTY), so Mono cannot open the socat pty the balance
 * listens on. Here those four ioctls on a terminal that has no modem lines succeed: TIOCMGET
 * reports no line set, the others do nothing. Every other ioctl goes through unchanged.
 * A pty has no character size or parity either: it keeps CS8 without parity whatever it is asked,
 * and glibc's tcsetattr fails (EINVAL) when a call changes nothing else, so the port could not be
 * opened again with 7 data bits or parity (the Sartorius settings). tcsetattr on a pty therefore
 * asks for what the pty keeps.
 * Build: gcc -shared -fPIC -o libptymodem.so ptymodem.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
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

int tcsetattr(int fd, int actions, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios asked = *t;
    const char *name = ttyname(fd);
    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    if (name && strncmp(name, "/dev/pts/", 9) == 0)
        asked.c_cflag = (asked.c_cflag & ~(CSIZE | PARENB)) | CS8;
    return real_tcsetattr(fd, actions, &asked);
}

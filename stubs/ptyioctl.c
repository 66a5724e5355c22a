/* Stand-in for the modem lines of a real serial port, for the RS-232 sensor stand-in
 * (sensor232.py). Mono's SerialPort sets DTR/RTS through TIOCMGET/TIOCMSET, which a pty lacks;
 * loaded with LD_PRELOAD, this answers those calls itself when the real ioctl fails with ENOTTY.
 * Build: gcc -shared -fPIC -o ptyioctl.so ptyioctl.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...) = 0;
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY)
    {
        int *bits = (int *)arg;
        switch (request)
        {
        case TIOCMGET: *bits = lines; return 0;
        case TIOCMSET: lines = *bits; return 0;
        case TIOCMBIS: lines |= *bits; return 0;
        case TIOCMBIC: lines &= ~*bits; return 0;
        }
    }
    return r;
}

/*
 * Stand-in for the modem signals of a serial line (DTR, RTS and the lines read back). A
 * pseudo-terminal, which joins the program to the radio's stand-in, has none, and Mono's
 * SerialPort.Open() sets them. Loaded with LD_PRELOAD, this ioctl hands every call to the real
 * one; where TIOCMBIS, TIOCMBIC, TIOCMGET or TIOCMSET fails with ENOTTY it returns 0, and
 * TIOCMGET reports no lines.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMGET || request == TIOCMSET))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}

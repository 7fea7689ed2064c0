/*
 * Stand-in for a USB serial adapter's modem lines, loaded with LD_PRELOAD: Mono's SerialPort.Open
 * sets DTR and RTS, which a pty refuses with ENOTTY. Only then, and only for the modem-line
 * ioctls, this answers success (TIOCMGET reads no lines set). A real adapter needs none of it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    ret = real_ioctl(fd, req, arg);
    if (ret < 0 && errno == ENOTTY &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC))
    {
        if (req == TIOCMGET && arg != NULL)
            *(int *)arg = 0;
        return 0;
    }
    return ret;
}

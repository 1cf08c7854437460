/* Test helper, preloaded into the test host (see Common.Tests.csproj): Mono 6.8's System.IO.Ports sets DTR/RTS
   on open, and a pseudo-terminal has no modem lines (ioctl TIOCM* fails with ENOTTY), so SerialPort.Open throws
   "Inappropriate ioctl for device". Here those calls on a pseudo-terminal succeed with all lines off. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC))
    {
        if (req == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return r;
}

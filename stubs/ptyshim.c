/* Stand-in glue for pseudo-terminals, not part of the program: an LD_PRELOAD library whose
 * ioctl() lets the modem-line requests that Mono's SerialPort.Open makes (DTR/RTS) succeed on a
 * pty, which refuses them with ENOTTY. Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r < 0 && errno == ENOTTY &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}

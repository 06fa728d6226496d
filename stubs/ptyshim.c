/*
 * Stand-in glue for the radio's programming cable, preloaded with LD_PRELOAD.
 *
 * Mono's SerialPort.Open sets DTR and RTS with modem-control ioctls. A
 * pseudo-terminal (the radio stand-in's end of the "cable") refuses them, so the
 * port never opens. Here TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC succeed on a
 * terminal that refuses them, as on a real cable's port; every other call passes
 * through unchanged.
 *
 *     gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result < 0 && (errno == ENOTTY || errno == EINVAL) && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return result;
}

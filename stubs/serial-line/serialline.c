/*
 * Stand-in for a serial line (not a driver). The turnstile relay is reached through a pseudo-terminal
 * pair made by socat, and Mono's SerialPort sets the RTS and DTR modem lines when it opens a port,
 * which a pseudo-terminal refuses. Preloaded into the program (LD_PRELOAD=libserialline.so), this
 * answers those modem-line requests on a terminal the way a serial port with no modem lines wired
 * would: they succeed and every line reads as off. All other requests go to the C library as usual.
 *   gcc -shared -fPIC -o libserialline.so serialline.c -ldl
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
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    int modem_line = request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC;
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) && modem_line && isatty(fd)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

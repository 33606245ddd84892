/* Stand-in for the drive: part of its cable. Loaded with LD_PRELOAD so that Mono's SerialPort can
 * open a pseudo-terminal. A pty refuses the modem-control ioctls TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC
 * with ENOTTY; on a pty slave this library answers exactly those four from a remembered line
 * state and passes every other call on unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

static int is_pty(int fd)
{
    struct stat st;
    /* Unix98 pty slaves use majors 136 to 143 */
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC) && is_pty(fd)) {
        int *bits = arg;
        if (request == TIOCMGET) *bits = lines;
        else if (request == TIOCMSET) lines = *bits;
        else if (request == TIOCMBIS) lines |= *bits;
        else lines &= ~*bits;
        return 0;
    }
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    return real_ioctl(fd, request, arg);
}

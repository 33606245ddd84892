/* Stand-in for the drive: part of its cable. Loaded with LD_PRELOAD so that Mono's SerialPort can
 * open a pseudo-terminal. A pty refuses the modem-control ioctls TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC
 * with ENOTTY; on a pty slave this library answers exactly those four from a remembered line
 * state. A pty also drops the parity bit of the settings, which makes tcsetattr fail: on a pty
 * slave this library sets them without it and tcgetattr gives back the parity and stop-bit flags
 * that tcsetattr last set. Every other call passes on unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

#define FRAMING (PARENB | PARODD | CMSPAR | CSTOPB)
static tcflag_t framing;
static int framing_set;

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

int tcsetattr(int fd, int when, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    /* glibc reads the settings back and fails the call when the pty dropped PARENB */
    struct termios set = *t;
    int pty = is_pty(fd);
    if (pty)
        set.c_cflag &= ~PARENB;
    int r = real_tcsetattr(fd, when, &set);
    if (r == 0 && pty) {
        framing = t->c_cflag & FRAMING;
        framing_set = 1;
    }
    return r;
}

int tcgetattr(int fd, struct termios *t)
{
    static int (*real_tcgetattr)(int, struct termios *);
    if (!real_tcgetattr)
        real_tcgetattr = (int (*)(int, struct termios *))dlsym(RTLD_NEXT, "tcgetattr");
    int r = real_tcgetattr(fd, t);
    if (r == 0 && framing_set && is_pty(fd))
        t->c_cflag = (t->c_cflag & ~FRAMING) | framing;
    return r;
}

/*
 * Stands in for the modem-control lines of a real serial port when the port is a pseudo-terminal
 * (a socat pair used by the rig and GPS stand-ins). Mono's SerialPort sets DTR/RTS with ioctl
 * calls that a pty refuses ("Inappropriate ioctl for device"), so the program could not open a
 * pty as its COM port. Loaded with LD_PRELOAD, this library answers those modem-line ioctls on a
 * pty as a port with the lines asserted; every other call goes to the C library unchanged.
 * Build: make (gcc). Use: LD_PRELOAD=stubs/PtySerialShim/libptyshim.so mono RadioChat.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list args;
    void *arg;
    int result;
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        /* A pty has no modem lines: report DTR, RTS, CTS, DSR and CD as on, and take sets. */
        if (request == TIOCMGET && arg) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return result;
}

/* Stand-in for the modem-control lines (DTR/RTS) that a pseudo-terminal lacks, so the program can use
 * stubs/mhu-gauge.py as its serial port under Mono: SerialPort.Open sets DTR/RTS with TIOCMGET/TIOCMSET, which a pty
 * refuses (ENOTTY), and the open fails. Here those two calls succeed on a pty (no lines: reads as 0, writes ignored).
 * Build: gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/ptyserial.so mono AdvRtMonitor.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...) {
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return r;
}

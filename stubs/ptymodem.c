/* Preload shim for running DMXCom against a pseudo terminal instead of the serial DMX box.
   Mono's SerialPort sets and reads the modem lines (DTR, RTS, ...) with the ioctls TIOCMGET,
   TIOCMSET, TIOCMBIS and TIOCMBIC when it opens a port; a pty has no modem lines and refuses
   them, so Open fails. This shim forwards every ioctl and, only where one of these four fails
   with ENOTTY or EINVAL, answers it from a stored set of lines instead.
   Built like every C file in stubs/ as libptymodem.so next to the exe; use it with
     LD_PRELOAD=./libptymodem.so mono Lichtsteuerung.exe
   together with a pty pair whose port end is linked under a name Mono lists, e.g.
     socat pty,raw,echo=0,link=/dev/ttyS90 pty,raw,echo=0,link=/tmp/dmxbox
   (the program then offers /dev/ttyS90; the DMX box's text arrives at /tmp/dmxbox). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int leitungen = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*echt)(int, unsigned long, ...) = 0;
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!echt)
        echt = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int ergebnis = echt(fd, request, arg);
    if (ergebnis != -1 || (errno != ENOTTY && errno != EINVAL) || !arg)
        return ergebnis;
    switch (request) {
    case TIOCMGET: *(int *)arg = leitungen; return 0;
    case TIOCMSET: leitungen = *(int *)arg; return 0;
    case TIOCMBIS: leitungen |= *(int *)arg; return 0;
    case TIOCMBIC: leitungen &= ~*(int *)arg; return 0;
    default: return ergebnis;
    }
}

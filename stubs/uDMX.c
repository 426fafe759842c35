/* Stand-in for the uDMX driver library uDMX.dll (ChannelsSet, ChannelSet, Configure, as
   uDMX.cs imports them). Instead of a USB device it keeps the 512 channel values of the
   interface and, after every change, writes them as 512 raw bytes (channel 1 first) to the
   file named by the environment variable UDMX_OUT, default /tmp/udmx_out.bin.
   Read them back e.g. with `od -An -tu1 -w16 -v /tmp/udmx_out.bin`.
   Every call is also appended as one line to the file named by UDMX_LOG, default
   /tmp/udmx.log ("ChannelsSet <count> <first>", "ChannelSet <channel> <value>", "Configure"),
   so a run can see that Configure was called. Channel numbers given to the library are
   zero-based. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static unsigned char werte[512];

static const char *pfad(const char *variable, const char *standard)
{
    const char *p = getenv(variable);
    return (p && *p) ? p : standard;
}

static void protokoll(const char *text, int a, int b)
{
    FILE *f = fopen(pfad("UDMX_LOG", "/tmp/udmx.log"), "a");
    if (!f) return;
    fprintf(f, text, a, b);
    fputc('\n', f);
    fclose(f);
}

static int schreibe(void)
{
    FILE *f = fopen(pfad("UDMX_OUT", "/tmp/udmx_out.bin"), "wb");
    if (!f) return 0;
    size_t n = fwrite(werte, 1, sizeof werte, f);
    fclose(f);
    return n == sizeof werte;
}

int ChannelsSet(int ChanCnt, int ChanFirst, const unsigned char *Data)
{
    protokoll("ChannelsSet %d %d", ChanCnt, ChanFirst);
    if (ChanFirst < 0 || ChanCnt < 0 || ChanFirst + ChanCnt > 512 || (ChanCnt > 0 && !Data))
        return 0;
    memcpy(werte + ChanFirst, Data, ChanCnt);
    return schreibe();
}

int ChannelSet(int Channel, int Data)
{
    protokoll("ChannelSet %d %d", Channel, Data);
    if (Channel < 0 || Channel >= 512 || Data < 0 || Data > 255)
        return 0;
    werte[Channel] = (unsigned char)Data;
    return schreibe();
}

int Configure(void)
{
    protokoll("Configure", 0, 0);
    return 1;
}

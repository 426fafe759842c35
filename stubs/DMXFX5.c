/* Stand-in for the driver library DMXFX5.dll of the DMX FX5 USB interface (DMX out and DMX in),
   with the functions DMXFX5.cs imports:
     int  FX5_Open(void)                          1 = interface found and opened
     void FX5_Close(void)
     int  FX5_WriteOut(const unsigned char *werte, int anzahl)   frame from channel 1, returns anzahl
     int  FX5_ReadIn(unsigned char *werte, int anzahl)           last input frame, returns anzahl
   Output: every FX5_WriteOut writes the 512 output values as raw bytes (channel 1 first) to the
   file named by the environment variable FX5_OUT, default /tmp/dmxfx5_out.bin
   (read with `od -An -tu1 -w16 -v /tmp/dmxfx5_out.bin`).
   Input: the values arriving at the DMX input are taken, at each FX5_ReadIn, from the text file
   named by FX5_IN, default /tmp/dmxfx5_in.txt, one "<channel> <value>" pair per line, channel
   1..512 (e.g. `echo "5 200" > /tmp/dmxfx5_in.txt`); channels not listed keep their value.
   A test can also set an input value directly with the extra export
     void FX5_StubSetIn(int kanal, int wert)
   FX5_Open fails (returns 0) while the environment variable FX5_ABWESEND is set, as with no
   interface plugged in. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static unsigned char ausgang[512];
static unsigned char eingang[512];
static int offen = 0;

static const char *pfad(const char *variable, const char *standard)
{
    const char *p = getenv(variable);
    return (p && *p) ? p : standard;
}

int FX5_Open(void)
{
    if (getenv("FX5_ABWESEND"))
        return 0;
    offen = 1;
    return 1;
}

void FX5_Close(void)
{
    offen = 0;
}

int FX5_WriteOut(const unsigned char *werte, int anzahl)
{
    if (!offen || !werte || anzahl < 0 || anzahl > 512)
        return 0;
    memcpy(ausgang, werte, anzahl);
    FILE *f = fopen(pfad("FX5_OUT", "/tmp/dmxfx5_out.bin"), "wb");
    if (!f)
        return 0;
    fwrite(ausgang, 1, sizeof ausgang, f);
    fclose(f);
    return anzahl;
}

void FX5_StubSetIn(int kanal, int wert)
{
    if (kanal >= 1 && kanal <= 512 && wert >= 0 && wert <= 255)
        eingang[kanal - 1] = (unsigned char)wert;
}

int FX5_ReadIn(unsigned char *werte, int anzahl)
{
    if (!offen || !werte || anzahl < 0 || anzahl > 512)
        return 0;
    FILE *f = fopen(pfad("FX5_IN", "/tmp/dmxfx5_in.txt"), "r");
    if (f) {
        int kanal, wert;
        while (fscanf(f, "%d %d", &kanal, &wert) == 2)
            FX5_StubSetIn(kanal, wert);
        fclose(f);
    }
    memcpy(werte, eingang, anzahl);
    return anzahl;
}

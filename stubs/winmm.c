/* Stand-in for Windows' winmm.dll (Media Control Interface): mciSendStringA and mciGetErrorStringA,
   as MCIPlayback uses them. No sound or picture is put out; the devices keep real time instead.
   Commands: open "file" type T alias A [parent H] [style child], close A, play A [from X] [to Y]
   [fullscreen], pause A, resume A, stop A, set A time format ms|milliseconds,
   status A length|position|mode.
   open reads the length of a WAV file from its header (fmt byte rate, data chunk size); other
   files are refused. The position is the time played, pauses left out; at the end of a play
   (its "to", by default the length) the device stops and the position equals that end. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_UNRECOGNIZED_KEYWORD 259
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_MISSING_PARAMETER 273
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_OUTOFRANGE 282
#define MCIERR_DUPLICATE_ALIAS 289
#define MCIERR_BAD_TIME_FORMAT 293
#define MCIERR_INVALID_FILE 296

enum modus { GESTOPPT, SPIELT, PAUSE };

struct geraet {
    char alias[128];
    long laenge;      /* ms */
    long basis;       /* position when the clock last started or stopped, ms */
    long ende;        /* where the current play stops, ms */
    double start;     /* clock time when playing (re)started, ms */
    enum modus modus;
    struct geraet *naechstes;
};

static struct geraet *geraete = NULL;

static double jetzt(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000.0 + ts.tv_nsec / 1000000.0;
}

static struct geraet *finde(const char *alias)
{
    struct geraet *g;
    for (g = geraete; g; g = g->naechstes)
        if (strcasecmp(g->alias, alias) == 0) return g;
    return NULL;
}

static long position(struct geraet *g)
{
    if (g->modus == SPIELT) {
        long p = g->basis + (long)(jetzt() - g->start);
        if (p >= g->ende) {
            g->basis = g->ende;
            g->modus = GESTOPPT;
            return g->ende;
        }
        return p;
    }
    return g->basis;
}

static unsigned long le32(const unsigned char *b) { return b[0] | (b[1] << 8) | (b[2] << 16) | ((unsigned long)b[3] << 24); }

/* Length of a WAV file in ms, -1 when the file is missing, -2 when it is no readable WAV file. */
static long wavlaenge(const char *datei)
{
    unsigned char kopf[12], chunk[8], fmt[16];
    unsigned long byterate = 0;
    FILE *f = fopen(datei, "rb");
    if (!f) return -1;
    if (fread(kopf, 1, 12, f) != 12 || memcmp(kopf, "RIFF", 4) || memcmp(kopf + 8, "WAVE", 4)) { fclose(f); return -2; }
    while (fread(chunk, 1, 8, f) == 8) {
        unsigned long groesse = le32(chunk + 4);
        if (!memcmp(chunk, "fmt ", 4)) {
            if (groesse < 16 || fread(fmt, 1, 16, f) != 16) break;
            byterate = le32(fmt + 8);
            fseek(f, (long)(groesse - 16 + (groesse & 1)), SEEK_CUR);
        } else if (!memcmp(chunk, "data", 4)) {
            fclose(f);
            if (byterate == 0) return -2;
            return (long)((unsigned long long)groesse * 1000ULL / byterate);
        } else {
            fseek(f, (long)(groesse + (groesse & 1)), SEEK_CUR);
        }
    }
    fclose(f);
    return -2;
}

/* Splits the command into words; a word in double quotes may hold spaces. */
static int woerter(char *s, char **w, int max)
{
    int n = 0;
    while (*s && n < max) {
        while (*s == ' ' || *s == '\t') s++;
        if (!*s) break;
        if (*s == '"') {
            w[n++] = ++s;
            while (*s && *s != '"') s++;
        } else {
            w[n++] = s;
            while (*s && *s != ' ' && *s != '\t') s++;
        }
        if (*s) *s++ = 0;
    }
    return n;
}

static int zahl(const char *s, long *z)
{
    char *e;
    *z = strtol(s, &e, 10);
    return *s && !*e && *z >= 0;
}

static void antwort(char *ret, unsigned int len, const char *text)
{
    if (ret && len) snprintf(ret, len, "%s", text);
}

int mciSendStringA(const char *befehl, char *ret, unsigned int retlen, void *callback)
{
    char puffer[2048], *w[32], text[64];
    int n, i;
    struct geraet *g;
    (void)callback;
    antwort(ret, retlen, "");
    snprintf(puffer, sizeof puffer, "%s", befehl ? befehl : "");
    n = woerter(puffer, w, 32);
    if (n < 2) return MCIERR_MISSING_PARAMETER;

    if (!strcasecmp(w[0], "open")) {
        const char *alias = NULL;
        long laenge;
        for (i = 2; i < n; i++) {
            if (!strcasecmp(w[i], "alias") && i + 1 < n) alias = w[++i];
            else if ((!strcasecmp(w[i], "type") || !strcasecmp(w[i], "parent") || !strcasecmp(w[i], "style")) && i + 1 < n) i++;
            else return MCIERR_UNRECOGNIZED_KEYWORD;
        }
        if (!alias) alias = w[1];
        if (finde(alias)) return MCIERR_DUPLICATE_ALIAS;
        laenge = wavlaenge(w[1]);
        if (laenge == -1) return MCIERR_FILE_NOT_FOUND;
        if (laenge < 0) return MCIERR_INVALID_FILE;
        g = calloc(1, sizeof *g);
        snprintf(g->alias, sizeof g->alias, "%s", alias);
        g->laenge = laenge;
        g->ende = laenge;
        g->modus = GESTOPPT;
        g->naechstes = geraete;
        geraete = g;
        return 0;
    }

    g = finde(w[1]);
    if (!g) return MCIERR_INVALID_DEVICE_NAME;

    if (!strcasecmp(w[0], "close")) {
        struct geraet **p;
        for (p = &geraete; *p != g; p = &(*p)->naechstes) ;
        *p = g->naechstes;
        free(g);
        return 0;
    }
    if (!strcasecmp(w[0], "play")) {
        long von = position(g), bis = g->laenge;
        for (i = 2; i < n; i++) {
            if (!strcasecmp(w[i], "from") && i + 1 < n) { if (!zahl(w[++i], &von)) return MCIERR_OUTOFRANGE; }
            else if (!strcasecmp(w[i], "to") && i + 1 < n) { if (!zahl(w[++i], &bis)) return MCIERR_OUTOFRANGE; }
            else if (strcasecmp(w[i], "fullscreen")) return MCIERR_UNRECOGNIZED_KEYWORD;
        }
        if (von > g->laenge || bis > g->laenge || von > bis) return MCIERR_OUTOFRANGE;
        g->basis = von;
        g->ende = bis;
        g->start = jetzt();
        g->modus = von < bis ? SPIELT : GESTOPPT;
        return 0;
    }
    if (!strcasecmp(w[0], "pause")) {
        if (g->modus == SPIELT) { g->basis = position(g); if (g->modus == SPIELT) g->modus = PAUSE; }
        return 0;
    }
    if (!strcasecmp(w[0], "resume")) {
        if (g->modus == PAUSE) { g->start = jetzt(); g->modus = SPIELT; }
        return 0;
    }
    if (!strcasecmp(w[0], "stop")) {
        g->basis = position(g);
        g->modus = GESTOPPT;
        return 0;
    }
    if (!strcasecmp(w[0], "set")) {
        if (n == 5 && !strcasecmp(w[2], "time") && !strcasecmp(w[3], "format")) {
            if (!strcasecmp(w[4], "ms") || !strcasecmp(w[4], "milliseconds")) return 0;
            return MCIERR_BAD_TIME_FORMAT;
        }
        return MCIERR_UNRECOGNIZED_KEYWORD;
    }
    if (!strcasecmp(w[0], "status")) {
        if (n != 3) return MCIERR_MISSING_PARAMETER;
        if (!strcasecmp(w[2], "length")) snprintf(text, sizeof text, "%ld", g->laenge);
        else if (!strcasecmp(w[2], "position")) snprintf(text, sizeof text, "%ld", position(g));
        else if (!strcasecmp(w[2], "mode")) {
            position(g);
            snprintf(text, sizeof text, "%s", g->modus == SPIELT ? "playing" : g->modus == PAUSE ? "paused" : "stopped");
        } else return MCIERR_UNRECOGNIZED_KEYWORD;
        antwort(ret, retlen, text);
        return 0;
    }
    return MCIERR_UNRECOGNIZED_COMMAND;
}

int mciGetErrorStringA(unsigned int fehler, char *text, unsigned int len)
{
    const char *t;
    switch (fehler) {
    case MCIERR_UNRECOGNIZED_KEYWORD: t = "Ein unbekannter Parameter wurde angegeben."; break;
    case MCIERR_UNRECOGNIZED_COMMAND: t = "Unbekannter MCI-Befehl."; break;
    case MCIERR_INVALID_DEVICE_NAME: t = "Das Gerät ist nicht geöffnet oder MCI nicht bekannt."; break;
    case MCIERR_MISSING_PARAMETER: t = "Dem Befehl fehlt ein Parameter."; break;
    case MCIERR_FILE_NOT_FOUND: t = "Die Datei wurde nicht gefunden."; break;
    case MCIERR_OUTOFRANGE: t = "Der Wert liegt außerhalb des gültigen Bereichs."; break;
    case MCIERR_DUPLICATE_ALIAS: t = "Der Alias wird in dieser Anwendung bereits verwendet."; break;
    case MCIERR_BAD_TIME_FORMAT: t = "Ungültiges Zeitformat."; break;
    case MCIERR_INVALID_FILE: t = "Die Datei kann auf diesem Gerät nicht abgespielt werden."; break;
    default:
        if (text && len) snprintf(text, len, "Unbekannter MCI-Fehler %u.", fehler);
        return 0;
    }
    if (text && len) snprintf(text, len, "%s", t);
    return 1;
}

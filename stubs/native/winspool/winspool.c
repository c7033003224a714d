/* Stand-in for the Windows print spooler API (winspool.drv) under Mono on Linux: OpenPrinterW,
 * GetPrinterW (level 2) and ClosePrinter, answered from the CUPS queues of the machine.
 * libcups is loaded at run time; without it or without the queue OpenPrinterW fails. */
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { char *name, *value; } cups_option_t;
typedef struct { char *name, *instance; int is_default, num_options; cups_option_t *options; } cups_dest_t;

typedef struct {
    uint16_t *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
    void *pDevMode;
    uint16_t *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
    void *pSecurityDescriptor;
    uint32_t Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2;

#define PRINTER_STATUS_PAUSED 0x1
#define PRINTER_STATUS_PRINTING 0x400

/* an open printer: the texts of the queue, UTF-8 */
typedef struct { char *name, *port, *driver, *comment, *location; uint32_t status; } printer_t;

static char *dup_or_empty(const char *s) { return strdup(s ? s : ""); }

static char *to_utf8(const uint16_t *w)
{
    size_t n = 0;
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1), *p = s;
    for (size_t i = 0; i < n; i++) {
        uint16_t c = w[i];
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return s;
}

/* writes s as UTF-16 at *pos (Latin-1 and 2/3-byte UTF-8), returns its start */
static uint16_t *put_utf16(char **pos, const char *s)
{
    uint16_t *start = (uint16_t *)*pos, *w = start;
    const unsigned char *u = (const unsigned char *)s;
    while (*u) {
        if (*u < 0x80) *w++ = *u++;
        else if ((*u & 0xE0) == 0xC0 && u[1]) { *w++ = (uint16_t)((u[0] & 0x1F) << 6 | (u[1] & 0x3F)); u += 2; }
        else if ((*u & 0xF0) == 0xE0 && u[1] && u[2]) { *w++ = (uint16_t)((u[0] & 0x0F) << 12 | (u[1] & 0x3F) << 6 | (u[2] & 0x3F)); u += 3; }
        else { *w++ = '?'; u++; }
    }
    *w++ = 0;
    *pos = (char *)w;
    return start;
}

int OpenPrinterW(const uint16_t *pPrinterName, void **phPrinter, void *pDefault)
{
    void *cups = dlopen("libcups.so.2", RTLD_LAZY);
    if (!cups || !pPrinterName || !phPrinter) return 0;
    int (*getDests)(cups_dest_t **) = (int (*)(cups_dest_t **))dlsym(cups, "cupsGetDests");
    cups_dest_t *(*getDest)(const char *, const char *, int, cups_dest_t *) =
        (cups_dest_t *(*)(const char *, const char *, int, cups_dest_t *))dlsym(cups, "cupsGetDest");
    const char *(*getOption)(const char *, int, cups_option_t *) =
        (const char *(*)(const char *, int, cups_option_t *))dlsym(cups, "cupsGetOption");
    void (*freeDests)(int, cups_dest_t *) = (void (*)(int, cups_dest_t *))dlsym(cups, "cupsFreeDests");
    if (!getDests || !getDest || !getOption || !freeDests) return 0;

    char *name = to_utf8(pPrinterName);
    cups_dest_t *dests = NULL;
    int n = getDests(&dests);
    cups_dest_t *d = getDest(name, NULL, n, dests);
    printer_t *p = NULL;
    if (d) {
        p = calloc(1, sizeof *p);
        p->name = dup_or_empty(d->name);
        p->port = dup_or_empty(getOption("device-uri", d->num_options, d->options));
        p->driver = dup_or_empty(getOption("printer-make-and-model", d->num_options, d->options));
        p->comment = dup_or_empty(getOption("printer-info", d->num_options, d->options));
        p->location = dup_or_empty(getOption("printer-location", d->num_options, d->options));
        const char *state = getOption("printer-state", d->num_options, d->options);
        /* IPP printer-state: 3 idle, 4 processing, 5 stopped */
        p->status = state && atoi(state) == 5 ? PRINTER_STATUS_PAUSED
                  : state && atoi(state) == 4 ? PRINTER_STATUS_PRINTING : 0;
    }
    freeDests(n, dests);
    free(name);
    *phPrinter = p;
    return p != NULL;
}

int GetPrinterW(void *hPrinter, uint32_t Level, unsigned char *pPrinter, uint32_t cbBuf, uint32_t *pcbNeeded)
{
    printer_t *p = hPrinter;
    if (!p || Level != 2) return 0;
    const char *texts[] = { p->name, p->port, p->driver, p->comment, p->location };
    uint32_t needed = sizeof(PRINTER_INFO_2);
    for (int i = 0; i < 5; i++) needed += (strlen(texts[i]) + 1) * 2;
    if (pcbNeeded) *pcbNeeded = needed;
    if (!pPrinter || cbBuf < needed) return 0;

    PRINTER_INFO_2 *pi = (PRINTER_INFO_2 *)pPrinter;
    memset(pi, 0, sizeof *pi);
    char *pos = (char *)pPrinter + sizeof *pi;
    pi->pPrinterName = put_utf16(&pos, p->name);
    pi->pPortName = put_utf16(&pos, p->port);
    pi->pDriverName = put_utf16(&pos, p->driver);
    pi->pComment = put_utf16(&pos, p->comment);
    pi->pLocation = put_utf16(&pos, p->location);
    pi->Status = p->status;
    return 1;
}

int ClosePrinter(void *hPrinter)
{
    printer_t *p = hPrinter;
    if (!p) return 0;
    free(p->name); free(p->port); free(p->driver); free(p->comment); free(p->location);
    free(p);
    return 1;
}

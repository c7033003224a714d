/* Stand-in for SBX620w.dll, the payroll in-tray ("Postkorb") service, under Mono on Linux.
 * Each export appends the entry handed to it, one field of its struct per column, as a ';'-separated
 * line to <data path>/Postkorb/<export>.csv (a header line first when the file is new). The data path
 * is the current directory of the process, as for the payroll program that loads the real library.
 * Strings arrive as BSTRs (UTF-16), the double dates as OLE Automation dates (written as the
 * date and time they hold, empty when 0), the print status as its PrintserviceResultStatus name. */
#include <math.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

typedef const uint16_t *BSTR;

#pragma pack(push, 1)
typedef struct {
    BSTR JobId, MessageId, ReceiverId;
    int32_t CompanyNo, DataNo;
    double Sent, Received, SentPrintservice, Processed;
    int32_t Status;
    BSTR Infotext;
} PrintservicePostkorbParam;

typedef struct {
    int32_t CompanyNo; BSTR JobId; int32_t ReceiverNr; BSTR NetworkMemberId, OrganziationId;
    int32_t PagesCount, TransmittedPagesCount, PagesBW, PagesColored;
    BSTR EnvelopStyle;
    int64_t CreationDate, ReceivingDate, ProcessedDate;
    int32_t LetterType, Colored, Duplex, Delayed, CreationSoftware, ForeignCountry;
} LeistungsstatistikDruckserviceParam;

typedef struct {
    BSTR MonatsabschlussId; int32_t AbschlussMonat; BSTR OrganizationId; double CreationDate;
    BSTR MessageId, NetworkmemberId, InfoText;
} PersonalUndZeitImportParam;

typedef struct {
    BSTR MessageId; int32_t CompanyNo; BSTR OrganizationId; double CreationDate, UploadDate;
} PersonalUndZeitUploadParam;

typedef struct {
    BSTR SofortmeldungId, OrganizationId; double CreationDate; BSTR MessageId, NetworkmemberId, InfoText;
} PersonalUndZeitSofortmeldungParam;

typedef struct { BSTR SofortmeldeId, EVSAName; } PuZMeldeInfoParam;
#pragma pack(pop)

/* field kinds: s BSTR, i int32, l int64, d OLE date, p print status */
typedef struct { const char *name; char kind; size_t offset; } field_t;
#define F(type, field, kind) { #field, kind, offsetof(type, field) }
#define COUNT(a) (sizeof(a) / sizeof *(a))

static const char *print_status[] = { "Sent", "Received", "SentPrintService", "ReceivedPrintService",
                                      "ReceivedPrintServiceUnknown" };

/* a string field as UTF-8, in quotes when it holds ';', '"' or a line break */
static void put_bstr(FILE *f, BSTR w)
{
    char buf[4096], *p = buf;
    int quote = 0;
    for (; w && *w && p < buf + sizeof buf - 8; w++) {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++w - 0xDC00);
        if (c == ';' || c == '"' || c == '\n' || c == '\r') quote = 1;
        if (c == '"') *p++ = '"';
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3F); *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    fprintf(f, quote ? "\"%s\"" : "%s", buf);
}

/* OLE Automation date: days since 1899-12-30, the fraction is the time of day */
static void put_oadate(FILE *f, double oa)
{
    if (oa == 0) return;
    double days = trunc(oa), secs = round(fabs(oa - days) * 86400.0);
    time_t t = (time_t)((days - 25569.0) * 86400.0 + secs);
    struct tm tm;
    char buf[32];
    gmtime_r(&t, &tm);
    strftime(buf, sizeof buf, "%Y-%m-%d %H:%M:%S", &tm);
    fputs(buf, f);
}

static void record(const char *kind, const field_t *fields, size_t n, const void *param)
{
    char path[64];
    struct stat st;
    mkdir("Postkorb", 0777);
    snprintf(path, sizeof path, "Postkorb/%s.csv", kind);
    int is_new = stat(path, &st) != 0;
    FILE *f = fopen(path, "a");
    if (!f) return;
    for (size_t i = 0; is_new && i < n; i++) fprintf(f, "%s%s", fields[i].name, i + 1 < n ? ";" : "\n");
    for (size_t i = 0; i < n; i++) {
        const char *v = (const char *)param + fields[i].offset;
        int32_t i4;
        int64_t i8;
        double d;
        switch (fields[i].kind) {
        case 's': { BSTR s; memcpy(&s, v, sizeof s); put_bstr(f, s); break; }
        case 'i': memcpy(&i4, v, 4); fprintf(f, "%d", i4); break;
        case 'l': memcpy(&i8, v, 8); fprintf(f, "%lld", (long long)i8); break;
        case 'd': memcpy(&d, v, 8); put_oadate(f, d); break;
        case 'p':
            memcpy(&i4, v, 4);
            if (i4 >= 0 && i4 < (int32_t)COUNT(print_status)) fputs(print_status[i4], f);
            else fprintf(f, "%d", i4);
            break;
        }
        fputc(i + 1 < n ? ';' : '\n', f);
    }
    fclose(f);
}

void DruckService(PrintservicePostkorbParam *p)
{
    static const field_t fields[] = {
        F(PrintservicePostkorbParam, JobId, 's'), F(PrintservicePostkorbParam, MessageId, 's'),
        F(PrintservicePostkorbParam, ReceiverId, 's'), F(PrintservicePostkorbParam, CompanyNo, 'i'),
        F(PrintservicePostkorbParam, DataNo, 'i'), F(PrintservicePostkorbParam, Sent, 'd'),
        F(PrintservicePostkorbParam, Received, 'd'), F(PrintservicePostkorbParam, SentPrintservice, 'd'),
        F(PrintservicePostkorbParam, Processed, 'd'), F(PrintservicePostkorbParam, Status, 'p'),
        F(PrintservicePostkorbParam, Infotext, 's') };
    record("DruckService", fields, COUNT(fields), p);
}

void SpeichereLeistungsstatistikDruckService(LeistungsstatistikDruckserviceParam *p)
{
    static const field_t fields[] = {
        F(LeistungsstatistikDruckserviceParam, CompanyNo, 'i'), F(LeistungsstatistikDruckserviceParam, JobId, 's'),
        F(LeistungsstatistikDruckserviceParam, ReceiverNr, 'i'),
        F(LeistungsstatistikDruckserviceParam, NetworkMemberId, 's'),
        F(LeistungsstatistikDruckserviceParam, OrganziationId, 's'),
        F(LeistungsstatistikDruckserviceParam, PagesCount, 'i'),
        F(LeistungsstatistikDruckserviceParam, TransmittedPagesCount, 'i'),
        F(LeistungsstatistikDruckserviceParam, PagesBW, 'i'), F(LeistungsstatistikDruckserviceParam, PagesColored, 'i'),
        F(LeistungsstatistikDruckserviceParam, EnvelopStyle, 's'),
        F(LeistungsstatistikDruckserviceParam, CreationDate, 'l'),
        F(LeistungsstatistikDruckserviceParam, ReceivingDate, 'l'),
        F(LeistungsstatistikDruckserviceParam, ProcessedDate, 'l'),
        F(LeistungsstatistikDruckserviceParam, LetterType, 'i'), F(LeistungsstatistikDruckserviceParam, Colored, 'i'),
        F(LeistungsstatistikDruckserviceParam, Duplex, 'i'), F(LeistungsstatistikDruckserviceParam, Delayed, 'i'),
        F(LeistungsstatistikDruckserviceParam, CreationSoftware, 'i'),
        F(LeistungsstatistikDruckserviceParam, ForeignCountry, 'i') };
    record("SpeichereLeistungsstatistikDruckService", fields, COUNT(fields), p);
}

void PuZEingang(PersonalUndZeitImportParam *p)
{
    static const field_t fields[] = {
        F(PersonalUndZeitImportParam, MonatsabschlussId, 's'), F(PersonalUndZeitImportParam, AbschlussMonat, 'i'),
        F(PersonalUndZeitImportParam, OrganizationId, 's'), F(PersonalUndZeitImportParam, CreationDate, 'd'),
        F(PersonalUndZeitImportParam, MessageId, 's'), F(PersonalUndZeitImportParam, NetworkmemberId, 's'),
        F(PersonalUndZeitImportParam, InfoText, 's') };
    record("PuZEingang", fields, COUNT(fields), p);
}

void PuZAusgang(PersonalUndZeitUploadParam *p)
{
    static const field_t fields[] = {
        F(PersonalUndZeitUploadParam, MessageId, 's'), F(PersonalUndZeitUploadParam, CompanyNo, 'i'),
        F(PersonalUndZeitUploadParam, OrganizationId, 's'), F(PersonalUndZeitUploadParam, CreationDate, 'd'),
        F(PersonalUndZeitUploadParam, UploadDate, 'd') };
    record("PuZAusgang", fields, COUNT(fields), p);
}

void PuZSofortmeldung(PersonalUndZeitSofortmeldungParam *p)
{
    static const field_t fields[] = {
        F(PersonalUndZeitSofortmeldungParam, SofortmeldungId, 's'),
        F(PersonalUndZeitSofortmeldungParam, OrganizationId, 's'),
        F(PersonalUndZeitSofortmeldungParam, CreationDate, 'd'), F(PersonalUndZeitSofortmeldungParam, MessageId, 's'),
        F(PersonalUndZeitSofortmeldungParam, NetworkmemberId, 's'),
        F(PersonalUndZeitSofortmeldungParam, InfoText, 's') };
    record("PuZSofortmeldung", fields, COUNT(fields), p);
}

void PuZMeldeInfo(PuZMeldeInfoParam *p)
{
    static const field_t fields[] = { F(PuZMeldeInfoParam, SofortmeldeId, 's'), F(PuZMeldeInfoParam, EVSAName, 's') };
    record("PuZMeldeInfo", fields, COUNT(fields), p);
}

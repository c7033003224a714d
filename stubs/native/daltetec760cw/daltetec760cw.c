/*
 * Stand-in for DALTETEC760CW.DLL, the COBOL ISAM file handler that cannot be had.
 * Entry DALTETEC760CW(param, rights): open, close, read by key, start (primary and alternative
 * sort, "E" = behind the last matching key), read next/previous, write, rewrite and delete on
 * fixed-length records kept in plain files <DK_Stat><name> (name as IsamFilePathFactory builds it).
 * Entry SBT(table, parameter): answers the table-definition calls (file header for field number 0,
 * field n otherwise) from the table dictionary sbt-tables.txt that ships beside this library.
 * Status codes go to DK_Mist as two ASCII digits (DK_Art becomes "00" on success); a missing
 * directory is reported as '9' followed by binary 9.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define REST 9800
#define MAXF 400
#define MAXT 128
#define MAXH 256
#define KMAX 1024
#if defined(__i386__)
#define STDCALL __attribute__((stdcall))
#else
#define STDCALL
#endif

#pragma pack(push, 1)
typedef struct {
    char art[2], open[1], stat[256];
    unsigned char larahm[3], jahr[3];
    char fnr[5], mist[2], s_lock[1], s_strt[1], kd_meu[6], filler[1], sdmeu[1], wdmeu[1], menpos[4],
        prognr[3], datei[4], lfd[4], name3[3], name5[5];
    unsigned char anz_ds[5], gesperrt[3];
    char vonwo[1];
    unsigned char asort[2];
    char reserve[20];
    unsigned char rest[REST];
} FileParam;
typedef struct {
    char pfad[256], team[3], prognr[4], sollgru[3], rz_mand[3], pgfehl[40], ret[2], asp_modus[1], asp_anw[1];
} RightsParam;
#pragma pack(pop)

typedef struct {
    char name[41], type, kind, db, content, datefmt[9];
    int size, dec, sign, asort, century, pos, raw;
} Field;
typedef struct {
    char name[5], art, desc[51];
    int nf, pk, reclen;
    Field f[MAXF];
} Table;
typedef struct {
    int used, sort, cmode, klen; /* cmode: 0 none, 1 before key, 2 on key, 3 behind key */
    char mode, path[600];
    Table *t;
    unsigned char ckey[KMAX];
} Handle;

static Table *tables[MAXT];
static int ntables = -1;
static Handle handles[MAXH];

/* ---------- table dictionary ---------- */
static void load_dictionary(void) {
    Dl_info info;
    char path[700], line[1024];
    ntables = 0;
    if (!dladdr((void *)load_dictionary, &info)) return;
    snprintf(path, sizeof path, "%s", info.dli_fname);
    char *slash = strrchr(path, '/');
    strcpy(slash ? slash + 1 : path, "sbt-tables.txt");
    FILE *fp = fopen(path, "r");
    if (!fp) return;
    Table *t = NULL;
    while (fgets(line, sizeof line, fp)) {
        char *tok = strtok(line, " \t\r\n");
        if (!tok || tok[0] == '#') continue;
        if (!strcmp(tok, "TABLE")) {
            if (ntables == MAXT) break;
            t = tables[ntables++] = calloc(1, sizeof(Table));
            snprintf(t->name, 5, "%s", strtok(NULL, " \t\r\n"));
            t->art = *strtok(NULL, " \t\r\n");
            char *d = strtok(NULL, "\r\n");
            snprintf(t->desc, 51, "%s", d ? d : "");
            continue;
        }
        if (!t) continue;
        Field fd = {0};
        snprintf(fd.name, 41, "%s", tok);
        fd.type = *strtok(NULL, " \t\r\n");
        char *sz = strtok(NULL, " \t\r\n");
        fd.size = atoi(sz);
        if (strchr(sz, '.')) fd.dec = atoi(strchr(sz, '.') + 1);
        fd.kind = fd.db = fd.content = ' ';
        int repeat = 0;
        while ((tok = strtok(NULL, " \t\r\n"))) {
            if (!strcmp(tok, "key")) fd.kind = '*';
            else if (!strcmp(tok, "signed")) fd.sign = 1;
            else if (!strncmp(tok, "asort", 5)) { fd.db = 'A'; fd.asort = atoi(tok + 5); }
            else if (!strncmp(tok, "date=", 5)) snprintf(fd.datefmt, 9, "%s", tok + 5);
            else if (!strncmp(tok, "century=", 8)) fd.century = atoi(tok + 8);
            else if (!strncmp(tok, "content=", 8)) fd.content = tok[8];
            else if (!strncmp(tok, "repeat=", 7)) repeat = atoi(tok + 7);
        }
        int digits = fd.size + fd.dec;
        fd.raw = fd.type == '3' ? (digits + 1) / 2 + (digits + 1) % 2 : digits;
        for (int i = 1; i <= (repeat ? repeat : 1) && t->nf < MAXF; i++) {
            Field *f = &t->f[t->nf++];
            *f = fd;
            if (repeat) snprintf(f->name, 41, "%s_%d", fd.name, i);
        }
    }
    fclose(fp);
    for (int i = 0; i < ntables; i++) {
        Table *tb = tables[i];
        int pos = 0;
        for (int j = 0; j < tb->nf; j++) {
            tb->f[j].pos = pos;
            pos += tb->f[j].raw;
            if (tb->f[j].kind == '*') tb->pk += tb->f[j].raw;
        }
        tb->reclen = tb->pk + pos;
    }
}

static Table *find_table(const char *name) {
    if (ntables < 0) load_dictionary();
    for (int i = 0; i < ntables; i++)
        if (!strncasecmp(tables[i]->name, name, 4)) return tables[i];
    return NULL;
}

/* ---------- helpers ---------- */
static void put_text(unsigned char *dst, int len, const char *s) {
    memset(dst, ' ', len);
    int n = strlen(s);
    memcpy(dst, s, n < len ? n : len);
}
static void put_digits(unsigned char *dst, int len, long v) {
    for (int i = len - 1; i >= 0; i--, v /= 10) dst[i] = '0' + v % 10;
}
static void put_comp3(unsigned char *dst, int len, long v) {
    memset(dst, 0, len);
    dst[len - 1] = 0x0F;
    for (int nib = 1; v > 0; nib++, v /= 10) {
        int idx = len - 1 - nib / 2;
        if (idx < 0) break;
        dst[idx] |= (nib % 2) ? (v % 10) << 4 : v % 10;
    }
}
static long get_digits(const char *s, int len) {
    long v = 0;
    for (int i = 0; i < len; i++)
        if (s[i] >= '0' && s[i] <= '9') v = v * 10 + s[i] - '0';
    return v;
}
static void trimmed(char *dst, const char *src, int len) {
    memcpy(dst, src, len);
    dst[len] = 0;
    for (int i = len - 1; i >= 0 && (dst[i] == ' ' || dst[i] == 0); i--) dst[i] = 0;
}
static void set_status(FileParam *p, int code) {
    if (code == 0) { memcpy(p->art, "00", 2); memcpy(p->mist, "00", 2); return; }
    p->mist[0] = '0' + code / 10 % 10;
    p->mist[1] = '0' + code % 10;
}

/* key of a stored record (fields sit behind the key prefix) or of a request in DK_Rest */
static int make_key(Table *t, int sort, const unsigned char *buf, int request, unsigned char *key) {
    int n = 0;
    if (sort)
        for (int i = 0; i < t->nf; i++)
            if (t->f[i].db == 'A' && (t->f[i].asort ? t->f[i].asort : 1) == sort) {
                memcpy(key + n, buf + t->f[i].pos + t->pk, t->f[i].raw);
                n += t->f[i].raw;
            }
    for (int i = 0; i < t->nf; i++)
        if (t->f[i].kind == '*') {
            memcpy(key + n, buf + t->f[i].pos + (request ? 0 : t->pk), t->f[i].raw);
            n += t->f[i].raw;
        }
    return n;
}

typedef struct { unsigned char *rec; unsigned char key[KMAX]; } Item;
static int klen_sort;
static int cmp_items(const void *a, const void *b) { return memcmp(((Item *)a)->key, ((Item *)b)->key, klen_sort); }

static unsigned char *load(Handle *h, long *count) {
    FILE *fp = fopen(h->path, "rb");
    *count = 0;
    if (!fp) return NULL;
    fseek(fp, 0, SEEK_END);
    long size = ftell(fp);
    fseek(fp, 0, SEEK_SET);
    unsigned char *data = malloc(size + 1);
    *count = fread(data, 1, size, fp) / h->t->reclen;
    fclose(fp);
    return data;
}
static int store(Handle *h, unsigned char *data, long count) {
    FILE *fp = fopen(h->path, "wb");
    if (!fp) return 30;
    fwrite(data, h->t->reclen, count, fp);
    fclose(fp);
    return 0;
}
static Item *sorted(Handle *h, unsigned char *data, long count, int sort, int *klen) {
    Item *items = malloc(sizeof(Item) * (count + 1));
    static unsigned char empty[REST];
    *klen = make_key(h->t, sort, empty, 0, items[count].key);
    for (long i = 0; i < count; i++) {
        items[i].rec = data + i * h->t->reclen;
        make_key(h->t, sort, items[i].rec, 0, items[i].key);
    }
    klen_sort = *klen;
    qsort(items, count, sizeof(Item), cmp_items);
    return items;
}
static long find_exact(Handle *h, unsigned char *data, long count, const unsigned char *key, int klen) {
    unsigned char k[KMAX];
    for (long i = 0; i < count; i++) {
        make_key(h->t, 0, data + i * h->t->reclen, 0, k);
        if (!memcmp(k, key, klen)) return i;
    }
    return -1;
}
static void give_record(FileParam *p, Handle *h, const unsigned char *rec) {
    memset(p->rest, 0, REST);
    memcpy(p->rest, rec, h->t->reclen);
}

/* ---------- operations ---------- */
static int op_open(FileParam *p) {
    char dir[257], table[5], name[16];
    struct stat st;
    trimmed(dir, p->stat, 256);
    trimmed(table, p->datei, 4);
    if (strlen(table) != 4) return 53;
    if (stat(dir, &st) != 0 || !S_ISDIR(st.st_mode)) return -1;
    Table *t = find_table(table);
    if (!t) return 39;
    long fnr = get_digits(p->fnr, 5);
    if (fnr < 1000) snprintf(name, sizeof name, "%s-%03ld", table, fnr);
    else snprintf(name, sizeof name, "%c%c%c%05ld", table[0], table[2], table[3], fnr);
    int slot = 0;
    while (slot < MAXH && handles[slot].used) slot++;
    if (slot == MAXH) return 30;
    Handle *h = &handles[slot];
    memset(h, 0, sizeof *h);
    h->t = t;
    h->mode = p->open[0];
    snprintf(h->path, sizeof h->path, "%s%s%s", dir, dir[strlen(dir) - 1] == '/' ? "" : "/", name);
    if (h->mode == 'O') {
        FILE *fp = fopen(h->path, "wb");
        if (!fp) return 30;
        fclose(fp);
    } else if (stat(h->path, &st) != 0) {
        return 35;
    }
    long count;
    free(load(h, &count));
    put_comp3(p->anz_ds, sizeof p->anz_ds, count);
    h->used = 1;
    char hs[21];
    snprintf(hs, sizeof hs, "H%05d", slot);
    put_text((unsigned char *)p->reserve, sizeof p->reserve, hs);
    return 0;
}

static Handle *handle_of(FileParam *p) {
    if (p->reserve[0] != 'H') return NULL;
    long slot = get_digits(p->reserve + 1, 5);
    return slot < MAXH && handles[slot].used ? &handles[slot] : NULL;
}

static int op_start(FileParam *p, Handle *h, int sort) {
    long count;
    int klen;
    unsigned char key[KMAX];
    int end = p->open[0] == 'E';
    make_key(h->t, sort, p->rest, 1, key);
    unsigned char *data = load(h, &count);
    Item *items = sorted(h, data, count, sort, &klen);
    if (end)
        for (int i = 0; i < klen; i++)
            if (key[i] == 0) key[i] = 0xFF;
    int found = 0;
    for (long i = 0; i < count && !found; i++) {
        int c = memcmp(items[i].key, key, klen);
        found = end ? c <= 0 : c >= 0;
    }
    free(items);
    free(data);
    h->sort = sort;
    h->klen = klen;
    memcpy(h->ckey, key, klen);
    h->cmode = found ? (end ? 3 : 1) : 0;
    return found ? 0 : 23;
}

static int op_scroll(FileParam *p, Handle *h, int forward) {
    if (!h->cmode) return 46;
    long count;
    int klen;
    unsigned char *data = load(h, &count);
    Item *items = sorted(h, data, count, h->sort, &klen);
    long hit = -1;
    if (forward) {
        for (long i = 0; i < count && hit < 0; i++) {
            int c = memcmp(items[i].key, h->ckey, klen);
            if (c > 0 || (c == 0 && h->cmode == 1)) hit = i;
        }
    } else {
        for (long i = count - 1; i >= 0 && hit < 0; i--) {
            int c = memcmp(items[i].key, h->ckey, klen);
            if (c < 0 || (c == 0 && h->cmode == 3)) hit = i;
        }
    }
    if (hit >= 0) {
        give_record(p, h, items[hit].rec);
        memcpy(h->ckey, items[hit].key, klen);
        h->cmode = 2;
    }
    free(items);
    free(data);
    return hit >= 0 ? 0 : 10;
}

static int op_read(FileParam *p, Handle *h) {
    long count;
    unsigned char key[KMAX];
    int klen = make_key(h->t, 0, p->rest, 1, key);
    unsigned char *data = load(h, &count);
    long i = find_exact(h, data, count, key, klen);
    h->sort = 0;
    h->klen = klen;
    h->cmode = 0;
    if (i >= 0) {
        give_record(p, h, data + i * h->t->reclen);
        memcpy(h->ckey, key, klen);
        h->cmode = 2;
    }
    free(data);
    return i >= 0 ? 0 : 23;
}

/* art: 3 write new, 6 rewrite, 7 delete; the key comes from the record's own fields */
static int op_change(FileParam *p, Handle *h, int art) {
    if (h->mode == 'I') return art == 3 ? 48 : 49;
    long count;
    unsigned char key[KMAX];
    Table *t = h->t;
    int klen = make_key(t, 0, p->rest, 0, key);
    unsigned char *data = load(h, &count);
    long i = find_exact(h, data, count, key, klen);
    int rc = 0;
    if (art == 3 && i >= 0) rc = 22;
    else if (art != 3 && i < 0) rc = 23;
    else {
        unsigned char *rec = p->rest;
        for (int j = 0, off = 0; j < t->nf; j++) /* key prefix in front of the fields */
            if (t->f[j].kind == '*') { memmove(rec + off, rec + t->f[j].pos + t->pk, t->f[j].raw); off += t->f[j].raw; }
        if (art == 3) {
            data = realloc(data, (count + 1) * t->reclen + 1);
            memcpy(data + count++ * t->reclen, rec, t->reclen);
        } else if (art == 6) {
            memcpy(data + i * t->reclen, rec, t->reclen);
        } else {
            memmove(data + i * t->reclen, data + (i + 1) * t->reclen, (count - i - 1) * t->reclen);
            count--;
        }
        rc = store(h, data, count);
    }
    free(data);
    return rc;
}

void STDCALL DALTETEC760CW(FileParam *p, RightsParam *r) {
    (void)r;
    int art = (int)get_digits(p->art, 2), rc;
    Handle *h = art == 1 ? NULL : handle_of(p);
    if (art == 1) rc = op_open(p);
    else if (!h) rc = art == 9 ? 42 : 47;
    else switch (art) {
        case 2: rc = op_read(p, h); break;
        case 4: rc = op_start(p, h, 0); break;
        case 14: rc = op_start(p, h, 1); break;
        case 24: rc = op_start(p, h, 2); break;
        case 5: rc = op_scroll(p, h, 1); break;
        case 8: rc = op_scroll(p, h, 0); break;
        case 3: case 6: case 7: rc = op_change(p, h, art); break;
        case 9: h->used = 0; memset(p->reserve, ' ', sizeof p->reserve); rc = 0; break;
        default: rc = 99;
    }
    if (rc < 0) { p->mist[0] = '9'; p->mist[1] = 9; }
    else set_status(p, rc);
}

/* ---------- table definitions (SBT) ---------- */
/* parameter: field number PIC 9(6), file header (500 bytes), field record (200 bytes) */
unsigned int STDCALL SBT(const char *tableName, unsigned char *param) {
    Table *t = find_table(tableName);
    if (!t) return 35;
    long nr = get_digits((char *)param, 6);
    unsigned char *d = param + 6, *s = param + 506;
    memset(d, ' ', 500);
    d[0] = t->art;
    put_text(d + 1, 4, t->name);
    put_digits(d + 5, 5, t->nf);
    put_digits(d + 10, 5, t->reclen);
    put_digits(d + 15, 5, t->reclen);
    put_text(d + 50, 50, t->desc);
    for (int i = 0; i < 3; i++) { /* LODAT entries: file no. and key range digits */
        unsigned char *l = d + 150 + i * 112;
        put_digits(l + 21, 5, 0);
        put_digits(l + 32, 5, 0);
        put_digits(l + 38, 5, 0);
    }
    if (nr == 0) return 0;
    if (nr > t->nf) return 23;
    Field *f = &t->f[nr - 1];
    memset(s, ' ', 200);
    put_digits(s, 4, nr + 1);
    put_text(s + 5, 50, f->name);
    s[56] = f->type;
    put_digits(s + 58, 5, f->size);
    put_digits(s + 64, 2, f->dec);
    put_digits(s + 67, 1, f->sign);
    put_digits(s + 69, 5, f->size);
    put_digits(s + 75, 2, f->dec);
    put_digits(s + 78, 1, f->sign);
    put_digits(s + 80, 2, 0);
    s[83] = f->kind;
    for (int i = 0; i < 10; i++) put_digits(s + 85 + 2 * i, 1, 0);
    s[105] = f->content;
    s[107] = f->db;
    put_digits(s + 109, 1, f->asort);
    put_digits(s + 111, 1, f->century);
    put_digits(s + 113, 1, 1);
    put_text(s + 117, 8, f->datefmt);
    put_digits(s + 126, 1, 0);
    put_digits(s + 128, 1, 0);
    put_digits(s + 141, 1, 0);
    put_text(s + 143, 40, f->name);
    return 0;
}

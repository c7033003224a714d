/* Stand-in for the kernel32 module calls of Kernel32Extension (LoadLibraryW, GetProcAddress,
 * FreeLibrary, GetModuleHandleW) under Mono on Linux, done with this system's loader (dlopen,
 * dlsym, dlclose). As on Windows, a module name without a path is matched case-insensitively
 * against the file names of the loaded modules; LoadLibraryW then searches the folder it is built
 * into (the program folder) and the system's library path. GetModuleHandleW finds only modules
 * already loaded (RTLD_NOLOAD) and, like Windows, adds no reference. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <link.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

/* UTF-16 to UTF-8 */
static void to_utf8(const uint16_t *w, char *s, size_t size)
{
    char *p = s, *end = s + size - 4;
    for (; w && *w && p < end; w++) {
        uint16_t c = *w;
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
}

typedef struct { const char *name; char path[4096]; } match_t;

static int match_loaded(struct dl_phdr_info *info, size_t size, void *data)
{
    (void)size;
    match_t *m = data;
    const char *base = strrchr(info->dlpi_name, '/');
    base = base ? base + 1 : info->dlpi_name;
    if (!*base || strcasecmp(base, m->name) != 0) return 0;
    snprintf(m->path, sizeof m->path, "%s", info->dlpi_name);
    return 1;
}

/* opens the loaded module of that name with the given flags, NULL when none is loaded */
static void *open_loaded(const char *name, int flags)
{
    if (strchr(name, '/')) return dlopen(name, flags | RTLD_NOLOAD);
    match_t m = { name, "" };
    return dl_iterate_phdr(match_loaded, &m) ? dlopen(m.path, flags | RTLD_NOLOAD) : NULL;
}

void *LoadLibraryW(const uint16_t *lpLibFileName)
{
    char name[4096], path[8192];
    Dl_info self;
    to_utf8(lpLibFileName, name, sizeof name);
    void *h = open_loaded(name, RTLD_NOW);
    if (h || strchr(name, '/')) return h ? h : dlopen(name, RTLD_NOW);
    if (dladdr((void *)LoadLibraryW, &self) && self.dli_fname && strrchr(self.dli_fname, '/')) {
        snprintf(path, sizeof path, "%.*s/%s", (int)(strrchr(self.dli_fname, '/') - self.dli_fname),
                 self.dli_fname, name);
        if ((h = dlopen(path, RTLD_NOW))) return h;
    }
    return dlopen(name, RTLD_NOW);
}

void *GetProcAddress(void *hModule, const char *lpProcName)
{
    return hModule && lpProcName ? dlsym(hModule, lpProcName) : NULL;
}

int FreeLibrary(void *hLibModule)
{
    return hLibModule && dlclose(hLibModule) == 0;
}

void *GetModuleHandleW(const uint16_t *lpModuleName)
{
    char name[4096];
    to_utf8(lpModuleName, name, sizeof name);
    void *h = open_loaded(name, RTLD_LAZY);
    if (h) dlclose(h); /* drop the reference dlopen added; the module stays loaded */
    return h;
}

/*
 * Stand-in for msi.dll (Windows Installer) as Brimeto.CheckForUpdates (MsiSdk) calls it, built to
 * libmsi.so. The installed products live in a plain state file, one line per product or patch:
 *   product {ProductCode} {UpgradeCode} Version LanguageId
 *   patch {PatchCode} {ProductCode} LocalPackagePath
 * File: $MSI_STATE_FILE, else $HOME/.msi-state. A package or patch is a plain text file of
 * Key=Value lines (Type=product|patch, ProductCode, UpgradeCode, ProductVersion, Language,
 * PatchCode); the path may be a local file or an http:// URL. Installing a product replaces the
 * installed products of its upgrade code; a patch raises its target's version.
 */
#include <ctype.h>
#include <netdb.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <unistd.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_INSTALL_FAILURE 1603
#define ERROR_UNKNOWN_PRODUCT 1605
#define ERROR_UNKNOWN_PROPERTY 1608
#define ERROR_INSTALL_PACKAGE_INVALID 1620
#define ERROR_PATCH_PACKAGE_INVALID 1636
#define ERROR_PATCH_TARGET_NOT_FOUND 1642
#define ERROR_UNKNOWN_PATCH 1647
#define INSTALLSTATE_UNKNOWN -1
#define INSTALLSTATE_DEFAULT 5
#define MAX_ENTRIES 256

typedef struct { char kind[8], code[40], other[40], version[32], extra[512]; } Entry;

static Entry entries[MAX_ENTRIES];
static int entry_count;
static unsigned int ui_level = 5;

static const char *state_path(void)
{
    static char path[1024];
    const char *env = getenv("MSI_STATE_FILE");
    if (env && *env)
        return env;
    snprintf(path, sizeof path, "%s/.msi-state", getenv("HOME") ? getenv("HOME") : ".");
    return path;
}

static void load(void)
{
    char line[1200];
    FILE *f = fopen(state_path(), "r");
    entry_count = 0;
    if (!f)
        return;
    while (entry_count < MAX_ENTRIES && fgets(line, sizeof line, f))
    {
        Entry *e = &entries[entry_count];
        memset(e, 0, sizeof *e);
        if (sscanf(line, "%7s %39s %39s %31s %511[^\n]", e->kind, e->code, e->other, e->version, e->extra) >= 3)
            entry_count++;
    }
    fclose(f);
}

static int save(void)
{
    int i;
    FILE *f = fopen(state_path(), "w");
    if (!f)
        return ERROR_INSTALL_FAILURE;
    for (i = 0; i < entry_count; i++)
        fprintf(f, "%s %s %s %s %s\n", entries[i].kind, entries[i].code, entries[i].other,
                entries[i].version, entries[i].extra);
    fclose(f);
    return ERROR_SUCCESS;
}

static Entry *find(const char *kind, const char *code)
{
    int i;
    for (i = 0; i < entry_count; i++)
        if (!strcmp(entries[i].kind, kind) && code && !strcasecmp(entries[i].code, code))
            return &entries[i];
    return NULL;
}

static int copy_out(const char *value, char *buf, int *len)
{
    int need = (int)strlen(value);
    if (buf == NULL || len == NULL || *len <= need)
    {
        if (buf && len && *len > 0)
            buf[0] = 0;
        if (len)
            *len = need;
        return buf ? ERROR_MORE_DATA : ERROR_SUCCESS;
    }
    strcpy(buf, value);
    *len = need;
    return ERROR_SUCCESS;
}

/* Reads http://host[:port]/path into a malloc'd string (body only). */
static char *http_get(const char *url)
{
    char host[256], port[8] = "80", request[1400], *data = NULL, *body;
    const char *p = url + 7, *path = strchr(p, '/');
    size_t n = 0, cap = 0;
    ssize_t got;
    struct addrinfo hints, *ai;
    int fd;
    size_t hostlen = path ? (size_t)(path - p) : strlen(p);
    if (hostlen >= sizeof host)
        return NULL;
    memcpy(host, p, hostlen);
    host[hostlen] = 0;
    if (strchr(host, ':'))
    {
        snprintf(port, sizeof port, "%s", strchr(host, ':') + 1);
        *strchr(host, ':') = 0;
    }
    memset(&hints, 0, sizeof hints);
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(host, port, &hints, &ai) != 0)
        return NULL;
    fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
    if (fd < 0 || connect(fd, ai->ai_addr, ai->ai_addrlen) != 0)
    {
        if (fd >= 0)
            close(fd);
        freeaddrinfo(ai);
        return NULL;
    }
    freeaddrinfo(ai);
    snprintf(request, sizeof request, "GET %s HTTP/1.0\r\nHost: %s\r\n\r\n", path ? path : "/", host);
    if (write(fd, request, strlen(request)) < 0)
    {
        close(fd);
        return NULL;
    }
    for (;;)
    {
        if (n + 4096 + 1 > cap)
        {
            cap = cap ? cap * 2 : 8192;
            data = realloc(data, cap);
        }
        got = read(fd, data + n, 4096);
        if (got <= 0)
            break;
        n += (size_t)got;
    }
    close(fd);
    if (!data)
        return NULL;
    data[n] = 0;
    body = strstr(data, "\r\n\r\n");
    if (strncmp(data, "HTTP/1.", 7) || strncmp(data + 9, "200", 3) || !body)
    {
        free(data);
        return NULL;
    }
    memmove(data, body + 4, strlen(body + 4) + 1);
    return data;
}

static char *read_package(const char *path)
{
    FILE *f;
    long size;
    char *data;
    if (!strncasecmp(path, "http://", 7))
        return http_get(path);
    f = fopen(path, "rb");
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    rewind(f);
    data = malloc((size_t)size + 1);
    size = (long)fread(data, 1, (size_t)size, f);
    data[size] = 0;
    fclose(f);
    return data;
}

/* Value of "key=" at the start of a line of the package text, or "". */
static void package_value(const char *text, const char *key, char *out, size_t outlen)
{
    size_t keylen = strlen(key), i;
    const char *line = text;
    out[0] = 0;
    while (line && *line)
    {
        if (!strncasecmp(line, key, keylen) && line[keylen] == '=')
        {
            line += keylen + 1;
            for (i = 0; i + 1 < outlen && line[i] && line[i] != '\r' && line[i] != '\n'; i++)
                out[i] = line[i];
            out[i] = 0;
            return;
        }
        line = strchr(line, '\n');
        if (line)
            line++;
    }
}

static void remove_entry(Entry *e)
{
    int i = (int)(e - entries);
    memmove(&entries[i], &entries[i + 1], (size_t)(entry_count - i - 1) * sizeof(Entry));
    entry_count--;
}

unsigned int MsiSetInternalUI(unsigned int level, void **window)
{
    unsigned int old = ui_level;
    (void)window;
    if (level != 0)
        ui_level = level;
    return old;
}

int MsiQueryProductState(const char *product)
{
    load();
    return find("product", product) ? INSTALLSTATE_DEFAULT : INSTALLSTATE_UNKNOWN;
}

unsigned int MsiGetProductInfo(const char *product, const char *property, char *buf, int *len)
{
    Entry *e;
    load();
    e = find("product", product);
    if (!e)
        return ERROR_UNKNOWN_PRODUCT;
    if (!strcmp(property, "VersionString"))
        return copy_out(e->version, buf, len);
    if (!strcmp(property, "Language"))
        return copy_out(e->extra, buf, len);
    if (!strcmp(property, "InstallLocation"))
        return copy_out("", buf, len);
    return ERROR_UNKNOWN_PROPERTY;
}

unsigned int MsiEnumRelatedProducts(const char *upgrade, unsigned int reserved, unsigned int index, char *buf)
{
    int i;
    (void)reserved;
    load();
    for (i = 0; i < entry_count; i++)
        if (!strcmp(entries[i].kind, "product") && !strcasecmp(entries[i].other, upgrade) && index-- == 0)
        {
            strcpy(buf, entries[i].code);
            return ERROR_SUCCESS;
        }
    return ERROR_NO_MORE_ITEMS;
}

unsigned int MsiInstallProduct(const char *package, const char *commandLine)
{
    char type[16], code[40], upgrade[40], version[32], language[16];
    char *text = read_package(package);
    Entry *e;
    (void)commandLine;
    if (!text)
        return ERROR_FILE_NOT_FOUND;
    package_value(text, "Type", type, sizeof type);
    package_value(text, "ProductCode", code, sizeof code);
    package_value(text, "UpgradeCode", upgrade, sizeof upgrade);
    package_value(text, "ProductVersion", version, sizeof version);
    package_value(text, "Language", language, sizeof language);
    free(text);
    if (strcasecmp(type, "product") || !*code || !*upgrade || !*version)
        return ERROR_INSTALL_PACKAGE_INVALID;
    load();
    /* Major upgrade: the products of the same upgrade code are removed, with their patches. */
    while ((e = find("product", code)) != NULL)
        remove_entry(e);
    for (int i = entry_count - 1; i >= 0; i--)
        if (!strcmp(entries[i].kind, "product") && !strcasecmp(entries[i].other, upgrade))
        {
            char removed[40];
            strcpy(removed, entries[i].code);
            remove_entry(&entries[i]);
            for (int j = entry_count - 1; j >= 0; j--)
                if (!strcmp(entries[j].kind, "patch") && !strcasecmp(entries[j].other, removed))
                    remove_entry(&entries[j]);
        }
    if (entry_count >= MAX_ENTRIES)
        return ERROR_INSTALL_FAILURE;
    e = &entries[entry_count++];
    memset(e, 0, sizeof *e);
    strcpy(e->kind, "product");
    strcpy(e->code, code);
    strcpy(e->other, upgrade);
    strcpy(e->version, version);
    snprintf(e->extra, sizeof e->extra, "%s", *language ? language : "0");
    return save();
}

unsigned int MsiApplyMultiplePatches(const char *patches, const char *product, const char *commandLine)
{
    char list[2048], *path, *rest, type[16], code[40], target[40], version[32];
    Entry *installed, *e;
    (void)commandLine;
    snprintf(list, sizeof list, "%s", patches);
    for (path = strtok_r(list, ";", &rest); path; path = strtok_r(NULL, ";", &rest))
    {
        char *text = read_package(path);
        if (!text)
            return ERROR_FILE_NOT_FOUND;
        package_value(text, "Type", type, sizeof type);
        package_value(text, "PatchCode", code, sizeof code);
        package_value(text, "ProductCode", target, sizeof target);
        package_value(text, "ProductVersion", version, sizeof version);
        free(text);
        if (strcasecmp(type, "patch") || !*code || !*version)
            return ERROR_PATCH_PACKAGE_INVALID;
        load();
        installed = find("product", product);
        if (!installed || strcasecmp(target, product))
            return ERROR_PATCH_TARGET_NOT_FOUND;
        strcpy(installed->version, version);
        if ((e = find("patch", code)) == NULL)
        {
            if (entry_count >= MAX_ENTRIES)
                return ERROR_INSTALL_FAILURE;
            e = &entries[entry_count++];
        }
        memset(e, 0, sizeof *e);
        strcpy(e->kind, "patch");
        strcpy(e->code, code);
        strcpy(e->other, installed->code);
        strcpy(e->version, version);
        snprintf(e->extra, sizeof e->extra, "%s", path);
        if (save() != ERROR_SUCCESS)
            return ERROR_INSTALL_FAILURE;
    }
    return ERROR_SUCCESS;
}

unsigned int MsiGetPatchInfoEx(const char *patch, const char *product, const char *userSid,
                               unsigned int context, const char *property, char *buf, int *len)
{
    Entry *e;
    (void)userSid;
    (void)context;
    load();
    e = find("patch", patch);
    if (!e || (product && strcasecmp(e->other, product)))
        return ERROR_UNKNOWN_PATCH;
    if (!strcmp(property, "LocalPackage"))
        return copy_out(e->extra, buf, len);
    if (!strcmp(property, "State"))
        return copy_out("1", buf, len);
    return ERROR_UNKNOWN_PROPERTY;
}

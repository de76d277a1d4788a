/* Stand-in for the Windows Installer library msi.dll (libmsi_stub.so under Mono, mapped with <dllmap dll="msi.dll" target="libmsi_stub.so"/>). */
/*
 * Exports exactly the msi.dll functions the project imports (DRARINIX.DocumentManager UpdateManager.cs,
 * MSIClassUpdateManager.cs, DRARINIXUpdateWizard.cs):
 *   MsiSetExternalUI, MsiApplyPatch, MsiInstallProduct, MsiCloseHandle, MsiSetInternalUI,
 *   MsiCloseAllHandles, MsiOpenPackage, MsiGetProperty, MsiOpenProduct.
 * Strings arrive as char* (the imports use the default Ansi marshalling, UTF-8 under Mono).
 *
 * Nothing is installed. Each request is appended as one line to the log file named by the
 * environment variable MSI_STUB_LOG (default msi-stub.log beside this library, in the program folder). Installed products are
 * recorded in the state file MSI_STUB_STATE (default: the log path + ".state"), one line
 * "<ProductCode> <package path>" per installed product; REMOVE=ALL takes the line out again.
 * A package's properties (ProductCode, ProductName, ProductVersion) are read as "Name=Value"
 * text from the package file (the sample packages carry them in their zip comment); a package
 * without a ProductCode is recorded under its file path.
 *
 * Build: gcc -shared -fPIC -O2 -o libmsi_stub.so msi.c
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>
#include <stdarg.h>
#include <time.h>

#define ERROR_SUCCESS 0u
#define ERROR_INVALID_HANDLE 6u
#define ERROR_INVALID_PARAMETER 87u
#define ERROR_MORE_DATA 234u
#define ERROR_UNKNOWN_PRODUCT 1605u
#define ERROR_UNKNOWN_PROPERTY 1608u
#define ERROR_INSTALL_PACKAGE_OPEN_FAILED 1619u
#define ERROR_PATCH_PACKAGE_OPEN_FAILED 1635u

#define MAX_HANDLES 64

typedef int (*INSTALLUI_HANDLER)(void *context, int messageType, const char *message);

static INSTALLUI_HANDLER g_external_ui;
static int g_ui_level = 1; /* INSTALLUILEVEL_DEFAULT */
static char *g_handles[MAX_HANDLES]; /* open handle -> package path or product code */

static const char *log_path(void)
{
    static char path[4096];
    const char *p = getenv("MSI_STUB_LOG");
    Dl_info info;
    const char *slash;
    if (p && *p)
        return p;
    if (!path[0] && dladdr((void *)log_path, &info) && info.dli_fname && (slash = strrchr(info.dli_fname, '/')))
        snprintf(path, sizeof path, "%.*s/msi-stub.log", (int)(slash - info.dli_fname), info.dli_fname);
    return path[0] ? path : "msi-stub.log";
}

static void state_path(char *buf, size_t size)
{
    const char *p = getenv("MSI_STUB_STATE");
    if (p && *p)
        snprintf(buf, size, "%s", p);
    else
        snprintf(buf, size, "%s.state", log_path());
}

static void log_line(const char *fmt, ...)
{
    FILE *f = fopen(log_path(), "a");
    if (!f)
        return;
    char stamp[32];
    time_t now = time(NULL);
    strftime(stamp, sizeof stamp, "%Y-%m-%dT%H:%M:%S", localtime(&now));
    fprintf(f, "%s ", stamp);
    va_list ap;
    va_start(ap, fmt);
    vfprintf(f, fmt, ap);
    va_end(ap);
    fputc('\n', f);
    fclose(f);
}

/* Reads the value of "name=" from the package file into out; returns 1 when found. */
static int package_property(const char *package, const char *name, char *out, size_t size)
{
    FILE *f = fopen(package, "rb");
    if (!f)
        return 0;
    fseek(f, 0, SEEK_END);
    long len = ftell(f);
    fseek(f, 0, SEEK_SET);
    if (len <= 0 || len > 64L * 1024 * 1024) {
        fclose(f);
        return 0;
    }
    char *data = malloc((size_t)len + 1);
    if (!data) {
        fclose(f);
        return 0;
    }
    size_t got = fread(data, 1, (size_t)len, f);
    fclose(f);
    data[got] = 0;
    size_t nlen = strlen(name);
    int found = 0;
    for (size_t i = 0; i + nlen < got; i++) {
        if ((i == 0 || data[i - 1] == '\n' || data[i - 1] == '\r' || data[i - 1] == 0)
            && memcmp(data + i, name, nlen) == 0 && data[i + nlen] == '=') {
            size_t j = i + nlen + 1, k = 0;
            while (j < got && data[j] != '\n' && data[j] != '\r' && data[j] != 0 && k + 1 < size)
                out[k++] = data[j++];
            out[k] = 0;
            found = 1;
            break;
        }
    }
    free(data);
    return found;
}

static int file_exists(const char *path)
{
    FILE *f = path ? fopen(path, "rb") : NULL;
    if (!f)
        return 0;
    fclose(f);
    return 1;
}

static int product_installed(const char *code)
{
    char sp[4096], line[8192];
    state_path(sp, sizeof sp);
    FILE *f = fopen(sp, "r");
    if (!f)
        return 0;
    size_t clen = strlen(code);
    int found = 0;
    while (fgets(line, sizeof line, f)) {
        if (strncasecmp(line, code, clen) == 0 && (line[clen] == ' ' || line[clen] == '\n')) {
            found = 1;
            break;
        }
    }
    fclose(f);
    return found;
}

/* Rewrites the state file without code, then appends "code package" when install is set. */
static void record_product(const char *code, const char *package, int install)
{
    char sp[4096], tmp[4160], line[8192];
    state_path(sp, sizeof sp);
    snprintf(tmp, sizeof tmp, "%s.tmp", sp);
    FILE *in = fopen(sp, "r");
    FILE *out = fopen(tmp, "w");
    if (!out) {
        if (in)
            fclose(in);
        return;
    }
    size_t clen = strlen(code);
    if (in) {
        while (fgets(line, sizeof line, in)) {
            if (strncasecmp(line, code, clen) == 0 && (line[clen] == ' ' || line[clen] == '\n'))
                continue;
            fputs(line, out);
        }
        fclose(in);
    }
    if (install)
        fprintf(out, "%s %s\n", code, package);
    fclose(out);
    rename(tmp, sp);
}

static uintptr_t new_handle(const char *value)
{
    for (int i = 0; i < MAX_HANDLES; i++) {
        if (!g_handles[i]) {
            g_handles[i] = strdup(value);
            return (uintptr_t)(i + 1);
        }
    }
    return 0;
}

static const char *handle_value(uintptr_t h)
{
    if (h == 0 || h > MAX_HANDLES)
        return NULL;
    return g_handles[h - 1];
}

unsigned int MsiSetInternalUI(int uiLevel, void *window)
{
    int previous = g_ui_level;
    (void)window;
    g_ui_level = uiLevel;
    log_line("MsiSetInternalUI level=%d", uiLevel);
    return (unsigned int)previous;
}

unsigned int MsiSetExternalUI(INSTALLUI_HANDLER handler, int messageFilter, void *context)
{
    (void)context;
    g_external_ui = handler;
    log_line("MsiSetExternalUI filter=0x%x", messageFilter);
    return 0; /* no previous handler */
}

unsigned int MsiInstallProduct(const char *product, const char *commandLine)
{
    const char *cmd = commandLine ? commandLine : "";
    int remove = strstr(cmd, "REMOVE=ALL") != NULL;
    if (!product || !file_exists(product)) {
        log_line("MsiInstallProduct package=\"%s\" command=\"%s\" result=%u", product ? product : "", cmd,
                 ERROR_INSTALL_PACKAGE_OPEN_FAILED);
        return ERROR_INSTALL_PACKAGE_OPEN_FAILED;
    }
    char code[512];
    if (!package_property(product, "ProductCode", code, sizeof code) || !*code)
        snprintf(code, sizeof code, "%s", product);
    record_product(code, product, !remove);
    log_line("MsiInstallProduct package=\"%s\" command=\"%s\" product=%s action=%s result=0", product, cmd, code,
             remove ? "remove" : "install");
    return ERROR_SUCCESS;
}

unsigned int MsiApplyPatch(const char *patchPackage, const char *installPackage, int installType, const char *commandLine)
{
    unsigned int rc = file_exists(patchPackage) ? ERROR_SUCCESS : ERROR_PATCH_PACKAGE_OPEN_FAILED;
    log_line("MsiApplyPatch patch=\"%s\" package=\"%s\" type=%d command=\"%s\" result=%u", patchPackage ? patchPackage : "",
             installPackage ? installPackage : "", installType, commandLine ? commandLine : "", rc);
    return rc;
}

int MsiOpenPackage(const char *package, uintptr_t *hPackage)
{
    if (hPackage)
        *hPackage = 0;
    if (!package || !file_exists(package) || !hPackage) {
        log_line("MsiOpenPackage package=\"%s\" result=%u", package ? package : "", ERROR_INSTALL_PACKAGE_OPEN_FAILED);
        return (int)ERROR_INSTALL_PACKAGE_OPEN_FAILED;
    }
    *hPackage = new_handle(package);
    log_line("MsiOpenPackage package=\"%s\" result=0", package);
    return (int)ERROR_SUCCESS;
}

int MsiOpenProduct(const char *product, uintptr_t *hProduct)
{
    if (hProduct)
        *hProduct = 0;
    if (!product || !*product || !hProduct || !product_installed(product)) {
        log_line("MsiOpenProduct product=%s result=%u", product ? product : "", ERROR_UNKNOWN_PRODUCT);
        return (int)ERROR_UNKNOWN_PRODUCT;
    }
    *hProduct = new_handle(product);
    log_line("MsiOpenProduct product=%s result=0", product);
    return (int)ERROR_SUCCESS;
}

int MsiGetProperty(uintptr_t hInstall, const char *name, char *valueBuf, int *pcchValueBuf)
{
    const char *target = handle_value(hInstall);
    if (!target)
        return (int)ERROR_INVALID_HANDLE;
    if (!name || !pcchValueBuf)
        return (int)ERROR_INVALID_PARAMETER;
    char value[1024] = "";
    if (!package_property(target, name, value, sizeof value))
        value[0] = 0; /* an unknown property reads as empty, as Windows Installer does */
    int len = (int)strlen(value);
    if (!valueBuf || *pcchValueBuf <= len) {
        *pcchValueBuf = len;
        return (int)ERROR_MORE_DATA;
    }
    memcpy(valueBuf, value, (size_t)len + 1);
    *pcchValueBuf = len;
    return (int)ERROR_SUCCESS;
}

unsigned int MsiCloseHandle(uintptr_t handle)
{
    if (handle == 0)
        return ERROR_SUCCESS;
    if (handle > MAX_HANDLES || !g_handles[handle - 1])
        return ERROR_INVALID_HANDLE;
    free(g_handles[handle - 1]);
    g_handles[handle - 1] = NULL;
    return ERROR_SUCCESS;
}

unsigned int MsiCloseAllHandles(void)
{
    unsigned int open = 0;
    for (int i = 0; i < MAX_HANDLES; i++) {
        if (g_handles[i]) {
            free(g_handles[i]);
            g_handles[i] = NULL;
            open++;
        }
    }
    return open;
}

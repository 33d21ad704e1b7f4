/* Stand-in for the native antivirus engine kave8.dll (the kavefNN exports that 055's
 * UnsafeNativeMethods binds, called through 032's NativeAntivirus). Mono finds it as libkave8.so
 * beside the interop assembly.
 *
 * What it does for real: Initialize/ReloadDatabases load the "bases" from the databases folder it
 * is given (at least one file must be there, else InvalidBases; the bases date is the newest
 * file's time, the record count the number of files). Files, memory blocks, byte-stream chunks and
 * COM IStreams are read through and searched for the EICAR test string; a hit is reported as the
 * infection "EICAR-Test-File" (Detect callback, result Infected), anything else as clean (Ok
 * callback, result Clean). Archives and other containers are not opened, nothing is disinfected.
 * Settings are kept and given back. There are no monitors here (ModuleNotfound).
 * No licence can be installed here: licensed initialization (kavef52, with a licensing folder and
 * mode) is refused as LicenseExpiredOrMissing, and the licence info names no key file and no
 * expiration date. Only the initialization without licensing (kavef01) loads the bases. */
#include <dirent.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

#define S_OK 0
#define E_INVALIDARG ((int32_t)0x80070057u)
#define E_INSUFFICIENT_BUFFER ((int32_t)0x8007007Au)
#define ERR_MODULE_NOT_FOUND ((int32_t)0x80040259u)
#define ERR_INVALID_BASES ((int32_t)0x8004025Bu)
#define ERR_LICENSE_EXPIRED_OR_MISSING ((int32_t)0x8004025Du)
#define ERR_READ ((int32_t)0x80040265u)

/* CallbackEventType, CallbackResult, ScanResult, DetectType, DetectDanger, ChunkType (055). */
enum { EV_DETECT = 4, EV_OK = 14, EV_RESULT = 32, EV_OBJECT_BEGIN = 257,
       EV_RELOAD_STARTED = 512, EV_RELOAD_FINISHED = 1024 };
enum { CB_CANCEL_OBJECT = 1, CB_CANCEL_ALL = 2 };
enum { SR_CLEAN = 0, SR_INFECTED = 1, SR_CANCELED = 7, SR_SKIPPED = 9 };
enum { DETECT_TYPE_VIRWARE = 1, DETECT_DANGER_HIGH = 1 };
enum { CHUNK_FIRST = 1, CHUNK_LAST = 3, CHUNK_ATOMIC = 4 };

typedef uint16_t wchar16;
typedef uint32_t (*callback_t)(uint32_t event, uint32_t p1, uint32_t p2, const wchar16 *object_name,
                               const wchar16 *virus_name, uint32_t object_id, uint32_t monitor_id,
                               void *user_context);

typedef struct {
    uint32_t NumberOfViruses, LastUpdateYear, LastUpdateMonth, LastUpdateDay, LastUpdateHour,
        LastUpdateMinute, LastUpdateSecond;
} databases_info;

static const char eicar[] = "X5O!P%@AP[4\\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";
#define EICAR_LENGTH (sizeof(eicar) - 1)
static const wchar16 eicar_name[] = { 'E','I','C','A','R','-','T','e','s','t','-','F','i','l','e',0 };
/* Streams, memory blocks and chunks have no name of their own. */
static const wchar16 no_name[] = { 0 };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int initialized;
static callback_t callback;
static char databases_path[4096];
static wchar16 databases_path16[1024];
static wchar16 temporary_folder16[1024];
static databases_info bases;
static uint32_t object_counter;
static uint32_t queue_length, scanners_count, threads_count, concede_level, max_depth,
    callback_interval, first_bytes_size;
static int32_t auto_reload, in_progress_events;

/* ---- strings ---- */

static size_t wlen(const wchar16 *s) { size_t n = 0; while (s && s[n]) n++; return n; }

static void wcopy(wchar16 *to, size_t capacity, const wchar16 *from)
{
    size_t n = wlen(from);
    if (n >= capacity) n = capacity - 1;
    memcpy(to, from, n * sizeof(wchar16));
    to[n] = 0;
}

/* UTF-16 to UTF-8, for the file system. */
static void to_utf8(char *to, size_t capacity, const wchar16 *from)
{
    size_t o = 0;
    for (size_t i = 0; from && from[i] && o + 4 < capacity; i++) {
        uint32_t c = from[i];
        if (c >= 0xD800 && c <= 0xDBFF && from[i + 1] >= 0xDC00 && from[i + 1] <= 0xDFFF)
            c = 0x10000 + ((c - 0xD800) << 10) + (from[++i] - 0xDC00);
        if (c < 0x80) to[o++] = (char)c;
        else if (c < 0x800) { to[o++] = 0xC0 | (c >> 6); to[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { to[o++] = 0xE0 | (c >> 12); to[o++] = 0x80 | ((c >> 6) & 0x3F); to[o++] = 0x80 | (c & 0x3F); }
        else { to[o++] = 0xF0 | (c >> 18); to[o++] = 0x80 | ((c >> 12) & 0x3F); to[o++] = 0x80 | ((c >> 6) & 0x3F); to[o++] = 0x80 | (c & 0x3F); }
    }
    to[o] = 0;
}

static int32_t get_string(const wchar16 *value, uint32_t buffer_length, wchar16 *buffer, uint32_t *actual_length)
{
    uint32_t n = (uint32_t)wlen(value);
    if (actual_length) *actual_length = n;
    if (!buffer) return E_INVALIDARG;
    if (n > buffer_length) { buffer[0] = 0; return E_INSUFFICIENT_BUFFER; }
    memcpy(buffer, value, n * sizeof(wchar16));
    buffer[n] = 0;
    return S_OK;
}

/* ---- bases ---- */

/* Loads the bases of the databases folder: at least one regular file must be there. */
static int32_t load_bases(void)
{
    DIR *dir = opendir(databases_path);
    if (!dir) return ERR_INVALID_BASES;
    uint32_t files = 0;
    time_t newest = 0;
    struct dirent *entry;
    char path[4352];
    struct stat info;
    while ((entry = readdir(dir)) != NULL) {
        snprintf(path, sizeof path, "%s/%s", databases_path, entry->d_name);
        if (stat(path, &info) != 0 || !S_ISREG(info.st_mode)) continue;
        files++;
        if (info.st_mtime > newest) newest = info.st_mtime;
    }
    closedir(dir);
    if (files == 0) return ERR_INVALID_BASES;
    struct tm date;
    gmtime_r(&newest, &date);
    bases.NumberOfViruses = files;
    bases.LastUpdateYear = date.tm_year + 1900;
    bases.LastUpdateMonth = date.tm_mon + 1;
    bases.LastUpdateDay = date.tm_mday;
    bases.LastUpdateHour = date.tm_hour;
    bases.LastUpdateMinute = date.tm_min;
    bases.LastUpdateSecond = date.tm_sec;
    return S_OK;
}

static int32_t set_databases_path(const wchar16 *path)
{
    if (!path) return E_INVALIDARG;
    wcopy(databases_path16, sizeof databases_path16 / sizeof(wchar16), path);
    to_utf8(databases_path, sizeof databases_path, path);
    for (char *c = databases_path; *c; c++) if (*c == '\\') *c = '/';
    return S_OK;
}

/* ---- the search ---- */

/* Knuth-Morris-Pratt over the EICAR string, so data can come in pieces. */
static int eicar_next[EICAR_LENGTH];
static pthread_once_t eicar_once = PTHREAD_ONCE_INIT;

static void build_eicar_next(void)
{
    eicar_next[0] = 0;
    for (size_t i = 1, k = 0; i < EICAR_LENGTH; i++) {
        while (k > 0 && eicar[i] != eicar[k]) k = eicar_next[k - 1];
        if (eicar[i] == eicar[k]) k++;
        eicar_next[i] = (int)k;
    }
}

typedef struct { size_t matched; int found; uint32_t object_id; } searcher;

static void feed(searcher *s, const unsigned char *data, size_t size)
{
    pthread_once(&eicar_once, build_eicar_next);
    for (size_t i = 0; i < size && !s->found; i++) {
        while (s->matched > 0 && data[i] != (unsigned char)eicar[s->matched]) s->matched = eicar_next[s->matched - 1];
        if (data[i] == (unsigned char)eicar[s->matched]) s->matched++;
        if (s->matched == EICAR_LENGTH) s->found = 1;
    }
}

static int cancelled(uint32_t answer) { return answer == CB_CANCEL_OBJECT || answer == CB_CANCEL_ALL; }

static uint32_t notify(uint32_t event, uint32_t p1, uint32_t p2, const wchar16 *name,
                       const wchar16 *virus, uint32_t object_id, void *context)
{
    callback_t target = callback;
    return target ? target(event, p1, p2, name, virus, object_id, 0, context) : 0;
}

static uint32_t begin(const wchar16 *name, void *context, uint32_t *object_id, searcher *s)
{
    memset(s, 0, sizeof *s);
    s->object_id = __sync_add_and_fetch(&object_counter, 1);
    if (object_id) *object_id = s->object_id;
    return notify(EV_OBJECT_BEGIN, 0, 0, name, NULL, s->object_id, context);
}

/* Reports the verdict through the callback and into *result. */
static int32_t finish(searcher *s, const wchar16 *name, void *context, uint32_t *result)
{
    uint32_t verdict = s->found ? SR_INFECTED : SR_CLEAN;
    uint32_t answer = s->found
        ? notify(EV_DETECT, DETECT_TYPE_VIRWARE, DETECT_DANGER_HIGH, name, eicar_name, s->object_id, context)
        : notify(EV_OK, 0, 0, name, NULL, s->object_id, context);
    if (cancelled(answer)) verdict = SR_CANCELED;
    notify(EV_RESULT, verdict, 0, name, s->found ? eicar_name : NULL, s->object_id, context);
    if (result) *result = verdict;
    return S_OK;
}

static int32_t cancel(void *context, uint32_t *result, searcher *s, const wchar16 *name)
{
    notify(EV_RESULT, SR_CANCELED, 0, name, NULL, s->object_id, context);
    if (result) *result = SR_CANCELED;
    return S_OK;
}

/* ---- initialization ---- */

int32_t kavef01(const wchar16 *temp_folder, const wchar16 *path, uint32_t host_type, uint32_t outproc_scanners,
                uint32_t threads, uint32_t queue, callback_t user_callback)
{
    (void)host_type;
    pthread_mutex_lock(&lock);
    int32_t status = set_databases_path(path);
    if (status == S_OK) {
        wcopy(temporary_folder16, sizeof temporary_folder16 / sizeof(wchar16), temp_folder);
        scanners_count = outproc_scanners;
        threads_count = threads;
        queue_length = queue;
        callback = user_callback;
        status = load_bases();
    }
    initialized = status == S_OK;
    pthread_mutex_unlock(&lock);
    return status;
}

/* InitializeEx: the licensed initialization. There is no licence to find. */
int32_t kavef52(const wchar16 *temp_folder, const wchar16 *path, uint32_t host_type, uint32_t outproc_scanners,
                uint32_t threads, uint32_t queue, callback_t user_callback, const wchar16 *licensing_folder,
                int32_t licensing_mode)
{
    (void)temp_folder; (void)path; (void)host_type; (void)outproc_scanners; (void)threads; (void)queue;
    (void)user_callback; (void)licensing_folder; (void)licensing_mode;
    pthread_mutex_lock(&lock);
    initialized = 0;
    pthread_mutex_unlock(&lock);
    return ERR_LICENSE_EXPIRED_OR_MISSING;
}

/* GetLicenseInfo: the last known licence is none (an empty key file name, no expiration date). */
typedef struct {
    wchar16 KeyFileName[256];
    uint32_t ExpirationDateYear, ExpirationDateMonth, ExpirationDateDay;
} license_info;

int32_t kavef05(license_info *info)
{
    if (!info) return E_INVALIDARG;
    memset(info, 0, sizeof *info);
    return S_OK;
}

int32_t kavef03(void)
{
    pthread_mutex_lock(&lock);
    initialized = 0;
    callback = NULL;
    pthread_mutex_unlock(&lock);
    return S_OK;
}

/* ReloadDatabases */
int32_t kavef15(void)
{
    notify(EV_RELOAD_STARTED, 0, 0, no_name, NULL, 0, NULL);
    pthread_mutex_lock(&lock);
    int32_t status = load_bases();
    initialized = status == S_OK;
    pthread_mutex_unlock(&lock);
    notify(EV_RELOAD_FINISHED, (uint32_t)status, 0, no_name, NULL, 0, NULL);
    return status;
}

/* GetDatabasesInfo */
int32_t kavef14(databases_info *info)
{
    if (!info) return E_INVALIDARG;
    pthread_mutex_lock(&lock);
    int32_t status = initialized ? S_OK : ERR_INVALID_BASES;
    memset(info, 0, sizeof *info);
    if (initialized) *info = bases;
    pthread_mutex_unlock(&lock);
    return status;
}

/* GetVersion: this stand-in is engine version 8.0. */
int32_t kavef11(uint32_t *high, uint32_t *low)
{
    if (!high || !low) return E_INVALIDARG;
    *high = 8;
    *low = 0;
    return S_OK;
}

/* ---- scanning ---- */

static int32_t check_ready(void) { return initialized ? S_OK : ERR_INVALID_BASES; }

/* ScanFile */
int32_t kavef04(const wchar16 *file_name, uint32_t priority, uint32_t mode, uint32_t cleaning, uint32_t timeout,
                void *context, uint32_t *object_id, uint32_t *result)
{
    (void)priority; (void)mode; (void)cleaning; (void)timeout;
    int32_t status = check_ready();
    if (status != S_OK) return status;
    if (!file_name) return E_INVALIDARG;
    char path[4096];
    to_utf8(path, sizeof path, file_name);
    FILE *file = fopen(path, "rb");
    if (!file) return ERR_READ;
    searcher s;
    if (cancelled(begin(file_name, context, object_id, &s))) { fclose(file); return cancel(context, result, &s, file_name); }
    unsigned char buffer[65536];
    size_t read;
    while (!s.found && (read = fread(buffer, 1, sizeof buffer, file)) > 0) feed(&s, buffer, read);
    int failed = ferror(file);
    fclose(file);
    return failed ? ERR_READ : finish(&s, file_name, context, result);
}

/* The COM IStream the managed side hands over (a COM callable wrapper). */
typedef struct istream istream;
typedef struct {
    int32_t (*QueryInterface)(istream *, const void *, void **);
    uint32_t (*AddRef)(istream *);
    uint32_t (*Release)(istream *);
    int32_t (*Read)(istream *, void *, uint32_t, uint32_t *);
    int32_t (*Write)(istream *, const void *, uint32_t, uint32_t *);
    int32_t (*Seek)(istream *, int64_t, uint32_t, uint64_t *);
} istream_vtbl;
struct istream { const istream_vtbl *vtbl; };

/* ScanStream: the whole stream, from its start. */
int32_t kavef06(istream *stream, uint32_t priority, uint32_t mode, uint32_t cleaning, uint32_t timeout,
                void *context, uint32_t *object_id, uint32_t *result)
{
    (void)priority; (void)mode; (void)cleaning; (void)timeout;
    int32_t status = check_ready();
    if (status != S_OK) return status;
    if (!stream) return E_INVALIDARG;
    searcher s;
    if (cancelled(begin(no_name, context, object_id, &s))) return cancel(context, result, &s, no_name);
    if (stream->vtbl->Seek(stream, 0, 0, NULL) < 0) return ERR_READ;
    unsigned char buffer[65536];
    uint32_t read = 0;
    while (!s.found) {
        if (stream->vtbl->Read(stream, buffer, sizeof buffer, &read) < 0) return ERR_READ;
        if (read == 0) break;
        feed(&s, buffer, read);
    }
    return finish(&s, no_name, context, result);
}

/* ScanMemory */
int32_t kavef07(const unsigned char *memory, uint32_t size, uint32_t priority, uint32_t mode, uint32_t cleaning,
                uint32_t timeout, void *context, uint32_t *object_id, uint32_t *result)
{
    (void)priority; (void)mode; (void)cleaning; (void)timeout;
    int32_t status = check_ready();
    if (status != S_OK) return status;
    if (!memory && size > 0) return E_INVALIDARG;
    searcher s;
    if (cancelled(begin(no_name, context, object_id, &s))) return cancel(context, result, &s, no_name);
    feed(&s, memory, size);
    return finish(&s, no_name, context, result);
}

/* ScanByteStream: the search state is carried between chunks in *stream_context. */
int32_t kavef49(const unsigned char *chunk, uint32_t size, uint32_t chunk_type, uint32_t priority, uint32_t mode,
                uint32_t cleaning, uint32_t timeout, void *context, uint32_t *object_id, void **stream_context,
                uint32_t *result)
{
    (void)priority; (void)mode; (void)cleaning; (void)timeout;
    int32_t status = check_ready();
    if (status != S_OK) return status;
    if (!stream_context || (!chunk && size > 0)) return E_INVALIDARG;
    searcher *s = *stream_context;
    if (chunk_type == CHUNK_FIRST || chunk_type == CHUNK_ATOMIC || !s) {
        free(s);
        s = malloc(sizeof *s);
        if (!s) return E_INVALIDARG;
        *stream_context = s;
        if (cancelled(begin(no_name, context, object_id, s))) {
            cancel(context, result, s, no_name);
            free(s);
            *stream_context = NULL;
            return S_OK;
        }
    }
    if (object_id) *object_id = s->object_id;
    feed(s, chunk, size);
    if (chunk_type != CHUNK_LAST && chunk_type != CHUNK_ATOMIC) {
        if (result) *result = s->found ? SR_INFECTED : SR_CLEAN;
        return S_OK;
    }
    status = finish(s, no_name, context, result);
    free(s);
    *stream_context = NULL;
    return status;
}

/* ScanCriticalArea: this host has no boot sectors or system memory to look into. */
int32_t kavef08(uint32_t area, uint32_t priority, uint32_t mode, uint32_t cleaning, uint32_t timeout,
                void *context, uint32_t *object_id, uint32_t *result)
{
    (void)area; (void)priority; (void)mode; (void)cleaning; (void)timeout;
    int32_t status = check_ready();
    if (status != S_OK) return status;
    searcher s;
    begin(no_name, context, object_id, &s);
    notify(EV_RESULT, SR_SKIPPED, 0, no_name, NULL, s.object_id, context);
    if (result) *result = SR_SKIPPED;
    return S_OK;
}

/* Scans run to their end inside the call, so there is nothing to wait for or to cancel. */
int32_t kavef30(void) { return S_OK; }
int32_t kavef31(void) { return S_OK; }
int32_t kavef32(uint32_t object_id) { (void)object_id; return S_OK; }

/* ---- settings ---- */

#define SETTING(set_name, get_name, variable, type) \
    int32_t set_name(type value) { variable = value; return S_OK; } \
    int32_t get_name(type *value) { if (!value) return E_INVALIDARG; *value = variable; return S_OK; }

SETTING(kavef24, kavef25, queue_length, uint32_t)
SETTING(kavef26, kavef27, scanners_count, uint32_t)
SETTING(kavef28, kavef29, threads_count, uint32_t)
SETTING(kavef38, kavef39, auto_reload, int32_t)
SETTING(kavef42, kavef43, concede_level, uint32_t)
SETTING(kavef200, kavef201, max_depth, uint32_t)
SETTING(kavef202, kavef203, first_bytes_size, uint32_t)
SETTING(kavef204, kavef205, in_progress_events, int32_t)
SETTING(kavef206, kavef207, callback_interval, uint32_t)

/* SetDatabasesPath / GetDatabasesPath: the new path is loaded on the next reload. */
int32_t kavef16(const wchar16 *path)
{
    pthread_mutex_lock(&lock);
    int32_t status = set_databases_path(path);
    pthread_mutex_unlock(&lock);
    return status;
}

int32_t kavef18(uint32_t buffer_length, wchar16 *buffer, uint32_t *actual_length)
{
    return get_string(databases_path16, buffer_length, buffer, actual_length);
}

/* SetTemporaryFolder / GetTemporaryFolder */
int32_t kavef20(const wchar16 *folder)
{
    if (!folder) return E_INVALIDARG;
    wcopy(temporary_folder16, sizeof temporary_folder16 / sizeof(wchar16), folder);
    return S_OK;
}

int32_t kavef22(uint32_t buffer_length, wchar16 *buffer, uint32_t *actual_length)
{
    return get_string(temporary_folder16, buffer_length, buffer, actual_length);
}

/* GetMalwareCategory: the one malware this engine knows is a test file, in no category. */
int32_t kavef40(const wchar16 *virus_name, wchar16 *category, uint32_t length)
{
    (void)virus_name;
    if (!category || length == 0) return E_INVALIDARG;
    category[0] = 0;
    return S_OK;
}

/* ---- no monitors, no trusted processes, no archives here ---- */

int32_t kavef33(uint32_t type, void *settings, callback_t user_callback) { (void)type; (void)settings; (void)user_callback; return ERR_MODULE_NOT_FOUND; }
int32_t kavef35(uint32_t type) { (void)type; return ERR_MODULE_NOT_FOUND; }
int32_t kavef36(uint32_t type, void *settings) { (void)type; (void)settings; return ERR_MODULE_NOT_FOUND; }
int32_t kavef37(uint32_t type, void *settings, int32_t alloc_strings) { (void)type; (void)settings; (void)alloc_strings; return ERR_MODULE_NOT_FOUND; }
int32_t kavef44(const wchar16 *image_path, uint32_t flags, void *reserved) { (void)image_path; (void)flags; (void)reserved; return S_OK; }
int32_t kavef46(const wchar16 *image_path) { (void)image_path; return S_OK; }
/* Archives are not opened, so no password is ever asked for. */
int32_t kavef51(uint32_t password_id, const wchar16 *password) { (void)password_id; (void)password; return S_OK; }
/* The engine hands out no buffers of its own, so there is nothing to free. */
int32_t kavef48(void *buffer) { (void)buffer; return S_OK; }
/* FidBoxReset: no scan cache is kept. */
int32_t kavef54(void) { return S_OK; }

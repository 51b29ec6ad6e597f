/*
 * Stand-in for Windows CE coredll.dll: the few entries IXNENIX Calendars imports, with Win32 semantics,
 * done for real on Linux under Mono.
 *   GradientFill, AlphaBlend, BitBlt  draw on the HDC that Mono's Graphics.GetHdc() hands out, which is
 *                                     libgdiplus' GpGraphics* (GradientFill through the flat GDI+ API,
 *                                     AlphaBlend/BitBlt through the graphics' cairo context).
 *   CreateMutexW, GetLastError        a lock per name: flock on a file in the temp folder.
 *   CreateEvent, EventModify, CloseHandle, WaitForMultipleObjects
 *                                     events in a table with small integer handles (the caller stores
 *                                     handles as Int32), one mutex and condition variable; a named event
 *                                     also holds a flock file, so a second holder sees ERROR_ALREADY_EXISTS.
 *   AddFontResource, RemoveFontResource, SendMessage   fontconfig application fonts.
 *   GetDeviceUniqueID                 SHA-1 of /etc/machine-id and the application data.
 * Strings arrive as UTF-8 (Mono's marshalling on Unix), BOOL as a 32-bit int, DWORD/ULONG as uint32_t.
 * Functions that the C# side imports with SetLastError=true report their error through errno; every
 * function also records it for GetLastError().
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <time.h>
#include <unistd.h>

/* ---- last error ---------------------------------------------------------------------------------- */

#define ERROR_FILE_NOT_FOUND      2
#define ERROR_ACCESS_DENIED       5
#define ERROR_INVALID_HANDLE      6
#define ERROR_NOT_ENOUGH_MEMORY   8
#define ERROR_INVALID_PARAMETER  87
#define ERROR_ALREADY_EXISTS    183

static __thread uint32_t last_error;

static void set_error(uint32_t e) { last_error = e; errno = (int)e; }

uint32_t GetLastError(void) { return last_error; }

/* ---- drawing: libgdiplus and cairo, declared here (no -dev headers) ------------------------------- */

typedef struct { int32_t X, Y, Width, Height; } GpRect;
extern int GdipCreateFromHDC(void *hdc, void **graphics);
extern int GdipDeleteGraphics(void *graphics);
extern int GdipCreateLineBrushFromRectI(const GpRect *rect, uint32_t color1, uint32_t color2, int mode,
                                        int wrapMode, void **brush);
extern int GdipFillRectangleI(void *graphics, void *brush, int32_t x, int32_t y, int32_t w, int32_t h);
extern int GdipDeleteBrush(void *brush);

typedef struct _cairo cairo_t;
typedef struct _cairo_surface cairo_surface_t;
extern cairo_surface_t *cairo_get_target(cairo_t *cr);
extern void cairo_surface_flush(cairo_surface_t *s);
extern cairo_surface_t *cairo_surface_create_similar(cairo_surface_t *other, int content, int w, int h);
extern void cairo_surface_destroy(cairo_surface_t *s);
extern cairo_t *cairo_create(cairo_surface_t *target);
extern void cairo_destroy(cairo_t *cr);
extern void cairo_save(cairo_t *cr);
extern void cairo_restore(cairo_t *cr);
extern void cairo_identity_matrix(cairo_t *cr);
extern void cairo_reset_clip(cairo_t *cr);
extern void cairo_new_path(cairo_t *cr);
extern void cairo_rectangle(cairo_t *cr, double x, double y, double w, double h);
extern void cairo_clip(cairo_t *cr);
extern void cairo_translate(cairo_t *cr, double tx, double ty);
extern void cairo_scale(cairo_t *cr, double sx, double sy);
extern void cairo_set_source_surface(cairo_t *cr, cairo_surface_t *s, double x, double y);
extern void cairo_set_operator(cairo_t *cr, int op);
extern void cairo_paint(cairo_t *cr);
extern void cairo_paint_with_alpha(cairo_t *cr, double alpha);
#define CAIRO_CONTENT_COLOR_ALPHA 0x3000
#define CAIRO_OPERATOR_SOURCE 1
#define CAIRO_OPERATOR_OVER   2

typedef struct { int32_t x, y; uint16_t Red, Green, Blue, Alpha; } TRIVERTEX;
typedef struct { uint32_t UpperLeft, LowerRight; } GRADIENT_RECT;
typedef struct { uint8_t BlendOp, BlendFlags, SourceConstantAlpha, AlphaFormat; } BLENDFUNCTION;

/* The head of libgdiplus' GpGraphics (graphics-private.h): { GraphicsBackEnd backend; cairo_t *ct; ... } */
struct gp_graphics_head { int backend; cairo_t *ct; };
static cairo_t *ct_of(void *hdc) { return hdc ? ((struct gp_graphics_head *)hdc)->ct : NULL; }

static uint32_t argb(const TRIVERTEX *v)
{
    return 0xFF000000u | (uint32_t)(v->Red >> 8) << 16 | (uint32_t)(v->Green >> 8) << 8 | (uint32_t)(v->Blue >> 8);
}

/* mode 0 = GRADIENT_FILL_RECT_H, 1 = GRADIENT_FILL_RECT_V (triangles are not supported). */
int32_t GradientFill(void *hdc, const TRIVERTEX *v, uint32_t nVertex, const GRADIENT_RECT *mesh, uint32_t nMesh,
                     uint32_t mode)
{
    void *g = NULL;
    uint32_t i;
    int ok = 1;

    if (!hdc || !v || !mesh || mode > 1) { set_error(ERROR_INVALID_PARAMETER); return 0; }
    if (GdipCreateFromHDC(hdc, &g) != 0) { set_error(ERROR_INVALID_HANDLE); return 0; }
    for (i = 0; i < nMesh && ok; i++) {
        const TRIVERTEX *a, *b, *t;
        GpRect r;
        void *brush = NULL;

        if (mesh[i].UpperLeft >= nVertex || mesh[i].LowerRight >= nVertex) { ok = 0; break; }
        a = &v[mesh[i].UpperLeft];
        b = &v[mesh[i].LowerRight];
        /* A rectangle given the other way round is filled all the same; the colours follow the vertices. */
        if ((mode == 0 && b->x < a->x) || (mode == 1 && b->y < a->y)) { t = a; a = b; b = t; }
        r.X = a->x < b->x ? a->x : b->x;
        r.Y = a->y < b->y ? a->y : b->y;
        r.Width = abs(b->x - a->x);
        r.Height = abs(b->y - a->y);
        if (r.Width == 0 || r.Height == 0) continue;
        if (GdipCreateLineBrushFromRectI(&r, argb(a), argb(b), (int)mode, 3 /* WrapModeTileFlipXY */, &brush) != 0) {
            ok = 0;
            break;
        }
        if (GdipFillRectangleI(g, brush, r.X, r.Y, r.Width, r.Height) != 0) ok = 0;
        GdipDeleteBrush(brush);
    }
    GdipDeleteGraphics(g);
    set_error(ok ? 0 : ERROR_INVALID_PARAMETER);
    return ok;
}

/* Paints the source rectangle of hdcSrc's surface into the destination rectangle of hdcDest, scaled. */
static int blit(void *hdcDest, int xd, int yd, int wd, int hd, void *hdcSrc, int xs, int ys, int ws, int hs,
                double alpha, int op)
{
    cairo_t *d = ct_of(hdcDest), *s = ct_of(hdcSrc);
    cairo_surface_t *src, *copy = NULL;

    if (!d || !s) { set_error(ERROR_INVALID_HANDLE); return 0; }
    if (wd < 0 || hd < 0 || ws < 0 || hs < 0 || xs < 0 || ys < 0) { set_error(ERROR_INVALID_PARAMETER); return 0; }
    if (wd == 0 || hd == 0 || ws == 0 || hs == 0) { set_error(0); return 1; }
    src = cairo_get_target(s);
    cairo_surface_flush(src);
    if (src == cairo_get_target(d)) {
        /* Source and destination share a surface: copy the source rectangle out first. */
        cairo_t *c;
        copy = cairo_surface_create_similar(src, CAIRO_CONTENT_COLOR_ALPHA, ws, hs);
        c = cairo_create(copy);
        cairo_set_source_surface(c, src, -xs, -ys);
        cairo_set_operator(c, CAIRO_OPERATOR_SOURCE);
        cairo_paint(c);
        cairo_destroy(c);
        src = copy;
        xs = ys = 0;
    }
    cairo_save(d);
    cairo_identity_matrix(d);
    cairo_reset_clip(d);
    cairo_new_path(d);
    cairo_rectangle(d, xd, yd, wd, hd);
    cairo_clip(d);
    cairo_translate(d, xd, yd);
    cairo_scale(d, (double)wd / ws, (double)hd / hs);
    cairo_set_source_surface(d, src, -xs, -ys);
    cairo_set_operator(d, op);
    if (alpha >= 1.0) cairo_paint(d); else cairo_paint_with_alpha(d, alpha);
    cairo_restore(d);
    if (copy) cairo_surface_destroy(copy);
    set_error(0);
    return 1;
}

/* Source over destination with the constant alpha (per-pixel alpha of an ARGB source is kept by OVER). */
int32_t AlphaBlend(void *hdcDest, int xd, int yd, int wd, int hd, void *hdcSrc, int xs, int ys, int ws, int hs,
                   BLENDFUNCTION bf)
{
    if (bf.BlendOp != 0 /* AC_SRC_OVER */) { set_error(ERROR_INVALID_PARAMETER); return 0; }
    return blit(hdcDest, xd, yd, wd, hd, hdcSrc, xs, ys, ws, hs, bf.SourceConstantAlpha / 255.0, CAIRO_OPERATOR_OVER);
}

int32_t BitBlt(void *hdcDest, int x, int y, int w, int h, void *hdcSrc, int xs, int ys, uint32_t rop)
{
    if (rop != 0x00CC0020u /* SRCCOPY */) { set_error(ERROR_INVALID_PARAMETER); return 0; }
    return blit(hdcDest, x, y, w, h, hdcSrc, xs, ys, w, h, 1.0, CAIRO_OPERATOR_SOURCE);
}

/* ---- SHA-1 (FIPS 180-4) -------------------------------------------------------------------------- */

typedef struct { uint32_t h[5]; uint64_t len; uint8_t buf[64]; size_t n; } sha1_ctx;

#define ROL(x, k) (((x) << (k)) | ((x) >> (32 - (k))))

static void sha1_block(sha1_ctx *c, const uint8_t *p)
{
    uint32_t w[80], a, b, d, e, f, k, t, cc;
    int i;

    for (i = 0; i < 16; i++) w[i] = (uint32_t)p[4 * i] << 24 | (uint32_t)p[4 * i + 1] << 16 | (uint32_t)p[4 * i + 2] << 8 | p[4 * i + 3];
    for (i = 16; i < 80; i++) w[i] = ROL(w[i - 3] ^ w[i - 8] ^ w[i - 14] ^ w[i - 16], 1);
    a = c->h[0]; b = c->h[1]; cc = c->h[2]; d = c->h[3]; e = c->h[4];
    for (i = 0; i < 80; i++) {
        if (i < 20)      { f = (b & cc) | (~b & d);          k = 0x5A827999; }
        else if (i < 40) { f = b ^ cc ^ d;                   k = 0x6ED9EBA1; }
        else if (i < 60) { f = (b & cc) | (b & d) | (cc & d); k = 0x8F1BBCDC; }
        else             { f = b ^ cc ^ d;                   k = 0xCA62C1D6; }
        t = ROL(a, 5) + f + e + k + w[i];
        e = d; d = cc; cc = ROL(b, 30); b = a; a = t;
    }
    c->h[0] += a; c->h[1] += b; c->h[2] += cc; c->h[3] += d; c->h[4] += e;
}

static void sha1_init(sha1_ctx *c)
{
    static const uint32_t h0[5] = { 0x67452301, 0xEFCDAB89, 0x98BADCFE, 0x10325476, 0xC3D2E1F0 };
    memcpy(c->h, h0, sizeof h0);
    c->len = 0;
    c->n = 0;
}

static void sha1_update(sha1_ctx *c, const void *data, size_t len)
{
    const uint8_t *p = data;
    c->len += len;
    while (len--) {
        c->buf[c->n++] = *p++;
        if (c->n == 64) { sha1_block(c, c->buf); c->n = 0; }
    }
}

static void sha1_final(sha1_ctx *c, uint8_t out[20])
{
    uint64_t bits = c->len * 8;
    uint8_t pad = 0x80, zero = 0, lenbe[8];
    int i;

    sha1_update(c, &pad, 1);
    while (c->n != 56) sha1_update(c, &zero, 1);
    for (i = 0; i < 8; i++) lenbe[i] = (uint8_t)(bits >> (56 - 8 * i));
    sha1_update(c, lenbe, 8);
    for (i = 0; i < 20; i++) out[i] = (uint8_t)(c->h[i / 4] >> (24 - 8 * (i % 4)));
}

/* ---- GetDeviceUniqueID --------------------------------------------------------------------------- */

#define E_FAIL                   ((int32_t)0x80004005)
#define E_INVALIDARG             ((int32_t)0x80070057)
#define E_INSUFFICIENT_BUFFER    ((int32_t)0x8007007A)   /* HRESULT_FROM_WIN32(ERROR_INSUFFICIENT_BUFFER) */

int32_t GetDeviceUniqueID(const uint8_t *appData, int cbAppData, int version, uint8_t *out, uint32_t *pcbOut)
{
    static const char *const ids[] = { "/etc/machine-id", "/var/lib/dbus/machine-id" };
    char id[256];
    size_t n = 0, i;
    sha1_ctx c;

    (void)version;
    if (!appData || cbAppData < 8 || !pcbOut) return E_INVALIDARG;
    if (*pcbOut < 20) { *pcbOut = 20; return E_INSUFFICIENT_BUFFER; }
    if (!out) return E_INVALIDARG;
    for (i = 0; i < sizeof ids / sizeof ids[0] && n == 0; i++) {
        FILE *f = fopen(ids[i], "r");
        if (!f) continue;
        n = fread(id, 1, sizeof id, f);
        fclose(f);
        while (n > 0 && (id[n - 1] == '\n' || id[n - 1] == '\r' || id[n - 1] == ' ')) n--;
    }
    if (n == 0) return E_FAIL;
    sha1_init(&c);
    sha1_update(&c, id, n);
    sha1_update(&c, appData, (size_t)cbAppData);
    sha1_final(&c, out);
    *pcbOut = 20;
    return 0;
}

/* ---- named locks: one flock file per name in the temp folder ------------------------------------- */

/* Opens and locks the file for (kind, name). Returns the fd holding the lock, -1 if another holder
 * (another process, or an earlier open in this process) has it, -2 if the file cannot be opened. */
static int take_named_lock(const char *kind, const char *name)
{
    const char *dir = getenv("TMPDIR");
    char esc[256], path[4096];
    size_t n = 0;
    const unsigned char *p;
    int fd;

    if (!dir || !*dir) dir = "/tmp";
    for (p = (const unsigned char *)name; *p && n < sizeof esc - 4; p++) {
        if ((*p >= 'a' && *p <= 'z') || (*p >= 'A' && *p <= 'Z') || (*p >= '0' && *p <= '9') || *p == '.' || *p == '-' || *p == '_')
            esc[n++] = (char)*p;
        else
            n += (size_t)snprintf(esc + n, 4, "%%%02X", *p);
    }
    esc[n] = 0;
    if (*p) {   /* too long for a file name: use its digest */
        sha1_ctx c;
        uint8_t h[20];
        int i;
        sha1_init(&c);
        sha1_update(&c, name, strlen(name));
        sha1_final(&c, h);
        for (i = 0; i < 20; i++) sprintf(esc + 2 * i, "%02x", h[i]);
    }
    snprintf(path, sizeof path, "%s/coredll-%u-%s-%s.lock", dir, (unsigned)getuid(), kind, esc);
    fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0600);
    if (fd < 0) return -2;
    if (flock(fd, LOCK_EX | LOCK_NB) != 0) { close(fd); return -1; }
    return fd;
}

/* ---- handle table: events and mutexes ------------------------------------------------------------ */

#define MAX_HANDLES 256
#define WAIT_TIMEOUT 258
#define WAIT_FAILED 0xFFFFFFFFu
#define MAXIMUM_WAIT_OBJECTS 64

enum { H_FREE, H_EVENT, H_MUTEX };

struct object {
    int kind;
    int closed;        /* the last handle is closed but a waiter still looks at it */
    int refs;          /* handles to this object (named events opened again share one) */
    int waiters;       /* threads inside WaitForMultipleObjects on it */
    int manual, signaled;
    unsigned pulses;   /* bumped by a manual-reset EVENT_PULSE, to release the current waiters */
    int fd;            /* flock file of a named object, or -1 */
    char *name;
};

static struct object table[MAX_HANDLES];   /* handle = index + 1, so never 0 */
static pthread_mutex_t table_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t table_changed;

__attribute__((constructor)) static void init_cond(void)
{
    pthread_condattr_t a;
    pthread_condattr_init(&a);
    pthread_condattr_setclock(&a, CLOCK_MONOTONIC);
    pthread_cond_init(&table_changed, &a);
    pthread_condattr_destroy(&a);
}

/* With table_lock held. */
static struct object *lookup(intptr_t h, int kind)
{
    if (h < 1 || h > MAX_HANDLES) return NULL;
    if (table[h - 1].kind == H_FREE || table[h - 1].closed) return NULL;
    if (kind != H_FREE && table[h - 1].kind != kind) return NULL;
    return &table[h - 1];
}

/* With table_lock held; returns the handle or 0 if the table is full. */
static intptr_t new_object(int kind)
{
    int i;
    for (i = 0; i < MAX_HANDLES; i++)
        if (table[i].kind == H_FREE) {
            memset(&table[i], 0, sizeof table[i]);
            table[i].kind = kind;
            table[i].refs = 1;
            table[i].fd = -1;
            return i + 1;
        }
    return 0;
}

/* The lock on a named mutex is kept for the life of the process (CloseHandle does not release it). */
void *CreateMutexW(void *attributes, int initialOwner, const char *name)
{
    intptr_t h;
    uint32_t err = 0;
    int fd = -1;

    (void)attributes; (void)initialOwner;
    if (name && *name) {
        fd = take_named_lock("mutex", name);
        if (fd == -2) { set_error(ERROR_ACCESS_DENIED); return NULL; }
        if (fd == -1) err = ERROR_ALREADY_EXISTS;
    }
    pthread_mutex_lock(&table_lock);
    h = new_object(H_MUTEX);
    if (h) table[h - 1].fd = fd;
    pthread_mutex_unlock(&table_lock);
    if (!h) { if (fd >= 0) close(fd); set_error(ERROR_NOT_ENOUGH_MEMORY); return NULL; }
    set_error(err);
    return (void *)h;
}

void *CreateEvent(void *attributes, int manualReset, int initialState, const char *name)
{
    intptr_t h = 0;
    uint32_t err = 0;
    int i, fd = -1;

    (void)attributes;
    if (name && !*name) name = NULL;
    pthread_mutex_lock(&table_lock);
    if (name)   /* opened before in this process: another handle to the same event */
        for (i = 0; i < MAX_HANDLES && !h; i++)
            if (table[i].kind == H_EVENT && !table[i].closed && table[i].name && strcmp(table[i].name, name) == 0) {
                table[i].refs++;
                h = i + 1;
                err = ERROR_ALREADY_EXISTS;
            }
    if (!h && name) {
        fd = take_named_lock("event", name);
        if (fd == -2) { pthread_mutex_unlock(&table_lock); set_error(ERROR_ACCESS_DENIED); return NULL; }
        if (fd == -1) err = ERROR_ALREADY_EXISTS;   /* held by another process */
    }
    if (!h) {
        h = new_object(H_EVENT);
        if (h) {
            table[h - 1].manual = manualReset != 0;
            table[h - 1].signaled = initialState != 0;
            table[h - 1].fd = fd;
            table[h - 1].name = name ? strdup(name) : NULL;
        } else if (fd >= 0) {
            close(fd);
        }
    }
    pthread_mutex_unlock(&table_lock);
    if (!h) { set_error(ERROR_NOT_ENOUGH_MEMORY); return NULL; }
    set_error(err);
    return (void *)h;
}

static void release_object(struct object *o)
{
    if (o->fd >= 0 && o->kind == H_EVENT) close(o->fd);
    free(o->name);
    memset(o, 0, sizeof *o);
    o->kind = H_FREE;
}

int32_t CloseHandle(void *handle)
{
    struct object *o;

    pthread_mutex_lock(&table_lock);
    o = lookup((intptr_t)handle, H_FREE);
    if (!o) { pthread_mutex_unlock(&table_lock); set_error(ERROR_INVALID_HANDLE); return 0; }
    if (--o->refs == 0) {
        if (o->waiters > 0) {
            o->closed = 1;                 /* freed by the last waiter */
            pthread_cond_broadcast(&table_changed);
        } else {
            release_object(o);
        }
    }
    pthread_mutex_unlock(&table_lock);
    set_error(0);
    return 1;
}

/* func: 1 = EVENT_PULSE, 2 = EVENT_RESET, 3 = EVENT_SET */
int32_t EventModify(void *handle, int func)
{
    struct object *o;

    if (func < 1 || func > 3) { set_error(ERROR_INVALID_PARAMETER); return 0; }
    pthread_mutex_lock(&table_lock);
    o = lookup((intptr_t)handle, H_EVENT);
    if (!o) { pthread_mutex_unlock(&table_lock); set_error(ERROR_INVALID_HANDLE); return 0; }
    if (func == 3) {
        o->signaled = 1;
    } else if (func == 2) {
        o->signaled = 0;
    } else if (o->manual) {
        o->pulses++;                      /* releases everyone waiting now, leaves it reset */
        o->signaled = 0;
    } else {
        o->signaled = o->waiters > 0;     /* releases one waiter, if there is one */
    }
    pthread_cond_broadcast(&table_changed);
    pthread_mutex_unlock(&table_lock);
    set_error(0);
    return 1;
}

/* Returns WAIT_OBJECT_0 + index of the signalled event (wait-any), 0 when all are (waitAll),
 * WAIT_TIMEOUT, or WAIT_FAILED. ms == 0xFFFFFFFF (INFINITE, -1 from C#) waits forever. */
uint32_t WaitForMultipleObjects(int count, const int32_t *handles, int waitAll, uint32_t ms)
{
    struct object *o[MAXIMUM_WAIT_OBJECTS];
    unsigned seen[MAXIMUM_WAIT_OBJECTS];
    struct timespec deadline;
    uint32_t result = WAIT_TIMEOUT, err = 0;
    int i, ready, timed_out = 0;

    if (count < 1 || count > MAXIMUM_WAIT_OBJECTS || !handles) { set_error(ERROR_INVALID_PARAMETER); return WAIT_FAILED; }
    clock_gettime(CLOCK_MONOTONIC, &deadline);
    deadline.tv_sec += ms / 1000;
    deadline.tv_nsec += (long)(ms % 1000) * 1000000L;
    if (deadline.tv_nsec >= 1000000000L) { deadline.tv_sec++; deadline.tv_nsec -= 1000000000L; }

    pthread_mutex_lock(&table_lock);
    for (i = 0; i < count; i++) {
        o[i] = lookup(handles[i], H_EVENT);
        if (!o[i]) {
            while (--i >= 0) o[i]->waiters--;
            pthread_mutex_unlock(&table_lock);
            set_error(ERROR_INVALID_HANDLE);
            return WAIT_FAILED;
        }
        o[i]->waiters++;
        seen[i] = o[i]->pulses;
    }
    for (;;) {
        for (i = 0; i < count && !o[i]->closed; i++) {}
        if (i < count) { result = WAIT_FAILED; err = ERROR_INVALID_HANDLE; break; }
        for (i = 0, ready = 0; i < count; i++) {
            int r = o[i]->signaled || o[i]->pulses != seen[i];
            if (r && !waitAll) break;
            ready += r;
        }
        if (!waitAll && i < count) {
            if (!o[i]->manual) o[i]->signaled = 0;
            result = (uint32_t)i;
            break;
        }
        if (waitAll && ready == count) {
            for (i = 0; i < count; i++) if (!o[i]->manual) o[i]->signaled = 0;
            result = 0;
            break;
        }
        if (ms == 0 || timed_out) break;
        if (ms == 0xFFFFFFFFu)
            pthread_cond_wait(&table_changed, &table_lock);
        else if (pthread_cond_timedwait(&table_changed, &table_lock, &deadline) == ETIMEDOUT)
            timed_out = 1;   /* look once more, then give up */
    }
    for (i = 0; i < count; i++)
        if (--o[i]->waiters == 0 && o[i]->closed) release_object(o[i]);
    pthread_mutex_unlock(&table_lock);
    set_error(err);
    return result;
}

/* ---- fonts --------------------------------------------------------------------------------------- */

extern int FcConfigAppFontAddFile(void *config, const unsigned char *file);
extern void FcConfigAppFontClear(void *config);

/* Makes the font file visible to later font lookups by family name. Returns 1 if added, else 0. */
int32_t AddFontResource(const char *path)
{
    char *p, *q;
    int ok;

    if (!path || !*path) { set_error(ERROR_INVALID_PARAMETER); return 0; }
    p = strdup(path);
    if (!p) { set_error(ERROR_NOT_ENOUGH_MEMORY); return 0; }
    for (q = p; *q; q++) if (*q == '\\') *q = '/';
    ok = FcConfigAppFontAddFile(NULL, (const unsigned char *)p);
    set_error(ok ? 0 : access(p, R_OK) != 0 ? ERROR_FILE_NOT_FOUND : ERROR_INVALID_PARAMETER);
    free(p);
    return ok ? 1 : 0;
}

/* fontconfig can only drop all application fonts at once. */
int32_t RemoveFontResource(const char *path)
{
    (void)path;
    FcConfigAppFontClear(NULL);
    set_error(0);
    return 1;
}

/* Only HWND_BROADCAST/WM_FONTCHANGE is sent; there are no windows to tell. */
int32_t SendMessage(void *hwnd, int msg, void *wParam, void *lParam)
{
    (void)hwnd; (void)msg; (void)wParam; (void)lParam;
    set_error(0);
    return 0;
}

/*
 * evapicwrap stand-in: a small C library standing in for the recorder vendor's native library
 * "evapicwrap", which the project's wrapper class Command (021, CalmeLio.Common.HDVR) calls through
 * DllImport. It is not the vendor's library and draws no window.
 *
 * It keeps a simulated recorder per address (ip:port) in this process, shared by every connection
 * opened to that address: version (4.2 unless a test sets another), four cameras (odd numbers
 * fixed, even numbers PTZ), PTZ presets, soft triggers and the recordings they cause, queued events that evapi_select delivers through the callback, playback position and
 * export progress. Everything is computed from the calls it gets.
 *
 * Control (for tests and runs):
 *   evapi_standin_queue_event / _set_version / _drop / _state  called directly (tests), or
 *   EVAPICWRAP_EVENTS=file   lines "ip port tag value camera [age-seconds]" appended to the file are
 *                            queued on the next open/select (tag: motion, videoloss, mode, or a number)
 *   EVAPICWRAP_LOG=-|file    one line per recorder call (stderr for "-")
 * Build: stubs/evapicwrap/build.sh (gcc, gives stubs/evapicwrap/libevapicwrap.so).
 */
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/time.h>
#include <time.h>
#include <unistd.h>

/* Tag codes of the messages the recorder sends (021 TagParamType holds the same values). */
#define TAG_VIDEOLOSS 0x05
#define TAG_MOTION 0x06
#define TAG_SEARCH_COMPLETE 0x0D
#define TAG_MODE 0x0E
#define TAG_PLAY_TIME 0x10
#define TAG_EXPORT_FRAME 0x11
#define TAG_EXPORT_END 0x12

/* Error codes (021 Command maps them onto evAPIExceptionType). */
#define ERR_DEFAULT -1
#define ERR_OPEN -2
#define ERR_LOGIN -3
#define ERR_SELECT -4
#define ERR_TIMEOUT -5

#define MAX_REC 16
#define MAX_CONN 256
#define MAX_CAM 16
#define MAX_PRESET 32
#define MAX_TRIG 64
#define MAX_SEG 256
#define MAX_EVT 64

typedef struct { unsigned int camera; long long utc; } evapi_payload;
typedef int (*evapi_callback)(int param, int value, evapi_payload *payload, unsigned int length);

typedef struct { int param, value; evapi_payload payload; } event_t;
typedef struct { int id; char name[64]; } preset_t;
typedef struct { unsigned int cam; long long start, end; /* end 0 = still recording */ int trig; int conn; } segment_t;

typedef struct {
    unsigned int id; char name[48]; int ptz, digital_type;
    int pan, tilt, zoom, pan_speed, tilt_speed, zoom_speed;
    preset_t presets[MAX_PRESET]; int npresets, next_preset, last_goto;
} camera_t;

typedef struct {
    int id; char name[64]; int high; int linked; unsigned int cam; int pre, post; int sets;
} trigger_t;

typedef struct {
    int used; char ip[64]; int port; char version[16];
    camera_t cams[MAX_CAM]; int ncams;
    trigger_t trigs[MAX_TRIG]; int ntrigs, next_trig;
    segment_t segs[MAX_SEG]; int nsegs;
    event_t backlog[MAX_EVT]; int nbacklog;
    int drops;
} recorder_t;

typedef struct {
    int used, gen, closed; recorder_t *rec; int drops; int socket;
    event_t q[MAX_EVT]; int nq;
    unsigned int play_cam; long long play_start, play_end; double play_pos; int play_speed, playing; double play_tick;
    int export_total; long long window;
} conn_t;

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static recorder_t recs[MAX_REC];
static conn_t conns[MAX_CONN];
static int next_socket = 3;
static long events_offset = 0;

static double now_s(void) { struct timeval tv; gettimeofday(&tv, NULL); return tv.tv_sec + tv.tv_usec / 1e6; }

static void logf_(const recorder_t *r, const char *fmt, ...)
{
    const char *dest = getenv("EVAPICWRAP_LOG");
    if (!dest || !*dest) return;
    FILE *f = strcmp(dest, "-") == 0 ? stderr : fopen(dest, "a");
    if (!f) return;
    va_list ap; va_start(ap, fmt);
    fprintf(f, "evapicwrap %s:%d ", r ? r->ip : "-", r ? r->port : 0);
    vfprintf(f, fmt, ap); fputc('\n', f);
    va_end(ap);
    if (f != stderr) fclose(f); else fflush(f);
}

static void copy_out(char *buf, int len, const char *s)
{
    if (!buf || len <= 0) return;
    strncpy(buf, s, (size_t)len - 1); buf[len - 1] = 0;
}

static recorder_t *find_rec(const char *ip, int port, int create)
{
    int i;
    for (i = 0; i < MAX_REC; i++)
        if (recs[i].used && recs[i].port == port && strcmp(recs[i].ip, ip) == 0) return &recs[i];
    if (!create) return NULL;
    for (i = 0; i < MAX_REC; i++) {
        if (!recs[i].used) {
            recorder_t *r = &recs[i]; int c;
            memset(r, 0, sizeof *r);
            r->used = 1; copy_out(r->ip, sizeof r->ip, ip); r->port = port;
            copy_out(r->version, sizeof r->version, "4.2");
            r->ncams = 4;
            for (c = 0; c < r->ncams; c++) {
                r->cams[c].id = (unsigned int)(c + 1);
                snprintf(r->cams[c].name, sizeof r->cams[c].name, "Camera %d", c + 1);
                r->cams[c].ptz = c % 2; r->cams[c].next_preset = 1; r->cams[c].last_goto = -1;
                r->cams[c].pan_speed = r->cams[c].tilt_speed = r->cams[c].zoom_speed = 31;
            }
            return r;
        }
    }
    return NULL;
}

static conn_t *get_conn(int h)
{
    int slot = h & 0xFFF;
    if (h < 0 || slot >= MAX_CONN) return NULL;
    if (!conns[slot].used || conns[slot].closed || conns[slot].gen != (h >> 12)) return NULL;
    return &conns[slot];
}

static camera_t *find_cam(recorder_t *r, unsigned int id)
{
    int i;
    for (i = 0; i < r->ncams; i++) if (r->cams[i].id == id) return &r->cams[i];
    return NULL;
}

static trigger_t *find_trig(recorder_t *r, int id)
{
    int i;
    for (i = 0; i < r->ntrigs; i++) if (r->trigs[i].id == id) return &r->trigs[i];
    return NULL;
}

static void push_event(recorder_t *r, int param, int value, unsigned int cam, long long utc)
{
    event_t e; int i, delivered = 0;
    e.param = param; e.value = value; e.payload.camera = cam; e.payload.utc = utc;
    for (i = 0; i < MAX_CONN; i++) {
        conn_t *c = &conns[i];
        if (c->used && !c->closed && c->rec == r && c->nq < MAX_EVT) { c->q[c->nq++] = e; delivered = 1; }
    }
    if (!delivered && r->nbacklog < MAX_EVT) r->backlog[r->nbacklog++] = e;
    logf_(r, "event queued tag=%d value=%d camera=%u", param, value, cam);
}

/* Reads the lines appended to EVAPICWRAP_EVENTS since the last read and queues them. */
static void read_events_file(void)
{
    const char *path = getenv("EVAPICWRAP_EVENTS");
    FILE *f; char line[256];
    if (!path || !*path || !(f = fopen(path, "r"))) return;
    fseek(f, 0, SEEK_END);
    if (ftell(f) < events_offset) events_offset = 0;
    fseek(f, events_offset, SEEK_SET);
    while (fgets(line, sizeof line, f)) {
        char ip[64], tag[32]; int port, value, param; unsigned int cam; long age = 0; recorder_t *r;
        if (!strchr(line, '\n')) break;
        events_offset = ftell(f);
        if (sscanf(line, "%63s %d %31s %d %u %ld", ip, &port, tag, &value, &cam, &age) < 5) continue;
        if (strcmp(tag, "motion") == 0) param = TAG_MOTION;
        else if (strcmp(tag, "videoloss") == 0) param = TAG_VIDEOLOSS;
        else if (strcmp(tag, "mode") == 0) param = TAG_MODE;
        else param = atoi(tag);
        if ((r = find_rec(ip, port, 1))) push_event(r, param, value, cam, (long long)time(NULL) - age);
    }
    fclose(f);
}

int evapi_open(const char *ip, short port, const char *user, const char *password)
{
    recorder_t *r; int i;
    pthread_mutex_lock(&mu);
    if (!ip || !*ip || port <= 0 || !(r = find_rec(ip, port, 1))) { pthread_mutex_unlock(&mu); return ERR_OPEN; }
    if (!user || !*user || !password) { logf_(r, "login refused user=%s", user ? user : ""); pthread_mutex_unlock(&mu); return ERR_LOGIN; }
    for (i = 0; i < MAX_CONN; i++) {
        conn_t *c = &conns[i];
        if (!c->used) {
            int gen = (c->gen + 1) & 0x7FFFF;
            memset(c, 0, sizeof *c);
            c->used = 1; c->gen = gen; c->rec = r; c->drops = r->drops; c->socket = next_socket++;
            memcpy(c->q, r->backlog, sizeof(event_t) * (size_t)r->nbacklog); c->nq = r->nbacklog; r->nbacklog = 0;
            read_events_file();
            logf_(r, "connection %d opened user=%s", (gen << 12) | i, user);
            pthread_mutex_unlock(&mu);
            return (gen << 12) | i;
        }
    }
    pthread_mutex_unlock(&mu);
    return ERR_OPEN;
}

int evapi_close(int h)
{
    conn_t *c; int i;
    pthread_mutex_lock(&mu);
    if ((c = get_conn(h))) {
        for (i = 0; i < c->rec->nsegs; i++)
            if (c->rec->segs[i].conn == h && c->rec->segs[i].end == 0) c->rec->segs[i].end = (long long)time(NULL);
        c->closed = 1; c->used = 0;
    }
    pthread_mutex_unlock(&mu);
    return 0;
}

/* The socket number, or -1 once the recorder dropped the connection. */
int evapi_get_socket(int h)
{
    conn_t *c; int s = -1;
    pthread_mutex_lock(&mu);
    if ((c = get_conn(h)) && c->drops == c->rec->drops) s = c->socket;
    pthread_mutex_unlock(&mu);
    return s;
}

#define BEGIN(h) conn_t *c; recorder_t *r; pthread_mutex_lock(&mu); \
    if (!(c = get_conn(h))) { pthread_mutex_unlock(&mu); return ERR_DEFAULT; } \
    if (c->drops != c->rec->drops) { pthread_mutex_unlock(&mu); return ERR_SELECT; } r = c->rec; (void)r;
#define END(v) do { int v_ = (v); pthread_mutex_unlock(&mu); return v_; } while (0)

int evapi_get_server_version(int h, char *buf, int len) { BEGIN(h) copy_out(buf, len, r->version); END(0); }

/* Waits up to timeout_ms for queued events (and playback time) and hands each to cb. */
int evapi_select(int h, int timeout_ms, evapi_callback cb)
{
    event_t out[MAX_EVT]; int n = 0, i; double until = now_s() + timeout_ms / 1000.0;
    for (;;) {
        BEGIN(h)
        read_events_file();
        if (c->playing) {
            double t = now_s();
            c->play_pos += (t - c->play_tick) * c->play_speed / 100.0; c->play_tick = t;
            if (c->play_pos >= (double)c->play_end) { c->play_pos = (double)c->play_end; c->playing = 0; }
            if (c->play_speed > 0 && c->nq < MAX_EVT) {
                event_t e; e.param = TAG_PLAY_TIME; e.value = c->play_speed;
                e.payload.camera = c->play_cam; e.payload.utc = (long long)c->play_pos; c->q[c->nq++] = e;
            }
            if (!c->playing && c->nq < MAX_EVT) {
                event_t e; e.param = TAG_SEARCH_COMPLETE; e.value = 0;
                e.payload.camera = c->play_cam; e.payload.utc = c->play_end; c->q[c->nq++] = e;
            }
        }
        if (c->nq > 0 || now_s() >= until) {
            n = c->nq; memcpy(out, c->q, sizeof(event_t) * (size_t)n); c->nq = 0;
            pthread_mutex_unlock(&mu);
            break;
        }
        pthread_mutex_unlock(&mu);
        usleep(20000);
    }
    for (i = 0; i < n; i++) if (cb) cb(out[i].param, out[i].value, &out[i].payload, (unsigned int)sizeof(evapi_payload));
    return n;
}

int evapi_num_cameras(int h) { BEGIN(h) END(r->ncams); }
int evapi_get_camera_id(int h, unsigned int index) { BEGIN(h) END(index < (unsigned int)r->ncams ? (int)r->cams[index].id : ERR_DEFAULT); }
int evapi_get_camera_name(int h, unsigned int cam, char *buf, int len)
{
    camera_t *k; BEGIN(h)
    if (!(k = find_cam(r, cam))) END(ERR_DEFAULT);
    copy_out(buf, len, k->name); END(0);
}

/* axis 0 pan, 1 tilt, 2 zoom; direction -1, 0 (stop), 1. */
int evapi_ptz_move(int h, unsigned int cam, int axis, int direction)
{
    camera_t *k; BEGIN(h)
    if (!(k = find_cam(r, cam)) || !k->ptz || axis < 0 || axis > 2) END(ERR_DEFAULT);
    *(axis == 0 ? &k->pan : axis == 1 ? &k->tilt : &k->zoom) = direction < 0 ? -1 : direction > 0 ? 1 : 0;
    logf_(r, "PTZ camera=%u axis=%d direction=%d", cam, axis, direction);
    END(0);
}

int evapi_ptz_set_speed(int h, unsigned int cam, int axis, int speed)
{
    camera_t *k; BEGIN(h)
    if (!(k = find_cam(r, cam)) || axis < 0 || axis > 2 || speed < 0) END(ERR_DEFAULT);
    *(axis == 0 ? &k->pan_speed : axis == 1 ? &k->tilt_speed : &k->zoom_speed) = speed;
    END(0);
}

int evapi_is_ptz_enabled(int h, unsigned int cam) { camera_t *k; BEGIN(h) k = find_cam(r, cam); END(k ? k->ptz : ERR_DEFAULT); }
int evapi_get_digital_ptz_type(int h, unsigned int cam) { camera_t *k; BEGIN(h) k = find_cam(r, cam); END(k ? k->digital_type : ERR_DEFAULT); }

/* A digital PTZ camera is a new camera cut from the source camera's picture; returns its id. */
int evapi_create_digital_ptz_camera(int h, unsigned int cam, int type)
{
    camera_t *k, *n; BEGIN(h)
    if (!(k = find_cam(r, cam)) || r->ncams >= MAX_CAM) END(ERR_DEFAULT);
    n = &r->cams[r->ncams];
    memset(n, 0, sizeof *n);
    n->id = r->cams[r->ncams - 1].id + 1; n->ptz = 1; n->digital_type = type; n->next_preset = 1; n->last_goto = -1;
    { char src[24]; copy_out(src, sizeof src, k->name); snprintf(n->name, sizeof n->name, "%s digital PTZ %d", src, type); }
    r->ncams++;
    END((int)n->id);
}

int evapi_num_ptz_presets(int h, unsigned int cam) { camera_t *k; BEGIN(h) k = find_cam(r, cam); END(k ? k->npresets : ERR_DEFAULT); }
int evapi_get_ptz_preset_id(int h, unsigned int cam, unsigned int index)
{
    camera_t *k; BEGIN(h)
    if (!(k = find_cam(r, cam)) || index >= (unsigned int)k->npresets) END(ERR_DEFAULT);
    END(k->presets[index].id);
}

int evapi_get_ptz_preset_name(int h, unsigned int cam, unsigned int id, char *buf, int len)
{
    camera_t *k; int i; BEGIN(h)
    if (!(k = find_cam(r, cam))) END(ERR_DEFAULT);
    for (i = 0; i < k->npresets; i++) if (k->presets[i].id == (int)id) { copy_out(buf, len, k->presets[i].name); END(0); }
    END(ERR_DEFAULT);
}

int evapi_ptz_create_preset(int h, unsigned int cam, const char *name)
{
    camera_t *k; BEGIN(h)
    if (!(k = find_cam(r, cam)) || !k->ptz) END(ERR_DEFAULT);
    if (k->npresets >= MAX_PRESET) END(ERR_TIMEOUT);
    k->presets[k->npresets].id = k->next_preset++;
    copy_out(k->presets[k->npresets].name, sizeof k->presets[0].name, name ? name : "");
    logf_(r, "PTZCreatePreset camera=%u id=%d name=%s", cam, k->presets[k->npresets].id, name);
    k->npresets++;
    END(0);
}

/* Stores the camera's current position under an existing preset. */
int evapi_ptz_set_preset(int h, unsigned int cam, int id)
{
    camera_t *k; int i; BEGIN(h)
    if (!(k = find_cam(r, cam))) END(ERR_DEFAULT);
    for (i = 0; i < k->npresets; i++) if (k->presets[i].id == id) { logf_(r, "PTZSetPreset camera=%u id=%d", cam, id); END(0); }
    END(ERR_DEFAULT);
}

int evapi_ptz_delete_preset(int h, unsigned int cam, int id)
{
    camera_t *k; int i; BEGIN(h)
    if (!(k = find_cam(r, cam))) END(ERR_DEFAULT);
    for (i = 0; i < k->npresets; i++) {
        if (k->presets[i].id == id) {
            memmove(&k->presets[i], &k->presets[i + 1], sizeof(preset_t) * (size_t)(k->npresets - i - 1));
            k->npresets--;
            logf_(r, "PTZDeletePreset camera=%u id=%d", cam, id);
            END(0);
        }
    }
    END(ERR_DEFAULT);
}

int evapi_ptz_goto_preset(int h, unsigned int cam, unsigned int id)
{
    camera_t *k; int i; BEGIN(h)
    if (!(k = find_cam(r, cam)) || !k->ptz) END(ERR_DEFAULT);
    for (i = 0; i < k->npresets; i++) {
        if (k->presets[i].id == (int)id) {
            k->last_goto = (int)id;
            logf_(r, "PTZGotoPreset camera=%u preset=%u", cam, id);
            END(0);
        }
    }
    logf_(r, "PTZGotoPreset camera=%u preset=%u refused: no such preset", cam, id);
    END(ERR_DEFAULT);
}

int evapi_num_soft_triggers(int h) { BEGIN(h) END(r->ntrigs); }
int evapi_get_soft_trigger_id(int h, unsigned int index) { BEGIN(h) END(index < (unsigned int)r->ntrigs ? r->trigs[index].id : ERR_DEFAULT); }
int evapi_get_soft_trigger_name(int h, unsigned int id, char *buf, int len)
{
    trigger_t *t; BEGIN(h)
    if (!(t = find_trig(r, (int)id))) END(ERR_DEFAULT);
    copy_out(buf, len, t->name); END(0);
}

int evapi_create_soft_trigger(int h, const char *name)
{
    trigger_t *t; BEGIN(h)
    if (!name || !*name || r->ntrigs >= MAX_TRIG) END(ERR_DEFAULT);
    t = &r->trigs[r->ntrigs++];
    memset(t, 0, sizeof *t);
    t->id = r->next_trig++; copy_out(t->name, sizeof t->name, name);
    logf_(r, "CreateSoftTrigger id=%d name=%s", t->id, name);
    END(0);
}

int evapi_delete_soft_trigger(int h, int id)
{
    int i; BEGIN(h)
    for (i = 0; i < r->ntrigs; i++) {
        if (r->trigs[i].id == id) {
            memmove(&r->trigs[i], &r->trigs[i + 1], sizeof(trigger_t) * (size_t)(r->ntrigs - i - 1));
            r->ntrigs--;
            logf_(r, "DeleteSoftTrigger id=%d", id);
            END(0);
        }
    }
    END(ERR_DEFAULT);
}

int evapi_link_recording(int h, int id, unsigned int cam, int pre, int post, int enable)
{
    trigger_t *t; BEGIN(h)
    if (!(t = find_trig(r, id)) || !find_cam(r, cam) || pre < 0 || post < 0) END(ERR_DEFAULT);
    t->linked = enable != 0; t->cam = cam; t->pre = pre; t->post = post;
    logf_(r, "LinkRecording id=%d camera=%u pre=%d post=%d enable=%d", id, cam, pre, post, enable);
    END(0);
}

/* High starts a recording of the linked camera from pre seconds back; low ends it post seconds on. */
int evapi_set_soft_trigger(int h, int id, int state)
{
    trigger_t *t; int i; long long now = (long long)time(NULL); BEGIN(h)
    if (!(t = find_trig(r, id))) END(ERR_DEFAULT);
    state = state != 0;
    if (t->linked && state && !t->high && r->nsegs < MAX_SEG) {
        segment_t s; s.cam = t->cam; s.start = now - t->pre; s.end = 0; s.trig = id; s.conn = -1;
        r->segs[r->nsegs++] = s;
    }
    if (!state && t->high)
        for (i = 0; i < r->nsegs; i++) if (r->segs[i].trig == id && r->segs[i].end == 0) r->segs[i].end = now + t->post;
    if (state != t->high) logf_(r, "SetSoftTrigger id=%d name=%s state=%d", id, t->name, state);
    t->high = state; t->sets++;
    END(0);
}

/* No window is drawn: the handle only names the connection's video area. */
int evapi_create_window(int h, long long parent, unsigned int id) { BEGIN(h) c->window = parent * 65536 + id; END((int)(c->window & 0x7FFFFFFF)); }

/* Live video is recorded by the recorder while it is streamed. */
int evapi_stream_camera(int h, unsigned int cam)
{
    BEGIN(h)
    if (!find_cam(r, cam)) END(ERR_DEFAULT);
    if (r->nsegs < MAX_SEG) {
        segment_t s; s.cam = cam; s.start = (long long)time(NULL); s.end = 0; s.trig = -1; s.conn = h;
        r->segs[r->nsegs++] = s;
    }
    logf_(r, "StreamCamera camera=%u", cam);
    END(0);
}

/* Narrows [start, end] to the recorded video of the camera inside it; returns the number of
 * recordings found (0: none) and starts playing at normal speed. */
int evapi_search_camera(int h, unsigned int cam, long long *start, long long *end)
{
    int i, n = 0; long long lo = 0, hi = 0, now = (long long)time(NULL); BEGIN(h)
    for (i = 0; i < r->nsegs; i++) {
        segment_t *s = &r->segs[i]; long long se = s->end ? s->end : now;
        if (s->cam != cam || se < *start || s->start > *end) continue;
        if (!n || s->start < lo) lo = s->start;
        if (!n || se > hi) hi = se;
        n++;
    }
    if (n) {
        if (lo > *start) *start = lo;
        if (hi < *end) *end = hi;
        c->play_cam = cam; c->play_start = *start; c->play_end = *end; c->play_pos = (double)*start;
        c->play_speed = 100; c->playing = 1; c->play_tick = now_s();
    }
    logf_(r, "SearchCamera camera=%u found=%d", cam, n);
    END(n);
}

int evapi_set_play_speed(int h, int speed)
{
    BEGIN(h)
    if (!c->play_end || speed < 0) END(ERR_DEFAULT);
    if (c->playing) c->play_pos += (now_s() - c->play_tick) * c->play_speed / 100.0;
    c->play_tick = now_s(); c->play_speed = speed; c->playing = c->play_pos < (double)c->play_end;
    END(0);
}

int evapi_export_total_count(int h) { BEGIN(h) END(c->export_total); }

/* Writes one frame line per recorded second of the camera in [start, end] to path, reporting each
 * frame and the end through cb. */
int evapi_export_search(int h, const char *path, int file_type, unsigned int cam, long long start, long long end, evapi_callback cb)
{
    FILE *f; long long t, s = start, e = end; int total, n; evapi_payload p;
    if (evapi_search_camera(h, cam, &s, &e) <= 0) return ERR_DEFAULT;
    total = (int)(e - s); if (total > 300) total = 300; if (total < 1) total = 1;
    { BEGIN(h) c->export_total = total; c->playing = 0; logf_(r, "ExportSearch camera=%u frames=%d file=%s", cam, total, path ? path : ""); pthread_mutex_unlock(&mu); }
    if (!path || !(f = fopen(path, "w"))) return ERR_DEFAULT;
    fprintf(f, "evapicwrap stand-in export: camera %u, %s, %lld to %lld\n", cam, file_type == 2 ? "AVI" : "PS", s, e);
    for (n = 0, t = s; n < total; n++, t++) {
        fprintf(f, "frame %d %lld\n", n + 1, t);
        p.camera = cam; p.utc = t;
        if (cb) cb(TAG_EXPORT_FRAME, n + 1, &p, (unsigned int)sizeof p);
        usleep(2000);
    }
    fclose(f);
    p.camera = cam; p.utc = e;
    if (cb) cb(TAG_EXPORT_END, total, &p, (unsigned int)sizeof p);
    return 0;
}

/* ---- control of the simulated recorders (tests, runs) ---- */

int evapi_standin_queue_event(const char *ip, int port, int param, int value, unsigned int cam, long long utc)
{
    recorder_t *r; pthread_mutex_lock(&mu);
    if ((r = find_rec(ip, port, 1))) push_event(r, param, value, cam, utc ? utc : (long long)time(NULL));
    pthread_mutex_unlock(&mu);
    return r ? 0 : ERR_DEFAULT;
}

int evapi_standin_set_version(const char *ip, int port, const char *version)
{
    recorder_t *r; pthread_mutex_lock(&mu);
    if ((r = find_rec(ip, port, 1))) copy_out(r->version, sizeof r->version, version);
    pthread_mutex_unlock(&mu);
    return r ? 0 : ERR_DEFAULT;
}

/* Drops every open connection to the recorder: their sockets read -1 and their calls fail. */
int evapi_standin_drop(const char *ip, int port)
{
    recorder_t *r; pthread_mutex_lock(&mu);
    if ((r = find_rec(ip, port, 0))) r->drops++;
    pthread_mutex_unlock(&mu);
    return r ? 0 : ERR_DEFAULT;
}

/* Text lines describing the recorder: "version V", "trigger ID NAME high=H linked=L camera=C
 * pre=P post=Q sets=N", "goto CAMERA PRESET", "recording CAMERA START END". */
int evapi_standin_state(const char *ip, int port, char *buf, int len)
{
    recorder_t *r; int i, o = 0;
    if (!buf || len <= 0) return ERR_DEFAULT;
    buf[0] = 0;
    pthread_mutex_lock(&mu);
    if ((r = find_rec(ip, port, 0))) {
        int open = 0;
        for (i = 0; i < MAX_CONN; i++) if (conns[i].used && conns[i].rec == r) open++;
        o += snprintf(buf + o, (size_t)(len - o), "version %s\nconnections %d\n", r->version, open);
        for (i = 0; i < r->ntrigs && o < len; i++) {
            trigger_t *t = &r->trigs[i];
            o += snprintf(buf + o, (size_t)(len - o), "trigger %d %s high=%d linked=%d camera=%u pre=%d post=%d sets=%d\n",
                          t->id, t->name, t->high, t->linked, t->cam, t->pre, t->post, t->sets);
        }
        for (i = 0; i < r->ncams && o < len; i++)
            if (r->cams[i].last_goto >= 0) o += snprintf(buf + o, (size_t)(len - o), "goto %u %d\n", r->cams[i].id, r->cams[i].last_goto);
        for (i = 0; i < r->nsegs && o < len; i++)
            o += snprintf(buf + o, (size_t)(len - o), "recording %u %lld %lld\n", r->segs[i].cam, r->segs[i].start, r->segs[i].end);
    }
    pthread_mutex_unlock(&mu);
    return r ? 0 : ERR_DEFAULT;
}

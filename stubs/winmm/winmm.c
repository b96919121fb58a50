/* Stand-in for the winmm waveOut calls NAudio's WaveOutEvent makes (Mono has no winmm): a sound card
   without a speaker. Each opened device plays the buffers written to it in order, one after another:
   a buffer is held for the time its bytes last at the wave format's byte rate, then its header is
   marked done and the callback event is set, so the player pulls samples at a sound card's pace.
   The callback event is a Mono wait handle, set through the runtime's own SetEvent from a thread
   attached to the runtime.
   Build: gcc -shared -fPIC -o libwinmmstub.so winmm.c -lpthread */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <time.h>

enum { MMSYSERR_INVALHANDLE = 5, WHDR_DONE = 1, WHDR_PREPARED = 2, WHDR_INQUEUE = 0x10, CALLBACK_TYPEMASK = 0x70000, CALLBACK_EVENT = 0x50000 };

typedef struct wavehdr {
    char *lpData;
    uint32_t dwBufferLength, dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags, dwLoops;
    struct wavehdr *lpNext;
    uintptr_t reserved;
} WAVEHDR;

typedef struct {
    uint16_t wFormatTag, nChannels;
    uint32_t nSamplesPerSec, nAvgBytesPerSec;
    uint16_t nBlockAlign, wBitsPerSample, cbSize;
} __attribute__((packed)) WAVEFORMATEX;

typedef struct device {
    uintptr_t handle;
    struct device *next;       /* the next open device */
    pthread_t thread;
    pthread_mutex_t lock;
    pthread_cond_t wake;
    WAVEHDR *head, *tail;      /* buffers waiting to be played, linked through lpNext */
    uint32_t bytesPerSec;
    void *event;               /* wait handle to set when a buffer is done, or 0 */
    int closing;
} device;

/* Open devices. A handle is a number given once, so a call with a closed device's handle finds
   nothing and answers MMSYSERR_INVALHANDLE, as winmm does. Each call finds its device and works on
   it under this lock; waveOutClose takes the device out of the list first, then stops its player. */
static pthread_mutex_t open_lock = PTHREAD_MUTEX_INITIALIZER;
static device *open_devices;
static uintptr_t last_handle;

static device *find(uintptr_t handle)
{
    device *d = open_devices;
    while (d && d->handle != handle)
        d = d->next;
    return d;
}

/* The runtime's SetEvent, looked up once through the embedding calls of the running mono. */
extern void *mono_threads_attach_coop(void *domain, void **dummy);
extern void mono_threads_detach_coop(void *cookie, void **dummy);
extern void *mono_get_corlib(void);
extern void *mono_class_from_name(void *image, const char *name_space, const char *name);
extern void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
extern void *mono_lookup_internal_call(void *method);
static unsigned char (*SetEvent)(void *event);

static void done(device *d, WAVEHDR *h)
{
    h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
    if (d->event) {
        void *dummy, *cookie;
        pthread_mutex_unlock(&d->lock);
        cookie = mono_threads_attach_coop(0, &dummy);
        SetEvent(d->event);
        mono_threads_detach_coop(cookie, &dummy);
        pthread_mutex_lock(&d->lock);
    }
}

static void *play(void *arg)
{
    device *d = arg;
    struct timespec end;
    int idle = 1;
    pthread_mutex_lock(&d->lock);
    while (!d->closing) {
        if (!d->head) {
            idle = 1;
            pthread_cond_wait(&d->wake, &d->lock);
            continue;
        }
        /* The buffer at the head ends its duration after the previous one ends, or after now when
           the card was idle. */
        WAVEHDR *h = d->head;
        if (idle)
            clock_gettime(CLOCK_MONOTONIC, &end);
        idle = 0;
        int64_t ns = (int64_t)h->dwBufferLength * 1000000000 / d->bytesPerSec;
        end.tv_sec += (end.tv_nsec + ns) / 1000000000;
        end.tv_nsec = (end.tv_nsec + ns) % 1000000000;
        while (!d->closing && d->head == h && pthread_cond_timedwait(&d->wake, &d->lock, &end) == 0)
            ;
        if (d->head == h) {
            d->head = h->lpNext;
            if (!d->head)
                d->tail = 0;
            done(d, h);
        }
    }
    pthread_mutex_unlock(&d->lock);
    return 0;
}

int waveOutOpen(uintptr_t *phwo, uintptr_t uDeviceID, const WAVEFORMATEX *pwfx, uintptr_t dwCallback, uintptr_t dwInstance, uint32_t fdwOpen)
{
    device *d = calloc(1, sizeof(device));
    pthread_condattr_t attr;
    pthread_mutex_init(&d->lock, 0);
    pthread_condattr_init(&attr);
    pthread_condattr_setclock(&attr, CLOCK_MONOTONIC);
    pthread_cond_init(&d->wake, &attr);
    pthread_condattr_destroy(&attr);
    d->bytesPerSec = pwfx->nAvgBytesPerSec;
    if (!SetEvent) {
        void *dummy, *cookie = mono_threads_attach_coop(0, &dummy);
        SetEvent = mono_lookup_internal_call(mono_class_get_method_from_name(mono_class_from_name(mono_get_corlib(), "System.Threading", "NativeEventCalls"), "SetEvent_internal", 1));
        mono_threads_detach_coop(cookie, &dummy);
    }
    if ((fdwOpen & CALLBACK_TYPEMASK) == CALLBACK_EVENT)
        d->event = (void *)dwCallback;
    pthread_create(&d->thread, 0, play, d);
    pthread_mutex_lock(&open_lock);
    d->handle = ++last_handle;
    d->next = open_devices;
    open_devices = d;
    *phwo = d->handle;
    pthread_mutex_unlock(&open_lock);
    return 0;
}

int waveOutPrepareHeader(uintptr_t hwo, WAVEHDR *h, uint32_t size)
{
    pthread_mutex_lock(&open_lock);
    device *d = find(hwo);
    if (d)
        h->dwFlags |= WHDR_PREPARED;
    pthread_mutex_unlock(&open_lock);
    return d ? 0 : MMSYSERR_INVALHANDLE;
}

/* A header handed back leaves the queue, so the card no longer writes to it. */
int waveOutUnprepareHeader(uintptr_t hwo, WAVEHDR *h, uint32_t size)
{
    pthread_mutex_lock(&open_lock);
    device *d = find(hwo);
    if (d) {
        WAVEHDR **p = &d->head, *last = 0;
        pthread_mutex_lock(&d->lock);
        while (*p && *p != h) {
            last = *p;
            p = &last->lpNext;
        }
        if (*p) {
            *p = h->lpNext;
            if (d->tail == h)
                d->tail = last;
        }
        h->dwFlags &= ~(WHDR_PREPARED | WHDR_INQUEUE);
        pthread_mutex_unlock(&d->lock);
    }
    pthread_mutex_unlock(&open_lock);
    return d ? 0 : MMSYSERR_INVALHANDLE;
}

int waveOutWrite(uintptr_t hwo, WAVEHDR *h, uint32_t size)
{
    pthread_mutex_lock(&open_lock);
    device *d = find(hwo);
    if (d) {
        pthread_mutex_lock(&d->lock);
        h->dwFlags = (h->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
        h->lpNext = 0;
        if (d->tail)
            d->tail->lpNext = h;
        else
            d->head = h;
        d->tail = h;
        pthread_cond_signal(&d->wake);
        pthread_mutex_unlock(&d->lock);
    }
    pthread_mutex_unlock(&open_lock);
    return d ? 0 : MMSYSERR_INVALHANDLE;
}

/* Stops playing: every queued buffer is marked done at once. */
int waveOutReset(uintptr_t hwo)
{
    pthread_mutex_lock(&open_lock);
    device *d = find(hwo);
    if (d) {
        pthread_mutex_lock(&d->lock);
        while (d->head) {
            WAVEHDR *h = d->head;
            d->head = h->lpNext;
            done(d, h);
        }
        d->tail = 0;
        pthread_cond_signal(&d->wake);
        pthread_mutex_unlock(&d->lock);
    }
    pthread_mutex_unlock(&open_lock);
    return d ? 0 : MMSYSERR_INVALHANDLE;
}

int waveOutClose(uintptr_t hwo)
{
    device **p = &open_devices, *d;
    pthread_mutex_lock(&open_lock);
    while (*p && (*p)->handle != hwo)
        p = &(*p)->next;
    d = *p;
    if (d)
        *p = d->next;
    pthread_mutex_unlock(&open_lock);
    if (!d)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&d->lock);
    d->closing = 1;
    pthread_cond_signal(&d->wake);
    pthread_mutex_unlock(&d->lock);
    pthread_join(d->thread, 0);
    pthread_cond_destroy(&d->wake);
    pthread_mutex_destroy(&d->lock);
    free(d);
    return 0;
}

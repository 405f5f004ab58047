/*
 * Stand-in for the C runtime and Win32 calls of the module (see snmp_pp.h): the low-memory
 * arena behind new and delete, pointer encoding, critical sections and the shared defaults.
 */
#define _GNU_SOURCE
#include "snmp_pp.h"
#include <math.h>
#include <pthread.h>
#include <sched.h>
#include <stdio.h>
#include <sys/mman.h>
#include <time.h>

/*
 * The module keeps native addresses in 4-byte slots, so every block comes from memory below
 * 2 GiB. Freed blocks go on a free list by size (in 16-byte steps) and are reused.
 */
#define ARENA_CHUNK (16u << 20)
#define SIZE_CLASSES 256
#define LOW_LIMIT ((uintptr_t)1 << 31)

static pthread_mutex_t arena_lock = PTHREAD_MUTEX_INITIALIZER;
static u8 *arena_next, *arena_end;
static void *free_lists[SIZE_CLASSES];

static void *map_low(size_t size)
{
#ifdef MAP_32BIT
    void *p = mmap(NULL, size, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0);
#else
    static uintptr_t hint = 0x10000000;
    void *p = mmap((void *)hint, size, PROT_READ | PROT_WRITE,
                   MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
    if (p != MAP_FAILED)
        hint += size;
#endif
    if (p == MAP_FAILED)
        return NULL;
    if ((uintptr_t)p + size > LOW_LIMIT) {
        munmap(p, size);
        return NULL;
    }
    return p;
}

/* A block starts with a 16-byte header holding its size class; the caller's bytes follow. */
static void *arena_alloc(unsigned size)
{
    size_t units = ((size_t)size + 15) / 16 + (size ? 1 : 2);
    u8 *block = NULL;
    pthread_mutex_lock(&arena_lock);
    if (units < SIZE_CLASSES && free_lists[units]) {
        block = free_lists[units];
        free_lists[units] = *(void **)(block + 16);
    } else {
        size_t bytes = units * 16;
        if (arena_next == NULL || (size_t)(arena_end - arena_next) < bytes) {
            size_t chunk = bytes > ARENA_CHUNK ? bytes : ARENA_CHUNK;
            arena_next = map_low(chunk);
            arena_end = arena_next ? arena_next + chunk : NULL;
        }
        if (arena_next) {
            block = arena_next;
            arena_next += bytes;
        }
    }
    pthread_mutex_unlock(&arena_lock);
    if (!block)
        return NULL;
    AT(block, 0, size_t) = units;
    memset(block + 16, 0, size);
    return block + 16;
}

static void arena_free(void *p)
{
    u8 *block = (u8 *)p - 16;
    size_t units = AT(block, 0, size_t);
    if (units >= SIZE_CLASSES)
        return;
    pthread_mutex_lock(&arena_lock);
    *(void **)p = free_lists[units];
    free_lists[units] = block;
    pthread_mutex_unlock(&arena_lock);
}

void *new(unsigned size) { return arena_alloc(size); }
void delete(void *p) { if (p) arena_free(p); }
void *NewArray(unsigned size) { return arena_alloc(size); }
void DeleteArray(void *p) { if (p) arena_free(p); }
void OnAllocationFailure(void) { }

long long _time64(long long *t)
{
    long long now = (long long)time(NULL);
    if (t)
        *t = now;
    return now;
}

double _hypot(double x, double y) { return hypot(x, y); }

static const uintptr_t pointer_cookie = (uintptr_t)0x5deece66dULL;
void *EncodePointer(void *p) { return (void *)((uintptr_t)p ^ pointer_cookie); }
void *DecodePointer(void *p) { return (void *)((uintptr_t)p ^ pointer_cookie); }

void _cexit(void) { fflush(NULL); }

void __ExceptionPtrCopy(void *dst, const void *src) { memcpy(dst, src, 8); }

/* std::exception: its text at +4, freed when the flag at +8 is set. */
void ExceptionDtor(void *e)
{
    if (AT(e, 8, u8))
        delete(P32(e, 4));
    SETP32(e, 4, NULL);
    AT(e, 8, u8) = 0;
}

/* A recursive lock within the 24 bytes of a critical section: lock word, depth, owner. */
void InitializeCriticalSection(void *cs) { memset(cs, 0, 24); }
void DeleteCriticalSection(void *cs) { memset(cs, 0, 24); }

void EnterCriticalSection(void *cs)
{
    unsigned long self = (unsigned long)pthread_self();
    if (__atomic_load_n(&AT(cs, 8, unsigned long), __ATOMIC_ACQUIRE) == self) {
        AT(cs, 4, int)++;
        return;
    }
    int unlocked = 0;
    while (!__atomic_compare_exchange_n(&AT(cs, 0, int), &unlocked, 1, 0, __ATOMIC_ACQUIRE, __ATOMIC_RELAXED)) {
        unlocked = 0;
        sched_yield();
    }
    __atomic_store_n(&AT(cs, 8, unsigned long), self, __ATOMIC_RELEASE);
    AT(cs, 4, int) = 1;
}

void LeaveCriticalSection(void *cs)
{
    if (--AT(cs, 4, int) > 0)
        return;
    __atomic_store_n(&AT(cs, 8, unsigned long), 0, __ATOMIC_RELEASE);
    __atomic_store_n(&AT(cs, 0, int), 0, __ATOMIC_RELEASE);
}

/* The shared defaults: OctetStr output type, target timeout (hundredths) and retries. */
int default_output_type = 0;
unsigned default_timeout = 100;
int default_retries = 1;

void *DefaultSlot(int which)
{
    switch (which) {
    case 0: return &default_output_type;
    case 1: return &default_timeout;
    default: return &default_retries;
    }
}

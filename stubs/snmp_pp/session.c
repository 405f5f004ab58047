/*
 * Stand-in for the native SNMP library (see snmp_pp.h): targets, variable bindings, PDUs, the
 * SNMPv3 message processing engine and the session.
 */
#include "snmp_pp.h"
#include <errno.h>
#include <netinet/in.h>
#include <sys/socket.h>
#include <unistd.h>

/* Targets (base 100 bytes): valid +4, timeout +8, retries +12, version +16, type +20, address
   +24. CTarget: read community +100, write community +144. UTarget: security name +100, security
   model +144, engine id +148. */
static void target_init(void *c, const void *address, int version, int type)
{
    GenAddressCtorAddress((u8 *)c + 24, address);
    AT(c, 0, int) = 0;
    AT(c, 4, u8) = AT(c, 24 + 17, u8);
    AT(c, 8, unsigned) = default_timeout;
    AT(c, 12, int) = default_retries;
    AT(c, 16, int) = version;
    AT(c, 20, int) = type;
}

static void target_copy(void *c, const void *o)
{
    target_init(c, (const u8 *)o + 24, AT(o, 16, int), AT(o, 20, int));
    memcpy((u8 *)c + 4, (const u8 *)o + 4, 16);
}

void *CTargetCtorCopy(void *c, const void *o)
{
    target_copy(c, o);
    OctetStrCtorCopy((u8 *)c + 100, (const u8 *)o + 100);
    OctetStrCtorCopy((u8 *)c + 144, (const u8 *)o + 144);
    return c;
}

void *CTargetCtorCommunity(void *c, const void *address, const char *read, const char *write)
{
    target_init(c, address, 0, 1);
    OctetStrAssignText(OctetStrCtor((u8 *)c + 100), read);
    OctetStrAssignText(OctetStrCtor((u8 *)c + 144), write);
    return c;
}

void *UTargetCtorCopy(void *c, const void *o)
{
    target_copy(c, o);
    OctetStrCtorCopy((u8 *)c + 100, (const u8 *)o + 100);
    AT(c, 144, int) = AT(o, 144, int);
    OctetStrCtorCopy((u8 *)c + 148, (const u8 *)o + 148);
    return c;
}

void *UTargetCtorName(void *c, const void *address, const char *name, int model)
{
    target_init(c, address, 3, 2);
    OctetStrAssignText(OctetStrCtor((u8 *)c + 100), name);
    AT(c, 144, int) = model;
    OctetStrCtor((u8 *)c + 148);
    return c;
}

/* Vb (36 bytes): Oid +0, value +28 (none when 0), exception status +32. */
void *VbCopyCtor(void *c, const void *o)
{
    OidCtorCopy(c, o);
    SETP32(c, 28, P32(o, 28) ? syntax_clone(P32(o, 28)) : NULL);
    AT(c, 32, int) = AT(o, 32, int);
    return c;
}

void VbDtor(void *c)
{
    OidDtor(c);
    syntax_free(P32(c, 28));
    SETP32(c, 28, NULL);
}

/* Pdu (340 bytes): vbs +4, their capacity +8 and count +12, error status +16, error index +20,
   valid +24, request id +28, type +32, TimeTicks +36, security level +240, message id +244,
   maximum size +248. */
static void pdu_free_vbs(void *c)
{
    uint32_t *vbs = P32(c, 4);
    for (unsigned i = 0; i < AT(c, 12, unsigned); ++i) {
        VbDtor((void *)(uintptr_t)vbs[i]);
        delete((void *)(uintptr_t)vbs[i]);
    }
    DeleteArray(vbs);
    SETP32(c, 4, NULL);
    AT(c, 8, unsigned) = AT(c, 12, unsigned) = 0;
}

void *PduCtor(void *c)
{
    memset(c, 0, 340);
    AT(c, 24, u8) = 1;
    AT(c, 36 + 4, int) = TAG_TIMETICKS;
    AT(c, 36 + 16, u8) = 1;
    AT(c, 240, int) = 1;
    return c;
}

void *PduAppend(void *c, const void *vb)
{
    unsigned count = AT(c, 12, unsigned), capacity = AT(c, 8, unsigned);
    uint32_t *vbs = P32(c, 4);
    void *copy = new(36);
    if (!copy)
        return c;
    if (count == capacity) {
        capacity = capacity ? capacity * 2 : 8;
        uint32_t *grown = NewArray(capacity * 4);
        if (!grown) {
            delete(copy);
            return c;
        }
        memcpy(grown, vbs, count * 4);
        DeleteArray(vbs);
        SETP32(c, 4, vbs = grown);
        AT(c, 8, unsigned) = capacity;
    }
    vbs[count] = (uint32_t)(uintptr_t)VbCopyCtor(copy, vb);
    AT(c, 12, unsigned) = count + 1;
    return c;
}

void *PduAssign(void *c, const void *o)
{
    if (c == o)
        return c;
    pdu_free_vbs(c);
    memcpy((u8 *)c + 16, (const u8 *)o + 16, 340 - 16);
    for (unsigned i = 0; i < AT(o, 12, unsigned); ++i)
        PduAppend(c, (void *)(uintptr_t)((uint32_t *)P32(o, 4))[i]);
    return c;
}

void PduDtor(void *c) { pdu_free_vbs(c); }

/* v3MP (172 bytes): engine id table at +0 (entries +0, count +4: each entry an engine id and a
   host/port, 88 bytes), local engine id +92, USM +168 (its boots at +0). */
void *V3MPCtor(void *mp, const void *engine_id, unsigned boots, int *status)
{
    memset(mp, 0, 172);
    OctetStrCtor((u8 *)mp + 92);
    unsigned length = AT(engine_id, 8, unsigned);
    if (length < 5 || length > 32) {
        *status = -1;
        return mp;
    }
    OctetStrAssign((u8 *)mp + 92, engine_id);
    void *usm = new(4);
    if (usm)
        AT(usm, 0, unsigned) = boots;
    SETP32(mp, 168, usm);
    *status = usm ? 0 : -2;
    return mp;
}

int EngineIdTableAdd(void *table, const void *engine_id, const void *host_port)
{
    unsigned count = AT(table, 4, unsigned), length = AT(host_port, 8, unsigned);
    u8 *entries = P32(table, 0);
    if (!AT(engine_id, 8, unsigned) || !length)
        return -1;
    for (unsigned i = 0; i < count; ++i) {
        u8 *entry = entries + i * 88;
        if (AT(entry + 44, 8, unsigned) == length && !memcmp(P32(entry + 44, 12), P32(host_port, 12), length)) {
            OctetStrAssign(entry, engine_id);
            return 0;
        }
    }
    u8 *grown = NewArray((count + 1) * 88);
    if (!grown)
        return -2;
    memcpy(grown, entries, count * 88);
    OctetStrCtorCopy(grown + count * 88, engine_id);
    OctetStrCtorCopy(grown + count * 88 + 44, host_port);
    DeleteArray(entries);
    SETP32(table, 0, grown);
    AT(table, 4, unsigned) = count + 1;
    return 0;
}

void V3MPDtor(void *mp)
{
    u8 *entries = P32(mp, 0);
    for (unsigned i = 0; i < AT(mp, 4, unsigned); ++i) {
        OctetStrDtor(entries + i * 88);
        OctetStrDtor(entries + i * 88 + 44);
    }
    DeleteArray(entries);
    OctetStrDtor((u8 *)mp + 92);
    delete(P32(mp, 168));
    memset(mp, 0, 172);
}

/* Snmp (292 bytes): the listen address +36, the native block +288 (socket +0, bound port +4).
   The session binds a UDP socket on the port given (0: any) of this machine. */
void *SnmpCtorPort(void *snmp, int *status, unsigned short port, u8 ipv6)
{
    struct sockaddr_in6 address6 = { .sin6_family = AF_INET6, .sin6_port = htons(port) };
    struct sockaddr_in address4 = { .sin_family = AF_INET, .sin_port = htons(port) };
    struct sockaddr *address = ipv6 ? (struct sockaddr *)&address6 : (struct sockaddr *)&address4;
    socklen_t size = ipv6 ? sizeof address6 : sizeof address4;
    memset(snmp, 0, 292);
    int fd = socket(ipv6 ? AF_INET6 : AF_INET, SOCK_DGRAM, 0);
    if (fd < 0 || bind(fd, address, size) != 0 || getsockname(fd, address, &size) != 0) {
        *status = errno == EADDRINUSE ? -21 : -22;
        if (fd >= 0)
            close(fd);
        return snmp;
    }
    IpAddressCtorText((u8 *)snmp + 36, ipv6 ? "::" : "0.0.0.0");
    void *native = new(8);
    AT(native, 0, int) = fd;
    AT(native, 4, int) = ntohs(ipv6 ? address6.sin6_port : address4.sin_port);
    SETP32(snmp, 288, native);
    *status = 0;
    return snmp;
}

/*
 * Stand-in for the native SNMP library (see snmp_pp.h): addresses. Each keeps its kind at +0,
 * its byte count at +16, valid at +17 and its bytes from +18: IPv4 4 or IPv6 16, UDP the IP
 * bytes and the port (high byte first), MAC 6, IPX 4 network and 6 host bytes, IPX socket
 * those 10 and the socket. A GenAddress keeps the address it holds at +68 and mirrors it.
 */
#include "snmp_pp.h"
#include <arpa/inet.h>
#include <ctype.h>
#include <netdb.h>
#include <stdio.h>
#include <stdlib.h>

enum { K_IP = 1, K_UDP, K_MAC, K_IPX, K_IPXSOCK, K_GEN };
static const unsigned kind_size[] = { 0, 240, 324, 148, 152, 232, 76 };

/* UDP adds a port to an IP address, an IPX socket a socket number to an IPX address. */
static int base_kind(int kind) { return kind == K_UDP ? K_IP : kind == K_IPXSOCK ? K_IPX : kind; }

static void *addr_init(void *c, int kind)
{
    memset(c, 0, kind_size[kind]);
    AT(c, 0, int) = kind;
    AT(c, 4, int) = kind == K_IP ? TAG_IPADDR : TAG_OCTETS;
    return c;
}

static void *addr_set(void *c, const u8 *bytes, unsigned count)
{
    memcpy((u8 *)c + 18, bytes, count);
    AT(c, 16, u8) = (u8)count;
    AT(c, 17, u8) = 1;
    return c;
}

/* Builds an address of the given kind from any address of the same family, else invalid. */
static void *addr_from(void *c, int kind, const u8 *src)
{
    addr_init(c, kind);
    if (AT(src, 0, int) == K_GEN)
        src = P32(src, 68);
    if (!src || !AT(src, 17, u8) || base_kind(AT(src, 0, int)) != base_kind(kind))
        return c;
    int src_kind = AT(src, 0, int);
    unsigned count = AT(src, 16, u8) - (src_kind != base_kind(src_kind) ? 2 : 0);
    u8 bytes[50] = { 0 };
    memcpy(bytes, src + 18, count);
    if (kind != base_kind(kind)) {
        if (src_kind == kind)
            memcpy(bytes + count, src + 18 + count, 2);
        count += 2;
    }
    return addr_set(c, bytes, count);
}

static int parse_hex(const char *text, u8 *bytes, unsigned count)
{
    for (unsigned i = 0; i < count; ++i) {
        unsigned value;
        if (!isxdigit((u8)text[2 * i]) || !isxdigit((u8)text[2 * i + 1]) ||
            sscanf(text + 2 * i, "%2x", &value) != 1)
            return 0;
        bytes[i] = (u8)value;
    }
    return 1;
}

/* IPv4 dotted quad, IPv6, or a host name (one with a letter) looked up on this machine. */
static unsigned parse_ip(const char *text, u8 *bytes)
{
    if (inet_pton(AF_INET, text, bytes) == 1)
        return 4;
    if (inet_pton(AF_INET6, text, bytes) == 1)
        return 16;
    const char *p = text;
    while (*p && !isalpha((u8)*p))
        ++p;
    struct addrinfo hints = { .ai_family = AF_INET }, *found;
    if (!*p || getaddrinfo(text, NULL, &hints, &found) != 0)
        return 0;
    memcpy(bytes, &((struct sockaddr_in *)found->ai_addr)->sin_addr, 4);
    freeaddrinfo(found);
    return 4;
}

void *IpAddressCtor(void *c) { return addr_init(c, K_IP); }
void *IpAddressCtorCopy(void *c, const void *o) { return addr_from(c, K_IP, o); }
void *IpAddressCtorGen(void *c, const void *g) { return addr_from(c, K_IP, g); }

void *IpAddressCtorText(void *c, const char *text)
{
    u8 bytes[16];
    unsigned count = parse_ip(text, bytes);
    addr_init(c, K_IP);
    return count ? addr_set(c, bytes, count) : c;
}

void *UdpAddressCtor(void *c) { return addr_init(c, K_UDP); }
void *UdpAddressCtorIp(void *c, const void *ip) { return addr_from(c, K_UDP, ip); }
void *UdpAddressCtorGen(void *c, const void *g) { return addr_from(c, K_UDP, g); }
void *UdpAddressAssign(void *c, const void *o) { return memmove(c, o, 324); }

/* ip/port, or ip:port for IPv4. */
void *UdpAddressCtorText(void *c, const char *text)
{
    char ip[256];
    u8 bytes[18];
    const char *sep = strrchr(text, '/');
    if (!sep && (sep = strchr(text, ':')) && strchr(sep + 1, ':'))
        sep = NULL;
    addr_init(c, K_UDP);
    if (!sep || sep == text || (size_t)(sep - text) >= sizeof ip || !isdigit((u8)sep[1]))
        return c;
    char *end;
    unsigned long port = strtoul(sep + 1, &end, 10);
    memcpy(ip, text, (size_t)(sep - text));
    ip[sep - text] = 0;
    unsigned count = parse_ip(ip, bytes);
    if (*end || port > 65535 || !count)
        return c;
    bytes[count] = (u8)(port >> 8);
    bytes[count + 1] = (u8)port;
    return addr_set(c, bytes, count + 2);
}

void *MacAddressCtor(void *c) { return addr_init(c, K_MAC); }
void *MacAddressCtorGen(void *c, const void *g) { return addr_from(c, K_MAC, g); }

/* 08:00:2b:01:02:03 */
void *MacAddressCtorText(void *c, const char *text)
{
    u8 bytes[6];
    addr_init(c, K_MAC);
    if (strlen(text) != 17)
        return c;
    for (unsigned i = 0; i < 6; ++i)
        if (!parse_hex(text + 3 * i, bytes + i, 1) || (i < 5 && text[3 * i + 2] != ':'))
            return c;
    return addr_set(c, bytes, 6);
}

/* 0000000a:08002b010203, and for a socket address /0451 after it (hex). */
static void *ipx_from_text(void *c, int kind, const char *text)
{
    u8 bytes[12];
    size_t length = strlen(text);
    addr_init(c, kind);
    if (length != (kind == K_IPX ? 21u : 26u) || text[8] != ':' || !parse_hex(text, bytes, 4) ||
        !parse_hex(text + 9, bytes + 4, 6) ||
        (kind == K_IPXSOCK && (text[21] != '/' || !parse_hex(text + 22, bytes + 10, 2))))
        return c;
    return addr_set(c, bytes, kind == K_IPX ? 10 : 12);
}

void *IpxAddressCtorText(void *c, const char *text) { return ipx_from_text(c, K_IPX, text); }
void *IpxAddressCtorGen(void *c, const void *g) { return addr_from(c, K_IPX, g); }
void *IpxSockAddressCtor(void *c) { return addr_init(c, K_IPXSOCK); }
void *IpxSockAddressCtorIpx(void *c, const void *ipx) { return addr_from(c, K_IPXSOCK, ipx); }
void *IpxSockAddressCtorText(void *c, const char *text) { return ipx_from_text(c, K_IPXSOCK, text); }
void *IpxSockAddressCtorGen(void *c, const void *g) { return addr_from(c, K_IPXSOCK, g); }

void *GenAddressCtor(void *c) { return addr_init(c, K_GEN); }

/* A GenAddress holding a copy of any address (of the address a GenAddress holds). */
void *GenAddressCtorAddress(void *c, const void *a)
{
    addr_init(c, K_GEN);
    if (AT(a, 0, int) == K_GEN)
        a = P32(a, 68);
    if (!a)
        return c;
    int kind = AT(a, 0, int);
    void *held = new(kind_size[kind]);
    if (!held)
        return c;
    memcpy(held, a, kind_size[kind]);
    SETP32(c, 68, held);
    memcpy((u8 *)c + 16, (const u8 *)a + 16, 52);
    return c;
}

void *GenAddressCtorCopy(void *c, const void *g) { return GenAddressCtorAddress(c, g); }

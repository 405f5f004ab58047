/*
 * Stand-in for the native SNMP library and for the C runtime / Win32 calls of the module.
 * It is not the real library: it keeps the byte layouts that the managed module reads and does
 * the work that the module's callers need. Every pointer kept inside an object is a 4-byte
 * address from the low arena of runtime.c.
 */
#ifndef SNMP_PP_STANDIN_H
#define SNMP_PP_STANDIN_H

#include <stdint.h>
#include <string.h>

typedef unsigned char u8;

#define AT(o, off, type) (*(type *)((u8 *)(o) + (off)))
#define P32(o, off) ((void *)(uintptr_t)AT(o, off, uint32_t))
#define SETP32(o, off, p) (AT(o, off, uint32_t) = (uint32_t)(uintptr_t)(p))

/* SMI syntax tags kept at +4 of each value. */
enum { TAG_INT = 2, TAG_OCTETS = 4, TAG_OID = 6, TAG_IPADDR = 64, TAG_COUNTER32 = 65,
       TAG_GAUGE32 = 66, TAG_TIMETICKS = 67, TAG_OPAQUE = 68, TAG_COUNTER64 = 70 };

void *new(unsigned size);
void delete(void *p);
void *NewArray(unsigned size);
void DeleteArray(void *p);

extern int default_output_type;
extern unsigned default_timeout;
extern int default_retries;

/* values.c */
void *OctetStrCtor(void *c);
void *OctetStrCtorCopy(void *c, const void *o);
void *OctetStrAssign(void *c, const void *o);
void *OctetStrAssignText(void *c, const char *text);
void OctetStrDtor(void *c);
void *OidCtorCopy(void *c, const void *o);
void OidDtor(void *c);
void *syntax_clone(const void *value);
void syntax_free(void *value);

/* address.c */
void *GenAddressCtorAddress(void *c, const void *a);
void *IpAddressCtorText(void *c, const char *text);

#endif

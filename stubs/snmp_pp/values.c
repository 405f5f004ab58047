/*
 * Stand-in for the native SNMP library (see snmp_pp.h): integer values, TimeTicks, Counter64,
 * object identifiers and octet strings.
 */
#include "snmp_pp.h"
#include <stdio.h>
#include <stdlib.h>

static void *value_init(void *c, unsigned size, int tag)
{
    memset(c, 0, size);
    AT(c, 4, int) = tag;
    return c;
}

/* Integers (36 bytes): value +8, valid +16, changed +32. */
static void *integer_init(void *c, int tag, uint32_t value)
{
    value_init(c, 36, tag);
    AT(c, 8, uint32_t) = value;
    AT(c, 16, u8) = 1;
    return c;
}

void *SnmpInt32Ctor(void *c) { return integer_init(c, TAG_INT, 0); }
void *SnmpInt32CtorInt(void *c, int value) { return integer_init(c, TAG_INT, (uint32_t)value); }
void *SnmpInt32CtorCopy(void *c, const void *o) { return memcpy(c, o, 36); }
void *SnmpUInt32CtorUInt(void *c, unsigned value) { return integer_init(c, TAG_GAUGE32, value); }
void *SnmpUInt32CtorCopy(void *c, const void *o) { return memcpy(c, o, 36); }
void *Counter32CopyCtor(void *c, const void *o) { return memcpy(c, o, 36); }
void *Gauge32CopyCtor(void *c, const void *o) { return memcpy(c, o, 36); }

/* TimeTicks (68 bytes): hundredths of a second at +8, its text kept at +36. */
void *TimeTicksCopyCtor(void *c, const void *o) { return memcpy(c, o, 68); }

char *TimeTicksToText(void *c)
{
    uint32_t t = AT(c, 8, uint32_t);
    char *text = (char *)c + 36;
    snprintf(text, 32, "%u days, %02u:%02u:%02u.%02u", t / 8640000, t / 360000 % 24, t / 6000 % 60,
             t / 100 % 60, t % 100);
    return text;
}

/* Counter64 (48 bytes): high half +8, low half +12. */
void *Counter64Ctor(void *c) { return value_init(c, 48, TAG_COUNTER64); }

/* Oid (28 bytes): length +8, elements +12 (none when invalid), printable text +16. */
static void oid_set(void *c, const uint32_t *elements, unsigned length)
{
    uint32_t *copy = NewArray(length ? length * 4 : 4);
    if (copy && length)
        memcpy(copy, elements, length * 4);
    SETP32(c, 12, copy);
    AT(c, 8, uint32_t) = copy ? length : 0;
}

void *OidCtor(void *c) { return value_init(c, 28, TAG_OID); }

void *OidCtorCopy(void *c, const void *o)
{
    value_init(c, 28, TAG_OID);
    if (P32(o, 12))
        oid_set(c, P32(o, 12), AT(o, 8, uint32_t));
    return c;
}

/* Dotted numbers, such as 1.3.6.1.2.1.1.1.0; any other text gives an invalid OID. */
void *OidCtorText(void *c, const char *text, u8 dotted)
{
    uint32_t elements[128];
    unsigned length = 0;
    (void)dotted;
    value_init(c, 28, TAG_OID);
    while (*text && length < 128) {
        char *end;
        unsigned long long element = strtoull(text, &end, 10);
        if (end == text || *text < '0' || *text > '9' || element > 0xffffffffULL || (*end && *end != '.'))
            return c;
        elements[length++] = (uint32_t)element;
        text = *end ? end + 1 : end;
        if (*end && !*text)
            return c;
    }
    if (length && !*text)
        oid_set(c, elements, length);
    return c;
}

void OidDtor(void *c)
{
    DeleteArray(P32(c, 12));
    delete(P32(c, 16));
    SETP32(c, 12, NULL);
    SETP32(c, 16, NULL);
    AT(c, 8, uint32_t) = 0;
}

/* Elements first to first + count - 1 (from 1), dotted; the text replaces the one in *slot. */
char *OidGetPrintable(void *c, unsigned first, unsigned count, uint32_t *slot)
{
    const uint32_t *elements = P32(c, 12);
    unsigned length = AT(c, 8, uint32_t), last = first + count - 1, used = 0;
    char *text = new(length * 11 + 1);
    for (unsigned i = first; elements && text && i <= last && i <= length; ++i)
        used += (unsigned)sprintf(text + used, used ? ".%u" : "%u", elements[i - 1]);
    delete((void *)(uintptr_t)*slot);
    *slot = (uint32_t)(uintptr_t)text;
    return text;
}

/* OctetStr and OpaqueStr (44 bytes): length +8, data +12, text +16, valid +40. */
static void OctetStrSet(void *c, const void *data, unsigned length)
{
    u8 *copy = new(length + 1);
    if (copy)
        memcpy(copy, data, length);
    delete(P32(c, 12));
    SETP32(c, 12, copy);
    AT(c, 8, uint32_t) = copy ? length : 0;
    AT(c, 40, u8) = copy != NULL;
}

void *OctetStrCtor(void *c)
{
    value_init(c, 44, TAG_OCTETS);
    AT(c, 40, u8) = 1;
    return c;
}

void *OctetStrCtorCopy(void *c, const void *o)
{
    OctetStrCtor(c);
    OctetStrSet(c, P32(o, 12), AT(o, 8, uint32_t));
    AT(c, 40, u8) = AT(o, 40, u8);
    return c;
}

void *OctetStrAssign(void *c, const void *o)
{
    if (c != o) {
        OctetStrSet(c, P32(o, 12), AT(o, 8, uint32_t));
        AT(c, 40, u8) = AT(o, 40, u8);
    }
    return c;
}

void *OctetStrAssignText(void *c, const char *text)
{
    OctetStrSet(c, text, (unsigned)strlen(text));
    return c;
}

/* From a syntax object: an octet string or opaque value is copied, anything else invalidates. */
void *OctetStrAssignSyntax(void *c, const void *value)
{
    int tag = AT(value, 4, int);
    if (tag == TAG_OCTETS || tag == TAG_OPAQUE)
        return OctetStrAssign(c, value);
    OctetStrSet(c, "", 0);
    AT(c, 40, u8) = 0;
    return c;
}

void OctetStrDtor(void *c)
{
    delete(P32(c, 12));
    delete(P32(c, 16));
    SETP32(c, 12, NULL);
    SETP32(c, 16, NULL);
    AT(c, 8, uint32_t) = 0;
}

/* The text itself when every byte prints; else hex, followed by the text when the default
   output type asks for it (0). */
char *OctetStrToText(void *c)
{
    const u8 *data = P32(c, 12);
    unsigned length = AT(c, 8, uint32_t), printable = 1, used = 0;
    for (unsigned i = 0; i < length; ++i)
        printable &= data[i] >= 0x20 && data[i] < 0x7f;
    char *text = new(length * 4 + 3);
    if (!text)
        return "";
    if (printable)
        memcpy(text, data, length);
    else {
        for (unsigned i = 0; i < length; ++i)
            used += (unsigned)sprintf(text + used, i ? " %02X" : "%02X", data[i]);
        if (default_output_type == 0) {
            used += (unsigned)sprintf(text + used, "  ");
            for (unsigned i = 0; i < length; ++i)
                text[used++] = data[i] >= 0x20 && data[i] < 0x7f ? (char)data[i] : '.';
        }
    }
    delete(P32(c, 16));
    SETP32(c, 16, text);
    return text;
}

/* A copy of a value by its syntax tag, for variable bindings. */
void *syntax_clone(const void *value)
{
    static const struct { int tag; unsigned size; } plain[] = {
        { TAG_INT, 36 }, { TAG_COUNTER32, 36 }, { TAG_GAUGE32, 36 }, { TAG_TIMETICKS, 68 },
        { TAG_COUNTER64, 48 }, { TAG_IPADDR, 240 } };
    int tag = AT(value, 4, int);
    void *copy = NULL;
    for (unsigned i = 0; i < sizeof plain / sizeof plain[0]; ++i)
        if (plain[i].tag == tag && (copy = new(plain[i].size)))
            memcpy(copy, value, plain[i].size);
    if (tag == TAG_OID && (copy = new(28)))
        OidCtorCopy(copy, value);
    if ((tag == TAG_OCTETS || tag == TAG_OPAQUE) && (copy = new(44))) {
        OctetStrCtorCopy(copy, value);
        AT(copy, 4, int) = tag;
    }
    return copy;
}

void syntax_free(void *value)
{
    if (!value)
        return;
    if (AT(value, 4, int) == TAG_OID)
        OidDtor(value);
    if (AT(value, 4, int) == TAG_OCTETS || AT(value, 4, int) == TAG_OPAQUE)
        OctetStrDtor(value);
    delete(value);
}

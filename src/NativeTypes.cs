/*
 * Gives managed code a type of the right byte size for every native class and enum it touches.
 * Pointers can then be cast between these types, and blocks from Module1.@new can be sized to
 * match them. None of the structs has fields, so code reaches their contents only through Module1
 * calls or fixed offsets, which the tests use directly. Sizes and offsets assume 4-byte pointers,
 * since the tests store pointers in int slots.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// The native types of the module, declared as the C++/CLI module declares them: opaque value
// types of the native size. Module1 reads and writes their fields by byte offset.
namespace Snmp_pp
{
    /// <summary>
    /// Sixteen bytes; the tests read values wrapped as the managed SnmpSyntax through its native
    /// pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct SnmpSyntax { }
    [StructLayout(LayoutKind.Sequential, Size = 36)] [NativeCppClass] internal struct SnmpInt32 { }
    [StructLayout(LayoutKind.Sequential, Size = 36)] [NativeCppClass] internal struct SnmpUInt32 { }
    [StructLayout(LayoutKind.Sequential, Size = 36)] [NativeCppClass] internal struct Counter32 { }
    [StructLayout(LayoutKind.Sequential, Size = 36)] [NativeCppClass] internal struct Gauge32 { }
    /// <summary>
    /// Tests allocate 68 bytes for a TimeTicks and keep its tick count as a uint at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 68)] [NativeCppClass] internal struct TimeTicks { }
    [StructLayout(LayoutKind.Sequential, Size = 48)] [NativeCppClass] internal struct Counter64 { }
    /// <summary>
    /// A Vb begins with its 28-byte Oid, which is why OidCtor can be run on a Vb pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] [NativeCppClass] internal struct Oid { }

    /// <summary>
    /// Two of these 44-byte strings after the 100-byte SnmpTarget part make up the 188 bytes of
    /// CTarget, and the tests read the first community text at offset 100.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 44)] [NativeCppClass]
    internal struct OctetStr
    {
        // How OctetStr text shows a string that is not all printable.
        internal enum OutputType { HexWithText, HexOnly }
    }

    [StructLayout(LayoutKind.Sequential, Size = 44)] [NativeCppClass] internal struct OpaqueStr { }

    [StructLayout(LayoutKind.Sequential, Size = 68)] [NativeCppClass]
    internal struct Address
    {
        internal enum addr_type { type_ip, type_ipx, type_udp, type_ipxsock, type_mac, type_invalid }
    }

    /// <summary>
    /// The tests wrap UDP, IP and IPX socket addresses in this type and get the same bytes back
    /// from clones and conversions.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 76)] [NativeCppClass] internal struct GenAddress { }
    [StructLayout(LayoutKind.Sequential, Size = 240)] [NativeCppClass] internal struct IpAddress { }
    /// <summary>
    /// The first six bytes are the IPv4 address and then the port, high byte first; IpxSockAddress
    /// likewise puts its two socket bytes after its ten IPX bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 324)] [NativeCppClass] internal struct UdpAddress { }
    [StructLayout(LayoutKind.Sequential, Size = 148)] [NativeCppClass] internal struct MacAddress { }
    [StructLayout(LayoutKind.Sequential, Size = 152)] [NativeCppClass] internal struct IpxAddress { }
    [StructLayout(LayoutKind.Sequential, Size = 232)] [NativeCppClass] internal struct IpxSockAddress { }

    /// <summary>
    /// The part shared by every target; CTarget's own fields start at offset 100, right after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 100)] [NativeCppClass]
    internal struct SnmpTarget
    {
        /// <summary>
        /// NewSnmpTarget gives type_base, which WrapTarget refuses with ArgumentException; only
        /// type_ctarget and type_utarget wrap, each into its own managed class.
        /// </summary>
        internal enum target_type { type_base, type_ctarget, type_utarget }
    }

    /// <summary>
    /// Tests allocate exactly 188 bytes before running CTargetCtor in place, so this size has to
    /// match what the constructor writes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 188)] [NativeCppClass] internal struct CTarget { }
    [StructLayout(LayoutKind.Sequential, Size = 192)] [NativeCppClass] internal struct UTarget { }
    /// <summary>
    /// Tests store the value as a pointer at offset 28, just after the Oid.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 36)] [NativeCppClass] internal struct Vb { }
    /// <summary>
    /// Offset 4 holds a pointer to an array of Vb pointers; a copied Pdu gets its own array, so
    /// that pointer differs between source and copy.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 340)] [NativeCppClass] internal struct Pdu { }

    /// <summary>
    /// V3MPCtor builds this in place in 172 caller-allocated bytes and reports 0 or a negative
    /// status through its int pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 172)] [NativeCppClass]
    internal struct v3MP
    {
        [StructLayout(LayoutKind.Sequential, Size = 92)] [NativeCppClass] internal struct EngineIdTable { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct USM { }
    /// <summary>
    /// SnmpCtor builds a session in place in 292 bytes; the ints behind SnmpNativeData hold the
    /// bound port in their second slot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 292)] [NativeCppClass] internal struct Snmp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct AgentLogImpl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct EventListHolder { }

    /// <summary>
    /// These values are cast straight to the managed SnmpVersion, so the two must keep matching; no
    /// member has the value 2.
    /// </summary>
    internal enum snmp_version { version1 = 0, version2c = 1, version3 = 3 }

    // Lists kept in chained blocks: a count, then the first block of 25 entries and its links.
    [StructLayout(LayoutKind.Sequential, Size = 112)] [NativeCppClass]
    internal struct AddressList
    {
        /// <summary>
        /// A block is 27 four-byte slots, with entries in slots 0 to 24 and the next block's
        /// address in slot 26; the list is a 4-byte count followed by one block, 4 + 108 = 112.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 108)] [NativeCppClass] internal struct cBlock { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 112)] [NativeCppClass]
    internal struct hd
    {
        [StructLayout(LayoutKind.Sequential, Size = 108)] [NativeCppClass] internal struct cBlock { }
    }

    /// <summary>
    /// FillTargetList fills this from managed targets and adds a block after every 25 entries, as
    /// the address lists do.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 112)] [NativeCppClass]
    internal struct TargetList
    {
        [StructLayout(LayoutKind.Sequential, Size = 108)] [NativeCppClass] internal struct cBlock { }
    }

    /// <summary>
    /// Get copies an entry into a UdpAddress the caller made, while AddressList's Get hands back
    /// the stored GenAddress pointer itself.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 112)] [NativeCppClass]
    internal struct UdpAddressList
    {
        [StructLayout(LayoutKind.Sequential, Size = 108)] [NativeCppClass] internal struct cBlock { }
    }
}

namespace std
{
    /// <summary>
    /// Text of up to 15 characters sits inline in the first 16 bytes, and longer text is on the
    /// heap with its pointer in the first 4 bytes. The capacity word at offset 20 tells which: 16
    /// or more means heap. The destructor sets it back to 15.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct basic_string { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct _String_val { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct StringStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CharHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ByteHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct SyntaxHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct Int32Holder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct UInt32Holder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct TimeTicksHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct OidHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct OctetStrHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct AddressHolder { }
    /// <summary>
    /// Each holder is one 4-byte pointer; wrapping the held object, as WrapIpAddress does, takes
    /// the pointer and leaves the holder at zero.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct IpAddressHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct UdpAddressHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct GenAddressHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct MacAddressHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct IpxAddressHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct IpxSockAddressHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct TargetHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CTargetHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct UTargetHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct VbHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct PduHolder { }
    /// <summary>
    /// Size 1 is the size C++ gives an empty class.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct allocator { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct _Wrap_alloc { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct bq { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct dn { }
    /// <summary>
    /// Holds an int value at offset 0 and the category pointer at offset 4; codes and conditions
    /// compare by category address and value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct error_code { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct error_condition { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct error_category { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct exception { }
    /// <summary>
    /// Keeps a text pointer at offset 4 and a byte at offset 8; with that byte set,
    /// RuntimeErrorDtor frees the text and zeroes the pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct runtime_error { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] [NativeCppClass] internal struct _System_error { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] [NativeCppClass] internal struct system_error { }
    /// <summary>
    /// ExceptionPtrAssign copies all 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct exception_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct _Iterator_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct _Container_base12 { }

    internal struct ios_base
    {
        [StructLayout(LayoutKind.Sequential, Size = 20)] [NativeCppClass] internal struct failure { }
    }

    internal struct locale
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct id { }
    }
}

namespace Alsaro.Threading
{
    /// <summary>
    /// A 4-byte field followed by the 24-byte _RTL_CRITICAL_SECTION at offset 4, which has to be
    /// initialized before the first enter. The same thread may enter more than once and must leave
    /// as often before another thread gets in.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] [NativeCppClass] internal struct MCriticalSection { }
}

[StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct _RTL_CRITICAL_SECTION { }
[StructLayout(LayoutKind.Sequential, Size = 28)] [NativeCppClass] internal struct _PROCESS_HEAP_ENTRY { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct _EXCEPTION_POINTERS { }
/// <summary>
/// ToGuid reads these 16 bytes as one 4-byte field, two 2-byte fields and eight single bytes, with
/// the multi-byte fields low byte first.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct _GUID { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct _s__ThrowInfo { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CharArrayHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct WCharArrayHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ByteArrayHolder { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HandleHolder { }
/// <summary>
/// Moves to __initialized on startup and back to __uninitialized when the domain unloads.
/// </summary>
internal enum __enative_startup_state { __uninitialized, __initializing, __initialized }

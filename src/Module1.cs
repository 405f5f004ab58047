/*
 * Bridges managed wrappers to a native SNMP library loaded as snmp_pp. It declares the native
 * entry points and reads and writes native objects at fixed byte offsets, which assume 32-bit
 * pointers. Each native object is built inside a try/finally that frees the block if construction
 * throws. One-pointer holder structs pass ownership along, because Release and the From
 * conversions zero the source slot. KeepAlive helpers keep a managed wrapper reachable until its
 * native result has been read. The last part runs module start-up and unload: a reference-counted
 * lock guards encoded exit-callback lists, and appDomainCount decides which unload performs the
 * final teardown.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;

internal partial class Module1
{
    /// <summary>
    /// The Interlocked.Exchange in DomainUnload sets this to 1, so only the first unload call gets
    /// past its guard, and ResetUninitialized puts it back to 0. FixedAddressValueType keeps each
    /// of these statics at one address for its whole lifetime.
    /// </summary>
    [FixedAddressValueType] internal static int uninitializedFlag;
    /// <summary>
    /// ResetInitState1 returns this to a default State. The other three Progress fields are reset
    /// the same way by ResetInitState2, ResetInitState3 and ResetInitState4.
    /// </summary>
    [FixedAddressValueType] internal static CrtImplementationDetails.Progress.State defaultDomainProgress;
    /// <summary>
    /// Only ResetDefaultDomainFlag touches this field here, setting it back to false.
    /// </summary>
    [FixedAddressValueType] internal static bool defaultDomainFlag;
    [FixedAddressValueType] internal static CrtImplementationDetails.Progress.State appDomainExitListProgress;
    /// <summary>
    /// DomainUnload returns at once while this is 0, so no exit callbacks run for a module that was
    /// never marked initialized. ResetInitialized clears it.
    /// </summary>
    [FixedAddressValueType] internal static int initializedFlag;
    [FixedAddressValueType] internal static CrtImplementationDetails.Progress.State initializationFlagsProgress;
    [FixedAddressValueType] internal static CrtImplementationDetails.Progress.State unloadEventsProgress;
    /// <summary>
    /// Capacity of the appdomain exit list, counted in four-byte entries rather than bytes.
    /// _initatexit_app_domain sets it to 32 for a 128-byte block, and _atexit_helper raises it
    /// whenever it grows the block.
    /// </summary>
    [FixedAddressValueType] internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// The begin and end pointers are stored encoded with EncodePointer, so they must pass through
    /// DecodePointer before any arithmetic. Equal begin and end mean the list holds no entries.
    /// </summary>
    [FixedAddressValueType] internal static unsafe void** __onexitbegin_app_domain;
    [FixedAddressValueType] internal static unsafe void** __onexitend_app_domain;
    /// <summary>
    /// Holds the GCHandle of the lock object as a raw pointer, and null means no lock handle is
    /// stored. GetLockHandle turns a non-null value back into a GCHandle.
    /// </summary>
    [FixedAddressValueType] internal static unsafe void* lockHandlePtr;
    /// <summary>
    /// Counts the AddLockRef calls not yet matched by ReleaseLockRef. When it drops to 0 the lock
    /// handle is freed, and AddLockRef restarts it from 0 when it has to create a new lock object.
    /// </summary>
    [FixedAddressValueType] internal static int lockRefCount;

    /// <summary>
    /// Paired with EncodePointer below. A pointer stored through EncodePointer is only usable after
    /// DecodePointer, which is why _atexit_helper decodes both list ends before measuring the
    /// distance between them.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern unsafe void* DecodePointer(void* Ptr);

    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* Ptr);

    /// <summary>
    /// ThisCall passes p0 as the object pointer, the way a C++ member function receives it.
    /// SetLastError makes the runtime save the native last-error value after the call.
    /// </summary>
    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.locale.id* LocaleIdCtor(std.locale.id* p0, uint p1);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(uint p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Only the managed hypot wrapper further down calls this.
    /// </summary>
    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double _hypot(double p0, double p1);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteArray(void* p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* NewArray(uint p0);

    /// <summary>
    /// Called by CharMove and StringAssignRvalue. memmove handles overlapping source and
    /// destination ranges, so a copy within one buffer is allowed.
    /// </summary>
    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NativeCharFunc1(sbyte* p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void NativeCharFunc2(sbyte* p0);

    /// <summary>
    /// Copies p1 into the storage at p0 and returns p0, with p0 passed as the object pointer under
    /// ThisCall.
    /// </summary>
    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.exception* ExceptionCopyCtor(std.exception* p0, std.exception* p1);

    /// <summary>
    /// The destructors for runtime_error, _System_error, system_error and ios_base.failure all end
    /// up here, each casting its pointer to std.exception first.
    /// </summary>
    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ExceptionDtor(std.exception* p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void OnAllocationFailure();

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* NativeIntText1(int p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* NativeIntText2(int p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long _time64(long* p0);

    /// <summary>
    /// From here on, most constructor imports take p0 as the raw memory to build in and return that
    /// same pointer. PreserveSig keeps the native return value as it is. Several overloads share
    /// one C# name and are told apart only by EntryPoint.
    /// </summary>
    [DllImport("snmp_pp", EntryPoint = "Gauge32CopyCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Gauge32* Gauge32CopyCtor(Snmp_pp.Gauge32* p0, Snmp_pp.Gauge32* p1);

    /// <summary>
    /// The copy overload of GenAddressCtor, used by GenAddressClone. The overloads that follow
    /// build from a base Address, from text with an address type, or with no argument.
    /// </summary>
    [DllImport("snmp_pp", EntryPoint = "GenAddressCtorCopy")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.GenAddress* GenAddressCtor(Snmp_pp.GenAddress* p0, Snmp_pp.GenAddress* p1);

    [DllImport("snmp_pp", EntryPoint = "GenAddressCtorAddress")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.GenAddress* GenAddressCtor(Snmp_pp.GenAddress* p0, Snmp_pp.Address* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.GenAddress* GenAddressCtor(Snmp_pp.GenAddress* p0, sbyte* p1, Snmp_pp.Address.addr_type p2);

    [DllImport("snmp_pp", EntryPoint = "GenAddressCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.GenAddress* GenAddressCtor(Snmp_pp.GenAddress* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int EventListHolderCall(Snmp_pp.EventListHolder* p0, int p1);

    [DllImport("snmp_pp", EntryPoint = "Counter64Ctor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Counter64* Counter64Ctor(Snmp_pp.Counter64* p0);

    [DllImport("snmp_pp", EntryPoint = "TimeTicksCopyCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.TimeTicks* TimeTicksCopyCtor(Snmp_pp.TimeTicks* p0, Snmp_pp.TimeTicks* p1);

    [DllImport("snmp_pp", EntryPoint = "TimeTicksToText")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* TimeTicksToText(Snmp_pp.TimeTicks* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.AgentLogImpl* AgentLogImplCtor(Snmp_pp.AgentLogImpl* p0, sbyte* p1);

    [DllImport("snmp_pp", EntryPoint = "IpxSockAddressCtorIpx")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.IpxSockAddress* IpxSockAddressCtor(Snmp_pp.IpxSockAddress* p0, Snmp_pp.IpxAddress* p1);

    [DllImport("snmp_pp", EntryPoint = "IpxSockAddressCtorGen")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.IpxSockAddress* IpxSockAddressCtor(Snmp_pp.IpxSockAddress* p0, Snmp_pp.GenAddress* p1);

    [DllImport("snmp_pp", EntryPoint = "IpxSockAddressCtorText")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.IpxSockAddress* IpxSockAddressCtor(Snmp_pp.IpxSockAddress* p0, sbyte* p1);

    [DllImport("snmp_pp", EntryPoint = "IpxSockAddressCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.IpxSockAddress* IpxSockAddressCtor(Snmp_pp.IpxSockAddress* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void IpxSockAddressSetSocket(Snmp_pp.IpxSockAddress* p0, ushort p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort IpxSockAddressGetSocket(Snmp_pp.IpxSockAddress* p0);

    [DllImport("snmp_pp", EntryPoint = "UTargetCtorCopy")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.UTarget* UTargetCtor(Snmp_pp.UTarget* p0, Snmp_pp.UTarget* p1);

    [DllImport("snmp_pp", EntryPoint = "UTargetCtorName")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.UTarget* UTargetCtor(Snmp_pp.UTarget* p0, Snmp_pp.Address* p1, sbyte* p2, int p3);

    /// <summary>
    /// NewOctetStr(OctetStr*) constructs through this copy overload. The no-argument overload
    /// further down serves NewOctetStr().
    /// </summary>
    [DllImport("snmp_pp", EntryPoint = "OctetStrCtorCopy")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.OctetStr* OctetStrCtor(Snmp_pp.OctetStr* p0, Snmp_pp.OctetStr* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.OctetStr* OctetStrCtor(Snmp_pp.OctetStr* p0, byte* p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.OctetStr* OctetStrCtor(Snmp_pp.OctetStr* p0, sbyte* p1);

    [DllImport("snmp_pp", EntryPoint = "OctetStrCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.OctetStr* OctetStrCtor(Snmp_pp.OctetStr* p0);

    [DllImport("snmp_pp", EntryPoint = "OctetStrDtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OctetStrDtor(Snmp_pp.OctetStr* p0);

    /// <summary>
    /// Each of the three OctetStrAssign overloads maps to its own entry point. This one takes and
    /// returns the SnmpSyntax base type, and it is the one OpaqueStrAssign forwards to.
    /// </summary>
    [DllImport("snmp_pp", EntryPoint = "OctetStrAssignSyntax")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.SnmpSyntax* OctetStrAssign(Snmp_pp.OctetStr* p0, Snmp_pp.SnmpSyntax* p1);

    [DllImport("snmp_pp", EntryPoint = "OctetStrAssign")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.OctetStr* OctetStrAssign(Snmp_pp.OctetStr* p0, Snmp_pp.OctetStr* p1);

    [DllImport("snmp_pp", EntryPoint = "OctetStrAssignText")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.OctetStr* OctetStrAssign(Snmp_pp.OctetStr* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.OctetStr* OctetStrAppend(Snmp_pp.OctetStr* p0, sbyte* p1);

    [DllImport("snmp_pp", EntryPoint = "OctetStrToText")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* OctetStrToText(Snmp_pp.OctetStr* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* OctetStrToTextAlt(Snmp_pp.OctetStr* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int OctetStrCompareLength(Snmp_pp.OctetStr* p0, uint p1, Snmp_pp.OctetStr* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.OctetStr* OctetStrConcat(Snmp_pp.OctetStr* p0, Snmp_pp.OctetStr* p1);

    [DllImport("snmp_pp", EntryPoint = "SnmpInt32CtorCopy")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.SnmpInt32* SnmpInt32Ctor(Snmp_pp.SnmpInt32* p0, Snmp_pp.SnmpInt32* p1);

    [DllImport("snmp_pp", EntryPoint = "SnmpInt32CtorInt")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.SnmpInt32* SnmpInt32Ctor(Snmp_pp.SnmpInt32* p0, int p1);

    [DllImport("snmp_pp", EntryPoint = "SnmpInt32Ctor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.SnmpInt32* SnmpInt32Ctor(Snmp_pp.SnmpInt32* p0);

    /// <summary>
    /// NewPdu() constructs through this, inside a block of 340 bytes.
    /// </summary>
    [DllImport("snmp_pp", EntryPoint = "PduCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Pdu* PduCtor(Snmp_pp.Pdu* p0);

    [DllImport("snmp_pp", EntryPoint = "PduDtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void PduDtor(Snmp_pp.Pdu* p0);

    [DllImport("snmp_pp", EntryPoint = "PduAssign")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Pdu* PduAssign(Snmp_pp.Pdu* p0, Snmp_pp.Pdu* p1);

    [DllImport("snmp_pp", EntryPoint = "PduAppend")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Pdu* PduAppend(Snmp_pp.Pdu* p0, Snmp_pp.Vb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int PduGetVb(Snmp_pp.Pdu* p0, Snmp_pp.Vb* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int PduSetVb(Snmp_pp.Pdu* p0, Snmp_pp.Vb* p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int PduGetAddress(Snmp_pp.Pdu* p0, Snmp_pp.GenAddress* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int PduSetAddress(Snmp_pp.Pdu* p0, Snmp_pp.Address* p1);

    /// <summary>
    /// NewPdu(Pdu*) builds through PduCopyCtor rather than this constructor. V3MPDelete runs
    /// V3MPDtor and then decides whether to free the memory.
    /// </summary>
    [DllImport("snmp_pp", EntryPoint = "V3MPCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.v3MP* V3MPCtor(Snmp_pp.v3MP* p0, Snmp_pp.OctetStr* p1, uint p2, int* p3);

    [DllImport("snmp_pp", EntryPoint = "V3MPDtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void V3MPDtor(Snmp_pp.v3MP* p0);

    [DllImport("snmp_pp", EntryPoint = "EngineIdTableAdd")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int EngineIdTableAdd(Snmp_pp.v3MP.EngineIdTable* p0, Snmp_pp.OctetStr* p1, Snmp_pp.OctetStr* p2);

    [DllImport("snmp_pp", EntryPoint = "SnmpUInt32CtorCopy")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.SnmpUInt32* SnmpUInt32Ctor(Snmp_pp.SnmpUInt32* p0, Snmp_pp.SnmpUInt32* p1);

    [DllImport("snmp_pp", EntryPoint = "SnmpUInt32CtorUInt")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.SnmpUInt32* SnmpUInt32Ctor(Snmp_pp.SnmpUInt32* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.SnmpUInt32* SnmpUInt32Ctor(Snmp_pp.SnmpUInt32* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void NativeIntCall(int p0);

    [DllImport("snmp_pp", EntryPoint = "Counter32CopyCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Counter32* Counter32CopyCtor(Snmp_pp.Counter32* p0, Snmp_pp.Counter32* p1);

    [DllImport("snmp_pp", EntryPoint = "UdpAddressCtorIp")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.UdpAddress* UdpAddressCtor(Snmp_pp.UdpAddress* p0, Snmp_pp.IpAddress* p1);

    [DllImport("snmp_pp", EntryPoint = "UdpAddressCtorGen")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.UdpAddress* UdpAddressCtor(Snmp_pp.UdpAddress* p0, Snmp_pp.GenAddress* p1);

    [DllImport("snmp_pp", EntryPoint = "UdpAddressCtorText")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.UdpAddress* UdpAddressCtor(Snmp_pp.UdpAddress* p0, sbyte* p1);

    [DllImport("snmp_pp", EntryPoint = "UdpAddressCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.UdpAddress* UdpAddressCtor(Snmp_pp.UdpAddress* p0);

    [DllImport("snmp_pp", EntryPoint = "UdpAddressAssign")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.UdpAddress* UdpAddressAssign(Snmp_pp.UdpAddress* p0, Snmp_pp.UdpAddress* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void UdpAddressSetPort(Snmp_pp.UdpAddress* p0, ushort p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ushort UdpAddressGetPort(Snmp_pp.UdpAddress* p0);

    [DllImport("snmp_pp", EntryPoint = "MacAddressCtorGen")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.MacAddress* MacAddressCtor(Snmp_pp.MacAddress* p0, Snmp_pp.GenAddress* p1);

    [DllImport("snmp_pp", EntryPoint = "MacAddressCtorText")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.MacAddress* MacAddressCtor(Snmp_pp.MacAddress* p0, sbyte* p1);

    [DllImport("snmp_pp", EntryPoint = "MacAddressCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.MacAddress* MacAddressCtor(Snmp_pp.MacAddress* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Oid* OidCtor(Snmp_pp.Oid* p0, uint* p1, int p2);

    [DllImport("snmp_pp", EntryPoint = "OidCtorCopy")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Oid* OidCtor(Snmp_pp.Oid* p0, Snmp_pp.Oid* p1);

    /// <summary>
    /// p2 is marshalled as a one-byte bool to match a native C++ bool. NewOid(sbyte**) always
    /// passes true here.
    /// </summary>
    [DllImport("snmp_pp", EntryPoint = "OidCtorText")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Oid* OidCtor(Snmp_pp.Oid* p0, sbyte* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("snmp_pp", EntryPoint = "OidCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Oid* OidCtor(Snmp_pp.Oid* p0);

    [DllImport("snmp_pp", EntryPoint = "OidDtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OidDtor(Snmp_pp.Oid* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Oid* OidAppend(Snmp_pp.Oid* p0, Snmp_pp.Oid* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Oid* OidAppend(Snmp_pp.Oid* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OidModify(Snmp_pp.Oid* p0, uint p1);

    /// <summary>
    /// The one-argument OidGetPrintable overload further down calls this with start 1, the Oid's
    /// full length, and the address of its cached-text slot at +16.
    /// </summary>
    [DllImport("snmp_pp", EntryPoint = "OidGetPrintable")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* OidGetPrintable(Snmp_pp.Oid* p0, uint p1, uint p2, sbyte** p3);

    [DllImport("snmp_pp", EntryPoint = "VbCopyCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Vb* VbCopyCtor(Snmp_pp.Vb* p0, Snmp_pp.Vb* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int VbGetValue(Snmp_pp.Vb* p0, Snmp_pp.SnmpSyntax* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint VbGetSyntax(Snmp_pp.Vb* p0);

    /// <summary>
    /// U1 marshalling reads the one-byte C++ bool result. A four-byte Win32 BOOL would pick up
    /// stray bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool VbValid(Snmp_pp.Vb* p0);

    [DllImport("snmp_pp", EntryPoint = "VbDtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void VbDtor(Snmp_pp.Vb* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Snmp* SnmpCtor(Snmp_pp.Snmp* p0, int* p1, Snmp_pp.UdpAddress* p2, Snmp_pp.UdpAddress* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Snmp* SnmpCtor(Snmp_pp.Snmp* p0, int* p1, Snmp_pp.UdpAddress* p2);

    /// <summary>
    /// p3 is marshalled as a one-byte bool, like the flag of OidCtor.
    /// </summary>
    [DllImport("snmp_pp", EntryPoint = "SnmpCtorPort")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.Snmp* SnmpCtor(Snmp_pp.Snmp* p0, int* p1, ushort p2, [MarshalAs(UnmanagedType.U1)] bool p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetErrorText(Snmp_pp.Oid* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetErrorText(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void NativeCall();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int UsmAddUser(Snmp_pp.USM* p0, Snmp_pp.OctetStr* p1, int p2, int p3, Snmp_pp.OctetStr* p4, Snmp_pp.OctetStr* p5);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SnmpTargetGetAddress(Snmp_pp.SnmpTarget* p0, Snmp_pp.GenAddress* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SnmpTargetCompare(Snmp_pp.SnmpTarget* p0, Snmp_pp.SnmpTarget* p1);

    [DllImport("snmp_pp", EntryPoint = "IpAddressCtorGen")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.IpAddress* IpAddressCtor(Snmp_pp.IpAddress* p0, Snmp_pp.GenAddress* p1);

    [DllImport("snmp_pp", EntryPoint = "IpAddressCtorCopy")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.IpAddress* IpAddressCtor(Snmp_pp.IpAddress* p0, Snmp_pp.IpAddress* p1);

    [DllImport("snmp_pp", EntryPoint = "IpAddressCtorText")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.IpAddress* IpAddressCtor(Snmp_pp.IpAddress* p0, sbyte* p1);

    [DllImport("snmp_pp", EntryPoint = "IpAddressCtor")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.IpAddress* IpAddressCtor(Snmp_pp.IpAddress* p0);

    [DllImport("snmp_pp", EntryPoint = "IpxAddressCtorGen")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.IpxAddress* IpxAddressCtor(Snmp_pp.IpxAddress* p0, Snmp_pp.GenAddress* p1);

    [DllImport("snmp_pp", EntryPoint = "IpxAddressCtorText")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.IpxAddress* IpxAddressCtor(Snmp_pp.IpxAddress* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int IpxAddressGetMac(Snmp_pp.IpxAddress* p0, Snmp_pp.MacAddress* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AreEqual(Snmp_pp.Address* p0, Snmp_pp.Address* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AreEqual(Snmp_pp.OctetStr* p0, Snmp_pp.OctetStr* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool AreEqual(Snmp_pp.Counter64* p0, Snmp_pp.Counter64* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int AreEqual(Snmp_pp.Oid* p0, Snmp_pp.Oid* p1);

    [DllImport("snmp_pp", EntryPoint = "CTargetCtorCopy")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.CTarget* CTargetCtor(Snmp_pp.CTarget* p0, Snmp_pp.CTarget* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.CTarget* CTargetCtor(Snmp_pp.CTarget* p0, Snmp_pp.Address* p1);

    [DllImport("snmp_pp", EntryPoint = "CTargetCtorCommunity")]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Snmp_pp.CTarget* CTargetCtor(Snmp_pp.CTarget* p0, Snmp_pp.Address* p1, sbyte* p2, sbyte* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int CTargetCompare(Snmp_pp.CTarget* p0, Snmp_pp.CTarget* p1);

    /// <summary>
    /// The critical-section and heap imports are StdCall, the convention Win32 API functions use,
    /// while the C runtime imports above use Cdecl.
    /// </summary>
    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int HeapWalk(void* p0, _PROCESS_HEAP_ENTRY* p1);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int HeapLock(void* p0);

    /// <summary>
    /// CriticalSectionEnter calls this with the critical section stored at +4 of its wrapper.
    /// </summary>
    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int HeapUnlock(void* p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe uint GetProcessHeaps(uint p0, void** p1);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetLastError();

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void srand(uint p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* __RTDynamicCast(void* p0, int p1, void* p2, void* p3, int p4);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("snmp_pp", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    /// <summary>
    /// Forwards both arguments unchanged to the native _hypot, so (3, 4) gives 5.
    /// </summary>
    internal static double hypot(double __unnamed000, double __unnamed001)
    {
        return _hypot(__unnamed000, __unnamed001);
    }

    internal static unsafe std.exception_ptr* ExceptionPtrAssign(std.exception_ptr* c, std.exception_ptr* _Rhs)
    {
        // Copies through the native exception_ptr helper, then returns the destination so calls
        // can be chained like a C++ assignment operator.
        __ExceptionPtrCopy((void*)c, (void*)_Rhs);
        return c;
    }

    /// <summary>
    /// This is the placement form, so no memory is allocated and the size argument is ignored. The
    /// caller's _Where is returned, which lets a constructor run in storage the caller already
    /// owns.
    /// </summary>
    internal static unsafe void* @new(uint __unnamed000, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// This placement delete does nothing. The construct helpers call it from their finally when
    /// the store into caller storage throws, because that storage belongs to the caller and must
    /// not be freed.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1)
    {
    }

    internal static unsafe uint CStringLength(sbyte* _First)
    {
        sbyte* ptr;
        uint num;
        // An empty string is handled first because the loop below pre-increments and would step
        // past the terminator. For "abc" the cursor stops at index 3, so the result is 3, not
        // counting the terminator.
        if (*_First == 0)
            num = 0U;
        else
        {
            ptr = _First;
            do; while ((int)*++ptr != 0);
            num = (uint)(int)((nint)ptr - (nint)_First);
        }
        return num;
    }

    internal static unsafe sbyte* CharMove(
      sbyte* _First1,
      sbyte* _First2,
      uint _Count)
    {
        sbyte* ptr;
        // A zero count returns the destination without calling memmove. Otherwise memmove's own
        // return value, which is the destination, is passed back.
        if (_Count == 0U)
            ptr = _First1;
        else
            ptr = (sbyte*)Module1.memmove((void*)_First1, (void*)_First2, _Count);
        return ptr;
    }

    internal static unsafe void CharAssign(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void IteratorAdopt(
      std._Iterator_base12* c,
      std._Container_base12* _Parent)
    {
        // A null parent leaves the iterator unchanged. Otherwise the parent's first 32-bit word is
        // copied into the iterator's first word.
        if (_Parent == null)
            return;
        *(int*)c = (int)*(uint*)_Parent;
    }

    /// <summary>
    /// Returns c as it is and reads nothing from A_0.
    /// </summary>
    internal static unsafe std.bq* EmptyCopyCtor(std.bq* c, std.bq* A_0)
    {
        return c;
    }

    internal static unsafe void RuntimeErrorDtor(std.runtime_error* c)
    {
        // runtime_error is destroyed through the std.exception destructor, which relies on the
        // exception part sitting at offset 0. The three destructors below do the same for their
        // own exception types.
        Module1.ExceptionDtor((std.exception*)c);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorCategoryEquals(std.error_category* c, std.error_category* _Right)
    {
        // Categories compare by address, so two distinct category objects are never equal, even if
        // they describe the same errors.
        return c == _Right;
    }

    internal static unsafe int ErrorCodeValue(std.error_code* c)
    {
        // error_code keeps its int value at +0 and its category pointer at +4, which
        // ErrorCodeCategory reads. error_condition uses the same two slots.
        return *(int*)c;
    }

    internal static unsafe std.error_category* ErrorCodeCategory(std.error_code* c)
    {
        return (std.error_category*)*(int*)((nint)c + 4);
    }

    internal static unsafe std.error_condition* ErrorConditionCtor(
      std.error_condition* c,
      int _Val,
      std.error_category* _Cat)
    {
        *(int*)c = _Val;
        *(int*)((nint)c + 4) = (int)_Cat;
        // Both slots are written before returning, so the result is complete whatever c held
        // before.
        return c;
    }

    internal static unsafe int ErrorConditionValue(std.error_condition* c)
    {
        return *(int*)c;
    }

    internal static unsafe std.error_category* ErrorConditionCategory(std.error_condition* c)
    {
        return (std.error_category*)*(int*)((nint)c + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorConditionEquals(
      std.error_condition* c,
      std.error_condition* _Right)
    {
        int num;
        // Equal only when both the category pointer at +4 and the value at +0 match. For example,
        // value 5 in two different categories compares false.
        if (*(uint*)((nint)c + 4) == *(uint*)((nint)_Right + 4) && *(int*)c == *(int*)_Right)
            num = 1;
        else
            num = 0;
        return (byte)num != 0;
    }

    internal static unsafe std.error_condition* ErrorCategoryDefaultCondition(
      std.error_category* c,
      std.error_condition* e,
      int _Errval)
    {
        *(int*)e = _Errval;
        *(int*)((nint)e + 4) = (int)c;
        // The condition is built in caller storage e from _Errval and from this category c itself,
        // so the default condition always belongs to the category it was asked of.
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorCategoryEquivalent(
      std.error_category* c,
      std.error_code* _Code,
      int _Errval)
    {
        int num;
        // True only when _Code belongs to this category, meaning the pointer at +4 equals c, and
        // its value equals _Errval.
        if ((nint)c == *(int*)((nint)_Code + 4) && *(int*)_Code == _Errval)
            num = 1;
        else
            num = 0;
        return (byte)num != 0;
    }

    internal static unsafe void SystemErrorBaseDtor(std._System_error* c)
    {
        Module1.ExceptionDtor((std.exception*)c);
    }

    internal static unsafe void SystemErrorDtor(std.system_error* c)
    {
        Module1.ExceptionDtor((std.exception*)c);
    }

    internal static unsafe void IosFailureDtor(std.ios_base.failure* c)
    {
        Module1.ExceptionDtor((std.exception*)c);
    }

    internal static unsafe void CopyToAnsiBuffer(string s, sbyte* buf, int bufsize)
    {
        // A null string throws before anything is allocated, so buf is left untouched.
        if (s == null)
            throw new ArgumentNullException("s");
        // The limit counts UTF-16 chars and leaves room for the terminator. With bufsize 10, a
        // 9-char string passes and fills 10 bytes, while a 10-char string throws.
        if (s.Length >= bufsize)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException("Too long string to hold in the buffer");
        // StringToHGlobalAnsi makes a zero-terminated ANSI copy in unmanaged memory, which
        // FreeHGlobal releases after the copy.
        IntPtr hglobalAnsi = Marshal.StringToHGlobalAnsi(s);
        sbyte* ptr = (sbyte*)hglobalAnsi.ToPointer();
        sbyte* numPtr1 = ptr;
        // num is the fixed distance from the source to buf, so adding it to the source cursor
        // addresses the matching byte in buf. The do/while copies the terminator as well before it
        // stops.
        nint num = (nint)buf - (nint)numPtr1;
        sbyte ch;
        do
        {
            ch = *numPtr1;
            *(sbyte*)(num + (nint)numPtr1) = ch;
            numPtr1 = numPtr1 + 1;
        } while (ch != 0);

        IntPtr hlocal = new IntPtr((void*)ptr);
        Marshal.FreeHGlobal(hlocal);
    }

    internal static unsafe std.basic_string* StringCtor(std.basic_string* c, std.basic_string* _Right)
    {
        *(int*)((nint)c + 16) = 0;
        *(int*)((nint)c + 20) = 0;
        // Size (+16) and capacity (+20) are zeroed before StringTidy sees the object. StringAssign
        // then gets offset 0 and count uint.MaxValue for _Right.
        Module1.StringTidy(c, false, 0U);
        Module1.StringAssign(c, _Right, 0U, uint.MaxValue);
        return c;
    }

    internal static unsafe std.basic_string* StringCtor(std.basic_string* c, sbyte* _Ptr)
    {
        *(int*)((nint)c + 16) = 0;
        *(int*)((nint)c + 20) = 0;
        Module1.StringTidy(c, false, 0U);
        sbyte* numPtr1;
        uint num;
        // The length is found with the same scan as CStringLength, so an empty _Ptr assigns 0
        // chars.
        if (*_Ptr == 0)
        {
            num = 0U;
        }
        else
        {
            numPtr1 = _Ptr;
            do;
            while ((int)*++numPtr1 != 0);
            num = (uint)(int)((nint)numPtr1 - (nint)_Ptr);
        }
        Module1.StringAssign(c, _Ptr, num);
        return c;
    }

    internal static unsafe std.basic_string* StringMoveCtor(std.basic_string* c, std.basic_string* _Right)
    {
        *(int*)((nint)c + 16) = 0;
        *(int*)((nint)c + 20) = 0;
        Module1.StringTidy(c, false, 0U);
        // StringAssignRvalue takes over _Right's contents and then passes _Right to StringTidy.
        Module1.StringAssignRvalue(c, _Right);
        return c;
    }

    internal static unsafe void StringDtor(std.basic_string* c)
    {
        // StringTidy is passed true here, while the constructors pass false.
        Module1.StringTidy(c, true, 0U);
    }

    internal static unsafe uint StringSize(std.basic_string* c)
    {
        // Reads the same +16 size slot as StringLength, so the two methods always agree.
        return (uint)*(int*)((nint)c + 16);
    }

    /// <summary>
    /// The holder keeps one pointer at offset 0 and owns it: its destructor passes the pointer to
    /// delete unless CharHolderRelease has zeroed the slot first.
    /// </summary>
    internal static unsafe std.CharHolder* CharHolderCtor(std.CharHolder* c, sbyte* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe void CharHolderDtor(std.CharHolder* c)
    {
        Module1.delete((void*)*(int*)c);
    }

    internal static unsafe sbyte* CharHolderGet(std.CharHolder* c)
    {
        return (sbyte*)*(int*)c;
    }

    internal static unsafe sbyte* CharHolderRelease(std.CharHolder* c)
    {
        // Release hands the pointer back and zeroes the slot, so the holder's later destruction
        // deletes null instead of the released block.
        int num = *(int*)c;
        *(int*)c = 0;
        return (sbyte*)num;
    }

    /// <summary>
    /// Works the same way as CharHolder but for byte buffers, with ByteHolderDtor deleting whatever
    /// pointer is still held.
    /// </summary>
    internal static unsafe std.ByteHolder* ByteHolderCtor(std.ByteHolder* c, byte* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe void ByteHolderDtor(std.ByteHolder* c)
    {
        Module1.delete((void*)*(int*)c);
    }

    internal static unsafe byte* ByteHolderGet(std.ByteHolder* c)
    {
        return (byte*)*(int*)c;
    }

    internal static unsafe byte* ByteHolderRelease(std.ByteHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (byte*)num;
    }

    internal static unsafe void StringAssignRvalue(std.basic_string* c, std.basic_string* _Right)
    {
        uint num;
        // A capacity at +20 of 16 or more means the text lives in a heap block whose pointer is at
        // +0. That pointer is taken over and zeroed in _Right, so only c refers to the block
        // afterwards.
        if ((uint)*(int*)((nint)_Right + 20) >= 16U)
        {
            sbyte** ptr = (sbyte**)c;
            bool flag = false;
            try
            {
                if (c != null)
                    *(int*)c = *(int*)_Right;
                flag = true;
            }
            finally
            {
                if (!flag)
                    Module1.delete((void*)ptr, (void*)c);
            }
            *(int*)_Right = 0;
        }
        else
        {
            // Short strings sit in the 16-byte inline buffer at +0, so size plus the terminator is
            // copied. A size of 2 copies 3 bytes.
            num = (uint)(*(int*)((nint)_Right + 16) + 1);
            if (num != 0U)
                Module1.memmove((void*)c, (void*)_Right, num);
        }
        *(int*)((nint)c + 16) = *(int*)((nint)_Right + 16);
        *(int*)((nint)c + 20) = *(int*)((nint)_Right + 20);
        // Size and capacity are copied before _Right goes to StringTidy, so c keeps the moved
        // values whatever the tidy step does to _Right.
        Module1.StringTidy(_Right, false, 0U);
    }

    internal static unsafe std.basic_string* StringAssignCString(std.basic_string* c, sbyte* _Ptr)
    {
        uint num;
        sbyte* numPtr1;
        if (*_Ptr == 0)
        {
            num = 0U;
        }
        else
        {
            numPtr1 = _Ptr;
            do;
            while ((int)*++numPtr1 != 0);
            num = (uint)(int)((nint)numPtr1 - (nint)_Ptr);
        }
        // The length comes from the same terminator scan, so assigning an empty C string passes 0
        // to StringAssign.
        return Module1.StringAssign(c, _Ptr, num);
    }

    internal static unsafe uint StringLength(std.basic_string* c)
    {
        return (uint)*(int*)((nint)c + 16);
    }

    internal static unsafe std.allocator* CharAllocatorCtor(std.allocator* c)
    {
        return c;
    }

    /// <summary>
    /// Only size and capacity are zeroed, and the allocator argument is ignored.
    /// </summary>
    internal static unsafe std._String_val* StringValCtor(std._String_val* c, std.allocator* A_0)
    {
        *(int*)((nint)c + 16) = 0;
        *(int*)((nint)c + 20) = 0;
        return c;
    }

    internal static unsafe std._Wrap_alloc* StringValGetAllocator(std._String_val* c, std._Wrap_alloc* e)
    {
        return e;
    }

    internal static unsafe std._Wrap_alloc* WrapAllocatorSelectCopy(std._Wrap_alloc* c, std._Wrap_alloc* e)
    {
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringInside(std.basic_string* c, sbyte* _Ptr)
    {
        // A null pointer is never inside. The data start is the heap pointer when capacity is 16
        // or more, otherwise the inline buffer, and the range is [start, start + size). With size
        // 5 at address A, A+4 is inside and A+5 is not.
        if (_Ptr != null)
        {
            uint num = *(uint*)((nint)c + 20);
            sbyte* numPtr2 = 16U <= num ? (sbyte*)*(int*)c : (sbyte*)c;
            if (_Ptr >= numPtr2)
            {
                sbyte* numPtr3 = 16U <= num ? (sbyte*)*(int*)c : (sbyte*)c;
                if ((nuint)(*(int*)((nint)c + 16) + (nint)numPtr3) > (nuint)_Ptr)
                    return true;
            }
        }
        return false;
    }

    internal static unsafe std._Wrap_alloc* WrapAllocatorCtor(std._Wrap_alloc* c)
    {
        return c;
    }

    internal static unsafe std._Wrap_alloc* WrapAllocatorCtor(std._Wrap_alloc* c, std.allocator* _Right)
    {
        return c;
    }

    internal static unsafe void WrapAllocatorDeallocate(std._Wrap_alloc* c, sbyte* _Ptr, uint _Count)
    {
        // The element count is ignored, because delete needs only the pointer.
        Module1.delete((void*)_Ptr);
    }

    internal static unsafe std.allocator* CharAllocatorCopy(std.allocator* c, std.allocator* _Al)
    {
        return c;
    }

    /// <summary>
    /// Sets the same size and capacity slots as StringValCtor, so an initialized storage reads as
    /// empty.
    /// </summary>
    internal static unsafe std.StringStorage* StringStorageInit(std.StringStorage* c)
    {
        *(int*)((nint)c + 16) = 0;
        *(int*)((nint)c + 20) = 0;
        return c;
    }

    internal static unsafe uint StringMaxSize(std.basic_string* c)
    {
        // Fixed upper limit, one below uint.MaxValue, whatever the string holds.
        return 4294967294U;
    }

    internal static unsafe std.allocator* CharAllocatorSelectCopy(std.allocator* c, std.allocator* e)
    {
        return e;
    }

    internal static unsafe std.allocator* CharAllocatorCtor(std.allocator* c, std.allocator* A_0)
    {
        return c;
    }

    internal static unsafe void CharAllocatorDeallocate(std.allocator* c, sbyte* _Ptr, uint __unnamed001)
    {
        Module1.delete((void*)_Ptr);
    }

    internal static unsafe std.dn* EmptyCopyCtor(std.dn* c, std.dn* A_0)
    {
        return c;
    }

    internal static unsafe sbyte* WrapAllocatorAllocate(std._Wrap_alloc* c, uint _Count)
    {
        void* voidPtr = null;
        // Zero chars gives null without allocating. A failed @new reports through
        // OnAllocationFailure and still returns null, so null here can mean either case.
        if (_Count != 0U)
        {
            voidPtr = Module1.@new(_Count);
            if (voidPtr == null)
            {
                Module1.OnAllocationFailure();
                return null;
            }
        }
        return (sbyte*)voidPtr;
    }

    internal static unsafe uint WrapAllocatorMaxSize(std._Wrap_alloc* c)
    {
        // Reports uint.MaxValue as the limit whatever the allocator state.
        return uint.MaxValue;
    }

    internal static unsafe sbyte* CharAllocatorAllocate(std.allocator* c, uint _Count)
    {
        void* voidPtr = null;
        if (_Count != 0U)
        {
            // Follows the same rules as WrapAllocatorAllocate: a zero count returns null, and a
            // failed allocation is reported and then returns null.
            voidPtr = Module1.@new(_Count);
            if (voidPtr == null)
            {
                Module1.OnAllocationFailure();
                return null;
            }
        }
        return (sbyte*)voidPtr;
    }

    internal static unsafe uint AllocatorTraitsMaxSize(std.allocator* _Al)
    {
        return uint.MaxValue;
    }

    internal static unsafe uint CharAllocatorMaxSize(std.allocator* c)
    {
        return uint.MaxValue;
    }

    internal static unsafe std.basic_string* ForwardString(std.basic_string* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void WrapAllocatorConstruct(std._Wrap_alloc* c, sbyte** _Ptr, sbyte** e)
    {
        sbyte** numPtr = _Ptr;
        bool flag = false;
        try
        {
            // Stores the 32-bit pointer value read from e into *_Ptr and skips a null _Ptr. flag
            // stays false only if the store throws, and then the finally runs the no-op placement
            // delete.
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)e;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)numPtr, (void*)_Ptr);
        }
    }

    /// <summary>
    /// Destroying a plain pointer element needs no work, so this is empty, like the other Destroy
    /// methods below.
    /// </summary>
    internal static unsafe void WrapAllocatorDestroy(std._Wrap_alloc* c, sbyte** _Ptr)
    {
    }

    internal static unsafe sbyte* ForwardChar(sbyte* _Val)
    {
        return _Val;
    }

    internal static unsafe sbyte* AllocateChars(uint _Count, sbyte* __unnamed001)
    {
        void* voidPtr = null;
        if (_Count != 0U)
        {
            // Same rules as the allocator methods above: zero chars gives null, and a failed @new
            // is reported and returns null.
            voidPtr = Module1.@new(_Count);
            if (voidPtr == null)
            {
                Module1.OnAllocationFailure();
                return null;
            }
        }
        return (sbyte*)voidPtr;
    }

    internal static unsafe sbyte** ForwardCharPointer(sbyte** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AllocatorTraitsConstruct(std.allocator* _Al, sbyte** _Ptr, sbyte** c)
    {
        sbyte** numPtr = _Ptr;
        bool flag = false;
        try
        {
            // Follows the same store-and-finally pattern as WrapAllocatorConstruct, for the
            // traits-based caller.
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)c;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)numPtr, (void*)_Ptr);
        }
    }

    internal static unsafe void AllocatorTraitsDestroy(std.allocator* _Al, sbyte** _Ptr)
    {
    }

    internal static unsafe void CharAllocatorConstruct(std.allocator* c, sbyte** _Ptr, sbyte** e)
    {
        sbyte** numPtr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr != null)
                *(int*)_Ptr = *(int*)e;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)numPtr, (void*)_Ptr);
        }
    }

    internal static unsafe void CharAllocatorDestroy(std.allocator* c, sbyte** _Ptr)
    {
    }

    internal static unsafe Snmp_pp.SnmpSyntax* SnmpSyntaxCopyCtor(
      Snmp_pp.SnmpSyntax* c,
      Snmp_pp.SnmpSyntax* A_0)
    {
        // Returns c without reading A_0.
        return c;
    }

    internal static unsafe uint* OidElementAt(Snmp_pp.Oid* c, uint index)
    {
        *(sbyte*)((nint)c + 24) = (sbyte)1;
        return (uint*)((int)(index * 4U) + *(int*)((nint)c + 12));
    }

    internal static unsafe uint OidLength(Snmp_pp.Oid* c)
    {
        // The length at +8 counts elements, each 4 bytes wide in the data block.
        return (uint)*(int*)((nint)c + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OidValid(Snmp_pp.Oid* c)
    {
        int num;
        // Valid means the data pointer at +12 is non-null, and the length is not consulted.
        if (*(uint*)((nint)c + 12) == 0U)
            num = 0;
        else
            num = 1;
        return num != 0;
    }

    internal static unsafe sbyte* OidGetPrintable(Snmp_pp.Oid* c)
    {
        // The printable text covers positions 1 through the full length, and its buffer pointer
        // lives at +16 of the Oid.
        return Module1.OidGetPrintable(c, 1U, (uint)*(int*)((nint)c + 8), (sbyte**)((nint)c + 16));
    }

    internal static unsafe uint SnmpUInt32Syntax(Snmp_pp.SnmpUInt32* c)
    {
        // Returns the same constant, 66, as Gauge32Syntax.
        return 66U;
    }

    internal static unsafe uint SnmpUInt32Value(Snmp_pp.SnmpUInt32* c)
    {
        // The value sits at +8, the slot that SnmpUInt32Clear zeroes.
        return (uint)*(int*)((nint)c + 8);
    }

    internal static unsafe Snmp_pp.SnmpSyntax* SnmpUInt32Clone(Snmp_pp.SnmpUInt32* c)
    {
        // The 36-byte block matches the size used for SnmpUInt32, SnmpInt32, Counter32 and Gauge32
        // objects here. If the copy constructor throws, flag stays false and the finally frees the
        // block. A null from @new returns null rather than throwing, unlike the New* helpers.
        Snmp_pp.SnmpUInt32* ptr = (Snmp_pp.SnmpUInt32*)Module1.@new(36U);
        bool flag = false;
        Snmp_pp.SnmpUInt32* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.SnmpUInt32Ctor(ptr, c);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        return (Snmp_pp.SnmpSyntax*)numPtr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SnmpUInt32Valid(Snmp_pp.SnmpUInt32* c)
    {
        // The byte at +16 is the valid flag, and SnmpUInt32Clear sets it to 1.
        return *(sbyte*)((nint)c + 16) != (sbyte)0;
    }

    /// <summary>
    /// Clear leaves value 0 and sets both the valid byte at +16 and the byte at +32 to 1.
    /// </summary>
    internal static unsafe void SnmpUInt32Clear(Snmp_pp.SnmpUInt32* c)
    {
        *(int*)((nint)c + 8) = 0;
        *(sbyte*)((nint)c + 16) = (sbyte)1;
        *(sbyte*)((nint)c + 32) = (sbyte)1;
    }

    internal static unsafe uint SnmpInt32Syntax(Snmp_pp.SnmpInt32* c)
    {
        return 2U;
    }

    internal static unsafe int SnmpInt32Value(Snmp_pp.SnmpInt32* c)
    {
        // The value sits at +8, the same slot the SnmpUInt32 accessors use.
        return *(int*)((nint)c + 8);
    }

    internal static unsafe Snmp_pp.SnmpSyntax* SnmpInt32Clone(Snmp_pp.SnmpInt32* c)
    {
        // Follows the same clone pattern as SnmpUInt32Clone, with the same 36-byte block, and
        // returns null when @new fails.
        Snmp_pp.SnmpInt32* ptr = (Snmp_pp.SnmpInt32*)Module1.@new(36U);
        bool flag = false;
        Snmp_pp.SnmpInt32* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.SnmpInt32Ctor(ptr, c);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        return (Snmp_pp.SnmpSyntax*)numPtr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SnmpInt32Valid(Snmp_pp.SnmpInt32* c)
    {
        // The byte at +16 is the valid flag, and SnmpInt32Clear sets it to 1.
        return *(sbyte*)((nint)c + 16) != (sbyte)0;
    }

    internal static unsafe void SnmpInt32Clear(Snmp_pp.SnmpInt32* c)
    {
        *(int*)((nint)c + 8) = 0;
        *(sbyte*)((nint)c + 16) = (sbyte)1;
        *(sbyte*)((nint)c + 32) = (sbyte)1;
    }

    internal static unsafe uint TimeTicksSyntax(Snmp_pp.TimeTicks* c)
    {
        return 67U;
    }

    internal static unsafe Snmp_pp.SnmpSyntax* TimeTicksClone(Snmp_pp.TimeTicks* c)
    {
        // TimeTicks objects take 68 bytes. Failure handling matches the other Clone methods: a
        // throwing constructor frees the block, and a null allocation returns null.
        Snmp_pp.TimeTicks* ptr = (Snmp_pp.TimeTicks*)Module1.@new(68U);
        bool flag = false;
        Snmp_pp.TimeTicks* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.TimeTicksCopyCtor(ptr, c);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        return (Snmp_pp.SnmpSyntax*)numPtr;
    }

    /// <summary>
    /// Copies only the value at +8 and sets the byte at +32, leaving the rest of c as it was.
    /// </summary>
    internal static unsafe Snmp_pp.TimeTicks* TimeTicksAssign(
      Snmp_pp.TimeTicks* c,
      Snmp_pp.TimeTicks* uli)
    {
        *(int*)((nint)c + 8) = *(int*)((nint)uli + 8);
        *(sbyte*)((nint)c + 32) = (sbyte)1;
        return c;
    }

    /// <summary>
    /// Clear zeroes the value and sets the +32 byte, the same two slots that TimeTicksAssign
    /// writes.
    /// </summary>
    internal static unsafe void TimeTicksClear(Snmp_pp.TimeTicks* c)
    {
        *(int*)((nint)c + 8) = 0;
        *(sbyte*)((nint)c + 32) = (sbyte)1;
    }

    /// <summary>
    /// Returns the constant 65, and no field of c is read.
    /// </summary>
    internal static unsafe uint Counter32Syntax(Snmp_pp.Counter32* c)
    {
        return 65U;
    }

    internal static unsafe Snmp_pp.SnmpSyntax* Counter32Clone(Snmp_pp.Counter32* c)
    {
        // Uses the same 36-byte clone pattern, building through Counter32CopyCtor.
        Snmp_pp.Counter32* ptr = (Snmp_pp.Counter32*)Module1.@new(36U);
        bool flag = false;
        Snmp_pp.Counter32* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.Counter32CopyCtor(ptr, c);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        return (Snmp_pp.SnmpSyntax*)numPtr;
    }

    internal static unsafe uint Gauge32Syntax(Snmp_pp.Gauge32* c)
    {
        return 66U;
    }

    internal static unsafe Snmp_pp.SnmpSyntax* Gauge32Clone(Snmp_pp.Gauge32* c)
    {
        // Uses the same 36-byte clone pattern, building through Gauge32CopyCtor.
        Snmp_pp.Gauge32* ptr = (Snmp_pp.Gauge32*)Module1.@new(36U);
        bool flag = false;
        Snmp_pp.Gauge32* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.Gauge32CopyCtor(ptr, c);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        return (Snmp_pp.SnmpSyntax*)numPtr;
    }

    internal static unsafe uint Counter64High(Snmp_pp.Counter64* c)
    {
        // The high half sits at +8 and the low half at +12.
        return (uint)*(int*)((nint)c + 8);
    }

    internal static unsafe uint Counter64Low(Snmp_pp.Counter64* c)
    {
        return (uint)*(int*)((nint)c + 12);
    }

    /// <summary>
    /// Each setter writes its half and marks the byte at +46. The object is 48 bytes, so that byte
    /// lies near its end.
    /// </summary>
    internal static unsafe void Counter64SetHigh(Snmp_pp.Counter64* c, uint h)
    {
        *(int*)((nint)c + 8) = (int)h;
        *(sbyte*)((nint)c + 46) = (sbyte)1;
    }

    internal static unsafe void Counter64SetLow(Snmp_pp.Counter64* c, uint l)
    {
        *(int*)((nint)c + 12) = (int)l;
        *(sbyte*)((nint)c + 46) = (sbyte)1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OctetStrValid(Snmp_pp.OctetStr* c)
    {
        // Validity is the byte at +40, inside the 44-byte OctetStr.
        return *(sbyte*)((nint)c + 40) != (sbyte)0;
    }

    internal static void OctetStrSetDefaultOutputType(Snmp_pp.OctetStr.OutputType ot)
    {
        // The value is stored in one shared static of Module1, so the change applies module-wide,
        // not to a single OctetStr.
        DefaultOutputType = ot;
    }

    internal static unsafe uint OctetStrLength(Snmp_pp.OctetStr* c)
    {
        // The length at +8 is returned as it is stored.
        return (uint)*(int*)((nint)c + 8);
    }

    internal static unsafe uint OpaqueStrSyntax(Snmp_pp.OpaqueStr* c)
    {
        // Returns the constant 68, and no field of c is read.
        return 68U;
    }

    internal static unsafe Snmp_pp.SnmpSyntax* OpaqueStrAssign(
      Snmp_pp.OpaqueStr* c,
      Snmp_pp.SnmpSyntax* val)
    {
        // OpaqueStr is treated as an OctetStr at the same address for assignment, and
        // OpaqueStrDtor does the same for destruction.
        return Module1.OctetStrAssign((Snmp_pp.OctetStr*)c, val);
    }

    internal static unsafe void OpaqueStrDtor(Snmp_pp.OpaqueStr* c)
    {
        Module1.OctetStrDtor((Snmp_pp.OctetStr*)c);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddressValid(Snmp_pp.Address* c)
    {
        // Validity is the byte at +17.
        return *(sbyte*)((nint)c + 17) != (sbyte)0;
    }

    internal static unsafe byte AddressByteAt(Snmp_pp.Address* c, int position)
    {
        byte num;
        // Address bytes start at +18, so position 3 reads offset 21. Positions 50 and up return 0
        // instead of reading memory.
        if (position < 50)
            num = *(byte*)((nint)c + position + 18);
        else
            num = (byte)0;
        return num;
    }

    internal static unsafe uint AddressGetSyntax(Snmp_pp.Address* c)
    {
        // Returns 0 for every address and reads no field.
        return 0U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AddressDefaultFlag(Snmp_pp.Address* c)
    {
        return false;
    }

    internal static unsafe Snmp_pp.SnmpSyntax* GenAddressClone(Snmp_pp.GenAddress* c)
    {
        // GenAddress objects take 76 bytes, and the copy is built through the GenAddress copy
        // overload of GenAddressCtor.
        Snmp_pp.GenAddress* ptr = (Snmp_pp.GenAddress*)Module1.@new(76U);
        bool flag = false;
        Snmp_pp.GenAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.GenAddressCtor(ptr, c);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        return (Snmp_pp.SnmpSyntax*)numPtr;
    }

    internal static unsafe Snmp_pp.IpAddress* GenAddressIpAddress(Snmp_pp.GenAddress* c)
    {
        // This accessor and GenAddressUdpAddress reinterpret the same inner pointer at +68, so the
        // caller must already know which kind of address it holds.
        return (Snmp_pp.IpAddress*)*(int*)((nint)c + 68);
    }

    internal static unsafe Snmp_pp.UdpAddress* GenAddressUdpAddress(Snmp_pp.GenAddress* c)
    {
        return (Snmp_pp.UdpAddress*)*(int*)((nint)c + 68);
    }

    internal static unsafe void GenAddressNoOp(Snmp_pp.GenAddress* c)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GenAddressFlag(Snmp_pp.GenAddress* c)
    {
        return true;
    }

    internal static unsafe Snmp_pp.Oid* VbOid(Snmp_pp.Vb* c)
    {
        // The Oid sits at offset 0 of a Vb, so the Vb pointer doubles as its Oid pointer.
        return (Snmp_pp.Oid*)c;
    }

    internal static unsafe Snmp_pp.SnmpTarget.target_type SnmpTargetType(Snmp_pp.SnmpTarget* c)
    {
        // The type is stored as an int at +20. WrapTarget accepts 1 and 2.
        return (Snmp_pp.SnmpTarget.target_type)(*(int*)((nint)c + 20));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SnmpTargetValid(Snmp_pp.SnmpTarget* c)
    {
        // Validity is the byte at +4.
        return *(sbyte*)((nint)c + 4) != (sbyte)0;
    }

    internal static unsafe void SnmpTargetSetRetry(Snmp_pp.SnmpTarget* c, int r)
    {
        *(int*)((nint)c + 12) = r;
    }

    internal static unsafe int SnmpTargetRetry(Snmp_pp.SnmpTarget* c)
    {
        return *(int*)((nint)c + 12);
    }

    internal static unsafe void SnmpTargetSetTimeout(Snmp_pp.SnmpTarget* c, uint t)
    {
        *(int*)((nint)c + 8) = (int)t;
    }

    internal static unsafe uint SnmpTargetTimeout(Snmp_pp.SnmpTarget* c)
    {
        return (uint)*(int*)((nint)c + 8);
    }

    internal static void SetDefaultTimeout(uint t)
    {
        // This and SetDefaultRetries write module-wide statics and change no existing target.
        DefaultTimeout = t;
    }

    internal static void SetDefaultRetries(int r)
    {
        DefaultRetries = r;
    }

    internal static unsafe Snmp_pp.GenAddress* SnmpTargetAddress(Snmp_pp.SnmpTarget* c)
    {
        // Returns the GenAddress embedded at +24 by address, not a copy. 24 plus the 76-byte
        // GenAddress reaches 100, the size NewSnmpTarget allocates.
        return (Snmp_pp.GenAddress*)((nint)c + 24);
    }

    internal static unsafe Snmp_pp.snmp_version SnmpTargetVersion(Snmp_pp.SnmpTarget* c)
    {
        // The version is kept as an int at +16, and the setter below writes the same slot.
        return (Snmp_pp.snmp_version)(*(int*)((nint)c + 16));
    }

    internal static unsafe void SnmpTargetSetVersion(Snmp_pp.SnmpTarget* c, Snmp_pp.snmp_version v)
    {
        *(int*)((nint)c + 16) = (int)v;
    }

    internal static unsafe Snmp_pp.OctetStr* UTargetSecurityName(Snmp_pp.UTarget* c)
    {
        // Returns the security-name OctetStr embedded at +100 by address, so changes through it
        // alter the target.
        return (Snmp_pp.OctetStr*)((nint)c + 100);
    }

    internal static unsafe void UTargetSecurityName(Snmp_pp.UTarget* c, Snmp_pp.OctetStr* oct)
    {
        // Copies the target's security name into oct and leaves the target unchanged. With 44-byte
        // OctetStr objects, the name at +100 ends at 144, where the security-model int starts.
        Snmp_pp.OctetStr* ptr = (Snmp_pp.OctetStr*)((nint)c + 100);
        Module1.OctetStrAssign(oct, ptr);
    }

    internal static unsafe void UTargetSetEngineId(Snmp_pp.UTarget* c, sbyte* str)
    {
        // Replaces the engine id at +148 with the C string str.
        Snmp_pp.OctetStr* ptr = (Snmp_pp.OctetStr*)((nint)c + 148);
        Module1.OctetStrAssign(ptr, str);
    }

    internal static unsafe Snmp_pp.OctetStr* UTargetEngineId(Snmp_pp.UTarget* c)
    {
        return (Snmp_pp.OctetStr*)((nint)c + 148);
    }

    internal static unsafe void UTargetEngineId(Snmp_pp.UTarget* c, Snmp_pp.OctetStr* oct)
    {
        // Copies the engine id at +148 out into oct. +148 plus 44 bytes ends at 192, the size
        // NewUTarget allocates.
        Snmp_pp.OctetStr* ptr = (Snmp_pp.OctetStr*)((nint)c + 148);
        Module1.OctetStrAssign(oct, ptr);
    }

    internal static unsafe int UTargetSecurityModel(Snmp_pp.UTarget* c)
    {
        // The security model is the int between the security name, which ends at 144, and the
        // engine id, which starts at 148.
        return *(int*)((nint)c + 144);
    }

    internal static unsafe int PduStatus(Snmp_pp.Pdu* c)
    {
        // Pdu header ints: status at +12, error status at +16, error index at +20.
        return *(int*)((nint)c + 12);
    }

    internal static unsafe int PduErrorStatus(Snmp_pp.Pdu* c)
    {
        return *(int*)((nint)c + 16);
    }

    internal static unsafe void PduSetErrorStatus(Snmp_pp.Pdu* c, int err)
    {
        *(int*)((nint)c + 16) = err;
    }

    /// <summary>
    /// Clearing writes 0 to the same error-status slot that the setter above writes.
    /// </summary>
    internal static unsafe void PduClearErrorStatus(Snmp_pp.Pdu* c)
    {
        *(int*)((nint)c + 16) = 0;
    }

    internal static unsafe int PduErrorIndex(Snmp_pp.Pdu* c)
    {
        return *(int*)((nint)c + 20);
    }

    internal static unsafe void PduSetErrorIndex(Snmp_pp.Pdu* c, int index)
    {
        *(int*)((nint)c + 20) = index;
    }

    internal static unsafe void PduClearErrorIndex(Snmp_pp.Pdu* c)
    {
        *(int*)((nint)c + 20) = 0;
    }

    internal static unsafe uint PduRequestId(Snmp_pp.Pdu* c)
    {
        // The request id sits at +28, stored as an int and returned as a uint.
        return (uint)*(int*)((nint)c + 28);
    }

    internal static unsafe void PduSetRequestId(Snmp_pp.Pdu* c, uint rid)
    {
        *(int*)((nint)c + 28) = (int)rid;
    }

    internal static unsafe ushort PduType(Snmp_pp.Pdu* c)
    {
        // The PDU type is a 16-bit value at +32.
        return *(ushort*)((nint)c + 32);
    }

    internal static unsafe void PduSetType(Snmp_pp.Pdu* c, ushort type)
    {
        *(ushort*)((nint)c + 32) = type;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PduValid(Snmp_pp.Pdu* c)
    {
        // Validity is the byte at +24, between the error index and the request id.
        return *(sbyte*)((nint)c + 24) != (sbyte)0;
    }

    internal static unsafe void PduSetTimestamp(Snmp_pp.Pdu* c, Snmp_pp.TimeTicks* ts)
    {
        // The Pdu embeds a TimeTicks at +36, so its value slot is at +44, which PduTimestamp reads
        // back. Only the value is copied, and that TimeTicks' +32 byte is set, the same as
        // TimeTicksAssign.
        Snmp_pp.TimeTicks* ptr = (Snmp_pp.TimeTicks*)((nint)c + 36);
        *(int*)((nint)ptr + 8) = *(int*)((nint)ts + 8);
        *(sbyte*)((nint)ptr + 32) = (sbyte)1;
    }

    internal static unsafe void PduTimestamp(Snmp_pp.Pdu* c, Snmp_pp.TimeTicks* ts)
    {
        *(int*)((nint)ts + 8) = *(int*)((nint)c + 44);
        *(sbyte*)((nint)ts + 32) = (sbyte)1;
    }

    internal static unsafe void PduSetSecurityLevel(Snmp_pp.Pdu* c, int level)
    {
        *(int*)((nint)c + 240) = level;
    }

    internal static unsafe int PduSecurityLevel(Snmp_pp.Pdu* c)
    {
        return *(int*)((nint)c + 240);
    }

    internal static unsafe void PduSetMessageId(Snmp_pp.Pdu* c, uint msg_id)
    {
        *(int*)((nint)c + 244) = (int)msg_id;
    }

    internal static unsafe uint PduMessageId(Snmp_pp.Pdu* c)
    {
        return (uint)*(int*)((nint)c + 244);
    }

    internal static unsafe void PduSetMaxSize(Snmp_pp.Pdu* c, uint l)
    {
        *(int*)((nint)c + 248) = (int)l;
    }

    internal static unsafe uint PduMaxSize(Snmp_pp.Pdu* c)
    {
        return (uint)*(int*)((nint)c + 248);
    }

    internal static unsafe void V3MPLocalEngineId(Snmp_pp.v3MP* c, Snmp_pp.OctetStr* id)
    {
        // Copies the local engine id held at +92 into id, and the v3MP is not modified.
        Snmp_pp.OctetStr* ptr = (Snmp_pp.OctetStr*)((nint)c + 92);
        Module1.OctetStrAssign(id, ptr);
    }

    internal static unsafe Snmp_pp.USM* V3MPUsm(Snmp_pp.v3MP* c)
    {
        // Returns the USM pointer stored at +168, and ownership stays with the v3MP.
        return (Snmp_pp.USM*)*(int*)((nint)c + 168);
    }

    internal static unsafe int V3MPAddToEngineIdTable(
      Snmp_pp.v3MP* c,
      Snmp_pp.OctetStr* engine_id,
      Snmp_pp.OctetStr* hostport)
    {
        // Passes the v3MP pointer itself as the engine-id table, so that table must sit at offset
        // 0.
        return Module1.EngineIdTableAdd((Snmp_pp.v3MP.EngineIdTable*)c, engine_id, hostport);
    }

    internal static unsafe void* SnmpNativeData(Snmp_pp.Snmp* c)
    {
        // Returns the raw pointer stored at +288, unchanged.
        return (void*)*(int*)((nint)c + 288);
    }

    internal static unsafe Snmp_pp.IpAddress* SnmpListenAddress(Snmp_pp.Snmp* c)
    {
        // Returns the IpAddress embedded at +36 by address, not a copy.
        return (Snmp_pp.IpAddress*)((nint)c + 36);
    }

    internal static unsafe long Time(long* _Time)
    {
        return Module1._time64(_Time);
    }

    internal static unsafe void CriticalSectionEnter(Alsaro.Threading.MCriticalSection* c)
    {
        // The Win32 critical section sits at +4 of the wrapper. Each Enter must be matched by a
        // Leave on the same thread.
        _RTL_CRITICAL_SECTION* rtlCriticalSectionPtr = (_RTL_CRITICAL_SECTION*)((nint)c + 4);
        Module1.EnterCriticalSection(rtlCriticalSectionPtr);
    }

    internal static unsafe void CriticalSectionLeave(Alsaro.Threading.MCriticalSection* c)
    {
        _RTL_CRITICAL_SECTION* rtlCriticalSectionPtr = (_RTL_CRITICAL_SECTION*)((nint)c + 4);
        Module1.LeaveCriticalSection(rtlCriticalSectionPtr);
    }

    internal static unsafe uint ToUInt32Checked(long i, sbyte* name)
    {
        // Casting to ulong turns negatives into huge values, so -1 is rejected along with
        // 4294967296, while 0 to 4294967295 pass. The text at name becomes the exception's
        // parameter name.
        if ((ulong)i <= (ulong)uint.MaxValue)
            return (uint)i;
        else
            throw new ArgumentException("Value out of range", new string(name));
    }

    internal static unsafe uint ExceptionStatusValue(Org.Snmp.Snmp_pp.UnmanagedSnmpExceptionStatus* c)
    {
        // The status value is the int at +8.
        return (uint)*(int*)((nint)c + 8);
    }

    internal static unsafe Org.Snmp.Snmp_pp.SnmpTarget WrapTarget(Snmp_pp.SnmpTarget* target)
    {
        // Type 1 copies into a CTarget wrapper and type 2 into a UTarget wrapper. Any other value,
        // for example 3, throws ArgumentException with the message "Invalid target type: 3".
        switch (*(int*)((nint)target + 20))
        {
            case 1:
                return Module1.WrapCTargetCopy(target);
            case 2:
                return Module1.WrapUTargetCopy(target);
            default:
                throw new ArgumentException("Invalid target type: " + ((int)*(int*)((nint)target + 20)).ToString(), nameof(target));
        }
    }

    internal static unsafe void* V3MPDelete(Snmp_pp.v3MP* c, uint A_0)
    {
        Module1.V3MPDtor(c);
        // Bit 0 of A_0 decides whether the memory is freed after destruction: 1 destroys and
        // frees, 0 only destroys. c is returned either way.
        if (((int)A_0 & 1) != 0)
            Module1.delete((void*)c);
        return (void*)c;
    }

    /// <summary>
    /// Every block list here shares one layout: the count at +0, then the first block embedded at
    /// +4. Each block holds 25 four-byte slots (100 bytes) followed by prev at +100 and next at
    /// +104, and both links of the first block start null.
    /// </summary>
    internal static unsafe Snmp_pp.AddressList* AddressListCtor(Snmp_pp.AddressList* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4 + 100) = 0;
        *(int*)((nint)c + 4 + 104) = 0;
        return c;
    }

    internal static unsafe void AddressListDtor(Snmp_pp.AddressList* c)
    {
        // AddressListClear does the teardown, so destroying a list and clearing it share one path.
        Module1.AddressListClear(c);
    }

    /// <summary>
    /// Writes the same count and first-block links at the same offsets as AddressListCtor.
    /// </summary>
    internal static unsafe Snmp_pp.hd* SecondListCtor(Snmp_pp.hd* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4 + 100) = 0;
        *(int*)((nint)c + 4 + 104) = 0;
        return c;
    }

    internal static unsafe void SecondListDtor(Snmp_pp.hd* c)
    {
        Module1.SecondListClear(c);
    }

    /// <summary>
    /// Uses the same setup as AddressListCtor: count 0, and null prev and next in the embedded
    /// first block.
    /// </summary>
    internal static unsafe Snmp_pp.TargetList* TargetListCtor(Snmp_pp.TargetList* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4 + 100) = 0;
        *(int*)((nint)c + 4 + 104) = 0;
        return c;
    }

    internal static unsafe void TargetListDtor(Snmp_pp.TargetList* c)
    {
        Module1.TargetListClear(c);
    }

    /// <summary>
    /// Like the other holders, it keeps the single pointer at offset 0 and takes ownership of it.
    /// </summary>
    internal static unsafe std.SyntaxHolder* SyntaxHolderCtor(std.SyntaxHolder* c, Snmp_pp.SnmpSyntax* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.SnmpSyntax* SyntaxHolderRelease(std.SyntaxHolder* c)
    {
        // The pointer is returned and the slot zeroed, so the holder no longer owns it.
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.SnmpSyntax*)num;
    }

    internal static unsafe std.UInt32Holder* UInt32HolderCtor(std.UInt32Holder* c, Snmp_pp.SnmpUInt32* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe std.TimeTicksHolder* TimeTicksHolderCtor(std.TimeTicksHolder* c, Snmp_pp.TimeTicks* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.TimeTicks* TimeTicksHolderGet(std.TimeTicksHolder* c)
    {
        return (Snmp_pp.TimeTicks*)*(int*)c;
    }

    internal static unsafe std.OidHolder* OidHolderCtor(std.OidHolder* c, Snmp_pp.Oid* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.Oid* OidHolderGet(std.OidHolder* c)
    {
        return (Snmp_pp.Oid*)*(int*)c;
    }

    internal static unsafe Snmp_pp.Oid* OidHolderDeref(std.OidHolder* c)
    {
        return (Snmp_pp.Oid*)*(int*)c;
    }

    internal static unsafe CharArrayHolder* CharArrayHolderCtor(CharArrayHolder* c, sbyte* p)
    {
        *(int*)c = (int)p;
        return c;
    }

    internal static unsafe void CharArrayHolderDtor(CharArrayHolder* c)
    {
        // The array holders free with DeleteArray rather than delete, so they must hold only
        // blocks allocated as arrays, such as those from NewArray.
        Module1.DeleteArray((void*)*(int*)c);
    }

    internal static unsafe sbyte* CharArrayHolderGet(CharArrayHolder* c)
    {
        return (sbyte*)*(int*)c;
    }

    internal static unsafe WCharArrayHolder* WCharArrayHolderCtor(WCharArrayHolder* c, char* p)
    {
        *(int*)c = (int)p;
        return c;
    }

    internal static unsafe void WCharArrayHolderDtor(WCharArrayHolder* c)
    {
        // Wide-char buffers get the same DeleteArray release as the char and byte array holders.
        Module1.DeleteArray((void*)*(int*)c);
    }

    internal static unsafe std.OctetStrHolder* OctetStrHolderCtor(std.OctetStrHolder* c, Snmp_pp.OctetStr* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.OctetStr* OctetStrHolderGet(std.OctetStrHolder* c)
    {
        return (Snmp_pp.OctetStr*)*(int*)c;
    }

    internal static unsafe Snmp_pp.OctetStr* OctetStrHolderDeref(std.OctetStrHolder* c)
    {
        return (Snmp_pp.OctetStr*)*(int*)c;
    }

    internal static unsafe Snmp_pp.OctetStr* OctetStrHolderMember(std.OctetStrHolder* c)
    {
        return (Snmp_pp.OctetStr*)*(int*)c;
    }

    internal static unsafe ByteArrayHolder* ByteArrayHolderCtor(ByteArrayHolder* c, byte* p)
    {
        *(int*)c = (int)p;
        return c;
    }

    internal static unsafe void ByteArrayHolderDtor(ByteArrayHolder* c)
    {
        // Follows the same DeleteArray rule as CharArrayHolderDtor.
        Module1.DeleteArray((void*)*(int*)c);
    }

    internal static unsafe byte* ByteArrayHolderGet(ByteArrayHolder* c)
    {
        return (byte*)*(int*)c;
    }

    /// <summary>
    /// Each address holder below stores its pointer at offset 0. Get and Deref read it back without
    /// giving up ownership.
    /// </summary>
    internal static unsafe std.AddressHolder* AddressHolderCtor(std.AddressHolder* c, Snmp_pp.Address* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe std.IpAddressHolder* IpAddressHolderCtor(std.IpAddressHolder* c, Snmp_pp.IpAddress* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.IpAddress* IpAddressHolderGet(std.IpAddressHolder* c)
    {
        return (Snmp_pp.IpAddress*)*(int*)c;
    }

    internal static unsafe std.UdpAddressHolder* UdpAddressHolderCtor(std.UdpAddressHolder* c, Snmp_pp.UdpAddress* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.UdpAddress* UdpAddressHolderGet(std.UdpAddressHolder* c)
    {
        return (Snmp_pp.UdpAddress*)*(int*)c;
    }

    internal static unsafe std.GenAddressHolder* GenAddressHolderCtor(std.GenAddressHolder* c, Snmp_pp.GenAddress* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.GenAddress* GenAddressHolderGet(std.GenAddressHolder* c)
    {
        return (Snmp_pp.GenAddress*)*(int*)c;
    }

    internal static unsafe std.MacAddressHolder* MacAddressHolderCtor(std.MacAddressHolder* c, Snmp_pp.MacAddress* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.MacAddress* MacAddressHolderGet(std.MacAddressHolder* c)
    {
        return (Snmp_pp.MacAddress*)*(int*)c;
    }

    internal static unsafe std.IpxAddressHolder* IpxAddressHolderCtor(std.IpxAddressHolder* c, Snmp_pp.IpxAddress* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    /// <summary>
    /// TargetHolder, CTargetHolder, UTargetHolder, VbHolder and PduHolder follow the same pattern,
    /// and their Release methods zero the slot on the way out.
    /// </summary>
    internal static unsafe std.TargetHolder* TargetHolderCtor(std.TargetHolder* c, Snmp_pp.SnmpTarget* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.SnmpTarget* TargetHolderRelease(std.TargetHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.SnmpTarget*)num;
    }

    internal static unsafe std.CTargetHolder* CTargetHolderCtor(std.CTargetHolder* c, Snmp_pp.CTarget* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.CTarget* CTargetHolderGet(std.CTargetHolder* c)
    {
        return (Snmp_pp.CTarget*)*(int*)c;
    }

    internal static unsafe Snmp_pp.CTarget* CTargetHolderRelease(std.CTargetHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.CTarget*)num;
    }

    internal static unsafe std.UTargetHolder* UTargetHolderCtor(std.UTargetHolder* c, Snmp_pp.UTarget* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.UTarget* UTargetHolderGet(std.UTargetHolder* c)
    {
        return (Snmp_pp.UTarget*)*(int*)c;
    }

    internal static unsafe Snmp_pp.UTarget* UTargetHolderRelease(std.UTargetHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.UTarget*)num;
    }

    internal static unsafe std.VbHolder* VbHolderCtor(std.VbHolder* c, Snmp_pp.Vb* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.Vb* VbHolderGet(std.VbHolder* c)
    {
        return (Snmp_pp.Vb*)*(int*)c;
    }

    internal static unsafe Snmp_pp.Vb* VbHolderRelease(std.VbHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.Vb*)num;
    }

    internal static unsafe std.PduHolder* PduHolderCtor(std.PduHolder* c, Snmp_pp.Pdu* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.Pdu* PduHolderGet(std.PduHolder* c)
    {
        return (Snmp_pp.Pdu*)*(int*)c;
    }

    internal static unsafe Snmp_pp.Pdu* PduHolderDeref(std.PduHolder* c)
    {
        return (Snmp_pp.Pdu*)*(int*)c;
    }

    internal static unsafe Snmp_pp.Pdu* PduHolderRelease(std.PduHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.Pdu*)num;
    }

    internal static unsafe Snmp_pp.UdpAddressList* UdpAddressListCtor(Snmp_pp.UdpAddressList* c)
    {
        *(int*)c = 0;
        *(int*)((nint)c + 4 + 100) = 0;
        *(int*)((nint)c + 4 + 104) = 0;
        return c;
    }

    internal static unsafe void UdpAddressListDtor(Snmp_pp.UdpAddressList* c)
    {
        Module1.UdpAddressListClear(c);
    }

    internal static unsafe int AddressListGet(Snmp_pp.AddressList* c, Snmp_pp.GenAddress** t, int p)
    {
        // p must be in [0, count), otherwise the result is -1 and *t is untouched. Index 57 gives
        // block 2, slot 7: two hops along the next links at +104, then the pointer in slot 7
        // (offset 28) goes into *t and the result is 0.
        if (p >= 0 && p < *(int*)c)
        {
            Snmp_pp.AddressList.cBlock* blockPtr = (Snmp_pp.AddressList.cBlock*)((nint)c + 4);
            int blockIndex = p / 25;
            int slot = p - blockIndex * 25;
            if (0 < blockIndex)
            {
                int hops = blockIndex;
                do
                {
                    blockPtr = (Snmp_pp.AddressList.cBlock*)*(int*)((nint)blockPtr + 104);
                    --hops;
                }
                while ((uint)hops > 0U);
            }
            *(int*)t = *(int*)(slot * 4 + (nint)blockPtr);
            return 0;
        }
        else
            return -1;
    }

    /// <summary>
    /// Only the links at +100 and +104 are set, and the 25 slots are left as they are.
    /// </summary>
    internal static unsafe Snmp_pp.AddressList.cBlock* AddressListBlockCtor(
      Snmp_pp.AddressList.cBlock* c,
      Snmp_pp.AddressList.cBlock* p,
      Snmp_pp.AddressList.cBlock* n)
    {
        *(int*)((nint)c + 100) = (int)p;
        *(int*)((nint)c + 104) = (int)n;
        return c;
    }

    /// <summary>
    /// Writes prev and next at the same +100 and +104 offsets as AddressListBlockCtor.
    /// </summary>
    internal static unsafe Snmp_pp.hd.cBlock* SecondListBlockCtor(
      Snmp_pp.hd.cBlock* c,
      Snmp_pp.hd.cBlock* p,
      Snmp_pp.hd.cBlock* n)
    {
        *(int*)((nint)c + 100) = (int)p;
        *(int*)((nint)c + 104) = (int)n;
        return c;
    }

    internal static unsafe int TargetListGet(Snmp_pp.TargetList* c, Snmp_pp.SnmpTarget** t, int p)
    {
        // Uses the same block walk as AddressListGet. Index 24 stays in the first block at slot
        // 24, while 25 moves one hop to slot 0.
        if (p >= 0 && p < *(int*)c)
        {
            Snmp_pp.TargetList.cBlock* blockPtr = (Snmp_pp.TargetList.cBlock*)((nint)c + 4);
            int blockIndex = p / 25;
            int slot = p - blockIndex * 25;
            if (0 < blockIndex)
            {
                int hops = blockIndex;
                do
                {
                    blockPtr = (Snmp_pp.TargetList.cBlock*)*(int*)((nint)blockPtr + 104);
                    --hops;
                }
                while ((uint)hops > 0U);
            }
            *(int*)t = *(int*)(slot * 4 + (nint)blockPtr);
            return 0;
        }
        else
            return -1;
    }

    /// <summary>
    /// Sets the same two links as the other block constructors.
    /// </summary>
    internal static unsafe Snmp_pp.TargetList.cBlock* TargetListBlockCtor(
      Snmp_pp.TargetList.cBlock* c,
      Snmp_pp.TargetList.cBlock* p,
      Snmp_pp.TargetList.cBlock* n)
    {
        *(int*)((nint)c + 100) = (int)p;
        *(int*)((nint)c + 104) = (int)n;
        return c;
    }

    internal static unsafe Snmp_pp.TimeTicks* TimeTicksHolderDeref(std.TimeTicksHolder* c)
    {
        return (Snmp_pp.TimeTicks*)*(int*)c;
    }

    internal static unsafe Snmp_pp.Oid* OidHolderMember(std.OidHolder* c)
    {
        return (Snmp_pp.Oid*)*(int*)c;
    }

    internal static unsafe Snmp_pp.IpAddress* IpAddressHolderDeref(std.IpAddressHolder* c)
    {
        return (Snmp_pp.IpAddress*)*(int*)c;
    }

    internal static unsafe Snmp_pp.UdpAddress* UdpAddressHolderDeref(std.UdpAddressHolder* c)
    {
        return (Snmp_pp.UdpAddress*)*(int*)c;
    }

    internal static unsafe Snmp_pp.GenAddress* GenAddressHolderDeref(std.GenAddressHolder* c)
    {
        return (Snmp_pp.GenAddress*)*(int*)c;
    }

    internal static unsafe Snmp_pp.MacAddress* MacAddressHolderDeref(std.MacAddressHolder* c)
    {
        return (Snmp_pp.MacAddress*)*(int*)c;
    }

    internal static unsafe Snmp_pp.CTarget* CTargetHolderDeref(std.CTargetHolder* c)
    {
        return (Snmp_pp.CTarget*)*(int*)c;
    }

    internal static unsafe Snmp_pp.UTarget* UTargetHolderDeref(std.UTargetHolder* c)
    {
        return (Snmp_pp.UTarget*)*(int*)c;
    }

    internal static unsafe Snmp_pp.Vb* VbHolderDeref(std.VbHolder* c)
    {
        return (Snmp_pp.Vb*)*(int*)c;
    }

    internal static unsafe Snmp_pp.Pdu* PduHolderMember(std.PduHolder* c)
    {
        return (Snmp_pp.Pdu*)*(int*)c;
    }

    /// <summary>
    /// Sets the links of UdpAddressList blocks at the same +100 and +104 offsets.
    /// </summary>
    internal static unsafe Snmp_pp.UdpAddressList.cBlock* UdpAddressListBlockCtor(
      Snmp_pp.UdpAddressList.cBlock* c,
      Snmp_pp.UdpAddressList.cBlock* p,
      Snmp_pp.UdpAddressList.cBlock* n)
    {
        *(int*)((nint)c + 100) = (int)p;
        *(int*)((nint)c + 104) = (int)n;
        return c;
    }

    internal static unsafe int ReturnIntKeepAlive(object _this, int* ret)
    {
        // KeepAlive keeps _this reachable up to this call, so its finalizer cannot release the
        // native object before the value in ret has been produced. All the ReturnXKeepAlive
        // helpers below follow this pattern.
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Snmp_pp.SnmpInt32* NewSnmpInt32(int* t)
    {
        // Unlike the Clone methods, a null from @new ends in UnmanagedOutOfMemoryException, so
        // callers get a constructed object or an exception. *t is read inside the try, after the
        // allocation.
        Snmp_pp.SnmpInt32* ptr = (Snmp_pp.SnmpInt32*)Module1.@new(36U);
        bool flag = false;
        Snmp_pp.SnmpInt32* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.SnmpInt32Ctor(ptr, *t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe int ReturnIntKeepAliveAlt(object _this, int* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    /// <summary>
    /// ret is read as a byte, so any non-zero value counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReturnBoolKeepAliveBoth(object _this, object _that, bool* ret)
    {
        GC.KeepAlive(_this);
        // Both objects are held until this point, for calls whose native result depends on two
        // wrappers.
        GC.KeepAlive(_that);
        return *(byte*)ret != 0;
    }

    internal static unsafe int ReturnIntKeepAliveBoth(object _this, object _that, int* ret)
    {
        GC.KeepAlive(_this);
        GC.KeepAlive(_that);
        return *ret;
    }

    internal static unsafe std.SyntaxHolder* SyntaxHolderFromInt32Holder(std.SyntaxHolder* c, std.Int32Holder* _Right)
    {
        // Moves ownership: the SnmpInt32 pointer is read, _Right is zeroed, and then c takes the
        // pointer, so only c will free it.
        Snmp_pp.SnmpInt32* numPtr = (Snmp_pp.SnmpInt32*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)numPtr;
        return c;
    }

    internal static unsafe Snmp_pp.SnmpInt32* NewSnmpInt32()
    {
        // Builds through the no-argument SnmpInt32Ctor and shares the failure handling of
        // NewSnmpInt32(int*).
        Snmp_pp.SnmpInt32* ptr = (Snmp_pp.SnmpInt32*)Module1.@new(36U);
        bool flag = false;
        Snmp_pp.SnmpInt32* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.SnmpInt32Ctor(ptr);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.SnmpUInt32* NewSnmpUInt32(uint* t)
    {
        // Reads *t inside the try and builds through SnmpUInt32Ctor(ptr, uint). A null allocation
        // throws UnmanagedOutOfMemoryException.
        Snmp_pp.SnmpUInt32* ptr = (Snmp_pp.SnmpUInt32*)Module1.@new(36U);
        bool flag = false;
        Snmp_pp.SnmpUInt32* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.SnmpUInt32Ctor(ptr, *t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe uint ReturnUIntKeepAlive(object _this, uint* ret)
    {
        GC.KeepAlive(_this);
        return (uint)*ret;
    }

    internal static unsafe std.SyntaxHolder* SyntaxHolderFromUInt32Holder(std.SyntaxHolder* c, std.UInt32Holder* _Right)
    {
        // Transfers ownership the same way as SyntaxHolderFromInt32Holder.
        Snmp_pp.SnmpUInt32* numPtr = (Snmp_pp.SnmpUInt32*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)numPtr;
        return c;
    }

    internal static unsafe string TimeTicksToManagedString(Snmp_pp.TimeTicks* ut)
    {
        // The conversion itself is done in TimeTicksText.
        return Module1.TimeTicksText(ut);
    }

    internal static unsafe string ReturnStringKeepAlive(object _this, string* ret)
    {
        GC.KeepAlive(_this);
        return (string)*ret;
    }

    internal static unsafe std.UInt32Holder* UInt32HolderFromTimeTicksHolder(std.UInt32Holder* c, std.TimeTicksHolder* _Right)
    {
        // The TimeTicks pointer moves into a UInt32Holder as it is, and _Right is zeroed so it
        // gives up ownership.
        Snmp_pp.TimeTicks* numPtr = (Snmp_pp.TimeTicks*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)numPtr;
        return c;
    }

    internal static unsafe ulong ReturnULongKeepAlive(object _this, ulong* ret)
    {
        GC.KeepAlive(_this);
        return (ulong)*ret;
    }

    internal static unsafe Snmp_pp.Counter64* NewCounter64()
    {
        // Counter64 objects take 48 bytes, which covers the +46 flag byte.
        Snmp_pp.Counter64* ptr = (Snmp_pp.Counter64*)Module1.@new(48U);
        bool flag = false;
        Snmp_pp.Counter64* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.Counter64Ctor(ptr);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.Oid* NewOid(Snmp_pp.Oid* t)
    {
        // Oid objects take 28 bytes, which covers the +24 flag byte set by OidElementAt.
        Snmp_pp.Oid* ptr = (Snmp_pp.Oid*)Module1.@new(28U);
        bool flag = false;
        Snmp_pp.Oid* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.OidCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Org.Snmp.Snmp_pp.Oid WrapOid(std.OidHolder* aptr)
    {
        // The holder is passed to the managed constructor as it is.
        return new Org.Snmp.Snmp_pp.Oid(aptr);
    }

    internal static unsafe Org.Snmp.Snmp_pp.Oid ReturnOidKeepAliveBoth(object _this, object _that, Org.Snmp.Snmp_pp.Oid* ret)
    {
        GC.KeepAlive(_this);
        GC.KeepAlive(_that);
        return *ret;
    }

    internal static unsafe Org.Snmp.Snmp_pp.Oid ReturnOidKeepAlive(object _this, Org.Snmp.Snmp_pp.Oid* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe uint ReturnUIntKeepAliveAlt(object _this, uint* ret)
    {
        GC.KeepAlive(_this);
        return (uint)*ret;
    }

    internal static unsafe uint[] ReturnUIntArrayKeepAlive(object _this, uint[]* ret)
    {
        GC.KeepAlive(_this);
        return (uint[])*ret;
    }

    internal static unsafe long[] ReturnLongArrayKeepAlive(object _this, long[]* ret)
    {
        GC.KeepAlive(_this);
        return (long[])*ret;
    }

    internal static unsafe Snmp_pp.Oid* NewOid()
    {
        // Builds through the no-argument OidCtor inside the same 28-byte block.
        Snmp_pp.Oid* ptr = (Snmp_pp.Oid*)Module1.@new(28U);
        bool flag = false;
        Snmp_pp.Oid* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.OidCtor(ptr);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe std.SyntaxHolder* SyntaxHolderFromOidHolder(std.SyntaxHolder* c, std.OidHolder* _Right)
    {
        // Oid ownership moves into the SnmpSyntax holder, and _Right is left holding null.
        Snmp_pp.Oid* ptr = (Snmp_pp.Oid*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)ptr;
        return c;
    }

    internal static unsafe Snmp_pp.Oid* NewOid(sbyte** t)
    {
        Snmp_pp.Oid* ptr = (Snmp_pp.Oid*)Module1.@new(28U);
        bool flag = false;
        Snmp_pp.Oid* numPtr;
        try
        {
            // *t is the C string the text constructor reads, and true is passed as its bool
            // argument.
            if (ptr != null)
                numPtr = Module1.OidCtor(ptr, *t, true);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe byte ReturnByteKeepAlive(object _this, byte* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Snmp_pp.OctetStr* NewOctetStr(Snmp_pp.OctetStr* t)
    {
        // OctetStr objects take 44 bytes, which covers the +40 valid byte.
        Snmp_pp.OctetStr* ptr = (Snmp_pp.OctetStr*)Module1.@new(44U);
        bool flag = false;
        Snmp_pp.OctetStr* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.OctetStrCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Org.Snmp.Snmp_pp.OctetStr WrapOctetStr(std.OctetStrHolder* aptr)
    {
        return new Org.Snmp.Snmp_pp.OctetStr(aptr);
    }

    internal static unsafe Org.Snmp.Snmp_pp.OctetStr ReturnOctetStrKeepAlive(object _this, Org.Snmp.Snmp_pp.OctetStr* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe byte[] ReturnByteArrayKeepAlive(object _this, byte[]* ret)
    {
        GC.KeepAlive(_this);
        return (byte[])*ret;
    }

    internal static unsafe Snmp_pp.OctetStr* NewOctetStr()
    {
        Snmp_pp.OctetStr* ptr = (Snmp_pp.OctetStr*)Module1.@new(44U);
        bool flag = false;
        Snmp_pp.OctetStr* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.OctetStrCtor(ptr);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe std.SyntaxHolder* SyntaxHolderFromOctetStrHolder(std.SyntaxHolder* c, std.OctetStrHolder* _Right)
    {
        // OctetStr ownership moves into the SnmpSyntax holder, and _Right is left holding null.
        Snmp_pp.OctetStr* numPtr = (Snmp_pp.OctetStr*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)numPtr;
        return c;
    }

    internal static unsafe Snmp_pp.OctetStr* ReturnOctetStrPtrKeepAlive(object _this, Snmp_pp.OctetStr** ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Org.Snmp.Snmp_pp.ExceptionStatus ReturnExceptionStatusKeepAlive(object _this, Org.Snmp.Snmp_pp.ExceptionStatus* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe std.SyntaxHolder* SyntaxHolderFromAddressHolder(std.SyntaxHolder* c, std.AddressHolder* _Right)
    {
        // A base Address pointer is moved into the syntax holder unchanged.
        Snmp_pp.Address* numPtr = (Snmp_pp.Address*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)numPtr;
        return c;
    }

    internal static unsafe Org.Snmp.Snmp_pp.IpAddress WrapIpAddress(std.IpAddressHolder* aptr)
    {
        return new Org.Snmp.Snmp_pp.IpAddress(aptr);
    }

    internal static unsafe Org.Snmp.Snmp_pp.IpAddress ReturnIpAddressKeepAlive(object _this, Org.Snmp.Snmp_pp.IpAddress* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe std.AddressHolder* AddressHolderFromIpAddressHolder(std.AddressHolder* c, std.IpAddressHolder* _Right)
    {
        // The IpAddress pointer is stored as an Address without adjustment, so the Address part
        // must start at offset 0.
        Snmp_pp.IpAddress* numPtr = (Snmp_pp.IpAddress*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)numPtr;
        return c;
    }

    internal static unsafe Snmp_pp.IpAddress* NewIpAddress()
    {
        // IpAddress objects take 240 bytes. Every constructor overload of NewIpAddress uses this
        // size.
        Snmp_pp.IpAddress* ptr = (Snmp_pp.IpAddress*)Module1.@new(240U);
        bool flag = false;
        Snmp_pp.IpAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.IpAddressCtor(ptr);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.UdpAddress* NewUdpAddress()
    {
        // UdpAddress objects take 324 bytes, and all four NewUdpAddress overloads use this size.
        Snmp_pp.UdpAddress* ptr = (Snmp_pp.UdpAddress*)Module1.@new(324U);
        bool flag = false;
        Snmp_pp.UdpAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.UdpAddressCtor(ptr);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Org.Snmp.Snmp_pp.UdpAddress WrapUdpAddress(std.UdpAddressHolder* aptr)
    {
        return new Org.Snmp.Snmp_pp.UdpAddress(aptr);
    }

    internal static unsafe Org.Snmp.Snmp_pp.UdpAddress ReturnUdpAddressKeepAlive(object _this, Org.Snmp.Snmp_pp.UdpAddress* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe std.IpAddressHolder* IpAddressHolderFromUdpAddressHolder(std.IpAddressHolder* c, std.UdpAddressHolder* _Right)
    {
        // The UdpAddress pointer is moved into an IpAddress holder unchanged, which relies on the
        // IpAddress part being at offset 0 of a UdpAddress.
        Snmp_pp.UdpAddress* numPtr = (Snmp_pp.UdpAddress*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)numPtr;
        return c;
    }

    internal static unsafe Snmp_pp.UdpAddress* NewUdpAddress(Snmp_pp.IpAddress* t)
    {
        Snmp_pp.UdpAddress* ptr = (Snmp_pp.UdpAddress*)Module1.@new(324U);
        bool flag = false;
        Snmp_pp.UdpAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.UdpAddressCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.UdpAddress* NewUdpAddress(sbyte** t)
    {
        Snmp_pp.UdpAddress* ptr = (Snmp_pp.UdpAddress*)Module1.@new(324U);
        bool flag = false;
        Snmp_pp.UdpAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.UdpAddressCtor(ptr, *t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.GenAddress* NewGenAddress(Snmp_pp.Address* t)
    {
        // Builds a GenAddress from any base Address through the Address overload of
        // GenAddressCtor.
        Snmp_pp.GenAddress* ptr = (Snmp_pp.GenAddress*)Module1.@new(76U);
        bool flag = false;
        Snmp_pp.GenAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.GenAddressCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe std.AddressHolder* AddressHolderFromGenAddressHolder(std.AddressHolder* c, std.GenAddressHolder* _Right)
    {
        // GenAddress ownership moves into an AddressHolder, and _Right is zeroed.
        Snmp_pp.GenAddress* numPtr = (Snmp_pp.GenAddress*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)numPtr;
        return c;
    }

    internal static unsafe std.AddressHolder* AddressHolderFromMacAddressHolder(std.AddressHolder* c, std.MacAddressHolder* _Right)
    {
        Snmp_pp.MacAddress* numPtr = (Snmp_pp.MacAddress*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)numPtr;
        return c;
    }

    internal static unsafe Snmp_pp.MacAddress* NewMacAddress()
    {
        // MacAddress objects take 148 bytes.
        Snmp_pp.MacAddress* ptr = (Snmp_pp.MacAddress*)Module1.@new(148U);
        bool flag = false;
        Snmp_pp.MacAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.MacAddressCtor(ptr);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Org.Snmp.Snmp_pp.MacAddress WrapMacAddress(std.MacAddressHolder* aptr)
    {
        return new Org.Snmp.Snmp_pp.MacAddress(aptr);
    }

    internal static unsafe Org.Snmp.Snmp_pp.MacAddress ReturnMacAddressKeepAlive(object _this, Org.Snmp.Snmp_pp.MacAddress* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe std.AddressHolder* AddressHolderFromIpxAddressHolder(std.AddressHolder* c, std.IpxAddressHolder* _Right)
    {
        // The IpxAddress pointer is stored as an Address without adjustment.
        Snmp_pp.IpxAddress* numPtr = (Snmp_pp.IpxAddress*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)numPtr;
        return c;
    }

    internal static unsafe Snmp_pp.IpxSockAddress* NewIpxSockAddress()
    {
        // IpxSockAddress objects take 232 bytes.
        Snmp_pp.IpxSockAddress* ptr = (Snmp_pp.IpxSockAddress*)Module1.@new(232U);
        bool flag = false;
        Snmp_pp.IpxSockAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.IpxSockAddressCtor(ptr);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe std.IpxAddressHolder* IpxAddressHolderFromIpxSockAddressHolder(std.IpxAddressHolder* c, std.IpxSockAddressHolder* _Right)
    {
        // The IpxSockAddress pointer is handed over as an IpxAddress, with _Right zeroed.
        Snmp_pp.IpxSockAddress* numPtr = (Snmp_pp.IpxSockAddress*)*(int*)_Right;
        *(int*)_Right = 0;
        *(int*)c = (int)numPtr;
        return c;
    }

    internal static unsafe Snmp_pp.IpxSockAddress* NewIpxSockAddress(Snmp_pp.IpxAddress* t)
    {
        Snmp_pp.IpxSockAddress* ptr = (Snmp_pp.IpxSockAddress*)Module1.@new(232U);
        bool flag = false;
        Snmp_pp.IpxSockAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.IpxSockAddressCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.IpxSockAddress* NewIpxSockAddress(sbyte** t)
    {
        Snmp_pp.IpxSockAddress* ptr = (Snmp_pp.IpxSockAddress*)Module1.@new(232U);
        bool flag = false;
        Snmp_pp.IpxSockAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.IpxSockAddressCtor(ptr, *t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.GenAddress* NewGenAddress()
    {
        // Builds through the no-argument GenAddressCtor in a 76-byte block.
        Snmp_pp.GenAddress* ptr = (Snmp_pp.GenAddress*)Module1.@new(76U);
        bool flag = false;
        Snmp_pp.GenAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.GenAddressCtor(ptr);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Org.Snmp.Snmp_pp.GenAddress WrapGenAddress(std.GenAddressHolder* aptr)
    {
        return new Org.Snmp.Snmp_pp.GenAddress(aptr);
    }

    internal static unsafe Org.Snmp.Snmp_pp.GenAddress ReturnGenAddressKeepAlive(object _this, Org.Snmp.Snmp_pp.GenAddress* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Snmp_pp.SnmpTarget* NewSnmpTarget(Snmp_pp.Address* t)
    {
        // A block of 100 bytes is built through SnmpTargetCtor from the given address. That size
        // ends exactly where the embedded GenAddress at +24 ends.
        Snmp_pp.SnmpTarget* ptr = (Snmp_pp.SnmpTarget*)Module1.@new(100U);
        bool flag = false;
        Snmp_pp.SnmpTarget* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.SnmpTargetCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.CTarget* NewCTarget(Snmp_pp.CTarget* t)
    {
        // CTarget objects take 188 bytes and are built through the copy overload of CTargetCtor.
        Snmp_pp.CTarget* ptr = (Snmp_pp.CTarget*)Module1.@new(188U);
        bool flag = false;
        Snmp_pp.CTarget* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.CTargetCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Org.Snmp.Snmp_pp.CTarget WrapCTarget(std.CTargetHolder* aptr)
    {
        return new Org.Snmp.Snmp_pp.CTarget(aptr);
    }

    internal static unsafe Org.Snmp.Snmp_pp.SnmpTarget ReturnTargetKeepAliveBoth(
      object _this,
      object _that,
      Org.Snmp.Snmp_pp.SnmpTarget* ret)
    {
        GC.KeepAlive(_this);
        GC.KeepAlive(_that);
        return *ret;
    }

    internal static unsafe Snmp_pp.UTarget* NewUTarget(Snmp_pp.UTarget* t)
    {
        // UTarget objects take 192 bytes, which ends where the engine id at +148 ends.
        Snmp_pp.UTarget* ptr = (Snmp_pp.UTarget*)Module1.@new(192U);
        bool flag = false;
        Snmp_pp.UTarget* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.UTargetCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Org.Snmp.Snmp_pp.UTarget WrapUTarget(std.UTargetHolder* aptr)
    {
        return new Org.Snmp.Snmp_pp.UTarget(aptr);
    }

    internal static unsafe string OctetStrToManagedString(Snmp_pp.OctetStr* ut)
    {
        // The conversion itself is done in OctetStrText.
        return Module1.OctetStrText(ut);
    }

    internal static unsafe Org.Snmp.Snmp_pp.SnmpSyntax ReturnSyntaxKeepAlive(object _this, Org.Snmp.Snmp_pp.SnmpSyntax* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe string OidToManagedString(Snmp_pp.Oid* ut)
    {
        // The conversion itself is done in OidText.
        return Module1.OidText(ut);
    }

    internal static unsafe Snmp_pp.Pdu* NewPdu(Snmp_pp.Pdu* t)
    {
        // The copy goes into a 340-byte block through PduCopyCtor. That block covers the max-size
        // slot at +248.
        Snmp_pp.Pdu* ptr = (Snmp_pp.Pdu*)Module1.@new(340U);
        bool flag = false;
        Snmp_pp.Pdu* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.PduCopyCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Org.Snmp.Snmp_pp.Pdu WrapPdu(std.PduHolder* aptr)
    {
        return new Org.Snmp.Snmp_pp.Pdu(aptr);
    }

    internal static unsafe Org.Snmp.Snmp_pp.Pdu ReturnPduKeepAlive(object _this, Org.Snmp.Snmp_pp.Pdu* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Org.Snmp.Snmp_pp.Vb WrapVb(std.VbHolder* aptr)
    {
        return new Org.Snmp.Snmp_pp.Vb(aptr);
    }

    internal static unsafe Org.Snmp.Snmp_pp.Vb ReturnVbKeepAlive(object _this, Org.Snmp.Snmp_pp.Vb* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe long ReturnLongKeepAlive(object _this, long* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Org.Snmp.Snmp_pp.TimeTicks WrapTimeTicks(std.TimeTicksHolder* aptr)
    {
        return new Org.Snmp.Snmp_pp.TimeTicks(aptr);
    }

    internal static unsafe Org.Snmp.Snmp_pp.TimeTicks ReturnTimeTicksKeepAlive(object _this, Org.Snmp.Snmp_pp.TimeTicks* ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Snmp_pp.Pdu* NewPdu()
    {
        // Builds a default Pdu in the same 340-byte size.
        Snmp_pp.Pdu* ptr = (Snmp_pp.Pdu*)Module1.@new(340U);
        bool flag = false;
        Snmp_pp.Pdu* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.PduCtor(ptr);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReturnBoolKeepAlive(object _this, bool* ret)
    {
        GC.KeepAlive(_this);
        return *(byte*)ret != 0;
    }

    internal static unsafe void FillTargetList(System.Collections.IList list, Snmp_pp.TargetList* collection)
    {
        // The native list is cleared first, so a null or empty list leaves it empty.
        Module1.TargetListClear(collection);
        if (list == null)
            return;
        int num = 0;
        System.Collections.IEnumerator enumerator = list.GetEnumerator();
        if (!enumerator.MoveNext())
            return;
        Org.Snmp.Snmp_pp.SnmpTarget snmpTarget;
        do
        {
            // Each element is cast with as, and the cast result is used directly.
            snmpTarget = enumerator.Current as Org.Snmp.Snmp_pp.SnmpTarget;
            Module1.TargetListAdd(collection, snmpTarget.WrappedRef());
            // KeepAlive holds the wrapper until its native pointer has been added to the
            // collection.
            GC.KeepAlive(snmpTarget);
            ++num;
            // The count at +0 must match the number of adds so far. If an add did not grow it, for
            // example still 2 after the third add, the failure is reported as
            // UnmanagedOutOfMemoryException.
            if (*(int*)collection != num)
                throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        }
        while (enumerator.MoveNext());
    }

    internal static unsafe Snmp_pp.IpAddress* NewIpAddress(Snmp_pp.IpAddress* t)
    {
        // Copy-constructs an IpAddress in a 240-byte block and throws if the allocation fails.
        Snmp_pp.IpAddress* ptr = (Snmp_pp.IpAddress*)Module1.@new(240U);
        bool flag = false;
        Snmp_pp.IpAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.IpAddressCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe int AddressListCount(Snmp_pp.AddressList* c)
    {
        // The element count is the int at +0 of the list, and the two count methods below read the
        // same slot.
        return *(int*)c;
    }

    internal static unsafe int SecondListCount(Snmp_pp.hd* c)
    {
        return *(int*)c;
    }

    internal static unsafe int TargetListCount(Snmp_pp.TargetList* c)
    {
        return *(int*)c;
    }

    internal static unsafe Snmp_pp.SnmpInt32* Int32HolderRelease(std.Int32Holder* c)
    {
        // Returns the held SnmpInt32 and zeroes the slot, like every Release method here.
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.SnmpInt32*)num;
    }

    internal static unsafe Snmp_pp.SnmpUInt32* UInt32HolderRelease(std.UInt32Holder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.SnmpUInt32*)num;
    }

    internal static unsafe Snmp_pp.TimeTicks* TimeTicksHolderRelease(std.TimeTicksHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.TimeTicks*)num;
    }

    internal static unsafe Snmp_pp.Oid* OidHolderRelease(std.OidHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.Oid*)num;
    }

    internal static unsafe Snmp_pp.OctetStr* OctetStrHolderRelease(std.OctetStrHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.OctetStr*)num;
    }

    internal static unsafe Snmp_pp.Address* AddressHolderRelease(std.AddressHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.Address*)num;
    }

    internal static unsafe Snmp_pp.IpAddress* IpAddressHolderRelease(std.IpAddressHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.IpAddress*)num;
    }

    /// <summary>
    /// Returns the held pointer without giving up ownership.
    /// </summary>
    internal static unsafe Snmp_pp.UdpAddress* UdpAddressHolderMember(std.UdpAddressHolder* c)
    {
        return (Snmp_pp.UdpAddress*)*(int*)c;
    }

    internal static unsafe Snmp_pp.UdpAddress* UdpAddressHolderRelease(std.UdpAddressHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.UdpAddress*)num;
    }

    internal static unsafe Snmp_pp.GenAddress* GenAddressHolderRelease(std.GenAddressHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.GenAddress*)num;
    }

    internal static unsafe Snmp_pp.MacAddress* MacAddressHolderRelease(std.MacAddressHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.MacAddress*)num;
    }

    internal static unsafe Snmp_pp.IpxAddress* IpxAddressHolderRelease(std.IpxAddressHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.IpxAddress*)num;
    }

    internal static unsafe std.IpxSockAddressHolder* IpxSockAddressHolderCtor(std.IpxSockAddressHolder* c, Snmp_pp.IpxSockAddress* _Ptr)
    {
        *(int*)c = (int)_Ptr;
        return c;
    }

    internal static unsafe Snmp_pp.IpxSockAddress* IpxSockAddressHolderRelease(std.IpxSockAddressHolder* c)
    {
        int num = *(int*)c;
        *(int*)c = 0;
        return (Snmp_pp.IpxSockAddress*)num;
    }

    internal static unsafe int UdpAddressListCount(Snmp_pp.UdpAddressList* c)
    {
        return *(int*)c;
    }

    internal static unsafe int UdpAddressListGet(Snmp_pp.UdpAddressList* c, Snmp_pp.UdpAddress* t, int p)
    {
        // The index check and block walk match AddressListGet.
        if (p >= 0 && p < *(int*)c)
        {
            Snmp_pp.UdpAddressList.cBlock* blockPtr = (Snmp_pp.UdpAddressList.cBlock*)((nint)c + 4);
            int blockIndex = p / 25;
            int slot = p - blockIndex * 25;
            if (0 < blockIndex)
            {
                int hops = blockIndex;
                do
                {
                    blockPtr = (Snmp_pp.UdpAddressList.cBlock*)*(int*)((nint)blockPtr + 104);
                    --hops;
                }
                while ((uint)hops > 0U);
            }
            // Unlike the other Get methods, the element is copied into the caller-owned t through
            // UdpAddressAssign, so t holds its own copy rather than a pointer into the list.
            Module1.UdpAddressAssign(t, (Snmp_pp.UdpAddress*)*(int*)(slot * 4 + (nint)blockPtr));
            return 0;
        }
        else
            return -1;
    }

    internal static unsafe Snmp_pp.IpAddress* NewIpAddress(sbyte** t)
    {
        Snmp_pp.IpAddress* ptr = (Snmp_pp.IpAddress*)Module1.@new(240U);
        bool flag = false;
        Snmp_pp.IpAddress* numPtr;
        try
        {
            // *t is the C string the text constructor reads, and a failed allocation throws.
            if (ptr != null)
                numPtr = Module1.IpAddressCtor(ptr, *t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.IpAddress* NewIpAddress(Snmp_pp.GenAddress* t)
    {
        Snmp_pp.IpAddress* ptr = (Snmp_pp.IpAddress*)Module1.@new(240U);
        bool flag = false;
        Snmp_pp.IpAddress* numPtr;
        try
        {
            // Builds the IpAddress from a GenAddress through the GenAddress overload of
            // IpAddressCtor.
            if (ptr != null)
                numPtr = Module1.IpAddressCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.IpAddress* ReturnIpAddressPtrKeepAlive(object _this, Snmp_pp.IpAddress** ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Snmp_pp.UdpAddress* NewUdpAddress(Snmp_pp.GenAddress* t)
    {
        Snmp_pp.UdpAddress* ptr = (Snmp_pp.UdpAddress*)Module1.@new(324U);
        bool flag = false;
        Snmp_pp.UdpAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.UdpAddressCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.UdpAddress* ReturnUdpAddressPtrKeepAlive(object _this, Snmp_pp.UdpAddress** ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Snmp_pp.MacAddress* NewMacAddress(sbyte** t)
    {
        Snmp_pp.MacAddress* ptr = (Snmp_pp.MacAddress*)Module1.@new(148U);
        bool flag = false;
        Snmp_pp.MacAddress* numPtr;
        try
        {
            // Builds from the C string in *t, in a 148-byte block.
            if (ptr != null)
                numPtr = Module1.MacAddressCtor(ptr, *t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.MacAddress* NewMacAddress(Snmp_pp.GenAddress* t)
    {
        Snmp_pp.MacAddress* ptr = (Snmp_pp.MacAddress*)Module1.@new(148U);
        bool flag = false;
        Snmp_pp.MacAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.MacAddressCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.MacAddress* ReturnMacAddressPtrKeepAlive(object _this, Snmp_pp.MacAddress** ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Snmp_pp.IpxAddress* NewIpxAddress(sbyte** t)
    {
        // IpxAddress objects take 152 bytes.
        Snmp_pp.IpxAddress* ptr = (Snmp_pp.IpxAddress*)Module1.@new(152U);
        bool flag = false;
        Snmp_pp.IpxAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.IpxAddressCtor(ptr, *t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.IpxAddress* NewIpxAddress(Snmp_pp.GenAddress* t)
    {
        Snmp_pp.IpxAddress* ptr = (Snmp_pp.IpxAddress*)Module1.@new(152U);
        bool flag = false;
        Snmp_pp.IpxAddress* numPtr;
        try
        {
            if (ptr != null)
                numPtr = Module1.IpxAddressCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.IpxAddress* ReturnIpxAddressPtrKeepAlive(object _this, Snmp_pp.IpxAddress** ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Snmp_pp.IpxSockAddress* NewIpxSockAddress(Snmp_pp.GenAddress* t)
    {
        Snmp_pp.IpxSockAddress* ptr = (Snmp_pp.IpxSockAddress*)Module1.@new(232U);
        bool flag = false;
        Snmp_pp.IpxSockAddress* numPtr;
        try
        {
            // Builds an IpxSockAddress from a GenAddress in a 232-byte block.
            if (ptr != null)
                numPtr = Module1.IpxSockAddressCtor(ptr, t);
            else
                numPtr = null;
            flag = true;
        }
        finally
        {
            if (!flag)
                Module1.delete((void*)ptr);
        }
        if (numPtr == null)
            throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
        else
            return numPtr;
    }

    internal static unsafe Snmp_pp.IpxSockAddress* ReturnIpxSockAddressPtrKeepAlive(object _this, Snmp_pp.IpxSockAddress** ret)
    {
        GC.KeepAlive(_this);
        return *ret;
    }

    internal static unsafe Org.Snmp.Snmp_pp.IpxAddress WrapIpxAddress(std.IpxAddressHolder* aptr)
    {
        // The holder is passed to the managed constructor as it is.
        return new Org.Snmp.Snmp_pp.IpxAddress(aptr);
    }

    internal static unsafe Org.Snmp.Snmp_pp.IpxSockAddress WrapIpxSockAddress(std.IpxSockAddressHolder* aptr)
    {
        return new Org.Snmp.Snmp_pp.IpxSockAddress(aptr);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasDllMainReason()
    {
        // uint.MaxValue means no DllMain reason is recorded, and any other value, including 0,
        // counts as a recorded reason.
        return (byte)(Module1.__native_dllmain_reason == uint.MaxValue ? 0 : 1) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsProcessAttach()
    {
        // 1 is the process-attach reason.
        return Module1.__native_dllmain_reason == 1U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsProcessDetach()
    {
        // 0 is the process-detach reason.
        return Module1.__native_dllmain_reason == 0U;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsOutsideAttachDetach()
    {
        // True when no reason is recorded, or for any reason other than 1 and 0, such as 2 or 3.
        if (Module1.__native_dllmain_reason == uint.MaxValue)
            return true;
        return (byte)(Module1.__native_dllmain_reason == 1U ? 1 : 0) == (byte)0 && (byte)(Module1.__native_dllmain_reason == 0U ? 1 : 0) == (byte)0;
    }

    internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
    {
        // Carries both the original load failure and the later one, so neither is lost.
        throw new CrtImplementationDetails.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new CrtImplementationDetails.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterModuleUninitializer(EventHandler handler)
    {
        // The handler is added to the uninitializer's list, so it runs when that list runs.
        CrtImplementationDetails.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal static unsafe Guid ToGuid(_GUID* guid)
    {
        // Reads the native GUID layout: a uint at +0, ushorts at +4 and +6, then eight single
        // bytes at +8 to +15, in the order Guid's constructor expects.
        return new Guid(*(uint*)guid, *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
    }

    [SecuritySafeCritical]
    internal static unsafe int NoOpCallback(void* cookie)
    {
        // Ignores cookie and returns 0.
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        // True if the per-process part exists and is not yet initialized. Also true if the native
        // part exists, is not initialized, and native start-up is still __uninitialized.
        return Module1.HasPerProcess() && !Module1.processInitialized || Module1.HasNative() && !Module1.nativeInitialized && Module1.__native_startup_state == __enative_startup_state.__uninitialized;
    }

    /// <summary>
    /// Returns the startupEntered flag unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetInitFlag()
    {
        return Module1.startupEntered;
    }

    internal static void ResetInitialized()
    {
        // Clearing initializedFlag makes DomainUnload return early until the flag is set again.
        Module1.initializedFlag = 0;
    }

    internal static void ResetUninitialized()
    {
        // Clearing uninitializedFlag lets the Exchange in DomainUnload pass once more.
        Module1.uninitializedFlag = 0;
    }

    internal static void ResetDefaultDomainFlag()
    {
        Module1.defaultDomainFlag = false;
    }

    internal static void ResetInitState3()
    {
        // A default State replaces the current one, and each ResetInitState method touches only
        // its own field.
        Module1.initializationFlagsProgress = new CrtImplementationDetails.Progress.State();
    }

    internal static void ResetInitState2()
    {
        Module1.appDomainExitListProgress = new CrtImplementationDetails.Progress.State();
    }

    internal static void ResetInitState4()
    {
        Module1.unloadEventsProgress = new CrtImplementationDetails.Progress.State();
    }

    internal static void ResetInitState1()
    {
        Module1.defaultDomainProgress = new CrtImplementationDetails.Progress.State();
    }

    [SecurityCritical]
    internal static unsafe void InitializeDefaultDomain(CrtImplementationDetails.LanguageSupport* c)
    {
        // The stage message is stored before DefaultDomainInitialize runs, so if that call throws,
        // LanguageSupportInitialize reports this message.
        Module1.HandleHolderSet((HandleHolder*)c, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.DefaultDomainInitialize();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* c)
    {
        // The message is stored first, then DomainUnload is registered as the handler that runs
        // when the module is uninitialized.
        Module1.HandleHolderSet((HandleHolder*)c, "The C++ module failed to load during registration for the unload events.\n");
        Module1.RegisterModuleUninitializer(new EventHandler(Module1.DomainUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallbacks()
    {
        // Both DomainUnload and Cleanup reach the appdomain exit callbacks through this method.
        Module1._app_exit_callback();
    }

    /// <summary>
    /// Exit path for the default domain. It runs the exit callbacks, clears the state flags, and,
    /// if the native runtime was started here (nativeStartedHere), shuts it down with _cexit and marks it
    /// uninitialized. That allows a later start to run initialization again.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int DefaultDomainExit(void* cookie)
    {
        Module1._exit_callback();
        Module1.processInitialized = false;
        if (Module1.nativeStartedHere)
        {
            Module1._cexit();
            Module1.__native_startup_state = __enative_startup_state.__uninitialized;
            Module1.nativeStartedHere = false;
        }
        // nativeInitialized is cleared even when the native runtime was not started here.
        Module1.nativeInitialized = false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        // Both checks must pass: the module must have been marked initialized, and the Exchange
        // must find 0. It stores 1, so a second DomainUnload returns here without running the
        // callbacks again.
        if (Module1.initializedFlag == 0 || Interlocked.Exchange(ref Module1.uninitializedFlag, 1) != 0)
            return;
        // The count is read before the callbacks run. Only the caller that brings appDomainCount to zero
        // performs the final teardown after them.
        bool flag = Interlocked.Decrement(ref Module1.appDomainCount) == 0;
        Module1.RunAppExitCallbacks();
        if (!flag)
            return;
        Module1.DefaultDomainUninitialize();
    }

    /// <summary>
    /// Undoes one start-up after a failure. It decrements appDomainCount, runs the appdomain exit callbacks,
    /// and performs the final teardown only when appDomainCount reaches zero. Any exception raised during this
    /// is reported together with the original failure as a nested load exception.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* c, Exception innerException)
    {
        try
        {
            bool flag = Interlocked.Decrement(ref Module1.appDomainCount) == 0;
            Module1.RunAppExitCallbacks();
            if (!flag)
                return;
            Module1.DefaultDomainUninitialize();
        }
        catch (Exception ex)
        {
            // A failure during cleanup is wrapped together with innerException. A throw that is
            // not an Exception is passed as null in the catch below.
            Module1.ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            Module1.ThrowNestedModuleLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe CrtImplementationDetails.LanguageSupport* LanguageSupportCtor(CrtImplementationDetails.LanguageSupport* c)
    {
        // LanguageSupport is used directly as a HandleHolder, so its first field is the handle
        // slot.
        Module1.HandleHolderCtor((HandleHolder*)c);
        return c;
    }

    [SecurityCritical]
    internal static unsafe void LanguageSupportDtor(CrtImplementationDetails.LanguageSupport* c)
    {
        // Frees the GCHandle that LanguageSupportCtor allocated.
        Module1.HandleHolderDtor((HandleHolder*)c);
    }

    /// <summary>
    /// Runs module start-up under a constrained region and counts this appdomain in appDomainCount before the
    /// remaining start-up steps. If any step throws, the count is undone through Cleanup, and the
    /// failure is rethrown as a ModuleLoadException carrying the stage message last stored in the
    /// handle.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void LanguageSupportInitialize(CrtImplementationDetails.LanguageSupport* c)
    {
        bool flag = false;
        // The outer constrained region lets the catch blocks that run Cleanup be prepared before
        // the try starts.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            Module1.HandleHolderSet((HandleHolder*)c, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The increment and flag = true sit in a finally, where a thread abort is not
                // raised, so the two stay together and Cleanup runs only when the count was
                // actually raised.
                Interlocked.Increment(ref Module1.appDomainCount);
                flag = true;
            }
            // The stages may store later messages in the handle, such as the default-domain and
            // unload-event messages.
            Module1.LanguageSupportInitializeStages(c);
        }
        catch (Exception ex)
        {
            if (flag)
                Module1.Cleanup(c, ex);
            // The message comes from the handle, so it names the last stage that stored one.
            Module1.ThrowModuleLoadException(Module1.HandleHolderGet((HandleHolder*)c), ex);
        }
        catch
        {
            if (flag)
                Module1.Cleanup(c, null);
            Module1.ThrowModuleLoadException(Module1.HandleHolderGet((HandleHolder*)c), null);
        }
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe HandleHolder* HandleHolderCtor(HandleHolder* c)
    {
        // The GCHandle is allocated with no target. Its IntPtr is stored as a 32-bit int at offset
        // 0, so this layout assumes 32-bit pointers.
        IntPtr ptr = (IntPtr)GCHandle.Alloc(null);
        *(int*)c = (int)ptr.ToPointer();
        return c;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void HandleHolderDtor(HandleHolder* c)
    {
        IntPtr ptr = new IntPtr(*(int*)c);
        GCHandle gcHandle = (GCHandle)ptr;
        // The slot is zeroed after Free so the freed handle value is not kept.
        gcHandle.Free();
        *(int*)c = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe HandleHolder* HandleHolderSet(HandleHolder* c, string t)
    {
        IntPtr ptr = new IntPtr(*(int*)c);
        GCHandle gcHandle = (GCHandle)ptr;
        // Only the target string changes, and the handle itself stays the same.
        gcHandle.Target = t;
        return c;
    }

    [SecuritySafeCritical]
    internal static unsafe string HandleHolderGet(HandleHolder* c)
    {
        IntPtr ptr = new IntPtr(*(int*)c);
        GCHandle gcHandle = (GCHandle)ptr;
        // Returns the last message stored by HandleHolderSet, or null if none was set.
        return (string)gcHandle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetLockHandle()
    {
        // Returns null when no handle is stored. Otherwise the pointer is turned back into a
        // GCHandle and boxed.
        if (Module1.lockHandlePtr != null)
        {
            IntPtr ptr = new IntPtr(Module1.lockHandlePtr);
            return (ValueType)GCHandle.FromIntPtr(ptr);
        }
        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value)
    {
        // The old pointer is dropped before StoreLockObject records value.
        Module1.lockHandlePtr = null;
        Module1.StoreLockObject(value);
    }

    [DebuggerStepThrough]
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLock()
    {
        return Module1.GetLockObject() != null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AddLockRef()
    {
        // A new lock object restarts the count at 0, so the first caller leaves it at 1.
        if (!Module1.HasLock())
        {
            Module1.SetLockObject(new object());
            Module1.lockRefCount = 0;
        }
        ++Module1.lockRefCount;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLockRef()
    {
        // At 0 the lock handle is released, and a later AddLockRef then creates a new lock object.
        --Module1.lockRefCount;
        if (Module1.lockRefCount != 0)
            return;
        Module1.FreeLockHandle();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLock()
    {
        // Monitor.Enter and Monitor.Exit here act on the object from GetLockObject, so entering
        // and exiting must happen while the same lock object is stored.
        Monitor.Enter(Module1.GetLockObject());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLock()
    {
        Monitor.Exit(Module1.GetLockObject());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool flag = false;
        // Enters only when a lock exists. The result tells the caller whether a matching
        // TryExitLock is owed.
        if (Module1.HasLock())
        {
            Module1.EnterLock();
            flag = true;
        }
        return flag;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool flag = false;
        // Exits only when a lock exists, matching TryEnterLock's condition.
        if (Module1.HasLock())
        {
            Module1.ExitLock();
            flag = true;
        }
        return flag;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcquireLock()
    {
        // Each AcquireLock adds a reference that a ReleaseLock call balances. The result is
        // whether a lock object exists afterwards.
        Module1.AddLockRef();
        return Module1.HasLock();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLock()
    {
        Module1.ReleaseLockRef();
    }

    [SecurityCritical]
    internal static unsafe int _atexit_helper(
      delegate*<void> func,
      uint* __pexit_list_size,
      void*** __ponexitend_e,
      void*** __ponexitbegin_e)
    {
        bool flag1 = true;
        void** numPtr1;
        void** numPtr2;
        delegate*<void> numPtr3 = null;
        // A null callback is refused with -1 before the lock is touched.
        if (func == null)
            return -1;
        // Without a lock nothing is registered and the result is -1, because numPtr3 stays null.
        if (Module1.TryEnterLock() == flag1)
        {
            try
            {
                numPtr1 = (void**)Module1.DecodePointer((void*)*__ponexitbegin_e);
                numPtr2 = (void**)Module1.DecodePointer((void*)*__ponexitend_e);
                // num8 is the used length in bytes, and shifting it right by 2 gives the entry
                // count.
                int num8 = (int)((nint)numPtr2 - (nint)numPtr1);
                // Grows when the entry count exceeds size minus 1, which means the list is full.
                // With 32 entries and size 32, 31 < 32 triggers growth.
                if ((uint)(*(int*)__pexit_list_size - 1) < ((uint)num8 >> 2))
                {
                    try
                    {
                        // The block grows by its own byte size, but by no more than 2048 bytes.
                        // Size 32 gives 128 + 128 = 256 bytes and size 64. Size 600 gives 2400 +
                        // 2048 = 4448 bytes and size 1112, which is 4448 / 4.
                        uint num1 = (uint)(*(int*)__pexit_list_size * 4);
                        uint num2 = num1 < 2048U ? num1 : 2048U;
                        IntPtr intPtr = Marshal.ReAllocHGlobal(new IntPtr((void*)numPtr1), new IntPtr((int)(num1 + num2)));
                        // The end pointer is rebuilt from the new base plus the old used length,
                        // because ReAllocHGlobal may move the block.
                        numPtr2 = (void**)((nint)intPtr.ToPointer() + num8);
                        numPtr1 = (void**)intPtr.ToPointer();
                        uint num3 = (uint)*(int*)__pexit_list_size;
                        uint num5 = 512U < num3 ? 512U : num3;
                        *(int*)__pexit_list_size = (int)(num3 + num5);
                    }
                    catch (OutOfMemoryException)
                    {
                        // If the larger request fails, a smaller one adds just 16 bytes, room for
                        // 4 more entries, and the end pointer is rebased onto the new block.
                        IntPtr intPtr = Marshal.ReAllocHGlobal(new IntPtr((void*)numPtr1), new IntPtr(*(int*)__pexit_list_size * 4 + 16));
                        numPtr2 = (void**)((nint)intPtr.ToPointer() - (nint)numPtr1 + (nint)numPtr2);
                        numPtr1 = (void**)intPtr.ToPointer();
                        *(int*)__pexit_list_size = *(int*)__pexit_list_size + 4;
                    }
                }
                *numPtr2 = (void*)func;
                // The callback is written at the old end, and then the end moves on by one entry.
                numPtr2 = numPtr2 + 1;
                // Setting numPtr3 marks success, and both ends are then encoded again for storage.
                // An OutOfMemoryException from the fallback realloc leaves numPtr3 null, so the
                // result is -1.
                numPtr3 = func;
                *__ponexitbegin_e = (void**)Module1.EncodePointer((void*)numPtr1);
                *__ponexitend_e = (void**)Module1.EncodePointer((void*)numPtr2);
            }
            catch (OutOfMemoryException)
            {
            }
            finally
            {
                // The lock is exited on every path that entered it, including the swallowed
                // out-of-memory path.
                Module1.TryExitLock();
            }
        }
        return numPtr3 == null ? -1 : 0;
    }

    /// <summary>
    /// Sets up the list behind the __onexitbegin_m, __onexitend_m and __exit_list_size_m fields: 128 bytes, which is room for 32 four-byte
    /// entries, with begin and end equal because the list starts empty. It returns 1 only when the
    /// lock could be acquired.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool flag = true;
        int num = 0;
        // AcquireLock also adds a lock reference, which a later ReleaseLock call balances.
        if (Module1.AcquireLock() == flag)
        {
            IntPtr hglobal = Marshal.AllocHGlobal(128);
            Module1.__onexitbegin_m = (void**)Module1.EncodePointer(hglobal.ToPointer());
            Module1.__onexitend_m = Module1.__onexitbegin_m;
            Module1.__exit_list_size_m = 32U;
            num = 1;
        }
        return num;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        // Performs the same 128-byte, 32-entry setup as _initatexit_m for the appdomain list. The
        // result is 1 whether or not the lock was acquired.
        if (Module1.AcquireLock() == true)
        {
            IntPtr hglobal = Marshal.AllocHGlobal(128);
            Module1.__onexitbegin_app_domain = (void**)Module1.EncodePointer(hglobal.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32U;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetModuleHandle()
    {
        // Uses the module that defines ThisModule, so tokens resolved through this handle must
        // come from that module.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Converts a metadata method token from this module into a callable native function pointer.
    /// The token must belong to the module that defines CrtImplementationDetails.ThisModule.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        // The pointer argument carries the token as its numeric value, which is cast to int for
        // ResolveMethodHandle.
        return (delegate*<void*>)Module1.GetModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
    }
}

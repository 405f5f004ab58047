/*
 * Wraps native SNMP objects handed over by holder types, and defines the module's out-of-memory
 * exception and the variable-binding exception status. Each wrapper keeps only the native pointer,
 * and its finalizer frees it. Oid, OctetStr, Pdu and Vb run the native destructor first and then
 * delete. The other value types and the target wrappers free only through delete.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Org.Snmp.Snmp_pp
{
    /// <summary>
    /// Base of the managed SNMP values. It owns the native value that it wraps and frees it when
    /// finalized: first the native destructor where the type declares one, then the storage.
    /// </summary>
    public abstract unsafe class SnmpSyntax
    {
        /// <summary>
        /// Only this instance frees the pointer, and the finalizer deletes it, so it must not also
        /// be deleted by another owner.
        /// </summary>
        internal readonly void* native;

        internal SnmpSyntax(void* native)
        {
            this.native = native;
        }

        ~SnmpSyntax()
        {
            // The destructor runs before delete because delete releases the storage that the
            // destructor works on.
            Destroy();
            Module1.delete(native);
        }

        /// <summary>
        /// Empty by default, so subclasses that do not override it release only the storage.
        /// </summary>
        internal virtual void Destroy()
        {
        }
    }

    public sealed unsafe class Oid : SnmpSyntax
    {
        /// <summary>
        /// The holder hands over its pointer here, and from then on this wrapper's finalizer frees
        /// it.
        /// </summary>
        internal Oid(std.OidHolder* aptr) : base(Module1.OidHolderRelease(aptr)) { }

        internal override void Destroy() => Module1.OidDtor((global::Snmp_pp.Oid*)native);
    }

    public sealed unsafe class OctetStr : SnmpSyntax
    {
        internal OctetStr(std.OctetStrHolder* aptr) : base(Module1.OctetStrHolderRelease(aptr)) { }

        internal override void Destroy() => Module1.OctetStrDtor((global::Snmp_pp.OctetStr*)native);
    }

    public sealed unsafe class TimeTicks : SnmpSyntax
    {
        internal TimeTicks(std.TimeTicksHolder* aptr) : base(Module1.TimeTicksHolderRelease(aptr)) { }
    }

    public sealed unsafe class IpAddress : SnmpSyntax
    {
        internal IpAddress(std.IpAddressHolder* aptr) : base(Module1.IpAddressHolderRelease(aptr)) { }
    }

    public sealed unsafe class UdpAddress : SnmpSyntax
    {
        internal UdpAddress(std.UdpAddressHolder* aptr) : base(Module1.UdpAddressHolderRelease(aptr)) { }
    }

    public sealed unsafe class MacAddress : SnmpSyntax
    {
        internal MacAddress(std.MacAddressHolder* aptr) : base(Module1.MacAddressHolderRelease(aptr)) { }
    }

    public sealed unsafe class IpxAddress : SnmpSyntax
    {
        internal IpxAddress(std.IpxAddressHolder* aptr) : base(Module1.IpxAddressHolderRelease(aptr)) { }
    }

    public sealed unsafe class IpxSockAddress : SnmpSyntax
    {
        internal IpxSockAddress(std.IpxSockAddressHolder* aptr) : base(Module1.IpxSockAddressHolderRelease(aptr)) { }
    }

    public sealed unsafe class GenAddress : SnmpSyntax
    {
        internal GenAddress(std.GenAddressHolder* aptr) : base(Module1.GenAddressHolderRelease(aptr)) { }
    }

    /// <summary>
    /// Base of the managed targets; owns the native target and frees it when finalized.
    /// </summary>
    public abstract unsafe class SnmpTarget
    {
        private readonly global::Snmp_pp.SnmpTarget* target;

        internal SnmpTarget(global::Snmp_pp.SnmpTarget* target)
        {
            this.target = target;
        }

        ~SnmpTarget()
        {
            Module1.delete(target);
        }

        /// <summary>
        /// Returns the pointer without giving up ownership. Callers must not delete it, and they
        /// must keep the wrapper alive while they use it, since the finalizer deletes the target.
        /// </summary>
        internal global::Snmp_pp.SnmpTarget* WrappedRef()
        {
            return target;
        }
    }

    public sealed unsafe class CTarget : SnmpTarget
    {
        internal CTarget(std.CTargetHolder* aptr) : base((global::Snmp_pp.SnmpTarget*)Module1.CTargetHolderRelease(aptr)) { }
    }

    public sealed unsafe class UTarget : SnmpTarget
    {
        internal UTarget(std.UTargetHolder* aptr) : base((global::Snmp_pp.SnmpTarget*)Module1.UTargetHolderRelease(aptr)) { }
    }

    public sealed unsafe class Pdu
    {
        internal readonly global::Snmp_pp.Pdu* native;

        internal Pdu(std.PduHolder* aptr)
        {
            native = Module1.PduHolderRelease(aptr);
        }

        ~Pdu()
        {
            // Destructor first, then storage, in the same order as SnmpSyntax.
            Module1.PduDtor(native);
            Module1.delete(native);
        }
    }

    public sealed unsafe class Vb
    {
        internal readonly global::Snmp_pp.Vb* native;

        internal Vb(std.VbHolder* aptr)
        {
            native = Module1.VbHolderRelease(aptr);
        }

        ~Vb()
        {
            Module1.VbDtor(native);
            Module1.delete(native);
        }
    }

    /// <summary>
    /// The session that a notification arrives on (see NotifyCallback).
    /// </summary>
    public class Snmp
    {
    }

    /// <summary>
    /// Derives from OutOfMemoryException, so handlers for that type also catch it. StringAssign
    /// throws it when the native allocation returns null, and TargetListAdd catches it when a copy
    /// fails.
    /// </summary>
    public class UnmanagedOutOfMemoryException : OutOfMemoryException
    {
        public UnmanagedOutOfMemoryException() { }

        public UnmanagedOutOfMemoryException(string message) : base(message) { }
    }

    /// <summary>
    /// The exception status of a variable binding: none, or one of the SMI exception values.
    /// </summary>
    public enum ExceptionStatus
    {
        None = 0,
        NoSuchObject = 128,
        NoSuchInstance = 129,
        EndOfMibView = 130
    }

    // The native exception status record; the status is at +8.
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct UnmanagedSnmpExceptionStatus { }
}

/*
 * Declares shared SNMP types: a disposable contract with a count and object removal, an IP version
 * choice, a notification callback signature, and numeric enums for privacy protocol, row status,
 * security level and model, SMI syntax tags, protocol version and status codes.
 */
using System;

namespace Org.Snmp.Snmp_pp
{
    public interface IMemoryManager : System.IDisposable
    {
        int Count
        {
            get;
        }

        bool Remove(object o);
    }
    public enum IpVersion
    {
        IPv4,
        IPv6
    }

    public delegate void NotifyCallback(Snmp snmp, Pdu pdu, SnmpTarget target, object data);

    public enum PrivProtocol
    {
        None = 1,
        DES = 2,
        IDEA = 9,
        AES128 = 4,
        AES192 = 20,
        AES256 = 21,
        DES3 = 3
    }

    public enum RowStatus
    {
        Active = 1,
        NotInService = 2,
        NotReady = 3,
        CreateAndGo = 4,
        CreateAndWait = 5,
        Destroy = 6
    }

    public enum SecurityLevel
    {
        NoAuthNoPriv = 1,
        AuthNoPriv = 2,
        AuthPriv = 3
    }

    public enum SecurityModel
    {
        Any = 0,
        SNMPv1 = 1,
        SNMPv2c = 2,
        USM = 3
    }

    /// <summary>
    /// Int and Int32 share 2, and Gauge32 and UInt32 share 66, so each pair is one value: a switch
    /// can list only one name of a pair, and ToString gives a single name for both.
    /// </summary>
    public enum SmiSyntax
    {
        Int = 2,
        Bits = 3,
        OctetString = 4,
        Null = 5,
        Oid = 6,
        Int32 = 2,
        IpAddress = 64,
        Counter32 = 65,
        Gauge32 = 66,
        TimeTicks = 67,
        Opaque = 68,
        Counter64 = 70,
        UInt32 = 66,
        NoSuchInstance = 129,
        NoSuchObject = 128,
        EndOfMibView = 130,
    }

    /// <summary>
    /// No member has value 2, so casting 2 gives an unnamed value.
    /// </summary>
    public enum SnmpVersion
    {
        SNMPv1 = 0,
        SNMPv2c = 1,
        SNMPv3 = 3
    }

    /// <summary>
    /// Success is 0 and every other member is negative, so any result below zero marks a failure.
    /// </summary>
    public enum Snmp_ppStatus
    {
        Success = 0,
        Error = -1,
        ResourceUnavailable = -2,
        InternalError = -3,
        Unsupported = -4,
        Timeout = -5,
        AsyncResponse = -6,
        Notification = -7,
        SessionDestroyed = -8,
        Invalid = -10,
        InvalidPdu = -11,
        InvalidTarget = -12,
        InvalidCallback = -13,
        InvalidReqId = -14,
        InvalidNotifyId = -15,
        InvalidOperation = -16,
        InvalidOid = -17,
        InvalidAddress = -18,
        ErrStatusSet = -19,
        TlUnsupported = -20,
        TlInUse = -21,
        TlFailed = -22,
        Shutdown = -24,
        BadVersion = -50,
        Asn1Error = -51
    }
}

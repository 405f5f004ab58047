/*
 * Turns the two command-line texts into native SNMP objects and prints what the module makes of
 * them: an Oid from the first text, a UdpAddress wrapped in a GenAddress from the second, and a
 * community target built on that address. Every native object is made through Module1 and stays
 * allocated until the process ends.
 */
using System;
using System.Linq;

// Starts the module, then shows an OID, a GenAddress and a community target made from the
// OID text and the UDP address text (IPv4 address/port) given as arguments.
internal static unsafe class Program
{
    private static sbyte* Ansi(string s)
    {
        // Allocates one byte more than the text length for the terminator; CopyToAnsiBuffer throws
        // when the text and its terminator do not fit the count it is given.
        sbyte* buffer = (sbyte*)Module1.NewArray((uint)s.Length + 1U);
        Module1.CopyToAnsiBuffer(s, buffer, s.Length + 1);
        return buffer;
    }

    private static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.WriteLine("usage: Basics <oid> <ip/port>");
            return 2;
        }
        // Runs the module's native startup before the first native object is made; a repeat call
        // returns the same handle.
        Org.Snmp.Snmp_pp.CRT.Auto.Initialize();

        sbyte* oidText = Ansi(args[0]);
        Snmp_pp.Oid* oid = Module1.NewOid(&oidText);
        if (Module1.OidValid(oid))
            Console.WriteLine("OID {0}: {1} elements", Module1.OidToManagedString(oid), Module1.OidLength(oid));
        else
            Console.WriteLine("OID {0} is invalid", args[0]);

        sbyte* addressText = Ansi(args[1]);
        Snmp_pp.Address* address = (Snmp_pp.Address*)Module1.NewGenAddress((Snmp_pp.Address*)Module1.NewUdpAddress(&addressText));
        if (Module1.AddressValid(address))
            Console.WriteLine("GenAddress {0}: bytes {1}", args[1], string.Join(" ", Enumerable.Range(0, 6).Select(i => Module1.AddressByteAt(address, i))));
        else
            Console.WriteLine("GenAddress {0} is invalid", args[1]);

        sbyte* community = Ansi("public");
        // 188 bytes is the declared size of CTarget, and the same community text is passed for
        // both community arguments.
        Snmp_pp.SnmpTarget* target = (Snmp_pp.SnmpTarget*)Module1.CTargetCtor((Snmp_pp.CTarget*)Module1.@new(188U), address, community, community);
        Console.WriteLine("Community target ({0}): timeout {1}, retries {2}, version {3}",
            Module1.SnmpTargetValid(target) ? "valid" : "invalid", Module1.SnmpTargetTimeout(target),
            Module1.SnmpTargetRetry(target), (Org.Snmp.Snmp_pp.SnmpVersion)Module1.SnmpTargetVersion(target));
        return 0;
    }
}

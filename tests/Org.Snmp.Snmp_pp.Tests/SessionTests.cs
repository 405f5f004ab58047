/*
 * Checks targets, target lists, PDUs, the v3 engine and a session socket through Module1. Helpers
 * build native UDP addresses and targets in blocks of the declared native sizes, and the results
 * are read back through accessors and fixed offsets. Wrapping and list filling copy the native
 * objects, so several checks compare pointers to show that a copy was made.
 */
using System;
using System.Collections;
using Snmp_pp;
using Xunit;

public unsafe class SessionTests
{
    private static Address* UdpAddress(string text)
    {
        sbyte* ansi = Native.Ansi(text);
        return (Address*)Module1.NewUdpAddress(&ansi);
    }

    private static CTarget* CommunityTarget(Address* address)
    {
        // Two communities are given, and only the first, "public", is read back, at offset 100.
        return Module1.CTargetCtor((CTarget*)Module1.@new(188U), address, Native.Ansi("public"), Native.Ansi("private"));
    }

    private static UTarget* UserTarget(Address* address)
    {
        // The last argument is the security model, which UTargetSecurityModel reads back.
        return Module1.UTargetCtor((UTarget*)Module1.@new(192U), address, Native.Ansi("alice"), 3);
    }

    [Fact]
    public void TargetsTakeTheDefaultsAndWrapByType()
    {
        Address* address = UdpAddress("127.0.0.1/161");
        // These defaults are process-wide, so the finally block puts back 100 and 1 for tests that
        // run later.
        Module1.SetDefaultTimeout(250U);
        Module1.SetDefaultRetries(3);
        try
        {
            // A plain target takes the defaults set above: a timeout of 250 and 3 retries.
            SnmpTarget* target = Module1.NewSnmpTarget(address);
            UTarget* user = UserTarget(address);
            // The engine id is set before wrapping, and the wrapped copy still carries it.
            Module1.UTargetSetEngineId(user, Native.Ansi("engine"));

            var community = Assert.IsType<Org.Snmp.Snmp_pp.CTarget>(Module1.WrapTarget((SnmpTarget*)CommunityTarget(address)));
            var wrappedUser = Assert.IsType<Org.Snmp.Snmp_pp.UTarget>(Module1.WrapTarget((SnmpTarget*)user));
            // WrapTarget copies the target, so this pointer differs from user.
            UTarget* userCopy = (UTarget*)wrappedUser.WrappedRef();

            Assert.True(Module1.SnmpTargetValid(target));
            Assert.Equal(250U, Module1.SnmpTargetTimeout(target));
            Assert.Equal(3, Module1.SnmpTargetRetry(target));
            Assert.Equal(SnmpTarget.target_type.type_base, Module1.SnmpTargetType(target));
            Assert.Equal(new byte[] { 127, 0, 0, 1, 0, 161 }, Native.AddressBytes(Module1.SnmpTargetAddress(target), 6));
            Assert.Equal(SnmpTarget.target_type.type_ctarget, Module1.SnmpTargetType(community.WrappedRef()));
            Assert.Equal("public", Module1.OctetStrToManagedString((OctetStr*)((nint)community.WrappedRef() + 100)));
            Assert.Equal(250U, Module1.SnmpTargetTimeout(community.WrappedRef()));
            Assert.NotEqual((nint)user, (nint)userCopy);
            Assert.Equal(snmp_version.version3, Module1.SnmpTargetVersion((SnmpTarget*)userCopy));
            Assert.Equal("alice", Module1.OctetStrToManagedString(Module1.UTargetSecurityName(userCopy)));
            Assert.Equal(3, Module1.UTargetSecurityModel(userCopy));
            Assert.Equal("engine", Module1.OctetStrToManagedString(Module1.UTargetEngineId(userCopy)));
            // A type_base target has no managed class and is refused.
            Assert.Throws<ArgumentException>(() => Module1.WrapTarget(target));
        }
        finally
        {
            Module1.SetDefaultTimeout(100U);
            Module1.SetDefaultRetries(1);
        }
    }

    [Fact]
    public void FillTargetListCopiesEveryTargetAcrossBlocks()
    {
        ArrayList targets = new ArrayList();
        for (int i = 1; i <= 30; ++i)
        {
            Address* address = UdpAddress("127.0.0." + i + "/161");
            targets.Add(Module1.WrapTarget(i % 2 == 0 ? (SnmpTarget*)CommunityTarget(address) : (SnmpTarget*)UserTarget(address)));
        }
        TargetList* list = Module1.TargetListCtor((TargetList*)Module1.@new(112U));
        SnmpTarget* found = null;

        // Every wrapped target is copied into the list, and 30 entries need a second block after
        // the first 25.
        Module1.FillTargetList(targets, list);

        Assert.Equal(30, Module1.TargetListCount(list));
        // Index 27 holds the target made when i was 28, which is even, so it is a community target
        // at 127.0.0.28.
        Assert.Equal(0, Module1.TargetListGet(list, &found, 27));
        Assert.Equal(SnmpTarget.target_type.type_ctarget, Module1.SnmpTargetType(found));
        Assert.Equal(new byte[] { 127, 0, 0, 28 }, Native.AddressBytes(Module1.SnmpTargetAddress(found), 4));
        Assert.NotEqual((nint)((Org.Snmp.Snmp_pp.SnmpTarget)targets[27]).WrappedRef(), (nint)found);
        // A string is not a target, so the call fails and the list is left with no entries.
        Assert.Throws<NullReferenceException>(() => Module1.FillTargetList(new ArrayList { "not a target" }, list));
        Assert.Equal(0, Module1.TargetListCount(list));
    }

    [Fact]
    public void PduKeepsItsFieldsAndItsVbsWhenCopied()
    {
        Pdu* pdu = Module1.NewPdu();
        // Offset 8 of the TimeTicks holds its tick count.
        TimeTicks* stamp = (TimeTicks*)Module1.@new(68U);
        *(uint*)((nint)stamp + 8) = 500U;
        int value = 7;
        string[] oids = { "1.3.6.1.2.1.1.1.0", "1.3.6.1.2.1.1.3.0" };
        foreach (string oid in oids)
        {
            sbyte* text = Native.Ansi(oid);
            Vb* vb = (Vb*)Module1.@new(36U);
            // The Vb's Oid lies at offset 0, so the Oid constructor fills it in place; the value
            // pointer then goes at offset 28, after the 28-byte Oid.
            Module1.OidCtor((Oid*)vb, Module1.NewOid(&text));
            *(int*)((nint)vb + 28) = (int)Module1.NewSnmpInt32(&value);
            Module1.PduAppend(pdu, vb);
        }
        Module1.PduSetErrorStatus(pdu, 2);
        Module1.PduSetErrorIndex(pdu, 1);
        Module1.PduSetRequestId(pdu, 77U);
        Module1.PduSetType(pdu, 0xa0);
        Module1.PduSetTimestamp(pdu, stamp);
        Module1.PduSetSecurityLevel(pdu, 3);
        Module1.PduSetMessageId(pdu, 9U);
        Module1.PduSetMaxSize(pdu, 1472U);

        Pdu* copy = Module1.NewPdu(pdu);
        // Writes the copy's timestamp into stamp, and the 500 read back below shows the copy kept
        // it.
        Module1.PduTimestamp(copy, stamp);
        std.PduHolder pduHolder;
        std.VbHolder vbHolder;
        // Offset 4 of a Pdu points at its array of Vb pointers, and slot 1 holds the second Vb.
        Vb* secondVb = (Vb*)*(int*)(*(int*)((nint)copy + 4) + 4);
        Module1.PduHolderCtor(&pduHolder, copy);
        Module1.VbHolderCtor(&vbHolder, Module1.VbCopyCtor((Vb*)Module1.@new(36U), secondVb));

        Assert.True(Module1.PduValid(copy));
        Assert.Equal(2, Module1.PduStatus(copy));
        Assert.Equal(oids[0], Module1.OidToManagedString(Module1.VbOid((Vb*)*(int*)*(int*)((nint)copy + 4))));
        Assert.Equal(oids[1], Module1.OidToManagedString(Module1.VbOid(secondVb)));
        Assert.Equal(7, Module1.SnmpInt32Value((SnmpInt32*)*(int*)((nint)secondVb + 28)));
        // The copy has its own Vb array, not the source's.
        Assert.NotEqual(*(int*)((nint)pdu + 4), *(int*)((nint)copy + 4));
        Assert.Equal(2, Module1.PduErrorStatus(copy));
        Assert.Equal(1, Module1.PduErrorIndex(copy));
        Assert.Equal(77U, Module1.PduRequestId(copy));
        Assert.Equal((ushort)0xa0, Module1.PduType(copy));
        Assert.Equal(500, *(int*)((nint)stamp + 8));
        Assert.Equal(3, Module1.PduSecurityLevel(copy));
        Assert.Equal(9U, Module1.PduMessageId(copy));
        Assert.Equal(1472U, Module1.PduMaxSize(copy));
        // A new Pdu starts at security level 1.
        Assert.Equal(1, Module1.PduSecurityLevel(Module1.NewPdu()));
        Assert.Equal((nint)copy, (nint)Module1.WrapPdu(&pduHolder).native);
        Assert.Equal(oids[1], Module1.OidToManagedString(Module1.VbOid(Module1.WrapVb(&vbHolder).native)));
    }

    [Fact]
    public void V3EngineKeepsItsEngineIdAndTable()
    {
        OctetStr* engineId = Module1.NewOctetStr();
        OctetStr* local = Module1.NewOctetStr();
        OctetStr* hostPort = Module1.NewOctetStr();
        OctetStr* shortId = Module1.NewOctetStr();
        Module1.OctetStrAssign(engineId, Native.Ansi("engine-00001"));
        Module1.OctetStrAssign(hostPort, Native.Ansi("127.0.0.1/161"));
        Module1.OctetStrAssign(shortId, Native.Ansi("ab"));
        v3MP* mp = (v3MP*)Module1.@new(172U);
        v3MP* refused = (v3MP*)Module1.@new(172U);
        int status, refusedStatus;

        // A 12-byte engine id is accepted with status 0, while the 2-byte one below is refused
        // with a negative status.
        Module1.V3MPCtor(mp, engineId, 1U, &status);
        Module1.V3MPCtor(refused, shortId, 1U, &refusedStatus);
        Module1.V3MPLocalEngineId(mp, local);

        Assert.Equal(0, status);
        Assert.True(refusedStatus < 0);
        Assert.Equal("engine-00001", Module1.OctetStrToManagedString(local));
        Assert.NotEqual(0, (nint)Module1.V3MPUsm(mp));
        // Adding an entry for the same id again is accepted, but an empty host and port is
        // refused.
        Assert.Equal(0, Module1.V3MPAddToEngineIdTable(mp, engineId, hostPort));
        Assert.Equal(0, Module1.V3MPAddToEngineIdTable(mp, local, hostPort));
        Assert.True(Module1.V3MPAddToEngineIdTable(mp, engineId, Module1.NewOctetStr()) < 0);
        // V3MPDelete returns the pointer it was given.
        Assert.Equal((nint)mp, (nint)Module1.V3MPDelete(mp, 1U));
    }

    [Fact]
    public void SessionBindsAPortAndRefusesASecondSessionOnIt()
    {
        Snmp* session = (Snmp*)Module1.@new(292U);
        Snmp* second = (Snmp*)Module1.@new(292U);
        int status, secondStatus;

        // Port 0 lets the session bind any free port, and the bound port is read from slot 1 of
        // the native data.
        Module1.SnmpCtor(session, &status, 0, false);
        int port = ((int*)Module1.SnmpNativeData(session))[1];
        // Binding the same port a second time fails with TlInUse.
        Module1.SnmpCtor(second, &secondStatus, (ushort)port, false);

        Assert.Equal((int)Org.Snmp.Snmp_pp.Snmp_ppStatus.Success, status);
        Assert.True(Module1.AddressValid((Address*)Module1.SnmpListenAddress(session)));
        Assert.InRange(port, 1, 65535);
        Assert.Equal((int)Org.Snmp.Snmp_pp.Snmp_ppStatus.TlInUse, secondStatus);
    }
}

/*
 * Exercises the native SNMP value types through Module1 entry points: integer, counter and tick
 * values, object identifiers, and octet strings. Each test allocates native objects, mutates,
 * copies or clones them, and checks the results through the accessors and managed-string
 * converters. Holder objects take a pointer and give it up when released, assigned into another
 * holder or wrapped, and the tests check who holds it afterward.
 */
using Snmp_pp;
using Xunit;

public unsafe class ValueTests
{
    [Fact]
    public void IntegerValuesAreCreatedClearedClonedAndMoved()
    {
        int value = -7;
        uint unsigned = 42U;
        SnmpInt32* int32 = Module1.NewSnmpInt32(&value);
        SnmpUInt32* uint32 = Module1.NewSnmpUInt32(&unsigned);
        TimeTicks* ticks = (TimeTicks*)Module1.@new(68U);
        *(uint*)((nint)ticks + 8) = 8640000U + 2U * 360000U + 3U * 6000U + 4U * 100U + 5U;
        Counter64* counter = Module1.NewCounter64();
        std.UInt32Holder holder;
        std.SyntaxHolder syntaxHolder;

        SnmpInt32* clone = (SnmpInt32*)Module1.SnmpInt32Clone(int32);
        // Clearing the original leaves the clone at -7, so the clone keeps its own copy of the
        // value.
        Module1.SnmpInt32Clear(int32);
        Module1.UInt32HolderCtor(&holder, uint32);
        Module1.SyntaxHolderFromUInt32Holder(&syntaxHolder, &holder);
        Module1.Counter64SetHigh(counter, 1U);
        Module1.Counter64SetLow(counter, 2U);

        Assert.Equal(-7, Module1.SnmpInt32Value(clone));
        Assert.Equal(0, Module1.SnmpInt32Value(int32));
        Assert.True(Module1.SnmpInt32Valid(int32));
        Assert.Equal(0, Module1.SnmpInt32Value(Module1.NewSnmpInt32()));
        Assert.Equal(42U, Module1.SnmpUInt32Value((SnmpUInt32*)Module1.SnmpUInt32Clone(uint32)));
        Assert.Equal(42U, Module1.SnmpUInt32Value((SnmpUInt32*)Module1.Counter32Clone((Counter32*)uint32)));
        Assert.Equal(42U, Module1.SnmpUInt32Value((SnmpUInt32*)Module1.Gauge32Clone((Gauge32*)uint32)));
        // After its pointer moves into the syntax holder, releasing the integer holder yields
        // null. The syntax holder then returns the original pointer.
        Assert.Equal(0, (nint)Module1.UInt32HolderRelease(&holder));
        Assert.Equal((nint)uint32, (nint)Module1.SyntaxHolderRelease(&syntaxHolder));
        Assert.Equal("1 days, 02:03:04.05", Module1.TimeTicksToManagedString((TimeTicks*)Module1.TimeTicksClone(ticks)));
        Assert.Equal(1U, Module1.Counter64High(counter));
        Assert.Equal(2U, Module1.Counter64Low(counter));
    }

    [Fact]
    public void OidFromTextPrintsCopiesAndWraps()
    {
        sbyte* text = Native.Ansi("1.3.6.1.2.1.1.1.0");
        Oid* oid = Module1.NewOid(&text);
        std.OidHolder holder;

        *Module1.OidElementAt(oid, 8U) = 5U;
        Oid* copy = Module1.NewOid(oid);
        Module1.OidHolderCtor(&holder, copy);
        Org.Snmp.Snmp_pp.Oid wrapped = Module1.WrapOid(&holder);

        Assert.True(Module1.OidValid(oid));
        Assert.Equal(9U, Module1.OidLength(oid));
        // Indexes start at zero, so index 2 is the third component, 6.
        Assert.Equal(6U, *Module1.OidElementAt(oid, 2U));
        Assert.Equal("1.3.6.1.2.1.1.1.5", Module1.OidToManagedString(oid));
        Assert.Equal("1.3.6.1.2.1.1.1.5", Module1.OidToManagedString(copy));
        Assert.Equal((nint)copy, (nint)wrapped.native);
        // Wrapping moves the pointer out of the holder, which then reports null.
        Assert.Equal(0, (nint)Module1.OidHolderGet(&holder));
        Assert.False(Module1.OidValid(Module1.NewOid()));
    }

    [Fact]
    public void OidTextThatIsNotDottedNumbersIsInvalid()
    {
        // Covers a non-digit component, empty text, an empty middle component, trailing and
        // leading dots, and a symbolic name. Each must give an invalid OID that prints as empty
        // text.
        foreach (string bad in new[] { "1.3.x.1", "", "1..3", "1.3.", ".1.3", "sysDescr" })
        {
            sbyte* text = Native.Ansi(bad);
            Oid* oid = Module1.NewOid(&text);

            Assert.False(Module1.OidValid(oid), bad);
            Assert.Equal("", Module1.OidToManagedString(oid));
        }
    }

    [Fact]
    public void OctetStringsAssignCopyAndWrap()
    {
        OctetStr* text = Module1.NewOctetStr();
        OpaqueStr* opaque = (OpaqueStr*)Module1.NewOctetStr();
        *(int*)((nint)opaque + 4) = (int)Module1.OpaqueStrSyntax(opaque);
        std.OctetStrHolder holder;

        Module1.OctetStrAssign(text, Native.Ansi("public"));
        OctetStr* copy = Module1.NewOctetStr(text);
        Module1.OpaqueStrAssign(opaque, (SnmpSyntax*)copy);
        Module1.OctetStrHolderCtor(&holder, copy);
        Org.Snmp.Snmp_pp.OctetStr wrapped = Module1.WrapOctetStr(&holder);

        Assert.True(Module1.OctetStrValid(text));
        Assert.Equal(6U, Module1.OctetStrLength(text));
        Assert.Equal("public", Module1.OctetStrToManagedString(text));
        Assert.Equal("public", Module1.OctetStrToManagedString(copy));
        Assert.Equal("public", Module1.OctetStrToManagedString((OctetStr*)opaque));
        Assert.Equal((nint)copy, (nint)wrapped.native);
    }

    [Fact]
    public void BinaryOctetStringsPrintAsHexByTheDefaultOutputType()
    {
        OctetStr* binary = Module1.NewOctetStr();
        // The trailing zero ends the string, so three bytes are assigned.
        byte* bytes = stackalloc byte[] { 0x01, 0x41, 0xff, 0 };
        Module1.OctetStrAssign(binary, (sbyte*)bytes);

        try
        {
            // In the default mode, hex bytes come first and then a text column where unprintable
            // bytes show as dots.
            Assert.Equal("01 41 FF  .A.", Module1.OctetStrToManagedString(binary));
            Module1.OctetStrSetDefaultOutputType(OctetStr.OutputType.HexOnly);
            Assert.Equal("01 41 FF", Module1.OctetStrToManagedString(binary));
        }
        finally
        {
            // The output type is process-wide, so it is reset even on failure to keep other tests
            // on the default format.
            Module1.OctetStrSetDefaultOutputType(OctetStr.OutputType.HexWithText);
        }
    }

    [Fact]
    public void OctetStrAssignFromAnotherSyntaxLeavesItInvalid()
    {
        int value = 1;
        OctetStr* text = Module1.NewOctetStr();
        Module1.OctetStrAssign(text, Native.Ansi("public"));

        // Assigning an integer syntax into an octet string leaves it invalid instead of keeping
        // "public".
        Module1.OctetStrAssign(text, (SnmpSyntax*)Module1.NewSnmpInt32(&value));

        Assert.False(Module1.OctetStrValid(text));
    }
}

/*
 * Checks that the module parses IP, UDP, MAC, IPX and IPX socket address texts into the expected
 * bytes and converts between address kinds. It also checks that bad texts are marked invalid and
 * that the chained block lists holding addresses can be walked. Most native objects are left
 * allocated, and results are compared as raw address bytes.
 */
using Snmp_pp;
using Xunit;

public unsafe class AddressTests
{
    [Fact]
    public void AddressesParseConvertAndWrap()
    {
        sbyte* udpText = Native.Ansi("127.0.0.1/161");
        sbyte* hostText = Native.Ansi("localhost");
        sbyte* macText = Native.Ansi("08:00:2b:01:02:03");
        sbyte* ipxText = Native.Ansi("0000000a:08002b010203");
        sbyte* socketText = Native.Ansi("0000000a:08002b010203/0451");
        UdpAddress* udp = Module1.NewUdpAddress(&udpText);
        IpAddress* host = Module1.NewIpAddress(&hostText);
        MacAddress* mac = Module1.NewMacAddress(&macText);
        IpxAddress* ipx = Module1.NewIpxAddress(&ipxText);
        IpxSockAddress* socket = Module1.NewIpxSockAddress(&socketText);
        GenAddress* genUdp = Module1.NewGenAddress((Address*)udp);
        GenAddress* genIp = Module1.NewGenAddress((Address*)host);
        GenAddress* genSocket = Module1.NewGenAddress((Address*)socket);
        std.IpAddressHolder holder;
        Module1.IpAddressHolderCtor(&holder, host);

        // UDP bytes are the four address bytes and then the port, high byte first, so port 161
        // gives 0, 161.
        Assert.Equal(new byte[] { 127, 0, 0, 1, 0, 161 }, Native.AddressBytes(udp, 6));
        Assert.Equal(new byte[] { 127, 0, 0, 1 }, Native.AddressBytes(host, 4));
        Assert.Equal(new byte[] { 8, 0, 0x2b, 1, 2, 3 }, Native.AddressBytes(mac, 6));
        Assert.Equal(new byte[] { 0, 0, 0, 10, 8, 0, 0x2b, 1, 2, 3 }, Native.AddressBytes(ipx, 10));
        // The socket number 0451 follows the ten IPX bytes as 0x04, 0x51.
        Assert.Equal(new byte[] { 0, 0, 0, 10, 8, 0, 0x2b, 1, 2, 3, 4, 0x51 }, Native.AddressBytes(socket, 12));
        // Converting an IpAddress to UDP leaves the port bytes at zero.
        Assert.Equal(new byte[] { 127, 0, 0, 1, 0, 0 }, Native.AddressBytes(Module1.NewUdpAddress(host), 6));
        Assert.Equal(new byte[] { 0, 0, 0, 10, 8, 0, 0x2b, 1, 2, 3, 0, 0 }, Native.AddressBytes(Module1.NewIpxSockAddress(ipx), 12));
        // An IpAddress taken from a UDP GenAddress keeps only the address, so its fifth byte reads
        // 0.
        Assert.Equal(new byte[] { 127, 0, 0, 1, 0 }, Native.AddressBytes(Module1.NewIpAddress(genUdp), 5));
        Assert.Equal(new byte[] { 127, 0, 0, 1, 0, 161 }, Native.AddressBytes(Module1.GenAddressUdpAddress(genUdp), 6));
        Assert.Equal(new byte[] { 127, 0, 0, 1 }, Native.AddressBytes(Module1.GenAddressIpAddress(genIp), 4));
        Assert.Equal(new byte[] { 127, 0, 0, 1, 0, 161 }, Native.AddressBytes(Module1.NewUdpAddress(genUdp), 6));
        Assert.Equal(new byte[] { 127, 0, 0, 1, 0, 161 }, Native.AddressBytes(Module1.GenAddressClone(genUdp), 6));
        Assert.Equal(new byte[] { 0, 0, 0, 10, 8, 0, 0x2b, 1, 2, 3 }, Native.AddressBytes(Module1.NewIpxAddress(genSocket), 10));
        Assert.True(Module1.AddressValid((Address*)Module1.NewIpxSockAddress(genSocket)));
        // A MAC cannot be made from an IP address, and a default IpAddress is invalid too.
        Assert.False(Module1.AddressValid((Address*)Module1.NewMacAddress(genIp)));
        Assert.False(Module1.AddressValid((Address*)Module1.NewIpAddress()));
        // WrapIpAddress takes the holder's pointer as it is and leaves the holder empty.
        Assert.Equal((nint)host, (nint)((Org.Snmp.Snmp_pp.SnmpSyntax)Module1.WrapIpAddress(&holder)).native);
        Assert.Equal(0, (nint)Module1.IpAddressHolderGet(&holder));
    }

    [Fact]
    public void BadAddressTextsGiveInvalidAddresses()
    {
        sbyte* badIp = Native.Ansi("300.1.1.1");
        sbyte* empty = Native.Ansi("");
        sbyte* shortMac = Native.Ansi("08:00:2b:01:02");
        // 70000 is above the largest port, 65535.
        sbyte* badPort = Native.Ansi("127.0.0.1/70000");

        Assert.False(Module1.AddressValid((Address*)Module1.NewIpAddress(&badIp)));
        Assert.False(Module1.AddressValid((Address*)Module1.NewIpAddress(&empty)));
        Assert.False(Module1.AddressValid((Address*)Module1.NewMacAddress(&shortMac)));
        Assert.False(Module1.AddressValid((Address*)Module1.NewUdpAddress(&badPort)));
    }

    // Chains the entries into the list's blocks of 25, adding blocks as the module's lists do.
    private static void Fill(int* list, void*[] entries, bool udp)
    {
        // The first block starts right after the 4-byte count, and the count is written only once
        // every entry is placed. For 60 entries, indexes 0–24 go into the first block, 25–49 into
        // a second and 50–59 into a third, so index 57 sits in slot 7 of the third.
        int* block = list + 1;
        for (int i = 0; i < entries.Length; ++i)
        {
            if (i > 0 && i % 25 == 0)
            {
                int* next = (int*)Module1.@new(108U);
                if (udp)
                    Module1.UdpAddressListBlockCtor((UdpAddressList.cBlock*)next, (UdpAddressList.cBlock*)block, null);
                else
                    Module1.AddressListBlockCtor((AddressList.cBlock*)next, (AddressList.cBlock*)block, null);
                // Slot 26 of the filled block becomes its forward link; the block constructor
                // already got the old block as the link back.
                block[26] = (int)next;
                block = next;
            }
            block[i % 25] = (int)entries[i];
        }
        *list = entries.Length;
    }

    private static void*[] UdpAddresses(int count)
    {
        void*[] addresses = new void*[count];
        for (int i = 0; i < count; ++i)
        {
            // Ports counting up from 1000 make every entry distinct, so entry i has port 1000 + i.
            sbyte* text = Native.Ansi("127.0.0.1/" + (1000 + i));
            addresses[i] = Module1.NewUdpAddress(&text);
        }
        return addresses;
    }

    [Fact]
    public void AddressListsReachEntriesAcrossBlocksAndClear()
    {
        AddressList* addresses = Module1.AddressListCtor((AddressList*)Module1.@new(112U));
        UdpAddressList* udpAddresses = Module1.UdpAddressListCtor((UdpAddressList*)Module1.@new(112U));
        void*[] entries = UdpAddresses(60);
        Fill((int*)addresses, entries, false);
        Fill((int*)udpAddresses, UdpAddresses(60), true);
        GenAddress* found = null;
        UdpAddress* udp = Module1.NewUdpAddress();

        // Index 57 lies in the third block, so both lists must follow two links to reach it.
        Assert.Equal(0, Module1.AddressListGet(addresses, &found, 57));
        Assert.Equal(0, Module1.UdpAddressListGet(udpAddresses, udp, 57));
        // 60 equals the count and is the first index past the end; -1 is refused too.
        Assert.Equal(-1, Module1.AddressListGet(addresses, &found, 60));
        Assert.Equal(-1, Module1.UdpAddressListGet(udpAddresses, udp, -1));
        Assert.Equal((nint)entries[57], (nint)found);
        // Port 1057 is 4 × 256 + 33, so its bytes are 4 and 33.
        Assert.Equal(new byte[] { 127, 0, 0, 1, 1057 >> 8, 1057 & 0xff }, Native.AddressBytes(udp, 6));
        Assert.Equal(60, Module1.UdpAddressListCount(udpAddresses));

        // The destructors empty the lists in place: the count drops to 0, and Get then fails even
        // for index 0.
        Module1.AddressListDtor(addresses);
        Module1.UdpAddressListDtor(udpAddresses);

        Assert.Equal(0, Module1.AddressListCount(addresses));
        Assert.Equal(0, Module1.UdpAddressListCount(udpAddresses));
        Assert.Equal(-1, Module1.AddressListGet(addresses, &found, 0));
    }
}

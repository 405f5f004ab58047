// Test helpers: text for native calls goes through the module's CopyToAnsiBuffer, into the
// native library's memory.
internal static unsafe class Native
{
    internal static sbyte* Ansi(string s)
    {
        sbyte* buffer = (sbyte*)Module1.NewArray((uint)s.Length + 1U);
        Module1.CopyToAnsiBuffer(s, buffer, s.Length + 1);
        return buffer;
    }

    internal static byte[] AddressBytes(void* address, int count)
    {
        byte[] bytes = new byte[count];
        for (int i = 0; i < count; ++i)
            bytes[i] = Module1.AddressByteAt((Snmp_pp.Address*)address, i);
        return bytes;
    }
}

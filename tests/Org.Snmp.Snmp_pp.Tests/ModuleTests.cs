/*
 * Exercises the module's runtime support: one-time startup, exit lists run on domain unload, the
 * std string, error and exception helpers, text and number conversions, and the critical section.
 * The exit-list tests record callbacks in one shared list and clear it just before the step they
 * check, so earlier entries don't count. Several tests show a block was freed by asking @new for
 * the same size and getting the same address back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Org.Snmp.Snmp_pp.CRT;
using Xunit;

public unsafe class ModuleTests
{
    /// <summary>
    /// Static, so callbacks run from DomainUnload or _exit_callback can reach it without an
    /// instance.
    /// </summary>
    private static readonly List<string> calls = new List<string>();

    private static void First() => calls.Add("first");

    private static void Second() => calls.Add("second");

    private static void ProcessWide() => calls.Add("process");

    [Fact]
    public void StartupRunsOnceAndDomainUnloadRunsTheExitListsOnce()
    {
        // Initialize does its work only once: the second call returns the same handle, and the
        // state stays initialized.
        object handle = Auto.Initialize();

        Assert.NotNull(handle);
        Assert.Same(handle, Auto.Initialize());
        Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
        Assert.True(Module1.GetInitFlag());
        Assert.True(Module1.HasLock());
        Assert.Equal(CrtImplementationDetails.Progress.State.Completed, Module1.unloadEventsProgress);
        fixed (uint* size = &Module1.__exit_list_size_app_domain)
        fixed (void*** begin = &Module1.__onexitbegin_app_domain, end = &Module1.__onexitend_app_domain)
        {
            // First goes in before Second, so running the app-domain list newest first gives
            // second, then first.
            Assert.Equal(0, Module1._atexit_helper(&First, size, end, begin));
            Assert.Equal(0, Module1._atexit_helper(&Second, size, end, begin));
        }
        fixed (uint* size = &Module1.__exit_list_size_m)
        fixed (void*** begin = &Module1.__onexitbegin_m, end = &Module1.__onexitend_m)
            Assert.Equal(0, Module1._atexit_helper(&ProcessWide, size, end, begin));
        calls.Clear();

        // The second DomainUnload finds the lists already run and adds nothing, so each name
        // appears once; the app-domain list runs before the process-wide one.
        Module1.DomainUnload(null, EventArgs.Empty);
        Module1.DomainUnload(null, EventArgs.Empty);

        Assert.Equal(new[] { "second", "first", "process" }, calls);
        Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);
        Assert.False(Module1.HasLock());
    }

    [Fact]
    public void ExitListGrowsAndRunsNewestFirst()
    {
        // Returns 1 once the process-wide list is set up; the 40 adds below push its size past 32
        // entries, so the list has to grow while keeping its order.
        Assert.Equal(1, Module1._initatexit_m());
        fixed (uint* size = &Module1.__exit_list_size_m)
        fixed (void*** begin = &Module1.__onexitbegin_m, end = &Module1.__onexitend_m)
        {
            for (int i = 0; i < 40; ++i)
                Assert.Equal(0, Module1._atexit_helper(i < 20 ? &First : &Second, size, end, begin));
            // A null function is refused with -1 and is not added.
            Assert.Equal(-1, Module1._atexit_helper(null, size, end, begin));
        }
        Assert.True(Module1.__exit_list_size_m > 32U);
        calls.Clear();

        Module1._exit_callback();

        Assert.Equal(40, calls.Count);
        Assert.Equal("second", calls[0]);
        Assert.Equal("first", calls[39]);
        // The 20 Seconds were added last and run first, so the first First lands at index 20.
        Assert.Equal(20, calls.IndexOf("first"));
    }

    private static string Text(std.basic_string* s)
    {
        // With a capacity of 16 or more at offset 20, the text is on the heap behind the first 4
        // bytes; otherwise it is inline.
        sbyte* chars = 16U <= *(uint*)((nint)s + 20) ? (sbyte*)*(int*)s : (sbyte*)s;
        return new string(chars, 0, (int)Module1.StringSize(s));
    }

    [Fact]
    public void StringsKeepTheirTextThroughCopyMoveAndAssign()
    {
        // Forty characters need a heap buffer, while "short" fits inline.
        string longText = new string('x', 20) + new string('y', 20);
        std.basic_string heap, inline, copy, moved;
        Module1.StringCtor(&heap, Native.Ansi(longText));
        Module1.StringCtor(&inline, Native.Ansi("short"));

        Module1.StringCtor(&copy, &heap);
        Module1.StringMoveCtor(&moved, &inline);
        Assert.Equal(longText, Text(&copy));
        Assert.Equal("short", Text(&moved));
        // Moving leaves the source empty.
        Assert.Equal(0U, Module1.StringLength(&inline));

        Module1.StringAssignCString(&inline, Native.Ansi(longText));
        Module1.StringAssignRvalue(&moved, &heap);
        Assert.Equal(longText, Text(&inline));
        Assert.Equal(longText, Text(&moved));
        // Assigning from an rvalue moves the text, so heap ends up empty.
        Assert.Equal("", Text(&heap));

        // After StringDtor the capacity word is back at 15, and asking @new for 41 bytes (40
        // characters plus the terminator) returns the freed buffer.
        sbyte* buffer = (sbyte*)*(int*)&copy;
        Module1.StringDtor(&copy);
        Assert.Equal(15, *(int*)((nint)(&copy) + 20));
        Assert.Equal((nint)buffer, (nint)Module1.@new(41U));
    }

    [Fact]
    public void StringAssignsFromItsOwnTextAndRejectsAPositionPastTheEnd()
    {
        std.basic_string* s = Module1.StringCtor((std.basic_string*)Module1.@new(24U), Native.Ansi("0123456789abcdefghij"));
        std.basic_string* other = Module1.StringCtor((std.basic_string*)Module1.@new(24U), Native.Ansi("abc"));

        // The source points into s's own heap buffer at offset 10; the result shows the ten
        // characters are read intact even though they are also overwritten.
        Module1.StringAssignCString(s, (sbyte*)*(int*)s + 10);
        Assert.Equal("abcdefghij", Text(s));
        // Position 4 lies past the 3 characters of "abc".
        Assert.Throws<ArgumentOutOfRangeException>(() => Module1.StringAssign(s, other, 4U, 1U));
        // An oversized count is clipped to what remains, so from position 1 of "abc" the result is
        // "bc".
        Module1.StringAssign(s, other, 1U, uint.MaxValue);
        Assert.Equal("bc", Text(s));
    }

    [Fact]
    public void ErrorConditionsAndCodesCompareByCategoryIdentityAndValue()
    {
        std.error_category* system = (std.error_category*)Module1.@new(4U);
        std.error_category* generic = (std.error_category*)Module1.@new(4U);
        std.error_condition made, byDefault, otherCategory;
        // A condition made directly and one from the category's default condition compare equal,
        // since both carry the same category pointer and the value 5.
        Module1.ErrorConditionCtor(&made, 5, system);
        Module1.ErrorCategoryDefaultCondition(system, &byDefault, 5);
        Module1.ErrorConditionCtor(&otherCategory, 5, generic);
        // An error_code is the value at offset 0 followed by the category pointer at offset 4.
        std.error_code* code = (std.error_code*)Module1.@new(8U);
        *(int*)code = 5;
        *(int*)((nint)code + 4) = (int)system;

        Assert.True(Module1.ErrorConditionEquals(&made, &byDefault));
        Assert.False(Module1.ErrorConditionEquals(&made, &otherCategory));
        // Equivalent holds only when the code's category is the one asked and the values match.
        Assert.True(Module1.ErrorCategoryEquivalent(system, code, 5));
        Assert.False(Module1.ErrorCategoryEquivalent(generic, code, 5));
        Assert.False(Module1.ErrorCategoryEquals(system, generic));
        Assert.Equal((nint)system, (nint)Module1.ErrorCodeCategory(code));
        Assert.Equal(5, Module1.ErrorConditionValue(&byDefault));
    }

    [Fact]
    public void ExceptionDestructorsFreeTheirTextAndExceptionPointersCopy()
    {
        std.runtime_error* error = (std.runtime_error*)Module1.@new(12U);
        void* text = Module1.@new(32U);
        *(int*)((nint)error + 4) = (int)text;
        *(byte*)((nint)error + 8) = 1;
        long source = 0x1122334455667788, target = 0;

        // Offset 4 holds the message pointer and the byte at offset 8 marks it as owned, so the
        // destructor frees it; the next 32-byte request gets the same block back.
        Module1.RuntimeErrorDtor(error);
        Module1.ExceptionPtrAssign((std.exception_ptr*)&target, (std.exception_ptr*)&source);

        Assert.Equal(0, *(int*)((nint)error + 4));
        Assert.Equal((nint)text, (nint)Module1.@new(32U));
        Assert.Equal(source, target);
    }

    [Fact]
    public void ConversionsAndRuntimeHelpers()
    {
        sbyte* buffer = stackalloc sbyte[8];
        byte* guid = stackalloc byte[16];
        for (int i = 0; i < 16; ++i)
            guid[i] = (byte)(i + 1);
        long now;
        MethodInfo method = typeof(Module1).GetMethod("hypot", BindingFlags.NonPublic | BindingFlags.Static);
        Alsaro.Threading.MCriticalSection* section = (Alsaro.Threading.MCriticalSection*)Module1.@new(28U);
        Module1.InitializeCriticalSection((_RTL_CRITICAL_SECTION*)((nint)section + 4));
        // ExceptionStatusValue reads the status word at offset 8.
        Org.Snmp.Snmp_pp.UnmanagedSnmpExceptionStatus status;
        *(int*)((nint)(&status) + 8) = 129;

        Module1.CopyToAnsiBuffer("snmp", buffer, 8);
        Assert.Equal("snmp", new string(buffer));
        Assert.Equal(uint.MaxValue, Module1.ToUInt32Checked(uint.MaxValue, Native.Ansi("value")));
        // The first four bytes form a little-endian int, the next two pairs form little-endian
        // shorts, and the last eight bytes are taken in order.
        Assert.Equal(new Guid(0x04030201, 0x0605, 0x0807, 9, 10, 11, 12, 13, 14, 15, 16), Module1.ToGuid((_GUID*)guid));
        Assert.Equal(Module1.Time(&now), now);
        // Time gives seconds since the Unix epoch, both returned and stored through the pointer.
        Assert.InRange(now - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -5, 5);
        Assert.Equal(5.0, Module1.hypot(3.0, 4.0));
        // ResolveMethodPointer turns a metadata token passed in a pointer into the method's entry
        // point.
        Assert.Equal(method.MethodHandle.GetFunctionPointer(), (IntPtr)Module1.ResolveMethodPointer((delegate*<void*>)method.MetadataToken));
        Assert.Equal(129U, Module1.ExceptionStatusValue(&status));
        // Entering twice on one thread does not block, but the other thread waits until both
        // enters have been left.
        Module1.CriticalSectionEnter(section);
        Module1.CriticalSectionEnter(section);
        Thread other = new Thread(() => { Module1.CriticalSectionEnter(section); Module1.CriticalSectionLeave(section); });
        other.Start();
        Assert.False(other.Join(200));
        Module1.CriticalSectionLeave(section);
        Module1.CriticalSectionLeave(section);
        Assert.True(other.Join(5000));
    }

    [Fact]
    public void ConversionsRejectWhatDoesNotFit()
    {
        sbyte* buffer = stackalloc sbyte[4];

        // "snmp" plus its terminator needs 5 bytes, one more than the buffer holds.
        Assert.Throws<Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException>(() => Module1.CopyToAnsiBuffer("snmp", buffer, 4));
        Assert.Throws<ArgumentNullException>(() => Module1.CopyToAnsiBuffer(null, buffer, 4));
        // ParamName comes from the name text passed in, here "value".
        Assert.Equal("value", Assert.Throws<ArgumentException>(() => Module1.ToUInt32Checked(-1, Native.Ansi("value"))).ParamName);
    }
}

/*
 * Manages string storage, the shared default settings, target construction and copying, block
 * lists, and the module's start-up and exit lists, all over raw native memory at fixed offsets.
 * String assignment uses StringChars to find the characters and StringTidy to drop a heap buffer
 * before a new one is stored. Target copies are chosen by target type, then either wrapped in a
 * managed object or linked into a list of 25-slot blocks. Start-up runs DefaultDomainInitialize
 * and the staged LanguageSupport set-up. At exit the encoded exit lists run newest first, and a
 * GCHandle keeps the lock object.
 */
using System;
using System.Runtime.InteropServices;

// The members of Module1 that Module1.cs calls: the std::string core, the shared defaults,
// the native object helpers and the module start-up and exit lists.
internal partial class Module1
{
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static bool processInitialized;
    internal static bool nativeInitialized;
    internal static bool nativeStartedHere;
    internal static bool startupEntered;
    internal static int appDomainCount;
    /// <summary>
    /// Start and end of the process exit list, stored encoded; RunExitList decodes them and treats
    /// a null start as a list that was never set up or has already run.
    /// </summary>
    internal static unsafe void** __onexitbegin_m;
    internal static unsafe void** __onexitend_m;
    internal static uint __exit_list_size_m;

    // The storage of the three shared defaults lives in the native library.
    [DllImport("snmp_pp")]
    private static extern unsafe int* DefaultSlot(int which);

    /// <summary>
    /// Each access dereferences the native slot anew, so a change made here is seen by native code
    /// and the other way round; nothing is cached on the managed side.
    /// </summary>
    internal static unsafe Snmp_pp.OctetStr.OutputType DefaultOutputType
    {
        get { return (Snmp_pp.OctetStr.OutputType)(*DefaultSlot(0)); }
        set { *DefaultSlot(0) = (int)value; }
    }

    internal static unsafe uint DefaultTimeout
    {
        // The slot is declared as int but read and written as uint, so the stored bits are
        // reinterpreted, not range-checked.
        get { return *(uint*)DefaultSlot(1); }
        set { *(uint*)DefaultSlot(1) = value; }
    }

    internal static unsafe int DefaultRetries
    {
        get { return *DefaultSlot(2); }
        set { *DefaultSlot(2) = value; }
    }

    private static unsafe sbyte* StringChars(std.basic_string* c)
    {
        // A capacity (offset 20) of 16 or more means the first word holds a pointer to heap
        // characters; below 16 the characters sit inline from offset 0. For example, capacity 15
        // yields c itself and capacity 31 yields the stored pointer.
        return 16U <= *(uint*)((nint)c + 20) ? (sbyte*)*(int*)c : (sbyte*)c;
    }

    /// <summary>
    /// Resets the string to the inline form holding newSize characters. When built and the
    /// characters are on the heap, the first newSize of them move inline and the buffer is freed.
    /// </summary>
    internal static unsafe void StringTidy(std.basic_string* c, bool built, uint newSize)
    {
        // CharMove must run before delete because it reads from the heap buffer that is about to
        // be freed.
        if (built && 16U <= *(uint*)((nint)c + 20))
        {
            sbyte* ptr = (sbyte*)*(int*)c;
            Module1.CharMove((sbyte*)c, ptr, newSize);
            Module1.delete((void*)ptr);
        }
        *(int*)((nint)c + 20) = 15;
        *(int*)((nint)c + 16) = (int)newSize;
        *(sbyte*)((nint)c + newSize) = 0;
    }

    /// <summary>
    /// Assigns count characters of right from pos; uint.MaxValue as count means to the end.
    /// </summary>
    internal static unsafe std.basic_string* StringAssign(std.basic_string* c, std.basic_string* right, uint pos, uint count)
    {
        // pos equal to size is allowed and gives an empty result; only pos beyond it throws. With
        // size 10 and pos 4, a count of uint.MaxValue is clamped to 6.
        uint size = Module1.StringSize(right);
        if (pos > size)
            throw new ArgumentOutOfRangeException(nameof(pos));
        if (count > size - pos)
            count = size - pos;
        sbyte* src = Module1.StringChars(right) + pos;
        // A different source goes to the pointer overload, which handles growth; for the same
        // string the characters only shift within the existing storage, since the clamped count
        // never exceeds the current size.
        if (c != right)
            return Module1.StringAssign(c, src, count);
        sbyte* chars = Module1.StringChars(c);
        Module1.CharMove(chars, src, count);
        *(int*)((nint)c + 16) = (int)count;
        chars[count] = 0;
        return c;
    }

    internal static unsafe std.basic_string* StringAssign(std.basic_string* c, sbyte* ptr, uint count)
    {
        // A source inside c is turned into an offset and handled by the substring form, because
        // growing c below would free the buffer that the source points into.
        if (Module1.StringInside(c, ptr))
            return Module1.StringAssign(c, c, (uint)(ptr - Module1.StringChars(c)), count);
        // Growth happens only when count exceeds the capacity; otherwise the existing storage,
        // inline or heap, is overwritten in place.
        if (count > *(uint*)((nint)c + 20))
        {
            // One extra char holds the terminator. StringTidy with size 0 frees any old heap
            // buffer without copying and resets the capacity to 15, so the new pointer and
            // capacity are stored after it. A grown count is then at least 16, so StringChars
            // reads the heap pointer.
            sbyte* buffer = Module1.AllocateChars(count + 1U, null);
            if (buffer == null)
                throw new Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException();
            Module1.StringTidy(c, true, 0U);
            *(int*)c = (int)buffer;
            *(int*)((nint)c + 20) = (int)count;
        }
        sbyte* chars = Module1.StringChars(c);
        Module1.CharMove(chars, ptr, count);
        *(int*)((nint)c + 16) = (int)count;
        chars[count] = 0;
        return c;
    }

    /// <summary>
    /// Base target: the address at +24, valid as that address, the shared timeout and retries,
    /// SNMPv1 (0) and the base type.
    /// </summary>
    internal static unsafe Snmp_pp.SnmpTarget* SnmpTargetCtor(Snmp_pp.SnmpTarget* c, Snmp_pp.Address* a)
    {
        // The address is built first because the validity flag at +4 is computed from the
        // constructed copy, not from a. Timeout and retries are read from the shared defaults at
        // this point, so later changes to the defaults do not reach existing targets.
        Snmp_pp.GenAddress* address = Module1.GenAddressCtor((Snmp_pp.GenAddress*)((nint)c + 24), a);
        *(int*)c = 0;
        *(sbyte*)((nint)c + 4) = Module1.AddressValid((Snmp_pp.Address*)address) ? (sbyte)1 : (sbyte)0;
        *(int*)((nint)c + 8) = (int)Module1.DefaultTimeout;
        *(int*)((nint)c + 12) = Module1.DefaultRetries;
        *(int*)((nint)c + 16) = (int)Snmp_pp.snmp_version.version1;
        *(int*)((nint)c + 20) = (int)Snmp_pp.SnmpTarget.target_type.type_base;
        return c;
    }

    internal static unsafe Snmp_pp.Pdu* PduCopyCtor(Snmp_pp.Pdu* c, Snmp_pp.Pdu* t)
    {
        // PduAssign needs a constructed destination, so the empty Pdu is built before the copy is
        // assigned into it.
        Module1.PduCtor(c);
        return Module1.PduAssign(c, t);
    }

    internal static unsafe Org.Snmp.Snmp_pp.CTarget WrapCTargetCopy(Snmp_pp.SnmpTarget* target)
    {
        // The new native copy goes into a stack holder, and WrapCTarget builds the managed wrapper
        // from that holder.
        std.CTargetHolder holder;
        Module1.CTargetHolderCtor(&holder, Module1.NewCTarget((Snmp_pp.CTarget*)target));
        return Module1.WrapCTarget(&holder);
    }

    internal static unsafe Org.Snmp.Snmp_pp.UTarget WrapUTargetCopy(Snmp_pp.SnmpTarget* target)
    {
        std.UTargetHolder holder;
        Module1.UTargetHolderCtor(&holder, Module1.NewUTarget((Snmp_pp.UTarget*)target));
        return Module1.WrapUTarget(&holder);
    }

    /// <summary>
    /// Clears a block list: deletes every entry and every chained block after the first.
    /// </summary>
    private static unsafe void ClearBlockList(int* c)
    {
        // In ints, c[0] is the count, the first block starts at c+1 with 25 entry slots, and a
        // block's index 26 links to the next block. For count 30, entries 0-24 come from the first
        // block, then the link is followed and entries 25-29 are slots 0-4 of the second.
        int* block = c + 1;
        for (int i = 0; i < *c; ++i)
        {
            if (i > 0 && i % 25 == 0)
                block = (int*)block[26];
            Module1.delete((void*)block[i % 25]);
        }
        // The first block is part of the list itself, so only chained blocks are deleted, starting
        // from its link at c[27]; each link is read before its block is freed.
        for (int* next = (int*)c[1 + 26]; next != null; )
        {
            int* chained = next;
            next = (int*)chained[26];
            Module1.delete((void*)chained);
        }
        *c = 0;
        c[1 + 25] = 0;
        c[1 + 26] = 0;
    }

    internal static unsafe void AddressListClear(Snmp_pp.AddressList* c) => Module1.ClearBlockList((int*)c);

    internal static unsafe void SecondListClear(Snmp_pp.hd* c) => Module1.ClearBlockList((int*)c);

    internal static unsafe void TargetListClear(Snmp_pp.TargetList* c) => Module1.ClearBlockList((int*)c);

    internal static unsafe void UdpAddressListClear(Snmp_pp.UdpAddressList* c) => Module1.ClearBlockList((int*)c);

    /// <summary>
    /// Appends a copy of t, adding a block when the last one is full. When the copy cannot be
    /// made the count stays as it was.
    /// </summary>
    internal static unsafe void TargetListAdd(Snmp_pp.TargetList* c, Snmp_pp.SnmpTarget* t)
    {
        Snmp_pp.SnmpTarget* copy;
        try
        {
            // Each copy keeps its concrete type. A CTarget or UTarget is copied whole. Any other
            // target is rebuilt from its address, then timeout, retry and version are copied over
            // the defaults that the new target starts with.
            switch (Module1.SnmpTargetType(t))
            {
                case Snmp_pp.SnmpTarget.target_type.type_ctarget:
                    copy = (Snmp_pp.SnmpTarget*)Module1.NewCTarget((Snmp_pp.CTarget*)t);
                    break;
                case Snmp_pp.SnmpTarget.target_type.type_utarget:
                    copy = (Snmp_pp.SnmpTarget*)Module1.NewUTarget((Snmp_pp.UTarget*)t);
                    break;
                default:
                    copy = Module1.NewSnmpTarget((Snmp_pp.Address*)Module1.SnmpTargetAddress(t));
                    Module1.SnmpTargetSetTimeout(copy, Module1.SnmpTargetTimeout(t));
                    Module1.SnmpTargetSetRetry(copy, Module1.SnmpTargetRetry(t));
                    Module1.SnmpTargetSetVersion(copy, Module1.SnmpTargetVersion(t));
                    break;
            }
        }
        catch (Org.Snmp.Snmp_pp.UnmanagedOutOfMemoryException)
        {
            return;
        }
        int count = *(int*)c;
        Snmp_pp.TargetList.cBlock* block = (Snmp_pp.TargetList.cBlock*)((nint)c + 4);
        // Walks count/25 links to the block that holds the next free slot, creating any missing
        // block on the way. With count 50 it makes two hops and writes slot 0; with count 24 it
        // stays in the first block and writes slot 24.
        for (int i = count / 25; i > 0; --i)
        {
            Snmp_pp.TargetList.cBlock* next = (Snmp_pp.TargetList.cBlock*)*(int*)((nint)block + 104);
            if (next == null)
            {
                next = (Snmp_pp.TargetList.cBlock*)Module1.@new(108U);
                if (next == null)
                {
                    // The copy is not in the list yet, so it is deleted here and the count is left
                    // unchanged.
                    Module1.delete((void*)copy);
                    return;
                }
                Module1.TargetListBlockCtor(next, block, null);
                *(int*)((nint)block + 104) = (int)next;
            }
            block = next;
        }
        *(int*)((nint)block + count % 25 * 4) = (int)copy;
        *(int*)c = count + 1;
    }

    internal static unsafe string TimeTicksText(Snmp_pp.TimeTicks* c)
    {
        // new string(sbyte*) reads the characters up to the first zero byte.
        return new string(Module1.TimeTicksToText(c));
    }

    internal static unsafe string OctetStrText(Snmp_pp.OctetStr* c)
    {
        return new string(Module1.OctetStrToText(c));
    }

    internal static unsafe string OidText(Snmp_pp.Oid* c)
    {
        return new string(Module1.OidGetPrintable(c));
    }

    // This module has both process-wide and native start-up work.
    internal static bool HasPerProcess() => true;

    internal static bool HasNative() => true;

    /// <summary>
    /// Default-domain start-up: the native part, then the process-wide exit list.
    /// </summary>
    internal static void DefaultDomainInitialize()
    {
        // The native state moves from initializing to initialized with no work between.
        // startupEntered is set last, so if setting up the exit list throws,
        // DefaultDomainUninitialize skips the default-domain exit.
        Module1.__native_startup_state = __enative_startup_state.__initializing;
        Module1.nativeStartedHere = true;
        Module1.__native_startup_state = __enative_startup_state.__initialized;
        Module1.nativeInitialized = true;
        Module1._initatexit_m();
        Module1.processInitialized = true;
        Module1.startupEntered = true;
    }

    /// <summary>
    /// The start-up stages. Each sets its stage message first, so that a failure reports it.
    /// </summary>
    internal static unsafe void LanguageSupportInitializeStages(CrtImplementationDetails.LanguageSupport* c)
    {
        // Each Progress field goes to Started, then Completed, around its stage, so after a
        // failure the fields show where start-up stopped. Each stored message names the stage that
        // comes after it.
        Module1.defaultDomainProgress = CrtImplementationDetails.Progress.State.Started;
        if (Module1.NeedsInitialization())
            Module1.InitializeDefaultDomain(c);
        Module1.defaultDomainProgress = CrtImplementationDetails.Progress.State.Completed;
        Module1.HandleHolderSet((HandleHolder*)c, "The C++ module failed to load during appdomain initialization.\n");
        Module1.appDomainExitListProgress = CrtImplementationDetails.Progress.State.Started;
        Module1._initatexit_app_domain();
        Module1.appDomainExitListProgress = CrtImplementationDetails.Progress.State.Completed;
        Module1.HandleHolderSet((HandleHolder*)c, "The C++ module failed to load while setting its initialization flags.\n");
        Module1.initializationFlagsProgress = CrtImplementationDetails.Progress.State.Started;
        Module1.initializedFlag = 1;
        Module1.defaultDomainFlag = true;
        Module1.initializationFlagsProgress = CrtImplementationDetails.Progress.State.Completed;
        Module1.unloadEventsProgress = CrtImplementationDetails.Progress.State.Started;
        Module1.RegisterUnloadEvents(c);
        Module1.unloadEventsProgress = CrtImplementationDetails.Progress.State.Completed;
    }

    internal static unsafe void DefaultDomainUninitialize()
    {
        if (Module1.startupEntered)
            Module1.DefaultDomainExit(null);
    }

    /// <summary>
    /// Runs an exit list newest first, frees it and drops the lock reference that its set-up took.
    /// </summary>
    private static unsafe void RunExitList(void*** begin_e, void*** end_e)
    {
        // Both ends are cleared before any callback runs, so a second call, even from inside a
        // callback, finds a null start and returns.
        if (*begin_e == null)
            return;
        void** begin = (void**)Module1.DecodePointer((void*)*begin_e);
        void** end = (void**)Module1.DecodePointer((void*)*end_e);
        *begin_e = null;
        *end_e = null;
        // The pre-decrement makes the first call use the last entry: with three entries, entries
        // 2, 1 and 0 run in that order.
        while (--end >= begin)
            ((delegate*<void>)*end)();
        Marshal.FreeHGlobal(new IntPtr((void*)begin));
        Module1.ReleaseLock();
    }

    internal static unsafe void _app_exit_callback()
    {
        // The static fields are pinned with fixed so that their addresses can be passed to
        // RunExitList, which clears them through those pointers.
        fixed (void*** begin = &Module1.__onexitbegin_app_domain, end = &Module1.__onexitend_app_domain)
            Module1.RunExitList(begin, end);
    }

    internal static unsafe void _exit_callback()
    {
        fixed (void*** begin = &Module1.__onexitbegin_m, end = &Module1.__onexitend_m)
            Module1.RunExitList(begin, end);
    }

    internal static unsafe void StoreLockObject(object value)
    {
        // The first call allocates a GCHandle and keeps its IntPtr; later calls retarget that same
        // handle instead of allocating another.
        if (Module1.lockHandlePtr == null)
        {
            Module1.lockHandlePtr = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
            return;
        }
        GCHandle handle = (GCHandle)Module1.GetLockHandle();
        handle.Target = value;
    }

    internal static object GetLockObject()
    {
        ValueType handle = Module1.GetLockHandle();
        return handle == null ? null : ((GCHandle)handle).Target;
    }

    internal static unsafe void FreeLockHandle()
    {
        ValueType handle = Module1.GetLockHandle();
        if (handle == null)
            return;
        ((GCHandle)handle).Free();
        // Clearing the pointer makes a later StoreLockObject allocate a fresh handle.
        Module1.lockHandlePtr = null;
    }

    internal static unsafe void __crt_dll_initialize()
    {
        CrtImplementationDetails.LanguageSupport languageSupport;
        Module1.LanguageSupportCtor(&languageSupport);
        try
        {
            Module1.LanguageSupportInitialize(&languageSupport);
        }
        finally
        {
            // The finally runs the destructor even when initialization throws.
            Module1.LanguageSupportDtor(&languageSupport);
        }
    }
}

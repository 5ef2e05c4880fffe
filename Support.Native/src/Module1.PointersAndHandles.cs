/*
 * Static helpers that work on native object layouts through raw pointers: temporary buffers that
 * spill to the heap, COM interface slots and reference counts, path and string wrappers,
 * event-trace session control, a GCHandle-backed managed root, and ATL-style array, list and map
 * headers. Most helpers take a pointer to an object's memory and read or write fields at fixed
 * byte offsets, so every offset must match the native layout exactly. The temp-buffer families
 * share one layout: a pointer slot at offset 0 points either at inline storage starting at offset
 * 4 or at a malloc block. Reallocate and destroy compare the slot against that inline address to
 * decide whether to copy or free. Construct helpers zero the slot before allocating. Failures
 * surface either through AtlThrow with an HRESULT or through bool and int returns.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Returns true only when StringCompare reports 0; any other ordering result maps to false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StringEquals(ATL.CStringW* str1, char* psz2)
    {
        return StringCompare(str1, psz2) == 0;
    }

    /// <summary>
    /// Clears the pointer slot so the buffer starts empty, then lets the allocate path point it at
    /// inline storage or at a heap block depending on nElements; returns the same pointer so it can
    /// be chained.
    /// </summary>
    internal unsafe static ATL.CTempBuffer1024* TempBuffer1024Construct(ATL.CTempBuffer1024* c, uint nElements)
    {
        *(int*)c = 0;
        TempBuffer1024Allocate(c, nElements);
        return c;
    }

    /// <summary>
    /// Resizes while keeping the contents, moving them between the 1024-byte inline area and the
    /// heap. Example: with data inline and nElements 2000, a 2000-byte heap block is allocated and
    /// all 1024 inline bytes are copied into it; with data on the heap and nElements 500, the first
    /// 500 bytes move back inline and the heap block is freed.
    /// </summary>
    internal unsafe static byte* TempBuffer1024Reallocate(ATL.CTempBuffer1024* c, uint nElements)
    {
        // Only the exact value uint.MaxValue can meet this test, and it is rejected before any
        // memory is touched.
        if (nElements >= uint.MaxValue)
        {
            AtlThrow(-2147467259);
        }

        // A null slot means nothing was allocated yet, so there is nothing to preserve and the
        // plain allocate path is enough.
        byte* current = *(byte**)c;
        if (current == null)
        {
            return TempBuffer1024AllocateBytes(c, nElements);
        }

        // The inline area begins right after the 4-byte pointer slot; comparing the slot with this
        // address is how inline storage is told apart from heap storage.
        byte* fixedBuffer = (byte*)c + 4;
        if (nElements > 1024u)
        {
            // Growing out of the inline area needs a fresh malloc and a copy of the whole inline
            // area, because realloc only accepts memory that came from the heap.
            if (current == fixedBuffer)
            {
                TempBuffer1024AllocateHeap(c, nElements);
                AtlCrtErrorCheck(memcpy_s(*(byte**)c, nElements, fixedBuffer, 1024u));
            }
            else
            {
                // Already on the heap, so realloc keeps the contents and may move the block; on
                // failure the helper throws and the old pointer stays in the slot.
                TempBuffer1024ReallocateHeap(c, nElements);
            }
        }
        else
        {
            // Shrinking from the heap into the inline area copies nElements bytes, which fit
            // because nElements is at most 1024 on this branch; the heap block is freed only after
            // the copy, so the source stays valid while it is read.
            if (current != fixedBuffer)
            {
                AtlCrtErrorCheck(memcpy_s(fixedBuffer, 1024u, current, nElements));
                TempBuffer1024FreeHeap(c);
            }

            *(byte**)c = fixedBuffer;
        }

        return *(byte**)c;
    }

    /// <summary>
    /// Both overloads treat the path object as a wide-string object and hand construction to the
    /// string helpers.
    /// </summary>
    internal unsafe static ATL.CPathW* PathConstruct(ATL.CPathW* c)
    {
        StringConstruct((ATL.CStringW*)c);
        return c;
    }

    internal unsafe static ATL.CPathW* PathConstruct(ATL.CPathW* c, ATL.CPathW* path)
    {
        StringConstruct((ATL.CStringW*)c, (ATL.CStringW*)path);
        return c;
    }

    /// <summary>
    /// Gets a writable buffer of at least 260 characters, lets PathCombineW write the joined path
    /// into it, then releases it with -1, which by the ATL ReleaseBuffer convention recomputes the
    /// length from the terminating null.
    /// </summary>
    internal unsafe static void PathCombine(ATL.CPathW* c, char* pszDir, char* pszFile)
    {
        PathCombineW(SimpleStringGetBuffer((ATL.CSimpleStringW*)c, 260), pszDir, pszFile);
        SimpleStringReleaseBuffer((ATL.CSimpleStringW*)c, -1);
    }

    /// <summary>
    /// Reads the character pointer stored at offset 0 and passes it to the shell API; the int
    /// result is returned as it is, so nonzero means the path exists.
    /// </summary>
    internal unsafe static int PathExists(ATL.CPathW* c)
    {
        return PathFileExistsW(*(char**)c);
    }

    /// <summary>
    /// Same as PathExists, but it asks PathIsDirectoryW; callers should test for nonzero rather
    /// than compare with 1.
    /// </summary>
    internal unsafe static int PathIsFolder(ATL.CPathW* c)
    {
        return PathIsDirectoryW(*(char**)c);
    }

    /// <summary>
    /// Returns early when the new pointer equals the held one, so assigning the same interface does
    /// not release and re-add a reference; otherwise AtlComPtrAssign updates the slot.
    /// </summary>
    internal unsafe static IStream* StreamPtrAssign(ATL.CComPtrStream* c, IStream* lp)
    {
        IStream* current = *(IStream**)c;
        if (current != lp)
        {
            return (IStream*)AtlComPtrAssign((IUnknown**)c, (IUnknown*)lp);
        }

        return current;
    }

    /// <summary>
    /// Case-insensitive comparison through _wcsicmp; true only on a 0 result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool EqualsIgnoreCase(char* str1, char* str2)
    {
        return _wcsicmp(str1, str2) == 0;
    }

    /// <summary>
    /// The handle is stored at offset 0, so the object address is also the address of the handle,
    /// and callers can write into it directly.
    /// </summary>
    internal unsafe static void** HandleSlotAddress(CHandleSlot* c)
    {
        return (void**)c;
    }

    /// <summary>
    /// Same pattern as the 1024-byte variant, with 128 bytes of inline storage.
    /// </summary>
    internal unsafe static ATL.CTempBuffer128* TempBuffer128Construct(ATL.CTempBuffer128* c, uint nElements)
    {
        *(int*)c = 0;
        TempBuffer128Allocate(c, nElements);
        return c;
    }

    /// <summary>
    /// Frees only when the slot points away from the inline area; inline storage is part of the
    /// object and was never returned by malloc.
    /// </summary>
    internal unsafe static void TempBuffer128Destroy(ATL.CTempBuffer128* c)
    {
        if (*(byte**)c != (byte*)c + 4)
        {
            TempBuffer128FreeHeap(c);
        }
    }

    /// <summary>
    /// The first field points at a structure whose critical section starts at offset 4; when that
    /// pointer is null there is nothing to leave and the call does nothing.
    /// </summary>
    internal unsafe static void CritSecLockUnlock(ATL.CCritSecLock* c)
    {
        byte* section = *(byte**)c;
        if (section != null)
        {
            LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(section + 4));
        }
    }

    /// <summary>
    /// Returns the raw interface pointer from offset 0 without changing its reference count.
    /// </summary>
    internal unsafe static IMXWriter* MXWriterPtrGet(ATL.CComPtrMXWriter* c)
    {
        return *(IMXWriter**)c;
    }

    /// <summary>
    /// Returns the same stored pointer as MXWriterPtrGet, retyped as ATL.NoAddRefMXWriter.
    /// </summary>
    internal unsafe static ATL.NoAddRefMXWriter* MXWriterPtrArrow(ATL.CComPtrMXWriter* c)
    {
        return *(ATL.NoAddRefMXWriter**)c;
    }

    /// <summary>
    /// Same free rule as the 128-byte variant, with 32768 bytes of inline storage.
    /// </summary>
    internal unsafe static void TempBuffer32768Destroy(ATL.CTempBuffer32768* c)
    {
        if (*(byte**)c != (byte*)c + 4)
        {
            TempBuffer32768FreeHeap(c);
        }
    }

    /// <summary>
    /// Mirrors TempBuffer1024Reallocate with a 32768-byte inline area. Growing past 32768 moves to
    /// the heap with a full copy of the inline area; shrinking to 32768 or less copies nElements
    /// bytes back inline before the heap block is freed.
    /// </summary>
    internal unsafe static byte* TempBuffer32768Reallocate(ATL.CTempBuffer32768* c, uint nElements)
    {
        if (nElements >= uint.MaxValue)
        {
            AtlThrow(-2147467259);
        }

        byte* current = *(byte**)c;
        if (current == null)
        {
            return TempBuffer32768AllocateBytes(c, nElements);
        }

        byte* fixedBuffer = (byte*)c + 4;
        if (nElements > 32768u)
        {
            if (current == fixedBuffer)
            {
                TempBuffer32768AllocateHeap(c, nElements);
                AtlCrtErrorCheck(memcpy_s(*(byte**)c, nElements, fixedBuffer, 32768u));
            }
            else
            {
                TempBuffer32768ReallocateHeap(c, nElements);
            }
        }
        else
        {
            if (current != fixedBuffer)
            {
                AtlCrtErrorCheck(memcpy_s(fixedBuffer, 32768u, current, nElements));
                TempBuffer32768FreeHeap(c);
            }

            *(byte**)c = fixedBuffer;
        }

        return *(byte**)c;
    }

    /// <summary>
    /// Treats the license string as a wide-string object and copies pszValue into it.
    /// </summary>
    internal unsafe static LicenseHelpers.CLicenseHelpers.CLicenseString* LicenseStringConstruct(LicenseHelpers.CLicenseHelpers.CLicenseString* c, char* pszValue)
    {
        StringConstruct((ATL.CStringW*)c, pszValue);
        return c;
    }

    /// <summary>
    /// Deletes the object the slot points to, then zeroes the 32-bit slot so the item no longer
    /// refers to the deleted object.
    /// </summary>
    internal unsafe static void AutoPtrItemFree(ATL.CAutoPtrItem* c)
    {
        delete(*(void**)c);
        *(int*)c = 0;
    }

    internal unsafe static char* NullString()
    {
        return null;
    }

    internal unsafe static _IP_ADAPTER_INFO* AdapterInfoPtrGet(ATL.CHeapPtrAdapterInfo* c)
    {
        return *(_IP_ADAPTER_INFO**)c;
    }

    /// <summary>
    /// realloc's result is stored only on success; on failure the original block stays in the slot,
    /// still allocated, and false is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AdapterInfoPtrReallocateBytes(ATL.CHeapPtrAdapterInfo* c, uint nBytes)
    {
        _IP_ADAPTER_INFO* ptr = (_IP_ADAPTER_INFO*)realloc(*(void**)c, nBytes);
        if (ptr == null)
        {
            return false;
        }

        *(_IP_ADAPTER_INFO**)c = ptr;
        return true;
    }

    /// <summary>
    /// Adding 0 through an interlocked call returns the current value as one atomic read, ordered
    /// against other interlocked updates of the same counter.
    /// </summary>
    internal unsafe static int AtomicValueGet(ATL.CAtomicValue* c)
    {
        return InterlockedExchangeAdd((int*)c, 0);
    }

    /// <summary>
    /// Stops the session through ControlTraceW with control code 1. If the session is started, it
    /// is addressed by its session handle; otherwise it is addressed by the name stored at offset
    /// 4148. Any failed call turns GetLastError into an HRESULT and throws.
    /// </summary>
    internal unsafe static void TraceSessionStop(EventTrace.CTraceSession* c)
    {
        uint errcode;
        // The properties block pointer is stored at offset 48 of the session; the int at offset
        // 108 inside it is cleared before either control call.
        _EVENT_TRACE_PROPERTIES* properties = *(_EVENT_TRACE_PROPERTIES**)((byte*)c + 48);
        *(int*)((byte*)properties + 108) = 0;
        if (TraceSessionIsStarted(c) != 0)
        {
            // A zero return from ControlTraceW means success and ends the method, so the
            // name-based call below never runs after a started session has been stopped.
            if (ControlTraceW(TraceSessionGetSessionHandleOrDefault(c, 4294967295ul), null, properties, 1u) == 0u)
            {
                return;
            }

            errcode = GetLastError();
            uint exCode;
            // Codes that are zero or negative as an int pass through unchanged. Positive codes
            // keep their low 16 bits and gain the high bits of 2147942400. Example: errcode 5
            // gives (5 & 65535) | 2147942400 = 2147942405, which is negative when cast to int.
            if ((int)errcode <= 0)
            {
                exCode = errcode;
            }
            else
            {
                exCode = (errcode & 65535u) | 2147942400u;
            }

            AtlThrow((int)exCode);
        }

        // This point is reached only when no valid session handle exists, so the session is found
        // by name with a zero handle.
        char* name = *(char**)((byte*)c + 4148);
        if (ControlTraceW(0ul, name, properties, 1u) != 0u)
        {
            // Same error conversion as the handle path; any nonzero return from ControlTraceW
            // throws.
            errcode = GetLastError();
            uint exCode2;
            if ((int)errcode <= 0)
            {
                exCode2 = errcode;
            }
            else
            {
                exCode2 = (errcode & 65535u) | 2147942400u;
            }

            AtlThrow((int)exCode2);
        }
    }

    /// <summary>
    /// A handle counts as started unless it equals 4294967295 or ulong.MaxValue. Example: a handle
    /// of 0 reports started, because only those two values are excluded.
    /// </summary>
    internal unsafe static int TraceSessionIsStarted(EventTrace.CTraceSession* c)
    {
        int result;
        ulong num = TraceSessionGetSessionHandle(c);
        if (4294967295ul != num && ulong.MaxValue != num)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Applies the same two-sentinel test to the trace handle instead of the session handle.
    /// </summary>
    internal unsafe static int TraceSessionIsOpened(EventTrace.CTraceSession* c)
    {
        int result;
        ulong traceHandle = TraceSessionGetTraceHandle(c);
        if (4294967295ul != traceHandle && ulong.MaxValue != traceHandle)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Calls CloseTrace only when TraceSessionIsOpened accepts the trace handle; the handle stored
    /// in the session is not changed here.
    /// </summary>
    internal unsafe static void TraceSessionClose(EventTrace.CTraceSession* c)
    {
        if (TraceSessionIsOpened(c) != 0)
        {
            CloseTrace(TraceSessionGetTraceHandleOrDefault(c, 4294967295ul));
        }
    }

    /// <summary>
    /// Both constructor overloads pass a raw interface to the base constructor; the copy overload
    /// reads it from offset 0 of the source wrapper.
    /// </summary>
    internal unsafe static ATL.CComPtrNotification* NotificationPtrConstruct(ATL.CComPtrNotification* c, IProblemReportNotification* lp)
    {
        NotificationPtrBaseConstruct((ATL.CComPtrBaseNotification*)c, lp);
        return c;
    }

    internal unsafe static ATL.CComPtrNotification* NotificationPtrConstruct(ATL.CComPtrNotification* c, ATL.CComPtrNotification* lp)
    {
        NotificationPtrBaseConstruct((ATL.CComPtrBaseNotification*)c, *(IProblemReportNotification**)lp);
        return c;
    }

    /// <summary>
    /// Like StreamPtrAssign, an equal pointer returns early so that assigning the same interface
    /// leaves reference counts alone.
    /// </summary>
    internal unsafe static IProblemReportNotification* NotificationPtrAssign(ATL.CComPtrNotification* c, IProblemReportNotification* lp)
    {
        IProblemReportNotification* ptr = *(IProblemReportNotification**)c;
        if (ptr != lp)
        {
            return (IProblemReportNotification*)AtlComPtrAssign((IUnknown**)c, (IUnknown*)lp);
        }

        return ptr;
    }

    internal unsafe static IProblemReportNotification* NotificationPtrAssign(ATL.CComPtrNotification* c, ATL.CComPtrNotification* lp)
    {
        // The source wrapper's pointer is read first, so assigning a wrapper that already holds
        // the same interface changes nothing.
        IProblemReportNotification* other = *(IProblemReportNotification**)lp;
        IProblemReportNotification* ptr = *(IProblemReportNotification**)c;
        if (ptr != other)
        {
            return (IProblemReportNotification*)AtlComPtrAssign((IUnknown**)c, (IUnknown*)other);
        }

        return ptr;
    }

    /// <summary>
    /// A null pv selects plain creation and passes null on; a non-null pv goes to the aggregated
    /// creator. The HRESULT from either path is returned unchanged.
    /// </summary>
    internal unsafe static int CreatorCreateInstance(void* pv, _GUID* riid, void** ppv)
    {
        int hr;
        if (pv == null)
        {
            hr = ObjectCreatorCreateInstance(null, riid, ppv);
        }
        else
        {
            hr = AggregatedCreatorCreateInstance(pv, riid, ppv);
        }

        return hr;
    }

    /// <summary>
    /// Only the pointer slot is zeroed, so no interface is held after construction.
    /// </summary>
    internal unsafe static ATL.CComPtrDirectDraw* DirectDrawPtrConstruct(ATL.CComPtrDirectDraw* c)
    {
        *(int*)c = 0;
        return c;
    }

    /// <summary>
    /// Exposes the slot address so an out-parameter call can write the interface pointer straight
    /// into it.
    /// </summary>
    internal unsafe static IDirectDraw** DirectDrawPtrAddress(ATL.CComPtrBaseDirectDraw* c)
    {
        return (IDirectDraw**)c;
    }

    internal unsafe static ATL.NoAddRefDirectDraw* DirectDrawPtrArrow(ATL.CComPtrBaseDirectDraw* c)
    {
        return *(ATL.NoAddRefDirectDraw**)c;
    }

    /// <summary>
    /// Sizes the buffer in uint elements; UIntBufferAllocate multiplies by 4 to get bytes, and
    /// storage is inline at offset 4 or on the heap.
    /// </summary>
    internal unsafe static ATL.CTempBufferUInt128* UIntBufferConstruct(ATL.CTempBufferUInt128* c, uint nElements)
    {
        *(int*)c = 0;
        UIntBufferAllocate(c, nElements);
        return c;
    }

    internal unsafe static void UIntBufferDestroy(ATL.CTempBufferUInt128* c)
    {
        // Same free rule as the other temp buffers: heap memory is freed, inline storage is left
        // alone.
        if (*(byte**)c != (byte*)c + 4)
        {
            UIntBufferFreeHeap(c);
        }
    }

    internal unsafe static uint* UIntBufferGet(ATL.CTempBufferUInt128* c)
    {
        return *(uint**)c;
    }

    internal unsafe static ATL.CComPtrContentHandler* ContentHandlerPtrCopyConstruct(ATL.CComPtrContentHandler* c, ATL.CComPtrContentHandler* lp)
    {
        // The raw pointer is read from offset 0 of the source and handed to the base constructor.
        ContentHandlerPtrBaseConstruct((ATL.CComPtrBaseContentHandler*)c, *(ISAXContentHandler**)lp);
        return c;
    }

    internal unsafe static ISAXContentHandler* ContentHandlerPtrGet(ATL.CComPtrBaseContentHandler* c)
    {
        return *(ISAXContentHandler**)c;
    }

    internal unsafe static ATL.NoAddRefContentHandler* ContentHandlerPtrArrow(ATL.CComPtrBaseContentHandler* c)
    {
        return *(ATL.NoAddRefContentHandler**)c;
    }

    /// <summary>
    /// Stores the raw handle as it is; nothing is validated or duplicated.
    /// </summary>
    internal unsafe static CQueryHandle* QueryHandleConstruct(CQueryHandle* c, void* hQuery)
    {
        *(void**)c = hQuery;
        return c;
    }

    /// <summary>
    /// Returns the handle and clears the slot, so the caller takes ownership and the object no
    /// longer refers to the handle.
    /// </summary>
    internal unsafe static void* QueryHandleDetach(CQueryHandle* c)
    {
        void* result = *(void**)c;
        *(int*)c = 0;
        return result;
    }

    internal unsafe static void ComObjectItemCleanup(ATL.CComObjectItem* c)
    {
        ComObjectRootItemCleanup((ATL.CComObjectRootItem*)c);
    }

    /// <summary>
    /// The reference count is the int at offset 4, and the incremented value is returned as the new
    /// count. The ComObject*AddRef helpers below follow the same pattern at offsets 4, 12 or 44,
    /// depending on each type's layout.
    /// </summary>
    internal unsafe static uint ComObjectRootItemAddRef(ATL.CComObjectRootItem* c)
    {
        return (uint)InterlockedIncrement((int*)((byte*)c + 4));
    }

    internal unsafe static ATL.CHeapPtrCounterPath* CounterPathPtrConstruct(ATL.CHeapPtrCounterPath* c)
    {
        *(int*)c = 0;
        return c;
    }

    internal unsafe static _PDH_COUNTER_PATH_ELEMENTS_W* CounterPathPtrGet(ATL.CHeapPtrBaseCounterPath* c)
    {
        return *(_PDH_COUNTER_PATH_ELEMENTS_W**)c;
    }

    internal unsafe static ATL.CComPtrItem* ItemPtrCopyConstruct(ATL.CComPtrItem* c, ATL.CComPtrItem* lp)
    {
        ItemPtrBaseConstruct((ATL.CComPtrBaseItem*)c, *(void**)lp);
        return c;
    }

    internal unsafe static void DataItemDestroy(CDataItem* c)
    {
    }

    internal unsafe static std.StringPair* StringPairConstruct(std.StringPair* c)
    {
        StringPairBaseConstruct((std.StringPairBase*)c);
        return c;
    }

    internal unsafe static std.StringPair* StringPairConstruct(std.StringPair* c, ATL.CStringW* _Val1, ATL.CStringW* _Val2)
    {
        StringPairBaseConstruct((std.StringPairBase*)c, _Val1, _Val2);
        return c;
    }

    internal unsafe static ATL.CComPtrFileStream* FileStreamPtrConstruct(ATL.CComPtrFileStream* c)
    {
        *(int*)c = 0;
        return c;
    }

    internal unsafe static CProblemReport.CFileStream* FileStreamPtrGet(ATL.CComPtrBaseFileStream* c)
    {
        return *(CProblemReport.CFileStream**)c;
    }

    internal unsafe static ATL.CProblemReportPtr* ProblemReportPtrConstruct(ATL.CProblemReportPtr* c, CProblemReport* pValue)
    {
        *(int*)c = 0;
        ProblemReportPtrAttach((ATL.CProblemReportPtrBase*)c, pValue);
        return c;
    }

    internal unsafe static uint ReportObjectAddRef(ATL.CReportObjectBase* c)
    {
        // Here the reference count is the int at offset 28.
        return (uint)InterlockedIncrement((int*)((byte*)c + 28));
    }

    /// <summary>
    /// A null out pointer returns the HRESULT -2147467261 without writing anything; otherwise the
    /// count is set to 1 and 0 is returned.
    /// </summary>
    internal unsafe static int DispatchGetTypeInfoCount(ATL.CDispatchImplItem* c, uint* pctinfo)
    {
        if (pctinfo == null)
        {
            return -2147467261;
        }

        *(int*)pctinfo = 1;
        return 0;
    }

    /// <summary>
    /// Allocates a GCHandle with no target and stores its IntPtr value in the slot. The destroy,
    /// assign and get helpers rebuild a GCHandle from that value, so this must run before any of
    /// them.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static ProblemReportHandlerRoot* ProblemReportHandlerRootConstruct(ProblemReportHandlerRoot* c)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(void**)c = value.ToPointer();
        return c;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void ProblemReportHandlerRootDestroy(ProblemReportHandlerRoot* c)
    {
        // Frees the handle, then zeroes the slot so it no longer holds the value of a freed
        // handle.
        IntPtr value = new IntPtr(*(void**)c);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Free();
        *(int*)c = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ProblemReportHandlerRoot* ProblemReportHandlerRootAssign(ProblemReportHandlerRoot* c, Support.IProblemReportHandler t)
    {
        // Changes the target of the existing handle in place, so the slot value stays the same
        // while the handle keeps the new managed object reachable.
        IntPtr value = new IntPtr(*(void**)c);
        GCHandle gCHandle = (GCHandle)value;
        gCHandle.Target = t;
        return c;
    }

    [SecuritySafeCritical]
    internal unsafe static Support.IProblemReportHandler ProblemReportHandlerRootGetTarget(ProblemReportHandlerRoot* c)
    {
        // Casts the handle's target back to the interface; it yields null while no target has been
        // assigned since construction.
        IntPtr value = new IntPtr(*(void**)c);
        GCHandle gCHandle = (GCHandle)value;
        return (Support.IProblemReportHandler)gCHandle.Target;
    }

    internal unsafe static void FileStreamDestroy(CProblemReport.CFileStream* c)
    {
        FileStreamBaseDestroy((CProblemReport.CFileStreamBase*)c);
    }

    internal unsafe static void PathADestroy(ATL.CPathA* c)
    {
        StringADestroy((ATL.CStringA*)c);
    }

    /// <summary>
    /// Runs the destructor first, then frees the memory only when bit 0 of h is set; the pointer is
    /// returned either way. Example: h = 1 deletes, h = 0 does not.
    /// </summary>
    internal unsafe static void* ReportObjectDeletingDestroy(ATL.CReportObject* c, uint h)
    {
        ReportObjectDestroy((ATL.CReportObjectBase*)c);
        if ((h & 1u) != 0u)
        {
            delete((void*)c);
        }

        return (void*)c;
    }

    internal unsafe static ATL.CSimpleStringW* SimpleStringConstruct(ATL.CSimpleStringW* c, char* pszSrc)
    {
        // Measures pszSrc first and passes that length to SimpleStringSetString.
        SimpleStringSetString(c, pszSrc, SimpleStringLength(pszSrc));
        return c;
    }

    internal unsafe static void TempBuffer1024ReallocateHeap(ATL.CTempBuffer1024* c, uint nNewSize)
    {
        // On realloc failure it throws without touching the slot; on success the slot takes the
        // block, which may have moved.
        byte* ptr = (byte*)realloc(*(void**)c, nNewSize);
        if (ptr == null)
        {
            AtlThrow(-2147024882);
        }

        *(byte**)c = ptr;
    }

    internal unsafe static int EventLogHandleClose(CEventLogHandle* c)
    {
        // A null handle returns 0 without calling the API. The slot is cleared only when
        // CloseEventLog succeeds, so after a failure the handle stays stored and the close can be
        // tried again.
        void* handle = *(void**)c;
        if (handle == null)
        {
            return 0;
        }

        int result = CloseEventLog(handle);
        if (result != 0)
        {
            *(int*)c = 0;
        }

        return result;
    }

    internal unsafe static ATL.CPathA* PathAConstruct(ATL.CPathA* c, sbyte* pszPath)
    {
        StringAConstruct((ATL.CStringA*)c, pszPath);
        return c;
    }

    internal unsafe static ATL.CStringA* PathAToString(ATL.CPathA* c)
    {
        // The path object begins with its string, so a cast is all that is needed.
        return (ATL.CStringA*)c;
    }

    internal unsafe static byte* TempBuffer128Allocate(ATL.CTempBuffer128* c, uint nElements)
    {
        // Elements are single bytes, so the byte count equals nElements; the multiplication only
        // routes it through the overflow-checked helper.
        return TempBuffer128AllocateBytes(c, AtlMultiplyThrow(nElements, 1u));
    }

    internal unsafe static void TempBuffer128FreeHeap(ATL.CTempBuffer128* c)
    {
        free(*(void**)c);
    }

    internal unsafe static void TempBuffer4096Destroy(ATL.CTempBuffer4096* c)
    {
        if (*(byte**)c != (byte*)c + 4)
        {
            TempBuffer4096FreeHeap(c);
        }
    }

    internal unsafe static byte* TempBuffer4096Allocate(ATL.CTempBuffer4096* c, uint nElements)
    {
        return TempBuffer4096AllocateBytes(c, AtlMultiplyThrow(nElements, 1u));
    }

    internal unsafe static byte* TempBuffer32768AllocateBytes(ATL.CTempBuffer32768* c, uint nBytes)
    {
        // Up to 32768 bytes use the inline storage at offset 4, and anything larger goes to
        // malloc. Example: 32768 stays inline, while 32769 goes to the heap.
        if (nBytes > 32768u)
        {
            TempBuffer32768AllocateHeap(c, nBytes);
        }
        else
        {
            *(byte**)c = (byte*)c + 4;
        }

        return *(byte**)c;
    }

    internal unsafe static void TempBuffer32768AllocateHeap(ATL.CTempBuffer32768* c, uint nBytes)
    {
        // On malloc failure it throws before writing, so the slot keeps its old value.
        byte* ptr = (byte*)malloc(nBytes);
        if (ptr == null)
        {
            AtlThrow(-2147024882);
        }

        *(byte**)c = ptr;
    }

    internal unsafe static void TempBuffer32768ReallocateHeap(ATL.CTempBuffer32768* c, uint nNewSize)
    {
        byte* ptr = (byte*)realloc(*(void**)c, nNewSize);
        if (ptr == null)
        {
            AtlThrow(-2147024882);
        }

        *(byte**)c = ptr;
    }

    internal unsafe static void TempBuffer32768FreeHeap(ATL.CTempBuffer32768* c)
    {
        free(*(void**)c);
    }

    /// <summary>
    /// Moves the pointer from its current pool to v while keeping reference counts right, using the
    /// counter at offset 8 of each pool. Passing the pool that is already held does nothing.
    /// </summary>
    internal unsafe static void PoolPointerReset(cppdb.PoolPointer* c, cppdb.pool* v)
    {
        cppdb.pool* current = *(cppdb.pool**)c;
        if (v != current)
        {
            if (current != null)
            {
                // When the decrement returns 0 the old pool is disposed; either way the slot is
                // cleared before the new pool is taken.
                if (AtomicCounterDecrement((cppdb.atomic_counter*)((byte*)current + 8)) == 0)
                {
                    PoolDispose(*(cppdb.pool**)c);
                }

                *(int*)c = 0;
            }

            if (v != null)
            {
                // The new pool's counter is incremented before the slot stores it; a null v leaves
                // the slot null.
                AtomicCounterIncrement((cppdb.atomic_counter*)((byte*)v + 8));
            }

            *(cppdb.pool**)c = v;
        }
    }

    /// <summary>
    /// Reads the session pointer from offset 96 of the event record and ignores null records or
    /// null sessions. State is set up the first time it reads 0, and then the record goes to the
    /// event processor.
    /// </summary>
    internal unsafe static void TraceEventRecordCallback(_EVENT_RECORD* pEventRecord)
    {
        if (pEventRecord != null)
        {
            EventTrace.CTraceSession* session = *(EventTrace.CTraceSession**)((byte*)pEventRecord + 96);
            if (session != null)
            {
                if (TraceSessionGetState(session) == 0ul)
                {
                    TraceSessionInitializeState(session);
                }

                EventTraceProcessEvent((CProblemReport.CPerformanceStatusData.CEventTrace*)session, pEventRecord);
            }
        }
    }

    internal unsafe static uint* UIntBufferAllocate(ATL.CTempBufferUInt128* c, uint nElements)
    {
        // Scales the element count by 4 with an overflow check. Example: 32 elements make 128
        // bytes and fit inline, while 33 make 132 bytes and go to the heap.
        return UIntBufferAllocateBytes(c, AtlMultiplyThrow(nElements, 4u));
    }

    internal unsafe static void UIntBufferFreeHeap(ATL.CTempBufferUInt128* c)
    {
        free(*(void**)c);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CounterPathPtrAllocateBytes(ATL.CHeapPtrBaseCounterPath* c, uint nBytes)
    {
        // malloc's result is stored even when it is null, so after a failure the slot is null and
        // false is returned.
        void* ptr = malloc(nBytes);
        *(void**)c = ptr;
        int num;
        if (ptr != null)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }

        return num != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool CounterPathPtrReallocateBytes(ATL.CHeapPtrBaseCounterPath* c, uint nBytes)
    {
        // As with the adapter-info helper, a failed realloc leaves the original block in the slot
        // and returns false.
        _PDH_COUNTER_PATH_ELEMENTS_W* ptr = (_PDH_COUNTER_PATH_ELEMENTS_W*)realloc(*(void**)c, nBytes);
        if (ptr == null)
        {
            return false;
        }

        *(_PDH_COUNTER_PATH_ELEMENTS_W**)c = ptr;
        return true;
    }

    internal unsafe static void VariantArrayHolderDestroy(ATL.CComVariantArray.ArrayHolder* c)
    {
        // Passes the array pointer stored at offset 0 to VariantArrayRelease.
        VariantArrayRelease(*(void**)c);
    }

    internal unsafe static uint ComObjectAAddRef(ATL.CComObjectA* c)
    {
        return (uint)InterlockedIncrement((int*)((byte*)c + 44));
    }

    internal unsafe static uint ComObjectBAddRef(ATL.CComObjectB* c)
    {
        return (uint)InterlockedIncrement((int*)((byte*)c + 4));
    }

    internal unsafe static void* InternetHandleAssign(CInternetHandle* c, void* hInternet)
    {
        return InternetHandleAttach(c, hInternet);
    }

    internal unsafe static uint ComObjectCAddRef(ATL.CComObjectC* c)
    {
        return (uint)InterlockedIncrement((int*)((byte*)c + 4));
    }

    internal unsafe static uint ComObjectDAddRef(ATL.CComObjectD* c)
    {
        return (uint)InterlockedIncrement((int*)((byte*)c + 4));
    }

    internal unsafe static uint ComObjectEAddRef(ATL.CComObjectE* c)
    {
        return (uint)InterlockedIncrement((int*)((byte*)c + 12));
    }

    internal unsafe static uint ComObjectFAddRef(ATL.CComObjectF* c)
    {
        return (uint)InterlockedIncrement((int*)((byte*)c + 44));
    }

    internal unsafe static uint ComObjectGAddRef(ATL.CComObjectG* c)
    {
        return (uint)InterlockedIncrement((int*)((byte*)c + 4));
    }

    internal unsafe static CProblemReport.CFileStream* FileStreamConstruct(CProblemReport.CFileStream* c)
    {
        FileStreamBaseConstruct((CProblemReport.CFileStreamBase*)c);
        return c;
    }

    /// <summary>
    /// Scans once, marking where the final run of chTarget characters starts; any other character
    /// resets the mark. Example: "ab  " with a space marks index 2 and truncates to length 2, while
    /// "a b" leaves the mark null and changes nothing.
    /// </summary>
    internal unsafe static ATL.CStringW* StringTrimRight(ATL.CStringW* c, [MarshalAs(UnmanagedType.U2)] char chTarget)
    {
        char* start = *(char**)c;
        char* trailing = null;
        for (char* current = start; *current != '\0'; current++)
        {
            if (*current == chTarget)
            {
                if (trailing == null)
                {
                    trailing = current;
                }
            }
            else
            {
                trailing = null;
            }
        }

        if (trailing != null)
        {
            int length = (int)(trailing - start);
            // Getting the buffer and releasing it with an explicit length sets the string's new
            // length to the offset of the trailing run.
            SimpleStringGetBuffer((ATL.CSimpleStringW*)c, length);
            SimpleStringReleaseBufferSetLength((ATL.CSimpleStringW*)c, length);
        }

        return c;
    }

    internal unsafe static byte* TempBuffer128AllocateBytes(ATL.CTempBuffer128* c, uint nBytes)
    {
        if (nBytes > 128u)
        {
            TempBuffer128AllocateHeap(c, nBytes);
        }
        else
        {
            *(byte**)c = (byte*)c + 4;
        }

        return *(byte**)c;
    }

    internal unsafe static byte* TempBuffer4096AllocateBytes(ATL.CTempBuffer4096* c, uint nBytes)
    {
        if (nBytes > 4096u)
        {
            TempBuffer4096AllocateHeap(c, nBytes);
        }
        else
        {
            *(byte**)c = (byte*)c + 4;
        }

        return *(byte**)c;
    }

    internal unsafe static void TempBuffer4096FreeHeap(ATL.CTempBuffer4096* c)
    {
        free(*(void**)c);
    }

    internal unsafe static void StreamWriteString(IStream* pStream, char* pszValue)
    {
        // Counts characters up to the terminator and writes exactly that many; an empty string
        // passes a count of 0 to the overload.
        char* end = pszValue;
        while (*end != '\0')
        {
            end++;
        }

        uint nChars = (uint)(end - pszValue);
        StreamWriteString(pStream, pszValue, nChars);
    }

    internal unsafe static void StreamWriteSeparator(IStream* pStream)
    {
        // Writes the shared SeparatorText through the terminator-scanning overload.
        StreamWriteString(pStream, SeparatorText);
    }

    /// <summary>
    /// Thread entry adapters: each one casts the untyped parameter to its worker-thread type and
    /// returns that worker's result.
    /// </summary>
    internal unsafe static uint WorkerThreadAProc(void* pvParameter)
    {
        return WorkerThreadAProc((ATL.CWorkerThreadA*)pvParameter);
    }

    internal unsafe static uint* UIntBufferAllocateBytes(ATL.CTempBufferUInt128* c, uint nBytes)
    {
        // The 128-byte inline limit is compared against the byte count, so at most 32 uint values
        // stay inline.
        if (nBytes > 128u)
        {
            UIntBufferAllocateHeap(c, nBytes);
        }
        else
        {
            *(byte**)c = (byte*)c + 4;
        }

        return *(uint**)c;
    }

    internal unsafe static uint WorkerThreadBProc(void* pvParameter)
    {
        return WorkerThreadBProc((ATL.CWorkerThreadB*)pvParameter);
    }

    internal unsafe static uint WorkerThreadCProc(void* pvParameter)
    {
        return WorkerThreadCProc((ATL.CWorkerThreadC*)pvParameter);
    }

    internal unsafe static int SafeObjectInitialConstruct(ATL.CComSafeObject* c)
    {
        // Initializes the critical section at offset 48. Any non-negative result becomes 0, and
        // negative failures are returned as they are.
        int num = SafeDeleteCriticalSectionInit((ATL.CComSafeDeleteCriticalSection*)((byte*)c + 48));
        if (num >= 0)
        {
            num = 0;
        }

        return num;
    }

    internal unsafe static uint SafeObjectAddRef(ATL.CComSafeObject* c)
    {
        return (uint)InterlockedIncrement((int*)((byte*)c + 4));
    }

    internal unsafe static void ProblemReportObjectCleanup(ATL.CComObjectProblemReport* c)
    {
        ProblemReportCleanup((CProblemReport*)c);
    }

    internal unsafe static void TempBuffer128AllocateHeap(ATL.CTempBuffer128* c, uint nBytes)
    {
        byte* ptr = (byte*)malloc(nBytes);
        if (ptr == null)
        {
            AtlThrow(-2147024882);
        }

        *(byte**)c = ptr;
    }

    internal unsafe static void TempBuffer4096AllocateHeap(ATL.CTempBuffer4096* c, uint nBytes)
    {
        byte* ptr = (byte*)malloc(nBytes);
        if (ptr == null)
        {
            AtlThrow(-2147024882);
        }

        *(byte**)c = ptr;
    }

    internal unsafe static void UIntBufferAllocateHeap(ATL.CTempBufferUInt128* c, uint nBytes)
    {
        uint* ptr = (uint*)malloc(nBytes);
        if (ptr == null)
        {
            AtlThrow(-2147024882);
        }

        *(uint**)c = ptr;
    }

    /// <summary>
    /// Grows the array to old count plus source count, using an overflow-checked add, and throws if
    /// SetCount fails. Elements are copied at a 4-byte stride, and the old count is returned as the
    /// index of the first appended element. Example: 3 + 2 gives count 5, and copying starts at
    /// index 3.
    /// </summary>
    internal unsafe static uint ArrayAppend(ATL.CAtlArrayEntries* c, ATL.CAtlArrayEntries* aSrc)
    {
        uint oldSize = (uint)*(int*)((byte*)c + 4);
        if (!ArraySetCount(c, AtlAddThrow(oldSize, (uint)*(int*)((byte*)aSrc + 4)), -1))
        {
            AtlThrow(-2147024882);
        }

        ArrayCopyElements(*(byte**)c + oldSize * 4u, *(byte**)aSrc, (uint)*(int*)((byte*)aSrc + 4));
        return oldSize;
    }

    /// <summary>
    /// Zeroes the first five header fields and stores the block size at offset 20.
    /// </summary>
    internal unsafe static ATL.CAtlListPerformanceIndex* PerformanceIndexListConstruct(ATL.CAtlListPerformanceIndex* c, uint nBlockSize)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        *(int*)((byte*)c + 16) = 0;
        *(int*)((byte*)c + 20) = (int)nBlockSize;
        return c;
    }

    /// <summary>
    /// A position is a node pointer: the node's first field holds the next position and the payload
    /// starts at offset 8. A null position throws, and *pos advances before the payload is
    /// returned.
    /// </summary>
    internal unsafe static CPerformanceIndex* PerformanceIndexListGetNext(ATL.CAtlListPerformanceIndex* c, __POSITION** pos)
    {
        ATL.CAtlListPerformanceIndex.CNode* node = *(ATL.CAtlListPerformanceIndex.CNode**)pos;
        if (node == null)
        {
            AtlThrow(-2147467259);
        }

        *pos = *(__POSITION**)node;
        return (CPerformanceIndex*)((byte*)node + 8);
    }

    internal unsafe static CPerformanceIndex* PerformanceIndexListGetAt(ATL.CAtlListPerformanceIndex* c, __POSITION* pos)
    {
        // Same node layout as GetNext, but the position is not advanced.
        if (pos == null)
        {
            AtlThrow(-2147467259);
        }

        return (CPerformanceIndex*)((byte*)pos + 8);
    }

    /// <summary>
    /// Fills the map header: bin count at offset 8, the three load factors at 12 to 20, -1 at 24
    /// and the block size at 36, with the remaining fields zeroed. MapASetOptimalLoad then runs
    /// with false as its last argument.
    /// </summary>
    internal unsafe static ATL.CAtlMapA* MapAConstruct(ATL.CAtlMapA* c, uint nBins, float fOptimalLoad, float fLoThreshold, float fHiThreshold, uint nBlockSize)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = (int)nBins;
        *(float*)((byte*)c + 12) = fOptimalLoad;
        *(float*)((byte*)c + 16) = fLoThreshold;
        *(float*)((byte*)c + 20) = fHiThreshold;
        *(int*)((byte*)c + 24) = -1;
        *(int*)((byte*)c + 28) = 0;
        *(int*)((byte*)c + 32) = 0;
        *(int*)((byte*)c + 36) = (int)nBlockSize;
        *(int*)((byte*)c + 40) = 0;
        *(int*)((byte*)c + 44) = 0;
        MapASetOptimalLoad(c, fOptimalLoad, fLoThreshold, fHiThreshold, false);
        return c;
    }

    internal unsafe static ATL.CAtlArrayStringA* StringAArrayConstruct(ATL.CAtlArrayStringA* c)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// The header holds the count at offset 4, the capacity at offset 8 and the grow-by at offset
    /// 12; a grow-by of -1 leaves the stored value unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StringAArraySetCount(ATL.CAtlArrayStringA* c, uint nNewSize, int nGrowBy)
    {
        if (nGrowBy != -1)
        {
            *(int*)((byte*)c + 12) = nGrowBy;
        }

        if (nNewSize == 0u)
        {
            // A new size of 0 destructs every element, frees the storage and resets both count and
            // capacity.
            ATL.CStringA* data = *(ATL.CStringA**)c;
            if (data != null)
            {
                StringAArrayDestructElements(data, (uint)*(int*)((byte*)c + 4));
                free(*(void**)c);
                *(int*)c = 0;
            }

            *(int*)((byte*)c + 4) = 0;
            *(int*)((byte*)c + 8) = 0;
        }
        else if (nNewSize <= (uint)*(int*)((byte*)c + 8))
        {
            // Within capacity only the difference is constructed or destructed, at a 4-byte
            // stride. Example: going from count 5 to 3 destructs elements 3 and 4.
            uint count = (uint)*(int*)((byte*)c + 4);
            if (nNewSize > count)
            {
                StringAArrayConstructElements((ATL.CStringA*)(*(byte**)c + count * 4u), nNewSize - count);
            }
            else if (count > nNewSize)
            {
                StringAArrayDestructElements((ATL.CStringA*)(*(byte**)c + nNewSize * 4u), count - nNewSize);
            }

            *(int*)((byte*)c + 4) = (int)nNewSize;
        }
        else
        {
            // Beyond capacity the buffer is grown first; if that fails, false is returned with the
            // count unchanged. Otherwise the new tail is constructed.
            if (!StringAArrayGrowBuffer(c, nNewSize))
            {
                return false;
            }

            uint count = (uint)*(int*)((byte*)c + 4);
            StringAArrayConstructElements((ATL.CStringA*)(*(byte**)c + count * 4u), nNewSize - count);
            *(int*)((byte*)c + 4) = (int)nNewSize;
        }

        return true;
    }

    internal unsafe static ATL.CStringA* StringAArrayGetAt(ATL.CAtlArrayStringA* c, uint iElement)
    {
        // An index at or past the count throws with HRESULT -2147024809 before any memory is read.
        if (iElement >= (uint)*(int*)((byte*)c + 4))
        {
            AtlThrow(-2147024809);
        }

        return (ATL.CStringA*)(*(byte**)c + iElement * 4u);
    }

    internal unsafe static void StringAArrayDestroy(ATL.CAtlArrayStringA* c)
    {
        // Destructs the elements, then frees the storage; the header fields are not reset
        // afterward.
        ATL.CStringA* data = *(ATL.CStringA**)c;
        if (data != null)
        {
            StringAArrayDestructElements(data, (uint)*(int*)((byte*)c + 4));
            free(*(void**)c);
        }
    }

    internal unsafe static ATL.CAtlListString* StringListConstruct(ATL.CAtlListString* c, uint nBlockSize)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        *(int*)((byte*)c + 16) = 0;
        *(int*)((byte*)c + 20) = (int)nBlockSize;
        return c;
    }

    internal unsafe static ATL.CStringW* StringListGetNext(ATL.CAtlListString* c, __POSITION** pos)
    {
        // Same node layout as the performance-index list: the next position is at offset 0 and the
        // string starts at offset 8.
        ATL.CAtlListString.CNode* node = *(ATL.CAtlListString.CNode**)pos;
        if (node == null)
        {
            AtlThrow(-2147467259);
        }

        *pos = *(__POSITION**)node;
        return (ATL.CStringW*)((byte*)node + 8);
    }

    internal unsafe static void StringListDestroy(ATL.CAtlListString* c)
    {
        // Destruction empties the list through StringListRemoveAll.
        StringListRemoveAll(c);
    }

    /// <summary>
    /// Same header layout as MapAConstruct, finishing with MapBSetOptimalLoad.
    /// </summary>
    internal unsafe static ATL.CAtlMapB* MapBConstruct(ATL.CAtlMapB* c, uint nBins, float fOptimalLoad, float fLoThreshold, float fHiThreshold, uint nBlockSize)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = (int)nBins;
        *(float*)((byte*)c + 12) = fOptimalLoad;
        *(float*)((byte*)c + 16) = fLoThreshold;
        *(float*)((byte*)c + 20) = fHiThreshold;
        *(int*)((byte*)c + 24) = -1;
        *(int*)((byte*)c + 28) = 0;
        *(int*)((byte*)c + 32) = 0;
        *(int*)((byte*)c + 36) = (int)nBlockSize;
        *(int*)((byte*)c + 40) = 0;
        *(int*)((byte*)c + 44) = 0;
        MapBSetOptimalLoad(c, fOptimalLoad, fLoThreshold, fHiThreshold, false);
        return c;
    }

    internal unsafe static ATL.CAtlArrayValues* ValueArrayConstruct(ATL.CAtlArrayValues* c)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    internal unsafe static void ValueArrayDestroy(ATL.CAtlArrayValues* c)
    {
        // Frees the storage without destructing individual elements, unlike ObjectArrayDestroy,
        // which destructs them first.
        void* data = *(void**)c;
        if (data != null)
        {
            free(data);
        }
    }

    internal unsafe static ATL.CAtlArrayObjects* ObjectArrayConstruct(ATL.CAtlArrayObjects* c)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    internal unsafe static void ObjectArrayDestroy(ATL.CAtlArrayObjects* c)
    {
        void* data = *(void**)c;
        if (data != null)
        {
            ObjectArrayDestructElements(data, (uint)*(int*)((byte*)c + 4));
            free(*(void**)c);
        }
    }

    /// <summary>
    /// Same header layout as MapAConstruct, finishing with MapCSetOptimalLoad.
    /// </summary>
    internal unsafe static ATL.CAtlMapC* MapCConstruct(ATL.CAtlMapC* c, uint nBins, float fOptimalLoad, float fLoThreshold, float fHiThreshold, uint nBlockSize)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = (int)nBins;
        *(float*)((byte*)c + 12) = fOptimalLoad;
        *(float*)((byte*)c + 16) = fLoThreshold;
        *(float*)((byte*)c + 20) = fHiThreshold;
        *(int*)((byte*)c + 24) = -1;
        *(int*)((byte*)c + 28) = 0;
        *(int*)((byte*)c + 32) = 0;
        *(int*)((byte*)c + 36) = (int)nBlockSize;
        *(int*)((byte*)c + 40) = 0;
        *(int*)((byte*)c + 44) = 0;
        MapCSetOptimalLoad(c, fOptimalLoad, fLoThreshold, fHiThreshold, false);
        return c;
    }

    /// <summary>
    /// Same header layout as the other lists, with the block size at offset 20.
    /// </summary>
    internal unsafe static ATL.CAtlListEntries* EntryListConstruct(ATL.CAtlListEntries* c, uint nBlockSize)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        *(int*)((byte*)c + 16) = 0;
        *(int*)((byte*)c + 20) = (int)nBlockSize;
        return c;
    }

    internal unsafe static void EntryListDestroy(ATL.CAtlListEntries* c)
    {
        // Destruction empties the list through EntryListRemoveAll.
        EntryListRemoveAll(c);
    }

    internal unsafe static ATL.CAtlArrayStorageDirectory* StorageDirectoryArrayConstruct(ATL.CAtlArrayStorageDirectory* c)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Checks the index against the count at offset 4, then steps through storage at a 24-byte
    /// stride. Example: index 2 starts at byte 48.
    /// </summary>
    internal unsafe static CentralServer.CStorageDirectoryData* StorageDirectoryArrayGetAt(ATL.CAtlArrayStorageDirectory* c, uint iElement)
    {
        if (iElement >= (uint)*(int*)((byte*)c + 4))
        {
            AtlThrow(-2147024809);
        }

        return (CentralServer.CStorageDirectoryData*)(*(byte**)c + iElement * 24u);
    }
}

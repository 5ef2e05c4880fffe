/*
 * Provides low-level helpers for string, array, map, buffer, lock and pointer objects that are
 * reached only through raw pointers and fixed byte offsets, with 4-byte pointer slots throughout.
 * Wide and ANSI strings keep their characters 16 bytes after a CStringData header that holds the
 * length at +4, the capacity at +8 and a reference count at +12. Every write path goes through a
 * PrepareWrite method, which calls its PrepareWrite2 partner to get an unshared buffer with enough
 * capacity, and then sets the final length. The growable arrays and maps keep a data pointer, a
 * count and a capacity side by side, and they increment the count only after the new slot has been
 * filled. The temp and char buffers use storage inside the object for small requests and malloc
 * for large ones, and the lock helpers must be called in matching enter and release pairs.
 */
using System;
using System.Runtime.InteropServices;
using ATL;

internal partial class Module1
{
    /// <summary>
    /// Gets a writable buffer of at least nLength characters through WidePrepareWrite, then passes
    /// the same length to bwf before returning the buffer pointer.
    /// </summary>
    internal static unsafe char* WideGetBufferSetLength(ej* c, int nLength)
    {
        char* ptr = Module1.WidePrepareWrite(c, nLength);
        Module1.bwf(c, nLength);
        return ptr;
    }

    /// <summary>
    /// The fa layout has the key array pointer at +0, the value array pointer at +4 and the count
    /// at +8, with 4 bytes per entry. Each array is grown to count+1 slots with _recalloc, and the
    /// new pointer is stored only when it is non-null. Returns 1 on success and 0 on failure. For
    /// example, with a count of 2, both arrays are resized to 3 slots, the pair is written at index
    /// 2 and the count becomes 3.
    /// </summary>
    internal static unsafe int SimpleMapAdd(fa* c, char** key, char** val)
    {
        char** items = (char**)Module1._recalloc((void*)(*(void**)c), (ulong)(*(int*)((byte*)c + 8) + 1), 4u);
        if (items == null)
        {
            return 0;
        }
        *(void**)c = items;
        char** array = (char**)Module1._recalloc((void*)(*(void**)((byte*)c + 4)), (ulong)(*(int*)((byte*)c + 8) + 1), 4u);
        if (array == null)
        {
            return 0;
        }
        *(void**)((byte*)c + 4) = array;
        // The new pair is written at index count before the count is incremented, so the count
        // never covers an unwritten slot.
        Module1.SimpleMapSetAtIndex(c, *(int*)((byte*)c + 8), key, val);
        *(int*)((byte*)c + 8) = *(int*)((byte*)c + 8) + 1;
        return 1;
    }

    /// <summary>
    /// Frees whichever arrays exist and zeroes their pointers. The count is reset in every case, so
    /// a later SimpleMapAdd starts again from empty arrays.
    /// </summary>
    internal static unsafe void SimpleMapRemoveAll(fa* c)
    {
        void* ptr = *(void**)c;
        if (ptr != null)
        {
            Module1.free((uint)ptr);
            *(int*)c = 0;
        }
        void* ptr2 = *(void**)((byte*)c + 4);
        if (ptr2 != null)
        {
            Module1.free((uint)ptr2);
            *(int*)((byte*)c + 4) = 0;
        }
        *(int*)((byte*)c + 8) = 0;
    }

    /// <summary>
    /// Returns the address of the value slot, nIndex*4 bytes into the value array, not the value
    /// itself. A negative index or one not below the count goes to RaiseException; the null return
    /// is reached only if that call returns.
    /// </summary>
    internal static unsafe char** SimpleMapGetValueAt(fa* c, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)c + 8))
        {
            return (char**)((byte*)(*(void**)((byte*)c + 4)) + nIndex * 4);
        }
        Module1.RaiseException(3221225612u, 1u, 0u, (uint*)null);
        return null;
    }

    /// <summary>
    /// The eb layout has the data pointer at +0, the count at +4 and the capacity at +8, and
    /// elements are 2-byte characters. Zeroing all three fields gives an empty array with no
    /// buffer.
    /// </summary>
    internal static unsafe eb* SimpleArrayInit(eb* c)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        return c;
    }

    internal static unsafe int SimpleArrayAdd(eb* c, char* t)
    {
        int num = *(int*)((byte*)c + 4);
        int num2 = *(int*)((byte*)c + 8);
        // The buffer grows only when the count has reached the capacity.
        if (num == num2)
        {
            void* ptr = *(void**)c;
            // When the buffer is full and t points inside it, blx is called before any
            // reallocation, because _recalloc may move the block and leave t pointing at freed
            // memory.
            if (!((byte*)t < (byte*)ptr) && !((byte*)t >= (byte*)ptr + num2 * 2))
            {
                Module1.blx(-2147467259);
            }
            int newSize;
            // A capacity of 0 grows to 1, and any other capacity doubles, for example from 4 to 8.
            if (num2 == 0)
            {
                newSize = 1;
            }
            else
            {
                newSize = num << 1;
                // A doubled size that is negative or larger than 1073741823 elements makes the
                // method return 0 with nothing changed, which keeps newSize*2 bytes within 32-bit
                // range.
                if (newSize < 0 || (uint)newSize > 1073741823u)
                {
                    return 0;
                }
            }
            // If the allocation fails, the method returns 0 and the old buffer and capacity stay
            // as they were.
            void* ptr3 = Module1._recalloc(ptr, (ulong)newSize, 2u);
            if (ptr3 == null)
            {
                return 0;
            }
            *(int*)((byte*)c + 8) = newSize;
            *(void**)c = ptr3;
        }
        Module1.SimpleArraySetAtIndex(c, *(int*)((byte*)c + 4), t);
        *(int*)((byte*)c + 4) = *(int*)((byte*)c + 4) + 1;
        return 1;
    }

    /// <summary>
    /// Frees the buffer if there is one, then zeroes the pointer, the count and the capacity so
    /// that the array is empty.
    /// </summary>
    internal static unsafe void SimpleArrayRemoveAll(eb* c)
    {
        void* ptr = *(void**)c;
        if (ptr != null)
        {
            Module1.free((uint)ptr);
            *(int*)c = 0;
        }
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
    }

    /// <summary>
    /// The fc layout has the active pointer at +0 and storage inside the object starting at +4.
    /// </summary>
    internal static unsafe fc* TempBufferInit(fc* c)
    {
        *(int*)c = 0;
        return c;
    }

    internal static unsafe void TempBufferRelease(fc* c)
    {
        // Frees only when the pointer is not the storage inside the object at +4, because that
        // memory belongs to the object itself and did not come from malloc.
        if (*(void**)c != (byte*)c + 4)
        {
            Module1.TempBufferFree(c);
        }
    }

    internal static unsafe byte* TempBufferGet(fc* c)
    {
        return (byte*)(*(void**)c);
    }

    internal static unsafe byte* TempBufferAllocate(fc* c, uint nElements)
    {
        // Converts the element count through byx with an element size of 1 and passes the result
        // on as a byte count.
        return Module1.TempBufferAllocateBytes(c, Module1.byx(nElements, 1u));
    }

    internal static unsafe ck* PathInit(ck* c, char* pszPath)
    {
        Module1.btg((bn*)c, pszPath);
        return c;
    }

    internal static unsafe char* PathGetString(ck* c)
    {
        return (char*)(*(void**)c);
    }

    /// <summary>
    /// PathFindFileNameW returns a pointer to the name part of the path. If that pointer lands on
    /// the terminator, the method returns -1. Otherwise the byte distance is halved, because UTF-16
    /// units are 2 bytes, to give a character index; for example, "C:\dir\a.txt" gives 7.
    /// </summary>
    internal static unsafe int PathFindFileNameIndex(ck* c)
    {
        char* ptr = (char*)(*(void**)c);
        char* ptr2 = Module1.PathFindFileNameW(ptr);
        if (*(ushort*)ptr2 == 0)
        {
            return -1;
        }
        return (int)(((byte*)ptr2 - (byte*)ptr) >> 1);
    }

    internal static unsafe uint GetRefCount(ce* c)
    {
        // Adding 0 with InterlockedExchangeAdd changes nothing and returns the current value, so
        // this is an atomic read of the int at offset 0.
        return (uint)Module1.InterlockedExchangeAdd((int*)c, 0);
    }

    internal static unsafe void FreeVariantArrayEe(CComVariantArray.ee* c)
    {
        Module1.bqh(*(void**)c);
    }

    internal unsafe static ek* ComPtrAssign(ek* c, ek* lp)
    {
        // Passes the raw pointer held by lp to bwl for slot c, and returns c so that calls can be
        // chained.
        Module1.bwl((ff*)c, *(void**)lp);
        return c;
    }

    internal unsafe static void TermCriticalSection(em* c)
    {
        // The critical section object sits 4 bytes into em and is reinterpreted as the type bmf
        // expects.
        CComAutoDeleteCriticalSection* ptr = (CComAutoDeleteCriticalSection*)((byte*)c + 4);
        Module1.bmf((CComSafeDeleteCriticalSection*)ptr);
    }

    internal unsafe static fi* AutoCriticalSectionInit(fi* c)
    {
        Module1.bmd((CComAutoCriticalSection*)c);
        return c;
    }

    /// <summary>
    /// Stores the section before entering it so that CritSectLockRelease can find it. The section
    /// is entered at once, so each init must be matched by exactly one release on the same thread.
    /// </summary>
    internal static unsafe fi.fj* CritSectLockInit(fi.fj* c, CComCritSect* Section)
    {
        *(void**)c = Section;
        Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)Section);
        return c;
    }

    internal static unsafe void CritSectLockRelease(fi.fj* c)
    {
        Module1.LeaveCriticalSection(*(void**)c);
    }

    internal static unsafe void FreeVariantArrayEd(CComVariantArray.ed* c)
    {
        Module1.bqh(*(void**)c);
    }

    internal static unsafe void StreamPtrRelease(fo* c)
    {
        Module1.bvc((fp*)c);
    }

    internal unsafe static ep* ComPtrInit(ep* c)
    {
        *(int*)c = 0;
        return c;
    }

    /// <summary>
    /// Zeroes the slot before calling byb, so byb sees an empty pointer rather than whatever memory
    /// was there.
    /// </summary>
    internal unsafe static ep* ComPtrInit(ep* c, ep* pValue)
    {
        *(int*)c = 0;
        Module1.byb((fr*)c, *(void**)pValue);
        return c;
    }

    internal unsafe static CMemoryStream* ComPtrGet(fr* c)
    {
        return (CMemoryStream*)(*(void**)c);
    }

    internal unsafe static DVRMessageManager.IMessageManager* MessageManagerPtrAssign(er* c, er* lp)
    {
        void* ptr = *(void**)lp;
        void* ptr2 = *(void**)c;
        // When both slots already hold the same pointer, it is returned without calling bmn.
        // Otherwise bmn receives c's slot and the new pointer, and its result is returned.
        if ((byte)((ptr2 == ptr) ? 1 : 0) == 0)
        {
            IUnknown* ptr3 = (IUnknown*)ptr;
            return (DVRMessageManager.IMessageManager*)Module1.bmn((IUnknown**)c, ptr3);
        }
        return (DVRMessageManager.IMessageManager*)ptr2;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool MessageManagerPtrNotEquals(fs* c, DVRMessageManager.IMessageManager* pT)
    {
        // Returns true when the stored pointer differs from pT.
        return (byte)((*(void**)c == pT) ? 1 : 0) == 0;
    }

    internal unsafe static void UnmanagedMemoryStreamRelease(CUnmanagedMemoryStream* c)
    {
        fm* ptr = (fm*)c;
        Module1.bwp(ptr);
    }

    internal unsafe static void MemoryStreamRelease(CMemoryStream* c)
    {
        fk* ptr = (fk*)c;
        Module1.bwm(ptr);
    }

    /// <summary>
    /// The ex layout has the pointer at +0 and storage inside the object at +4. A request of up to
    /// 1024 bytes uses that storage and a larger one goes to CharBufferAllocateHeap; for example,
    /// 1024 bytes stays inside the object and 1025 goes to the heap.
    /// </summary>
    internal unsafe static char* CharBufferAllocateBytes(ex* c, uint nBytes)
    {
        if (nBytes > 1024u)
        {
            Module1.CharBufferAllocateHeap(c, nBytes);
        }
        else
        {
            *(void**)c = (byte*)c + 4;
        }
        return (char*)(*(void**)c);
    }

    internal unsafe static void CharBufferFree(ex* c)
    {
        // Frees the pointer at +0 without checking where it points, so this belongs only on the
        // path where the heap was used.
        Module1.free((uint)(*(void**)c));
    }

    internal static unsafe dh* AnsiStringFromWide(dh* c, char* pszSrc)
    {
        int num;
        // A null source is treated as length 0, which leads to the bwz branch below.
        if (pszSrc != null)
        {
            num = Module1.GetAnsiLength(pszSrc);
        }
        else
        {
            num = 0;
        }
        // Only a positive ANSI length is converted: the buffer is prepared, filled by
        // ConvertToAnsi and then sized with bvw. GetAnsiLength gives -1 when WideCharToMultiByte
        // returns 0, so a failed measurement also goes to bwz.
        if (num > 0)
        {
            sbyte* buffer = Module1.AnsiPrepareWrite((ez*)c, num);
            Module1.ConvertToAnsi(buffer, num, pszSrc, -1);
            Module1.bvw((ez*)c, num);
        }
        else
        {
            Module1.bwz((ez*)c);
        }
        return c;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnsiCheckImplicitLoad(dh* c, void* pv)
    {
        bool result = false;
        // A non-null pointer whose upper 16 bits are all zero is treated as a resource ID held in
        // the low 16 bits; for example, 0x0065 loads ID 101. Returns true only in that case.
        if (pv != null && ((uint)pv & 4294901760u) == 0u)
        {
            Module1.AnsiLoadString(c, (uint)((ushort)((uint)pv)));
            result = true;
        }
        return result;
    }

    internal unsafe static ez* AnsiStringCopy(ez* c, ez* strSrc)
    {
        // The character data is 16 bytes past its CStringData header, so subtracting 16 reaches
        // the header, and adding 16 to bxc's result gives the data pointer stored in c.
        CStringData* ptr = (CStringData*)((byte*)(*(void**)strSrc) - 16);
        *(void**)c = ((byte*)Module1.bxc(ptr) + 16);
        return c;
    }

    internal unsafe static void AnsiStringRelease(ez* c)
    {
        Module1.bom((CStringData*)((byte*)(*(void**)c) - 16));
    }

    internal unsafe static sbyte* AnsiGetBuffer(ez* c, int nMinBufferLength)
    {
        // Delegates to AnsiPrepareWrite, which ensures capacity and exclusive use but leaves the
        // length unchanged.
        return Module1.AnsiPrepareWrite(c, nMinBufferLength);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool WideCheckImplicitLoad(bn* c, void* pv)
    {
        bool result = false;
        if (pv != null && ((uint)pv & 4294901760u) == 0u)
        {
            Module1.btj(c, (uint)((ushort)((uint)pv)));
            result = true;
        }
        return result;
    }

    internal unsafe static ej* WideStringCopy(ej* c, ej* strSrc)
    {
        // Uses the same 16-byte header arithmetic as AnsiStringCopy, but with bxj.
        CStringData* ptr = (CStringData*)((byte*)(*(void**)strSrc) - 16);
        *(void**)c = ((byte*)Module1.bxj(ptr) + 16);
        return c;
    }

    internal unsafe static void WideStringRelease(ej* c)
    {
        Module1.bom((CStringData*)((byte*)(*(void**)c) - 16));
    }

    internal unsafe static ej* WideStringAssign(ej* c, char* pszSrc)
    {
        // The length comes from WideStringLength, so a null source reaches bxg with length 0.
        Module1.bxg(c, pszSrc, Module1.WideStringLength(pszSrc));
        return c;
    }

    internal unsafe static char* WideGetBuffer(ej* c)
    {
        CStringData* ptr = (CStringData*)((byte*)(*(void**)c) - 16);
        // When the reference count at +12 is above 1, bxh is called with the current length from
        // +4 before the data pointer is read again.
        if ((byte)((*(int*)((byte*)ptr + 12) > 1) ? 1 : 0) != 0)
        {
            Module1.bxh(c, *(int*)((byte*)ptr + 4));
        }
        return (char*)(*(void**)c);
    }

    /// <summary>
    /// Counts 2-byte units up to the first zero unit; "ab" gives 2, and both an empty string and
    /// null give 0.
    /// </summary>
    internal unsafe static int WideStringLength(char* psz)
    {
        if (psz == null)
        {
            return 0;
        }
        char* ptr = psz;
        if (*(short*)psz != 0)
        {
            do
            {
                ptr = (char*)((byte*)ptr + 2);
            }
            while (*(short*)ptr != 0);
        }
        return (int)(((byte*)ptr - (byte*)psz) >> 1);
    }

    internal unsafe static int WideStringLengthBounded(char* psz, uint sizeInXChar)
    {
        if (psz == null)
        {
            return 0;
        }
        // wcsnlen stops at sizeInXChar when no terminator appears within that many units.
        return (int)Module1.wcsnlen((ushort*)psz, (UIntPtr)((ulong)sizeInXChar));
    }

    internal static unsafe char* WidePrepareWrite(ej* c, int nLength)
    {
        if (nLength < 0)
        {
            Module1.blx(-2147024809);
        }
        CStringData* ptr = (CStringData*)((byte*)(*(void**)c) - 16);
        // (1 - refs) is negative exactly when refs > 1, and (capacity - nLength) is negative when
        // the buffer is too small. OR-ing two ints gives a negative result if either one is
        // negative, so one test covers both cases. With refs 1, capacity 10 and nLength 12, the
        // test is 0 | -2 = -2 and WidePrepareWrite2 runs. With nLength 8, it is 0 | 2 = 2 and
        // nothing changes.
        if ((1 - *(int*)((byte*)ptr + 12) | *(int*)((byte*)ptr + 8) - nLength) < 0)
        {
            Module1.WidePrepareWrite2(c, nLength);
        }
        return (char*)(*(void**)c);
    }

    /// <summary>
    /// Copies the pointer values held by key and val into slot nIndex of the key array and the
    /// value array, each slot 4 bytes.
    /// </summary>
    internal static unsafe void SimpleMapSetAtIndex(fa* c, int nIndex, char** key, char** val)
    {
        int num = nIndex * 4;
        fa.fb* ptr = (fa.fb*)((byte*)(*(void**)c) + num);
        // The flag becomes true only after the slot has been written, so the finally block calls
        // PlacementDelete only if the assignment did not complete.
        bool flag = false;
        try
        {
            if (ptr == null)
            {
                flag = true;
            }
            else
            {
                *(void**)ptr = *(void**)key;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                Module1.PlacementDelete((void*)ptr, (char**)((byte*)(*(void**)c) + nIndex * 4));
            }
        }
        fa.fb* ptr2 = (fa.fb*)((byte*)(*(void**)((byte*)c + 4)) + num);
        bool flag2 = false;
        try
        {
            if (ptr2 == null)
            {
                flag2 = true;
            }
            else
            {
                *(void**)ptr2 = *(void**)val;
                flag2 = true;
            }
        }
        finally
        {
            if (!flag2)
            {
                Module1.PlacementDelete((void*)ptr2, (char**)((byte*)(*(void**)((byte*)c + 4)) + nIndex * 4));
            }
        }
    }

    internal unsafe static void SimpleArraySetAtIndex(eb* c, int nIndex, char* t)
    {
        // Copies the single 2-byte character at t into slot nIndex, using the same flag and
        // finally pattern as SimpleMapSetAtIndex.
        eb.Wrapper* ptr = (eb.Wrapper*)((byte*)(*(void**)c) + nIndex * 2);
        bool flag = false;
        try
        {
            if (ptr == null)
            {
                flag = true;
            }
            else
            {
                *(ushort*)ptr = *(ushort*)t;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                Module1.PlacementDelete((void*)ptr, (char*)((byte*)(*(void**)c) + nIndex * 2));
            }
        }
    }

    internal static unsafe byte* TempBufferAllocateBytes(fc* c, uint nBytes)
    {
        // Uses the same 1024-byte limit as CharBufferAllocateBytes: larger requests go to malloc,
        // and smaller ones point the pointer at the storage inside the object at +4.
        if (nBytes > 1024u)
        {
            Module1.TempBufferAllocateHeap(c, nBytes);
        }
        else
        {
            *(void**)c = (byte*)c + 4;
        }
        return (byte*)(*(void**)c);
    }

    internal static unsafe void TempBufferFree(fc* c)
    {
        Module1.free((uint)(*(void**)c));
    }

    internal static unsafe uint GetLockCount(ce* c)
    {
        return (uint)Module1.InterlockedExchangeAdd((int*)c, 0);
    }

    /// <summary>
    /// Stores the new 64-bit size at +64 and clamps the 64-bit value at +72 so that it does not
    /// exceed it, using an unsigned comparison. For example, 500 at +72 with a new size of 300
    /// becomes 300. Returns 0 in every case.
    /// </summary>
    internal static unsafe int StreamSetSize(fl* c, ulong nValue)
    {
        *(long*)((byte*)c + 64) = (long)nValue;
        if ((ulong)(*(long*)((byte*)c + 72)) > nValue)
        {
            *(long*)((byte*)c + 72) = (long)nValue;
        }
        return 0;
    }

    internal static unsafe int StreamSetSize(fn* c, ulong nValue)
    {
        *(long*)((byte*)c + 64) = (long)nValue;
        if ((ulong)(*(long*)((byte*)c + 72)) > nValue)
        {
            *(long*)((byte*)c + 72) = (long)nValue;
        }
        return 0;
    }

    internal static unsafe void HeapBufferFree(ei* c)
    {
        // The pointer is zeroed after free, so the object no longer refers to the released block.
        Module1.free((uint)(*(void**)c));
        *(int*)c = 0;
    }

    internal static unsafe void CharBufferAllocateHeap(ex* c, uint nBytes)
    {
        // If malloc fails, blx is called with the same code ThrowOutOfMemory uses, and the stored
        // pointer is written only after that check.
        void* ptr = Module1.malloc(nBytes);
        if (ptr == null)
        {
            Module1.blx(-2147024882);
        }
        *(void**)c = ptr;
    }

    internal static unsafe int AnsiLoadString(dh* c, uint nID)
    {
        // Returns 0 when bmk finds no module for nID. Otherwise the overload that takes an
        // explicit module does the loading.
        HINSTANCE__* hInstance = Module1.bmk(nID, 0);
        if (hInstance == null)
        {
            return 0;
        }
        return Module1.AnsiLoadString(c, hInstance, nID);
    }

    internal static unsafe sbyte* AnsiPrepareWrite(ez* c, int nLength)
    {
        if (nLength < 0)
        {
            Module1.blx(-2147024809);
        }
        CStringData* ptr = (CStringData*)((byte*)(*(void**)c) - 16);
        // Uses the same combined test for sharing and capacity as WidePrepareWrite.
        if ((1 - *(int*)((byte*)ptr + 12) | *(int*)((byte*)ptr + 8) - nLength) < 0)
        {
            Module1.AnsiPrepareWrite2(c, nLength);
        }
        return (sbyte*)(*(void**)c);
    }

    internal static unsafe int WideCompare(bn* c, char* psz)
    {
        // A null psz goes to blx before bon compares it with the string's current data.
        if (psz == null)
        {
            Module1.blx(-2147467259);
        }
        return Module1.bon((char*)(*(void**)c), psz);
    }

    internal static unsafe void WideSetString(ej* c, char* pszSrc)
    {
        Module1.bxg(c, pszSrc, Module1.WideStringLength(pszSrc));
    }

    internal static unsafe void WidePrepareWrite2(ej* c, int nLength)
    {
        CStringData* ptr = (CStringData*)((byte*)(*(void**)c) - 16);
        int num = *(int*)((byte*)ptr + 4);
        // The requested length is raised to at least the current length, so the characters already
        // present still fit after a reallocation.
        if (num > nLength)
        {
            nLength = num;
        }
        // A shared buffer (reference count above 1) goes to bxh with the raised length instead of
        // being grown in place.
        if ((byte)((*(int*)((byte*)ptr + 12) > 1) ? 1 : 0) != 0)
        {
            Module1.bxh(c, nLength);
        }
        else
        {
            int num2 = *(int*)((byte*)ptr + 8);
            if (num2 < nLength)
            {
                // The new capacity is the old one times 1.5 in integer arithmetic. Above
                // 1073741824 it grows by a fixed 1048576 instead, and it is never less than the
                // request. For example, capacity 100 with a need of 120 gives 150, and capacity
                // 100 with a need of 200 gives 200.
                int num3 = num2;
                if (num3 > 1073741824)
                {
                    num3 = num3 + 1048576;
                }
                else
                {
                    num3 = num3 / 2 + num3;
                }
                if (num3 < nLength)
                {
                    num3 = nLength;
                }
                Module1.bxx(c, num3);
            }
        }
    }

    internal static unsafe void TempBufferAllocateHeap(fc* c, uint nBytes)
    {
        void* ptr = Module1.malloc(nBytes);
        if (ptr == null)
        {
            Module1.blx(-2147024882);
        }
        *(void**)c = ptr;
    }

    internal static unsafe int GetAnsiLength(char* pszSource)
    {
        // With a source length of -1, WideCharToMultiByte counts the terminator, so 1 is
        // subtracted; "abc" gives 4 - 1 = 3.
        return Module1.WideCharToMultiByte(0u, 0u, (ushort*)pszSource, -1, (sbyte*)null, 0, (sbyte*)null, (int*)null) - 1;
    }

    internal static unsafe void ConvertToAnsi(sbyte* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
    {
        uint codePage = 0u;
        uint dwFlags = 0u;
        sbyte* pszDefChar = (sbyte*)null;
        int* pfUsedDefChar = (int*)null;
        // Uses code page 0 and flags 0 with no default character. A source length of -1 makes the
        // call read up to the source terminator.
        Module1.WideCharToMultiByte(codePage, dwFlags, (ushort*)pszSrc, nSrcLength, pszDest, nDestLength, pszDefChar, pfUsedDefChar);
    }

    internal static unsafe int AnsiLoadString(dh* c, HINSTANCE__* hInstance, uint nID)
    {
        // The resource image holds a ushort character count followed by UTF-16 units at +2. That
        // count is used for both measuring and converting, so no terminator is needed in the
        // image.
        ATLSTRINGRESOURCEIMAGE* image = Module1.bmj(hInstance, nID);
        if (image == null)
        {
            return 0;
        }
        // With an explicit source length, WideCharToMultiByte counts no terminator, so unlike the
        // other overload nothing is subtracted here.
        int length = Module1.GetAnsiLength((char*)((byte*)image + 2), (int)(*(ushort*)image));
        sbyte* buffer = Module1.AnsiPrepareWrite((ez*)c, length);
        Module1.ConvertToAnsi(buffer, length, (char*)((byte*)image + 2), *(ushort*)image);
        Module1.bvw((ez*)c, length);
        return 1;
    }

    internal static void ThrowOutOfMemory()
    {
        Module1.blx(-2147024882);
    }

    internal static unsafe void AnsiPrepareWrite2(ez* c, int nLength)
    {
        // Mirrors WidePrepareWrite2 for ANSI data, using byc for a shared buffer and byd for
        // growth.
        CStringData* ptr = (CStringData*)((byte*)(*(void**)c) - 16);
        int num = *(int*)((byte*)ptr + 4);
        if (num > nLength)
        {
            nLength = num;
        }
        if ((byte)((*(int*)((byte*)ptr + 12) > 1) ? 1 : 0) != 0)
        {
            Module1.byc(c, nLength);
            return;
        }
        int num2 = *(int*)((byte*)ptr + 8);
        if (num2 < nLength)
        {
            int num3 = num2;
            if (num3 > 1073741824)
            {
                num3 = num3 + 1048576;
            }
            else
            {
                num3 = num3 / 2 + num3;
            }
            if (num3 < nLength)
            {
                num3 = nLength;
            }
            Module1.byd(c, num3);
        }
    }

    internal unsafe static bn* WideStringInit(bn* c, IAtlStringMgr* pStringMgr)
    {
        Module1.bvy((ej*)c, pStringMgr);
        return c;
    }

    internal unsafe static void WideConcatenate(ej* strResult, char* psz1, int nLength1, char* psz2, int nLength2)
    {
        // Reserves room for both parts through btn, then copies nLength1*2 bytes followed by
        // nLength2*2 bytes. For example, lengths 3 and 4 give 7 characters, with the second copy
        // starting at byte offset 6. bwf then records the total length.
        int num = nLength1 + nLength2;
        char* ptr = Module1.btn(strResult, num);
        Module1.memcpy_s(ptr, (ulong)((ulong)((long)nLength1) * 2u), psz1, (ulong)((ulong)((long)nLength1) * 2u));
        uint num2 = (uint)nLength2 * 2u;
        Module1.memcpy_s((void*)(nLength1 * 2 + (nint)(void*)ptr), (UIntPtr)((ulong)num2), (void*)psz2, (UIntPtr)((ulong)num2));
        Module1.bwf(strResult, num);
    }

    internal static void RaiseOutOfMemory()
    {
        Module1.blx(-2147024882);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HeapBufferReallocate(fe* c, uint nBytes)
    {
        // If realloc fails, the original block is left untouched and the stored pointer is not
        // replaced, so the object still owns the old memory when false is returned.
        void* ptr = Module1.realloc(*(void**)c, (ulong)((ulong)nBytes));
        if (ptr == null)
        {
            return false;
        }
        *(void**)c = ptr;
        return true;
    }

    internal static unsafe int GetAnsiLength(char* pszSource, int nLength)
    {
        return Module1.WideCharToMultiByte(0u, 0u, (ushort*)pszSource, nLength, (sbyte*)null, 0, (sbyte*)null, (int*)null);
    }

    internal unsafe static int SafeAddULong(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        // ulong.MaxValue - tLeft is the headroom left for addition. When tRight exceeds it, an
        // error code is returned and *ptResult is left unwritten; for example, tLeft = MaxValue-1
        // and tRight = 2 leave a headroom of 1, which is less than 2.
        if (ulong.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *(long*)ptResult = (long)(tLeft + tRight);
        return 0;
    }

    internal static unsafe void SimpleArrayDestroy(eb* c)
    {
        Module1.SimpleArrayRemoveAll(c);
    }

    /// <summary>
    /// The ft layout has the section at +0 and a held flag at +4. The flag is set to 1 only after
    /// EnterCriticalSection returns.
    /// </summary>
    internal unsafe static ft* CriticalSectionLockInit(ft* c, CComCriticalSection* cs, [MarshalAs(UnmanagedType.U1)] bool bInitialLock)
    {
        *(void**)c = cs;
        *(sbyte*)((byte*)c + 4) = 0;
        if (bInitialLock)
        {
            Module1.EnterCriticalSection((_RTL_CRITICAL_SECTION*)cs);
            *(sbyte*)((byte*)c + 4) = 1;
        }
        return c;
    }

    internal unsafe static void CriticalSectionLockRelease(ft* c)
    {
        // Leaves the section only when the held flag is set, then clears the flag, so a second
        // release does nothing.
        if (*(byte*)((byte*)c + 4) != 0)
        {
            Module1.LeaveCriticalSection(*(void**)c);
            *(sbyte*)((byte*)c + 4) = 0;
        }
    }

    /// <summary>
    /// The eo layout has the data pointer at +0, the count at +4, the capacity at +8 and the grow
    /// step at +12, with elements 4 bytes each.
    /// </summary>
    internal unsafe static eo* AtlArrayInit(eo* c)
    {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    internal unsafe static uint AtlArrayGetCount(eo* c)
    {
        return (uint)(*(int*)((byte*)c + 4));
    }

    internal unsafe static uint AtlArrayAdd(eo* c, char* element)
    {
        eo* ptr = (eo*)((byte*)c + 4);
        uint num = (uint)(*(int*)ptr);
        // When the count has reached the capacity, the buffer is grown to count+1, and a failed
        // grow goes to blx with the same code ThrowOutOfMemory uses.
        if (num >= (uint)(*(int*)((byte*)c + 8)) && !Module1.AtlArrayGrowBuffer(c, num + 1u))
        {
            Module1.blx(-2147024882);
        }
        bn* ptr2 = (bn*)((byte*)(*(void**)c) + (int)(num * 4u));
        bool flag = false;
        try
        {
            if (ptr2 == null)
            {
                flag = true;
            }
            else
            {
                // btg builds the new element directly in slot count. The count is incremented
                // afterwards, and the returned value is the new element's index.
                Module1.btg(ptr2, element);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)ptr2, (byte*)(*(void**)c) + (int)(num * 4u));
            }
        }
        *(int*)ptr = *(int*)ptr + 1;
        return num;
    }

    internal unsafe static bn* AtlArrayGetAt(eo* c, uint iElement)
    {
        // The unsigned comparison against the count also rejects values that would be negative as
        // int.
        if (iElement >= (uint)(*(int*)((byte*)c + 4)))
        {
            Module1.blx(-2147024809);
        }
        return (bn*)((byte*)(*(void**)c) + (int)(iElement * 4u));
    }

    internal unsafe static void AtlArrayDestroy(eo* c)
    {
        // Runs DeleteWideString on every counted element before freeing the block; the pointer,
        // count and capacity fields are not reset.
        void* ptr = *(void**)c;
        if (ptr != null)
        {
            Module1.DestructWideStrings((bn*)ptr, (uint)(*(int*)((byte*)c + 4)));
            Module1.free((uint)(*(void**)c));
        }
    }

    internal static int CheckedAddInt(int tLeft, int tRight)
    {
        int result = 0;
        // Adds only when int.MaxValue - tLeft leaves room for tRight. Otherwise blx is called and
        // 0 is returned.
        if (int.MaxValue - tLeft >= tRight)
        {
            result = tLeft + tRight;
        }
        else
        {
            Module1.blx(-2147024362);
        }
        return result;
    }

    internal static unsafe void PlacementDelete(void* memory, char** place)
    {
    }

    internal static unsafe void PlacementDelete(void* memory, char* place)
    {
    }

    internal unsafe static int AnsiFindOneOf(dh* c, sbyte* pszCharSet)
    {
        // _mbspbrk scans by multibyte character and returns the first match from the character
        // set. The result is a byte offset, or -1 when nothing matches.
        sbyte* ptr = (sbyte*)Module1._mbspbrk(*(byte**)c, (byte*)pszCharSet);
        long num;
        if (ptr == null)
        {
            num = -1L;
        }
        else
        {
            num = (byte*)ptr - (byte*)(*(void**)c);
        }
        return (int)num;
    }

    internal unsafe static bn* WideTrimRight(bn* c, char* pszTargets)
    {
        // Null or empty targets return the string unchanged.
        if (pszTargets != null && *(ushort*)pszTargets != 0)
        {
            char* ptr;
            char* ptr2 = (char*)(*(void**)c);
            ptr = null;
            ushort num = *(ushort*)ptr2;
            if (num != 0)
            {
                do
                {
                    char c2 = (char)num;
                    // ptr marks the start of the current trailing run of target characters. It is
                    // set at the first target character of a run and cleared by any other
                    // character, so when the loop ends it points at the trailing run only.
                    if (Module1.wcschr((ushort*)pszTargets, (ushort)c2) != null)
                    {
                        if (ptr == null)
                        {
                            ptr = ptr2;
                        }
                    }
                    else
                    {
                        ptr = null;
                    }
                    ptr2 = (char*)((byte*)ptr2 + 2);
                    num = *(ushort*)ptr2;
                }
                while (num != 0);
                // For example, "ab  " with target " " leaves ptr at index 2, and the string is cut
                // to length 2; a string that is all targets is cut to 0.
                if (ptr != null)
                {
                    int num2 = (int)(((byte*)ptr - (byte*)(*(void**)c)) >> 1);
                    Module1.WidePrepareWrite((ej*)c, num2);
                    Module1.bwf((ej*)c, num2);
                }
            }
            return c;
        }
        return c;
    }

    internal unsafe static dh* AnsiStringInit(dh* c, sbyte* pch, int nLength, IAtlStringMgr* pStringMgr)
    {
        Module1.bvs((ez*)c, pch, nLength, pStringMgr);
        return c;
    }

    internal unsafe static sbyte* AnsiGetBuffer(ez* c)
    {
        // Same as WideGetBuffer but for ANSI data: a shared buffer goes to byc with the current
        // length first.
        CStringData* ptr = (CStringData*)((byte*)(*(void**)c) - 16);
        if ((byte)((*(int*)((byte*)ptr + 12) > 1) ? 1 : 0) != 0)
        {
            Module1.byc(c, *(int*)((byte*)ptr + 4));
        }
        return (sbyte*)(*(void**)c);
    }

    internal unsafe static bn* WideStringInit(bn* c, char* pch, int nLength, IAtlStringMgr* pStringMgr)
    {
        Module1.bvy((ej*)c, pch, nLength, pStringMgr);
        return c;
    }

    internal unsafe static bn* WideTrimRight(bn* c)
    {
        char* ptr;
        // Uses the same run-tracking as the other WideTrimRight overload, but tests with iswspace;
        // "ab \t" is cut to length 2.
        char* ptr2 = (char*)(*(void**)c);
        ptr = null;
        ushort num = *(ushort*)ptr2;
        if (num != 0)
        {
            do
            {
                char c2 = (char)num;
                if (Module1.iswspace((ushort)c2) != 0)
                {
                    if (ptr == null)
                    {
                        ptr = ptr2;
                    }
                }
                else
                {
                    ptr = null;
                }
                ptr2 = (char*)((byte*)ptr2 + 2);
                num = *(ushort*)ptr2;
            }
            while (num != 0);
            if (ptr != null)
            {
                int num2 = (int)(((byte*)ptr - (byte*)(*(void**)c)) >> 1);
                Module1.WidePrepareWrite((ej*)c, num2);
                Module1.bwf((ej*)c, num2);
            }
        }
        return c;
    }

    internal unsafe static sbyte* MultiByteFind(sbyte* pszBlock, sbyte* pszMatch)
    {
        // Returns a pointer to the first match of pszMatch inside pszBlock, or null. AnsiFind
        // makes the same call.
        return (sbyte*)Module1._mbsstr((byte*)pszBlock, (byte*)pszMatch);
    }

    internal unsafe static sbyte* AnsiFind(sbyte* pszBlock, sbyte* pszMatch)
    {
        return (sbyte*)Module1._mbsstr((byte*)pszBlock, (byte*)pszMatch);
    }

    /// <summary>
    /// Counts bytes up to the terminator rather than characters, so a two-byte character counts as
    /// 2. A null pointer gives 0.
    /// </summary>
    internal unsafe static int MultiByteLength(sbyte* psz)
    {
        int num;
        if (psz != null)
        {
            sbyte* ptr = psz;
            if (*psz != 0)
            {
                do
                {
                    ptr = ptr + 1;
                }
                while (*ptr != 0);
            }
            num = (int)((byte*)ptr - (byte*)psz);
        }
        else
        {
            num = 0;
        }
        return num;
    }

    internal unsafe static ez* AnsiStringAssign(ez* c, sbyte* pszSrc)
    {
        // The length comes from AnsiStringLength, so a null source passes length 0 to bxa.
        Module1.bxa(c, pszSrc, Module1.AnsiStringLength(pszSrc));
        return c;
    }

    internal unsafe static int AnsiStringLengthBounded(sbyte* psz, uint sizeInXChar)
    {
        if (psz == null)
        {
            return 0;
        }
        // strnlen stops at sizeInXChar bytes when no terminator appears within that many.
        return (int)Module1.strnlen((byte*)psz, (UIntPtr)((ulong)sizeInXChar));
    }

    internal unsafe static int AnsiStringLength(sbyte* psz)
    {
        if (psz == null)
        {
            return 0;
        }
        sbyte* ptr = psz;
        if (*psz != 0)
        {
            do
            {
                ptr = ptr + 1;
            }
            while (*((byte*)ptr) != 0);
        }
        return (int)((byte*)ptr - (byte*)psz);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AtlArraySetCount(eo* c, uint nNewSize, int nGrowBy)
    {
        // A grow step of -1 leaves the stored step unchanged; any other value replaces it.
        if (nGrowBy != -1)
        {
            *(int*)((byte*)c + 12) = nGrowBy;
        }
        // A size of 0 destructs every element, frees the block and resets the pointer, count and
        // capacity.
        if (nNewSize == 0u)
        {
            bn* ptr;
            if ((ptr = (bn*)(*(void**)c)) != null)
            {
                Module1.DestructWideStrings(ptr, (uint)(*(int*)((byte*)c + 4)));
                Module1.free((uint)(*(void**)c));
                *(int*)c = 0;
            }
            *(int*)((byte*)c + 4) = 0;
            *(int*)((byte*)c + 8) = 0;
        }
        else if (nNewSize <= (uint)(*(int*)((byte*)c + 8)))
        {
            uint num = (uint)(*(int*)((byte*)c + 4));
            if (nNewSize > num)
            {
                Module1.cad((bn*)((byte*)(*(void**)c) + (int)(num * 4u)), nNewSize - num);
            }
            else if (num > nNewSize)
            {
                Module1.DestructWideStrings((bn*)((byte*)(*(void**)c) + (int)(nNewSize * 4u)), num - nNewSize);
            }
            *(int*)((byte*)c + 4) = (int)nNewSize;
        }
        else
        {
            // A size above the capacity grows the buffer first and returns false if that fails.
            // Otherwise it passes the slots from the old count up to the new size to cad; for
            // example, from 3 to 10 that is slots 3 to 9.
            if (!Module1.AtlArrayGrowBuffer(c, nNewSize))
            {
                return false;
            }
            uint num = (uint)(*(int*)((byte*)c + 4));
            Module1.cad((bn*)((byte*)(*(void**)c) + (int)(num * 4u)), nNewSize - num);
            *(int*)((byte*)c + 4) = (int)nNewSize;
        }
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AtlArrayGrowBuffer(eo* c, uint nNewSize)
    {
        uint num = (uint)(*(int*)((byte*)c + 8));
        if (nNewSize > num)
        {
            uint num2 = (uint)(*(int*)c);
            bn* ptr;
            uint num3;
            void* result;
            uint num4;
            // With no buffer yet, the first allocation is the larger of the grow step and the
            // request.
            if (num2 == 0u)
            {
                uint num5;
                if ((num5 = (uint)(*(int*)((byte*)c + 12))) > nNewSize)
                {
                    num3 = num5;
                }
                else
                {
                    num3 = nNewSize;
                }
                result = Module1.calloc((ulong)num3, 4u);
                *(int*)c = (int)(void*)result;
                if (result == null)
                {
                    return false;
                }
                *(int*)((byte*)c + 8) = (int)num3;
            }
            else
            {
                uint num6 = (uint)(*(int*)((byte*)c + 12));
                // A grow step of 0 means the step is taken from count/8 and clamped to between 4
                // and 1024. Count 40 gives 5, count 16 gives 2, raised to 4, and count 10000 gives
                // 1024.
                if (num6 == 0u)
                {
                    uint num7 = (uint)(*(int*)((byte*)c + 4) >> 3);
                    uint num8;
                    if (num7 < 4u)
                    {
                        num8 = 4u;
                    }
                    else
                    {
                        int num9;
                        if (num7 > 1024u)
                        {
                            num9 = 1024;
                        }
                        else
                        {
                            num9 = (int)num7;
                        }
                        num8 = (uint)num9;
                    }
                    num6 = num8;
                }
                // The new capacity is the old capacity plus the step, or the request if that is
                // larger. For example, capacity 40 plus step 5 with a request of 41 gives 45.
                uint num10 = num6 + num;
                if (nNewSize < num10)
                {
                    num4 = num10;
                }
                else
                {
                    num4 = nNewSize;
                }
                if ((ptr = (bn*)Module1.calloc((ulong)num4, 4u)) == null)
                {
                    return false;
                }
                // Elements are moved byte for byte into the new block and the old block is then
                // freed without destructing them, so each string ends up owned only by the new
                // block.
                Module1.RelocateWideStrings(ptr, (bn*)num2, (uint)(*(int*)((byte*)c + 4)));
                Module1.free((uint)(*(void**)c));
                *(int*)c = (int)(void*)ptr;
                *(int*)((byte*)c + 8) = (int)num4;
            }
        }
        return true;
    }

    internal unsafe static void DestructWideStrings(bn* pElements, uint nElements)
    {
        if (0u < nElements)
        {
            uint num = nElements;
            bn* ptr = pElements;
            do
            {
                // Flags 0 keep bit 0 clear, so DeleteWideString runs bth on each element without
                // deleting its memory, which belongs to the array block.
                Module1.DeleteWideString(ptr, 0u);
                ptr = (bn*)((byte*)ptr + 4);
                num -= 1u;
            }
            while (num > 0u);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AnsiArrayIsEmpty(eq* c)
    {
        // Returns true when the count at +4 is zero.
        return (byte)((*(int*)((byte*)c + 4) == 0) ? 1 : 0) != 0;
    }

    internal unsafe static uint AnsiArrayAdd(eq* c, sbyte* element)
    {
        eq* ptr = (eq*)((byte*)c + 4);
        uint num = (uint)(*(int*)ptr);
        // Follows the same steps as AtlArrayAdd for 4-byte dh slots, growing through cae and
        // building each element through btc.
        if (num >= (uint)(*(int*)((byte*)c + 8)) && !Module1.cae(c, num + 1u))
        {
            Module1.blx(-2147024882);
        }
        dh* ptr2 = (dh*)((byte*)(*(void**)c) + (int)(num * 4u));
        bool flag = false;
        try
        {
            if (ptr2 == null)
            {
                flag = true;
            }
            else
            {
                Module1.btc(ptr2, element);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                Module1.delete((void*)ptr2, (byte*)(*(void**)c) + (int)(num * 4u));
            }
        }
        *(int*)ptr = *(int*)ptr + 1;
        return num;
    }

    internal unsafe static dh* AnsiArrayGetAt(eq* c, uint iElement)
    {
        if (iElement >= (uint)(*(int*)((byte*)c + 4)))
        {
            Module1.blx(-2147024809);
        }
        return (dh*)((byte*)(*(void**)c) + (int)(iElement * 4u));
    }

    internal unsafe static void* DeleteWideString(bn* c, uint flags)
    {
        Module1.bth(c);
        // Bit 0 of flags decides whether the memory at c is deleted after bth runs; c is returned
        // either way.
        if ((flags & 1u) != 0u)
        {
            Module1.delete((void*)c);
        }
        return c;
    }

    internal unsafe static void RelocateWideStrings(bn* pDest, bn* pSrc, uint nElements)
    {
        uint num = nElements * 4u;
        // Moves nElements*4 bytes with memmove_s and passes its result to bly.
        Module1.bly(Module1.memmove_s(pDest, (ulong)num, pSrc, (ulong)num));
    }

    internal unsafe static uint HashWideString(char* str)
    {
        if (str == null)
        {
            Module1.blx(-2147467259);
        }
        char* ptr = str;
        uint num = 0u;
        ushort num2 = *(ushort*)str;
        if (num2 != 0)
        {
            ushort num3 = num2;
            do
            {
                // Computes hash = hash*33 + unit with uint wrap-around. "ab" gives 97 and then
                // 97*33 + 98 = 3299, and an empty string gives 0.
                num = num * 33u + num3;
                ptr = (char*)((byte*)ptr + 2);
                num3 = *(ushort*)ptr;
            }
            while (num3 != 0);
        }
        return num;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool WideStringEquals(char* str1, char* str2)
    {
        // Returns true when bon returns 0 for the two strings.
        return (byte)((Module1.bon(str1, str2) == 0) ? 1 : 0) != 0;
    }
}

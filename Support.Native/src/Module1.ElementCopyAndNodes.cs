/*
 * Helpers for several pointer-laid-out containers. Typed block copies turn an element count into a
 * byte count for memmove_s. Node constructors and destructors act on the payload 8 bytes into a
 * node. Free-list builders carve a new block into nodes and push them onto the head kept 16 bytes
 * into the container. Threshold routines derive two limits from a bucket count and two float
 * factors, and the removal routines use those limits. Two growable arrays reallocate through
 * calloc, copy the live elements and free the old buffer. Pointers are read and written as 32-bit
 * integers, so every offset assumes four-byte pointers.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Tears down a pair's value, which begins 4 bytes in; dwa then reaches 12 bytes further, so
    /// dyk acts on pair offset 16.
    /// </summary>
    internal static unsafe void dvu(ATL.kt.CPair* c)
    {
        dwa((CRunningProcesses.CThreadData*)((byte*)c + 4));
    }

    /// <summary>
    /// Skips the first eight bytes of the pair and hands the rest to cqi as process TCP/IP data.
    /// </summary>
    internal static unsafe void dvw(ATL.lc.CPair* c)
    {
        cqi((CProblemReport.CPerformanceStatusData.CProcessTcpIpData*)((byte*)c + 8));
    }

    /// <summary>
    /// Only the member 12 bytes into the thread data is torn down here, through dyk, which frees
    /// the buffer that member points to.
    /// </summary>
    internal static unsafe void dwa(CRunningProcesses.CThreadData* c)
    {
        dyk((ATL.ks*)((byte*)c + 12));
    }

    /// <summary>
    /// Hashes a zero-terminated byte string as m = m * 33 + c, starting from 0, and returns 0 for
    /// an empty string. Bytes are signed, so a byte of 0x80 or more is sign-extended before it is
    /// added.
    /// </summary>
    internal static unsafe uint dwd(sbyte* str)
    {
        // A null string sends a failure code to blx before any character is read.
        if (str == null)
        {
            blx(unchecked((int)0x80004005));
        }

        sbyte c;
        sbyte* h;
        uint m = 0;

        h = str;
        // The first character is read before the loop, so an empty string skips it and m stays 0.
        if ((c = *(str)) != 0)
        {
            m = 0;
            while (true)
            {
                // Example for "ab": 'a' (97) gives m = 97, then 'b' (98) gives 97 * 33 + 98 =
                // 3299. The product is kept in 32 bits, so long strings wrap.
                m = m * 33u + (uint)c;
                h = (sbyte*)((h) + 1);
                if ((c = *(h)) == 0)
                    break;
            }
        }
        return m;
    }

    /// <summary>
    /// Equality test for two strings, made by comparing them with _mbscmp. The result is true only
    /// when _mbscmp returns 0. The comparison is by multibyte characters, so it pairs with dwd's
    /// byte hash for string keys.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dwe(sbyte* str1, sbyte* str2)
    {
        return ((_mbscmp((byte*)str1, (byte*)str2)) == 0) ? true : false;
    }

    /// <summary>
    /// Copies nElements 8-byte values. memmove_s allows the source and destination to overlap, and
    /// bly receives its error code.
    /// </summary>
    internal static unsafe void dwf(ulong* pDest, ulong* pSrc, uint nElements)
    {
        // The byte count serves as both the destination size and the copy length. Example: 3
        // elements give 24 bytes. Counts above 0x1FFFFFFF no longer fit the product in 32 bits.
        uint c = nElements * 8;
        bly(memmove_s((void*)pDest, c, (void*)pSrc, c));
    }

    /// <summary>
    /// Element comparison for 64-bit values: true only when both pointed-to values are equal bit
    /// for bit.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dwg(ulong* element1, ulong* element2)
    {
        int c;
        if (*(element1) == *(element2))
        {
            c = 1;
        }
        else
        {
            c = 0;
        }

        return ((c) != 0) ? true : false;
    }

    /// <summary>
    /// Copies an array of pointers, sizing each as 4 bytes. This holds only where pointers are four
    /// bytes wide.
    /// </summary>
    internal static unsafe void dwh(void** pDest, void** pSrc, uint nElements)
    {
        uint c = nElements * 4;
        bly(memmove_s((void*)pDest, c, (void*)pSrc, c));
    }

    /// <summary>
    /// Device class records are copied as 8 bytes each, bitwise, with no per-element constructor or
    /// destructor.
    /// </summary>
    internal static unsafe void dwi(_SystemHelper.CDeviceClass* pDest, _SystemHelper.CDeviceClass* pSrc, uint nElements)
    {
        uint c = nElements * 8;
        bly(memmove_s((void*)pDest, c, (void*)pSrc, c));
    }

    /// <summary>
    /// Device pointers are copied as 4-byte slots; the devices they point to are not touched.
    /// </summary>
    internal static unsafe void dwj(_SystemHelper.CDevice** pDest, _SystemHelper.CDevice** pSrc, uint nElements)
    {
        uint c = nElements * 4;
        bly(memmove_s((void*)pDest, c, (void*)pSrc, c));
    }

    /// <summary>
    /// Stack entries are copied as 24-byte blocks; example: 2 entries move 48 bytes.
    /// </summary>
    internal static unsafe void dwk(CRunningProcesses.CStackEntry* pDest, CRunningProcesses.CStackEntry* pSrc, uint nElements)
    {
        uint c = nElements * 24;
        bly(memmove_s((void*)pDest, c, (void*)pSrc, c));
    }

    /// <summary>
    /// File data records are 604 bytes each, so 10 of them move 6040 bytes in one call.
    /// </summary>
    internal static unsafe void dwm(CProblemReport.CInstalledFilesData.CFileData* pDest, CProblemReport.CInstalledFilesData.CFileData* pSrc, uint nElements)
    {
        uint c = nElements * 604;
        bly(memmove_s((void*)pDest, c, (void*)pSrc, c));
    }

    /// <summary>
    /// Copies gy values as 8-byte blocks through the same memmove_s and bly pattern.
    /// </summary>
    internal static unsafe void dwn(std.gy* pDest, std.gy* pSrc, uint nElements)
    {
        uint c = nElements * 8;
        bly(memmove_s((void*)pDest, c, (void*)pSrc, c));
    }

    /// <summary>
    /// Copies gu values as 8-byte blocks through the same memmove_s and bly pattern.
    /// </summary>
    internal static unsafe void dwo(std.gu* pDest, std.gu* pSrc, uint nElements)
    {
        uint c = nElements * 8;
        bly(memmove_s((void*)pDest, c, (void*)pSrc, c));
    }

    /// <summary>
    /// Copies hu values as 4-byte blocks.
    /// </summary>
    internal static unsafe void dwp(hu* pDest, hu* pSrc, uint nElements)
    {
        uint c = nElements * 4;
        bly(memmove_s((void*)pDest, c, (void*)pSrc, c));
    }

    /// <summary>
    /// Constructs a node's payload as a copy of element, 8 bytes into the node. The node's first
    /// word is the free-list link written by dxq. Returns the node itself.
    /// </summary>
    internal static unsafe ATL.kd.CNode* dwq(ATL.kd.CNode* c, CPerformanceIndex* element)
    {
        cag((CPerformanceIndex*)((byte*)c + 8), element);
        return c;
    }

    /// <summary>
    /// Destroys the performance index payload at node offset 8 and leaves the link word alone, so
    /// the node can be chained back onto a free list.
    /// </summary>
    internal static unsafe void dwr(ATL.kd.CNode* c)
    {
        cal((CPerformanceIndex*)((byte*)c + 8));
    }

    /// <summary>
    /// Copy-constructs the payload 8 bytes into the node from a character string through btg.
    /// </summary>
    internal static unsafe ATL.kf.CNode* dws(ATL.kf.CNode* c, char* element)
    {
        btg((ATL.bn*)((byte*)c + 8), element);
        return c;
    }

    /// <summary>
    /// Payload destructor matching dws, applied through bth at the same offset 8.
    /// </summary>
    internal static unsafe void dwt(ATL.kf.CNode* c)
    {
        bth((ATL.bn*)((byte*)c + 8));
    }

    /// <summary>
    /// The payload here is an ck, copy-constructed from element through bud.
    /// </summary>
    internal static unsafe ATL.kk.CNode* dwu(ATL.kk.CNode* c, ATL.ck* element)
    {
        ATL.ck* h = (ATL.ck*)((byte*)c + 8);
        bud(h, element);
        return c;
    }

    /// <summary>
    /// The ck payload is destroyed by treating it as a bn and calling bth, the same destructor dwt
    /// uses.
    /// </summary>
    internal static unsafe void dwv(ATL.kk.CNode* c)
    {
        ATL.ck* h = (ATL.ck*)((byte*)c + 8);
        bth((ATL.bn*)h);
    }

    /// <summary>
    /// Copies element into the node through cfv: three 4-byte fields bitwise, then the member at
    /// offset 12 through btg.
    /// </summary>
    internal static unsafe ATL.kp.CNode* dww(ATL.kp.CNode* c, HardwareInventory.CInfoItem* element)
    {
        cfv((HardwareInventory.CInfoItem*)((byte*)c + 8), element);
        return c;
    }

    /// <summary>
    /// Destructor counterpart of dww; cfy runs on the info item 8 bytes into the node.
    /// </summary>
    internal static unsafe void dwx(ATL.kp.CNode* c)
    {
        cfy((HardwareInventory.CInfoItem*)((byte*)c + 8));
    }

    /// <summary>
    /// Copy-constructs a device record at node offset 8 through cgt.
    /// </summary>
    internal static unsafe ATL.kq.CNode* dwy(ATL.kq.CNode* c, _SystemHelper.CDevice* element)
    {
        cgt((_SystemHelper.CDevice*)((byte*)c + 8), element);
        return c;
    }

    /// <summary>
    /// Destroys the device payload at node offset 8 through chg.
    /// </summary>
    internal static unsafe void dwz(ATL.kq.CNode* c)
    {
        chg((_SystemHelper.CDevice*)((byte*)c + 8));
    }

    /// <summary>
    /// Same string-payload construction as dws, for kr nodes; ear is its destructor counterpart.
    /// </summary>
    internal static unsafe ATL.kr.CNode* dxa(ATL.kr.CNode* c, char* element)
    {
        btg((ATL.bn*)((byte*)c + 8), element);
        return c;
    }

    /// <summary>
    /// Default-constructs an attachment file payload, since no source element is passed.
    /// </summary>
    internal static unsafe ATL.kw.CNode* dxb(ATL.kw.CNode* c)
    {
        cim((CProblemReport.CAttachmentFile*)((byte*)c + 8));
        return c;
    }

    /// <summary>
    /// Attachment payload destructor through cin, at the same offset dxb constructed it.
    /// </summary>
    internal static unsafe void dxc(ATL.kw.CNode* c)
    {
        cin((CProblemReport.CAttachmentFile*)((byte*)c + 8));
    }

    /// <summary>
    /// Default-constructs the system file data payload at offset 8 through dxl.
    /// </summary>
    internal static unsafe ATL.kx.CNode* dxd(ATL.kx.CNode* c)
    {
        dxl((CProblemReport.CSystemData.CSystemFileData*)((byte*)c + 8));
        return c;
    }

    /// <summary>
    /// Destroys the system file data payload through dxm.
    /// </summary>
    internal static unsafe void dxe(ATL.kx.CNode* c)
    {
        dxm((CProblemReport.CSystemData.CSystemFileData*)((byte*)c + 8));
    }

    /// <summary>
    /// Default-constructs the drive data payload at offset 8 through cja.
    /// </summary>
    internal static unsafe ATL.ky.CNode* dxf(ATL.ky.CNode* c)
    {
        cja((CProblemReport.CSystemData.CDriveData*)((byte*)c + 8));
        return c;
    }

    /// <summary>
    /// Drive data is destroyed through dxn, which treats its start as a bn.
    /// </summary>
    internal static unsafe void dxg(ATL.ky.CNode* c)
    {
        dxn((CProblemReport.CSystemData.CDriveData*)((byte*)c + 8));
    }

    /// <summary>
    /// Copy-constructs an archive directory payload at node offset 8 from element through cks.
    /// </summary>
    internal static unsafe ATL.lb.CNode* dxh(ATL.lb.CNode* c, CProblemReport.CArchiveData.CArchiveDirectory* element)
    {
        cks((CProblemReport.CArchiveData.CArchiveDirectory*)((byte*)c + 8), element);
        return c;
    }

    /// <summary>
    /// Archive directory payload destructor through cqg.
    /// </summary>
    internal static unsafe void dxi(ATL.lb.CNode* c)
    {
        cqg((CProblemReport.CArchiveData.CArchiveDirectory*)((byte*)c + 8));
    }

    /// <summary>
    /// Assignment-style copy of an info item. The first 12 bytes are copied as three ints. The
    /// member at offset 12 is copied through btg with a bn source rather than a raw string. Returns
    /// the destination so calls can be chained, as dww does.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe HardwareInventory.CInfoItem* cfv(HardwareInventory.CInfoItem* c, HardwareInventory.CInfoItem* h)
    {
        *(int*)(c) = *(int*)(h);
        *(int*)((byte*)c + 4) = *(int*)((byte*)h + 4);
        *(int*)((byte*)c + 8) = *(int*)((byte*)h + 8);
        btg((ATL.bn*)((byte*)c + 12), (ATL.bn*)((byte*)h + 12));
        return c;
    }

    /// <summary>
    /// A drive data record begins with a bn, and only that member is released here.
    /// </summary>
    internal static unsafe void dxn(CProblemReport.CSystemData.CDriveData* c)
    {
        bth((ATL.bn*)c);
    }

    /// <summary>
    /// Refills an empty free list. It allocates one block of 16-byte nodes, with the node count
    /// taken from offset 20. It then links every node onto the list head at offset 16.
    /// </summary>
    internal static unsafe void dxq(ATL.kd* c)
    {
        // Nothing happens while a free node is still available; the caller can always pop the head
        // after this returns.
        if (*(int*)((byte*)c + 16) == 0)
        {
            ATL.CAtlPlex* pNewKeys = null;
            ATL.kd.CNode* pNode;
            int i;
            // bpm chains the new block onto the block list at offset 12, so the whole block can be
            // released later in one call.
            pNewKeys = bpm((ATL.CAtlPlex**)((byte*)c + 12), (uint)(*(int*)((byte*)c + 20)), 16);
            // A failed allocation sends an error code to blx, and no nodes are linked.
            if (pNewKeys == null)
            {
                blx(unchecked((int)0x8007000e));
            }

            uint nBlockSize = (uint)(*(int*)((byte*)c + 20));
            // Nodes start 4 bytes past the block start. Example with 10 nodes: the last node is at
            // 10 * 16 - 12 = 148 = 4 + 9 * 16.
            pNode = (ATL.kd.CNode*)((byte*)pNewKeys + (int)(nBlockSize * 16u) - 12);
            i = (int)nBlockSize - 1;
            if (i >= 0)
            {
                // Walks from the last node back to the first, pushing each node onto the head.
                // Each node's link takes the old head, so the last node points at the previous
                // list, which was empty.
                do
                {
                    *(int*)(pNode) = *(int*)((byte*)c + 16);
                    *(int*)((byte*)c + 16) = (int)pNode;
                    // After the loop the head is the first node in the block, so nodes are handed
                    // out in address order.
                    pNode = (ATL.kd.CNode*)((byte*)pNode - 16);
                    i = i - 1;
                } while (i >= 0);
            }
        }
    }

    /// <summary>
    /// Recomputes two limits from the bucket count at offset 8. The upper limit at offset 24 is the
    /// factor at offset 20 times the bucket count. The lower limit at offset 28 is the factor at
    /// offset 16 times the bucket count. Both products truncate toward zero.
    /// </summary>
    internal static unsafe void dxt(ATL.ke* c)
    {
        uint m;
        // Reading the count as uint keeps large counts from going negative before the float
        // conversion.
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        // A lower limit under 17 is forced to 0, so a small table never drops below it. Example:
        // 100 buckets with factor 0.25 give 25, which is kept; 40 buckets give 10, which becomes
        // 0.
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Free-list refill like dxq, for kf nodes of 12 bytes. Example with 10 nodes: the last node is
    /// at 10 * 12 - 8 = 112 = 4 + 9 * 12.
    /// </summary>
    internal static unsafe void dxu(ATL.kf* c)
    {
        if (*(int*)((byte*)c + 16) == 0)
        {
            ATL.CAtlPlex* pNewKeys = null;
            ATL.kf.CNode* pNode;
            int i;
            pNewKeys = bpm((ATL.CAtlPlex**)((byte*)c + 12), (uint)(*(int*)((byte*)c + 20)), 12);
            if (pNewKeys == null)
            {
                blx(unchecked((int)0x8007000e));
            }

            uint nBlockSize = (uint)(*(int*)((byte*)c + 20));
            pNode = (ATL.kf.CNode*)((byte*)pNewKeys + (int)(nBlockSize * 12u) - 8);
            i = (int)nBlockSize - 1;
            if (i >= 0)
            {
                do
                {
                    *(int*)(pNode) = *(int*)((byte*)c + 16);
                    *(int*)((byte*)c + 16) = (int)pNode;
                    pNode = (ATL.kf.CNode*)((byte*)pNode - 12);
                    i = i - 1;
                } while (i >= 0);
            }
        }
    }

    /// <summary>
    /// Same limit computation as dxt, for ATL.kg.
    /// </summary>
    internal static unsafe void dxw(ATL.kg* c)
    {
        uint m;
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Same limit computation as dxt, for ATL.kj.
    /// </summary>
    internal static unsafe void dya(ATL.kj* c)
    {
        uint m;
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Free-list refill for kk nodes of 12 bytes, with the same layout as dxu.
    /// </summary>
    internal static unsafe void dyb(ATL.kk* c)
    {
        if (*(int*)((byte*)c + 16) == 0)
        {
            ATL.CAtlPlex* pNewKeys = null;
            ATL.kk.CNode* pNode;
            int i;
            pNewKeys = bpm((ATL.CAtlPlex**)((byte*)c + 12), (uint)(*(int*)((byte*)c + 20)), 12);
            if (pNewKeys == null)
            {
                blx(unchecked((int)0x8007000e));
            }

            uint nBlockSize = (uint)(*(int*)((byte*)c + 20));
            pNode = (ATL.kk.CNode*)((byte*)pNewKeys + (int)(nBlockSize * 12u) - 8);
            i = (int)nBlockSize - 1;
            if (i >= 0)
            {
                do
                {
                    *(int*)(pNode) = *(int*)((byte*)c + 16);
                    *(int*)((byte*)c + 16) = (int)pNode;
                    pNode = (ATL.kk.CNode*)((byte*)pNode - 12);
                    i = i - 1;
                } while (i >= 0);
            }
        }
    }

    /// <summary>
    /// Bounds-checked element access. It returns the data pointer at offset 0 plus iElement * 24.
    /// Example: index 2 is 48 bytes in. An index equal to or above the count at offset 4 goes to
    /// blx with an error code.
    /// </summary>
    internal static unsafe CentralServer.CStorageDirectoryData* ehj(ATL.kn* c, uint iElement)
    {
        if (iElement >= (uint)(*(int*)((byte*)c + 4)))
        {
            blx(unchecked((int)0x80070057));
        }

        return (CentralServer.CStorageDirectoryData*)(*(int*)(c) + (int)(iElement * 24u));
    }

    /// <summary>
    /// Ensures capacity for nNewSize elements of 24 bytes and returns false only when allocation
    /// fails. The count at offset 4 is never changed; only the capacity at offset 8 is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dyc(ATL.kn* c, uint nNewSize)
    {
        uint nCurSize = (uint)(*(int*)((byte*)c + 8));
        // A request that the current capacity already covers succeeds without allocating.
        if (nNewSize <= nCurSize)
        {
            return true;
        }

        CentralServer.CStorageDirectoryData* pNewData;
        uint nBuildSize;
        void* m;

        uint pOldData = (uint)(*(int*)(c));

        // First allocation: the size is the larger of the grow-by value at offset 12 and nNewSize.
        // Example: a grow-by of 16 with a request of 5 allocates 16; a grow-by of 0 allocates 5.
        if (pOldData == 0)
        {
            nBuildSize = (uint)(*(int*)((byte*)c + 12));
            if (nBuildSize <= nNewSize)
            {
                nBuildSize = nNewSize;
            }

            // calloc zero-fills the buffer. If it fails, the stored pointer stays null and the
            // capacity is unchanged.
            m = calloc(nBuildSize, 24);
            *(int*)(c) = (int)m;

            if (m == null)
            {
                return false;
            }

            *(int*)((byte*)c + 8) = (int)nBuildSize;

            return true;
        }

        uint nGrowBy;
        // A grow-by of 0 means automatic growth: one eighth of the count, clamped to 4..1024.
        // Example: count 100 gives 12, count 20 gives 4, count 10000 gives 1024.
        if ((nGrowBy = (uint)(*(int*)((byte*)c + 12))) == 0)
        {
            uint i = (uint)(*(int*)((byte*)c + 4)) >> 3;
            nGrowBy = ((i < 4) ? 4 : ((i > 1024) ? 1024 : i));
        }

        // Allocates the larger of nNewSize and the current capacity plus grow-by. Example:
        // capacity 16 with grow-by 4 gives 20 for a request of 17 and 30 for a request of 30.
        uint nAllocSize = (nNewSize < nGrowBy + nCurSize) ? nGrowBy + nCurSize : nNewSize;

        pNewData = (CentralServer.CStorageDirectoryData*)calloc(nAllocSize, 24);

        // On failure the old buffer and capacity are left as they were, so the array stays usable.
        if (pNewData == null)
        {
            return false;
        }

        // Only the count elements at offset 4 are copied, as raw bytes through ean. The extra
        // capacity stays zeroed from calloc.
        ean(pNewData, (CentralServer.CStorageDirectoryData*)pOldData, (uint)(*(int*)((byte*)c + 4)));
        // The old buffer is freed only after the copy has finished.
        free(*(int*)(c));
        *(int*)(c) = (int)pNewData;

        *(int*)((byte*)c + 8) = (int)nAllocSize;

        return true;
    }

    /// <summary>
    /// Argument order is reversed for ebc: the storage data comes first, reinterpreted as km, then
    /// the variant as a variant array.
    /// </summary>
    internal static unsafe void dqn(ATL.CComVariant* vVariant, CentralServer.CStorageDirectoryData* Value)
    {
        ebc((km*)Value, (ATL.CComVariantArray*)vVariant);
    }

    /// <summary>
    /// Free-list refill for kp nodes of 24 bytes. With 10 nodes the last node is at 240 - 20 = 220
    /// = 4 + 9 * 24.
    /// </summary>
    internal static unsafe void dye(ATL.kp* c)
    {
        if (*(int*)((byte*)c + 16) == 0)
        {
            ATL.CAtlPlex* pNewKeys = null;
            ATL.kp.CNode* pNode;
            int i;
            pNewKeys = bpm((ATL.CAtlPlex**)((byte*)c + 12), (uint)(*(int*)((byte*)c + 20)), 24);
            if (pNewKeys == null)
            {
                blx(unchecked((int)0x8007000e));
            }

            uint nBlockSize = (uint)(*(int*)((byte*)c + 20));
            pNode = (ATL.kp.CNode*)((byte*)pNewKeys + (int)(nBlockSize * 24u) - 20);
            i = (int)nBlockSize - 1;
            if (i >= 0)
            {
                do
                {
                    *(int*)(pNode) = *(int*)((byte*)c + 16);
                    *(int*)((byte*)c + 16) = (int)pNode;
                    pNode = (ATL.kp.CNode*)((byte*)pNode - 24);
                    i = i - 1;
                } while (i >= 0);
            }
        }
    }

    /// <summary>
    /// Free-list refill for kq nodes of 40 bytes; the first node is still 4 bytes into the block.
    /// </summary>
    internal static unsafe void dyf(ATL.kq* c)
    {
        if (*(int*)((byte*)c + 16) == 0)
        {
            ATL.CAtlPlex* pNewKeys = null;
            ATL.kq.CNode* pNode;
            int i;
            pNewKeys = bpm((ATL.CAtlPlex**)((byte*)c + 12), (uint)(*(int*)((byte*)c + 20)), 40);
            if (pNewKeys == null)
            {
                blx(unchecked((int)0x8007000e));
            }

            uint nBlockSize = (uint)(*(int*)((byte*)c + 20));
            pNode = (ATL.kq.CNode*)((byte*)pNewKeys + (int)(nBlockSize * 40u) - 36);
            i = (int)nBlockSize - 1;
            if (i >= 0)
            {
                do
                {
                    *(int*)(pNode) = *(int*)((byte*)c + 16);
                    *(int*)((byte*)c + 16) = (int)pNode;
                    pNode = (ATL.kq.CNode*)((byte*)pNode - 40);
                    i = i - 1;
                } while (i >= 0);
            }
        }
    }

    /// <summary>
    /// Free-list refill for kr nodes of 12 bytes, the nodes dyi later returns.
    /// </summary>
    internal static unsafe void dyh(ATL.kr* c)
    {
        if (*(int*)((byte*)c + 16) == 0)
        {
            ATL.CAtlPlex* pNewKeys = null;
            ATL.kr.CNode* pNode;
            int i;
            pNewKeys = bpm((ATL.CAtlPlex**)((byte*)c + 12), (uint)(*(int*)((byte*)c + 20)), 12);
            if (pNewKeys == null)
            {
                blx(unchecked((int)0x8007000e));
            }

            uint nBlockSize = (uint)(*(int*)((byte*)c + 20));
            pNode = (ATL.kr.CNode*)((byte*)pNewKeys + (int)(nBlockSize * 12u) - 8);
            i = (int)nBlockSize - 1;
            if (i >= 0)
            {
                do
                {
                    *(int*)(pNode) = *(int*)((byte*)c + 16);
                    *(int*)((byte*)c + 16) = (int)pNode;
                    pNode = (ATL.kr.CNode*)((byte*)pNode - 12);
                    i = i - 1;
                } while (i >= 0);
            }
        }
    }

    /// <summary>
    /// Returns a node to kr's free list. The payload is destroyed first, and only then is the link
    /// at node offset 0 overwritten. The count at offset 8 is decremented, and when it reaches zero
    /// dqx resets the container.
    /// </summary>
    internal static unsafe void dyi(ATL.kr* c, ATL.kr.CNode* pNode)
    {
        ear(pNode);

        *(int*)(pNode) = *(int*)((byte*)c + 16);
        *(int*)((byte*)c + 16) = (int)pNode;
        *(int*)((byte*)c + 8) = unchecked(*(int*)((byte*)c + 8) + -1);

        if (*(int*)((byte*)c + 8) == 0)
        {
            dqx(c);
        }
    }

    /// <summary>
    /// Releases an owned buffer. The pointer at offset 0 and the count at offset 4 go to ebs, then
    /// the buffer is freed. A null buffer skips both steps.
    /// </summary>
    internal static unsafe void dyk(ATL.ks* c)
    {
        void* v = (void*)(*(int*)(c));

        if (v != null)
        {
            ebs((uint)v, (uint)(*(int*)((byte*)c + 4)));
            free(*(int*)(c));
        }
    }

    /// <summary>
    /// Same limit computation as dxt, for ATL.kt.
    /// </summary>
    internal static unsafe void dyn(ATL.kt* c)
    {
        uint m;
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Removes a node from a ku map. The pair is destroyed, the node is linked onto the free list
    /// at offset 44 through its word at offset 72, and the count at offset 4 drops. A null node
    /// sends an error code to blx.
    /// </summary>
    internal static unsafe void dys(ATL.ku* c, ATL.ku.CNode* pNode)
    {
        if (pNode == null)
        {
            blx(unchecked((int)0x80004005));
        }

        // Flag 0 tells eai to run the destructor without deleting, because the node's memory
        // belongs to a block and is reused from the free list.
        eai(pNode, 0);

        *(int*)((byte*)pNode + 72) = *(int*)((byte*)c + 44);
        *(int*)((byte*)c + 44) = (int)pNode;
        *(int*)((byte*)c + 4) = unchecked(*(int*)((byte*)c + 4) + -1);

        uint nY = (uint)(*(int*)((byte*)c + 4));

        // The lower limit at offset 28 comes from dyu. When the count falls below it and the word
        // at offset 32 is zero, dyq and dyp are applied with the new count.
        if (nY < (uint)(*(int*)((byte*)c + 28)))
        {
            if ((*(int*)((byte*)c + 32)) == 0)
            {
                dyp(c, dyq(c, nY));
            }
        }

        // An empty map goes through dyt, which drops the free list and the blocks behind it.
        if (*(int*)((byte*)c + 4) == 0)
        {
            dyt(c);
        }
    }

    /// <summary>
    /// The free-list head is cleared before bpn releases the block chain at offset 40, so no link
    /// into released memory survives.
    /// </summary>
    internal static unsafe void dyt(ATL.ku* c)
    {
        *(int*)((byte*)c + 44) = 0;

        uint iZero = (uint)(*(int*)((byte*)c + 40));
        if (iZero != 0)
        {
            bpn((uint)iZero);
            *(int*)((byte*)c + 40) = 0;
        }
    }

    /// <summary>
    /// Computes ku's limits at offsets 24 and 28; dys reads offset 28 as its lower limit.
    /// </summary>
    internal static unsafe void dyu(ATL.ku* c)
    {
        uint m;
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Free-list refill for kv nodes of 12 bytes.
    /// </summary>
    internal static unsafe void dyv(ATL.kv* c)
    {
        if (*(int*)((byte*)c + 16) == 0)
        {
            ATL.CAtlPlex* pNewKeys = null;
            ATL.kv.CNode* pNode;
            int i;
            pNewKeys = bpm((ATL.CAtlPlex**)((byte*)c + 12), (uint)(*(int*)((byte*)c + 20)), 12);
            if (pNewKeys == null)
            {
                blx(unchecked((int)0x8007000e));
            }

            uint nBlockSize = (uint)(*(int*)((byte*)c + 20));
            pNode = (ATL.kv.CNode*)((byte*)pNewKeys + (int)(nBlockSize * 12u) - 8);
            i = (int)nBlockSize - 1;
            if (i >= 0)
            {
                do
                {
                    *(int*)(pNode) = *(int*)((byte*)c + 16);
                    *(int*)((byte*)c + 16) = (int)pNode;
                    pNode = (ATL.kv.CNode*)((byte*)pNode - 12);
                    i = i - 1;
                } while (i >= 0);
            }
        }
    }

    /// <summary>
    /// Returns a kv node to the free list without running any payload destructor. drp is called
    /// when the count at offset 8 reaches zero.
    /// </summary>
    internal static unsafe void dyw(ATL.kv* c, ATL.kv.CNode* pNode)
    {
        *(int*)(pNode) = *(int*)((byte*)c + 16);
        *(int*)((byte*)c + 16) = (int)pNode;
        *(int*)((byte*)c + 8) = unchecked(*(int*)((byte*)c + 8) + -1);

        if (*(int*)((byte*)c + 8) == 0)
        {
            drp(c);
        }
    }

    /// <summary>
    /// Free-list refill for kw nodes of 48 bytes; with 10 nodes the last one is at 480 - 44 = 436.
    /// </summary>
    internal static unsafe void dyx(ATL.kw* c)
    {
        if (*(int*)((byte*)c + 16) == 0)
        {
            ATL.CAtlPlex* pNewKeys = null;
            ATL.kw.CNode* pNode;
            int i;
            pNewKeys = bpm((ATL.CAtlPlex**)((byte*)c + 12), (uint)(*(int*)((byte*)c + 20)), 48);
            if (pNewKeys == null)
            {
                blx(unchecked((int)0x8007000e));
            }

            uint nBlockSize = (uint)(*(int*)((byte*)c + 20));
            pNode = (ATL.kw.CNode*)((byte*)pNewKeys + (int)(nBlockSize * 48u) - 44);
            i = (int)nBlockSize - 1;
            if (i >= 0)
            {
                do
                {
                    *(int*)(pNode) = *(int*)((byte*)c + 16);
                    *(int*)((byte*)c + 16) = (int)pNode;
                    pNode = (ATL.kw.CNode*)((byte*)pNode - 48);
                    i = i - 1;
                } while (i >= 0);
            }
        }
    }

    /// <summary>
    /// Free-list refill for kx nodes of 16 bytes, with the same layout as dxq.
    /// </summary>
    internal static unsafe void dyy(ATL.kx* c)
    {
        if (*(int*)((byte*)c + 16) == 0)
        {
            ATL.CAtlPlex* pNewKeys = null;
            ATL.kx.CNode* pNode;
            int i;
            pNewKeys = bpm((ATL.CAtlPlex**)((byte*)c + 12), (uint)(*(int*)((byte*)c + 20)), 16);
            if (pNewKeys == null)
            {
                blx(unchecked((int)0x8007000e));
            }

            uint nBlockSize = (uint)(*(int*)((byte*)c + 20));
            pNode = (ATL.kx.CNode*)((byte*)pNewKeys + (int)(nBlockSize * 16u) - 12);
            i = (int)nBlockSize - 1;
            if (i >= 0)
            {
                do
                {
                    *(int*)(pNode) = *(int*)((byte*)c + 16);
                    *(int*)((byte*)c + 16) = (int)pNode;
                    pNode = (ATL.kx.CNode*)((byte*)pNode - 16);
                    i = i - 1;
                } while (i >= 0);
            }
        }
    }

    /// <summary>
    /// Free-list refill for ky nodes of 320 bytes. The large stride comes from the drive data
    /// payload.
    /// </summary>
    internal static unsafe void dyz(ATL.ky* c)
    {
        if (*(int*)((byte*)c + 16) == 0)
        {
            ATL.CAtlPlex* pNewKeys = null;
            ATL.ky.CNode* pNode;
            int i;
            pNewKeys = bpm((ATL.CAtlPlex**)((byte*)c + 12), (uint)(*(int*)((byte*)c + 20)), 320);
            if (pNewKeys == null)
            {
                blx(unchecked((int)0x8007000e));
            }

            uint nBlockSize = (uint)(*(int*)((byte*)c + 20));
            pNode = (ATL.ky.CNode*)((byte*)pNewKeys + (int)(nBlockSize * 320u) - 316);
            i = (int)nBlockSize - 1;
            if (i >= 0)
            {
                do
                {
                    *(int*)(pNode) = *(int*)((byte*)c + 16);
                    *(int*)((byte*)c + 16) = (int)pNode;
                    pNode = (ATL.ky.CNode*)((byte*)pNode - 320);
                    i = i - 1;
                } while (i >= 0);
            }
        }
    }

    /// <summary>
    /// Same limit computation as dxt, for ATL.kz.
    /// </summary>
    internal static unsafe void dzd(ATL.kz* c)
    {
        uint m;
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Free-list refill for lb nodes of 88 bytes; with 10 nodes the last one is at 880 - 84 = 796 =
    /// 4 + 9 * 88.
    /// </summary>
    internal static unsafe void dzf(ATL.lb* c)
    {
        if (*(int*)((byte*)c + 16) == 0)
        {
            ATL.CAtlPlex* pNewKeys = null;
            ATL.lb.CNode* pNode;
            int i;
            pNewKeys = bpm((ATL.CAtlPlex**)((byte*)c + 12), (uint)(*(int*)((byte*)c + 20)), 88);
            if (pNewKeys == null)
            {
                blx(unchecked((int)0x8007000e));
            }

            uint nBlockSize = (uint)(*(int*)((byte*)c + 20));
            pNode = (ATL.lb.CNode*)((byte*)pNewKeys + (int)(nBlockSize * 88u) - 84);
            i = (int)nBlockSize - 1;
            if (i >= 0)
            {
                do
                {
                    *(int*)(pNode) = *(int*)((byte*)c + 16);
                    *(int*)((byte*)c + 16) = (int)pNode;
                    pNode = (ATL.lb.CNode*)((byte*)pNode - 88);
                    i = i - 1;
                } while (i >= 0);
            }
        }
    }

    /// <summary>
    /// Same limit computation as dxt, for ATL.gn.
    /// </summary>
    internal static unsafe void dzj(ATL.gn* c)
    {
        uint m;
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Same limit computation as dxt, for ATL.lc.
    /// </summary>
    internal static unsafe void dzm(ATL.lc* c)
    {
        uint m;
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Same limit computation as dxt, for ATL.ld.
    /// </summary>
    internal static unsafe void dzq(ATL.ld* c)
    {
        uint m;
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Same growth rules as dyc, for 56-byte process stat records copied through eao. Example:
    /// count 40 with an automatic grow-by gives 5, so a capacity of 40 grows to 45.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dzr(ATL.le* c, uint nNewSize)
    {
        uint nCurSize = (uint)(*(int*)((byte*)c + 8));
        if (nNewSize <= nCurSize)
        {
            return true;
        }

        CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* pNewData;
        uint nBuildSize;
        void* m;

        uint pOldData = (uint)(*(int*)(c));

        if (pOldData == 0)
        {
            nBuildSize = (uint)(*(int*)((byte*)c + 12));
            if (nBuildSize <= nNewSize)
            {
                nBuildSize = nNewSize;
            }

            m = calloc(nBuildSize, 56);
            *(int*)(c) = (int)m;

            if (m == null)
            {
                return false;
            }

            *(int*)((byte*)c + 8) = (int)nBuildSize;

            return true;
        }

        uint nGrowBy;
        if ((nGrowBy = (uint)(*(int*)((byte*)c + 12))) == 0)
        {
            uint i = (uint)(*(int*)((byte*)c + 4)) >> 3;
            nGrowBy = ((i < 4) ? 4 : ((i > 1024) ? 1024 : i));
        }

        uint nAllocSize = (nNewSize < nGrowBy + nCurSize) ? nGrowBy + nCurSize : nNewSize;

        pNewData = (CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)calloc(nAllocSize, 56);

        if (pNewData == null)
        {
            return false;
        }

        eao(pNewData, (CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)pOldData, (uint)(*(int*)((byte*)c + 4)));
        free(*(int*)(c));
        *(int*)(c) = (int)pNewData;

        *(int*)((byte*)c + 8) = (int)nAllocSize;

        return true;
    }

    /// <summary>
    /// Removal for li maps, mirroring dys. Here the free-list link sits at node offset 8, and eaj
    /// destroys the bn at the node's start.
    /// </summary>
    internal static unsafe void dzy(ATL.li* c, ATL.li.CNode* pNode)
    {
        if (pNode == null)
        {
            blx(unchecked((int)0x80004005));
        }

        eaj(pNode);

        *(int*)((byte*)pNode + 8) = *(int*)((byte*)c + 44);
        *(int*)((byte*)c + 44) = (int)pNode;
        *(int*)((byte*)c + 4) = unchecked(*(int*)((byte*)c + 4) + -1);

        uint nY = (uint)(*(int*)((byte*)c + 4));

        // The li lower limit at offset 28 comes from eab; dzw and dzv run only while the word at
        // offset 32 is zero.
        if (nY < (uint)(*(int*)((byte*)c + 28)))
        {
            if ((*(int*)((byte*)c + 32)) == 0)
            {
                dzv(c, dzw(c, nY));
            }
        }

        if (*(int*)((byte*)c + 4) == 0)
        {
            dzz(c);
        }
    }

    /// <summary>
    /// Clears li's free-list head, then releases its block chain once, setting offset 40 to 0 so a
    /// second call does nothing.
    /// </summary>
    internal static unsafe void dzz(ATL.li* c)
    {
        *(int*)((byte*)c + 44) = 0;

        uint iZero = (uint)(*(int*)((byte*)c + 40));
        if (iZero != 0)
        {
            bpn((uint)iZero);
            *(int*)((byte*)c + 40) = 0;
        }
    }

    /// <summary>
    /// Computes li's limits, which dzy checks after each removal.
    /// </summary>
    internal static unsafe void eab(ATL.li* c)
    {
        uint m;
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Same limit computation as dxt, for ATL.lj.
    /// </summary>
    internal static unsafe void eae(ATL.lj* c)
    {
        uint m;
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Same limit computation as dxt, for ATL.lk.
    /// </summary>
    internal static unsafe void eah(ATL.lk* c)
    {
        uint m;
        float i = (float)(double)(uint)(*(int*)((byte*)c + 8));
        *(uint*)((byte*)c + 24) = (uint)((double)(*(float*)((byte*)c + 20)) * (double)i);
        m = (uint)((double)(*(float*)((byte*)c + 16)) * (double)i);
        *(int*)((byte*)c + 28) = (int)(m);
        if (m < 0x11u)
        {
            *(int*)((byte*)c + 28) = 0;
        }
    }

    /// <summary>
    /// Node destructor with a flag. eak always tears down the pair. Bit 0 of h also hands the
    /// memory to delete. The argument pointer is returned either way.
    /// </summary>
    internal static unsafe void* eai(ATL.ku.CNode* c, uint h)
    {
        eak((ATL.ku.CPair*)c);
        if ((h & 1) != 0)
        {
            delete((void*)c);
        }

        return (void*)c;
    }

    /// <summary>
    /// An li node begins with a bn, and bth releases only that member.
    /// </summary>
    internal static unsafe void eaj(ATL.li.CNode* c)
    {
        bth((ATL.bn*)c);
    }

    /// <summary>
    /// Destroys a ku pair's value 4 bytes in; the uint key in front of it, set by ebd, needs no
    /// cleanup.
    /// </summary>
    internal static unsafe void eak(ATL.ku.CPair* c)
    {
        eam((CRunningProcesses.CProcessData*)((byte*)c + 4));
    }

    /// <summary>
    /// Pair destructor for li, identical in effect to eaj because the bn sits at offset 0.
    /// </summary>
    internal static unsafe void eal(ATL.li.CPair* c)
    {
        bth((ATL.bn*)c);
    }

    /// <summary>
    /// Raw copy used by dyc: 24 bytes per storage directory record.
    /// </summary>
    internal static unsafe void ean(CentralServer.CStorageDirectoryData* pDest, CentralServer.CStorageDirectoryData* pSrc, uint nElements)
    {
        uint c = nElements * 24;
        bly(memmove_s((void*)pDest, c, (void*)pSrc, c));
    }

    /// <summary>
    /// Raw copy used by dzr: 56 bytes per process stat record.
    /// </summary>
    internal static unsafe void eao(CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* pDest, CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* pSrc, uint nElements)
    {
        uint c = nElements * 56;
        bly(memmove_s((void*)pDest, c, (void*)pSrc, c));
    }

    /// <summary>
    /// Reinterprets the gy as an hn, runs doc on it and returns the original pointer.
    /// </summary>
    internal static unsafe std.gy* dnw(std.gy* c)
    {
        doc((std.hn*)(c));
        return c;
    }

    /// <summary>
    /// Destroys a kr node's string payload at offset 8; dyi calls this before relinking the node.
    /// </summary>
    internal static unsafe void ear(ATL.kr.CNode* c)
    {
        bth((ATL.bn*)((byte*)c + 8));
    }

    /// <summary>
    /// Initializes a node with its 64-bit key at offset 0 and zeroes bytes 8 through 23. The hash
    /// goes at offset 28, and bytes 24 through 27 are left as they were.
    /// </summary>
    internal static unsafe ATL.gn.CNode* eav(ATL.gn.CNode* c, ulong key, uint nHash)
    {
        *(long*)(c) = (long)key;
        *(long*)((byte*)c + 8) = 0;
        *(long*)((byte*)c + 8 + 8) = 0;
        *(int*)((byte*)c + 28) = (int)nHash;
        return c;
    }

    /// <summary>
    /// Constructs a ku pair: the key goes in the first 4 bytes, and ebn default-constructs the
    /// process data 4 bytes in, which eak later destroys.
    /// </summary>
    internal static unsafe ATL.ku.CPair* ebd(ATL.ku.CPair* c, uint key)
    {
        *(uint*)c = key;

        ebn((CRunningProcesses.CProcessData*)((byte*)c + 4));
        return c;
    }
}

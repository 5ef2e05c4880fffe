/*
 * Growable arrays, hash maps and node lists are kept in raw memory here, and every field is read
 * or written at a fixed byte offset from the object pointer. Arrays hold the element buffer
 * address at 0, the count at 4, the capacity at 8 and a grow step at 12; the resize routines grow
 * capacity through a reserve routine that allocates a zeroed buffer, moves the old elements across
 * and frees the old buffer. Hash maps hold the bin table address at 0, the node count at 4, the
 * bin count at 8, three load factors at 12 to 20, the upper and lower rehash bounds at 24 and 28,
 * a counter at 32, the block size at 36, a block chain at 40 and a free-node chain at 44. Removing
 * a map node links it into the free chain, may shrink the bins, and releases the block chain once
 * the map is empty. Node lists use a count at 8 and a free chain at 16 in the same way, and a map
 * must be set up by one of the initializers before nodes are created.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Appends one 8-byte element and returns the index it was stored at. The capacity at offset 8
    /// is grown through dtx only when the count at offset 4 has reached it. For example, with count
    /// 3 and capacity 3 it asks for room for 4, writes at buffer + 24 and returns 3.
    /// </summary>
    internal static unsafe uint dmn(ATL.gl* array, ulong element)
    {
        // The count read before the append is both the write index and the return value.
        uint count = (uint)*(int*)((nint)array + 4);
        // dtx is asked for exactly one more slot than the current count; a false result sends an
        // error code to blx.
        if ((count >= (uint)*(int*)((nint)array + 8)) && !dtx(array, count + 1u))
        {
            blx(unchecked((int)0x8007000E));
        }
        // Element addresses are 32-bit values: the buffer address at offset 0 plus index times 8.
        ulong* slot = (ulong*)((int)(count * 8u) + *(int*)array);
        if (slot != null)
        {
            *(long*)slot = (long)element;
        }
        *(int*)((nint)array + 4) = *(int*)((nint)array + 4) + 1;
        // The count at offset 4 has already been raised by one, so the caller gets the index of
        // the new last element.
        return count;
    }

    /// <summary>
    /// Returns a pointer to element iElement of an 8-byte-element array after a bounds check
    /// against the count at offset 4; index 2 maps to buffer + 16.
    /// </summary>
    internal static unsafe ulong* dmo(ATL.gl* array, uint iElement)
    {
        // The check is unsigned, so any index at or past the count, including one that came from a
        // negative int, goes to blx.
        if (iElement >= (uint)*(int*)((nint)array + 4))
        {
            blx(unchecked((int)0x80070057));
        }
        // The pointer is computed the same way as in dmn, so an index returned by dmn can be
        // passed straight back here.
        return (ulong*)((int)(iElement * 8u) + *(int*)array);
    }

    /// <summary>
    /// Releases the element buffer of an 8-byte-element array without calling any per-element
    /// routine.
    /// </summary>
    internal static unsafe void dmp(ATL.gl* array)
    {
        // Only the buffer address is read; the count and capacity fields are left as they were.
        uint elements = (uint)*(int*)array;
        // A zero address means no buffer was ever allocated, so free is skipped.
        if (elements != 0u)
        {
            free((void*)elements);
        }
    }

    /// <summary>
    /// Fills in every field of an empty hash map from the given bin count, load factors and block
    /// size, then passes the factors on to dua; the same pointer is returned so the call can be
    /// chained.
    /// </summary>
    internal static unsafe ATL.li* dmq(ATL.li* map, uint nBins, float fOptimalLoad, float fLoThreshold, float fHiThreshold, uint nBlockSize)
    {
        *(int*)map = 0;
        *(int*)((nint)map + 4) = 0;
        *(int*)((nint)map + 8) = (int)nBins;
        *(float*)((nint)map + 12) = fOptimalLoad;
        *(float*)((nint)map + 16) = fLoThreshold;
        *(float*)((nint)map + 20) = fHiThreshold;
        *(int*)((nint)map + 24) = -1;
        *(int*)((nint)map + 28) = 0;
        *(int*)((nint)map + 32) = 0;
        *(int*)((nint)map + 36) = (int)nBlockSize;
        *(int*)((nint)map + 40) = 0;
        *(int*)((nint)map + 44) = 0;
        // Before this call the upper bound at offset 24 is -1, which reads as uint.MaxValue, and
        // the lower bound at 28 is 0. The counter at 32, the block chain at 40 and the free chain
        // at 44 all start at zero, and bins stay unallocated until the first node is created.
        dua(map, fOptimalLoad, fLoThreshold, fHiThreshold, false);
        // No bin table exists yet: offset 0 is zero and the bin count at offset 8 only records the
        // size to allocate later.
        return map;
    }

    /// <summary>
    /// Initializes a map of type lj with the same field layout and starting values as dmq, then
    /// hands the factors to due instead of dua.
    /// </summary>
    internal static unsafe ATL.lj* dmv(ATL.lj* map, uint nBins, float fOptimalLoad, float fLoThreshold, float fHiThreshold, uint nBlockSize)
    {
        *(int*)map = 0;
        *(int*)((nint)map + 4) = 0;
        *(int*)((nint)map + 8) = (int)nBins;
        *(float*)((nint)map + 12) = fOptimalLoad;
        *(float*)((nint)map + 16) = fLoThreshold;
        *(float*)((nint)map + 20) = fHiThreshold;
        *(int*)((nint)map + 24) = -1;
        *(int*)((nint)map + 28) = 0;
        *(int*)((nint)map + 32) = 0;
        *(int*)((nint)map + 36) = (int)nBlockSize;
        *(int*)((nint)map + 40) = 0;
        *(int*)((nint)map + 44) = 0;
        // due receives the factors with false as its last argument, the same way dmq passes them
        // to dua.
        due(map, fOptimalLoad, fLoThreshold, fHiThreshold, false);
        // The map starts empty: the bin table and node count are both zero.
        return map;
    }

    /// <summary>
    /// Steps an iteration position forward over an lj map and returns the address 8 bytes into the
    /// current node, where hg.CInputStream data is read from.
    /// </summary>
    internal static unsafe hg.CInputStream* dna(ATL.lj* map, __POSITION** pos)
    {
        // The position value is the address of the current node itself.
        ATL.lj.CNode* node;
        // The position is read as a 32-bit value from the slot the caller passed in.
        uint position = (uint)*(int*)pos;
        // A zero position means iteration has already ended; an error code is sent to blx instead
        // of reading a node.
        if (position == 0u)
        {
            blx(unchecked((int)0x80004005));
        }
        // The nonzero position is used directly as the node address.
        node = (ATL.lj.CNode*)position;
        *(int*)pos = duk(map, node);
        // The next position from duk is written back before returning, so the caller's position
        // already points past the node whose data is returned.
        return (hg.CInputStream*)((nint)node + 8);
    }

    /// <summary>
    /// Unpacks a data buffer into its address at offset 0 and its value at offset 8 and forwards
    /// them, together with Data, to the three-argument dnd.
    /// </summary>
    internal static unsafe void dnd(DataHelpers.CDataBuffer* DataBuffer, LicenseHelpers.CSimpleLicenseData* Data)
    {
        // Only these two fields of the buffer are read.
        dnd(*(int*)DataBuffer, (uint)*(int*)((nint)DataBuffer + 8), Data);
    }

    /// <summary>
    /// Initializes a map of type lk with the same layout and starting values as dmq, then hands the
    /// factors to dum.
    /// </summary>
    internal static unsafe ATL.lk* dne(ATL.lk* map, uint nBins, float fOptimalLoad, float fLoThreshold, float fHiThreshold, uint nBlockSize)
    {
        *(int*)map = 0;
        *(int*)((nint)map + 4) = 0;
        *(int*)((nint)map + 8) = (int)nBins;
        *(float*)((nint)map + 12) = fOptimalLoad;
        *(float*)((nint)map + 16) = fLoThreshold;
        *(float*)((nint)map + 20) = fHiThreshold;
        *(int*)((nint)map + 24) = -1;
        *(int*)((nint)map + 28) = 0;
        *(int*)((nint)map + 32) = 0;
        *(int*)((nint)map + 36) = (int)nBlockSize;
        *(int*)((nint)map + 40) = 0;
        *(int*)((nint)map + 44) = 0;
        // dum gets false as its last argument, matching dmq and dmv.
        dum(map, fOptimalLoad, fLoThreshold, fHiThreshold, false);
        // Returns the map pointer it was given.
        return map;
    }

    /// <summary>
    /// Same position-stepping routine as dna, for lk maps; the next position comes from dus and the
    /// returned address is node + 8.
    /// </summary>
    internal static unsafe hm.CInputStream* dnj(ATL.lk* map, __POSITION** pos)
    {
        // As in dna, the position value is treated as the node address.
        ATL.lk.CNode* node;
        // The position is read as a 32-bit value from the caller's slot.
        uint position = (uint)*(int*)pos;
        // A zero position sends an error code to blx.
        if (position == 0u)
        {
            blx(unchecked((int)0x80004005));
        }
        // The nonzero position is cast directly to a node pointer.
        node = (ATL.lk.CNode*)position;
        *(int*)pos = dus(map, node);
        // The position slot has been advanced through dus before the node + 8 address is returned.
        return (hm.CInputStream*)((nint)node + 8);
    }

    /// <summary>
    /// Runs dov on the ll object viewed as an lq, passing 0 as the second argument.
    /// </summary>
    internal static unsafe void dns(ATL.ll* self)
    {
        dov((ATL.lq*)self, 0);
    }

    /// <summary>
    /// Forwards the lm object, viewed as an hy, to csv.
    /// </summary>
    internal static unsafe void dnt(ATL.lm* self)
    {
        csv((ATL.hy*)self);
    }

    /// <summary>
    /// Runs dow on the ln object viewed as an lr, passing 0 as the second argument.
    /// </summary>
    internal static unsafe void dnu(ATL.ln* self)
    {
        dow((ATL.lr*)self, 0);
    }

    /// <summary>
    /// Forwards the lo object, viewed as an hz, to csx.
    /// </summary>
    internal static unsafe void dnv(ATL.lo* self)
    {
        csx((ATL.hz*)self);
    }

    /// <summary>
    /// Assigns other into self by viewing both as std.hn and calling doc, then returns self so the
    /// assignments can be chained.
    /// </summary>
    [SpecialName]
    internal static unsafe std.gy* dnw(std.gy* self, std.gy* other)
    {
        // The reinterpreting casts assume std.gy starts with an std.hn layout.
        doc((std.hn*)self, (std.hn*)other);
        // Returning the target lets the result be used in a further assignment.
        return self;
    }

    /// <summary>
    /// Copies nElements 4-byte ATL.bn elements from pSrc into pDest one at a time through bti,
    /// going front to back.
    /// </summary>
    internal static unsafe void dnx(ATL.bn* pDest, ATL.bn* pSrc, uint nElements)
    {
        // Zero elements does nothing; the do-while loop below would otherwise run once.
        if (0u < nElements)
        {
            // Only the destination pointer moves; each source element is found from it by a fixed
            // byte distance.
            ATL.bn* dest = pDest;
            // For example, if pSrc is 40 bytes above pDest and nElements is 3, the pairs copied
            // are (d, d+40), (d+4, d+44) and (d+8, d+48).
            int offset = (int)((nint)pSrc - (nint)pDest);
            uint remaining = nElements;
            do
            {
                // bti receives the destination first and the source second.
                bti(dest, (ATL.bn*)(offset + (nint)dest));
                // The stride of 4 bytes is the element size this routine assumes for ATL.bn.
                dest = (ATL.bn*)((nint)dest + 4);
                remaining--;
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Attaches an ISAXAttributes pointer to the fw holder by viewing it as an fv and calling doo,
    /// then returns the holder.
    /// </summary>
    internal static unsafe ATL.fw* csw(ATL.fw* self, ISAXAttributes* lp)
    {
        // doo in turn forwards to dpb, so the pointer ends up stored through the hx view.
        doo((ATL.fv*)self, lp);
        return self;
    }

    /// <summary>
    /// Passes both device entries and a size of 8 bytes to bpr.
    /// </summary>
    internal static unsafe void dnz(_SystemHelper.CDeviceClass* Element1, _SystemHelper.CDeviceClass* Element2, int Parameter)
    {
        // The byte count matches the 8-byte CDeviceClass stride used by dqu, dqv and dqw.
        bpr((void*)Element1, (void*)Element2, 8u);
    }

    /// <summary>
    /// Element-wise copy for 8-byte std.gy elements, using the same fixed source-to-destination
    /// distance as dnx but assigning each pair through dos.
    /// </summary>
    internal static unsafe void doa(std.gy* pDest, std.gy* pSrc, uint nElements)
    {
        // With nElements 0 nothing is touched.
        if (0u < nElements)
        {
            std.gy* dest = pDest;
            // The byte distance between source and destination stays fixed for the whole loop.
            int offset = (int)((nint)pSrc - (nint)pDest);
            uint remaining = nElements;
            do
            {
                // dos copies both the ATL.ej part and the 4-byte field at offset 4 of the element.
                dos(dest, (std.gy*)(offset + (nint)dest));
                // The destination moves 8 bytes per element, matching std.gy's size as used in
                // dos.
                dest = (std.gy*)((nint)dest + 8);
                remaining--;
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Attaches an IMXAttributes pointer to an lm holder through the fy view and returns the holder
    /// for chaining.
    /// </summary>
    internal static unsafe ATL.lm* dol(ATL.lm* self, IMXAttributes* lp)
    {
        // The chain goes dop, then dpc through the hy view.
        dop((ATL.fy*)self, lp);
        return self;
    }

    /// <summary>
    /// Attaches an IMXWriter pointer to an lo holder through the fx view and returns the holder.
    /// </summary>
    internal static unsafe ATL.lo* don(ATL.lo* self, IMXWriter* lp)
    {
        // The chain goes doq, then dpd through the hz view.
        doq((ATL.fx*)self, lp);
        return self;
    }

    /// <summary>
    /// Viewing the fv holder as an hx, passes the ISAXAttributes pointer to dpb.
    /// </summary>
    internal static unsafe ATL.fv* doo(ATL.fv* self, ISAXAttributes* lp)
    {
        // The returned self is the same fv pointer, so csw can return its own argument.
        dpb((ATL.hx*)self, lp);
        return self;
    }

    /// <summary>
    /// Viewing the fy holder as an hy, passes the IMXAttributes pointer to dpc.
    /// </summary>
    internal static unsafe ATL.fy* dop(ATL.fy* self, IMXAttributes* lp)
    {
        // Returns self so dol can chain through it.
        dpc((ATL.hy*)self, lp);
        return self;
    }

    /// <summary>
    /// Viewing the fx holder as an hz, passes the IMXWriter pointer to dpd.
    /// </summary>
    internal static unsafe ATL.fx* doq(ATL.fx* self, IMXWriter* lp)
    {
        // Returns self unchanged.
        dpd((ATL.hz*)self, lp);
        return self;
    }

    /// <summary>
    /// Assigns one std.gy to another: the leading ATL.ej part goes through bwa, and the 4-byte
    /// field at offset 4 is copied directly.
    /// </summary>
    internal static unsafe std.gy* dos(std.gy* self, std.gy* _Right)
    {
        // The ej part is assigned first, so the plain field copy follows it.
        bwa((ATL.ej*)self, (ATL.ej*)_Right);
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        // Returning self lets dnw and doa use the result directly.
        return self;
    }

    /// <summary>
    /// Adds two uints and sends an error code to blx if the sum would pass uint.MaxValue.
    /// </summary>
    internal static uint dpe(uint tLeft, uint tRight)
    {
        // The sum stays 0 on the overflow path.
        uint sum = default;
        // Testing MaxValue - tLeft >= tRight checks the range without doing an addition that could
        // wrap. For example, 4294967290 + 10 fails because only 5 is left below the maximum, while
        // 4294967290 + 5 passes and gives uint.MaxValue.
        if ((uint.MaxValue - tLeft) >= tRight)
        {
            // Only reached when the result fits, so no wraparound happens here.
            sum = tLeft + tRight;
        }
        else
        {
            // The overflow case leaves sum at its default value.
            blx(unchecked((int)0x80070216));
        }
        // Returns the exact sum, or 0 after an overflow report.
        return sum;
    }

    /// <summary>
    /// Puts a node of a kd list back on the list's free chain and lowers the node count.
    /// </summary>
    internal static unsafe void dpg(ATL.kd* map, ATL.kd.CNode* pNode)
    {
        // dwr gets the node before its first word is reused as the free-chain link.
        dwr(pNode);
        *(int*)pNode = *(int*)((nint)map + 16);
        *(int*)((nint)map + 16) = (int)(nuint)pNode;
        *(int*)((nint)map + 8) = *(int*)((nint)map + 8) + -1;
        // When the count at offset 8 reaches zero, the whole list is handed to dfq.
        if (*(int*)((nint)map + 8) == 0)
        {
            // This runs only when the last node has just been released.
            dfq(map);
        }
    }

    /// <summary>
    /// Stores new load factors in a ke map, has dxt work from them, and, if asked, rehashes at once
    /// when the count is outside the resulting bounds.
    /// </summary>
    internal static unsafe void dpi(ATL.ke* map, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)map + 12) = fOptimalLoad;
        *(float*)((nint)map + 16) = fLoThreshold;
        *(float*)((nint)map + 20) = fHiThreshold;
        // dxt is called after the three factors are written, so it sees the new values.
        dxt(map);
        // With bRehashNow false only the factors and bounds change and the bins are left as they
        // are.
        if (bRehashNow)
        {
            // The current node count is compared against the upper bound at offset 24 and the
            // lower bound at offset 28.
            uint count = (uint)*(int*)((nint)map + 4);
            // Both bounds are compared as unsigned, so an upper bound of -1 can never be exceeded.
            if ((count > (uint)*(int*)((nint)map + 24)) || (count < (uint)*(int*)((nint)map + 28)))
            {
                // dpj picks a bin count for the current node count, and dxr rebuilds the bins to
                // that size.
                dxr(map, dpj(map, count));
            }
        }
    }

    /// <summary>
    /// Releases a node from a ke map: it goes onto the free chain, the bins may shrink, and the
    /// block chain is dropped once the map is empty.
    /// </summary>
    internal static unsafe void dpk(ATL.ke* map, ATL.ke.CNode* pNode)
    {
        // A null node sends an error code to blx before any field is touched.
        if (pNode == null)
        {
            blx(unchecked((int)0x80004005));
        }
        // duv is applied to the node, with 0, before its offset-8 field is overwritten with the
        // free-chain link.
        duv(pNode, 0u);
        *(int*)((nint)pNode + 8) = *(int*)((nint)map + 44);
        *(int*)((nint)map + 44) = (int)(nuint)pNode;
        *(int*)((nint)map + 4) = *(int*)((nint)map + 4) + -1;
        // The count is re-read after the decrement, so shrinking is based on the count without
        // this node.
        uint count = (uint)*(int*)((nint)map + 4);
        // Shrinking is considered only when the count falls below the lower bound at offset 28.
        if (count < (uint)*(int*)((nint)map + 28))
        {
            // locked is 1 whenever the counter at offset 32 is nonzero.
            int locked;
            if (*(int*)((nint)map + 32) == 0)
            {
                locked = 0;
            }
            else
            {
                locked = 1;
            }
            // While that counter is nonzero no rehash happens, even below the lower bound.
            if ((byte)locked == 0)
            {
                // The map is rebuilt to the bin count dpj gives for the reduced count.
                dxr(map, dpj(map, count));
            }
        }
        // Once the last node is gone, dpl releases the node storage.
        if (*(int*)((nint)map + 4) == 0)
        {
            // Nodes already on the free chain live in that storage, so dpl also clears the chain.
            dpl(map);
        }
    }

    /// <summary>
    /// Empties a ke map's node storage: it clears the free chain at offset 44 and passes the block
    /// chain at offset 40 to bpn.
    /// </summary>
    internal static unsafe void dpl(ATL.ke* map)
    {
        *(int*)((nint)map + 44) = 0;
        // The block chain head is read as a 32-bit address.
        uint blocks = (uint)*(int*)((nint)map + 40);
        // A zero chain means no blocks were ever allocated, so bpn is not called.
        if (blocks != 0u)
        {
            // The chain field is zeroed right after, so a second call finds nothing to release.
            bpn(blocks);
            *(int*)((nint)map + 40) = 0;
        }
    }

    /// <summary>
    /// Creates a node in a ke map for key, bin and hash. If the map has no bins yet, they are first
    /// allocated through dph with the stored bin count.
    /// </summary>
    internal static unsafe ATL.ke.CNode* dpn(ATL.ke* map, char* key, uint iBin, uint nHash)
    {
        // The bin table at offset 0 is allocated lazily here rather than by the initializer; a
        // false result from dph sends an error code to blx.
        if ((*(int*)map == 0) && !dph(map, (uint)*(int*)((nint)map + 8), true))
        {
            blx(unchecked((int)0x8007000E));
        }
        // dxs builds and links the node using the caller's bin index and hash.
        return dxs(map, key, iBin, nHash);
    }

    /// <summary>
    /// Applies duw, with 0, to each of nElements 4-byte ATL.dh elements in order.
    /// </summary>
    internal static unsafe void dpq(ATL.dh* pElements, uint nElements)
    {
        // A zero count does nothing.
        if (0u < nElements)
        {
            ATL.dh* element = pElements;
            uint remaining = nElements;
            do
            {
                // Each element gets the same 0 argument.
                duw(element, 0u);
                // Moves to the next element, 4 bytes on.
                element = (ATL.dh*)((nint)element + 4);
                remaining = remaining - 1u;
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Steps a position over a kf list and returns the address 8 bytes into the current node.
    /// </summary>
    internal static unsafe ATL.bn* ehi(ATL.kf* map, __POSITION** pos)
    {
        // As in dna, the position value is the node address.
        ATL.kf.CNode* node;
        // The position is read from the caller's slot as a 32-bit value.
        uint position = (uint)*(int*)pos;
        // A zero position is reported through blx.
        if (position == 0u)
        {
            blx(unchecked((int)0x80004005));
        }
        // The nonzero position is taken as the node.
        node = (ATL.kf.CNode*)position;
        *(int*)pos = *(int*)node;
        // The next position is the node's first word, so the caller's slot already points past
        // this node.
        return (ATL.bn*)((nint)node + 8);
    }

    /// <summary>
    /// Returns a kf list node to the free chain at offset 16 and lowers the count at offset 8,
    /// calling dgf when the count reaches zero.
    /// </summary>
    internal static unsafe void dps(ATL.kf* map, ATL.kf.CNode* pNode)
    {
        // dwt gets the node before its first word becomes the free-chain link.
        dwt(pNode);
        *(int*)pNode = *(int*)((nint)map + 16);
        *(int*)((nint)map + 16) = (int)(nuint)pNode;
        *(int*)((nint)map + 8) = *(int*)((nint)map + 8) + -1;
        // A zero count means the last node has just been returned.
        if (*(int*)((nint)map + 8) == 0)
        {
            // dgf is the kf counterpart of dfq in dpg.
            dgf(map);
        }
    }

    /// <summary>
    /// Same factor update as dpi, for kg maps, recomputing through dxw and rehashing through dxv
    /// with a bin count from dpv.
    /// </summary>
    internal static unsafe void dpu(ATL.kg* map, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)map + 12) = fOptimalLoad;
        *(float*)((nint)map + 16) = fLoThreshold;
        *(float*)((nint)map + 20) = fHiThreshold;
        // The three factors are stored before dxw is called.
        dxw(map);
        // Nothing further happens when bRehashNow is false.
        if (bRehashNow)
        {
            // The count is tested against the bounds at offsets 24 and 28.
            uint count = (uint)*(int*)((nint)map + 4);
            // Unsigned comparisons, so -1 as the upper bound never triggers.
            if ((count > (uint)*(int*)((nint)map + 24)) || (count < (uint)*(int*)((nint)map + 28)))
            {
                // Rebuilds the bins to the size dpv returns for this count.
                dxv(map, dpv(map, count));
            }
        }
    }

    /// <summary>
    /// Releases a kg map node the same way dpk does for ke maps, except that the free-chain link is
    /// stored at node offset 24.
    /// </summary>
    internal static unsafe void dpw(ATL.kg* map, ATL.kg.CNode* pNode)
    {
        // A null node sends an error code to blx.
        if (pNode == null)
        {
            blx(unchecked((int)0x80004005));
        }
        // dux is applied to the node before its link field is reused.
        dux(pNode, 0u);
        *(int*)((nint)pNode + 24) = *(int*)((nint)map + 44);
        *(int*)((nint)map + 44) = (int)(nuint)pNode;
        *(int*)((nint)map + 4) = *(int*)((nint)map + 4) + -1;
        // This count already excludes the released node.
        uint count = (uint)*(int*)((nint)map + 4);
        // Shrinking is considered below the lower bound at offset 28.
        if (count < (uint)*(int*)((nint)map + 28))
        {
            // Nonzero at offset 32 blocks the rehash.
            int locked;
            if (*(int*)((nint)map + 32) == 0)
            {
                locked = 0;
            }
            else
            {
                locked = 1;
            }
            // Rehash runs only when the counter at offset 32 is zero.
            if ((byte)locked == 0)
            {
                // Rebuilds the bins to the size dpv gives for the new count.
                dxv(map, dpv(map, count));
            }
        }
        // An empty map releases its node storage through dpx.
        if (*(int*)((nint)map + 4) == 0)
        {
            // This also clears the free chain that was just extended.
            dpx(map);
        }
    }

    /// <summary>
    /// Clears the free chain of a kg map and releases its block chain through bpn.
    /// </summary>
    internal static unsafe void dpx(ATL.kg* map)
    {
        *(int*)((nint)map + 44) = 0;
        // The block chain head sits at offset 40.
        uint blocks = (uint)*(int*)((nint)map + 40);
        // Skipped when no blocks exist.
        if (blocks != 0u)
        {
            // The field is zeroed after bpn so the chain cannot be released twice.
            bpn(blocks);
            *(int*)((nint)map + 40) = 0;
        }
    }

    /// <summary>
    /// Applies duy, with 0, to each of nElements 16-byte CMXXMLWriter.CElement entries.
    /// </summary>
    internal static unsafe void dpy(CMXXMLWriter.CElement* pElements, uint nElements)
    {
        // A zero count leaves the elements untouched.
        if (0u < nElements)
        {
            CMXXMLWriter.CElement* element = pElements;
            uint remaining = nElements;
            do
            {
                // Same 0 argument for every element.
                duy(element, 0u);
                // The stride of 16 bytes matches the element size this routine assumes.
                element = (CMXXMLWriter.CElement*)((nint)element + 16);
                remaining = remaining - 1u;
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Factor update for kj maps: it recomputes through dya and, when asked and out of bounds,
    /// rehashes through dxx with a bin count from dqc.
    /// </summary>
    internal static unsafe void dqb(ATL.kj* map, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)map + 12) = fOptimalLoad;
        *(float*)((nint)map + 16) = fLoThreshold;
        *(float*)((nint)map + 20) = fHiThreshold;
        // dya runs after the new factors are stored.
        dya(map);
        // With false, the bins are not rebuilt here.
        if (bRehashNow)
        {
            // The count is compared with the upper and lower bounds.
            uint count = (uint)*(int*)((nint)map + 4);
            // As unsigned values, an upper bound of -1 is never exceeded.
            if ((count > (uint)*(int*)((nint)map + 24)) || (count < (uint)*(int*)((nint)map + 28)))
            {
                // Rebuilds to the bin count dqc returns.
                dxx(map, dqc(map, count));
            }
        }
    }

    /// <summary>
    /// Releases a kj map node with its free-chain link at node offset 24, shrinking through dxx and
    /// dqc and emptying through dqe.
    /// </summary>
    internal static unsafe void dqd(ATL.kj* map, ATL.kj.CNode* pNode)
    {
        // A null node sends an error code to blx.
        if (pNode == null)
        {
            blx(unchecked((int)0x80004005));
        }
        // duz is applied to the node before the link is written.
        duz(pNode, 0u);
        *(int*)((nint)pNode + 24) = *(int*)((nint)map + 44);
        *(int*)((nint)map + 44) = (int)(nuint)pNode;
        *(int*)((nint)map + 4) = *(int*)((nint)map + 4) + -1;
        // The count is re-read after the decrement.
        uint count = (uint)*(int*)((nint)map + 4);
        // Below the lower bound the map may shrink.
        if (count < (uint)*(int*)((nint)map + 28))
        {
            // The counter at offset 32 decides whether shrinking is allowed.
            int locked;
            if (*(int*)((nint)map + 32) == 0)
            {
                locked = 0;
            }
            else
            {
                locked = 1;
            }
            // Only a zero counter lets the rehash run.
            if ((byte)locked == 0)
            {
                // The new bin count comes from dqc for the reduced count.
                dxx(map, dqc(map, count));
            }
        }
        // The last node removed triggers dqe.
        if (*(int*)((nint)map + 4) == 0)
        {
            // Releases all blocks and clears the free chain.
            dqe(map);
        }
    }

    /// <summary>
    /// Clears the free chain of a kj map and releases its block chain.
    /// </summary>
    internal static unsafe void dqe(ATL.kj* map)
    {
        *(int*)((nint)map + 44) = 0;
        // The block chain head is at offset 40.
        uint blocks = (uint)*(int*)((nint)map + 40);
        // Does nothing further if no blocks were allocated.
        if (blocks != 0u)
        {
            // The head is cleared after bpn.
            bpn(blocks);
            *(int*)((nint)map + 40) = 0;
        }
    }

    /// <summary>
    /// Creates a kj map node, first allocating bins through dqa with the stored bin count if offset
    /// 0 is still zero.
    /// </summary>
    internal static unsafe ATL.kj.CNode* dqg(ATL.kj* map, char* key, uint iBin, uint nHash)
    {
        // A false result from dqa sends an error code to blx.
        if ((*(int*)map == 0) && !dqa(map, (uint)*(int*)((nint)map + 8), true))
        {
            blx(unchecked((int)0x8007000E));
        }
        // dxy builds the node with the caller's key, bin and hash.
        return dxy(map, key, iBin, nHash);
    }

    /// <summary>
    /// Returns a kk list node to the free chain and calls dqh when the list count reaches zero.
    /// </summary>
    internal static unsafe void dqj(ATL.kk* map, ATL.kk.CNode* pNode)
    {
        // dwv gets the node before its first word is reused.
        dwv(pNode);
        *(int*)pNode = *(int*)((nint)map + 16);
        *(int*)((nint)map + 16) = (int)(nuint)pNode;
        *(int*)((nint)map + 8) = *(int*)((nint)map + 8) + -1;
        // Zero at offset 8 means no nodes remain in use.
        if (*(int*)((nint)map + 8) == 0)
        {
            // dqh handles the now-empty list.
            dqh(map);
        }
    }

    /// <summary>
    /// Sets the count of an array of 24-byte CStorageDirectoryData elements, growing storage when
    /// needed; returns false only if the reserve step fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dqk(ATL.kn* array, uint nNewSize, int nGrowBy)
    {
        // -1 keeps the stored grow step; any other value, including 0, replaces it.
        if (nGrowBy != -1)
        {
            *(int*)((nint)array + 12) = nGrowBy;
        }
        // count holds the old element count in the branches that compare against it.
        uint count;
        // A new size of zero releases everything instead of keeping capacity.
        if (nNewSize == 0u)
        {
            // The buffer address is read as a 32-bit value.
            uint elements = (uint)*(int*)array;
            // With a buffer present, every live element goes through dql before the buffer is
            // freed.
            if (elements != 0u)
            {
                // dql walks the old count from offset 4, so every element that was in use is
                // processed.
                dql((CentralServer.CStorageDirectoryData*)elements, (uint)*(int*)((nint)array + 4));
                free((void*)*(int*)array);
                *(int*)array = 0;
            }
            *(int*)((nint)array + 4) = 0;
            *(int*)((nint)array + 8) = 0;
        }
        else if (nNewSize <= (uint)*(int*)((nint)array + 8))
        {
            // This branch fits in the current capacity, so no allocation is needed.
            count = (uint)*(int*)((nint)array + 4);
            // Growing within capacity passes only the new tail to dyd.
            if (nNewSize > count)
            {
                // For example, going from count 2 to 5 passes buffer + 48 and 3 elements.
                dyd((int)(count * 24u) + *(int*)array, nNewSize - count);
            }
            else if (count > nNewSize)
            {
                // Shrinking passes the surplus to dql: from count 5 to 3 that is buffer + 72 and 2
                // elements.
                dql((CentralServer.CStorageDirectoryData*)((int)(nNewSize * 24u) + *(int*)array), count - nNewSize);
            }
            *(int*)((nint)array + 4) = (int)nNewSize;
        }
        else
        {
            // dyc has to provide capacity for nNewSize before any element is touched.
            if (!dyc(array, nNewSize))
            {
                // On failure the count and the existing elements are left as they were.
                return false;
            }
            // The count is read after the reserve step, which moved the old elements into the new
            // buffer.
            count = (uint)*(int*)((nint)array + 4);
            // Only the elements between the old count and nNewSize are passed to dyd.
            dyd((int)(count * 24u) + *(int*)array, nNewSize - count);
            *(int*)((nint)array + 4) = (int)nNewSize;
        }
        // Reached by every path except a failed reserve.
        return true;
    }

    /// <summary>
    /// Applies dva, with 0, to each of nElements 24-byte CStorageDirectoryData elements.
    /// </summary>
    internal static unsafe void dql(CentralServer.CStorageDirectoryData* pElements, uint nElements)
    {
        // A zero count does nothing.
        if (0u < nElements)
        {
            CentralServer.CStorageDirectoryData* element = pElements;
            uint remaining = nElements;
            do
            {
                // Each element receives the same 0 argument.
                dva(element, 0u);
                // Moves to the next element, 24 bytes on.
                element = (CentralServer.CStorageDirectoryData*)((nint)element + 24);
                --remaining;
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Makes sure an array of 4-byte elements has capacity for nNewSize, returning false only when
    /// allocation fails; it never shrinks.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dqp(ATL.ga* array, uint nNewSize)
    {
        // The new buffer is zeroed by calloc.
        void** newElements;
        uint newCapacity, eighth, growBy, initialCapacity, grownCapacity, clampedGrowBy;
        void* allocated;
        uint configuredGrowBy, oldElements;
        // Capacity is at offset 8; a request that already fits returns true straight away.
        uint capacity = (uint)*(int*)((nint)array + 8);
        if (nNewSize > capacity)
        {
            // A zero buffer address means this is the first allocation.
            oldElements = (uint)*(int*)array;
            if (oldElements == 0u)
            {
                // The first allocation is the larger of the grow step and the requested size, so a
                // grow step of 16 with a request of 3 allocates 16.
                configuredGrowBy = (uint)*(int*)((nint)array + 12);
                if (configuredGrowBy > nNewSize)
                {
                    initialCapacity = configuredGrowBy;
                }
                else
                {
                    initialCapacity = nNewSize;
                }
                // The result is stored before the null check, so a failed first allocation leaves
                // offset 0 at zero.
                allocated = calloc(initialCapacity, 4u);
                *(int*)array = (int)(nuint)allocated;
                if (allocated == null)
                {
                    // Capacity is not updated on this failure path.
                    return false;
                }
                *(int*)((nint)array + 8) = (int)initialCapacity;
            }
            else
            {
                // Later growth uses the stored grow step unless it is zero.
                growBy = (uint)*(int*)((nint)array + 12);
                if (growBy == 0u)
                {
                    // With no fixed step, one eighth of the current count is used.
                    eighth = (uint)*(int*)((nint)array + 4) >> 3;
                    // That eighth is kept between 4 and 1024: a count of 100 gives 12, while a
                    // count of 20000 gives 2500, which is cut to 1024.
                    if (eighth < 4u)
                    {
                        clampedGrowBy = 4u;
                    }
                    else
                    {
                        int limited;
                        if (eighth > 1024u)
                        {
                            limited = 1024;
                        }
                        else
                        {
                            limited = (int)eighth;
                        }
                        clampedGrowBy = (uint)limited;
                    }
                    growBy = clampedGrowBy;
                }
                // The new capacity is the larger of capacity plus step and nNewSize: capacity 100,
                // step 12 and a request of 101 give 112.
                grownCapacity = growBy + capacity;
                if (nNewSize < grownCapacity)
                {
                    newCapacity = grownCapacity;
                }
                else
                {
                    newCapacity = nNewSize;
                }
                // Allocation happens before anything is released, so a failure leaves the old
                // buffer, count and capacity untouched.
                newElements = (void**)calloc(newCapacity, 4u);
                if (newElements == null)
                {
                    return false;
                }
                // dwh moves only the live count of elements from the old buffer into the new one.
                dwh(newElements, oldElements, (uint)*(int*)((nint)array + 4));
                // The old buffer is freed only after its contents have been moved.
                free((void*)*(int*)array);
                *(int*)array = (int)(nuint)newElements;
                *(int*)((nint)array + 8) = (int)newCapacity;
            }
        }
        // Also returned when no growth was needed.
        return true;
    }

    /// <summary>
    /// Returns a kp list node to the free chain at offset 16 and calls dhp once the count at offset
    /// 8 reaches zero.
    /// </summary>
    internal static unsafe void dqr(ATL.kp* map, ATL.kp.CNode* pNode)
    {
        // dwx gets the node before its first word becomes the free-chain link.
        dwx(pNode);
        *(int*)pNode = *(int*)((nint)map + 16);
        *(int*)((nint)map + 16) = (int)(nuint)pNode;
        *(int*)((nint)map + 8) = *(int*)((nint)map + 8) + -1;
        // Zero means the last node was just released.
        if (*(int*)((nint)map + 8) == 0)
        {
            // dhp handles the empty kp list.
            dhp(map);
        }
    }

    /// <summary>
    /// Returns a kq list node to the free chain and calls dhu once the count reaches zero.
    /// </summary>
    internal static unsafe void dqt(ATL.kq* map, ATL.kq.CNode* pNode)
    {
        // dwz gets the node before its link word is overwritten.
        dwz(pNode);
        *(int*)pNode = *(int*)((nint)map + 16);
        *(int*)((nint)map + 16) = (int)(nuint)pNode;
        *(int*)((nint)map + 8) = *(int*)((nint)map + 8) + -1;
        // Triggered only by the release of the last node.
        if (*(int*)((nint)map + 8) == 0)
        {
            // dhu handles the empty kq list.
            dhu(map);
        }
    }

    /// <summary>
    /// Sets the count of an array of 8-byte CDeviceClass elements: dyg handles elements that become
    /// live, dqw handles elements that are dropped, and dqv grows storage.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dqu(ATL.gf* array, uint nNewSize, int nGrowBy)
    {
        // -1 keeps the stored grow step.
        if (nGrowBy != -1)
        {
            *(int*)((nint)array + 12) = nGrowBy;
        }
        // Holds the old count in the resize branches.
        uint count;
        // Zero releases the buffer and resets count and capacity.
        if (nNewSize == 0u)
        {
            // The buffer address is read as a 32-bit value.
            uint elements = (uint)*(int*)array;
            if (elements != 0u)
            {
                // Every live element goes through dqw before free.
                dqw((_SystemHelper.CDeviceClass*)elements, (uint)*(int*)((nint)array + 4));
                free((void*)*(int*)array);
                *(int*)array = 0;
            }
            *(int*)((nint)array + 4) = 0;
            *(int*)((nint)array + 8) = 0;
        }
        else if (nNewSize <= (uint)*(int*)((nint)array + 8))
        {
            // The new size fits in the current capacity.
            count = (uint)*(int*)((nint)array + 4);
            // Growth passes the new tail to dyg.
            if (nNewSize > count)
            {
                // From count 2 to 4 that is buffer + 16 and 2 elements.
                dyg((int)(count * 8u) + *(int*)array, nNewSize - count);
            }
            else if (count > nNewSize)
            {
                // Shrinking passes the surplus to dqw, starting at nNewSize times 8.
                dqw((_SystemHelper.CDeviceClass*)((int)(nNewSize * 8u) + *(int*)array), count - nNewSize);
            }
            *(int*)((nint)array + 4) = (int)nNewSize;
        }
        else
        {
            // Capacity comes from dqv before any element is touched.
            if (!dqv(array, nNewSize))
            {
                // A failed reserve leaves the array unchanged.
                return false;
            }
            // Re-read after the reserve step has moved the elements.
            count = (uint)*(int*)((nint)array + 4);
            // Only the new tail is passed to dyg.
            dyg((int)(count * 8u) + *(int*)array, nNewSize - count);
            *(int*)((nint)array + 4) = (int)nNewSize;
        }
        // False is returned only by the failed-reserve path.
        return true;
    }

    /// <summary>
    /// Reserve step for 8-byte CDeviceClass arrays, using the same capacity rules as dqp and moving
    /// elements through dwi.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dqv(ATL.gf* array, uint nNewSize)
    {
        // The new buffer is zeroed by calloc.
        _SystemHelper.CDeviceClass* newElements;
        uint newCapacity, eighth, growBy, initialCapacity, grownCapacity, clampedGrowBy;
        void* allocated;
        uint configuredGrowBy, oldElements;
        // A request within capacity returns true without allocating.
        uint capacity = (uint)*(int*)((nint)array + 8);
        if (nNewSize > capacity)
        {
            // A zero buffer address selects the first-allocation path.
            oldElements = (uint)*(int*)array;
            if (oldElements == 0u)
            {
                // The first capacity is the larger of the grow step and the request.
                configuredGrowBy = (uint)*(int*)((nint)array + 12);
                if (configuredGrowBy > nNewSize)
                {
                    initialCapacity = configuredGrowBy;
                }
                else
                {
                    initialCapacity = nNewSize;
                }
                // A failed allocation leaves offset 0 at zero.
                allocated = calloc(initialCapacity, 8u);
                *(int*)array = (int)(nuint)allocated;
                if (allocated == null)
                {
                    // Capacity is left unchanged on failure.
                    return false;
                }
                *(int*)((nint)array + 8) = (int)initialCapacity;
            }
            else
            {
                // A zero grow step switches to the count-based step.
                growBy = (uint)*(int*)((nint)array + 12);
                if (growBy == 0u)
                {
                    // One eighth of the count, kept between 4 and 1024: a count of 40 gives 5.
                    eighth = (uint)*(int*)((nint)array + 4) >> 3;
                    if (eighth < 4u)
                    {
                        clampedGrowBy = 4u;
                    }
                    else
                    {
                        int limited;
                        if (eighth > 1024u)
                        {
                            limited = 1024;
                        }
                        else
                        {
                            limited = (int)eighth;
                        }
                        clampedGrowBy = (uint)limited;
                    }
                    growBy = clampedGrowBy;
                }
                // Capacity 40 with a step of 5 gives 45, unless nNewSize is larger.
                grownCapacity = growBy + capacity;
                if (nNewSize < grownCapacity)
                {
                    newCapacity = grownCapacity;
                }
                else
                {
                    newCapacity = nNewSize;
                }
                // Allocated before anything is released, so failure leaves the old state intact.
                newElements = (_SystemHelper.CDeviceClass*)calloc(newCapacity, 8u);
                if (newElements == null)
                {
                    return false;
                }
                // dwi moves the live elements into the new buffer.
                dwi(newElements, oldElements, (uint)*(int*)((nint)array + 4));
                // The old buffer is freed after the move.
                free((void*)*(int*)array);
                *(int*)array = (int)(nuint)newElements;
                *(int*)((nint)array + 8) = (int)newCapacity;
            }
        }
        // True whether or not growth was needed.
        return true;
    }

    /// <summary>
    /// Applies dvb, with 0, to each of nElements 8-byte CDeviceClass entries.
    /// </summary>
    internal static unsafe void dqw(_SystemHelper.CDeviceClass* pElements, uint nElements)
    {
        // A zero count does nothing.
        if (0u < nElements)
        {
            _SystemHelper.CDeviceClass* element = pElements;
            uint remaining = nElements;
            do
            {
                // Each entry gets the same 0 argument.
                dvb(element, 0u);
                // Moves to the next entry, 8 bytes on.
                element = (_SystemHelper.CDeviceClass*)((nint)element + 8);
                --remaining;
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Sets the count of an array of 4-byte CDevice pointers. Dropped slots get no per-element
    /// call, and new slots are prepared through dyj.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dqz(ATL.gg* array, uint nNewSize, int nGrowBy)
    {
        // -1 keeps the stored grow step.
        if (nGrowBy != -1)
        {
            *(int*)((nint)array + 12) = nGrowBy;
        }
        // Holds the old count in the resize branches.
        uint count;
        // Zero frees the buffer directly, with no per-element routine.
        if (nNewSize == 0u)
        {
            uint elements = (uint)*(int*)array;
            if (elements != 0u)
            {
                // Only the pointer slots are released, not whatever the slots point to.
                free((void*)elements);
                *(int*)array = 0;
            }
            *(int*)((nint)array + 4) = 0;
            *(int*)((nint)array + 8) = 0;
        }
        else if (nNewSize <= (uint)*(int*)((nint)array + 8))
        {
            // The new size fits in the current capacity.
            count = (uint)*(int*)((nint)array + 4);
            // Only growth touches elements; shrinking just lowers the count.
            if (nNewSize > count)
            {
                // For example, from count 3 to 6 dyj receives buffer + 12 and 3 slots.
                dyj((int)(count * 4u) + *(int*)array, nNewSize - count);
            }
            *(int*)((nint)array + 4) = (int)nNewSize;
        }
        else
        {
            // Capacity comes from dra when the request exceeds it.
            if (!dra(array, nNewSize))
            {
                // A failed reserve leaves the array unchanged.
                return false;
            }
            // Read after dra has moved the pointers into the new buffer.
            count = (uint)*(int*)((nint)array + 4);
            // Only the new slots are passed to dyj.
            dyj((int)(count * 4u) + *(int*)array, nNewSize - count);
            *(int*)((nint)array + 4) = (int)nNewSize;
        }
        // False only after a failed reserve.
        return true;
    }

    /// <summary>
    /// Reserve step for 4-byte CDevice pointer arrays, using the same rules as dqp and moving
    /// elements through dwj.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dra(ATL.gg* array, uint nNewSize)
    {
        // The new buffer is zeroed by calloc, so unused slots read as null.
        _SystemHelper.CDevice** newElements;
        uint newCapacity, eighth, growBy, initialCapacity, grownCapacity, clampedGrowBy;
        void* allocated;
        uint configuredGrowBy, oldElements;
        // Nothing is done when capacity already covers nNewSize.
        uint capacity = (uint)*(int*)((nint)array + 8);
        if (nNewSize > capacity)
        {
            // A zero buffer address selects the first-allocation path.
            oldElements = (uint)*(int*)array;
            if (oldElements == 0u)
            {
                // The first capacity is the larger of the grow step and the request.
                configuredGrowBy = (uint)*(int*)((nint)array + 12);
                if (configuredGrowBy > nNewSize)
                {
                    initialCapacity = configuredGrowBy;
                }
                else
                {
                    initialCapacity = nNewSize;
                }
                // A null result leaves offset 0 at zero.
                allocated = calloc(initialCapacity, 4u);
                *(int*)array = (int)(nuint)allocated;
                if (allocated == null)
                {
                    // Capacity is not updated on failure.
                    return false;
                }
                *(int*)((nint)array + 8) = (int)initialCapacity;
            }
            else
            {
                // A stored step of zero means a step derived from the count.
                growBy = (uint)*(int*)((nint)array + 12);
                if (growBy == 0u)
                {
                    // One eighth of the count, kept between 4 and 1024.
                    eighth = (uint)*(int*)((nint)array + 4) >> 3;
                    if (eighth < 4u)
                    {
                        clampedGrowBy = 4u;
                    }
                    else
                    {
                        int limited;
                        if (eighth > 1024u)
                        {
                            limited = 1024;
                        }
                        else
                        {
                            limited = (int)eighth;
                        }
                        clampedGrowBy = (uint)limited;
                    }
                    growBy = clampedGrowBy;
                }
                // The larger of capacity plus step and nNewSize.
                grownCapacity = growBy + capacity;
                if (nNewSize < grownCapacity)
                {
                    newCapacity = grownCapacity;
                }
                else
                {
                    newCapacity = nNewSize;
                }
                // Allocated before any release.
                newElements = (_SystemHelper.CDevice**)calloc(newCapacity, 4u);
                if (newElements == null)
                {
                    return false;
                }
                // dwj moves the live pointers across.
                dwj(newElements, oldElements, (uint)*(int*)((nint)array + 4));
                // The old buffer is freed only after the move.
                free((void*)*(int*)array);
                *(int*)array = (int)(nuint)newElements;
                *(int*)((nint)array + 8) = (int)newCapacity;
            }
        }
        // True on every non-failure path.
        return true;
    }

    /// <summary>
    /// Reserve step for arrays of 24-byte CStackEntry elements: 0x18 is that element size in both
    /// calloc calls, and elements are moved through dwk.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool drb(ATL.ks* array, uint nNewSize)
    {
        // The new buffer is zeroed by calloc.
        CRunningProcesses.CStackEntry* newElements;
        uint newCapacity, eighth, growBy, initialCapacity, grownCapacity, clampedGrowBy;
        void* allocated;
        uint configuredGrowBy, oldElements;
        // Returns true at once when the request fits.
        uint capacity = (uint)*(int*)((nint)array + 8);
        if (nNewSize > capacity)
        {
            // A zero buffer address selects the first-allocation path.
            oldElements = (uint)*(int*)array;
            if (oldElements == 0u)
            {
                // The first capacity is the larger of the grow step and the request.
                configuredGrowBy = (uint)*(int*)((nint)array + 12);
                if (configuredGrowBy > nNewSize)
                {
                    initialCapacity = configuredGrowBy;
                }
                else
                {
                    initialCapacity = nNewSize;
                }
                // 0x18 bytes per entry.
                allocated = calloc(initialCapacity, 0x18u);
                *(int*)array = (int)(nuint)allocated;
                if (allocated == null)
                {
                    // Capacity is unchanged on failure.
                    return false;
                }
                *(int*)((nint)array + 8) = (int)initialCapacity;
            }
            else
            {
                // A zero stored step means the count-based step.
                growBy = (uint)*(int*)((nint)array + 12);
                if (growBy == 0u)
                {
                    // One eighth of the count, kept between 4 and 1024: a count of 64 gives 8.
                    eighth = (uint)*(int*)((nint)array + 4) >> 3;
                    if (eighth < 4u)
                    {
                        clampedGrowBy = 4u;
                    }
                    else
                    {
                        int limited;
                        if (eighth > 1024u)
                        {
                            limited = 1024;
                        }
                        else
                        {
                            limited = (int)eighth;
                        }
                        clampedGrowBy = (uint)limited;
                    }
                    growBy = clampedGrowBy;
                }
                // Capacity 64 with a step of 8 gives 72 unless nNewSize is larger.
                grownCapacity = growBy + capacity;
                if (nNewSize < grownCapacity)
                {
                    newCapacity = grownCapacity;
                }
                else
                {
                    newCapacity = nNewSize;
                }
                // Allocated before releasing anything, so failure keeps the old buffer.
                newElements = (CRunningProcesses.CStackEntry*)calloc(newCapacity, 0x18u);
                if (newElements == null)
                {
                    return false;
                }
                // dwk moves the live entries.
                dwk(newElements, oldElements, (uint)*(int*)((nint)array + 4));
                // The old buffer is freed after the move.
                free((void*)*(int*)array);
                *(int*)array = (int)(nuint)newElements;
                *(int*)((nint)array + 8) = (int)newCapacity;
            }
        }
        // True unless an allocation failed.
        return true;
    }

    /// <summary>
    /// Releases a kt map node with its free-chain link at node offset 32, shrinking through dyl and
    /// drd and emptying through drf.
    /// </summary>
    internal static unsafe void dre(ATL.kt* map, ATL.kt.CNode* pNode)
    {
        // A null node sends an error code to blx.
        if (pNode == null)
        {
            blx(unchecked((int)0x80004005));
        }
        // dvc is applied to the node before its link field is reused.
        dvc(pNode, 0u);
        *(int*)((nint)pNode + 32) = *(int*)((nint)map + 44);
        *(int*)((nint)map + 44) = (int)(nuint)pNode;
        *(int*)((nint)map + 4) = *(int*)((nint)map + 4) + -1;
        // This count already excludes the released node.
        uint count = (uint)*(int*)((nint)map + 4);
        // Shrinking is considered only below the lower bound.
        if (count < (uint)*(int*)((nint)map + 28))
        {
            // A nonzero counter at offset 32 blocks the rehash.
            int locked;
            if (*(int*)((nint)map + 32) == 0)
            {
                locked = 0;
            }
            else
            {
                locked = 1;
            }
            // The rehash runs only with the counter at zero.
            if ((byte)locked == 0)
            {
                // drd picks the bin count and dyl rebuilds the bins.
                dyl(map, drd(map, count));
            }
        }
        // An empty map releases its storage through drf.
        if (*(int*)((nint)map + 4) == 0)
        {
            // Also clears the free chain just extended.
            drf(map);
        }
    }

    /// <summary>
    /// Clears the kt map's free chain and releases its block chain.
    /// </summary>
    internal static unsafe void drf(ATL.kt* map)
    {
        *(int*)((nint)map + 44) = 0;
        // The block chain head is at offset 40.
        uint blocks = (uint)*(int*)((nint)map + 40);
        // Skipped when no blocks exist.
        if (blocks != 0u)
        {
            // The head is cleared afterwards so a repeat call finds nothing.
            bpn(blocks);
            *(int*)((nint)map + 40) = 0;
        }
    }

    /// <summary>
    /// Creates a kt map node for a uint key, first allocating bins through drc if the table at
    /// offset 0 is still zero.
    /// </summary>
    internal static unsafe ATL.kt.CNode* drh(ATL.kt* map, uint key, uint iBin, uint nHash)
    {
        // A false result from drc sends an error code to blx.
        if ((*(int*)map == 0) && !drc(map, (uint)*(int*)((nint)map + 8), true))
        {
            blx(unchecked((int)0x8007000E));
        }
        // dym builds the node in the given bin with the given hash.
        return dym(map, key, iBin, nHash);
    }

    /// <summary>
    /// Factor update for ku maps: it recomputes through dyu and, when asked and out of bounds,
    /// rehashes through dyp with a bin count from dyq.
    /// </summary>
    internal static unsafe void drk(ATL.ku* map, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
    {
        *(float*)((nint)map + 12) = fOptimalLoad;
        *(float*)((nint)map + 16) = fLoThreshold;
        *(float*)((nint)map + 20) = fHiThreshold;
        // dyu runs after the factors are stored.
        dyu(map);
        // With false, only factors and bounds change.
        if (bRehashNow)
        {
            // The count is compared with the bounds at offsets 24 and 28.
            uint count = (uint)*(int*)((nint)map + 4);
            // Unsigned comparisons, so -1 as the upper bound never triggers.
            if ((count > (uint)*(int*)((nint)map + 24)) || (count < (uint)*(int*)((nint)map + 28)))
            {
                // Rebuilds to the bin count dyq returns.
                dyp(map, dyq(map, count));
            }
        }
    }

    /// <summary>
    /// Creates a ku map node, allocating bins through dyo with the stored bin count if none exist
    /// yet.
    /// </summary>
    internal static unsafe ATL.ku.CNode* drm(ATL.ku* map, uint key, uint iBin, uint nHash)
    {
        // A false result from dyo sends an error code to blx.
        if ((*(int*)map == 0) && !dyo(map, (uint)*(int*)((nint)map + 8), true))
        {
            blx(unchecked((int)0x8007000E));
        }
        // dyr builds the node.
        return dyr(map, key, iBin, nHash);
    }

    /// <summary>
    /// Returns a kw list node to the free chain and calls drr once the count reaches zero.
    /// </summary>
    internal static unsafe void drt(ATL.kw* map, ATL.kw.CNode* pNode)
    {
        // dxc gets the node before its first word is reused.
        dxc(pNode);
        *(int*)pNode = *(int*)((nint)map + 16);
        *(int*)((nint)map + 16) = (int)(nuint)pNode;
        *(int*)((nint)map + 8) = *(int*)((nint)map + 8) + -1;
        // Zero at offset 8 means the list has no live nodes.
        if (*(int*)((nint)map + 8) == 0)
        {
            // drr handles the empty kw list.
            drr(map);
        }
    }

    /// <summary>
    /// Returns a kx list node to the free chain and calls djn once the count reaches zero.
    /// </summary>
    internal static unsafe void drv(ATL.kx* map, ATL.kx.CNode* pNode)
    {
        // dxe gets the node before the link is written.
        dxe(pNode);
        *(int*)pNode = *(int*)((nint)map + 16);
        *(int*)((nint)map + 16) = (int)(nuint)pNode;
        *(int*)((nint)map + 8) = *(int*)((nint)map + 8) + -1;
        // Triggered only by the release of the last node.
        if (*(int*)((nint)map + 8) == 0)
        {
            // djn handles the empty kx list.
            djn(map);
        }
    }

    /// <summary>
    /// Returns a ky list node to the free chain and calls dju once the count reaches zero.
    /// </summary>
    internal static unsafe void drx(ATL.ky* map, ATL.ky.CNode* pNode)
    {
        // dxg gets the node before its link word is overwritten.
        dxg(pNode);
        *(int*)pNode = *(int*)((nint)map + 16);
        *(int*)((nint)map + 16) = (int)(nuint)pNode;
        *(int*)((nint)map + 8) = *(int*)((nint)map + 8) + -1;
        // Zero means the last node has just been released.
        if (*(int*)((nint)map + 8) == 0)
        {
            // dju handles the empty ky list.
            dju(map);
        }
    }
}

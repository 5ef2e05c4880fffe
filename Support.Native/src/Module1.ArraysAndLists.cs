/*
 * Implements the operations for a family of native containers laid out as raw memory at fixed byte
 * offsets: growable arrays, singly linked lists, and hash maps. Array headers keep a buffer
 * address at offset 0, an element count at 4, a capacity at 8 and a grow-by value at 12. List
 * headers start with a head node address, and each node begins with its successor's address, with
 * the element stored 8 bytes in. Append, index and position routines check bounds or null and call
 * blx with an error code when a check fails. Growth, per-element teardown and hash stepping are
 * handed to helpers such as dqp, dql and dro. Addresses are read and written as 32-bit ints
 * throughout.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1 {
    /// <summary>
    /// Teardown for a kn array: dql receives the buffer address and the current count, then the
    /// buffer is freed. An empty header with a zero buffer skips both steps. The header fields are
    /// left holding their old values, so the header must not be used again afterwards.
    /// </summary>
    internal static void dhf(ATL.kn* c) {
        uint data = (uint)*(int*)c;
        if (data != 0u) {
            dql(data, (uint)*(int*)((byte*)c + 4));
            free((void*)*(int*)c);
        }
    }

    /// <summary>
    /// Zeroes the four header words (buffer, count, capacity, grow-by), giving an empty array with
    /// no allocation, and returns the same pointer.
    /// </summary>
    internal static ATL.ko* dhg(ATL.ko* c) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Bounds-checked element address for 36-byte elements. For example, iElement 2 gives buffer +
    /// 72.
    /// </summary>
    internal static CentralServer.CBinaryData* dhh(ATL.ko* c, uint iElement) {
        // The comparison is unsigned, so a count of 0 sends every index to blx.
        if (iElement >= (uint)*(int*)((byte*)c + 4)) {
            blx(-2147024809);
        }
        return (CentralServer.CBinaryData*)(*(int*)c + (int)(iElement * 36u));
    }

    /// <summary>
    /// Same teardown pattern as dhf, with dqo receiving the buffer and count before it is freed.
    /// </summary>
    internal static void dhi(ATL.ko* c) {
        uint data = (uint)*(int*)c;
        if (data != 0u) {
            dqo(data, (uint)*(int*)((byte*)c + 4));
            free((void*)*(int*)c);
        }
    }

    internal static ATL.ga* dhj(ATL.ga* c) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Appends one pointer-sized value and returns its index, which is the count before the append.
    /// For example, with count 3 and capacity 3, dqp is asked for room for 4, the value lands at
    /// buffer + 12, the count becomes 4 and 3 is returned.
    /// </summary>
    internal static uint dhk(ATL.ga* c, void* element) {
        uint count = (uint)*(int*)((byte*)c + 4);
        // Growth is attempted only when the array is full. If dqp reports failure, blx is called
        // with an error code.
        if (count >= (uint)*(int*)((byte*)c + 8) && !dqp(c, count + 1u)) {
            blx(-2147024882);
        }
        // The slot address is read only after any growth, because dqp may move the buffer.
        void** slot = (void**)(*(int*)c + (int)(count * 4u));
        if (slot != null) {
            *slot = element;
        }
        *(int*)((byte*)c + 4) += 1;
        return count;
    }

    /// <summary>
    /// Frees the buffer only. The elements are plain pointers, and there is no per-element cleanup
    /// step before the free.
    /// </summary>
    internal static void dhl(ATL.ga* c) {
        uint data = (uint)*(int*)c;
        if (data != 0u) {
            free((void*)data);
        }
    }

    /// <summary>
    /// Reads exactly 4 bytes from the archive into val, treating the archive as a CByteStream. A
    /// zero result from cfr leads to blx with its own error code.
    /// </summary>
    internal static void dhm(SerializationHelpers.CBinaryDeserilizationArchive* c, uint* val) {
        if (cfr((CByteStream*)c, (byte*)val, 4u) == 0) {
            blx(-1593179951);
        }
    }

    /// <summary>
    /// Initialises a six-word list header. Head, tail, count and the two further words are zeroed,
    /// and the sixth word stores nBlockSize.
    /// </summary>
    internal static ATL.kp* dhn(ATL.kp* c, uint nBlockSize) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        *(int*)((byte*)c + 16) = 0;
        *(int*)((byte*)c + 20) = (int)nBlockSize;
        return c;
    }

    /// <summary>
    /// Returns the element of the node at *pos and advances *pos to that node's successor. After
    /// the last node, *pos becomes zero, which callers can use to end a loop.
    /// </summary>
    internal static HardwareInventory.CInfoItem* dhq(ATL.kp* c, __POSITION** pos) {
        // A zero position means the walk has already ended; that case is sent to blx.
        ATL.kp.CNode* node = (ATL.kp.CNode*)*(int*)pos;
        if (node == null) {
            blx(-2147467259);
        }
        *(int*)pos = *(int*)node;
        // The element sits 8 bytes into the node, after the link words.
        return (HardwareInventory.CInfoItem*)((byte*)node + 8);
    }

    /// <summary>
    /// Forwards directly to dhp with the same list.
    /// </summary>
    internal static void dhr(ATL.kp* c) {
        dhp(c);
    }

    /// <summary>
    /// Same six-word list initialisation as dhn, for the kq list type.
    /// </summary>
    internal static ATL.kq* dhs(ATL.kq* c, uint nBlockSize) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        *(int*)((byte*)c + 16) = 0;
        *(int*)((byte*)c + 20) = (int)nBlockSize;
        return c;
    }

    /// <summary>
    /// Same step-and-return walk as dhq, yielding CDevice elements stored 8 bytes into each node.
    /// </summary>
    internal static _SystemHelper.CDevice* dhv(ATL.kq* c, __POSITION** pos) {
        ATL.kq.CNode* node = (ATL.kq.CNode*)*(int*)pos;
        if (node == null) {
            blx(-2147467259);
        }
        *(int*)pos = *(int*)node;
        return (_SystemHelper.CDevice*)((byte*)node + 8);
    }

    /// <summary>
    /// Zeroes the four header words of a gf array, leaving it empty with no buffer.
    /// </summary>
    internal static ATL.gf* dhw(ATL.gf* c) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Returns the element count stored at offset 4.
    /// </summary>
    internal static uint dhx(ATL.gf* c) {
        return (uint)*(int*)((byte*)c + 4);
    }

    /// <summary>
    /// Reports whether the count is zero. The U1 marshalling makes the bool cross as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dhy(ATL.gf* c) {
        return *(int*)((byte*)c + 4) == 0;
    }

    /// <summary>
    /// Appends a copy of element into the 8-byte slot after the last element and returns the new
    /// element's index.
    /// </summary>
    internal static uint dhz(ATL.gf* c, _SystemHelper.CDeviceClass* element) {
        int* countPtr = (int*)((byte*)c + 4);
        uint count = (uint)*countPtr;
        if (count >= (uint)*(int*)((byte*)c + 8)) {
            // Runs only when count has reached capacity. dqv is asked for room for one more
            // element.
            bool grown = dqv(c, count + 1u);
            if (!grown) {
                blx(-2147024882);
            }
        }
        // The slot is computed after any growth so that it points into the current buffer.
        _SystemHelper.CDeviceClass* slot = (_SystemHelper.CDeviceClass*)(*(int*)c + (int)(count * 8u));
        // The flag records whether cgr finished building the copy in place.
        bool constructed = false;
        try {
            if (slot != null) {
                cgr(slot, element);
            }
            constructed = true;
        } finally {
            // If cgr did not complete, the slot memory is passed to delete and the count is not
            // incremented, because the increment comes after the try block.
            if (!constructed) {
                delete((void*)slot, *(int*)c + (int)(count * 8u));
            }
        }
        *countPtr = *countPtr + 1;
        return count;
    }

    /// <summary>
    /// Indexed access with an unsigned bounds check. For example, element 3 lives at buffer + 24.
    /// </summary>
    internal static _SystemHelper.CDeviceClass* dia(ATL.gf* c, uint iElement) {
        if (iElement >= (uint)*(int*)((byte*)c + 4)) {
            blx(-2147024809);
        }
        return (_SystemHelper.CDeviceClass*)(*(int*)c + (int)(iElement * 8u));
    }

    /// <summary>
    /// Per-element teardown through dqw with the buffer and count, then the buffer is freed.
    /// Skipped when no buffer exists.
    /// </summary>
    internal static void dib(ATL.gf* c) {
        uint data = (uint)*(int*)c;
        if (data != 0u) {
            dqw(data, (uint)*(int*)((byte*)c + 4));
            free((void*)*(int*)c);
        }
    }

    /// <summary>
    /// Same six-word list initialisation, storing nBlockSize in the last word.
    /// </summary>
    internal static ATL.kr* dic(ATL.kr* c, uint nBlockSize) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        *(int*)((byte*)c + 16) = 0;
        *(int*)((byte*)c + 20) = (int)nBlockSize;
        return c;
    }

    /// <summary>
    /// Searches the kr list for a node whose stored string matches element, comparing them with
    /// cso. The search starts at the head, or just after posStartAfter when that is given. Returns
    /// the matching node as a position, or null if the chain ends first.
    /// </summary>
    internal static __POSITION* die(ATL.kr* c, char* element, __POSITION* posStartAfter) {
        ATL.kr.CNode* node;
        // A non-null start position is itself a node, so its first word is the successor where the
        // search resumes.
        if (posStartAfter == null) {
            node = (ATL.kr.CNode*)*(int*)c;
        } else {
            node = (ATL.kr.CNode*)*(int*)posStartAfter;
        }
        while (node != null) {
            // The node holds a string address 8 bytes in, and that address is what gets compared.
            if (cso((char*)*(int*)((byte*)node + 8), element)) {
                return (__POSITION*)node;
            }
            // Moves to the next node through the link word at offset 0.
            node = (ATL.kr.CNode*)*(int*)node;
        }
        return null;
    }

    /// <summary>
    /// Forwards to dqx.
    /// </summary>
    internal static void dif(ATL.kr* c) {
        dqx(c);
    }

    /// <summary>
    /// Zeroes the four header words of a gg array.
    /// </summary>
    internal static ATL.gg* dig(ATL.gg* c) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Returns the count at offset 4.
    /// </summary>
    internal static uint dih(ATL.gg* c) {
        return (uint)*(int*)((byte*)c + 4);
    }

    /// <summary>
    /// True when the count is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dii(ATL.gg* c) {
        return *(int*)((byte*)c + 4) == 0;
    }

    /// <summary>
    /// Returns the raw buffer address. It is zero after dig until the first growth, so callers must
    /// check the count first.
    /// </summary>
    internal static _SystemHelper.CDevice** dij(ATL.gg* c) {
        return (_SystemHelper.CDevice**)*(int*)c;
    }

    /// <summary>
    /// Appends the pointer that element refers to and returns its index. dra grows the buffer when
    /// count equals capacity.
    /// </summary>
    internal static uint dik(ATL.gg* c, _SystemHelper.CDevice** element) {
        uint count = (uint)*(int*)((byte*)c + 4);
        if (count >= (uint)*(int*)((byte*)c + 8) && !dra(c, count + 1u)) {
            blx(-2147024882);
        }
        _SystemHelper.CDevice** slot = (_SystemHelper.CDevice**)(*(int*)c + (int)(count * 4u));
        // The pointee is stored, not the element argument itself, so the array holds CDevice
        // pointers.
        if (slot != null) {
            *slot = *element;
        }
        *(int*)((byte*)c + 4) += 1;
        return count;
    }

    /// <summary>
    /// Bounds-checked access to 4-byte slots. For example, index 5 is at buffer + 20.
    /// </summary>
    internal static _SystemHelper.CDevice** dil(ATL.gg* c, uint iElement) {
        if (iElement >= (uint)*(int*)((byte*)c + 4)) {
            blx(-2147024809);
        }
        return (_SystemHelper.CDevice**)(*(int*)c + (int)(iElement * 4u));
    }

    /// <summary>
    /// Frees only the buffer. The CDevice objects the slots point to are not touched here.
    /// </summary>
    internal static void dim(ATL.gg* c) {
        uint data = (uint)*(int*)c;
        if (data != 0u) {
            free((void*)data);
        }
    }

    /// <summary>
    /// True when the ks array's count is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool din(ATL.ks* c) {
        return *(int*)((byte*)c + 4) == 0;
    }

    /// <summary>
    /// Copy-append of a 24-byte CStackEntry using chi. It follows the same grow, construct and
    /// roll-back pattern as dhz, with drb doing the growth.
    /// </summary>
    internal static uint dio(ATL.ks* c, CRunningProcesses.CStackEntry* element) {
        int* countPtr = (int*)((byte*)c + 4);
        uint count = (uint)*countPtr;
        if (count >= (uint)*(int*)((byte*)c + 8)) {
            bool grown = drb(c, count + 1u);
            if (!grown) {
                blx(-2147024882);
            }
        }
        // Slot offset is count × 24. For example, count 2 puts the new entry at buffer + 48.
        CRunningProcesses.CStackEntry* slot = (CRunningProcesses.CStackEntry*)(*(int*)c + (int)(count * 24u));
        bool constructed = false;
        try {
            if (slot != null) {
                chi(slot, element);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)slot, *(int*)c + (int)(count * 24u));
            }
        }
        *countPtr = *countPtr + 1;
        return count;
    }

    /// <summary>
    /// Bounds-checked access to 24-byte entries.
    /// </summary>
    internal static CRunningProcesses.CStackEntry* dip(ATL.ks* c, uint iElement) {
        if (iElement >= (uint)*(int*)((byte*)c + 4)) {
            blx(-2147024809);
        }
        return (CRunningProcesses.CStackEntry*)(*(int*)c + (int)(iElement * 24u));
    }

    /// <summary>
    /// Hash-map walk: takes the node at *pos, lets dri pick the next position, and returns the data
    /// stored 4 bytes into the node.
    /// </summary>
    internal static CRunningProcesses.CThreadData* dit(ATL.kt* c, __POSITION** pos) {
        ATL.kt.CNode* node = (ATL.kt.CNode*)*(int*)pos;
        if (node == null) {
            blx(-2147467259);
        }
        *pos = dri(c, node);
        // Map nodes keep the payload at offset 4, unlike list nodes, which use offset 8.
        return (CRunningProcesses.CThreadData*)((byte*)node + 4);
    }

    /// <summary>
    /// Lays out a 48-byte hash-map header. The bin count sits at 8, and the optimal, low and high
    /// load factors at 12, 16 and 20. Offset 24 is set to -1 and nBlockSize goes to offset 36; the
    /// remaining words are zeroed.
    /// </summary>
    internal static ATL.ku* diu(ATL.ku* c, uint nBins, float fOptimalLoad, float fLoThreshold, float fHiThreshold, uint nBlockSize) {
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
        // After the raw fields are written, the three load factors are passed to drk together with
        // false.
        drk(c, fOptimalLoad, fLoThreshold, fHiThreshold, false);
        return c;
    }

    /// <summary>
    /// Returns the CProcessData at node + 4 and advances *pos through dro. A zero position goes to
    /// blx.
    /// </summary>
    internal static CRunningProcesses.CProcessData* diz(ATL.ku* c, __POSITION** pos) {
        ATL.ku.CNode* node = (ATL.ku.CNode*)*(int*)pos;
        if (node == null) {
            blx(-2147467259);
        }
        *pos = dro(c, node);
        return (CRunningProcesses.CProcessData*)((byte*)node + 4);
    }

    /// <summary>
    /// Performs the same steps as diz on the same map type.
    /// </summary>
    internal static CRunningProcesses.CProcessData* ehk(ATL.ku* c, __POSITION** pos) {
        ATL.ku.CNode* node = (ATL.ku.CNode*)*(int*)pos;
        if (node == null) {
            blx(-2147467259);
        }
        *pos = dro(c, node);
        return (CRunningProcesses.CProcessData*)((byte*)node + 4);
    }

    /// <summary>
    /// Six-word list initialisation for kv.
    /// </summary>
    internal static ATL.kv* djb(ATL.kv* c, uint nBlockSize) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        *(int*)((byte*)c + 16) = 0;
        *(int*)((byte*)c + 20) = (int)nBlockSize;
        return c;
    }

    /// <summary>
    /// Linear search for an integer value, starting at the head or after posStartAfter. Returns the
    /// first matching node or null.
    /// </summary>
    internal static __POSITION* djd(ATL.kv* c, uint element, __POSITION* posStartAfter) {
        ATL.kv.CNode* node;
        if (posStartAfter == null) {
            node = (ATL.kv.CNode*)*(int*)c;
        } else {
            node = (ATL.kv.CNode*)*(int*)posStartAfter;
        }
        while (node != null) {
            // The stored value at node + 8 and the argument are compared as signed ints, which
            // gives the same result as comparing the unsigned values bit for bit.
            if (*(int*)((byte*)node + 8) == (int)element) {
                return (__POSITION*)node;
            }
            node = (ATL.kv.CNode*)*(int*)node;
        }
        return null;
    }

    /// <summary>
    /// Forwards to drp.
    /// </summary>
    internal static void dje(ATL.kv* c) {
        drp(c);
    }

    /// <summary>
    /// Six-word list initialisation for kw.
    /// </summary>
    internal static ATL.kw* djf(ATL.kw* c, uint nBlockSize) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        *(int*)((byte*)c + 16) = 0;
        *(int*)((byte*)c + 20) = (int)nBlockSize;
        return c;
    }

    /// <summary>
    /// Returns the head node as the starting position; zero means the list is empty.
    /// </summary>
    internal static __POSITION* djh(ATL.kw* c) {
        return (__POSITION*)*(int*)c;
    }

    /// <summary>
    /// Returns the attachment at the current node and moves *pos to the next node, or to zero at
    /// the tail.
    /// </summary>
    internal static CProblemReport.CAttachmentFile* dji(ATL.kw* c, __POSITION** pos) {
        ATL.kw.CNode* node = (ATL.kw.CNode*)*(int*)pos;
        if (node == null) {
            blx(-2147467259);
        }
        *(int*)pos = *(int*)node;
        return (CProblemReport.CAttachmentFile*)((byte*)node + 8);
    }

    /// <summary>
    /// Performs the same steps as dji.
    /// </summary>
    internal static CProblemReport.CAttachmentFile* ehl(ATL.kw* c, __POSITION** pos) {
        ATL.kw.CNode* node = (ATL.kw.CNode*)*(int*)pos;
        if (node == null) {
            blx(-2147467259);
        }
        *(int*)pos = *(int*)node;
        return (CProblemReport.CAttachmentFile*)((byte*)node + 8);
    }

    /// <summary>
    /// Returns the element of the node that pos names without moving it. Only a null pos is
    /// checked, not whether the node belongs to c.
    /// </summary>
    internal static CProblemReport.CAttachmentFile* djj(ATL.kw* c, __POSITION* pos) {
        if (pos == null) {
            blx(-2147467259);
        }
        return (CProblemReport.CAttachmentFile*)((byte*)pos + 8);
    }

    /// <summary>
    /// Performs the same steps as djj.
    /// </summary>
    internal static CProblemReport.CAttachmentFile* ehm(ATL.kw* c, __POSITION* pos) {
        if (pos == null) {
            blx(-2147467259);
        }
        return (CProblemReport.CAttachmentFile*)((byte*)pos + 8);
    }

    /// <summary>
    /// Six-word list initialisation for kx.
    /// </summary>
    internal static ATL.kx* djl(ATL.kx* c, uint nBlockSize) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        *(int*)((byte*)c + 16) = 0;
        *(int*)((byte*)c + 20) = (int)nBlockSize;
        return c;
    }

    /// <summary>
    /// Head position of the kx list, which is zero when the list is empty.
    /// </summary>
    internal static __POSITION* djo(ATL.kx* c) {
        return (__POSITION*)*(int*)c;
    }

    /// <summary>
    /// Returns the element of the current node and advances *pos, following the dhq pattern.
    /// </summary>
    internal static CProblemReport.CSystemData.CSystemFileData* djp(ATL.kx* c, __POSITION** pos) {
        ATL.kx.CNode* node = (ATL.kx.CNode*)*(int*)pos;
        if (node == null) {
            blx(-2147467259);
        }
        *(int*)pos = *(int*)node;
        return (CProblemReport.CSystemData.CSystemFileData*)((byte*)node + 8);
    }

    /// <summary>
    /// Reads the element at pos + 8; a null pos goes to blx.
    /// </summary>
    internal static CProblemReport.CSystemData.CSystemFileData* djq(ATL.kx* c, __POSITION* pos) {
        if (pos == null) {
            blx(-2147467259);
        }
        return (CProblemReport.CSystemData.CSystemFileData*)((byte*)pos + 8);
    }

    /// <summary>
    /// Forwards to djn.
    /// </summary>
    internal static void djr(ATL.kx* c) {
        djn(c);
    }

    /// <summary>
    /// Six-word list initialisation for ky.
    /// </summary>
    internal static ATL.ky* djs(ATL.ky* c, uint nBlockSize) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        *(int*)((byte*)c + 16) = 0;
        *(int*)((byte*)c + 20) = (int)nBlockSize;
        return c;
    }

    /// <summary>
    /// Head position of the ky list.
    /// </summary>
    internal static __POSITION* djv(ATL.ky* c) {
        return (__POSITION*)*(int*)c;
    }

    /// <summary>
    /// Returns the drive data of the current node and advances *pos along the link word.
    /// </summary>
    internal static CProblemReport.CSystemData.CDriveData* djw(ATL.ky* c, __POSITION** pos) {
        ATL.ky.CNode* node = (ATL.ky.CNode*)*(int*)pos;
        if (node == null) {
            blx(-2147467259);
        }
        *(int*)pos = *(int*)node;
        return (CProblemReport.CSystemData.CDriveData*)((byte*)node + 8);
    }

    /// <summary>
    /// Returns the element at a position without advancing it.
    /// </summary>
    internal static CProblemReport.CSystemData.CDriveData* djx(ATL.ky* c, __POSITION* pos) {
        if (pos == null) {
            blx(-2147467259);
        }
        return (CProblemReport.CSystemData.CDriveData*)((byte*)pos + 8);
    }

    /// <summary>
    /// Forwards to dju.
    /// </summary>
    internal static void djy(ATL.ky* c) {
        dju(c);
    }

    /// <summary>
    /// Same 48-byte map header layout as diu, for kz.
    /// </summary>
    internal static ATL.kz* djz(ATL.kz* c, uint nBins, float fOptimalLoad, float fLoThreshold, float fHiThreshold, uint nBlockSize) {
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
        // The load factors are passed on to dsa once the fields are in place.
        dsa(c, fOptimalLoad, fLoThreshold, fHiThreshold, false);
        return c;
    }

    /// <summary>
    /// Map walk for kz: dsg supplies the next position, and the payload is read at node + 4.
    /// </summary>
    internal static CProblemReport.CInstalledFilesData.CFileData* dke(ATL.kz* c, __POSITION** pos) {
        ATL.kz.CNode* node = (ATL.kz.CNode*)*(int*)pos;
        if (node == null) {
            blx(-2147467259);
        }
        *pos = dsg(c, node);
        return (CProblemReport.CInstalledFilesData.CFileData*)((byte*)node + 4);
    }

    /// <summary>
    /// Zeroes the la array header.
    /// </summary>
    internal static ATL.la* dkg(ATL.la* c) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Count of la elements.
    /// </summary>
    internal static uint dkh(ATL.la* c) {
        return (uint)*(int*)((byte*)c + 4);
    }

    /// <summary>
    /// Copy-appends an 8-byte std.gy through dnw, growing with dsi when full. If dnw does not
    /// finish, the slot goes to delete and the count stays unchanged.
    /// </summary>
    internal static uint dki(ATL.la* c, std.gy* element) {
        int* countPtr = (int*)((byte*)c + 4);
        uint count = (uint)*countPtr;
        if (count >= (uint)*(int*)((byte*)c + 8)) {
            bool grown = dsi(c, count + 1u);
            if (!grown) {
                blx(-2147024882);
            }
        }
        // Slot offset is count × 8, computed after any reallocation.
        std.gy* slot = (std.gy*)(*(int*)c + (int)(count * 8u));
        bool constructed = false;
        try {
            if (slot != null) {
                dnw(slot, element);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)slot, *(int*)c + (int)(count * 8u));
            }
        }
        *countPtr = *countPtr + 1;
        return count;
    }

    /// <summary>
    /// Appends every element of aSrc and returns the index of the first one appended. For example,
    /// with this count at 2 and a source count of 3, the elements are copied into slots 2 to 4 and
    /// 2 is returned.
    /// </summary>
    internal static uint dkj(ATL.la* c, ATL.la* aSrc) {
        uint count = (uint)*(int*)((byte*)c + 4);
        // The target size comes from dpe applied to the current count and the source count. dsh is
        // then asked to resize to that size, and a failure leads to blx.
        if (!dsh(c, dpe(count, (uint)*(int*)((byte*)aSrc + 4)), -1)) {
            blx(-2147024882);
        }
        // doa copies the source run into the slots starting at the old count. The old count is
        // captured before the resize changes it.
        doa((std.gy*)(*(int*)c + (int)(count * 8u)), (std.gy*)*(int*)aSrc, (uint)*(int*)((byte*)aSrc + 4));
        return count;
    }

    /// <summary>
    /// Bounds-checked access to 8-byte std.gy slots.
    /// </summary>
    internal static std.gy* dkk(ATL.la* c, uint iElement) {
        if (iElement >= (uint)*(int*)((byte*)c + 4)) {
            blx(-2147024809);
        }
        return (std.gy*)(*(int*)c + (int)(iElement * 8u));
    }

    /// <summary>
    /// Teardown through dsj with the buffer and count, then the buffer is freed.
    /// </summary>
    internal static void dkl(ATL.la* c) {
        uint data = (uint)*(int*)c;
        if (data != 0u) {
            dsj(data, (uint)*(int*)((byte*)c + 4));
            free((void*)*(int*)c);
        }
    }

    /// <summary>
    /// Six-word list initialisation for lb.
    /// </summary>
    internal static ATL.lb* dkm(ATL.lb* c, uint nBlockSize) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        *(int*)((byte*)c + 16) = 0;
        *(int*)((byte*)c + 20) = (int)nBlockSize;
        return c;
    }

    /// <summary>
    /// Returns the archive directory of the current node and advances *pos.
    /// </summary>
    internal static CProblemReport.CArchiveData.CArchiveDirectory* dkp(ATL.lb* c, __POSITION** pos) {
        ATL.lb.CNode* node = (ATL.lb.CNode*)*(int*)pos;
        if (node == null) {
            blx(-2147467259);
        }
        *(int*)pos = *(int*)node;
        return (CProblemReport.CArchiveData.CArchiveDirectory*)((byte*)node + 8);
    }

    /// <summary>
    /// Returns the directory at pos without moving it.
    /// </summary>
    internal static CProblemReport.CArchiveData.CArchiveDirectory* dkq(ATL.lb* c, __POSITION* pos) {
        if (pos == null) {
            blx(-2147467259);
        }
        return (CProblemReport.CArchiveData.CArchiveDirectory*)((byte*)pos + 8);
    }

    /// <summary>
    /// Forwards to dko.
    /// </summary>
    internal static void dkr(ATL.lb* c) {
        dko(c);
    }

    /// <summary>
    /// Map header setup for gn, ending with the call to dso.
    /// </summary>
    internal static ATL.gn* dks(ATL.gn* c, uint nBins, float fOptimalLoad, float fLoThreshold, float fHiThreshold, uint nBlockSize) {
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
        dso(c, fOptimalLoad, fLoThreshold, fHiThreshold, false);
        return c;
    }

    /// <summary>
    /// Map header setup for lc, ending with the call to dsx.
    /// </summary>
    internal static ATL.lc* dkz(ATL.lc* c, uint nBins, float fOptimalLoad, float fLoThreshold, float fHiThreshold, uint nBlockSize) {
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
        dsx(c, fOptimalLoad, fLoThreshold, fHiThreshold, false);
        return c;
    }

    /// <summary>
    /// Map header setup for ld, ending with the call to dtg.
    /// </summary>
    internal static ATL.ld* dlg(ATL.ld* c, uint nBins, float fOptimalLoad, float fLoThreshold, float fHiThreshold, uint nBlockSize) {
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
        dtg(c, fOptimalLoad, fLoThreshold, fHiThreshold, false);
        return c;
    }

    /// <summary>
    /// Zeroes the le array header.
    /// </summary>
    internal static ATL.le* dln(ATL.le* c) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Count of le elements.
    /// </summary>
    internal static uint dlo(ATL.le* c) {
        return (uint)*(int*)((byte*)c + 4);
    }

    /// <summary>
    /// Adds one element by resizing through dtn to dpe(count, 1) and returns that new element's
    /// index. For example, a count of 4 returns 4 with the count now 5. The new slot is filled by
    /// dtn rather than copied from an argument.
    /// </summary>
    internal static uint dlp(ATL.le* c) {
        uint count = (uint)*(int*)((byte*)c + 4);
        if (!dtn(c, dpe(count, 1u), -1)) {
            blx(-2147024882);
        }
        return count;
    }

    /// <summary>
    /// Bounds-checked access to 56-byte entries. For example, index 2 is at buffer + 112.
    /// </summary>
    internal static CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* dlq(ATL.le* c, uint iElement) {
        if (iElement >= (uint)*(int*)((byte*)c + 4)) {
            blx(-2147024809);
        }
        return (CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)(*(int*)c + (int)(iElement * 56u));
    }

    /// <summary>
    /// Teardown through dto with the buffer and count, then the buffer is freed.
    /// </summary>
    internal static void dlr(ATL.le* c) {
        uint data = (uint)*(int*)c;
        if (data != 0u) {
            dto(data, (uint)*(int*)((byte*)c + 4));
            free((void*)*(int*)c);
        }
    }

    /// <summary>
    /// Zeroes the lf array header.
    /// </summary>
    internal static ATL.lf* dls(ATL.lf* c) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Copy-appends an 8-byte std.gu through crp, with dtp doing growth and the same roll-back if
    /// construction does not finish.
    /// </summary>
    internal static uint dlt(ATL.lf* c, std.gu* element) {
        int* countPtr = (int*)((byte*)c + 4);
        uint count = (uint)*countPtr;
        if (count >= (uint)*(int*)((byte*)c + 8)) {
            bool grown = dtp(c, count + 1u);
            if (!grown) {
                blx(-2147024882);
            }
        }
        std.gu* slot = (std.gu*)(*(int*)c + (int)(count * 8u));
        bool constructed = false;
        try {
            if (slot != null) {
                crp(slot, element);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)slot, *(int*)c + (int)(count * 8u));
            }
        }
        *countPtr = *countPtr + 1;
        return count;
    }

    /// <summary>
    /// Bounds-checked access to std.gu slots.
    /// </summary>
    internal static std.gu* dlu(ATL.lf* c, uint iElement) {
        if (iElement >= (uint)*(int*)((byte*)c + 4)) {
            blx(-2147024809);
        }
        return (std.gu*)(*(int*)c + (int)(iElement * 8u));
    }

    /// <summary>
    /// Performs the same steps as dlu.
    /// </summary>
    internal static std.gu* ehn(ATL.lf* c, uint iElement) {
        if (iElement >= (uint)*(int*)((byte*)c + 4)) {
            blx(-2147024809);
        }
        return (std.gu*)(*(int*)c + (int)(iElement * 8u));
    }

    /// <summary>
    /// Teardown through dtq with the buffer and count, then the buffer is freed.
    /// </summary>
    internal static void dlv(ATL.lf* c) {
        uint data = (uint)*(int*)c;
        if (data != 0u) {
            dtq(data, (uint)*(int*)((byte*)c + 4));
            free((void*)*(int*)c);
        }
    }

    /// <summary>
    /// Zeroes the lg array header.
    /// </summary>
    internal static ATL.lg* dlx(ATL.lg* c) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// True when the lg count is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dly(ATL.lg* c) {
        return *(int*)((byte*)c + 4) == 0;
    }

    /// <summary>
    /// Copy-appends a 604-byte CFileData through cjq, growing with dtr when count has reached
    /// capacity.
    /// </summary>
    internal static uint dlz(ATL.lg* c, CProblemReport.CInstalledFilesData.CFileData* element) {
        int* countPtr = (int*)((byte*)c + 4);
        uint count = (uint)*countPtr;
        if (count >= (uint)*(int*)((byte*)c + 8)) {
            bool grown = dtr(c, count + 1u);
            if (!grown) {
                blx(-2147024882);
            }
        }
        // Large stride: count 3 places the new record at buffer + 1812.
        CProblemReport.CInstalledFilesData.CFileData* slot = (CProblemReport.CInstalledFilesData.CFileData*)(*(int*)c + (int)(count * 604u));
        bool constructed = false;
        try {
            if (slot != null) {
                cjq(slot, element);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)slot, *(int*)c + (int)(count * 604u));
            }
        }
        *countPtr = *countPtr + 1;
        return count;
    }

    /// <summary>
    /// Bounds-checked access with a 604-byte stride.
    /// </summary>
    internal static CProblemReport.CInstalledFilesData.CFileData* dma(ATL.lg* c, uint iElement) {
        if (iElement >= (uint)*(int*)((byte*)c + 4)) {
            blx(-2147024809);
        }
        return (CProblemReport.CInstalledFilesData.CFileData*)(*(int*)c + (int)(iElement * 604u));
    }

    /// <summary>
    /// Teardown through dts with the buffer and count, then the buffer is freed.
    /// </summary>
    internal static void dmb(ATL.lg* c) {
        uint data = (uint)*(int*)c;
        if (data != 0u) {
            dts(data, (uint)*(int*)((byte*)c + 4));
            free((void*)*(int*)c);
        }
    }

    /// <summary>
    /// Zeroes the lh array header.
    /// </summary>
    internal static ATL.lh* dmf(ATL.lh* c) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Sets the element count to nNewSize and returns false only when the buffer cannot be grown.
    /// Any nGrowBy other than -1 is first stored at offset 12, so -1 leaves the previous grow-by in
    /// place.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool dmg(ATL.lh* c, uint nNewSize, int nGrowBy) {
        if (nGrowBy != -1) {
            *(int*)((byte*)c + 12) = nGrowBy;
        }
        uint count;
        // A size of zero frees the buffer and zeroes the address, the count and the capacity,
        // leaving the header as after dmf.
        if (nNewSize == 0u) {
            uint data = (uint)*(int*)c;
            if (data != 0u) {
                free((void*)data);
                *(int*)c = 0;
            }
            *(int*)((byte*)c + 4) = 0;
            *(int*)((byte*)c + 8) = 0;
        } else if (nNewSize <= (uint)*(int*)((byte*)c + 8)) {
            // Within capacity, only newly exposed slots are handed to dtu. For example, count 2,
            // capacity 8 and nNewSize 5 pass buffer + 8 and 3 slots. Shrinking just lowers the
            // count.
            count = (uint)*(int*)((byte*)c + 4);
            if (nNewSize > count) {
                dtu((hu*)(*(int*)c + (int)(count * 4u)), nNewSize - count);
            }
            *(int*)((byte*)c + 4) = (int)nNewSize;
        } else {
            // Beyond capacity, dtt must grow the buffer first. On failure the method returns false
            // with the count unchanged.
            if (!dtt(c, nNewSize)) {
                return false;
            }
            // The count is re-read after dtt, and the slots from it up to nNewSize go to dtu.
            count = (uint)*(int*)((byte*)c + 4);
            dtu((hu*)(*(int*)c + (int)(count * 4u)), nNewSize - count);
            *(int*)((byte*)c + 4) = (int)nNewSize;
        }
        return true;
    }

    /// <summary>
    /// Bounds-checked access to 4-byte hu slots.
    /// </summary>
    internal static hu* dmh(ATL.lh* c, uint iElement) {
        if (iElement >= (uint)*(int*)((byte*)c + 4)) {
            blx(-2147024809);
        }
        return (hu*)(*(int*)c + (int)(iElement * 4u));
    }

    /// <summary>
    /// Frees the buffer of an lh array without any per-element step.
    /// </summary>
    internal static void dmi(ATL.lh* c) {
        uint data = (uint)*(int*)c;
        if (data != 0u) {
            free((void*)data);
        }
    }

    /// <summary>
    /// Reinterprets c as std.hn and hands both values to dtv, then returns c so the call can be
    /// chained.
    /// </summary>
    internal static std.gy* dmk(std.gy* c, ATL.bn* _Val1, int* _Val2) {
        dtv((std.hn*)c, _Val1, _Val2);
        return c;
    }

    /// <summary>
    /// Zeroes the gl array header.
    /// </summary>
    internal static ATL.gl* dml(ATL.gl* c) {
        *(int*)c = 0;
        *(int*)((byte*)c + 4) = 0;
        *(int*)((byte*)c + 8) = 0;
        *(int*)((byte*)c + 12) = 0;
        return c;
    }

    /// <summary>
    /// Count of gl elements, read from offset 4.
    /// </summary>
    internal static uint dmm(ATL.gl* c) {
        return (uint)*(int*)((byte*)c + 4);
    }
}

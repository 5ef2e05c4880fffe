/*
 * Exposes the report classes' inline members as free functions that take the object address as
 * thisptr. Each one reads and writes fields at fixed byte offsets, with 32-bit pointers held as
 * ints, and most simply forward to other Module1 routines for construction, copying and teardown.
 * The longer routines do the real work: cae with caf grows a buffer of 4-byte elements, and cav
 * followed by caw runs an RC4 key schedule and keystream over a 258-byte state. Others map Base64
 * characters, walk map nodes to collect keys and names, and query drive and file state through
 * Win32. Failure codes are passed to blx, and the byte-stream helpers share a base pointer, size
 * and position at offsets 0, 4 and 8.
 */
using System;
using System.Runtime.Versioning;
using std;
using ATL;
using System.Security;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.Security.Permissions;

internal unsafe partial class Module1
{
	/// <summary>
	/// Makes room for nNewSize elements of 4 bytes. The layout is the data pointer at 0, the count
	/// at 4, the allocated capacity at 8 and the growth step at 12. It returns false only when
	/// calloc fails, and true when the capacity is already enough.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool cae(eq* thisptr, uint nNewSize)
	{
		uint nAllocSize = (uint)(*(int*)((long)thisptr + 8L));
		if (nNewSize > nAllocSize)
		{
			uint pOldData = (uint)(*(int*)thisptr);
			// With no buffer yet, the first allocation is the larger of the growth step and
			// nNewSize, so a step of 10 and a request of 3 allocate 10 elements.
			if (pOldData == 0)
			{
				uint nGrowBy = (uint)(*(int*)((long)thisptr + 12L));
				uint nElements;
				if (nGrowBy > nNewSize)
				{
					nElements = nGrowBy;
				}
				else
				{
					nElements = nNewSize;
				}
				void* pData = calloc(nElements, 4u);
				*(int*)thisptr = (int)pData;
				// The null result has already been stored at offset 0, so the buffer stays empty
				// and the capacity is left as it was.
				if (pData == null)
				{
					return false;
				}
				*(int*)((long)thisptr + 8L) = (int)nElements;
			}
			else
			{
				uint nGrowBy = (uint)(*(int*)((long)thisptr + 12L));
				// A zero step means an eighth of the current count, clamped to 4..1024. A count of
				// 40 gives 5, a count of 16 gives 4, and a count of 100000 gives 1024.
				if (nGrowBy == 0)
				{
					uint nEighth = (uint)(*(int*)((long)thisptr + 4L)) >> 3;
					if (nEighth < 4)
					{
						nGrowBy = 4u;
					}
					else
					{
						int nLimited;
						if (nEighth > 1024)
						{
							nLimited = 1024;
						}
						else
						{
							nLimited = (int)nEighth;
						}
						nGrowBy = (uint)nLimited;
					}
				}
				uint nTargetSize = nGrowBy + nAllocSize;
				uint nElements;
				// Capacity grows by at least the step. With capacity 40, step 5 and a request for
				// 41, the new size is 45. A request for 60 jumps straight to 60.
				if (nNewSize < nTargetSize)
				{
					nElements = nTargetSize;
				}
				else
				{
					nElements = nNewSize;
				}
				dh* pNewData = (dh*)calloc(nElements, 4u);
				if (pNewData == null)
				{
					return false;
				}
				// Only the used count (offset 4) is copied into the new zero-filled block. The old
				// block is freed after the copy, and only then is the pointer replaced, so a
				// failed calloc above leaves the old data intact.
				caf(pNewData, (dh*)pOldData, (uint)(*(int*)((long)thisptr + 4L)));
				free(*(int*)thisptr);
				*(int*)thisptr = (int)pNewData;
				*(int*)((long)thisptr + 8L) = (int)nElements;
			}
		}
		return true;
	}

	internal static void caf(dh* pDest, dh* pSrc, uint nElements)
	{
		// The element count is turned into bytes at 4 per element. Destination and source sizes
		// are the same, and memmove_s's result goes to bly.
		uint nBytes = nElements * 4u;
		bly(memmove_s((void*)pDest, (ulong)nBytes, (void*)pSrc, (ulong)nBytes));
	}

	/// <summary>
	/// Copy assignment: copies the int at 0 and then assigns the member at offset 4 through btg.
	/// </summary>
	[SpecialName]
	internal static CPerformanceIndex* cag(CPerformanceIndex* thisptr, CPerformanceIndex* Copy)
	{
		*(int*)thisptr = *(int*)Copy;
		btg((bn*)((long)thisptr + 4L), (bn*)((long)Copy + 4L));
		return thisptr;
	}

	internal static CPerformanceIndexList* cah(CPerformanceIndexList* thisptr)
	{
		dfo((kd*)thisptr, 10u);
		return thisptr;
	}

	internal static void cal(CPerformanceIndex* thisptr)
	{
		bth((bn*)((long)thisptr + 4L));
	}

	internal static ushort cam()
	{
		return GetSystemDefaultLangID();
	}

	internal static void cap(CPerformanceIndexList* ptr)
	{
		dfq((kd*)ptr);
	}

	/// <summary>
	/// A nonzero code is negated and ORed into the 0xDA490000 high half, so -1 becomes 0xDA490001
	/// and -102 becomes 0xDA490066. The high bit makes the result negative, which reads as a
	/// failure. Zero maps to 0.
	/// </summary>
	internal static int HRESULT_FROM_MINIZIP(int nCode)
	{
		int result;
		if (nCode != 0)
		{
			result = (int)((uint)(-nCode) | 0xDA490000u);
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static ck* caq(ck* pResult, ck* right)
	{
		bwa((ej*)pResult, (ej*)right);
		return pResult;
	}

	internal static void car(CFindFiles* ptr)
	{
		cau(ptr);
	}

	/// <summary>
	/// RC4 key schedule over a 256-byte permutation at offsets 0..255, with the stream counters i
	/// and j at 256 and 257. nKeySize must be nonzero because it is the modulus for stepping
	/// through the key.
	/// </summary>
	internal static void cav(_Rc4Helper.CKey* ptr, byte* pnKey, uint nKeySize)
	{
		uint i = 0u;
		// The identity permutation is written first: byte n holds n.
		do
		{
			*(sbyte*)(i + (long)ptr) = (sbyte)i;
			i++;
		}
		while (i < 256);
		*(sbyte*)((long)ptr + 256L) = 0;
		*(sbyte*)((long)ptr + 257L) = 0;
		byte j = 0;
		uint nKeyIndex = 0u;
		i = 0u;
		do
		{
			// j accumulates in a byte, so the sum wraps mod 256. Each pass swaps S[i] with S[j]
			// and steps the key index cyclically through the key bytes.
			j = (byte)((uint)j + *(byte*)((long)ptr + i) + (uint)(*(byte*)(nKeyIndex + (long)pnKey)));
			byte temp = *(byte*)((long)ptr + i);
			*(byte*)((long)ptr + i) = *(byte*)(j + (long)ptr);
			*(byte*)(j + (long)ptr) = temp;
			// The cast to byte makes the key index wrap at 256 as well as at nKeySize.
			nKeyIndex = (byte)((nKeyIndex + 1) % nKeySize);
			i += 1u;
		}
		while (i < 256);
	}

	/// <summary>
	/// XORs nDataSize bytes in place with the RC4 keystream. It starts from the i and j saved at
	/// 256 and 257 and writes them back at the end, so consecutive calls continue one stream rather
	/// than restarting. The same call encrypts and decrypts.
	/// </summary>
	internal static void caw(_Rc4Helper.CKey* ptr, byte* pnData, uint nDataSize)
	{
		byte i = *(byte*)((long)ptr + 256L);
		byte j = *(byte*)((long)ptr + 257L);
		uint nIndex = 0u;
		if (0u < nDataSize)
		{
			do
			{
				// Each step increments i, adds S[i] to j, swaps S[i] and S[j], and XORs the data
				// byte with S[(S[i] + S[j]) mod 256].
				i = (byte)(i + 1);
				_Rc4Helper.CKey* pI = (_Rc4Helper.CKey*)((long)ptr + ((long)(int)i & 0xFFL));
				j = (byte)((uint)(*(byte*)pI) + (uint)j);
				_Rc4Helper.CKey* pJ = (_Rc4Helper.CKey*)((long)ptr + ((long)j & 0xFFL));
				byte temp = *(byte*)pI;
				*(byte*)pI = *(byte*)pJ;
				*(byte*)pJ = temp;
				*(sbyte*)(nIndex + (long)pnData) = (sbyte)(*(byte*)((long)ptr + ((long)(*(byte*)pI + *(byte*)pJ & 0xFF) & 0xFFL)) ^ *(byte*)(nIndex + (long)pnData));
				nIndex += 1u;
			}
			while (nIndex < nDataSize);
		}
		*(byte*)((long)ptr + 256L) = i;
		*(byte*)((long)ptr + 257L) = j;
	}

	/// <summary>
	/// Maps one Base64 character to its 6-bit value, or -1 when it is outside the alphabet. The
	/// ushort additions wrap, so each test checks one range with a single unsigned compare.
	/// </summary>
	internal static int cay(ushort nCharacter)
	{
		// Adding 0xFFBF is subtracting 65 mod 65536: 'A' (65) gives 0 and 'Z' gives 25, and
		// anything below 'A' wraps to a large value and fails the test.
		if ((ushort)(nCharacter + 0xFFBF) <= 25)
		{
			return nCharacter - 65;
		}
		// Lowercase letters map to 26..51: 'a' (97) minus 71 is 26.
		if ((ushort)(nCharacter + 65439) <= 25)
		{
			return nCharacter - 71;
		}
		// Digits map to 52..61: '0' (48) plus 4 is 52.
		if ((ushort)(nCharacter + 65488) <= 9)
		{
			return nCharacter + 4;
		}
		if (nCharacter == 43)
		{
			return 62;
		}
		int result;
		if (nCharacter != 47)
		{
			result = -1;
		}
		else
		{
			result = 63;
		}
		return result;
	}

	/// <summary>
	/// Returns 1 when any of the ints at offsets 4, 20 and 36 is nonzero, and 0 only when all three
	/// are zero.
	/// </summary>
	internal static int cbb(_PersistentIdentifierHelper.CSmbiosStrings* thisptr)
	{
		int result;
		if ((*(int*)((long)thisptr + 4L) == 0) && (*(int*)((long)thisptr + 20L) == 0) && (*(int*)((long)thisptr + 36L) == 0))
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal static fu* cbp(fu* thisptr)
	{
		dfz((eq*)thisptr);
		return thisptr;
	}

	internal static void cbq(fu* thisptr)
	{
		dgb((eq*)thisptr);
	}

	internal static void cbx(fv* thisptr)
	{
		csu((hx*)thisptr);
	}

	internal static void ccg(fy* thisptr)
	{
		csv((hy*)thisptr);
	}

	internal static void cch(fw* thisptr)
	{
		csu((hx*)thisptr);
	}

	internal static void cci(fx* thisptr)
	{
		csx((hz*)thisptr);
	}

	/// <summary>
	/// The header is byte-packed, so the 16-bit reads sit at odd offsets. A zero length at 47 means
	/// the string is absent. Otherwise the offset stored at 45 is measured from byte 49, so an
	/// offset of 10 gives thisptr + 59.
	/// </summary>
	internal static sbyte* cck(_BLOCKSRCS* thisptr)
	{
		sbyte* result;
		if (*(ushort*)((long)thisptr + 47L) == 0)
		{
			result = null;
		}
		else
		{
			result = (sbyte*)((long)thisptr + (long)(int)(*(ushort*)((long)thisptr + 45L)) + 49L);
		}
		return result;
	}

	/// <summary>
	/// Same scheme with its own fields: the length is at 23, the offset at 21, and the offsets
	/// count from byte 29.
	/// </summary>
	internal static sbyte* ccl(_BLOCKSIXT* thisptr)
	{
		sbyte* result;
		if (*(ushort*)((long)thisptr + 23L) == 0)
		{
			result = null;
		}
		else
		{
			result = (sbyte*)((long)thisptr + (long)(int)(*(ushort*)((long)thisptr + 21L)) + 29L);
		}
		return result;
	}

	/// <summary>
	/// Second string of the same block: the length is at 27 and the offset at 25, also counted from
	/// byte 29.
	/// </summary>
	internal static sbyte* ccm(_BLOCKSIXT* thisptr)
	{
		sbyte* result;
		if (*(ushort*)((long)thisptr + 27L) == 0)
		{
			result = null;
		}
		else
		{
			result = (sbyte*)((long)thisptr + (long)(int)(*(ushort*)((long)thisptr + 25L)) + 29L);
		}
		return result;
	}

	internal static void ccq(CFile.CLock* thisptr)
	{
		cco(thisptr);
	}

	/// <summary>
	/// Lazily caches cdo of the handle at 0. The first call stores it at 8 and sets the flag at 4.
	/// Later calls return the cached value even if the underlying position has since moved.
	/// </summary>
	internal static ulong ccu(CFile.CTemporaryPosition* thisptr)
	{
		if (*(int*)((long)thisptr + 4L) == 0)
		{
			*(long*)((long)thisptr + 8L) = (long)cdo(*(int*)thisptr);
			*(int*)((long)thisptr + 4L) = 1;
		}
		return (ulong)(*(long*)((long)thisptr + 8L));
	}

	/// <summary>
	/// The buffer pointer at 0 is returned only while the int at 32772 is nonzero; otherwise the
	/// result is null.
	/// </summary>
	internal static byte* cda(CFile.CBlock* thisptr)
	{
		byte* result;
		if (*(int*)((long)thisptr + 32772L) == 0)
		{
			result = null;
		}
		else
		{
			result = (byte*)*(int*)thisptr;
		}
		return result;
	}

	/// <summary>
	/// Returns 0 when the attributes cannot be read (uint.MaxValue). It returns 1 when the 0x2000
	/// bit is already set, and otherwise adds that bit and returns SetFileAttributesW's result.
	/// </summary>
	internal static int cdd(char* pszDirectory)
	{
		uint nAttributes = GetFileAttributesW(pszDirectory);
		int result;
		if (nAttributes == uint.MaxValue)
		{
			result = 0;
		}
		else
		{
			if ((nAttributes & 0x2000u) != 0)
			{
				result = 1;
			}
			else
			{
				result = (int)SetFileAttributesW(pszDirectory, nAttributes | 0x2000u);
			}
		}
		return result;
	}

	internal static int cde(char* pszDirectory)
	{
		int result;
		// Creation failure returns 0. After a successful create, cdd's result is ignored, so the
		// caller gets 1 even if setting the attribute fails.
		if (CreateDirectoryW(pszDirectory, 0) == 0)
		{
			result = 0;
		}
		else
		{
			cdd(pszDirectory);
			result = 1;
		}
		return result;
	}

	internal static void cdh(char* pszLongName)
	{
		if ((int)DeleteFileW(pszLongName) == 0)
		{
			uint nError = GetLastError();
			uint hr;
			// Converts the last Win32 error the HRESULT way. A positive code keeps its low 16 bits
			// under 0x80070000, so error 5 becomes 0x80070005. Zero or a value already negative as
			// an int passes through unchanged, and the result goes to blx.
			if ((int)nError <= 0)
			{
				hr = nError;
			}
			else
			{
				hr = 2147942400u | (nError & 0xFFFFu);
			}
			blx((int)hr);
		}
	}

	internal static int cdk(CFile* thisptr)
	{
		int result;
		uint hFile = (uint)(*(int*)thisptr);
		// Both 0 and all-ones (uint.MaxValue) count as no open handle.
		if (hFile != 0 && hFile != uint.MaxValue)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static int cdg(CFile* thisptr)
	{
		return PathFileExistsW(*(int*)((long)thisptr + 16L));
	}

	/// <summary>
	/// Shorter overload that passes 0x80 as the extra argument ahead of bAllowFailure.
	/// </summary>
	internal static int cdl(CFile* thisptr, char* pszDirectory, char* pszShortName, uint nAccess, uint nShare, uint nDisposition, int bAllowFailure)
	{
		return cdl(thisptr, pszDirectory, pszShortName, nAccess, nShare, nDisposition, 0x80u, bAllowFailure);
	}

	internal static void cds(CFile.CBlock* thisptr)
	{
		// The pointer at 0 equals thisptr + 4 while the block uses its inline storage. cyy is
		// called only when the pointer refers somewhere else, so the inline bytes are never handed
		// to it.
		if (!(*(int*)thisptr == (long)thisptr + 4L))
		{
			cyy((ib*)thisptr);
		}
	}

	/// <summary>
	/// Logical position equals the file position minus the bytes still buffered (the size at 12
	/// minus the cursor at 16); the unsigned cursor minus size wraps, so adding it subtracts them.
	/// </summary>
	internal static ulong cdw(_BlockReaderHelper.CMultiBlockReader* thisptr)
	{
		// Example: file position 1000, size 300 and cursor 100. The ulong difference 100 - 300
		// wraps to 2^64 - 200, and the sum wraps back to 800.
		return cdo(*(int*)thisptr) + ((ulong)((uint)(*(int*)((long)thisptr + 16L)) - (ulong)(uint)(*(int*)((long)thisptr + 12L))));
	}

	internal static int cdx(_BlockReaderHelper.CMultiBlockReader* thisptr)
	{
		int result;
		// Unread buffered bytes (cursor below size) mean the end has not been reached. Otherwise
		// the end is reached once the logical position is at or beyond cdn of the handle.
		if ((uint)(*(int*)((long)thisptr + 16L)) < (uint)(*(int*)((long)thisptr + 12L)))
		{
			result = 0;
		}
		else
		{
			result = ((cdw(thisptr) >= cdn(*(int*)thisptr)) ? 1 : 0);
		}
		return result;
	}

	internal static void cej(DataHelpers.CDataBuffer* thisptr)
	{
		bwu((ei*)thisptr);
	}

	/// <summary>
	/// Marks nBufferSize more bytes as used. The used count is at 8 and the capacity at 4, and a
	/// total beyond capacity goes to blx with a failure code before the count is stored.
	/// </summary>
	internal static void cen(DataHelpers.CDataBuffer* thisptr, uint nBufferSize)
	{
		uint nNewSize = (uint)(*(int*)((long)thisptr + 8L)) + nBufferSize;
		if (nNewSize > (uint)(*(int*)((long)thisptr + 4L)))
		{
			blx(-2147024785);
		}
		*(int*)((long)thisptr + 8L) = (int)nNewSize;
	}

	internal static void cfh(CentralServer.CServerConfigurationData* thisptr)
	{
		bth((bn*)thisptr);
	}

	internal static void cfj(runtime_error* thisptr)
	{
		ege((exception*)thisptr);
	}

	/// <summary>
	/// Builds a view on another stream. Its base is the parent's base plus the parent's position,
	/// its size is what remains in the parent, and its position is 0. Example: with 90 bytes
	/// remaining, a length of 50 gives a 50-byte view, while 0 or 120 gives all 90.
	/// </summary>
	[SpecialName]
	internal static CByteStream* cfl(CByteStream* thisptr, CByteStream* stream, uint length)
	{
		*(int*)thisptr = *(int*)((long)stream + 8L) + *(int*)stream;
		uint nRemaining = cfq(stream);
		*(int*)((long)thisptr + 4L) = (int)nRemaining;
		*(int*)((long)thisptr + 8L) = 0;
		if (length != 0 && length <= nRemaining)
		{
			*(int*)((long)thisptr + 4L) = (int)length;
		}
		return thisptr;
	}

	internal static int cfn(CByteStream* thisptr, uint bytes)
	{
		// Skips bytes only if the end stays within the size. With size 100 and position 90,
		// skipping 10 succeeds and skipping 11 returns 0 and leaves the position unchanged.
		uint nNewPosition = bytes + (uint)(*(int*)((long)thisptr + 8L));
		int result;
		if (nNewPosition > (uint)(*(int*)((long)thisptr + 4L)))
		{
			result = 0;
		}
		else
		{
			*(int*)((long)thisptr + 8L) = (int)nNewPosition;
			result = 1;
		}
		return result;
	}

	internal static int cfp(CByteStream* thisptr, byte* val)
	{
		int result;
		// The position moves forward by one byte only when cfo reports success.
		if (cfo(thisptr, val) != 0)
		{
			*(int*)((long)thisptr + 8L) = *(int*)((long)thisptr + 8L) + 1;
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Reads a length prefix through dhm, then returns a pointer into the stream's own buffer
	/// rather than a copy, and skips past those bytes. Both outputs are zeroed first, so a zero
	/// length leaves a null pointer and size 0.
	/// </summary>
	internal static void cfs(SerializationHelpers.CBinaryDeserilizationArchive* thisptr, byte** pData, uint* nDataSize)
	{
		*(int*)pData = 0;
		*(int*)nDataSize = 0;
		dhm(thisptr, nDataSize);
		if (*(int*)nDataSize != 0)
		{
			// A length larger than what remains goes to blx before any pointer is formed.
			if (cfq((CByteStream*)thisptr) < (uint)(*(int*)nDataSize))
			{
				blx(-1593179965);
			}
			*(int*)pData = *(int*)((long)thisptr + 8L) + *(int*)thisptr;
			cfn((CByteStream*)thisptr, (uint)(*(int*)nDataSize));
		}
	}

	/// <summary>
	/// Fills the item: the id at 0, the table type at 4, the field type at 8, and the data assigned
	/// into offset 12 through btg.
	/// </summary>
	internal static HardwareInventory.CInfoItem* cfv(HardwareInventory.CInfoItem* pResult, HardwareInventory.TableType.Enum TableType, HardwareInventory.FieldType.Enum FieldType, bn* sData, int nId)
	{
		*(int*)pResult = nId;
		*(int*)((long)pResult + 4L) = (int)TableType;
		*(int*)((long)pResult + 8L) = (int)FieldType;
		btg((bn*)((long)pResult + 12L), sData);
		return pResult;
	}

	internal static void cfy(HardwareInventory.CInfoItem* thisptr)
	{
		bth((bn*)((long)thisptr + 12L));
	}

	internal static int cgl(DataStorage.CCentralServerDataModule* thisptr, CentralServer.CBinaryData* Data, int bLoadData)
	{
		ih* pStorage = (ih*)((long)thisptr + 76L);
		// The storage pointer at 76 must be set; if it is zero, an error code goes to blx before
		// the lookup.
		if (*(int*)pStorage == 0)
		{
			blx(-1593179590);
		}
		return efj(ctk(pStorage), Data, bLoadData);
	}

	internal static void cgo(ge* thisptr)
	{
		czh((ih*)thisptr, 0);
	}

	/// <summary>
	/// Comparison callback that orders by a case-insensitive compare of the string pointers at
	/// offset 0, returning negative, zero or positive. The third parameter is ignored.
	/// </summary>
	internal static int cgs(_SystemHelper.CDeviceClass* Element1, _SystemHelper.CDeviceClass* Element2, int __unnamed002)
	{
		char* szRight = (char*)*(int*)Element2;
		return _wcsicmp(*(int*)Element1, szRight);
	}

	internal static int cgu(_SystemHelper.CDevice* pElement1, _SystemHelper.CDevice* pElement2, int __unnamed002)
	{
		char* szRight = (char*)*(int*)pElement2;
		return _wcsicmp(*(int*)pElement1, szRight);
	}

	/// <summary>
	/// Returns 1 when cha() is at least 327680. chd below uses 327681, so it needs a value strictly
	/// above 327680.
	/// </summary>
	internal static int chc()
	{
		int result;
		if (cha() < 327680u)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal static int chd()
	{
		int result;
		if (cha() < 327681u)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal static void chz(gi* thisptr)
	{
		czl((ij*)thisptr, 0);
	}

	internal static void cia(_XmlHelper.CXmlElementAttributes* thisptr)
	{
		csv((hy*)thisptr);
	}

	internal static CProblemReport.CWaitObjects* cie(CProblemReport.CWaitObjects* pResult, void* hEvent)
	{
		// The count at offset 4 is checked before adding: a count above 64 sends an error code to
		// blx.
		if ((uint)(*(int*)((long)pResult + 4L)) > 64)
		{
			blx(-1593178752);
		}
		dhk((ga*)pResult, hEvent);
		return pResult;
	}

	/// <summary>
	/// Forwards to cif with 0 as the second argument.
	/// </summary>
	internal static int cig(CProblemReport.CWaitObjects* thisptr, uint nTimeout, int* pOutWaitResult)
	{
		return cif(thisptr, 0, nTimeout, pOutWaitResult);
	}

	/// <summary>
	/// The path object begins with its ck member, so the same address serves as both.
	/// </summary>
	internal static ck* cij(CProblemReport.CTemporaryFilePath* ptr)
	{
		return (ck*)ptr;
	}

	internal static int cil(CProblemReport.CTemporaryFilePath* thisptr)
	{
		int result;
		// The flag at 4 is cleared only after a successful delete; a failed delete leaves it set
		// and returns 0.
		if ((int)DeleteFileW(*(int*)thisptr) != 0)
		{
			*(int*)((long)thisptr + 4L) = 0;
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result;
	}

	internal static int cit(CProblemReport.CAttachmentFile* thisptr)
	{
		return *(int*)((long)thisptr + 24L);
	}

	internal static int cjc(CProblemReport.CSystemData.CDriveData* thisptr)
	{
		// Output layout: the volume name is at 8 (64 wide chars, up to 136), then the serial at
		// 136, the maximum component length at 140 and the flags at 144, with the file system name
		// at 148 (64 chars, up to 276). The int at 276 marks success, and on failure cjb is called
		// instead.
		if (GetVolumeInformationW(*(int*)thisptr, (char*)((long)thisptr + 8L), 64u, (uint*)((long)thisptr + 136L), (uint*)((long)thisptr + 140L), (uint*)((long)thisptr + 144L), (char*)((long)thisptr + 148L), 64u) != 0)
		{
			*(int*)((long)thisptr + 276L) = 1;
			return 1;
		}
		cjb(thisptr);
		return 0;
	}

	internal static int cjd(CProblemReport.CSystemData.CDriveData* thisptr)
	{
		int pszRootPath = *(int*)thisptr;
		CProblemReport.CSystemData.CDriveData* pTotalFreeBytes = (CProblemReport.CSystemData.CDriveData*)((long)thisptr + 296L);
		CProblemReport.CSystemData.CDriveData* pTotalBytes = (CProblemReport.CSystemData.CDriveData*)((long)thisptr + 288L);
		CProblemReport.CSystemData.CDriveData* pFreeBytesAvailable = (CProblemReport.CSystemData.CDriveData*)((long)thisptr + 280L);
		// The free, total and total-free byte counts land at 280, 288 and 296.
		if (GetDiskFreeSpaceExW(pszRootPath, (_ULARGE_INTEGER*)pFreeBytesAvailable, (_ULARGE_INTEGER*)pTotalBytes, (_ULARGE_INTEGER*)pTotalFreeBytes) != 0)
		{
			*(int*)((long)thisptr + 304L) = 1;
			return 1;
		}
		*(long*)pFreeBytesAvailable = 0L;
		*(long*)pTotalBytes = 0L;
		*(long*)pTotalFreeBytes = 0L;
		*(int*)((long)thisptr + 304L) = 1;
		return 0;
	}

	internal static int cjt(CProblemReport.CInstalledFilesData.CFileData* pElement1, CProblemReport.CInstalledFilesData.CFileData* pElement2, int __unnamed002)
	{
		char* szRight = (char*)*(int*)pElement2;
		return _wcsicmp(*(int*)pElement1, szRight);
	}

	internal static CProblemReport.CInstalledFilesData.CFileDatas* cju(CProblemReport.CInstalledFilesData.CFileDatas* pResult)
	{
		// Constructs the map with fixed tuning arguments.
		djz((kz*)pResult, 17u, 0.75f, 0.25f, 2.25f, 10u);
		return pResult;
	}

	internal static CProblemReport.CInstalledFilesData.CFileDatas* cjv(CProblemReport.CInstalledFilesData.CFileDatas* thisptr, CProblemReport.CInstalledFilesData.CFileDatas* Copy)
	{
		// The self-assignment check matters because dkc clears the target first, which would
		// otherwise empty the source before dlw copies it.
		if (thisptr != Copy)
		{
			dkc((kz*)thisptr);
			dlw((kz*)thisptr, (kz*)Copy);
		}
		return thisptr;
	}

	internal static int ckt(CProblemReport.CArchiveData.CArchiveDirectory* thisptr, void* hTerminationEvent)
	{
		return (int)ckt((bn*)((long)thisptr + 4L), hTerminationEvent);
	}

	/// <summary>
	/// Copies the int at 0 and the 64-bit values at 56 and 64, then rebuilds the map at offset 4
	/// from Copy's map through clw.
	/// </summary>
	internal static CProblemReport.CPerformanceStatusData.CProcessTcpIpData* cln(CProblemReport.CPerformanceStatusData.CProcessTcpIpData* thisptr, CProblemReport.CPerformanceStatusData.CProcessTcpIpData* Copy)
	{
		if (thisptr != Copy)
		{
			*(int*)thisptr = *(int*)Copy;
			*(long*)((long)thisptr + 56L) = *(long*)((long)Copy + 56L);
			*(long*)((long)thisptr + 64L) = *(long*)((long)Copy + 64L);
			clw(thisptr, (gn*)((long)Copy + 4L), (gn*)((long)thisptr + 4L));
		}
		return thisptr;
	}

	internal static uint clq(CProblemReport.CPerformanceStatusData.CProcessTcpIpData* thisptr, gl* OutKeys)
	{
		// OutKeys is emptied first, so the result holds only this map's keys. The count at OutKeys
		// + 4 is returned.
		dtw(OutKeys, 0u, -1);
		CProblemReport.CPerformanceStatusData.CProcessTcpIpData* pMap = (CProblemReport.CPerformanceStatusData.CProcessTcpIpData*)((long)thisptr + 4L);
		__POSITION* pPosition = dkx((gn*)pMap);
		if (pPosition != null)
		{
			do
			{
				gn.CNode* pNode = (gn.CNode*)pPosition;
				// The next position is fetched before the current node is used. Each node's first
				// 8 bytes are its 64-bit key.
				pPosition = (__POSITION*)dsu((gn*)pMap, (gn.CNode*)pPosition);
				if (pNode != null)
				{
					dmn(OutKeys, (ulong)(*(long*)pNode));
				}
			}
			while (pPosition != null);
		}
		return (uint)(*(int*)((long)OutKeys + 4L));
	}

	/// <summary>
	/// The 16-byte result is zeroed before the lookup, so a missing key leaves zeros in it.
	/// </summary>
	internal static gm* clr(CProblemReport.CPerformanceStatusData.CProcessTcpIpData* thisptr, gm* pResult, ulong nKey)
	{
		*(long*)pResult = 0L;
		*(long*)((long)pResult + 8L) = 0L;
		dkt((gn*)((long)thisptr + 4L), nKey, pResult);
		return pResult;
	}

	internal static ulong cls(CProblemReport.CPerformanceStatusData.CProcessTcpIpData* thisptr)
	{
		return (ulong)(*(long*)((long)thisptr + 56L));
	}

	internal static ulong quanelin(CProblemReport.CPerformanceStatusData.CProcessTcpIpData* thisptr)
	{
		return (ulong)(*(long*)((long)thisptr + 64L));
	}

	/// <summary>
	/// Low 32 bits of the key; clv returns the high 32 bits. Example: 0x0000000500000010 gives 0x10
	/// here and 5 from clv.
	/// </summary>
	internal static uint clu(ulong nKey)
	{
		return (uint)nKey;
	}

	internal static uint clv(ulong nKey)
	{
		return (uint)(nKey >> 32);
	}

	internal static void clw(CProblemReport.CPerformanceStatusData.CProcessTcpIpData* pthis, gn* Source, gn* Destination)
	{
		// Destination is emptied, then each source node's key (offset 0) and value (offset 8) is
		// inserted.
		dkw(Destination);
		__POSITION* pPosition = dkx(Source);
		if (pPosition != null)
		{
			do
			{
				gn.CNode* pNode = (gn.CNode*)pPosition;
				pPosition = (__POSITION*)dsu(Source, (gn.CNode*)pPosition);
				if (pNode != null)
				{
					dkv(Destination, (ulong)(*(long*)pNode), (gm*)((long)pNode + 8L));
				}
			}
			while (pPosition != null);
		}
	}

	/// <summary>
	/// Looks up sName in the counter map at 48. pSuccess is optional: it is set false first and
	/// true only when the name is found. A missing name returns 0. The long and double variants
	/// below follow the same steps with their own fixed argument.
	/// </summary>
	internal static int cmt(CProblemReport.CPerformanceStatusData.CPerformanceCounters* thisptr, bn* sName, bool* pSuccess)
	{
		if (pSuccess != null)
		{
			*pSuccess = false;
		}
		ld.CPair* pPair = dlh((ld*)((long)thisptr + 48L), (char*)*(int*)sName);
		if (pPair == null)
		{
			return 0;
		}
		if (pSuccess != null)
		{
			*pSuccess = true;
		}
		return cvy((iz*)((long)pPair + 4L), 256u);
	}

	internal static long cmu(CProblemReport.CPerformanceStatusData.CPerformanceCounters* thisptr, bn* sName, bool* pSuccess)
	{
		if (pSuccess != null)
		{
			*pSuccess = false;
		}
		ld.CPair* pPair = dlh((ld*)((long)thisptr + 48L), (char*)*(int*)sName);
		if (pPair == null)
		{
			return 0L;
		}
		if (pSuccess != null)
		{
			*pSuccess = true;
		}
		return cwa((iz*)((long)pPair + 4L), 1024u);
	}

	internal static double cmv(CProblemReport.CPerformanceStatusData.CPerformanceCounters* thisptr, bn* sName, bool* pSuccess)
	{
		if (pSuccess != null)
		{
			*pSuccess = false;
		}
		ld.CPair* pPair = dlh((ld*)((long)thisptr + 48L), (char*)*(int*)sName);
		if (pPair == null)
		{
			return 0.0;
		}
		if (pSuccess != null)
		{
			*pSuccess = true;
		}
		return cvz((iz*)((long)pPair + 4L), 512u);
	}

	/// <summary>
	/// Lists every counter name into OutCounterNames after clearing it. The name is the int at the
	/// node's offset 0, and the count at OutCounterNames + 4 is returned.
	/// </summary>
	internal static uint cmw(CProblemReport.CPerformanceStatusData.CPerformanceCounters* thisptr, eo* OutCounterNames)
	{
		bzt(OutCounterNames, 0u, -1);
		CProblemReport.CPerformanceStatusData.CPerformanceCounters* pCounters = (CProblemReport.CPerformanceStatusData.CPerformanceCounters*)((long)thisptr + 48L);
		__POSITION* pPosition = dll((ld*)pCounters);
		if (pPosition != null)
		{
			do
			{
				ld.CNode* pNode = (ld.CNode*)pPosition;
				pPosition = (__POSITION*)dtm((ld*)pCounters, (ld.CNode*)pPosition);
				if (pNode != null)
				{
					byp(OutCounterNames, *(int*)pNode);
				}
			}
			while (pPosition != null);
		}
		return (uint)(*(int*)((long)OutCounterNames + 4L));
	}

	/// <summary>
	/// Find-or-add over the array at 96 with its count at 100. A match needs the same name ignoring
	/// case and the same index at offset 8.
	/// </summary>
	internal static CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* cmy(CProblemReport.CPerformanceStatusData.CPerformanceCounters* thisptr, bn* sProcessName, uint nProcessIndex)
	{
		uint nIndex = 0u;
		if (0u < (uint)(*(int*)((long)thisptr + 100L)))
		{
			le* pProcessStats = (le*)((long)thisptr + 96L);
			do
			{
				CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* pStatData = dlq(pProcessStats, nIndex);
				char* pszProcessName = (char*)*(int*)sProcessName;
				if (csb((bn*)pStatData, pszProcessName) == 0 && *(int*)((long)pStatData + 8L) == (int)nProcessIndex)
				{
					return pStatData;
				}
				nIndex += 1u;
			}
			while (nIndex < (uint)(*(int*)((long)thisptr + 100L)));
		}
		// No match is found, so a new element is appended and given the name and index, and that
		// element is returned. Repeating a call with the same pair then finds it.
		uint nNewIndex = dlp((le*)((long)thisptr + 96L));
		bwa((ej*)dlq((le*)((long)thisptr + 96L), nNewIndex), (ej*)sProcessName);
		*(int*)((long)dlq((le*)((long)thisptr + 96L), nNewIndex) + 8L) = (int)nProcessIndex;
		return dlq((le*)((long)thisptr + 96L), nNewIndex);
	}

	internal static void coz(CProblemReport* thisptr, uint nCollectTime)
	{
		// The same collect time is written atomically to three fields at 5076, 296 and 592.
		InterlockedExchange((int*)((long)thisptr + 5076L), (int)nCollectTime);
		InterlockedExchange((int*)((long)thisptr + 296L), (int)nCollectTime);
		InterlockedExchange((int*)((long)thisptr + 592L), (int)nCollectTime);
	}

	internal static int cpa(CProblemReport* thisptr)
	{
		// A failing result from cny goes to blx; on success the int at 5104 is returned.
		int hr = cny(thisptr);
		if (hr < 0)
		{
			blx(hr);
		}
		return *(int*)((long)thisptr + 5104L);
	}

	/// <summary>
	/// Freeing and then nulling the pointer means a repeated call passes null to free, which does
	/// nothing.
	/// </summary>
	internal static void cps(gv* thisptr)
	{
		free(*(int*)thisptr);
		*(int*)thisptr = 0;
	}

	internal static void cpt(gw* thisptr)
	{
		cvd((iu*)thisptr);
	}

	internal static void cpu(CProblemReport.CInstalledFilesData.CFileDatas* ptr)
	{
		dkf((kz*)ptr);
	}

	internal static _SystemHelper.CDevices* cpv(_SystemHelper.CDevices* pResult)
	{
		dhs((kq*)pResult, 10u);
		return pResult;
	}

	internal static void cpw(_SystemHelper.CDevices* thisptr)
	{
		dhu((kq*)thisptr);
	}

	internal static void cpx(gx* thisptr)
	{
		cvl((ix*)thisptr);
	}

	internal static void cpz(CProblemReport.CWaitObjects* thisptr)
	{
		dhl((ga*)thisptr);
	}

	internal static void cqa(_BlockReaderHelper.CMultiBlockReader* thisptr)
	{
		bwu((ei*)((long)thisptr + 4L));
	}

	internal static void cqb(gy* thisptr)
	{
		bth((bn*)thisptr);
	}

	/// <summary>
	/// Only the member at offset 32 is torn down.
	/// </summary>
	internal static void cqc(CentralServer.CStorageConfigData* thisptr)
	{
		dhf((kn*)((long)thisptr + 32L));
	}

	internal static void cqd(CentralServer.CBinaryDatas* thisptr)
	{
		dhi((ko*)thisptr);
	}

	internal static void cqe(gj* thisptr)
	{
		dai((jd*)thisptr, 0);
	}

	internal static void cqf(gk* thisptr)
	{
		dak((je*)thisptr, 0);
	}

	internal static void cqh(gz* thisptr)
	{
		czy((iq*)thisptr, 0);
	}

	internal static void cqi(CProblemReport.CPerformanceStatusData.CProcessTcpIpData* pthis)
	{
		dky((gn*)((long)pthis + 4L));
	}

	internal static void cqj(ha* thisptr)
	{
		free(*(int*)thisptr);
		*(int*)thisptr = 0;
	}

	internal static void cql(hb* thisptr)
	{
		cwv((jg*)thisptr);
	}

	internal static void cqm(hc* thisptr)
	{
		cwx((jh*)thisptr);
	}

	internal static void cqn(hd* thisptr)
	{
		cwy((ji*)thisptr);
	}

	internal static void cqo(he* thisptr)
	{
		cwz((jj*)thisptr);
	}

	internal static void cqp(hf* pThis)
	{
		cxb((jk*)pThis);
	}

	internal static void cqq(gr* thisptr)
	{
		cxd((jl*)thisptr);
	}

	internal static void cqr(gq* thisptr)
	{
		cvl((ix*)thisptr);
	}

	internal static void cqs(HardwareInventory.CInfoItemList* ptr)
	{
		dhp((kp*)ptr);
	}

	internal static void cqt(gu* thisptr)
	{
		crt((hp*)thisptr);
	}

	internal static void cqu(hg* thisptr)
	{
		dnb((lj*)((long)thisptr + 4L));
	}

	internal static void cqv(hh* thisptr)
	{
		day((jm*)thisptr, 0);
	}

	internal static void cqw(hi* thisptr)
	{
		daz((jn*)thisptr, 0);
	}

	internal static void cqx(gt* thisptr)
	{
		cva((it*)thisptr);
	}

	internal static void crb(CProblemReport.CInstalledFilesData* thisptr)
	{
		dkf((kz*)thisptr);
	}

	internal static CProblemReport.CAttachmentFiles* crd(CProblemReport.CAttachmentFiles* pResult)
	{
		djf((kw*)pResult, 10u);
		return pResult;
	}

	internal static void cre(CProblemReport.CAttachmentFiles* thisptr)
	{
		drr((kw*)thisptr);
	}

	internal static void crf(CProblemReport.CPerformanceLogData* thisptr)
	{
		cii((CProblemReport.CTemporaryFilePath*)thisptr);
	}

	internal static void crk(hl* thisptr)
	{
		czz((ir*)thisptr, 0);
	}

	internal static void crl(CProblemReport.CArchiveData* thisptr)
	{
		dko((lb*)((long)thisptr + 4L));
	}

	internal static void crn(CProblemReport.CDxDiagData* thisptr)
	{
		cii((CProblemReport.CTemporaryFilePath*)((long)thisptr + 4L));
	}

	internal static void cro(CProblemReport.CHostHardwareData* thisptr)
	{
		cii((CProblemReport.CTemporaryFilePath*)((long)thisptr + 4L));
	}

	[SpecialName]
	internal static gu* crp(gu* pResult, gu* Right)
	{
		cxf((hp*)pResult, (hp*)Right);
		return pResult;
	}

	internal static void crq(hm* thisptr)
	{
		dnk((lk*)((long)thisptr + 4L));
	}

	internal static void crs(ho* pThis)
	{
		cxb((jk*)pThis);
	}

	internal static CRunningProcesses.CProcessDatas* cru(CRunningProcesses.CProcessDatas* pResult)
	{
		diu((ku*)pResult, 17u, 0.75f, 0.25f, 2.25f, 10u);
		return pResult;
	}

	/// <summary>
	/// Zeroes the three ints at offsets 0, 4 and 8.
	/// </summary>
	internal static CVMExpansionVector* crv(CVMExpansionVector* thisptr)
	{
		*(int*)thisptr = 0;
		*(int*)((long)thisptr + 4L) = 0;
		*(int*)((long)thisptr + 8L) = 0;
		return thisptr;
	}

	internal static void crz(hs* thisptr)
	{
		dbi((jq*)thisptr, 0);
	}

	/// <summary>
	/// A null psz sends an error code to blx. The compare ignores case and returns 0 for equal
	/// strings, which cmy relies on.
	/// </summary>
	internal static int csb(bn* c, char* psz)
	{
		if (psz == null)
		{
			blx(-2147467259);
		}
		return _wcsicmp(*(int*)c, psz);
	}

	/// <summary>
	/// Finds the last occurrence of ch. The byte distance from the start is halved to give a
	/// character index, so a match at byte offset 6 returns 3. The result is -1 when ch is absent.
	/// </summary>
	internal static int garvanex(bn* c, [MarshalAs(UnmanagedType.U2)] char ch)
	{
		char* szSource = wcsrchr(*(int*)c, ch);
		nint result = ((szSource != null) ? ((nint)szSource - *(int*)c >> 1) : (-1));
		return (int)result;
	}

	/// <summary>
	/// True only when bxd reports 0 for the two strings.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool csd(bn* str1, bn* str2)
	{
		char* szStr = (char*)*(int*)str2;
		return bxd(str1, szStr) == 0;
	}
}

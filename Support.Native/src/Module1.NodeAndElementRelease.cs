/*
 * Manages the storage behind several hash maps and growable arrays, reading and writing their
 * fields through raw 32-bit offsets. Most map layouts get four routines: one stores three load
 * floats and can rehash, one returns a node to a free list and may shrink or reset the map, one
 * clears the free list and block storage, and one creates the bin array if needed before building
 * a node. The array routines set an element count, constructing or destroying the tail, and grow
 * the buffer by a computed step, copying the elements across. The trailing routines tear one
 * object down and free it only when bit 0 of their flag is set; the node and array paths pass 0,
 * so the memory stays where it is.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Stores the three floats at +12, +16 and +20 and lets dzd act on the map. Only when
	/// bRehashNow is true does it check for a rehash: one happens if the count at +4 is above the
	/// value at +24 or below the value at +28. dsb picks the new bin count for the current count,
	/// and dzb applies it.
	/// </summary>
	internal static unsafe void dsa(ATL.kz* c, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
	{
		*(float*)((int)c + 12) = fOptimalLoad;
		*(float*)((int)c + 16) = fLoThreshold;
		*(float*)((int)c + 20) = fHiThreshold;
		// dzd runs before the bounds are read, so the test below sees whatever dzd leaves at +24
		// and +28.
		dzd(c);
		if (bRehashNow)
		{
			uint count = (uint)(*(int*)((int)c + 4));
			// The comparisons are unsigned. With a count of 10, a value of 8 at +24 triggers a
			// rehash, and so does 12 at +28; a count between the two bounds leaves the bins alone.
			if (count > (uint)(*(int*)((int)c + 24)) || count < (uint)(*(int*)((int)c + 28)))
			{
				dzb(c, dsb(c, count));
			}
		}
	}

	/// <summary>
	/// Releases one node. It tears down the node's contents in place, links the node onto the free
	/// list headed at +44 through its field at +608, and decrements the count at +4. The node's
	/// memory is not freed here.
	/// </summary>
	internal static unsafe void dsc(ATL.kz* c, ATL.kz.CNode* pNode)
	{
		if (pNode == null)
		{
			// A null node hands a fixed error code to blx before any field is touched.
			blx(-2147467259);
		}
		// Flag 0 makes dvd tear down the contents without deleting the node, because the next
		// lines reuse the node as a free-list entry.
		dvd(pNode, 0u);
		*(int*)((int)pNode + 608) = *(int*)((int)c + 44);
		*(int*)((int)c + 44) = (int)pNode;
		*(int*)((int)c + 4) = *(int*)((int)c + 4) - 1;
		uint count = (uint)(*(int*)((int)c + 4));
		// A shrink is considered only after the count drops below the bound at +28, and only while
		// the field at +32 is zero; a nonzero value there postpones the rehash.
		if (count < (uint)(*(int*)((int)c + 28)))
		{
			int isLocked;
			if (*(int*)((int)c + 32) != 0)
			{
				isLocked = 1;
			}
			else
			{
				isLocked = 0;
			}
			if ((byte)isLocked == 0)
			{
				dzb(c, dsb(c, count));
			}
		}
		// When the last node is gone, dsd discards the free list and the block storage, so the
		// list entry just added is dropped rather than kept.
		if (*(int*)((int)c + 4) == 0)
		{
			dsd(c);
		}
	}

	/// <summary>
	/// Resets node storage. It clears the free-list head at +44 and, if the value at +40 is
	/// nonzero, passes that value to bpn and zeroes it, so a second call only clears +44 again.
	/// </summary>
	internal static unsafe void dsd(ATL.kz* c)
	{
		*(int*)((int)c + 44) = 0;
		uint blocks = (uint)(*(int*)((int)c + 40));
		if (blocks != 0u)
		{
			bpn(blocks);
			*(int*)((int)c + 40) = 0;
		}
	}

	/// <summary>
	/// Creates a node for a key in a given bin. If the bin pointer at +0 is zero, drz first sets up
	/// the bins using the bin count at +8, and a false result hands a fixed error code to blx. dzc
	/// builds the node.
	/// </summary>
	internal static unsafe ATL.kz.CNode* dsf(ATL.kz* c, char* key, uint iBin, uint nHash)
	{
		if (*(int*)c == 0 && !drz(c, (uint)(*(int*)((int)c + 8)), true))
		{
			blx(-2147024882);
		}
		return dzc(c, key, iBin, nHash);
	}

	/// <summary>
	/// Sets the element count of an array of 8-byte elements: buffer at +0, count at +4, capacity
	/// at +8, grow step at +12. An nGrowBy of -1 keeps the current step. It returns false only when
	/// growing the buffer fails, and in that case the count is left unchanged.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dsh(ATL.la* c, uint nNewSize, int nGrowBy)
	{
		if (nGrowBy != -1)
		{
			*(int*)((int)c + 12) = nGrowBy;
		}
		// A size of zero destroys every element, frees the buffer and zeroes both count and
		// capacity. An array with no buffer just has its fields zeroed.
		if (nNewSize == 0)
		{
			uint buffer = (uint)(*(int*)c);
			if (buffer != 0u)
			{
				dsj((std.gy*)buffer, (uint)(*(int*)((int)c + 4)));
				free((void*)(*(int*)c));
				*(int*)c = 0;
			}
			*(int*)((int)c + 4) = 0;
			*(int*)((int)c + 8) = 0;
		}
		else if (nNewSize <= (uint)(*(int*)((int)c + 8)))
		{
			// Within capacity nothing is allocated. A larger size constructs the new tail with
			// dze, and a smaller one destroys the surplus with dsj. For example, with count 5 and
			// nNewSize 3, dsj starts at buffer + 24 and destroys 2 elements.
			uint count = (uint)(*(int*)((int)c + 4));
			if (nNewSize > count)
			{
				dze((int)(count * 8 + *(int*)c), nNewSize - count);
			}
			else if (count > nNewSize)
			{
				dsj((std.gy*)(int)(nNewSize * 8 + *(int*)c), count - nNewSize);
			}
			*(int*)((int)c + 4) = (int)nNewSize;
		}
		else
		{
			// Beyond capacity the buffer is grown first. The buffer address at +0 is read again
			// afterwards because dsi may have replaced it.
			if (!dsi(c, nNewSize))
			{
				return false;
			}
			uint count = (uint)(*(int*)((int)c + 4));
			dze((int)(count * 8 + *(int*)c), nNewSize - count);
			*(int*)((int)c + 4) = (int)nNewSize;
		}
		return true;
	}

	/// <summary>
	/// Raises the capacity at +8 to at least nNewSize and does nothing if it is already that large.
	/// It returns false if allocation fails, leaving buffer, count and capacity as they were.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dsi(ATL.la* c, uint nNewSize)
	{
		uint capacity = (uint)(*(int*)((int)c + 8));
		if (nNewSize > capacity)
		{
			uint buffer = (uint)(*(int*)c);
			if (buffer == 0u)
			{
				// A first allocation takes the larger of the grow step and the requested size,
				// zero-filled by calloc. The capacity is written only after the null check passes.
				uint growBy = (uint)(*(int*)((int)c + 12));
				uint initialCapacity = ((growBy > nNewSize) ? growBy : nNewSize);
				void* ptr = calloc(initialCapacity, 8u);
				*(int*)c = (int)ptr;
				if (ptr == null)
				{
					return false;
				}
				*(int*)((int)c + 8) = (int)initialCapacity;
			}
			else
			{
				uint growBy = (uint)(*(int*)((int)c + 12));
				// With no grow step set, the step is one eighth of the current count, but at least
				// 4 and at most 1024. Count 16 gives 2, raised to 4; count 80 gives 10; count
				// 10000 gives 1250, capped at 1024.
				if (growBy == 0)
				{
					uint eighth = (uint)(*(int*)((int)c + 4) / 8);
					uint defaultGrowBy = 4u;
					switch (eighth)
					{
					default:
						defaultGrowBy = ((eighth >= 1024) ? 1024u : eighth);
						break;
					case 0u:
					case 1u:
					case 2u:
					case 3u:
						break;
					}
					growBy = defaultGrowBy;
				}
				uint grownCapacity = growBy + capacity;
				// The step is added to the old capacity, and the request is used instead if it is
				// larger. Capacity 80 with step 10 and request 81 gives 90; a request of 200 gives
				// 200.
				uint newCapacity = ((nNewSize < grownCapacity) ? grownCapacity : nNewSize);
				std.gy* newBuffer = (std.gy*)calloc(newCapacity, 8u);
				if (newBuffer == null)
				{
					return false;
				}
				// dwn moves the existing elements into the new zeroed buffer before the old block
				// is freed, so nothing is read from freed memory.
				dwn(newBuffer, buffer, (uint)(*(int*)((int)c + 4)));
				free((void*)(*(int*)c));
				*(int*)c = (int)newBuffer;
				*(int*)((int)c + 8) = (int)newCapacity;
			}
		}
		return true;
	}

	/// <summary>
	/// Tears down nElements consecutive 8-byte elements in place with dve. A count of zero touches
	/// nothing.
	/// </summary>
	internal static unsafe void dsj(std.gy* pElements, uint nElements)
	{
		if (0 < nElements)
		{
			std.gy* ptr = pElements;
			uint remaining = nElements;
			do
			{
				// Flag 0 destroys each element without freeing it, since the elements sit inside
				// the array's own buffer.
				dve(ptr, 0u);
				ptr = (std.gy*)((int)ptr + 8);
				remaining--;
			}
			while (remaining > 0);
		}
	}

	/// <summary>
	/// Runs dxi on the node, then pushes the node onto the list at +16 through the node's first
	/// field and decrements the count at +8. When the count reaches zero it calls dko.
	/// </summary>
	internal static unsafe void dsl(ATL.lb* c, ATL.lb.CNode* pNode)
	{
		dxi(pNode);
		*(int*)pNode = *(int*)((int)c + 16);
		*(int*)((int)c + 16) = (int)pNode;
		*(int*)((int)c + 8) = *(int*)((int)c + 8) - 1;
		if (*(int*)((int)c + 8) == 0)
		{
			dko(c);
		}
	}

	/// <summary>
	/// The same load-setting steps as dsa for this layout: floats at +12 to +20, then dzj, then a
	/// conditional rehash sized by dsp and applied by dzg.
	/// </summary>
	internal static unsafe void dso(ATL.gn* c, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
	{
		*(float*)((int)c + 12) = fOptimalLoad;
		*(float*)((int)c + 16) = fLoThreshold;
		*(float*)((int)c + 20) = fHiThreshold;
		dzj(c);
		if (bRehashNow)
		{
			uint count = (uint)(*(int*)((int)c + 4));
			if (count > (uint)(*(int*)((int)c + 24)) || count < (uint)(*(int*)((int)c + 28)))
			{
				dzg(c, dsp(c, count));
			}
		}
	}

	/// <summary>
	/// Works like dsc, except that no teardown runs on the node before it is linked through its
	/// field at +24. The count, shrink and reset logic is the same.
	/// </summary>
	internal static unsafe void dsq(ATL.gn* c, ATL.gn.CNode* pNode)
	{
		if (pNode == null)
		{
			blx(-2147467259);
		}
		*(int*)((int)pNode + 24) = *(int*)((int)c + 44);
		*(int*)((int)c + 44) = (int)pNode;
		*(int*)((int)c + 4) = *(int*)((int)c + 4) - 1;
		uint count = (uint)(*(int*)((int)c + 4));
		if (count < (uint)(*(int*)((int)c + 28)))
		{
			int isLocked;
			if (*(int*)((int)c + 32) != 0)
			{
				isLocked = 1;
			}
			else
			{
				isLocked = 0;
			}
			if ((byte)isLocked == 0)
			{
				dzg(c, dsp(c, count));
			}
		}
		if (*(int*)((int)c + 4) == 0)
		{
			dsr(c);
		}
	}

	/// <summary>
	/// Clears the free-list head and passes the block value at +40 to bpn, as dsd does.
	/// </summary>
	internal static unsafe void dsr(ATL.gn* c)
	{
		*(int*)((int)c + 44) = 0;
		uint blocks = (uint)(*(int*)((int)c + 40));
		if (blocks != 0u)
		{
			bpn(blocks);
			*(int*)((int)c + 40) = 0;
		}
	}

	/// <summary>
	/// Creates the bins through dsn if they are absent, then builds the node for a 64-bit key with
	/// dzh.
	/// </summary>
	internal static unsafe ATL.gn.CNode* dst(ATL.gn* c, ulong key, uint iBin, uint nHash)
	{
		if (*(int*)c == 0 && !dsn(c, (uint)(*(int*)((int)c + 8)), true))
		{
			blx(-2147024882);
		}
		return dzh(c, key, iBin, nHash);
	}

	/// <summary>
	/// Load-setting steps for this layout: dzm, then dsy and dzk when a rehash is due.
	/// </summary>
	internal static unsafe void dsx(ATL.lc* c, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
	{
		*(float*)((int)c + 12) = fOptimalLoad;
		*(float*)((int)c + 16) = fLoThreshold;
		*(float*)((int)c + 20) = fHiThreshold;
		dzm(c);
		if (bRehashNow)
		{
			uint count = (uint)(*(int*)((int)c + 4));
			if (count > (uint)(*(int*)((int)c + 24)) || count < (uint)(*(int*)((int)c + 28)))
			{
				dzk(c, dsy(c, count));
			}
		}
	}

	/// <summary>
	/// Tears the node down with dvf, links it through its field at +80, and may shrink the map with
	/// dsy and dzk or reset it with dta.
	/// </summary>
	internal static unsafe void dsz(ATL.lc* c, ATL.lc.CNode* pNode)
	{
		if (pNode == null)
		{
			blx(-2147467259);
		}
		dvf(pNode, 0u);
		*(int*)((int)pNode + 80) = *(int*)((int)c + 44);
		*(int*)((int)c + 44) = (int)pNode;
		*(int*)((int)c + 4) = *(int*)((int)c + 4) - 1;
		uint count = (uint)(*(int*)((int)c + 4));
		if (count < (uint)(*(int*)((int)c + 28)))
		{
			int isLocked;
			if (*(int*)((int)c + 32) != 0)
			{
				isLocked = 1;
			}
			else
			{
				isLocked = 0;
			}
			if ((byte)isLocked == 0)
			{
				dzk(c, dsy(c, count));
			}
		}
		if (*(int*)((int)c + 4) == 0)
		{
			dta(c);
		}
	}

	/// <summary>
	/// The same reset as dsd, for this layout.
	/// </summary>
	internal static unsafe void dta(ATL.lc* c)
	{
		*(int*)((int)c + 44) = 0;
		uint blocks = (uint)(*(int*)((int)c + 40));
		if (blocks != 0u)
		{
			bpn(blocks);
			*(int*)((int)c + 40) = 0;
		}
	}

	/// <summary>
	/// Creates the bins through dsw if they are absent; dzl builds the node for an unsigned key.
	/// </summary>
	internal static unsafe ATL.lc.CNode* dtc(ATL.lc* c, uint key, uint iBin, uint nHash)
	{
		if (*(int*)c == 0 && !dsw(c, (uint)(*(int*)((int)c + 8)), true))
		{
			blx(-2147024882);
		}
		return dzl(c, key, iBin, nHash);
	}

	/// <summary>
	/// Load-setting steps for this layout, using dzq, then dth and dzn.
	/// </summary>
	internal static unsafe void dtg(ATL.ld* c, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
	{
		*(float*)((int)c + 12) = fOptimalLoad;
		*(float*)((int)c + 16) = fLoThreshold;
		*(float*)((int)c + 20) = fHiThreshold;
		dzq(c);
		if (bRehashNow)
		{
			uint count = (uint)(*(int*)((int)c + 4));
			if (count > (uint)(*(int*)((int)c + 24)) || count < (uint)(*(int*)((int)c + 28)))
			{
				dzn(c, dth(c, count));
			}
		}
	}

	/// <summary>
	/// Node release for this layout. The free-list link is the field at +8, and dtj resets storage
	/// when the map is empty.
	/// </summary>
	internal static unsafe void dti(ATL.ld* c, ATL.ld.CNode* pNode)
	{
		if (pNode == null)
		{
			blx(-2147467259);
		}
		dvg(pNode, 0u);
		*(int*)((int)pNode + 8) = *(int*)((int)c + 44);
		*(int*)((int)c + 44) = (int)pNode;
		*(int*)((int)c + 4) = *(int*)((int)c + 4) - 1;
		uint count = (uint)(*(int*)((int)c + 4));
		if (count < (uint)(*(int*)((int)c + 28)))
		{
			int isLocked;
			if (*(int*)((int)c + 32) != 0)
			{
				isLocked = 1;
			}
			else
			{
				isLocked = 0;
			}
			if ((byte)isLocked == 0)
			{
				dzn(c, dth(c, count));
			}
		}
		if (*(int*)((int)c + 4) == 0)
		{
			dtj(c);
		}
	}

	internal static unsafe void dtj(ATL.ld* c)
	{
		*(int*)((int)c + 44) = 0;
		uint blocks = (uint)(*(int*)((int)c + 40));
		if (blocks != 0u)
		{
			bpn(blocks);
			*(int*)((int)c + 40) = 0;
		}
	}

	/// <summary>
	/// Creates the bins through dtf if they are absent; dzo builds the node.
	/// </summary>
	internal static unsafe ATL.ld.CNode* dtl(ATL.ld* c, char* key, uint iBin, uint nHash)
	{
		if (*(int*)c == 0 && !dtf(c, (uint)(*(int*)((int)c + 8)), true))
		{
			blx(-2147024882);
		}
		return dzo(c, key, iBin, nHash);
	}

	/// <summary>
	/// Follows the same count rules as dsh, but each element is 56 bytes. The tail starts at buffer
	/// + count × 56, is torn down with dto, and growth goes through dzr.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dtn(ATL.le* c, uint nNewSize, int nGrowBy)
	{
		if (nGrowBy != -1)
		{
			*(int*)((int)c + 12) = nGrowBy;
		}
		if (nNewSize == 0)
		{
			uint buffer = (uint)(*(int*)c);
			if (buffer != 0u)
			{
				dto((CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)buffer, (uint)(*(int*)((int)c + 4)));
				free((void*)(*(int*)c));
				*(int*)c = 0;
			}
			*(int*)((int)c + 4) = 0;
			*(int*)((int)c + 8) = 0;
		}
		else if (nNewSize <= (uint)(*(int*)((int)c + 8)))
		{
			uint count = (uint)(*(int*)((int)c + 4));
			if (nNewSize > count)
			{
				dzs((int)(count * 56 + *(int*)c), nNewSize - count);
			}
			else if (count > nNewSize)
			{
				dto((CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)(int)(nNewSize * 56 + *(int*)c), count - nNewSize);
			}
			*(int*)((int)c + 4) = (int)nNewSize;
		}
		else
		{
			if (!dzr(c, nNewSize))
			{
				return false;
			}
			uint count = (uint)(*(int*)((int)c + 4));
			dzs((int)(count * 56 + *(int*)c), nNewSize - count);
			*(int*)((int)c + 4) = (int)nNewSize;
		}
		return true;
	}

	/// <summary>
	/// Tears down nElements consecutive 56-byte elements in place with dvh.
	/// </summary>
	internal static unsafe void dto(CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* pElements, uint nElements)
	{
		if (0 < nElements)
		{
			CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* ptr = pElements;
			uint remaining = nElements;
			do
			{
				dvh(ptr, 0u);
				ptr = (CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData*)((int)ptr + 56);
				remaining--;
			}
			while (remaining > 0);
		}
	}

	/// <summary>
	/// Uses the same growth rules as dsi, here for 8-byte elements copied with dwo.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dtp(ATL.lf* c, uint nNewSize)
	{
		uint capacity = (uint)(*(int*)((int)c + 8));
		if (nNewSize > capacity)
		{
			uint buffer = (uint)(*(int*)c);
			if (buffer == 0u)
			{
				uint growBy = (uint)(*(int*)((int)c + 12));
				// When nNewSize equals the step, either choice gives the same capacity.
				uint initialCapacity = ((nNewSize >= growBy) ? nNewSize : growBy);
				void* ptr = calloc(initialCapacity, 8u);
				*(int*)c = (int)ptr;
				if (ptr == null)
				{
					return false;
				}
				*(int*)((int)c + 8) = (int)initialCapacity;
			}
			else
			{
				uint growBy = (uint)(*(int*)((int)c + 12));
				if (growBy == 0)
				{
					uint eighth = (uint)(*(int*)((int)c + 4) / 8);
					uint defaultGrowBy = 4u;
					switch (eighth)
					{
					default:
						defaultGrowBy = ((eighth >= 1024) ? 1024u : eighth);
						break;
					case 0u:
					case 1u:
					case 2u:
					case 3u:
						break;
					}
					growBy = defaultGrowBy;
				}
				uint grownCapacity = growBy + capacity;
				uint newCapacity = ((nNewSize < grownCapacity) ? grownCapacity : nNewSize);
				std.gu* newBuffer = (std.gu*)calloc(newCapacity, 8u);
				if (newBuffer == null)
				{
					return false;
				}
				dwo(newBuffer, buffer, (uint)(*(int*)((int)c + 4)));
				free((void*)(*(int*)c));
				*(int*)c = (int)newBuffer;
				*(int*)((int)c + 8) = (int)newCapacity;
			}
		}
		return true;
	}

	internal static unsafe void dtq(std.gu* pElements, uint nElements)
	{
		if (0 < nElements)
		{
			std.gu* ptr = pElements;
			uint remaining = nElements;
			do
			{
				dvi(ptr, 0u);
				ptr = (std.gu*)((int)ptr + 8);
				remaining--;
			}
			while (remaining > 0);
		}
	}

	/// <summary>
	/// Uses the same growth rules for 604-byte elements. The default step is computed with two
	/// clamps instead of a switch, with the same result: count 40 gives 5, and count 24 gives 3,
	/// raised to 4.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dtr(ATL.lg* c, uint nNewSize)
	{
		uint capacity = (uint)(*(int*)((int)c + 8));
		if (nNewSize > capacity)
		{
			CProblemReport.CInstalledFilesData.CFileData* buffer = (CProblemReport.CInstalledFilesData.CFileData*)(*(int*)c);
			if (buffer == null)
			{
				uint growBy = (uint)(*(int*)((int)c + 12));
				uint initialCapacity = ((nNewSize > growBy) ? nNewSize : growBy);
				CProblemReport.CInstalledFilesData.CFileData* initialBuffer = (CProblemReport.CInstalledFilesData.CFileData*)calloc(initialCapacity, 604u);
				*(int*)c = (int)initialBuffer;
				if (initialBuffer == null)
				{
					return false;
				}
				*(int*)((int)c + 8) = (int)initialCapacity;
			}
			else
			{
				uint growBy = (uint)(*(int*)((int)c + 12));
				if (growBy == 0)
				{
					uint eighth = (uint)(*(int*)((int)c + 4) / 8);
					uint atLeastFour = ((eighth < 4) ? 4u : eighth);
					uint defaultGrowBy = ((atLeastFour >= 1024) ? 1024u : atLeastFour);
					growBy = defaultGrowBy;
				}
				uint grownCapacity = growBy + capacity;
				uint newCapacity = ((nNewSize < grownCapacity) ? grownCapacity : nNewSize);
				CProblemReport.CInstalledFilesData.CFileData* newBuffer = (CProblemReport.CInstalledFilesData.CFileData*)calloc(newCapacity, 604u);
				if (newBuffer == null)
				{
					return false;
				}
				// dwm moves the existing elements across before the old buffer is freed.
				dwm(newBuffer, buffer, (uint)(*(int*)((int)c + 4)));
				free((void*)(*(int*)c));
				*(int*)c = (int)newBuffer;
				*(int*)((int)c + 8) = (int)newCapacity;
			}
		}
		return true;
	}

	/// <summary>
	/// Tears down 604-byte elements in place, advancing a byte pointer by the stride each time.
	/// </summary>
	internal static unsafe void dts(CProblemReport.CInstalledFilesData.CFileData* pElements, uint nElements)
	{
		if (0 < nElements)
		{
			CProblemReport.CInstalledFilesData.CFileData* ptr = pElements;
			uint remaining = nElements;
			do
			{
				dvj(ptr, 0u);
				ptr = (CProblemReport.CInstalledFilesData.CFileData*)((byte*)ptr + 604L);
				remaining--;
			}
			while (remaining > 0);
		}
	}

	/// <summary>
	/// Uses the growth rules of dsi for 4-byte elements, copied with dwp.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dtt(ATL.lh* c, uint nNewSize)
	{
		uint capacity = (uint)(*(int*)((int)c + 8));
		if (nNewSize > capacity)
		{
			uint buffer = (uint)(*(int*)c);
			if (buffer == 0u)
			{
				uint growBy = (uint)(*(int*)((int)c + 12));
				uint initialCapacity = ((growBy > nNewSize) ? growBy : nNewSize);
				void* ptr = calloc(initialCapacity, 4u);
				*(int*)c = (int)ptr;
				if (ptr == null)
				{
					return false;
				}
				*(int*)((int)c + 8) = (int)initialCapacity;
			}
			else
			{
				uint growBy = (uint)(*(int*)((int)c + 12));
				if (growBy == 0)
				{
					uint eighth = (uint)(*(int*)((int)c + 4) / 8);
					uint defaultGrowBy = 4u;
					switch (eighth)
					{
					default:
						defaultGrowBy = ((eighth >= 1024) ? 1024u : eighth);
						break;
					case 0u:
					case 1u:
					case 2u:
					case 3u:
						break;
					}
					growBy = defaultGrowBy;
				}
				uint grownCapacity = growBy + capacity;
				uint newCapacity = ((nNewSize < grownCapacity) ? grownCapacity : nNewSize);
				hu* newBuffer = (hu*)calloc(newCapacity, 4u);
				if (newBuffer == null)
				{
					return false;
				}
				dwp(newBuffer, buffer, (uint)(*(int*)((int)c + 4)));
				free((void*)(*(int*)c));
				*(int*)c = (int)newBuffer;
				*(int*)((int)c + 8) = (int)newCapacity;
			}
		}
		return true;
	}

	/// <summary>
	/// Sets the count for 8-byte elements without any per-element teardown. Zero frees the buffer
	/// directly, shrinking only lowers the count, and growing constructs the new tail with dzt,
	/// calling dtx first when the capacity is too small.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dtw(ATL.gl* c, uint nNewSize, int nGrowBy)
	{
		if (nGrowBy != -1)
		{
			*(int*)((int)c + 12) = nGrowBy;
		}
		if (nNewSize == 0)
		{
			uint buffer = (uint)(*(int*)c);
			if (buffer != 0u)
			{
				free((void*)buffer);
				*(int*)c = 0;
			}
			*(int*)((int)c + 4) = 0;
			*(int*)((int)c + 8) = 0;
		}
		else if (nNewSize <= (uint)(*(int*)((int)c + 8)))
		{
			uint count = (uint)(*(int*)((int)c + 4));
			if (nNewSize > count)
			{
				dzt((int)(count * 8 + *(int*)c), nNewSize - count);
			}
			*(int*)((int)c + 4) = (int)nNewSize;
		}
		else
		{
			if (!dtx(c, nNewSize))
			{
				return false;
			}
			uint count = (uint)(*(int*)((int)c + 4));
			dzt((int)(count * 8 + *(int*)c), nNewSize - count);
			*(int*)((int)c + 4) = (int)nNewSize;
		}
		return true;
	}

	/// <summary>
	/// Uses the growth rules of dsi; the elements are 64-bit values copied with dwf.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool dtx(ATL.gl* c, uint nNewSize)
	{
		uint capacity = (uint)(*(int*)((int)c + 8));
		if (nNewSize > capacity)
		{
			uint buffer = (uint)(*(int*)c);
			if (buffer == 0u)
			{
				uint growBy = (uint)(*(int*)((int)c + 12));
				uint initialCapacity = ((growBy > nNewSize) ? growBy : nNewSize);
				void* ptr = calloc(initialCapacity, 8u);
				*(int*)c = (int)ptr;
				if (ptr == null)
				{
					return false;
				}
				*(int*)((int)c + 8) = (int)initialCapacity;
			}
			else
			{
				uint growBy = (uint)(*(int*)((int)c + 12));
				if (growBy == 0)
				{
					uint eighth = (uint)(*(int*)((int)c + 4) / 8);
					uint defaultGrowBy = 4u;
					switch (eighth)
					{
					default:
						defaultGrowBy = ((eighth >= 1024) ? 1024u : eighth);
						break;
					case 0u:
					case 1u:
					case 2u:
					case 3u:
						break;
					}
					growBy = defaultGrowBy;
				}
				uint grownCapacity = growBy + capacity;
				uint newCapacity = ((nNewSize < grownCapacity) ? grownCapacity : nNewSize);
				ulong* newBuffer = (ulong*)calloc(newCapacity, 8u);
				if (newBuffer == null)
				{
					return false;
				}
				dwf(newBuffer, buffer, (uint)(*(int*)((int)c + 4)));
				free((void*)(*(int*)c));
				*(int*)c = (int)newBuffer;
				*(int*)((int)c + 8) = (int)newCapacity;
			}
		}
		return true;
	}

	/// <summary>
	/// Load-setting steps for this layout, using eab, then dzw and dzv.
	/// </summary>
	internal static unsafe void dua(ATL.li* c, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
	{
		*(float*)((int)c + 12) = fOptimalLoad;
		*(float*)((int)c + 16) = fLoThreshold;
		*(float*)((int)c + 20) = fHiThreshold;
		eab(c);
		if (bRehashNow)
		{
			uint count = (uint)(*(int*)((int)c + 4));
			if (count > (uint)(*(int*)((int)c + 24)) || count < (uint)(*(int*)((int)c + 28)))
			{
				dzv(c, dzw(c, count));
			}
		}
	}

	/// <summary>
	/// Creates the bins through dzu if they are absent; dzx builds the node.
	/// </summary>
	internal static unsafe ATL.li.CNode* duc(ATL.li* c, char* key, uint iBin, uint nHash)
	{
		if (*(int*)c == 0 && !dzu(c, (uint)(*(int*)((int)c + 8)), true))
		{
			blx(-2147024882);
		}
		return dzx(c, key, iBin, nHash);
	}

	/// <summary>
	/// Load-setting steps for this layout, using eae, then duf and eac.
	/// </summary>
	internal static unsafe void due(ATL.lj* c, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
	{
		*(float*)((int)c + 12) = fOptimalLoad;
		*(float*)((int)c + 16) = fLoThreshold;
		*(float*)((int)c + 20) = fHiThreshold;
		eae(c);
		if (bRehashNow)
		{
			uint count = (uint)(*(int*)((int)c + 4));
			if (count > (uint)(*(int*)((int)c + 24)) || count < (uint)(*(int*)((int)c + 28)))
			{
				eac(c, duf(c, count));
			}
		}
	}

	/// <summary>
	/// Node release for this layout: teardown by dvl, link through the field at +40, shrink with
	/// duf and eac, and reset with duh when empty.
	/// </summary>
	internal static unsafe void dug(ATL.lj* c, ATL.lj.CNode* pNode)
	{
		if (pNode == null)
		{
			blx(-2147467259);
		}
		dvl(pNode, 0u);
		*(int*)((int)pNode + 40) = *(int*)((int)c + 44);
		*(int*)((int)c + 44) = (int)pNode;
		*(int*)((int)c + 4) = *(int*)((int)c + 4) - 1;
		uint count = (uint)(*(int*)((int)c + 4));
		if (count < (uint)(*(int*)((int)c + 28)))
		{
			int isLocked;
			if (*(int*)((int)c + 32) != 0)
			{
				isLocked = 1;
			}
			else
			{
				isLocked = 0;
			}
			if ((byte)isLocked == 0)
			{
				eac(c, duf(c, count));
			}
		}
		if (*(int*)((int)c + 4) == 0)
		{
			duh(c);
		}
	}

	internal static unsafe void duh(ATL.lj* c)
	{
		*(int*)((int)c + 44) = 0;
		uint blocks = (uint)(*(int*)((int)c + 40));
		if (blocks != 0u)
		{
			bpn(blocks);
			*(int*)((int)c + 40) = 0;
		}
	}

	/// <summary>
	/// Creates the bins through dud if they are absent; ead builds the node for a byte-string key.
	/// </summary>
	internal static unsafe ATL.lj.CNode* duj(ATL.lj* c, sbyte* key, uint iBin, uint nHash)
	{
		if (*(int*)c == 0 && !dud(c, (uint)(*(int*)((int)c + 8)), true))
		{
			blx(-2147024882);
		}
		return ead(c, key, iBin, nHash);
	}

	/// <summary>
	/// Load-setting steps for this layout, using eah, then dun and eaf.
	/// </summary>
	internal static unsafe void dum(ATL.lk* c, float fOptimalLoad, float fLoThreshold, float fHiThreshold, [MarshalAs(UnmanagedType.U1)] bool bRehashNow)
	{
		*(float*)((int)c + 12) = fOptimalLoad;
		*(float*)((int)c + 16) = fLoThreshold;
		*(float*)((int)c + 20) = fHiThreshold;
		eah(c);
		if (bRehashNow)
		{
			uint count = (uint)(*(int*)((int)c + 4));
			if (count > (uint)(*(int*)((int)c + 24)) || count < (uint)(*(int*)((int)c + 28)))
			{
				eaf(c, dun(c, count));
			}
		}
	}

	/// <summary>
	/// Node release as in dug, using dvm, dun, eaf and dup.
	/// </summary>
	internal static unsafe void duo(ATL.lk* c, ATL.lk.CNode* pNode)
	{
		if (pNode == null)
		{
			blx(-2147467259);
		}
		dvm(pNode, 0u);
		*(int*)((int)pNode + 40) = *(int*)((int)c + 44);
		*(int*)((int)c + 44) = (int)pNode;
		*(int*)((int)c + 4) = *(int*)((int)c + 4) - 1;
		uint count = (uint)(*(int*)((int)c + 4));
		if (count < (uint)(*(int*)((int)c + 28)))
		{
			int isLocked;
			if (*(int*)((int)c + 32) != 0)
			{
				isLocked = 1;
			}
			else
			{
				isLocked = 0;
			}
			if ((byte)isLocked == 0)
			{
				eaf(c, dun(c, count));
			}
		}
		if (*(int*)((int)c + 4) == 0)
		{
			dup(c);
		}
	}

	internal static unsafe void dup(ATL.lk* c)
	{
		*(int*)((int)c + 44) = 0;
		uint blocks = (uint)(*(int*)((int)c + 40));
		if (blocks != 0u)
		{
			bpn(blocks);
			*(int*)((int)c + 40) = 0;
		}
	}

	/// <summary>
	/// Creates the bins through dul if they are absent; eag builds the node.
	/// </summary>
	internal static unsafe ATL.lk.CNode* dur(ATL.lk* c, sbyte* key, uint iBin, uint nHash)
	{
		if (*(int*)c == 0 && !dul(c, (uint)(*(int*)((int)c + 8)), true))
		{
			blx(-2147024882);
		}
		return eag(c, key, iBin, nHash);
	}

	/// <summary>
	/// Tears down the pair stored in the node with dvr and deletes the node only when bit 0 of h is
	/// set. It returns the same pointer either way. The release routines above pass 0 so the node
	/// memory can be reused.
	/// </summary>
	internal static unsafe void* duv(ATL.ke.CNode* c, uint h)
	{
		dvr((ATL.ke.CPair*)c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	/// <summary>
	/// Same pattern: btd tears the object down, and bit 0 of h decides whether it is deleted.
	/// </summary>
	internal static unsafe void* duw(ATL.dh* c, uint h)
	{
		btd(c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	internal static unsafe void* dux(ATL.kg.CNode* c, uint h)
	{
		dvs((ATL.kg.CPair*)c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	/// <summary>
	/// dvn tears the element down; it is deleted only when bit 0 of h is set.
	/// </summary>
	internal static unsafe void* duy(CMXXMLWriter.CElement* c, uint h)
	{
		dvn(c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	internal static unsafe void* duz(ATL.kj.CNode* c, uint h)
	{
		dvt((ATL.kj.CPair*)c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	/// <summary>
	/// dvo tears the object down; with h even, the memory is kept.
	/// </summary>
	internal static unsafe void* dva(CentralServer.CStorageDirectoryData* c, uint h)
	{
		dvo(c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	/// <summary>
	/// chh tears the object down, then bit 0 of h decides whether it is deleted.
	/// </summary>
	internal static unsafe void* dvb(_SystemHelper.CDeviceClass* c, uint h)
	{
		chh(c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	internal static unsafe void* dvc(ATL.kt.CNode* c, uint h)
	{
		dvu((ATL.kt.CPair*)c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	internal static unsafe void* dvd(ATL.kz.CNode* c, uint h)
	{
		dvv((ATL.kz.CPair*)c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	/// <summary>
	/// Called with 0 from dsj, so cqb runs on each array element without freeing it.
	/// </summary>
	internal static unsafe void* dve(std.gy* c, uint h)
	{
		cqb(c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	internal static unsafe void* dvf(ATL.lc.CNode* c, uint h)
	{
		dvw((ATL.lc.CPair*)c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	internal static unsafe void* dvg(ATL.ld.CNode* c, uint h)
	{
		dvx((ATL.ld.CPair*)c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	internal static unsafe void* dvh(CProblemReport.CPerformanceStatusData.CPerformanceCounters.CProcessStatData* c, uint h)
	{
		dvp(c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	/// <summary>
	/// The element is passed to crt viewed as a std.hp pointer. Called from dtq with flag 0.
	/// </summary>
	internal static unsafe void* dvi(std.gu* c, uint h)
	{
		crt((std.hp*)c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	internal static unsafe void* dvj(CProblemReport.CInstalledFilesData.CFileData* c, uint h)
	{
		dvq(c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	/// <summary>
	/// There is no teardown call here; only the delete bit in h has an effect.
	/// </summary>
	internal static unsafe void* dvk(hu* c, uint h)
	{
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	internal static unsafe void* dvl(ATL.lj.CNode* c, uint h)
	{
		dvy((ATL.lj.CPair*)c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}

	/// <summary>
	/// dvz tears down the pair in the node; duo passes 0 so the node is kept for reuse.
	/// </summary>
	internal static unsafe void* dvm(ATL.lk.CNode* c, uint h)
	{
		dvz((ATL.lk.CPair*)c);
		if ((h & 1u) != 0)
		{
			delete(c);
		}
		return (void*)c;
	}
}

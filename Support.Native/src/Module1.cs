/*
 * Static helpers that work on raw native memory for COM, Win32 and string wrapper structures, each
 * taking the structure's address as an explicit first argument. The structure layouts are fixed
 * offsets read with pointer arithmetic: a VARIANT keeps its type tag at offset 0 and its value at
 * offset 8, handles and string pointers sit at offset 0, and pointers are stored in 32-bit int
 * slots. Several methods share one rule for error codes: a positive Win32 code becomes a failure
 * HRESULT by keeping its low 16 bits and OR-ing in 0x80070000, and zero or negative codes pass
 * through unchanged. Constructors, assignments, Detach-style moves and destructors are separate
 * methods, so callers must pair each allocation or open with its matching release.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        // Compares the two 16-byte GUIDs as four 32-bit words and returns 1 only when all four
        // match.
        return (*(int*)rguid1 == *(int*)rguid2 && *(int*)((nint)rguid1 + 4) == *(int*)((nint)rguid2 + 4) && *(int*)((nint)rguid1 + 8) == *(int*)((nint)rguid2 + 8) && *(int*)((nint)rguid1 + 12) == *(int*)((nint)rguid2 + 12)) ? 1 : 0;
    }
    internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        // pb is the distance between the two GUIDs, so p2 + pb always addresses the byte of rguid1
        // at the same index as p2.
        byte* p2 = (byte*)rguid2;
        long pb = (nint)rguid1 - (nint)rguid2;
        uint i = 16;
        byte left = *(byte*)rguid1;
        byte right = *p2;
        // Walks the 16 bytes in order and leaves as soon as a pair differs, through either the
        // left > right return or the loop exit. The result is 1 only when the 16th byte still
        // matches, which is when i reaches 1.
        while (left >= right)
        {
            if (left > right)
            {
                return 0;
            }
            if (i == 1)
            {
                return 1;
            }
            i--;
            p2++;
            left = *(p2 + pb);
            right = *p2;
        }
        return 0;
    }
    internal static unsafe int DeleteFile(char* lpFileName)
    {
        return DeleteFileW(lpFileName);
    }
    internal static unsafe int blv(uint* piResult, uint iLeft, uint iRight)
    {
        // Multiplying in 64 bits cannot overflow. For example, 70000 * 70000 = 4,900,000,000
        // exceeds uint.MaxValue, so an error code is returned and *piResult is left unchanged.
        ulong u = (ulong)iLeft * (ulong)iRight;
        if (u > (ulong)uint.MaxValue)
        {
            return -2147024362;
        }
        *piResult = (uint)u;
        return 0;
    }
    internal static unsafe int blw(ATL.CAtlException* @this)
    {
        return *(int*)@this;
    }
    internal static int bly(int nError)
    {
        // Codes 0 and 80 return without any call to blx. Code 12 goes straight to the final blx
        // call; 22 and 34 pass one code to blx first; any other value passes two codes first.
        switch (nError)
        {
        case 0:
        case 80:
            return nError;
        case 12:
            break;
        case 22:
        case 34:
            blx(-2147024809);
            break;
        default:
            blx(-2147467259);
            blx(-2147024809);
            break;
        }
        blx(-2147024882);
        return nError;
    }
    internal static unsafe void blz(void* _S1, uint _S1max, void* _S2, uint _N)
    {
        bly(memcpy_s(_S1, _S1max, _S2, _N));
    }
    internal static unsafe void bma(void* _S1, uint _S1max, void* _S2, uint _N)
    {
        bly(memmove_s(_S1, _S1max, _S2, _N));
    }
    internal static unsafe int bmb(char* _Dest, uint _SizeInChars, char* _Source, uint _Count)
    {
        return bly(wcsncpy_s(_Dest, _SizeInChars, _Source, _Count));
    }
    internal static unsafe int bmc(ATL.CComCriticalSection* @this)
    {
        // A spin count of 0 is requested. On failure, the thread's last error is converted with
        // the shared rule.
        if (InitializeCriticalSectionAndSpinCount((_RTL_CRITICAL_SECTION*)@this, 0U) != 0)
        {
            return 0;
        }

        uint nErrCode = GetLastError();
        uint hr;

        if ((int)nErrCode > 0)
        {
            hr = nErrCode & 0xFFFF | 0x80070000;
        }
        else
        {
            hr = nErrCode;
        }
        return (int)hr;
    }
    internal static unsafe void bme(ATL.CComAutoCriticalSection* @this)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)@this);
    }
    internal static unsafe void bmf(ATL.CComSafeDeleteCriticalSection* @this)
    {
        // The byte at offset 24 records whether bmg initialized the section. It is cleared before
        // DeleteCriticalSection, so a second call deletes nothing.
        if (*(byte*)((nint)@this + 24) != 0)
        {
            *(sbyte*)((nint)@this + 24) = 0;
            DeleteCriticalSection((_RTL_CRITICAL_SECTION*)@this);
        }
    }
    internal static unsafe int bmg(ATL.CComSafeDeleteCriticalSection* @this)
    {
        int hr = bmc((ATL.CComCriticalSection*)@this);
        if (hr >= 0)
        {
            *(sbyte*)((nint)@this + 24) = 1;
        }
        return hr;
    }
    internal static unsafe HINSTANCE__* bmh(ATL.CAtlBaseModule* @this)
    {
        return (HINSTANCE__*)*(int*)((nint)@this + 4);
    }
    internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* bmj(HINSTANCE__* hInstance, uint id)
    {
        // String ids are grouped 16 to a block, and block numbers start at 1. For example, id 35
        // gives 35 >> 4 = 2, so block 3 of resource type 6 is looked up.
        HRSRC__* hResource = FindResourceW(hInstance, (ushort)((id >> 4) + 1u), 6);
        if (hResource == null)
        {
            return null;
        }
        return bmi(hInstance, hResource, id);
    }
    internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* bmj(HINSTANCE__* hInstance, uint id, ushort wLanguage)
    {
        // Same block lookup as the overload above, restricted to the language wLanguage.
        HRSRC__* hResource = FindResourceExW(hInstance, 6, (ushort)((id >> 4) + 1u), wLanguage);
        if (hResource == null)
        {
            return null;
        }
        return bmi(hInstance, hResource, id);
    }
    internal static int bml()
    {
        uint nErrCode = GetLastError();
        uint hr;

        if ((int)nErrCode > 0)
        {
            hr = nErrCode & 0xFFFF | 0x80070000;
        }
        else
        {
            hr = nErrCode;
        }
        return (int)hr;
    }
    internal static int bmm(uint nError)
    {
        uint hr;

        // Same conversion as bml, applied to a caller-supplied code. For example, 5 becomes
        // 0x80070005, while 0 and negative values return unchanged.
        if ((int)nError > 0)
        {
            hr = nError & 0xFFFF | 0x80070000;
        }
        else
        {
            hr = nError;
        }
        return (int)hr;
    }
    internal static unsafe void bmp(ATL.dy* @this)
    {
        bsr((ATL.eu*)@this);
    }
    internal static unsafe ATL.CComBSTR* bmq(ATL.CComBSTR* @this, char* pSrc)
    {
        // A null source leaves the BSTR slot empty. An allocation failure stores null and then
        // calls blx.
        if (pSrc == null)
        {
            *(int*)@this = 0;
        }
        else
        {
            char* bstr = SysAllocString(pSrc);
            *(int*)@this = (int)bstr;
            if (bstr == null)
            {
                blx(-2147024882);
            }
        }
        return @this;
    }
    internal static unsafe ATL.CComBSTR* bmr(ATL.CComBSTR* @this, ATL.CComBSTR* src)
    {
        char* bstr = *(char**)@this;
        // Move assignment: the current BSTR is freed, src's pointer is taken and src is zeroed, so
        // only one wrapper owns the string. When both already hold the same pointer, nothing
        // happens.
        if ((int)bstr != *(int*)src)
        {
            SysFreeString(bstr);
            *(int*)@this = *(int*)src;
            *(int*)src = 0;
        }
        return @this;
    }
    internal static unsafe uint bms(ATL.CComBSTR* @this)
    {
        return SysStringByteLen(*(char**)@this);
    }
    internal static unsafe char* bmt(ATL.CComBSTR* @this)
    {
        return *(char**)@this;
    }
    internal static unsafe void bmu(ATL.CComBSTR* @this, char* src)
    {
        char* bstr = *(char**)@this;
        // Attaches src without copying it. The old string is freed first, unless it is the same
        // pointer as src.
        if (bstr != src)
        {
            SysFreeString(bstr);
            *(int*)@this = (int)src;
        }
    }
    internal static unsafe uint bmw(char* bstr)
    {
        // Counts the BSTR's bytes plus 4 for the length prefix and 2 for the terminator. For
        // example, "ab" has a byte length of 4, giving 10; a null string counts as 4.
        if (bstr == null)
        {
            return 4;
        }
        return SysStringByteLen(bstr) + 6;
    }
    internal static unsafe void bmx(ATL.CComBSTR* @this)
    {
        SysFreeString(*(char**)@this);
    }
    internal static unsafe ATL.CComVariant* bmy(ATL.CComVariant* @this)
    {
        VariantInit((tagVARIANT*)@this);
        return @this;
    }
    internal static unsafe void bmz(ATL.CComVariant* @this)
    {
        VariantClear((tagVARIANT*)@this);
    }
    [SpecialName]
    internal static unsafe ATL.CComVariant* bmy(ATL.CComVariant* @this, ATL.CComVariant* varSrc)
    {
        *(short*)@this = 0;
        bnf(@this, (tagVARIANT*)varSrc);
        return @this;
    }
    internal static unsafe ATL.CComVariant* bmy(ATL.CComVariant* @this, int nSrc, ushort vtSrc)
    {
        // Only tags 3 and 22 are accepted here. Any other tag records tag 10 with an error code in
        // the value slot and calls blx.
        if (vtSrc != 3 && vtSrc != 22)
        {
            *(short*)@this = 10;
            *(int*)((nint)@this + 8) = -2147024809;
            blx(-2147024809);
        }
        *(ushort*)@this = vtSrc;
        *(int*)((nint)@this + 8) = nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* bmy(ATL.CComVariant* @this, byte nSrc)
    {
        *(short*)@this = 17;
        *(byte*)((nint)@this + 8) = nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* ehc(ATL.CComVariant* @this, int nSrc, ushort vtSrc)
    {
        // Same pattern as the overload above, but the accepted tags are 3 and 10.
        if (vtSrc != 3 && vtSrc != 10)
        {
            *(short*)@this = 10;
            *(int*)((nint)@this + 8) = -2147024809;
            blx(-2147024809);
        }
        *(ushort*)@this = vtSrc;
        *(int*)((nint)@this + 8) = nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* bmy(ATL.CComVariant* @this, long nSrc)
    {
        *(short*)@this = 20;
        *(long*)((nint)@this + 8) = nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* bmy(ATL.CComVariant* @this, ulong nSrc)
    {
        *(short*)@this = 21;
        *(long*)((nint)@this + 8) = (long)nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* bmy(ATL.CComVariant* @this, ushort nSrc)
    {
        *(short*)@this = 18;

        *(ushort*)((nint)@this + 8) = nSrc;

        return @this;
    }
    internal static unsafe ATL.CComVariant* bmy(ATL.CComVariant* @this, uint nSrc)
    {
        *(short*)@this = 19;
        *(int*)((nint)@this + 8) = (int)nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* bmy(ATL.CComVariant* @this, uint nSrc, ushort vtSrc)
    {
        // Accepts tags 19 and 23 only. Otherwise it records tag 10 with an error code, as the
        // other checked overloads do.
        if (vtSrc != 19 && vtSrc != 23)
        {
            *(short*)@this = 10;
            *(int*)((nint)@this + 8) = -2147024809;
            blx(-2147024809);
        }
        *(ushort*)@this = vtSrc;
        *(int*)((nint)@this + 8) = (int)nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* bna(ATL.CComVariant* @this, tagVARIANT* varSrc)
    {
        // Self-assignment is skipped, because copying a VARIANT onto itself would clear the source
        // before reading it.
        if ((nint)@this != (nint)varSrc)
        {
            bnf(@this, varSrc);
        }
        return @this;
    }
    internal static unsafe ATL.CComVariant* bna(ATL.CComVariant* @this, char* lpszSrc)
    {
        bne(@this);
        *(short*)@this = 8;
        char* bstr = SysAllocString(lpszSrc);
        *(int*)((nint)@this + 8) = (int)bstr;
        // A null source yields tag 8 with a null BSTR and no error. An error is recorded only when
        // an allocation for a non-null source fails.
        if (bstr == null && lpszSrc != null)
        {
            *(short*)@this = 10;
            *(int*)((nint)@this + 8) = -2147024882;
            blx(-2147024882);
        }
        return @this;
    }
    internal static unsafe ATL.CComVariant* bna(ATL.CComVariant* @this, int nSrc)
    {
        // The old value is cleared only when the type changes. Reassigning the same type just
        // overwrites the value at offset 8.
        if (*(ushort*)@this != 3)
        {
            bne(@this);
            *(short*)@this = 3;
        }
        *(int*)((nint)@this + 8) = nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* bna(ATL.CComVariant* @this, short nSrc)
    {
        if (*(ushort*)@this != 2)
        {
            bne(@this);
            *(short*)@this = 2;
        }
        *(short*)((nint)@this + 8) = nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* ehd(ATL.CComVariant* @this, int nSrc)
    {
        if (*(ushort*)@this != 3)
        {
            bne(@this);
            *(short*)@this = 3;
        }
        *(int*)((nint)@this + 8) = nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* bna(ATL.CComVariant* @this, ushort nSrc)
    {
        if (*(ushort*)@this != 18)
        {
            bne(@this);
            *(short*)@this = 18;
        }
        *(ushort*)((nint)@this + 8) = nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* bna(ATL.CComVariant* @this, uint nSrc)
    {
        if (*(ushort*)@this != 19)
        {
            bne(@this);
            *(short*)@this = 19;
        }
        *(int*)((nint)@this + 8) = (int)nSrc;
        return @this;
    }
    internal static unsafe ATL.CComVariant* bna(ATL.CComVariant* @this, ulong nSrc)
    {
        if (*(ushort*)@this != 21)
        {
            bne(@this);
            *(short*)@this = 21;
        }
        *(long*)((nint)@this + 8) = (long)nSrc;
        return @this;
    }
    internal static unsafe int bnb(ATL.CComVariant* @this)
    {
        return VariantClear((tagVARIANT*)@this);
    }
    internal static unsafe int bnc(ATL.CComVariant* @this, tagVARIANT* pDest)
    {
        // Returns a failure code when pDest is null. Otherwise pDest is cleared, the 16 raw bytes
        // are moved into it, and this VARIANT's tag is reset to 0, so ownership passes to pDest
        // without a second copy.
        if (pDest == null)
        {
            return -2147467261;
        }
        int hr = VariantClear(pDest);
        if (hr >= 0)
        {
            bly(memcpy_s((void*)pDest, 16u, (void*)@this, 16u));
            *(short*)@this = 0;
            hr = 0;
        }
        return hr;
    }
    internal static unsafe int bnd(ATL.CComVariant* @this, ushort vtNew, tagVARIANT* pSrc)
    {
        tagVARIANT* p = pSrc;
        // A null pSrc converts this VARIANT in place.
        if (pSrc == null)
        {
            p = (tagVARIANT*)@this;
        }
        return VariantChangeType((tagVARIANT*)@this, p, 0, vtNew);
    }
    internal static unsafe void bne(ATL.CComVariant* @this)
    {
        int hr = VariantClear((tagVARIANT*)@this);
        if (hr < 0)
        {
            blx(hr);
        }
    }
    internal static unsafe void bnf(ATL.CComVariant* @this, tagVARIANT* pSrc)
    {
        // On a failed copy, the destination is left as tag 10 holding the failing HRESULT before
        // blx is called.
        int hr = VariantCopy((tagVARIANT*)@this, pSrc);
        if (hr < 0)
        {
            *(short*)@this = 10;
            *(int*)((nint)@this + 8) = hr;
            blx(hr);
        }
    }
    internal static unsafe void bng(ATL.dz* @this)
    {
        bsu((ATL.ev*)@this);
    }
    internal static unsafe int bnp(_GUID* rguid1)
    {
        // Returns 1 only when all four 32-bit words equal the fixed constants shown.
        return (*(int*)rguid1 == 0 && *(int*)((nint)rguid1 + 4) == 0 && *(int*)((nint)rguid1 + 8) == 192 && *(int*)((nint)rguid1 + 12) == 1174405120) ? 1 : 0;
    }
    internal static unsafe ATL.CHandle* bnq(ATL.CHandle* @this, void* h)
    {
        *(int*)@this = (int)(nuint)h;
        return @this;
    }
    internal static unsafe void bnr(ATL.CHandle* @this)
    {
        // A zero handle means there is nothing to close.
        if (*(int*)@this != 0)
        {
            bnu(@this);
        }
    }
    internal static unsafe ATL.CHandle* bns(ATL.CHandle* @this, ATL.CHandle* h)
    {
        // Move assignment: any handle already held is closed first, then the handle is taken from
        // h and h is zeroed, so exactly one owner closes it. Self-assignment is skipped.
        if ((nint)@this != (nint)h)
        {
            if (*(int*)@this != 0)
            {
                bnu(@this);
            }
            void* p = *(void**)h;
            *(int*)h = 0;
            *(int*)@this = (int)(nuint)p;
        }
        return @this;
    }
    internal static unsafe void* bnt(ATL.CHandle* @this)
    {
        return *(void**)@this;
    }
    internal static unsafe void bnu(ATL.CHandle* @this)
    {
        void* h = *(void**)@this;
        if (h != null)
        {
            // The slot is zeroed after closing, so a repeated call or a later destructor does not
            // close the handle twice.
            CloseHandle(h);
            *(int*)@this = 0;
        }
    }
    internal static unsafe ATL.CRegKey* bnw(ATL.CRegKey* @this, ATL.CAtlTransactionManager* pTM)
    {
        *(int*)@this = 0;
        *(int*)((nint)@this + 4) = 0;
        *(int*)((nint)@this + 8) = (int)(nuint)pTM;
        return @this;
    }
    internal static unsafe void bnx(ATL.CRegKey* @this)
    {
        bnz(@this);
    }
    internal static unsafe int bnz(ATL.CRegKey* @this)
    {
        int lRes = 0;
        _HKEY__* h = *(_HKEY__**)@this;
        // The field at offset 4 is cleared even when no key was open. The returned value is
        // RegCloseKey's result, or 0 when nothing was closed.
        if (h != null)
        {
            lRes = RegCloseKey(h);
            *(int*)@this = 0;
        }
        *(int*)((nint)@this + 4) = 0;
        return lRes;
    }
    internal static unsafe int boe(ATL.CRegKey* @this, char* pszValueName, void* pValue, uint nBytes)
    {
        // Writes nBytes raw bytes with value type 3.
        return RegSetValueExW(*(_HKEY__**)@this, pszValueName, 0, 3, (byte*)pValue, nBytes);
    }
    internal static unsafe int bog(ATL.CRegKey* @this, char* pszValueName, char* pszValue, uint dwType)
    {
        if (pszValue == null)
        {
            return 13;
        }
        // The byte count includes the terminator. For example, "abc" is 3 * 2 + 2 = 8 bytes. A
        // null value returns 13 without touching the registry.
        return RegSetValueExW(*(_HKEY__**)@this, pszValueName, 0, dwType, (byte*)pszValue, (uint)(lstrlenW(pszValue) * 2 + 2));
    }
    internal static unsafe int boh(ATL.CRegKey* @this, char* pszValueName, char* pszValue)
    {
        if (pszValue == null)
        {
            return 13;
        }
        uint cbData = 0;
        char* psz = pszValue;
        uint nLen;
        // Counts a run of terminated strings up to and including the empty string that ends the
        // block. For example, "a\0bc\0\0" gives lengths 2, 3 and 1, so 6 chars or 12 bytes.
        do
        {
            nLen = (uint)(lstrlenW(psz) + 1);
            psz += nLen;
            cbData += nLen * 2;
        } while (nLen != 1);
        return RegSetValueExW(*(_HKEY__**)@this, pszValueName, 0, 7, (byte*)pszValue, cbData);
    }
    internal static unsafe void bol(ATL.ea* @this)
    {
        btb((ATL.ey*)@this);
    }
    internal static unsafe void delete(void* p, void* ptr)
    {
        // do nothing
    }
    internal static unsafe int bon(char* pszA, char* pszB)
    {
        char* psz2 = pszB;
        short cLeft = *(short*)pszA;
        short cRight = *(short*)pszB;
        long n = (nint)pszA - (nint)pszB;
        // Compares character by character, reading each as a signed 16-bit value, so characters at
        // or above 0x8000 sort below ASCII. Returns 1, 0 or -1, and reaching a shared terminator
        // means the strings are equal.
        if (cLeft >= cRight)
        {
            do
            {
                if (cLeft > cRight)
                {
                    return 1;
                }
                if (cLeft == 0)
                {
                    return 0;
                }
                psz2++;
                cLeft = *(short*)((nint)psz2 + n);
                cRight = *(short*)psz2;
            } while (cLeft >= cRight);
        }
        return -1;
    }
    internal static unsafe char* boo(char* pszBlock, char* pszMatch)
    {
        return wcsstr(pszBlock, pszMatch);
    }
    internal static unsafe char* ehe(char* pszBlock, char* pszMatch)
    {
        return wcsstr(pszBlock, pszMatch);
    }
    internal static unsafe int bop(sbyte* pszSrc)
    {
        // Code page 0 with a length of -1 counts the terminator, which is subtracted. If the
        // conversion call fails, the result is -1.
        return MultiByteToWideChar(0U, 0U, pszSrc, -1, (char*)null, 0) - 1;
    }
    internal static unsafe int bop(char* pszSrc)
    {
        char* psz = pszSrc;
        // Counts UTF-16 units up to the terminator, and dividing the byte distance by 2 gives
        // characters. It dereferences pszSrc, so null must not be passed; bor handles null.
        if (*pszSrc != 0)
        {
            do
            {
                psz++;
            } while (*psz != 0);
        }
        return (int)(((nint)psz - (nint)pszSrc) >> 1);
    }
    internal static unsafe void boq(char* pszDest, int nDestLength, char* pszSrc, int nSrcLength)
    {
        // A length of -1 means "measure it", and the terminator is included in the copy.
        if (nSrcLength == -1)
        {
            nSrcLength = bop(pszSrc) + 1;
        }
        bly(wmemcpy_s(pszDest, (uint)nDestLength, pszSrc, (uint)nSrcLength));
    }
    internal static unsafe int bor(char* psz)
    {
        if (psz == null)
        {
            return 0;
        }

        char* pch = psz;
        if (*psz != 0)
        {
            do
            {
                pch++;
            } while (*pch != 0);
        }

        return (int)(((nint)pch - (nint)psz) >> 1);
    }
    internal static unsafe byte boz(ATL.CRegistryVirtualMachine* @this, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        // Maps a hex digit to its value: 'A' is 65 - 55 = 10 and 'a' is 97 - 87 = 10. Any other
        // character returns 0, the same as '0'.
        if (ch >= '0' && ch <= '9')
        {
            return (byte)(ch - 48);
        }
        if (ch >= 'A' && ch <= 'F')
        {
            return (byte)(ch - 55);
        }
        if (ch >= 'a' && ch <= 'f')
        {
            return (byte)(ch - 87);
        }
        return 0;
    }
    internal static unsafe int bpb(ATL.CRegistryVirtualMachine* @this, ATL.RGSDWORD* rgDWORDS, uint iLoc, uint* dwValueOrIndex)
    {
        *(int*)dwValueOrIndex = *(int*)((nint)rgDWORDS + (int)(iLoc * 8u));

        return *(byte*)((nint)rgDWORDS + (int)(iLoc * 8u) + 4) == 1 ? 1 : 0;
    }
    internal static unsafe int bpc(ATL.CRegistryVirtualMachine* @this, ATL.RGSBinary* rgBinary, uint iLoc, byte** ppValue, uint* pdwLen)
    {
        // Records are 12 bytes each: a data pointer at offset 0, a length at offset 4 and a flag
        // byte at offset 8.
        ATL.RGSBinary* pBin = (ATL.RGSBinary*)((nint)rgBinary + (int)(iLoc * 12u));
        *(int*)ppValue = *(int*)pBin;
        *(int*)pdwLen = *(int*)((nint)pBin + 4);

        return *(byte*)((nint)pBin + 8) == 1 ? 1 : 0;
    }
    internal static unsafe void bpg(ATL.CRegistryVirtualMachine* @this, uint op, uint* rcode, uint* rp1, uint* rp2)
    {
        *(int*)rcode = (int)(op >> 28);
        *(int*)rp1 = (int)((op & 0xFFFFFFF) >> 14);
        *(int*)rp2 = (int)(op & 0x3FFF);
    }
    internal static unsafe void bpi(ATL.CVMExpansionVector* @this)
    {
        btt((ATL.fa*)@this);
    }
    internal static unsafe void bpj(ATL.ec* @this)
    {
        buc((ATL.fd*)@this);
    }
    internal static unsafe void bpn(ATL.CAtlPlex* @this)
    {
        ATL.CAtlPlex* p = @this;
        // Frees a chain of blocks linked through the pointer at offset 0, reading the next link
        // before each block is freed. A null start frees nothing.
        if (@this != null)
        {
            ATL.CAtlPlex* pNext;
            do
            {
                pNext = *(ATL.CAtlPlex**)p;
                free((void*)p);
                p = pNext;
            } while (pNext != null);
        }
    }
    internal static unsafe char* bpq(char* pszPath)
    {
        return PathFindFileNameW(pszPath);
    }
    internal static unsafe void bpx(ATL.ck* @this)
    {
        bth((ATL.bn*)@this);
    }
    internal static unsafe int bqa(ATL.CComEvent* @this)
    {
        return SetEvent(*(int*)@this);
    }
    internal static unsafe ATL.CComVariantArray* bqb(ATL.CComVariantArray* @this)
    {
        VariantInit((tagVARIANT*)@this);
        return @this;
    }
    internal static unsafe void bqj(ATL.CComVariantArray* @this)
    {
        VariantClear((tagVARIANT*)@this);
    }
    internal static unsafe int bql(ATL.CRegKey* Key, char* pszValueName, char* pszValue, uint nType)
    {
        uint result = (uint)bog(Key, pszValueName, pszValue, nType);
        int hr;

        // Converts the registry result with the shared rule. On failure, only the low 16 bits go
        // back into the thread's last error, and the method returns 0.
        if ((int)result > 0)
        {
            hr = (int)(result & 0xFFFF | 0x80070000);
        }
        else
        {
            hr = (int)result;
        }
        if (hr >= 0)
        {
            return 1;
        }

        SetLastError((uint)(hr & 0xFFFF));
        return 0;
    }
    internal static unsafe int bqm(ATL.CWindow* @this, ATL.ej* strText)
    {
        // One extra character is requested for the terminator. btr then sets the length to the
        // number of characters actually copied.
        int nLength = GetWindowTextLengthW(*(int*)@this) + 1;
        char* psz = bwe(strText, nLength);
        int nRet = GetWindowTextW(*(int*)@this, psz, nLength);
        btr(strText, nRet);
        return nRet;
    }
    internal static unsafe void bqn(ATL.ek* @this)
    {
        buo((ATL.ff*)@this);
    }
    internal static unsafe int bqs(ATL.CComTypeInfoHolder* @this, uint lcid)
    {
        int hr = 0;
        // Loading through bqr runs when either the field at offset 12 or the field at offset 20 is
        // still zero. Otherwise the call succeeds without work.
        if (*(int*)((nint)@this + 12) == 0 || *(int*)((nint)@this + 20) == 0)
        {
            hr = bqr(@this, lcid);
        }
        return hr;
    }
    internal static unsafe void bqv(ATL.CComTypeInfoHolder.stringdispid* @this)
    {
        SysFreeString(*(char**)@this);
    }
    internal static unsafe void bqw(ATL.el* @this)
    {
        buq((ATL.fg*)@this);
    }
    internal static unsafe ATL.em* bqx(ATL.em* @this)
    {
        *(int*)@this = 0;
        boj((ATL.CComAutoDeleteCriticalSection*)((nint)@this + 4));
        return @this;
    }
    internal static unsafe void bqy(ATL.en* @this)
    {
        bur((ATL.fh*)@this);
    }
    internal static unsafe ATL.CFileTime* bqz(ATL.CFileTime* @this)
    {
        *(int*)@this = 0;
        *(int*)((nint)@this + 4) = 0;
        GetSystemTimeAsFileTime((_FILETIME*)@this);
        return @this;
    }
    internal static unsafe int brb(ATL.CAtlFile* @this, char* szFilename, uint dwDesiredAccess, uint dwShareMode, uint dwCreationDisposition, uint dwFlagsAndAttributes, _SECURITY_ATTRIBUTES* lpsa, void* hTemplateFile)
    {
        void* h;
        uint piTransaction = *(uint*)((nint)@this + 4);
        // A nonzero value at offset 4 routes the open through bnl instead of CreateFileW.
        if (piTransaction != 0)
        {
            h = bnl(piTransaction, szFilename, dwDesiredAccess, dwShareMode, lpsa, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile);
        }
        else
        {
            h = CreateFileW(szFilename, dwDesiredAccess, dwShareMode, lpsa, dwCreationDisposition, dwFlagsAndAttributes, hTemplateFile);
        }

        // A handle of -1 marks failure. The handle field is written only on success, so a failed
        // open leaves any previous value in place.
        if ((nint)h == -1)
        {
            return bml();
        }

        *(int*)@this = (int)(nuint)h;

        return 0;
    }
    internal static unsafe int brc(ATL.CAtlFile* @this, void* pBuffer, uint nBufSize, uint* nBytesRead)
    {
        if (ReadFile(*(void**)@this, pBuffer, nBufSize, nBytesRead, (_OVERLAPPED*)null) == 0)
        {
            return bml();
        }

        return 0;
    }
    internal static unsafe int brg(ATL.CAtlFile* @this, ulong nNewLen)
    {
        // Seeks to nNewLen and then cuts the file there. Lengths above long.MaxValue become
        // negative in this cast.
        int hr = bre(@this, (long)nNewLen, 0U);
        if (hr < 0)
        {
            return hr;
        }

        if (SetEndOfFile(*(void**)@this) == 0)
        {
            return bml();
        }

        return 0;
    }
    internal static unsafe void bri(ATL.CAtlFile* @this)
    {
        if (*(int*)@this != 0)
        {
            bnu((ATL.CHandle*)@this);
        }
    }
    internal static int brj(int nSrcLen, uint dwFlags)
    {
        // Computes an output length at four characters per three input bytes. Unless flag bit 0 is
        // set, the remainder is added and each line is padded to a multiple of 4; unless flag bit
        // 1 is set, 2 characters are added per 76-character line. For example, 10 bytes with flags
        // 0 give 13, then 14, then 16, then 18.
        long nBuf = nSrcLen * 4L;
        if (nBuf > int.MaxValue)
        {
            blx(-2147467259);
        }
        int nLen = (int)(nBuf / 3);
        if ((dwFlags & 1U) == 0)
        {
            nLen = nSrcLen % 3 + nLen;
        }

        int nAdd = nLen / 76 + 1;
        int nMod = nLen % 76;
        if (nMod != 0)
        {
            int nLineLen = nMod % 4;
            if (nLineLen != 0)
            {
                nLen = 4 - nLineLen + nLen;
            }
        }
        if ((dwFlags & 2U) == 0)
        {
            nLen = nAdd * 2 + nLen;
        }
        return nLen;
    }
    internal static unsafe void brm(ATL.CComApartmentSta* @this)
    {
        CoUninitialize();
    }
    internal static unsafe int brn()
    {
        // Any success result is undone at once, so the method only tests whether initialisation is
        // possible on this thread.
        if (CoInitializeEx(null, 0U) >= 0)
        {
            CoUninitialize();
            return 1;
        }
        return 0;
    }
    internal static unsafe ATL.CComCritSect* brp(ATL.CComCritSect* @this)
    {
        bus((ATL.fi*)@this);
        return @this;
    }
    internal static unsafe void brq(ATL.CComCritSect* @this)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)@this);
    }
    internal static unsafe void brs(ATL.ep* @this)
    {
        bwt((ATL.fr*)@this, false);
    }
    internal static unsafe int brt(double fSource, _SYSTEMTIME* Destination)
    {
        // Bit 0 of axc guards a one-time initialisation of bav. If the assignment throws, the bit
        // is cleared so a later call retries.
        if ((axc & 1) == 0)
        {
            axc |= 1;
            bool initialized = false;
            try
            {
                bav = 1.0 / 172800.0;
                initialized = true;
            }
            finally
            {
                if (!initialized)
                    axc &= 4294967294;
            }
        }
        // Subtracts 1/172800 of a day, which is half a second, before the conversion.
        fSource -= bav;
        return VariantTimeToSystemTime(fSource, Destination);
    }
    internal static unsafe void bsc(ATL.dh* sEncodedString, uint nCodePage, ATL.bn* sString)
    {
        sbyte* pEncodedString = *(sbyte**)sEncodedString;
        // The first call measures the length including the terminator. The second writes into a
        // buffer requested for nLength - 1 characters. A zero result leaves sString unchanged.
        uint nLength = (uint)MultiByteToWideChar(nCodePage, 0U, pEncodedString, -1, (char*)null, 0);
        if (nLength > 0)
        {
            sbyte* pStr_ = *(sbyte**)sEncodedString;
            MultiByteToWideChar(nCodePage, 0U, pStr_, -1, bto((ATL.ej*)sString, (int)nLength - 1), (int)nLength);
        }
    }
    internal static unsafe int bse(char* pszSource, int* nDestination)
    {
        return byv(pszSource, nDestination);
    }
    internal static int bsg(int nCompareResult)
    {
        return nCompareResult < 0 ? 1 : 0;
    }
    internal static unsafe CLocalErrorMode* bsh(CLocalErrorMode* @this, uint nModeMask, uint nModeToggle)
    {
        // The first call only reads the old mode. The second sets it to (old & mask) ^ toggle, and
        // the old mode is kept at offset 0 so bsi can restore it.
        uint nOldErrorMode = SetErrorMode(~nModeMask & nModeToggle);
        *(int*)@this = (int)nOldErrorMode;
        SetErrorMode(nOldErrorMode & nModeMask ^ nModeToggle);
        return @this;
    }
    internal static unsafe void bsi(CLocalErrorMode* @this)
    {
        SetErrorMode(*(uint*)@this);
    }
    internal static unsafe void bsm(ATL.er* @this)
    {
        bvi((ATL.fs*)@this);
    }
    internal static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.et* bso(ATL._ATL_SAFE_ALLOCA_IMPL.et* @this)
    {
        *(int*)@this = 0;
        return @this;
    }
    internal static unsafe ATL.dy* bsq(ATL.dy* @this)
    {
        *(int*)@this = 0;
        return @this;
    }
    internal static unsafe IUnknown* bss(ATL.eu* @this)
    {
        return *(IUnknown**)@this;
    }
    internal static unsafe IUnknown** bst(ATL.eu* @this)
    {
        return (IUnknown**)@this;
    }
    internal static unsafe void bsv(ATL.ew* @this)
    {
        efv(*(void**)@this);
        *(int*)@this = 0;
    }
    internal static unsafe ATL.ex* bsx(ATL.ex* @this)
    {
        *(int*)@this = 0;
        return @this;
    }
    internal static unsafe void bsy(ATL.ex* @this)
    {
        // bvq runs only when the pointer at offset 0 does not address the storage that begins at
        // offset 4.
        if (*(int*)@this != (int)((nint)@this + 4))
        {
            bvq(@this);
        }
    }
    internal static unsafe char* bsz(ATL.ex* @this)
    {
        return *(char**)@this;
    }
    internal static unsafe char* bta(ATL.ex* @this, uint nElements)
    {
        return bvp(@this, byx(nElements, 2u));
    }
    [SpecialName]
    internal static unsafe ATL.dh* btc(ATL.dh* @this, ATL.dh* strSrc)
    {
        bvs((ATL.ez*)@this, (ATL.ez*)strSrc);
        return @this;
    }
    internal static unsafe void btd(ATL.dh* @this)
    {
        // The address passed to bom is 16 bytes before the character pointer.
        bom(*(int*)@this - 16);
    }
    internal static unsafe ATL.dh* bte(ATL.dh* @this, ATL.dh* strSrc)
    {
        bvu((ATL.ez*)@this, (ATL.ez*)strSrc);
        return @this;
    }
    internal static unsafe sbyte* btf(ATL.ez* @this, int nLength)
    {
        // The buffer is fetched first and the length is set afterwards. Callers must fill the
        // buffer before using the string.
        sbyte* pszBuffer = bxb(@this, nLength);
        bvw(@this, nLength);
        return pszBuffer;
    }
    [SpecialName]
    internal static unsafe ATL.bn* btg(ATL.bn* @this, ATL.bn* strSrc)
    {
        bvy((ATL.ej*)@this, (ATL.ej*)strSrc);
        return @this;
    }
    internal static unsafe void bth(ATL.bn* @this)
    {
        bom(*(int*)@this - 16);
    }
    internal static unsafe ATL.bn* bti(ATL.bn* @this, ATL.bn* strSrc)
    {
        bwa((ATL.ej*)@this, (ATL.ej*)strSrc);
        return @this;
    }
    internal static unsafe ATL.bn* bti(ATL.bn* @this, char* pszSrc)
    {
        bwa((ATL.ej*)@this, pszSrc);
        return @this;
    }
    internal static unsafe ATL.bn* bti(ATL.bn* @this, sbyte* pszSrc)
    {
        int chars;
        if (pszSrc != null)
        {
            chars = bop(pszSrc);
        }
        else
        {
            chars = 0;
        }

        // Null or empty input takes the btm path. Otherwise the buffer is sized from the count
        // returned by bop.
        if (chars > 0)
        {
            char* pChar = bwe((ATL.ej*)@this, chars);
            MultiByteToWideChar(0U, 0U, pszSrc, -1, pChar, chars);
            bwf((ATL.ej*)@this, chars);
        }
        else
        {
            btm((ATL.ej*)@this);
        }
        return @this;
    }
    internal static unsafe int btj(ATL.bn* @this, uint nID)
    {
        HINSTANCE__* hInst = bmk(nID, 0);
        if (hInst == null)
        {
            return 0;
        }
        return btj(@this, hInst, nID);
    }
    internal static unsafe int btj(ATL.bn* @this, HINSTANCE__* hInstance, uint nID)
    {
        ATL.ATLSTRINGRESOURCEIMAGE* pImage = bmj(hInstance, nID);
        if (pImage == null)
        {
            return 0;
        }
        // The resource image begins with a ushort character count, and the characters follow at
        // offset 2. The copy is bounded by that count rather than by a terminator.
        int nLength = *(ushort*)pImage;
        boq(bwe((ATL.ej*)@this, nLength), nLength, (char*)((nint)pImage + 2), (int)*(ushort*)pImage);
        bwf((ATL.ej*)@this, nLength);
        return 1;
    }
    internal static unsafe char* btk(ATL.ej* @this)
    {
        return *(char**)@this;
    }
    internal static unsafe void btl(ATL.ej* @this, char* pszSrc)
    {
        // The length passed on is computed by bwc from pszSrc.
        btl(@this, pszSrc, bwc(pszSrc));
    }
    internal static unsafe char* btn(ATL.ej* @this, int nMinBufferLength)
    {
        return bwe(@this, nMinBufferLength);
    }
}

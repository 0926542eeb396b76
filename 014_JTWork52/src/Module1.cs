/*
 * Static helpers on Module1 that work directly on native memory through raw pointers. They cover
 * placement allocation, a checked memory copy with errno-style codes, Win32-to-HRESULT conversion
 * with an overflow-checked multiply, and critical-section, BSTR and VARIANT wrappers. They also
 * compare object ids and read contiguous element buffers. Many helpers treat the object at h as a
 * single 64-bit value in its first 8 bytes, so they depend on that layout. Buffer accessors find
 * an element as begin plus index times a fixed stride and a count as (end − begin) / stride, with
 * no bounds checks. Copy-style helpers return the destination pointer so calls can be chained.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Placement form: _Size is ignored and _Where comes back unchanged, so nothing is allocated
    /// and the caller must already own enough storage at _Where.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where)
    {
        var h = _Where;
        return h;
    }

    /// <summary>
    /// Both arguments are ignored and nothing is released; efa calls this with a size of 40 after
    /// gqm.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1)
    {
    }

    /// <summary>
    /// Checked copy returning 0 on success or an errno value. The checks run in a fixed order: a
    /// zero _SourceSize succeeds before either pointer is looked at, then a null destination gives
    /// 22, a null source gives 22, and a too-small destination gives 34. For example,
    /// _DestinationSize 8 and _SourceSize 16 set errno to 34, call the invalid-parameter handler
    /// and copy nothing.
    /// </summary>
    internal static unsafe int dxp(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        int h;
        // A zero-length copy returns 0 even when both pointers are null.
        if (_SourceSize == 0UL)
        {
            h = 0;
        }
        else
        {
            int t;
            if (_Destination != null)
            {
                t = 1;
            }
            else
            {
                t = 0;
            }

            int n, p;
            var s = t;
            if (s == 0)
            {
                *_errno() = 22;
                // Every failure path sets errno, calls the invalid-parameter handler and returns
                // the same code.
                _invalid_parameter_noinfo();
                h = 22;
            }
            else
            {
                int x;
                if (_Source != null)
                {
                    x = 1;
                }
                else
                {
                    x = 0;
                }

                p = x;
                if (p == 0)
                {
                    *_errno() = 22;
                    _invalid_parameter_noinfo();
                    h = 22;
                }
                else
                {
                    int @as;
                    // Equal sizes pass, so the destination may be filled exactly.
                    if (_DestinationSize >= _SourceSize)
                    {
                        @as = 1;
                    }
                    else
                    {
                        @as = 0;
                    }

                    n = @as;
                    if (n == 0)
                    {
                        *_errno() = 34;
                        _invalid_parameter_noinfo();
                        h = 34;
                    }
                    else
                    {
                        // memmove is used, so overlapping source and destination ranges are copied
                        // correctly.
                        memmove(_Destination, _Source, _SourceSize);
                        h = 0;
                    }
                }
            }
        }

        return h;
    }

    /// <summary>
    /// Values that read as zero or negative when taken as int pass through unchanged, so existing
    /// HRESULTs and 0 are not wrapped twice. Any other code keeps its low 16 bits, gets 7 in bits
    /// 16–18 (458752 = 7 &lt;&lt; 16) and gets bit 31. For example, 534 (0x216) becomes 0x80070216,
    /// which is -2147024362 as int.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint n;
        if ((int)x <= 0)
        {
            n = x;
        }
        else
        {
            n = (x & 65535U) | 458752U | 2147483648U;
        }

        var h = (int)n;
        return h;
    }

    /// <summary>
    /// The two factors are widened to 64 bits, so the product cannot wrap before it is checked. For
    /// example, 65536 * 65536 = 4294967296 exceeds 4294967295, so an error HRESULT is returned and
    /// *piResult is left untouched. Otherwise the low 32 bits are stored and 0 is returned.
    /// </summary>
    internal static unsafe int dxq(uint* piResult, uint iLeft, uint iRight)
    {
        int h;
        var n = (ulong)iLeft * (ulong)iRight;
        if (n > 4294967295UL)
        {
            h = HRESULT_FROM_WIN32(534U);
        }
        else
        {
            *piResult = (uint)n;
            h = 0;
        }

        return h;
    }

    /// <summary>
    /// Raises the exception with no argument array.
    /// </summary>
    internal static unsafe void dyo(uint dwExceptionCode, uint dwExceptionFlags)
    {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0U, null);
    }

    /// <summary>
    /// Always throws through an Afx helper. Only -2147024882 goes to the memory exception; every
    /// other value, success codes included, goes to the OLE exception. Callers must therefore only
    /// pass a failure code.
    /// </summary>
    internal static void dyp(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        else
        {
            AfxThrowOleException(hr);
        }
    }

    internal static unsafe void dyr(ATL.CComCriticalSection* h)
    {
    }

    /// <summary>
    /// Returns 0 when gpm reports nonzero. On a zero result the thread's last Win32 error is
    /// converted with HRESULT_FROM_WIN32. If GetLastError itself returns 0, the result is still 0.
    /// </summary>
    internal static unsafe int dys(ATL.CComCriticalSection* h)
    {
        var n = 0;
        if (gpm((_RTL_CRITICAL_SECTION*)h, 0U, 0U) == 0)
        {
            n = HRESULT_FROM_WIN32(GetLastError());
        }

        var p = n;
        return p;
    }

    /// <summary>
    /// Deletes the section and reports success unconditionally.
    /// </summary>
    internal static unsafe int dyt(ATL.CComCriticalSection* h)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)h);
        var n = 0;
        return n;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.da* dzc(ATL.da* h, ATL.da* lp)
    {
        // Passes lp's first 8 bytes, read as a long, to ekv along with h.
        ekv((ATL.lf*)h, *(long*)lp);
        return h;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.db* dzd(ATL.db* h, ATL.db* lp)
    {
        ekt((ATL.dc*)h, *(long*)lp);
        return h;
    }

    internal static unsafe void dze(ATL.dc* h)
    {
        eks((ATL.ld*)h);
    }

    /// <summary>
    /// Fills h with a fresh copy of src's string without reading h's previous value. If src held a
    /// string but the copy came back null, dyp is called with the memory-failure code. A null
    /// source legitimately yields a null target with no error.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComBSTR* dzf(ATL.CComBSTR* h, ATL.CComBSTR* src)
    {
        *(char**)h = dzg(src);
        if (!dzh(src) && dzh(h))
        {
            dyp(-2147024882);
        }

        var n = h;
        return n;
    }

    /// <summary>
    /// A null string yields null. Otherwise the copy uses the byte length, not a character count,
    /// so every byte, embedded zeros included, is reproduced.
    /// </summary>
    internal static unsafe char* dzg(ATL.CComBSTR* h)
    {
        char* n;
        if (dzh(h))
        {
            n = (char*)0;
        }
        else if (*(long*)h != 0L)
        {
            n = SysAllocStringByteLen(*(sbyte**)h, SysStringByteLen(*(char**)h));
        }
        else
        {
            n = SysAllocStringByteLen((sbyte*)0, 0U);
        }

        return n;
    }

    /// <summary>
    /// True exactly when the stored string pointer in the first 8 bytes is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dzh(ATL.CComBSTR* h)
    {
        int p;
        if (*(long*)h == 0L)
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    /// <summary>
    /// Sets the leading 16-bit type field to 0 before eaq runs, so the target starts as an empty
    /// variant rather than uninitialised memory.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComVariant* eao(ATL.CComVariant* h, ATL.CComVariant* varSrc)
    {
        *(short*)h = 0;
        eaq(h, (tagVARIANT*)varSrc);
        return h;
    }

    /// <summary>
    /// Returns VariantCopy's HRESULT directly; failures are not raised here.
    /// </summary>
    internal static unsafe int eap(ATL.CComVariant* h, tagVARIANT* pSrc)
    {
        var n = VariantCopy((tagVARIANT*)h, pSrc);
        return n;
    }

    /// <summary>
    /// Stores the manager pointer in the object's first pointer-sized slot.
    /// </summary>
    internal static unsafe void eat(ATL.CNilStringData* h, ATL.IAtlStringMgr* pMgr)
    {
        *(ATL.IAtlStringMgr**)h = pMgr;
    }

    /// <summary>
    /// Copies the 64-bit span value and returns the destination for chaining.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CFileTimeSpan* eau(ATL.CFileTimeSpan* h, ATL.CFileTimeSpan* span)
    {
        *(long*)h = *(long*)span;
        return h;
    }

    internal static unsafe void eaw(CStringArray* h)
    {
        // Passes a null data pointer and -1 to gri.
        gri(h, (CStringData*)0, -1L);
    }

    internal static int _AfxInitManaged()
    {
        // Always reports 0.
        var h = 0;
        return h;
    }

    /// <summary>
    /// dcSrc is ignored; nothing is copied.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CDumpContext* eaz(CDumpContext* h, CDumpContext* dcSrc)
    {
        return h;
    }

    /// <summary>
    /// Transfers the handle instead of sharing it. n is zeroed, ebc reads h's handle and zeroes h,
    /// then ebb stores it in n. For example, if h held 0x40, afterwards n holds 0x40 and h holds 0.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CHandle* eba(ATL.CHandle* n, ATL.CHandle* h)
    {
        *(long*)n = 0L;
        ebb(n, ebc(h));
        return n;
    }

    internal static unsafe void ebb(ATL.CHandle* n, void* h)
    {
        *(void**)n = h;
    }

    /// <summary>
    /// Detaches: the stored handle is returned and the slot is cleared, so the caller now owns the
    /// handle.
    /// </summary>
    internal static unsafe void* ebc(ATL.CHandle* h)
    {
        void* n;
        var p = *(void**)h;
        *(long*)h = 0L;
        n = p;
        return n;
    }

    internal static unsafe ATL.CAtlReleaseManagedClassFactories* ebm(ATL.CAtlReleaseManagedClassFactories* h)
    {
        return h;
    }

    internal static unsafe ATL.IAtlStringMgr* ecc(ATL.CAtlStringMgr* h)
    {
        // Plain pointer reinterpretation with no adjustment.
        var n = (ATL.IAtlStringMgr*)h;
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ecd()
    {
        // ebx runs for its effect; the result is true whatever ebx does.
        ebx();
        bool h = true;
        return h;
    }

    internal static void ech()
    {
        // Records ecd's result in aof.
        aof = ecd();
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe en* ecj(en* h, en* cp)
    {
        // Passes both objects to ekn as ka pointers and returns h.
        ekn((ka*)h, (ka*)cp);
        return h;
    }

    /// <summary>
    /// Allocates through acHeapAlloc with 0 as its first argument. A zero result comes back as null
    /// rather than raising an error, so callers must test the pointer.
    /// </summary>
    internal static unsafe void* eck(ulong size)
    {
        var h = acHeapAlloc(0L, size);
        void* n = default;
        if ((IntPtr)h != IntPtr.Zero)
        {
            n = h;
        }

        return n;
    }

    internal static unsafe void ecl(void* p)
    {
        // Null is skipped, so freeing a null pointer is harmless.
        if (p != null)
        {
            acHeapFree(0L, p);
        }
    }

    internal static unsafe void ecq(std.exception_ptr* h)
    {
        __ExceptionPtrDestroy((void*)h);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.exception_ptr* ecr(std.exception_ptr* h, std.exception_ptr* _Rhs)
    {
        // The copy is done by __ExceptionPtrCopy into h, and h is returned.
        __ExceptionPtrCopy((void*)h, (void*)_Rhs);
        return h;
    }

    /// <summary>
    /// A zero count returns _First1 without calling memmove. Otherwise memmove's return value, the
    /// destination, is passed back, so overlapping ranges are allowed.
    /// </summary>
    internal static unsafe sbyte* ect(sbyte* _First1, sbyte* _First2, ulong _Count)
    {
        sbyte* n;
        if (_Count == 0UL)
        {
            n = _First1;
        }
        else
        {
            n = (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
        }

        var h = n;
        return h;
    }

    /// <summary>
    /// Copies a single byte.
    /// </summary>
    internal static unsafe void ecu(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal static unsafe void ecv(std._Container_base0* h)
    {
    }

    internal static unsafe void ecw(std._Container_base0* h, std._Container_base0* A_0)
    {
    }

    internal static unsafe void ecx(std._Iterator_base0* h, void* A_0)
    {
    }

    /// <summary>
    /// A_0 is ignored and h's first 8 bytes are zeroed, so the new object never shares the source's
    /// value.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Container_base12* ecy(std._Container_base12* h, std._Container_base12* A_0)
    {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// Copies the parent's first 8 bytes into h. A null parent leaves h as it was; it is not
    /// cleared.
    /// </summary>
    internal static unsafe void edb(std._Iterator_base12* h, std._Container_base12* _Parent)
    {
        if (_Parent == null)
        {
        }
        else
        {
            var n = *(long*)_Parent;
            *(long*)h = n;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.fj* ede(std.fj* h, std.fj* A_0)
    {
        return h;
    }

    internal static unsafe void edg(std.bad_cast* h)
    {
        // Passes the object as its std.exception base to ecn.
        ecn((std.exception*)h);
    }

    /// <summary>
    /// A zeroed id is the null id that edj tests for.
    /// </summary>
    internal static unsafe AcDbObjectId* edi(AcDbObjectId* h)
    {
        *(long*)h = 0L;
        return h;
    }

    /// <summary>
    /// True when the 64-bit id value is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool edj(AcDbObjectId* h)
    {
        int p;
        if (*(long*)h == 0L)
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe void edk(AcDbObjectId* h)
    {
        *(long*)h = 0L;
    }

    /// <summary>
    /// Copies the 64-bit value and returns the destination.
    /// </summary>
    internal static unsafe AcDbObjectId* edl(AcDbObjectId* h, AcDbObjectId* A_0)
    {
        *(long*)h = *(long*)A_0;
        var n = h;
        return n;
    }

    internal static unsafe AcDbStub* edm(AcDbObjectId* h)
    {
        // The stored 64-bit value is reinterpreted as the stub pointer that the comparison helpers
        // take.
        AcDbStub* n = (AcDbStub*)(*(long*)h);
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool edn(AcDbObjectId* h, AcDbObjectId* A_0)
    {
        // Ordering is decided by c5ObjIdIsLessThan on the two stubs, not by comparing the raw
        // values here.
        var n = c5ObjIdIsLessThan(edm(h), edm(A_0));
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool edo(AcDbObjectId* h, AcDbObjectId* A_0)
    {
        var n = c5ObjIdIsEqualTo(edm(h), edm(A_0));
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool edp(AcDbObjectId* h, AcDbObjectId* A_0)
    {
        int p;
        // The negation of c5ObjIdIsEqualTo, so it gives exactly the opposite of edo for the same
        // pair.
        if (!c5ObjIdIsEqualTo(edm(h), edm(A_0)))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe void edr(std.runtime_error* h)
    {
        ecn((std.exception*)h);
    }

    internal static unsafe void edv(std._System_error* h)
    {
        // Each of edz, edx, edv and edr casts to the next base type, so all of them end in ecn.
        edr((std.runtime_error*)h);
    }

    internal static unsafe void edx(std.system_error* h)
    {
        edv((std._System_error*)h);
    }

    internal static unsafe void edz(std.ios_base.failure* h)
    {
        edx((std.system_error*)h);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe AcCmEntityColor* eed(AcCmEntityColor* h, AcCmEntityColor* color)
    {
        *(int*)h = *(int*)color;
        return h;
    }

    internal static unsafe AcCmEntityColor* eee(AcCmEntityColor* h, AcCmEntityColor* color)
    {
        *(int*)h = *(int*)color;
        var n = h;
        return n;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe AcCmTransparency* eef(AcCmTransparency* h, AcCmTransparency* other)
    {
        *(int*)h = *(int*)other;
        return h;
    }

    internal static unsafe Acad.ErrorStatus acdbOpenAcDbEntity(AcDbEntity** pEnt, AcDbObjectId id,
        AcDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErasedEntity)
    {
        // Forwards all four arguments to acdbOpenObject and returns its status unchanged.
        var h = acdbOpenObject(pEnt, id, mode, openErasedEntity);
        return h;
    }

    internal static unsafe void acutDelString(char** pString)
    {
        // Forwards the string slot to acutDelBuffer as a generic pointer slot.
        acutDelBuffer((void**)pString);
    }

    internal static unsafe std.fv* eem(std.fv* h)
    {
        return h;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.fv* eem(std.fv* h, std.fv* A_0)
    {
        return h;
    }

    internal static void een(int hr)
    {
        // Only negative HRESULTs, the failure range, reach _com_issue_error. Zero and positive
        // success codes return quietly.
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _bstr_t* eeo(_bstr_t* h, _bstr_t* s)
    {
        *(long*)h = *(long*)s;
        eep(h);
        return h;
    }

    internal static unsafe void eep(_bstr_t* h)
    {
        if (*(long*)h != 0L)
        {
            eeq(*(long*)h);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe _variant_t* eer(_variant_t* h, _variant_t* varSrc)
    {
        // VariantInit runs first so that VariantCopy sees a valid destination. A failing copy is
        // raised through een.
        VariantInit((tagVARIANT*)h);
        een(VariantCopy((tagVARIANT*)h, (tagVARIANT*)varSrc));
        return h;
    }

    internal static unsafe void* efa(JWXml.CXml* h, uint A_0)
    {
        // gqm always runs. Bit 0 of A_0 then decides whether delete is called with a size of 40.
        // The same pointer is returned either way.
        gqm(h);
        if ((A_0 & 1U) != 0U)
        {
            delete((void*)h, 40UL);
        }

        var n = (void*)h;
        return n;
    }

    internal static unsafe void efh(CPipe* h, int nType)
    {
        *(int*)h = nType;
    }

    internal static unsafe e.__l80.fx* efk(e.__l80.fx* h, AcGePoint3d* n)
    {
        // Both efk overloads hand the target and the source, read as points, to gpw.
        gpw((AcGePoint3d*)h, n);
        return h;
    }

    internal static unsafe void efl(std.fy* h)
    {
        eip((std.cu*)h);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe e.__l80.fx* efk(e.__l80.fx* h, e.__l80.fx* A_0)
    {
        gpw((AcGePoint3d*)h, (AcGePoint3d*)A_0);
        return h;
    }

    internal static unsafe void efq(std.ga* h)
    {
        ehz((std.gp*)h);
    }

    internal static unsafe void efv(std.gd* h)
    {
        ehp((std.gm*)h);
    }

    internal static unsafe f.__l6.ge* ega(f.__l6.ge* h, CPipeSegment* n)
    {
        // Both ega overloads pass the target and the source, read as pipe segments, to eex.
        eex((CPipeSegment*)h, n);
        return h;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe f.__l6.ge* ega(f.__l6.ge* h, f.__l6.ge* A_0)
    {
        eex((CPipeSegment*)h, (CPipeSegment*)A_0);
        return h;
    }

    internal static unsafe d.__l2.gf* egh(d.__l2.gf* h, AcGePoint3d* n)
    {
        gpw((AcGePoint3d*)h, n);
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool egi(d.__l2.gg* h, InnerPtAndId* Item1, InnerPtAndId* Item2)
    {
        bool n;
        // Ordering predicate. Both items are read as points and each is passed to grn together
        // with h's point. The first item comes before the second only when its value is strictly
        // smaller. For example, values 3 and 5 give true, while 5 and 5 give false, which keeps
        // the relation a strict ordering.
        if (grn((AcGePoint3d*)Item1, (AcGePoint3d*)h) < grn((AcGePoint3d*)Item2, (AcGePoint3d*)h))
        {
            n = true;
        }
        else
        {
            n = false;
        }

        return n;
    }

    internal static unsafe d.__l2.gg* egj(d.__l2.gg* h, AcGePoint3d* n)
    {
        gpw((AcGePoint3d*)h, n);
        return h;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe d.__l2.gf* egh(d.__l2.gf* h, d.__l2.gf* A_0)
    {
        gpw((AcGePoint3d*)h, (AcGePoint3d*)A_0);
        return h;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe d.__l2.gg* egj(d.__l2.gg* h, d.__l2.gg* A_0)
    {
        gpw((AcGePoint3d*)h, (AcGePoint3d*)A_0);
        return h;
    }

    internal static unsafe int* egq(std.gj* h, ulong _Pos)
    {
        // Address of element _Pos at a 4-byte stride from the begin value at jci. For example,
        // _Pos 5 adds 20 bytes. No bounds check is made.
        int* n = (int*)(*(long*)jci((std.ly*)h) + (long)(_Pos * 4UL));
        return n;
    }

    internal static unsafe ulong egr(std.gj* h)
    {
        // Element count is the byte distance between the values at ele and elf, shifted right by
        // 2. For example, a 40-byte gap gives 10.
        var n = (ulong)(*(long*)ele((std.ly*)h) - *(long*)elf((std.ly*)h) >> 2);
        return n;
    }

    internal static unsafe void egs(std.gj* h)
    {
        elj(h);
    }

    internal static unsafe std.gj* egu(std.gj* h)
    {
        elh((std.ly*)h);
        return h;
    }

    internal static unsafe void egv(std.gk* h)
    {
        // elt runs first. elz then receives the old range from the value at jcm to the value at
        // jcl, and only afterwards is the jcl value set equal to the jcm value. Resetting before
        // elz would hand it an empty range.
        elt((std.md*)h);
        elz(h, *(long*)jcm((std.md*)h), *(long*)jcl((std.md*)h));
        *(long*)jcl((std.md*)h) = *(long*)jcm((std.md*)h);
    }

    internal static unsafe InnerPtAndId* egx(std.gk* h, ulong _Pos)
    {
        // 32-byte stride: _Pos 3 lies 96 bytes past the begin value.
        InnerPtAndId* n = (InnerPtAndId*)(*(long*)jcm((std.md*)h) + (long)(_Pos * 32UL));
        return n;
    }

    internal static unsafe ulong egy(std.gk* h)
    {
        // Byte gap shifted right by 5, so 128 bytes give 4 elements.
        var n = (ulong)(*(long*)elp((std.md*)h) - *(long*)elq((std.md*)h) >> 5);
        return n;
    }

    internal static unsafe std.ce* egz(std.gk* h, std.ce* n)
    {
        // egz builds n from the value at jcl and eha from the value at jcm, both tied to the
        // container from elr.
        elm(n, *(long*)jcl((std.md*)h), (std._Container_base0*)elr((std.md*)h));
        var p = n;
        return p;
    }

    internal static unsafe std.ce* eha(std.gk* h, std.ce* n)
    {
        elm(n, *(long*)jcm((std.md*)h), (std._Container_base0*)elr((std.md*)h));
        var p = n;
        return p;
    }

    internal static unsafe void ehb(std.gk* h)
    {
        elw(h);
    }

    internal static unsafe std.gk* ehc(std.gk* h)
    {
        elu((std.md*)h);
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ehd(std.ch* h, std.ch* _Right)
    {
        int p;
        // True when emb reports false for the pair.
        if (!emb(h, _Right))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe InnerText* ehf(std.cd* h)
    {
        var n = elc(emc(h));
        return n;
    }

    internal static unsafe void ehg(std.gl* h)
    {
        emk((std.mh*)h);
        // Same order as egv: emk, then emq over the old range, then the end value is reset to the
        // begin value.
        emq(h, *(long*)jcr((std.mh*)h), *(long*)jcq((std.mh*)h));
        *(long*)jcq((std.mh*)h) = *(long*)jcr((std.mh*)h);
    }

    internal static unsafe InnerText* ehi(std.gl* h, ulong _Pos)
    {
        // 64-byte stride: _Pos 2 lies 128 bytes in.
        InnerText* n = (InnerText*)(*(long*)jcr((std.mh*)h) + (long)(_Pos * 64UL));
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ehj(std.gl* h)
    {
        int p;
        // True when the values at emh and emg are equal, meaning the range holds no elements.
        if (*(long*)emh((std.mh*)h) == *(long*)emg((std.mh*)h))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe ulong ehk(std.gl* h)
    {
        // Byte gap shifted right by 6; for example, 192 bytes give 3.
        var n = (ulong)(*(long*)emg((std.mh*)h) - *(long*)emh((std.mh*)h) >> 6);
        return n;
    }

    internal static unsafe std.cd* ehl(std.gl* h, std.cd* n)
    {
        emd(n, *(long*)jcq((std.mh*)h), (std._Container_base0*)emi((std.mh*)h));
        var p = n;
        return p;
    }

    internal static unsafe std.cd* ehm(std.gl* h, std.cd* n)
    {
        emd(n, *(long*)jcr((std.mh*)h), (std._Container_base0*)emi((std.mh*)h));
        var p = n;
        return p;
    }

    internal static unsafe void ehn(std.gl* h)
    {
        emn(h);
    }

    internal static unsafe std.gl* eho(std.gl* h)
    {
        eml((std.mh*)h);
        return h;
    }

    internal static unsafe std.go* eht(std.gn* h)
    {
        var n = elb(emw(h));
        return n;
    }

    internal static unsafe std.gn* ehu(std.gn* h)
    {
        emy((std.co*)h);
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ehv(std.co* h, std.co* _Right)
    {
        int p;
        if (!emx(h, _Right))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe ulong ehw(std.gp* h)
    {
        // Returns the value stored at emz as the count.
        var n = (ulong)(*(long*)emz((std.mp*)h));
        return n;
    }

    internal static unsafe std.gn* ehx(std.gp* h, std.gn* n)
    {
        // ehx takes its start value from ena and ehy takes it from ene; both pass enb's result.
        ehu(n, *(long*)ena((std.mp*)h), enb((std.mp*)h));
        var p = n;
        return p;
    }

    internal static unsafe std.gn* ehy(std.gp* h, std.gn* n)
    {
        ehu(n, *(long*)ene(h), enb((std.mp*)h));
        var p = n;
        return p;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eic(std.gq* h, std.gq* _Right)
    {
        int p;
        if (!enh(h, _Right))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe MergeLine* eie(std.gr* h)
    {
        var n = eni((std.gq*)h);
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eig(std.gs* h)
    {
        int p;
        // True when the values at enm and enl coincide.
        if (*(long*)enm((std.ms*)h) == *(long*)enl((std.ms*)h))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe std.gr* eih(std.gs* h, std.gr* n)
    {
        enj(n, *(long*)jcy((std.ms*)h), (std._Container_base0*)enn((std.ms*)h));
        var p = n;
        return p;
    }

    internal static unsafe std.gr* eii(std.gs* h, std.gr* n)
    {
        enj(n, *(long*)jcz((std.ms*)h), (std._Container_base0*)enn((std.ms*)h));
        var p = n;
        return p;
    }

    internal static unsafe void eij(std.gs* h)
    {
        enr(h);
    }

    internal static unsafe std.gs* eik(std.gs* h)
    {
        enp((std.ms*)h);
        return h;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eil(std.cq* h, std.cq* _Right)
    {
        int p;
        if (!eim(h, _Right))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eim(std.cq* h, std.cq* _Right)
    {
        int p;
        // Equality compares only the first 8 bytes of each object; eil returns its negation.
        if (*(long*)h == *(long*)_Right)
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe std.gt* eio(std.cu* h, std.gt* n)
    {
        env(n, *(long*)enx((std.mz*)h), eny((std.mz*)h));
        var p = n;
        return p;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eiq(std.ci* h, std.ci* _Right)
    {
        int p;
        if (!eog(h, _Right))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe EntityInfo* eis(std.bz* h)
    {
        var n = eoh((std.ci*)h);
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eit(std.cc* h, std.cc* _Right)
    {
        int p;
        if (!eor(h, _Right))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe ATL.di* eiv(std.cb* h)
    {
        var n = eos((std.cc*)h);
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eiw(std.cj* h, std.cj* _Right)
    {
        int p;
        if (!epd(h, _Right))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe CPipeSegment* eiy(std.ca* h)
    {
        var n = ela(eiz(h));
        return n;
    }

    internal static unsafe CPipeSegment* eiz(std.ca* h)
    {
        var n = epe((std.cj*)h);
        return n;
    }

    internal static unsafe void ejc(std.gc* h)
    {
        eop((std.nc*)h);
        // Same order as egv: eop, then epv over the old range, then the end value is reset to the
        // begin value.
        epv(h, *(long*)jdi((std.nc*)h), *(long*)jdh((std.nc*)h));
        *(long*)jdh((std.nc*)h) = *(long*)jdi((std.nc*)h);
    }

    internal static unsafe EntityInfo* eje(std.gc* h, ulong _Pos)
    {
        // The 112-byte stride is not a power of two, so the address uses a multiply: _Pos 2 lies
        // 224 bytes in.
        EntityInfo* n = (EntityInfo*)(*(long*)jdi((std.nc*)h) + (long)(_Pos * 112UL));
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ejf(std.gc* h)
    {
        int p;
        if (*(long*)eom((std.nc*)h) == *(long*)eol((std.nc*)h))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe ulong ejg(std.gc* h)
    {
        // Signed division by 112 instead of a shift. For example, a 336-byte gap gives 3.
        var n = (ulong)((*(long*)eol((std.nc*)h) - *(long*)eom((std.nc*)h)) / 112L);
        return n;
    }

    internal static unsafe std.bz* ejh(std.gc* h, std.bz* n)
    {
        eoi(n, *(long*)jdh((std.nc*)h), (std._Container_base0*)eon((std.nc*)h));
        var p = n;
        return p;
    }

    internal static unsafe std.bz* eji(std.gc* h, std.bz* n)
    {
        eoi(n, *(long*)jdi((std.nc*)h), (std._Container_base0*)eon((std.nc*)h));
        var p = n;
        return p;
    }

    internal static unsafe void ejj(std.gc* h, ulong _Count)
    {
        // Does nothing when epy already reaches _Count. If epx is also below _Count, epq is called
        // before ept. For example, epy 4 and _Count 10 lead on to ept with 10.
        if (epy(h) < _Count)
        {
            if (epx(h) < _Count)
            {
                epq(h);
            }

            ept(h, _Count);
        }
    }

    internal static unsafe void ejk(std.gc* h)
    {
        epr(h);
    }

    internal static unsafe std.gc* ejl(std.gc* h)
    {
        eoq((std.nc*)h);
        return h;
    }

    internal static unsafe void ejm(std.gh* h)
    {
        epm((std.nk*)h);
        // Same order as egv: epm, then eqf over the old range, then the end value is reset to the
        // begin value.
        eqf(h, *(long*)jds((std.nk*)h), *(long*)jdr((std.nk*)h));
        *(long*)jdr((std.nk*)h) = *(long*)jds((std.nk*)h);
    }

    internal static unsafe CPipeSegment* ejo(std.gh* h, ulong _Pos)
    {
        // 160-byte stride: _Pos 1 lies 160 bytes past the begin value.
        CPipeSegment* n = (CPipeSegment*)(*(long*)jds((std.nk*)h) + (long)(_Pos * 160UL));
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ejp(std.gh* h)
    {
        int p;
        if (*(long*)epj((std.nk*)h) == *(long*)epi((std.nk*)h))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe ulong ejq(std.gh* h)
    {
        // The byte gap divided by 160; for example, 480 bytes give 3.
        var n = (ulong)((*(long*)epi((std.nk*)h) - *(long*)epj((std.nk*)h)) / 160L);
        return n;
    }

    internal static unsafe void ejr(std.gh* h)
    {
        // Acts only when eqi is nonzero. With no elements it calls eqb; otherwise it calls eqd
        // with the current count from ejq.
        if (eqi(h) != 0UL)
        {
            if (ejp(h))
            {
                eqb(h);
            }
            else
            {
                eqd(h, ejq(h));
            }
        }
    }

    internal static unsafe std.ca* ejs(std.gh* h, std.ca* n)
    {
        // ejs builds n from the value at jdr and ejt from the value at jds, both tied to the
        // container from epk.
        epf(n, *(long*)jdr((std.nk*)h), (std._Container_base0*)epk((std.nk*)h));
        var p = n;
        return p;
    }

    internal static unsafe std.ca* ejt(std.gh* h, std.ca* n)
    {
        epf(n, *(long*)jds((std.nk*)h), (std._Container_base0*)epk((std.nk*)h));
        var p = n;
        return p;
    }

    internal static unsafe void eju(std.gh* h, ulong _Count)
    {
        // Same shape as ejj: nothing happens unless eqj is below _Count, and eqa runs first when
        // eqh is also below it.
        if (eqj(h) < _Count)
        {
            if (eqh(h) < _Count)
            {
                eqa(h);
            }

            eqd(h, _Count);
        }
    }

    internal static unsafe void ejv(std.gh* h)
    {
        eqb(h);
    }

    internal static unsafe std.gh* ejw(std.gh* h)
    {
        epn((std.nk*)h);
        return h;
    }

    internal static unsafe JWXml.CXmlNode* ejx(std.gi* h)
    {
        var n = eql(h);
        return n;
    }

    internal static unsafe void ejy(std.gi* h)
    {
        // Reads the stored node pointer and skips null. A non-null node goes to ekw with 1, but
        // the stored pointer itself is not cleared here.
        var n = *(JWXml.CXmlNode**)h;
        void* p;
        if (n != null)
        {
            p = ekw(n, 1U);
        }
        else
        {
            p = (void*)0;
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.gi* ejz(std.gi* h, std.gi* _Right)
    {
        *(long*)h = eqk(_Right);
        return h;
    }

    internal static unsafe ATL.di* ekd(std.gb* h, ulong _Pos)
    {
        // 8-byte stride from the begin value at jdn.
        ATL.di* n = (ATL.di*)(*(long*)jdn((std.ng*)h) + (long)(_Pos * 8UL));
        return n;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eke(std.gb* h)
    {
        int p;
        if (*(long*)eoy((std.ng*)h) == *(long*)eox((std.ng*)h))
        {
            p = 1;
        }
        else
        {
            p = 0;
        }

        var n = p != 0;
        return n;
    }

    internal static unsafe ulong ekf(std.gb* h)
    {
        // Byte gap shifted right by 3; for example, 24 bytes give 3.
        var n = (ulong)(*(long*)eox((std.ng*)h) - *(long*)eoy((std.ng*)h) >> 3);
        return n;
    }

    internal static unsafe std.cb* ekg(std.gb* h, std.cb* n)
    {
        eou(n, *(long*)jdm((std.ng*)h), (std._Container_base0*)eoz((std.ng*)h));
        var p = n;
        return p;
    }

    internal static unsafe std.cb* ekh(std.gb* h, std.cb* n)
    {
        eou(n, *(long*)jdn((std.ng*)h), (std._Container_base0*)eoz((std.ng*)h));
        var p = n;
        return p;
    }

    internal static unsafe void eki(std.gb* h)
    {
        eqn(h);
    }

    internal static unsafe std.gb* ekj(std.gb* h, std.gb* _Right)
    {
        // Self-assignment skips all work, so eqn never runs on the source it is about to read.
        if ((IntPtr)h != (IntPtr)_Right)
        {
            // eqn runs on h first. Then, if fgt holds for the two jdp results, epb runs with the
            // source's jdp. Last, equ takes fgu's result for _Right.
            eqn(h);
            if (fgt(jdp((std.ng*)h), jdp((std.ng*)_Right)))
            {
                epb((std.ng*)h, jdp((std.ng*)_Right));
            }

            equ(h, fgu(_Right));
        }

        var n = h;
        return n;
    }
}

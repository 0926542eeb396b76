/*
 * Thin helpers that work on native-layout containers. They move raw 64-bit pointer values into and
 * out of slots, copy AcDbObjectId arrays at 8 bytes per id and AcGePoint3d arrays at 24 bytes per
 * point, build and release tree nodes, and walk ordered trees. Most members only cast, return
 * their argument or forward to one other helper, so the real logic sits in a few places: ftc and
 * ftd search a tree for a key, fww, fwx and fwy step an iterator to the next node, and fpl, fpm
 * and fpn copy buffers. Node creation (fqx, fra, frf) pairs with node release (fwj, fwo, fws, fwl,
 * fwq, fwu). Every pointer slot is read and written as a long, so the layouts assume 8-byte
 * pointers.
 */
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1 {
    /// <summary>
    /// fog, foh and foi forward one node pointer to fsu, fsv and fsw. fsv and fsw call ftj and ftk
    /// with flags 0, which runs the teardown helper without releasing the block.
    /// </summary>
    internal static unsafe void fog(std.pv* _Al, std.mk* _Ptr) => fsu(_Al, _Ptr);
    internal static unsafe void foh(std.pw* _Al, std.go* _Ptr) => fsv(_Al, _Ptr);
    internal static unsafe void foi(std.om* _Al, std.mw* _Ptr) => fsw(_Al, _Ptr);
    /// <summary>
    /// Returns its argument unchanged; fok routes _Val through it on the way to fsx, so fsx reads
    /// the caller's own pointer slot.
    /// </summary>
    internal static unsafe std.oe** foj(std.oe** _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    /// <summary>
    /// Fills the slot at _Ptr with the 8-byte node pointer held in *_Val, by way of fsx.
    /// </summary>
    internal static unsafe void fok(std.pv* _Al, std.oe** _Ptr, std.oe** _Val) => fsx(_Al, _Ptr, foj(_Val));
    internal static unsafe std.mn** fol(std.mn** _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe void fom(std.pw* _Al, std.mn** _Ptr, std.mn** _Val) => fsy(_Al, _Ptr, fol(_Val));
    internal static unsafe std.mr** fon(std.mr** _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe void foo(std.om* _Al, std.mr** _Ptr, std.mr** _Val) => fsz(_Al, _Ptr, fon(_Val));
    internal static unsafe void fop([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, AcDbObjectId* pDest, ulong nBufLen, AcDbObjectId* pSource, ulong nCount) {}
    /// <summary>
    /// Reads the first 8 bytes of _O as an address and returns it typed as InnerPtAndId*. fos, fpg,
    /// fpi, ftn, fto, ftr, fts, ftt and ftv do the same read for their own pointee types.
    /// </summary>
    internal static unsafe InnerPtAndId* foq(std.ce* _O) {
        return ((InnerPtAndId*)(*(long*)(_O)));
    }
    /// <summary>
    /// Hands both objects, reinterpreted as std.oa, to ewp and returns _Left so calls can be
    /// chained. fjl, fjr, fjv and fpk have the same shape with their own helpers.
    /// </summary>
    internal static unsafe std.mb* fjj(std.mb* _Left, std.mb* _Right) {
        ewp(((std.oa*)(_Left)), ((std.oa*)(fta(_Right))));
        return _Left;
    }
    internal static unsafe InnerText* fos(std.cd* _O) {
        return ((InnerText*)(*(long*)(_O)));
    }
    internal static unsafe std.mf* fjl(std.mf* _Left, std.mf* _Right) {
        ewu(((std.od*)(_Left)), ((std.od*)(ftb(_Right))));
        return _Left;
    }
    /// <summary>
    /// fpp returns its argument, so this only passes _This through a cast and returns it; foz does
    /// the same with fps.
    /// </summary>
    internal static unsafe std.pl* fou(std.pl* _This) {
        fpp(((std.pv*)(_This)));
        return _This;
    }
    /// <summary>
    /// fpo reinterprets the pointer without adjustment, so the result is the tree's own address
    /// typed as std.mm*. It is the same kind of value that ftp passes to epo as its first argument.
    /// </summary>
    internal static unsafe std.mm* fov(std.ml* _Tree) {
        std.mm* _Ans = fpo(((std.ps*)(_Tree)));
        return _Ans;
    }
    /// <summary>
    /// Gets a node's key address: ezv yields the node's value pointer, and fpq (through fth)
    /// reinterprets it as AcDbObjectId*, so the key must sit at the very start of that value.
    /// </summary>
    internal static unsafe AcDbObjectId* fow(std.gm* _Tree, std.oe* _Pnode) {
        AcDbObjectId* _Ans = fpq(_Tree, ezv(_Pnode));
        return _Ans;
    }
    /// <summary>
    /// Locates the node chosen by ftc for _Keyval and passes it, together with exb's result for the
    /// tree, to ewv, which fills _Left; _Left is then returned.
    /// </summary>
    internal static unsafe std.mj* fox(std.gm* _Tree, std.mj* _Left, AcDbObjectId* _Keyval) {
        ewv(_Left, ftc(_Tree, _Keyval), exb(((std.ml*)(_Tree))));
        var _Ref = _Left;
        return _Ref;
    }
    internal static unsafe std.pm* foz(std.pm* _This) {
        fps(((std.pw*)(_This)));
        return _This;
    }
    /// <summary>
    /// Counterpart of fov for the second tree type; fpr is also a plain reinterpretation.
    /// </summary>
    internal static unsafe std.mm* fpa(std.mp* _Tree) {
        std.mm* _Ans = fpr(((std.og*)(_Tree)));
        return _Ans;
    }
    /// <summary>
    /// Counterpart of fow: fan yields the node's value pointer, and fpt, through fti, treats its
    /// start as the key.
    /// </summary>
    internal static unsafe AcDbObjectId* fpb(std.gp* _Tree, std.mn* _Pnode) {
        AcDbObjectId* _Ans = fpt(_Tree, fan(_Pnode));
        return _Ans;
    }
    /// <summary>
    /// Counterpart of fox, using ftd for the search and enb for the second argument to ehu.
    /// </summary>
    internal static unsafe std.gn* fpc(std.gp* _Tree, std.gn* _Left, AcDbObjectId* _Keyval) {
        ehu(_Left, ftd(_Tree, _Keyval), enb(((std.mp*)(_Tree))));
        var _Ref = _Left;
        return _Ref;
    }
    /// <summary>
    /// Single-argument overload: eyb returns its argument, so this only forwards _This. The
    /// two-argument fpe appears further down.
    /// </summary>
    internal static unsafe std.my* fpe(std.my* _This) {
        eyb(((std.om*)(_This)));
        return _This;
    }
    /// <summary>
    /// Reads the 64-bit value at the address jfg returns and reinterprets it as unsigned; a stored
    /// -1 would come back as 18446744073709551615. fwm does the same through jfe.
    /// </summary>
    internal static unsafe ulong fpf(std.cu* _Tree) {
        return ((ulong)(*(long*)(jfg(((std.mz*)(_Tree))))));
    }
    internal static unsafe EntityInfo* fpg(std.bz* _O) {
        return ((EntityInfo*)(*(long*)(_O)));
    }
    internal static unsafe std.na* fjr(std.na* _Left, std.na* _Right) {
        eyo(((std.oq*)(_Left)), ((std.oq*)(fte(_Right))));
        return _Left;
    }
    /// <summary>
    /// Calls fgv on _Right and discards the result, then returns _Left without writing to it. fjt
    /// below instead passes fgv's result on to eyv.
    /// </summary>
    internal static unsafe std.ne* fph(std.ne* _Left, std.ne* _Right) {
        fgv(_Right);
        var _Ref = _Left;
        return _Ref;
    }
    internal static unsafe std.ne* fjt(std.ne* _Left, std.ne* _Right) {
        eyv(((std.ou*)(_Left)), ((std.ou*)(fgv(_Right))));
        return _Left;
    }
    internal static unsafe CPipeSegment* fpi(std.ca* _O) {
        return ((CPipeSegment*)(*(long*)(_O)));
    }
    /// <summary>
    /// Writes _Val's address into the first 8 bytes of _O and returns _O. fqo, fqt, fro, frt, frz,
    /// fsj, fsq and ftu store a pointer into a slot the same way.
    /// </summary>
    internal static unsafe std.ca* fpj(std.ca* _O, CPipeSegment* _Val) {
        *(long*)(_O) = (long)(_Val);
        var _Ref = _O;
        return _Ref;
    }
    internal static unsafe std.ni* fjv(std.ni* _Left, std.ni* _Right) {
        eyr(((std.ox*)(_Left)), ((std.ox*)(ftf(_Right))));
        return _Left;
    }
    internal static unsafe std.nm* fpk(std.nm* _Left, std.nm* _Right) {
        ezc(((std.pf*)(_Left)), ((std.pf*)(fgy(_Right))));
        return _Left;
    }
    /// <summary>
    /// Copies AcDbObjectId values and turns element counts into bytes at 8 per id: copying 5 ids
    /// passes 40 bytes, with _DestCount * 8 given as the destination size. dxp is used when source
    /// and destination are the same buffer, dxo otherwise.
    /// </summary>
    internal static unsafe void fpl(AcDbObjectId* _DestBuf, ulong _DestCount, AcDbObjectId* _SourceBuf, ulong _SourceCount, [MarshalAs(UnmanagedType.U1)] bool _SameBuffer) {
        fop(_SameBuffer, _DestBuf, _DestCount, _SourceBuf, _SourceCount);
        // A zero source count skips both copy calls, so nothing is touched for an empty source.
        if (_SourceCount > 0) {
            if (_SameBuffer) {
                dxp(((void*)(_DestBuf)), (_DestCount * 8), ((void*)(_SourceBuf)), (_SourceCount * 8));
            }
            else {
                dxo(((void*)(_DestBuf)), (_DestCount * 8), ((void*)(_SourceBuf)), (_SourceCount * 8));
            }
        }
    }
    /// <summary>
    /// Same flow as fpl for points, at 24 bytes each (three doubles per AcGePoint3d). Copying 3
    /// points into room for 4 passes 72 bytes against a destination size of 96.
    /// </summary>
    internal static unsafe void fpm(AcGePoint3d* _DestBuf, ulong _DestCount, AcGePoint3d* _SourceBuf, ulong _SourceCount, [MarshalAs(UnmanagedType.U1)] bool _SameBuffer) {
        ftg(_SameBuffer, _DestBuf, _DestCount, _SourceBuf, _SourceCount);
        if (_SourceCount > 0) {
            if (_SameBuffer) {
                dxp(((void*)(_DestBuf)), (_DestCount * 24), ((void*)(_SourceBuf)), (_SourceCount * 24));
            }
            else {
                dxo(((void*)(_DestBuf)), (_DestCount * 24), ((void*)(_SourceBuf)), (_SourceCount * 24));
            }
        }
    }
    /// <summary>
    /// Variant of fpm for distinct buffers: it uses dxo whenever the count is nonzero and never
    /// uses dxp.
    /// </summary>
    internal static unsafe void fpn(AcGePoint3d* _DestBuf, ulong _DestCount, AcGePoint3d* _SourceBuf, ulong _SourceCount) {
        ftg(false, _DestBuf, _DestCount, _SourceBuf, _SourceCount);
        if (_SourceCount > 0) {
            dxo(((void*)(_DestBuf)), (_DestCount * 24), ((void*)(_SourceBuf)), (_SourceCount * 24));
        }
    }
    /// <summary>
    /// Pure reinterpretation: same address, new type. fpr, jfn and jfo are identical in form.
    /// </summary>
    internal static unsafe std.mm* fpo(std.ps* _Myval2) {
        std.mm* _Ans = ((std.mm*)(_Myval2));
        return _Ans;
    }
    internal static unsafe std.pv* fpp(std.pv* _This) => _This;
    /// <summary>
    /// The tree argument is not read; the key address comes from the node pointer alone, through
    /// fth.
    /// </summary>
    internal static unsafe AcDbObjectId* fpq(std.gm* _Tree, std.mk* _Pnode) {
        AcDbObjectId* _Ans = fth(_Pnode);
        return _Ans;
    }
    internal static unsafe std.mm* fpr(std.og* _Myval2) {
        std.mm* _Ans = ((std.mm*)(_Myval2));
        return _Ans;
    }
    internal static unsafe std.pw* fps(std.pw* _This) => _This;
    internal static unsafe AcDbObjectId* fpt(std.gp* _Tree, std.go* _Pnode) {
        AcDbObjectId* _Ans = fti(_Pnode);
        return _Ans;
    }
    internal static unsafe std.om* eyb(std.om* _This) => _This;
    /// <summary>
    /// Returns true for every pair of arguments without reading either one.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fpy(std.ou* _Param_0, std.ou* _Param_1) {
        bool _Ans = true;
        return _Ans;
    }
    internal static unsafe AcDbObjectId* fpz(AcDbObjectId* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    /// <summary>
    /// Returns a pointer to the larger int, and returns _Left on ties. Values 3 and 5 give _Right;
    /// 5 and 5 give _Left.
    /// </summary>
    internal static unsafe int* fqa(int* _Left, int* _Right) => ((*(_Left) < *(_Right))) ? (_Right) : (_Left);
    internal static unsafe AcGePoint3d* fqb(AcGePoint3d* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    /// <summary>
    /// Stores _Right into the first 8 bytes of _Iter through ftu and returns _Iter.
    /// </summary>
    internal static unsafe std.cb* fqg(std.cb* _Iter, ATL.di* _Right) {
        std.cb* _Pad = ftu(_Iter, _Right);
        return _Pad;
    }
    internal static unsafe void fqj(std.pj* _Al, int* _Ptr, int* _First) {
        int* _Ptr2 = ((int*)(@new(4, ((void*)(_Ptr)))));
        if (_Ptr2 != null) {
            *(_Ptr2) = *ffg(_First);
        }
        else {
            _Ptr2 = null;
        }
    }
    /// <summary>
    /// Identity helper: returns _Src as given. fqr, frm, frr, frx, fsh, fso and the similar
    /// one-line returns below follow the same pattern.
    /// </summary>
    internal static unsafe InnerPtAndId* fqm(InnerPtAndId* _Src) {
        var _Ref = _Src;
        return _Ref;
    }
    internal static unsafe InnerPtAndId** fqo(InnerPtAndId** _Dest, InnerPtAndId* _Src) {
        *(long*)(_Dest) = (long)(_Src);
        var _Ref = _Dest;
        return _Ref;
    }
    internal static unsafe InnerText* fqr(InnerText* _Src) {
        var _Ref = _Src;
        return _Ref;
    }
    internal static unsafe InnerText** fqt(InnerText** _Dest, InnerText* _Src) {
        *(long*)(_Dest) = (long)(_Src);
        var _Ref = _Dest;
        return _Ref;
    }
    internal static unsafe AcDbObjectId* fqu(AcDbObjectId* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    /// <summary>
    /// Passes _Right through the identity fqu into fup with _Left, then returns _Left.
    /// </summary>
    internal static unsafe std.su* fqv(std.su* _Left, AcDbObjectId* _Right) {
        fup(_Left, fqu(_Right));
        return _Left;
    }
    /// <summary>
    /// Runs eem on the object and returns the same pointer.
    /// </summary>
    internal static unsafe std.fv* fqw(std.fv* _This) {
        eem(_This);
        var _Ref = _This;
        return _Ref;
    }
    /// <summary>
    /// Builds a new node from the piecewise arguments with fut, then links it into the tree at hint
    /// _Where through fuu, which also receives the node's value pointer from ezv. The outcome is
    /// written into _Result, which is returned. fra and frf repeat this for the other two tree
    /// types.
    /// </summary>
    internal static unsafe std.mj* fqx(std.gm* _Tree, std.mj* _Result, std.cn _Where, std.piecewise_construct_t* __unnamed002, std.su* _Keyval, std.fv* _Obj) {
        std.oe* _Newnode = fut(((std.ml*)(_Tree)), fuq(__unnamed002), fur(_Keyval), fus(_Obj));
        fuu(_Tree, _Result, _Where, ezv(_Newnode), _Newnode);
        var _Ref = _Result;
        return _Ref;
    }
    internal static unsafe std.gn* fra(std.gp* _Tree, std.gn* _Result, std.co _Where, std.piecewise_construct_t* __unnamed002, std.su* _Keyval, std.fv* _Obj) {
        std.mn* _Newnode = fuy(((std.mp*)(_Tree)), fuq(__unnamed002), fur(_Keyval), fus(_Obj));
        fuz(_Tree, _Result, _Where, fan(_Newnode), _Newnode);
        var _Ref = _Result;
        return _Ref;
    }
    internal static unsafe std.gt* frf(std.cu* _Tree, std.gt* _Result, std.cq _Where, std.piecewise_construct_t* __unnamed002, std.su* _Keyval, std.fv* _Obj) {
        std.mr* _Newnode = fvc(((std.mz*)(_Tree)), fuq(__unnamed002), fur(_Keyval), fus(_Obj));
        fvd(_Tree, _Result, _Where, euc(_Newnode), _Newnode);
        var _Ref = _Result;
        return _Ref;
    }
    /// <summary>
    /// fnv's result for _Val1 is discarded. The object is then initialised by fvh, using the tag
    /// copied out of __unnamed003 and the value flw returns for __unnamed004.
    /// </summary>
    internal static unsafe std.oj* fri(std.oj* _This, std._One_then_variadic_args_t _One_then_variadic_args, std.mm* _Val1, std._One_then_variadic_args_t* __unnamed003, std.my* __unnamed004) {
        fnv(_Val1);
        fvh(((std.ok*)(_This)), *fvg(__unnamed003), flw(__unnamed004));
        return _This;
    }
    internal static unsafe EntityInfo* frm(EntityInfo* _Src) {
        var _Ref = _Src;
        return _Ref;
    }
    internal static unsafe EntityInfo** fro(EntityInfo** _Dest, EntityInfo* _Src) {
        *(long*)(_Dest) = (long)(_Src);
        var _Ref = _Dest;
        return _Ref;
    }
    internal static unsafe CPipeSegment* frr(CPipeSegment* _Src) {
        var _Ref = _Src;
        return _Ref;
    }
    internal static unsafe CPipeSegment** frt(CPipeSegment** _Dest, CPipeSegment* _Src) {
        *(long*)(_Dest) = (long)(_Src);
        var _Ref = _Dest;
        return _Ref;
    }
    internal static unsafe ATL.di* fru(ATL.di* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe ATL.di* frx(ATL.di* _Src) {
        var _Ref = _Src;
        return _Ref;
    }
    internal static unsafe ATL.di** frz(ATL.di** _Dest, ATL.di* _Src) {
        *(long*)(_Dest) = (long)(_Src);
        var _Ref = _Dest;
        return _Ref;
    }
    /// <summary>
    /// fsa, fsc and fse forward a pointer to fvp, fvs and fvv. Those reach fyp, fyr and fyt, which
    /// call fzb, fzc or fzd on the pointee with flags 0.
    /// </summary>
    internal static unsafe void fsa(std.mf* _Al, InnerText* _Ptr) => fvp(((std.od*)(_Al)), _Ptr);
    internal static unsafe void fsc(std.na* _Al, EntityInfo* _Ptr) => fvs(((std.oq*)(_Al)), _Ptr);
    internal static unsafe void fse(std.ne* _Al, ATL.di* _Ptr) => fvv(((std.ou*)(_Al)), _Ptr);
    internal static unsafe void fsf(std.pf* _Al, sbyte** _Ptr) {}
    internal static unsafe void fsg(std.pf* _Al, sbyte** _Ptr, sbyte** _Val) {
        // Obtains 8 bytes of storage at _Ptr through @new and, if that is non-null, copies the
        // 8-byte value at fno(_Val) into it. fsx, fsy and fsz repeat this, using foj, fol and fon
        // as the pass-through step.
        sbyte** _Ptr2 = ((sbyte**)(@new(8, ((void*)(_Ptr)))));
        if (_Ptr2 != null) {
            *(long*)(_Ptr2) = *(long*)(fno(_Val));
        }
        else {
            _Ptr2 = null;
        }
    }
    internal static unsafe int* fsh(int* _Src) {
        var _Ref = _Src;
        return _Ref;
    }
    internal static unsafe int** fsj(int** _Dest, int* _Src) {
        *(long*)(_Dest) = (long)(_Src);
        var _Ref = _Dest;
        return _Ref;
    }
    internal static unsafe void fsm(std.pv* _Al, std.oe** _Ptr) {}
    internal static unsafe void fsn(std.pw* _Al, std.mn** _Ptr) {}
    internal static unsafe MergeLine* fso(MergeLine* _Src) {
        var _Ref = _Src;
        return _Ref;
    }
    internal static unsafe MergeLine** fsq(MergeLine** _Dest, MergeLine* _Src) {
        *(long*)(_Dest) = (long)(_Src);
        var _Ref = _Dest;
        return _Ref;
    }
    /// <summary>
    /// Forwards through fwe to fyy, with the allocator reinterpreted as std.pn.
    /// </summary>
    internal static unsafe void fsr(std.mu* _Al, MergeLine* _Ptr) => fwe(((std.pn*)(_Al)), _Ptr);
    internal static unsafe void fss(std.om* _Al, std.mr** _Ptr) {}
    internal static unsafe void fsu(std.pv* _Al, std.mk* _Ptr) {}
    /// <summary>
    /// Flags 0 make ftj run ftl only, so the 32-byte block at _Ptr stays allocated; fsw does the
    /// same with ftk and its 120-byte block.
    /// </summary>
    internal static unsafe void fsv(std.pw* _Al, std.go* _Ptr) => ftj(_Ptr, ((uint)(0)));
    internal static unsafe void fsw(std.om* _Al, std.mw* _Ptr) => ftk(_Ptr, ((uint)(0)));
    internal static unsafe void fsx(std.pv* _Al, std.oe** _Ptr, std.oe** _Val) {
        std.oe** _Ptr2 = ((std.oe**)(@new(8, ((void*)(_Ptr)))));
        if (_Ptr2 != null) {
            *(long*)(_Ptr2) = *(long*)(foj(_Val));
        }
        else {
            _Ptr2 = null;
        }
    }
    internal static unsafe void fsy(std.pw* _Al, std.mn** _Ptr, std.mn** _Val) {
        std.mn** _Ptr2 = ((std.mn**)(@new(8, ((void*)(_Ptr)))));
        if (_Ptr2 != null) {
            *(long*)(_Ptr2) = *(long*)(fol(_Val));
        }
        else {
            _Ptr2 = null;
        }
    }
    internal static unsafe void fsz(std.om* _Al, std.mr** _Ptr, std.mr** _Val) {
        std.mr** _Ptr2 = ((std.mr**)(@new(8, ((void*)(_Ptr)))));
        if (_Ptr2 != null) {
            *(long*)(_Ptr2) = *(long*)(fon(_Val));
        }
        else {
            _Ptr2 = null;
        }
    }
    internal static unsafe std.mb* fta(std.mb* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe std.mf* ftb(std.mf* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    /// <summary>
    /// Descends from the node read through ezz toward _Keyval, starting with the node read through
    /// jee as the answer. When ftp reports the current node's key before _Keyval, it moves via exe
    /// without recording the node; otherwise it records the node and moves via exg. The result is
    /// the last recorded node, or the jee node if none was recorded.
    /// </summary>
    internal static unsafe std.oe* ftc(std.gm* _Tree, AcDbObjectId* _Keyval) {
        std.oe* _Trynode = ((std.oe*)(*(long*)(ezz(_Tree))));
        std.oe* _Wherenode = ((std.oe*)(*(long*)(jee(((std.ml*)(_Tree))))));
        // The walk stops at the first node whose ezw flag is nonzero, so only unflagged nodes are
        // ever compared.
        while (*ezw(_Trynode) == 0) {
            if (ftp(_Tree, fow(_Tree, _Trynode), _Keyval)) {
                _Trynode = ((std.oe*)(*(long*)(exe(_Trynode))));
            }
            else {
                _Wherenode = _Trynode;
                _Trynode = ((std.oe*)(*(long*)(exg(_Trynode))));
            }
        }
        std.oe* _Where = _Wherenode;
        return _Where;
    }
    /// <summary>
    /// Same search as ftc for the second tree type: far gives the start node, jcv the default
    /// answer, fao the stop flag, and exp and etd the two links.
    /// </summary>
    internal static unsafe std.mn* ftd(std.gp* _Tree, AcDbObjectId* _Keyval) {
        std.mn* _Trynode = ((std.mn*)(*(long*)(far(_Tree))));
        std.mn* _Wherenode = ((std.mn*)(*(long*)(jcv(((std.mp*)(_Tree))))));
        while (*fao(_Trynode) == 0) {
            if (ftq(_Tree, fpb(_Tree, _Trynode), _Keyval)) {
                _Trynode = ((std.mn*)(*(long*)(exp(_Trynode))));
            }
            else {
                _Wherenode = _Trynode;
                _Trynode = ((std.mn*)(*(long*)(etd(_Trynode))));
            }
        }
        std.mn* _Where = _Wherenode;
        return _Where;
    }
    internal static unsafe std.na* fte(std.na* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe std.ni* ftf(std.ni* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe void ftg([MarshalAs(UnmanagedType.U1)] bool bSameBuffer, AcGePoint3d* pDest, ulong nBufLen, AcGePoint3d* pSource, ulong nCount) {}
    internal static unsafe AcDbObjectId* fth(std.mk* _Val) {
        AcDbObjectId* _Ans = ((AcDbObjectId*)(_Val));
        return _Ans;
    }
    internal static unsafe AcDbObjectId* fti(std.go* _Val) {
        AcDbObjectId* _Ans = ((AcDbObjectId*)(_Val));
        return _Ans;
    }
    /// <summary>
    /// Runs ftl on the object, then releases it only when asked. The pointer is returned whether or
    /// not it was freed, so callers must not use it afterwards in the freeing case.
    /// </summary>
    internal static unsafe void* ftj(std.go* _this, uint flags) {
        ftl(_this);
        // Bit 0 of flags controls the release. Flags 1 runs ftl and then frees 32 bytes at _this;
        // flags 0, as fsv passes, runs ftl only.
        if ((((flags) & 1U) != 0)) {
            delete(((void*)(_this)), ((ulong)(32)));
        }
        var _Bypass = ((void*)(_this));
        return _Bypass;
    }
    /// <summary>
    /// Same as ftj for std.mw: ftm runs first, and bit 0 of flags then releases 120 bytes.
    /// </summary>
    internal static unsafe void* ftk(std.mw* _this, uint flags) {
        ftm(_this);
        if ((((flags) & 1U) != 0)) {
            delete(((void*)(_this)), ((ulong)(120)));
        }
        var _Bypass = ((void*)(_this));
        return _Bypass;
    }
    internal static unsafe InnerPtAndId* ftn(std.cg* _O) {
        return ((InnerPtAndId*)(*(long*)(_O)));
    }
    internal static unsafe InnerText* fto(std.ch* _O) {
        return ((InnerText*)(*(long*)(_O)));
    }
    /// <summary>
    /// Compares two keys with epo, using the object jfl derives from the tree. In ftc a true result
    /// moves the search past the node without recording it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ftp(std.gm* _Tree, AcDbObjectId* _Left, AcDbObjectId* _Right) {
        bool _Ans = epo(jfl(((std.ml*)(_Tree))), _Left, _Right);
        return _Ans;
    }
    /// <summary>
    /// Second-tree counterpart of ftp, with the compare object taken from jfm.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ftq(std.gp* _Tree, AcDbObjectId* _Left, AcDbObjectId* _Right) {
        bool _Ans = epo(jfm(((std.mp*)(_Tree))), _Left, _Right);
        return _Ans;
    }
    internal static unsafe EntityInfo* ftr(std.ci* _O) {
        return ((EntityInfo*)(*(long*)(_O)));
    }
    internal static unsafe ATL.di* fts(std.cc* _O) {
        return ((ATL.di*)(*(long*)(_O)));
    }
    internal static unsafe ATL.di* ftt(std.cb* _O) {
        return ((ATL.di*)(*(long*)(_O)));
    }
    internal static unsafe std.cb* ftu(std.cb* _O, ATL.di* _Val) {
        *(long*)(_O) = (long)(_Val);
        var _Ref = _O;
        return _Ref;
    }
    internal static unsafe CPipeSegment* ftv(std.cj* _O) {
        return ((CPipeSegment*)(*(long*)(_O)));
    }
    internal static unsafe std.mm* jfl(std.ml* _This) {
        std.mm* _Ans = jfn(((std.ps*)(_This)));
        return _Ans;
    }
    internal static unsafe std.mm* jfm(std.mp* _This) {
        std.mm* _Ans = jfo(((std.og*)(_This)));
        return _Ans;
    }
    internal static unsafe std.mm* jfn(std.ps* _This) {
        std.mm* _Ans = ((std.mm*)(_This));
        return _Ans;
    }
    internal static unsafe std.mm* jfo(std.og* _This) {
        std.mm* _Ans = ((std.mm*)(_This));
        return _Ans;
    }
    /// <summary>
    /// Delegates to fwv; the _This argument is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fub(std.ct* _This, ATL.di* _Left, ATL.di* _Right) {
        bool _Ans = fwv(_Left, _Right);
        return _Ans;
    }
    internal static unsafe std._Any_tag* fum(std._Any_tag* __unnamed000, std.ck* __unnamed001) => __unnamed000;
    internal static unsafe std.piecewise_construct_t* fuq(std.piecewise_construct_t* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe std.su* fur(std.su* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe std.fv* fus(std.fv* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe std.mj* fuv(std.mj* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe bool* fuw(bool* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe std.mj* fux(std.mj* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe std.gn* fva(std.gn* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe std.gn* fvb(std.gn* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe std.gt* fve(std.gt* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe std.gt* fvf(std.gt* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe std._One_then_variadic_args_t* fvg(std._One_then_variadic_args_t* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    /// <summary>
    /// Initialises the object with the two-argument fpe, passing flw's result for _Val1, then runs
    /// fpd on it as std.mx.
    /// </summary>
    internal static unsafe std.ok* fvh(std.ok* _This, std._One_then_variadic_args_t __unnamed000, std.my* _Val1) {
        fpe(((std.my*)(_This)), flw(_Val1));
        fpd(((std.mx*)(_This)));
        return _This;
    }
    /// <summary>
    /// Makes a new node holding _Val through fyo; the two trailing tag arguments are not read.
    /// </summary>
    internal static unsafe std.mr* fvi(std.cu* _Tree, std.mw* _Val, std.cu._Copy_tag __unnamed001, std.cv __unnamed002) {
        std.mr* _Newnode = fyo(((std.mz*)(_Tree)), _Val);
        return _Newnode;
    }
    internal static unsafe void fvp(std.od* _Al, InnerText* _Ptr) => fyp(_Al, _Ptr);
    internal static unsafe void fvs(std.oq* _Al, EntityInfo* _Ptr) => fyr(_Al, _Ptr);
    internal static unsafe void fvv(std.ou* _Al, ATL.di* _Ptr) => fyt(_Al, _Ptr);
    internal static unsafe std._Really_trivial_ptr_iterator_tag* fvw(std._Really_trivial_ptr_iterator_tag* __unnamed000, int** __unnamed001, int** __unnamed002) {
        var _Ans = ((std._Really_trivial_ptr_iterator_tag*)(__unnamed000));
        return _Ans;
    }
    /// <summary>
    /// Delegates the whole range operation to fyu with _First, _Last and _Dest; _DUse and the tags
    /// are not read.
    /// </summary>
    internal static unsafe int* fvx(int* _First, int* _Last, int* _Dest, std.lz* _DUse, std._Really_trivial_ptr_iterator_tag __unnamed003, std.ck __unnamed004) {
        int* _Ans = fyu(_First, _Last, _Dest);
        return _Ans;
    }
    internal static unsafe void fwe(std.pn* _Al, MergeLine* _Ptr) => fyy(_Al, _Ptr);
    /// <summary>
    /// Advances the iterator slot in place with fww and returns the same pointer.
    /// </summary>
    internal static unsafe std.cn* fwi(std.cn* _Result) {
        fww(((std.pq*)(_Result)));
        var _Ref = _Result;
        return _Ref;
    }
    /// <summary>
    /// Resets the iterator's node pointer to 0 through fbt.
    /// </summary>
    internal static unsafe std.cn* ezl(std.cn* _This) {
        fbt(((std.pq*)(_This)));
        return _This;
    }
    /// <summary>
    /// Tears down a node: fil is applied to each of the three links read through exg, exf and exe,
    /// then exa is called on the node with count 1. fwo and fws do the same for their node types.
    /// </summary>
    internal static unsafe void fwj(std.ml* _Tree, std.oe* _Pnode) {
        fil(exc(_Tree), fik(exg(_Pnode)));
        fil(exc(_Tree), fik(exf(_Pnode)));
        fil(exc(_Tree), fik(exe(_Pnode)));
        exa(exc(_Tree), _Pnode, 1);
    }
    /// <summary>
    /// Runs fiy on the value inside _Newnode (reached through ezv and fif), then passes the node to
    /// exa with count 1. fwq and fwu follow this order.
    /// </summary>
    internal static unsafe void fwl(std.gm* _Tree, std.oe* _Newnode) {
        fiy(exc(((std.ml*)(_Tree))), fif(ezv(_Newnode)));
        exa(exc(((std.ml*)(_Tree))), _Newnode, 1);
    }
    internal static unsafe ulong fwm(std.gm* _Tree) {
        return ((ulong)(*(long*)(jfe(((std.ml*)(_Tree))))));
    }
    internal static unsafe std.co* fwn(std.co* _Result) {
        fwx(((std.of*)(_Result)));
        var _Ref = _Result;
        return _Ref;
    }
    internal static unsafe void fwo(std.mp* _Tree, std.mn* _Pnode) {
        fio(exn(_Tree), fin(etd(_Pnode)));
        fio(exn(_Tree), fin(exq(_Pnode)));
        fio(exn(_Tree), fin(exp(_Pnode)));
        exm(exn(_Tree), _Pnode, 1);
    }
    internal static unsafe void fwq(std.gp* _Tree, std.mn* _Newnode) {
        fiz(exn(((std.mp*)(_Tree))), fhb(fan(_Newnode)));
        exm(exn(((std.mp*)(_Tree))), _Newnode, 1);
    }
    internal static unsafe std.cq* fwr(std.cq* _Result) {
        fwy(((std.mq*)(_Result)));
        var _Ref = _Result;
        return _Ref;
    }
    internal static unsafe std.cq* ety(std.cq* _This) {
        exs(((std.mq*)(_This)));
        return _This;
    }
    /// <summary>
    /// Two-argument overload: passes _This and the value fza yields for _Right, both as std.om, to
    /// eyb, then returns _This.
    /// </summary>
    internal static unsafe std.my* fpe(std.my* _This, std.my* _Right) {
        eyb(((std.om*)(_This)), ((std.om*)(fza(_Right))));
        return _This;
    }
    internal static unsafe void fws(std.mz* _Tree, std.mr* _Pnode) {
        fit(jde(_Tree), fis(eyf(_Pnode)));
        fit(jde(_Tree), fis(eye(_Pnode)));
        fit(jde(_Tree), fis(eyd(_Pnode)));
        eya(jde(_Tree), _Pnode, 1);
    }
    internal static unsafe void fwu(std.cu* _Tree, std.mr* _Newnode) {
        fja(jde(((std.mz*)(_Tree))), fie(euc(_Newnode)));
        eya(jde(((std.mz*)(_Tree))), _Newnode, 1);
    }
    /// <summary>
    /// Equality test: gqk compares str1 with the value gqi produces from str2, and only a result of
    /// exactly 0 counts as equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool fwv(ATL.di* str1, ATL.di* str2) {
        bool _Ans = gqk(str1, gqi(((ATL.ky*)(str2)))) == 0;
        return _Ans;
    }
    /// <summary>
    /// Moves the iterator's node pointer, held in the 8 bytes at _This, to the next node, updating
    /// it in place. If the current node's fbz flag is set, it jumps to the node ezn stores.
    /// Otherwise, when the node's ezp link is unflagged, it moves to fby of that link. Otherwise it
    /// climbs the tree.
    /// </summary>
    internal static unsafe std.pq* fww(std.pq* _This) {
        if (*fbz(*(long*)(_This)) != 0) {
            *(long*)(_This) = *(long*)(ezn(*(long*)(_This)));
        }
        else if (*fbz(*(long*)(ezp(*(long*)(_This)))) == 0) {
            *(long*)(_This) = (long)(fby(*(long*)(ezp(*(long*)(_This)))));
        }
        else {
            std.oe* _Node;
            // Climbs via ezo while the current node is its parent's ezp link. It stops at a
            // flagged parent, or at the first parent reached from its other side.
            for (; ; ) {
                _Node = ((std.oe*)(*(long*)(ezo(*(long*)(_This)))));
                if (*fbz(_Node) != 0 || (std.oe*)(*(long*)(_This)) != (std.oe*)(*(long*)(ezp(_Node)))) {
                    break;
                }
                *(long*)(_This) = (long)(_Node);
            }
            // The loop leaves the position one step below the stopping parent, so the parent held
            // in _Node becomes the new position.
            if (*fbz(*(long*)(_This)) == 0) {
                *(long*)(_This) = (long)(_Node);
            }
        }
        var _Ref = _This;
        return _Ref;
    }
    /// <summary>
    /// Sets the 8-byte node pointer to 0; exs does the same for std.mq.
    /// </summary>
    internal static unsafe std.pq* fbt(std.pq* _This) {
        *(long*)(_This) = 0;
        return _This;
    }
    /// <summary>
    /// Same successor step as fww for the second node type, using fai as the flag, fag, exl and fcc
    /// for the downward moves and fah for the parent.
    /// </summary>
    internal static unsafe std.of* fwx(std.of* _This) {
        if (*fai(*(long*)(_This)) != 0) {
            *(long*)(_This) = *(long*)(fag(*(long*)(_This)));
        }
        else if (*fai(*(long*)(exl(*(long*)(_This)))) == 0) {
            *(long*)(_This) = (long)(fcc(*(long*)(exl(*(long*)(_This)))));
        }
        else {
            std.mn* _Node;
            for (; ; ) {
                _Node = ((std.mn*)(*(long*)(fah(*(long*)(_This)))));
                if (*fai(_Node) != 0 || (std.mn*)(*(long*)(_This)) != (std.mn*)(*(long*)(exl(_Node)))) {
                    break;
                }
                *(long*)(_This) = (long)(_Node);
            }
            if (*fai(*(long*)(_This)) == 0) {
                *(long*)(_This) = (long)(_Node);
            }
        }
        var _Ref = _This;
        return _Ref;
    }
    /// <summary>
    /// Same successor step as fww for the third node type, using fcj as the flag, fax, faz and fci
    /// for the downward moves and fay for the parent.
    /// </summary>
    internal static unsafe std.mq* fwy(std.mq* _This) {
        if (*fcj(*(long*)(_This)) != 0) {
            *(long*)(_This) = *(long*)(fax(*(long*)(_This)));
        }
        else if (*fcj(*(long*)(faz(*(long*)(_This)))) == 0) {
            *(long*)(_This) = (long)(fci(*(long*)(faz(*(long*)(_This)))));
        }
        else {
            std.mr* _Node;
            for (; ; ) {
                _Node = ((std.mr*)(*(long*)(fay(*(long*)(_This)))));
                if (*fcj(_Node) != 0 || (std.mr*)(*(long*)(_This)) != (std.mr*)(*(long*)(faz(_Node)))) {
                    break;
                }
                *(long*)(_This) = (long)(_Node);
            }
            if (*fcj(*(long*)(_This)) == 0) {
                *(long*)(_This) = (long)(_Node);
            }
        }
        var _Ref = _This;
        return _Ref;
    }
    internal static unsafe std.mq* exs(std.mq* _This) {
        *(long*)(_This) = 0;
        return _This;
    }
    internal static unsafe EntityInfo* fwz(EntityInfo* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe CPipeSegment* fxa(CPipeSegment* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe InnerPtAndId* fxb(InnerPtAndId* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe InnerText* fxc(InnerText* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe MergeLine* fxd(MergeLine* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    /// <summary>
    /// fxf, fxp and fxv hand both pointers unchanged to fzv, gai and gao.
    /// </summary>
    internal static unsafe void fxf(EntityInfo* _Left, EntityInfo* _Right) => fzv(_Left, _Right);
    internal static unsafe void fxp(InnerText* _Left, InnerText* _Right) => gai(_Left, _Right);
    internal static unsafe void fxv(InnerPtAndId* _Left, InnerPtAndId* _Right) => gao(_Left, _Right);
    internal static unsafe std.fv* fya(std.fv* _This, std._Exact_args_t __unnamed000) => _This;
    /// <summary>
    /// Stores the address of _Val, passed through fqu, into the first 8 bytes of _This.
    /// </summary>
    internal static unsafe std.tb* fyb(std.tb* _This, AcDbObjectId* _Val) {
        *(long*)(_This) = ((long)(fqu(_Val)));
        return _This;
    }
    /// <summary>
    /// Forwards to gat with the allocator reinterpreted as std.pv and each argument passed through
    /// its identity helper. fyg and fyk do the same through gav and gax.
    /// </summary>
    internal static unsafe void fyc(std.pl* _Al, std.mk* _Ptr, std.piecewise_construct_t* __unnamed000, std.su* __unnamed001, std.fv* __unnamed002) => gat(((std.pv*)(_Al)), _Ptr, fuq(__unnamed000), fur(__unnamed001), fus(__unnamed002));
    internal static unsafe std.mk* fyd(std.mk* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe void fyg(std.pm* _Al, std.go* _Ptr, std.piecewise_construct_t* __unnamed000, std.su* __unnamed001, std.fv* __unnamed002) => gav(((std.pw*)(_Al)), _Ptr, fuq(__unnamed000), fur(__unnamed001), fus(__unnamed002));
    internal static unsafe std.go* fyh(std.go* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    internal static unsafe void fyk(std.my* _Al, std.mw* _Ptr, std.piecewise_construct_t* __unnamed000, std.su* __unnamed001, std.fv* __unnamed002) => gax(((std.om*)(_Al)), _Ptr, fuq(__unnamed000), fur(__unnamed001), fus(__unnamed002));
    internal static unsafe std.mw* fyl(std.mw* _Arg) {
        var _Ref = _Arg;
        return _Ref;
    }
    /// <summary>
    /// Calls fzb on _rhs with flags 0; _O is not read. fyr and fyt do the same with fzc and fzd.
    /// </summary>
    internal static unsafe void fyp(std.od* _O, InnerText* _rhs) => fzb(_rhs, ((uint)(0)));
    /// <summary>
    /// Passes _rhs and gba's result for _newval to gbb, with the container reinterpreted as std.oq.
    /// fys, fyv and fyw follow this pattern with their own helpers.
    /// </summary>
    internal static unsafe void fyq(std.na* _O, EntityInfo* _rhs, EntityInfo* _newval) => gbb(((std.oq*)(_O)), _rhs, gba(_newval));
    internal static unsafe void fyr(std.oq* _O, EntityInfo* _rhs) => fzc(_rhs, ((uint)(0)));
    internal static unsafe void fys(std.ni* _O, CPipeSegment* _rhs, CPipeSegment* _newval) => gbd(((std.ox*)(_O)), _rhs, gbc(_newval));
    internal static unsafe void fyt(std.ou* _O, ATL.di* _rhs) => fzd(_rhs, ((uint)(0)));
    internal static unsafe void fyv(std.mb* _O, InnerPtAndId* _rhs, InnerPtAndId* _newval) => gbf(((std.oa*)(_O)), _rhs, gbe(_newval));
    internal static unsafe void fyw(std.mf* _O, InnerText* _rhs, InnerText* _newval) => gbh(((std.od*)(_O)), _rhs, gbg(_newval));
}

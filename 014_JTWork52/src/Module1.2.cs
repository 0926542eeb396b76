/*
 * Forwards raw pointers between small helper routines of this partial class, mostly returning one
 * of the pointers it was given so that calls can be chained. Many methods return their argument
 * unchanged. Many others reinterpret a receiver pointer as another struct type and pass it on,
 * sometimes with a tag value built with default. A few hold real logic. fhm walks linked nodes,
 * steering by a key comparison. fly rebuilds one container's node slots from another's. fjx scales
 * element counts to byte counts before a copy call. No fields are kept; all state flows through
 * the pointer arguments.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Runs ekh with the container first and h second, then returns h itself rather than anything
	/// ekh produced; few below has the same shape with ekg.
	/// </summary>
	internal unsafe static std.cb* fev(std.cb* h, std.gb* _Cont)
	{
		ekh(_Cont, h);
		var num = h;
		return num;
	}

	internal unsafe static std.cb* few(std.cb* h, std.gb* _Cont)
	{
		ekg(_Cont, h);
		var num = h;
		return num;
	}

	/// <summary>
	/// A default std.cs is created only to fill fku's third parameter, so its fields stay at their
	/// default values.
	/// </summary>
	internal static void fex(std.cb _First, std.cb _Last)
	{
		std.cs __unnamed000 = default;
		fku(_First, _Last, __unnamed000);
	}

	/// <summary>
	/// Same shape as fex but with a default std.ct, and h is returned unchanged after fkv runs.
	/// </summary>
	internal unsafe static std.cb* fey(std.cb* h, std.cb _First, std.cb _Last)
	{
		std.ct __unnamed000 = default;
		fkv(h, _First, _Last, __unnamed000);
		var num = h;
		return num;
	}

	internal unsafe static std.cd* fez(std.cd* h, std.gl* _Cont)
	{
		ehm(_Cont, h);
		var num = h;
		return num;
	}

	internal unsafe static std.cd* ffa(std.cd* h, std.gl* _Cont)
	{
		ehl(_Cont, h);
		var num = h;
		return num;
	}

	/// <summary>
	/// Converts both range ends with fkw before handing them and _Pred to fkx; ffc does the same
	/// with fky and fkz. Both ends are passed by value, so the caller's copies stay as they were.
	/// </summary>
	internal unsafe static void ffb(std.cd _First, std.cd _Last, d.__l2.gf* _Pred)
	{
		fkx(fkw(_First), fkw(_Last), _Pred);
	}

	internal unsafe static void ffc(std.ce _First, std.ce _Last, d.__l2.gg* _Pred)
	{
		fkz(fky(_First), fky(_Last), _Pred);
	}

	/// <summary>
	/// Returns _Val with no change; ffg has the same body and is what ffh and fla use to pass n
	/// along, so n reaches fqj as given.
	/// </summary>
	internal unsafe static int* ffe(int* _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static int* fff(int* _Ptr)
	{
		var result = _Ptr;
		return result;
	}

	internal unsafe static int* ffg(int* _Arg)
	{
		var result = _Arg;
		return result;
	}

	/// <summary>
	/// h is reinterpreted as std.pj* with no conversion, so fla reads the same bytes through a
	/// different type; _Ptr and n travel unchanged through ffh, fla and fqj.
	/// </summary>
	internal unsafe static void ffh(std.lz* h, int* _Ptr, int* n)
	{
		fla((std.pj*)h, _Ptr, ffg(n));
	}

	internal unsafe static InnerPtAndId* ffi(InnerPtAndId* _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static InnerPtAndId* ffj(InnerPtAndId* _Ptr)
	{
		var result = _Ptr;
		return result;
	}

	internal unsafe static void ffk(std.mb* h, InnerPtAndId* _Ptr, InnerPtAndId* n)
	{
		flc((std.oa*)h, _Ptr, flb(n));
	}

	internal unsafe static void ffl(std.mb* h, InnerPtAndId* _Ptr, InnerPtAndId* n)
	{
		fle((std.oa*)h, _Ptr, fld(n));
	}

	/// <summary>
	/// Builds a default _One_then_variadic_args_t tag and calls flg with h, the tag and _Al, then
	/// returns h so the call can be chained; ffs, fgg, fgm, fgw and fgz repeat this with their own
	/// types.
	/// </summary>
	internal unsafe static std.md* ffm(std.md* h, std.mb* _Al)
	{
		std._One_then_variadic_args_t unnamed = default;
		flg((std.ny*)h, unnamed, flf(_Al));
		return h;
	}

	/// <summary>
	/// Gets a value from jco on h viewed as std.md and passes it with the range and destination to
	/// flh, returning flh's pointer unchanged; fii, fft, fgh, fgn and fgx follow the same pattern.
	/// </summary>
	internal unsafe static InnerPtAndId* ffn(std.gk* h, std.cg _First, std.cg _Last, InnerPtAndId* _Ptr)
	{
		var num = flh(_First, _Last, _Ptr, jco((std.md*)h));
		return num;
	}

	internal unsafe static InnerText* ffo(InnerText* _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static InnerText* ffp(InnerText* _Ptr)
	{
		var result = _Ptr;
		return result;
	}

	internal unsafe static void ffq(std.mf* h, InnerText* _Ptr, InnerText* n)
	{
		flj((std.od*)h, _Ptr, fli(n));
	}

	internal unsafe static void ffr(std.mf* h, InnerText* _Ptr, InnerText* n)
	{
		fll((std.od*)h, _Ptr, flk(n));
	}

	internal unsafe static std.mh* ffs(std.mh* h, std.mf* _Al)
	{
		std._One_then_variadic_args_t unnamed = default;
		fln((std.ob*)h, unnamed, flm(_Al));
		return h;
	}

	internal unsafe static InnerText* fft(std.gl* h, std.ch _First, std.ch _Last, InnerText* _Ptr)
	{
		var num = flo(_First, _Last, _Ptr, jct((std.mh*)h));
		return num;
	}

	/// <summary>
	/// Runs flp on the container, n and the key, then returns n itself, not anything flp produced;
	/// ffv and fga do the same with flq and flv.
	/// </summary>
	internal unsafe static std.sh* ffu(std.gd* h, std.sh* n, AcDbObjectId* _Keyval)
	{
		flp(h, n, _Keyval);
		var num = n;
		return num;
	}

	internal unsafe static std.si* ffv(std.ga* h, std.si* n, AcDbObjectId* _Keyval)
	{
		flq(h, n, _Keyval);
		var num = n;
		return num;
	}

	internal unsafe static MergeLine* ffw(MergeLine* _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static MergeLine* ffx(MergeLine* _Ptr)
	{
		var result = _Ptr;
		return result;
	}

	internal unsafe static void ffy(std.mu* h, MergeLine* _Ptr, MergeLine* n)
	{
		fls((std.pn*)h, _Ptr, flr(n));
	}

	internal unsafe static void ffz(std.mu* h, MergeLine* _Ptr, MergeLine* n)
	{
		flu((std.pn*)h, _Ptr, flt(n));
	}

	internal unsafe static std.sj* fga(std.fy* h, std.sj* n, AcDbObjectId* _Keyval)
	{
		flv(h, n, _Keyval);
		var num = n;
		return num;
	}

	internal unsafe static EntityInfo* fgc(EntityInfo* _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static EntityInfo* fgd(EntityInfo* _Ptr)
	{
		var result = _Ptr;
		return result;
	}

	internal unsafe static void fge(std.na* h, EntityInfo* _Ptr, EntityInfo* n)
	{
		fma((std.oq*)h, _Ptr, flz(n));
	}

	internal unsafe static void fgf(std.na* h, EntityInfo* _Ptr, EntityInfo* n)
	{
		fmc((std.oq*)h, _Ptr, fmb(n));
	}

	internal unsafe static std.nc* fgg(std.nc* h, std.na* _Al)
	{
		std._One_then_variadic_args_t unnamed = default;
		fme((std.oo*)h, unnamed, fmd(_Al));
		return h;
	}

	internal unsafe static EntityInfo* fgh(std.gc* h, std.ci _First, std.ci _Last, EntityInfo* _Ptr)
	{
		var num = fmf(_First, _Last, _Ptr, jdk((std.nc*)h));
		return num;
	}

	internal unsafe static CPipeSegment* fgi(CPipeSegment* _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static CPipeSegment* fgj(CPipeSegment* _Ptr)
	{
		var result = _Ptr;
		return result;
	}

	internal unsafe static void fgk(std.ni* h, CPipeSegment* _Ptr, CPipeSegment* n)
	{
		fmh((std.ox*)h, _Ptr, fmg(n));
	}

	internal unsafe static void fgl(std.ni* h, CPipeSegment* _Ptr, CPipeSegment* n)
	{
		fmj((std.ox*)h, _Ptr, fmi(n));
	}

	internal unsafe static std.nk* fgm(std.nk* h, std.ni* _Al)
	{
		std._One_then_variadic_args_t unnamed = default;
		fml((std.ov*)h, unnamed, fmk(_Al));
		return h;
	}

	internal unsafe static CPipeSegment* fgn(std.gh* h, std.cj _First, std.cj _Last, CPipeSegment* _Ptr)
	{
		var num = fmm(_First, _Last, _Ptr, jdu((std.nk*)h));
		return num;
	}

	internal unsafe static ATL.di* fgp(ATL.di* _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static ATL.di* fgq(ATL.di* _Ptr)
	{
		var result = _Ptr;
		return result;
	}

	internal unsafe static void fgr(std.ne* h, ATL.di* _Ptr, ATL.di* n)
	{
		fmq((std.ou*)h, _Ptr, fmp(n));
	}

	internal unsafe static void fgs(std.ne* h, ATL.di* _Ptr, ATL.di* n)
	{
		fms((std.ou*)h, _Ptr, fmr(n));
	}

	/// <summary>
	/// Returns the opposite of fmt. When fmt gives true the ternary yields 0 and the result is
	/// false; when fmt gives false it yields 1 and the result is true. The U1 attribute marshals
	/// the bool as one byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fgt(std.ne* _Left, std.ne* _Right)
	{
		var num = (int)(fmt(_Left, _Right) ? 0u : 1u);
		return num != 0;
	}

	internal unsafe static std.gb* fgu(std.gb* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std.ne* fgv(std.ne* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std.ng* fgw(std.ng* h, std.ne* _Al)
	{
		std._One_then_variadic_args_t unnamed = default;
		fmv((std.os*)h, unnamed, fmu(_Al));
		return h;
	}

	internal unsafe static ATL.di* fgx(std.gb* h, std.cc _First, std.cc _Last, ATL.di* _Ptr)
	{
		var num = fmw(_First, _Last, _Ptr, jdp((std.ng*)h));
		return num;
	}

	internal unsafe static std.nm* fgy(std.nm* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std.lk* fgz(std.lk* h, std.nm* _Al)
	{
		std._One_then_variadic_args_t unnamed = default;
		fmy((std.lo*)h, unnamed, fmx(_Al));
		return h;
	}

	internal unsafe static CPipeSegment* fha(CPipeSegment* _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static std.go* fhb(std.go* _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static InnerText* fhc(InnerText* _Val)
	{
		var result = _Val;
		return result;
	}

	/// <summary>
	/// Runs fjh on h as std.lz and then fjg on h as std.nx, in that order, and returns h. Both
	/// calls view the same address through different types. fhf, fhi, fhk, fho, fhr and fht repeat
	/// this two-call order.
	/// </summary>
	internal unsafe static std.nw* fhd(std.nw* h, std._Zero_then_variadic_args_t _2_0)
	{
		fjh((std.lz*)h);
		fjg((std.nx*)h);
		return h;
	}

	internal unsafe static std.mb* fhe(std.mb* h, std.oa* _Right)
	{
		ewp((std.oa*)h, fmz(_Right));
		return h;
	}

	internal unsafe static std.ny* fhf(std.ny* h, std._Zero_then_variadic_args_t _2_0)
	{
		fjj((std.mb*)h);
		fji((std.me*)h);
		return h;
	}

	/// <summary>
	/// Creates a default std.ck tag and forwards the range and _Al with it to fna; fhv, fhx, fhy,
	/// fih and fir do the same with their own tag type and target.
	/// </summary>
	internal unsafe static void fhg(InnerPtAndId* _First, InnerPtAndId* _Last, std.mb* _Al)
	{
		std.ck dest_tag = default;
		fna(_First, _Last, _Al, dest_tag);
	}

	internal unsafe static std.mf* fhh(std.mf* h, std.od* _Right)
	{
		ewu((std.od*)h, fnb(_Right));
		return h;
	}

	internal unsafe static std.ob* fhi(std.ob* h, std._Zero_then_variadic_args_t _2_0)
	{
		fjl((std.mf*)h);
		fjk((std.mi*)h);
		return h;
	}

	internal unsafe static void fhj(InnerText* _First, InnerText* _Last, std.mf* _Al)
	{
		std.cv dest_tag = default;
		fnc(_First, _Last, _Al, dest_tag);
	}

	internal unsafe static std.oi* fhk(std.oi* h, std._Zero_then_variadic_args_t _2_0)
	{
		fjn((std.mu*)h);
		fjm((std.mt*)h);
		return h;
	}

	internal unsafe static std.my* fhl(std.my* h, std.om* _Right)
	{
		eyb((std.om*)h, fnd(_Right));
		return h;
	}

	/// <summary>
	/// Walks linked nodes reached from h and returns a node pointer. The walk starts at the node
	/// read through fbi. A candidate is kept, starting as the node read through jdc.
	/// </summary>
	internal unsafe static std.mr* fhm(std.cu* h, AcDbObjectId* _Keyval)
	{
		var mr = *(std.mr**)fbi(h);
		var mr2 = *(std.mr**)jdc((std.mz*)h);
		// The walk stops at the first node whose value at fbf is nonzero, so that node is never
		// compared or recorded.
		while (*fbf(mr) == 0)
		{
			// When fjo reports true for the node's key against _Keyval, the node is not recorded
			// and the walk follows the link read through eyd.
			if (fjo(h, eoc(h, mr), _Keyval))
			{
				mr = *(std.mr**)eyd(mr);
				continue;
			}

			// Otherwise the node becomes the candidate before moving on through eyf. For example,
			// fjo results true, false, true on three visited nodes return the second node. If fjo
			// is true for every visited node, the starting value from jdc is returned.
			mr2 = mr;
			mr = *(std.mr**)eyf(mr);
		}

		var result = mr2;
		return result;
	}

	internal unsafe static std.na* fhn(std.na* h, std.oq* _Right)
	{
		eyo((std.oq*)h, fne(_Right));
		return h;
	}

	internal unsafe static std.oo* fho(std.oo* h, std._Zero_then_variadic_args_t _2_0)
	{
		fjr((std.na*)h);
		fjq((std.nd*)h);
		return h;
	}

	internal unsafe static std.ne* fhp(std.ne* h, std.ou* _Right)
	{
		eyv((std.ou*)h, fnf(_Right));
		return h;
	}

	/// <summary>
	/// Passing a default std.ck binds this call to the three-argument fhq overload, so it does not
	/// recurse into itself.
	/// </summary>
	internal unsafe static void fhq(std.ne* _Left, std.ne* _Right)
	{
		std.ck dest_tag = default;
		fhq(_Left, _Right, dest_tag);
	}

	internal unsafe static std.os* fhr(std.os* h, std._Zero_then_variadic_args_t _2_0)
	{
		fjt((std.ne*)h);
		fjs((std.nh*)h);
		return h;
	}

	internal unsafe static std.ni* fhs(std.ni* h, std.ox* _Right)
	{
		eyr((std.ox*)h, fng(_Right));
		return h;
	}

	internal unsafe static std.ov* fht(std.ov* h, std._Zero_then_variadic_args_t _2_0)
	{
		fjv((std.ni*)h);
		fju((std.nl*)h);
		return h;
	}

	internal unsafe static EntityInfo* fhu(std.gc* h, EntityInfo* _First, EntityInfo* _Last, EntityInfo* _Ptr)
	{
		var num = fnh(_First, _Last, _Ptr, jdk((std.nc*)h));
		return num;
	}

	internal unsafe static void fhv(EntityInfo* _First, EntityInfo* _Last, std.na* _Al)
	{
		std.cv dest_tag = default;
		fni(_First, _Last, _Al, dest_tag);
	}

	internal unsafe static CPipeSegment* fhw(std.gh* h, CPipeSegment* _First, CPipeSegment* _Last, CPipeSegment* _Ptr)
	{
		var num = fnj(_First, _Last, _Ptr, jdu((std.nk*)h));
		return num;
	}

	internal unsafe static void fhx(CPipeSegment* _First, CPipeSegment* _Last, std.ni* _Al)
	{
		std.ck dest_tag = default;
		fnk(_First, _Last, _Al, dest_tag);
	}

	internal unsafe static void fhy(ATL.di* _First, ATL.di* _Last, std.ne* _Al)
	{
		std.cv dest_tag = default;
		fnl(_First, _Last, _Al, dest_tag);
	}

	internal unsafe static std.nm* fhz(std.nm* h, std.pf* _Right)
	{
		ezc((std.pf*)h, fnm(_Right));
		return h;
	}

	internal unsafe static sbyte** fia(sbyte** _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static void fib(std.nm* h, sbyte** _Ptr)
	{
		fnn((std.pf*)h, _Ptr);
	}

	internal unsafe static sbyte* fic(sbyte* _Ptr)
	{
		var result = _Ptr;
		return result;
	}

	internal unsafe static void fid(std.nm* h, sbyte** _Ptr, sbyte** n)
	{
		fnp((std.pf*)h, _Ptr, fno(n));
	}

	internal unsafe static std.mw* fie(std.mw* _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static std.mk* fif(std.mk* _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static int* fig(std.gj* h, int* _First, int* _Last, int* _Ptr)
	{
		var num = fnq(_First, _Last, _Ptr, elg((std.ly*)h));
		return num;
	}

	internal unsafe static void fih(int* _First, int* _Last, std.lz* _Al)
	{
		std.ck dest_tag = default;
		fnr(_First, _Last, _Al, dest_tag);
	}

	internal unsafe static InnerPtAndId* fii(std.gk* h, InnerPtAndId* _First, InnerPtAndId* _Last, InnerPtAndId* _Ptr)
	{
		var num = fns(_First, _Last, _Ptr, jco((std.md*)h));
		return num;
	}

	internal unsafe static InnerText* fij(std.gl* h, InnerText* _First, InnerText* _Last, InnerText* _Ptr)
	{
		var num = fnt(_First, _Last, _Ptr, jct((std.mh*)h));
		return num;
	}

	internal unsafe static std.oe** fik(std.oe** _Val)
	{
		var result = _Val;
		return result;
	}

	/// <summary>
	/// Reinterprets h as std.pv and goes through fnu to fsm with _Ptr; fio and fit take the same
	/// two-step path to fsn and fss.
	/// </summary>
	internal unsafe static void fil(std.pl* h, std.oe** _Ptr)
	{
		fnu((std.pv*)h, _Ptr);
	}

	/// <summary>
	/// Passes _Val1 to fnv, then calls fnx on h as std.pu with a copy of the tag read through _2_0,
	/// so _2_0 must point to a readable tag. fnx runs fou and then fot on h. fip and fiu repeat
	/// this with fnz and fod.
	/// </summary>
	internal unsafe static std.ps* fim(std.ps* h, std._One_then_variadic_args_t _1_0, std.mm* _Val1, std._Zero_then_variadic_args_t* _2_0)
	{
		fnv(_Val1);
		fnx((std.pu*)h, *fnw(_2_0));
		return h;
	}

	internal unsafe static std.mn** fin(std.mn** _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static void fio(std.pm* h, std.mn** _Ptr)
	{
		fny((std.pw*)h, _Ptr);
	}

	internal unsafe static std.og* fip(std.og* h, std._One_then_variadic_args_t _1_0, std.mm* _Val1, std._Zero_then_variadic_args_t* _2_0)
	{
		fnv(_Val1);
		fnz((std.oh*)h, *fnw(_2_0));
		return h;
	}

	internal unsafe static MergeLine* fiq(std.gs* h, MergeLine* _First, MergeLine* _Last, MergeLine* _Ptr)
	{
		var num = foa(_First, _Last, _Ptr, eno((std.ms*)h));
		return num;
	}

	internal unsafe static void fir(MergeLine* _First, MergeLine* _Last, std.mu* _Al)
	{
		std.cv dest_tag = default;
		fob(_First, _Last, _Al, dest_tag);
	}

	internal unsafe static std.mr** fis(std.mr** _Val)
	{
		var result = _Val;
		return result;
	}

	internal unsafe static void fit(std.my* h, std.mr** _Ptr)
	{
		foc((std.om*)h, _Ptr);
	}

	internal unsafe static std.oj* fiu(std.oj* h, std._One_then_variadic_args_t _1_0, std.mm* _Val1, std._Zero_then_variadic_args_t* _2_0)
	{
		fnv(_Val1);
		fod((std.ok*)h, *fnw(_2_0));
		return h;
	}

	/// <summary>
	/// A pointer cast only: the result addresses the first byte of the std.mw object, so the id
	/// read through it is whatever lies there.
	/// </summary>
	internal unsafe static AcDbObjectId* fiv(std.mw* _Val)
	{
		var result = (AcDbObjectId*)_Val;
		return result;
	}

	internal unsafe static ATL.di* fiw(std.gb* h, ATL.di* _First, ATL.di* _Last, ATL.di* _Ptr)
	{
		var num = foe(_First, _Last, _Ptr, jdp((std.ng*)h));
		return num;
	}

	internal unsafe static void fiy(std.pl* h, std.mk* _Ptr)
	{
		fog((std.pv*)h, _Ptr);
	}

	internal unsafe static void fiz(std.pm* h, std.go* _Ptr)
	{
		foh((std.pw*)h, _Ptr);
	}

	internal unsafe static void fja(std.my* h, std.mw* _Ptr)
	{
		foi((std.om*)h, _Ptr);
	}

	internal unsafe static void fjb(std.pl* h, std.oe** _Ptr, std.oe** n)
	{
		fok((std.pv*)h, _Ptr, foj(n));
	}

	internal unsafe static void fjc(std.pm* h, std.mn** _Ptr, std.mn** n)
	{
		fom((std.pw*)h, _Ptr, fol(n));
	}

	internal unsafe static void fjd(std.my* h, std.mr** _Ptr, std.mr** n)
	{
		foo((std.om*)h, _Ptr, fon(n));
	}

	/// <summary>
	/// Writes the address held in _Right as a 64-bit integer into the first eight bytes at h, then
	/// returns h. _Right itself is never dereferenced.
	/// </summary>
	internal unsafe static std.cf* fjf(std.cf* h, JWXml.CXmlNode* _Right)
	{
		*(long*)h = (long)_Right;
		return h;
	}

	internal unsafe static std.lz* fjh(std.lz* h)
	{
		fjy((std.pj*)h);
		return h;
	}

	internal unsafe static std.mb* fjj(std.mb* h)
	{
		ewp((std.oa*)h);
		return h;
	}

	internal unsafe static std.mf* fjl(std.mf* h)
	{
		ewu((std.od*)h);
		return h;
	}

	internal unsafe static std.mu* fjn(std.mu* h)
	{
		fjz((std.pn*)h);
		return h;
	}

	/// <summary>
	/// Compares two ids by calling epo on the object jdf derives from h. fhm uses this answer at
	/// every visited node to choose which link to follow.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fjo(std.cu* h, AcDbObjectId* _Left, AcDbObjectId* _Right)
	{
		var result = epo(jdf((std.mz*)h), _Left, _Right);
		return result;
	}

	/// <summary>
	/// Calls jdf on h but keeps nothing from it, and returns n as given.
	/// </summary>
	internal unsafe static std.mm* fjp(std.cu* h, std.mm* n)
	{
		jdf((std.mz*)h);
		var num = n;
		return num;
	}

	internal unsafe static std.na* fjr(std.na* h)
	{
		eyo((std.oq*)h);
		return h;
	}

	internal unsafe static std.ne* fjt(std.ne* h)
	{
		eyv((std.ou*)h);
		return h;
	}

	internal unsafe static std.ni* fjv(std.ni* h)
	{
		eyr((std.ox*)h);
		return h;
	}

	/// <summary>
	/// Calls fop with false and all four size values. Only if nCount is above zero does it then
	/// call dxo, with both counts multiplied by 8.
	/// </summary>
	internal unsafe static void fjx(AcDbObjectId* pDest, ulong nBufLen, AcDbObjectId* pSource, ulong nCount)
	{
		fop(false, pDest, nBufLen, pSource, nCount);
		// With nBufLen 4 and nCount 3, dxo receives 32 and 24. With nCount 0, dxo is not called at
		// all.
		if (nCount > 0L)
		{
			dxo(pDest, nBufLen * 8, pSource, nCount * 8);
		}
	}

	/// <summary>
	/// Returns h unchanged. ewp, ewu, fjz, eyo, eyr, eyv and fka have the same body, so
	/// one-argument chains such as fjh, fjj, fjn and fjr end up just returning their input.
	/// </summary>
	internal unsafe static std.pj* fjy(std.pj* h)
	{
		return h;
	}

	internal unsafe static std.oa* ewp(std.oa* h)
	{
		return h;
	}

	internal unsafe static std.od* ewu(std.od* h)
	{
		return h;
	}

	internal unsafe static std.pn* fjz(std.pn* h)
	{
		return h;
	}

	/// <summary>
	/// jek only reinterprets the pointer as std.mm*, so the result is the same address as h.
	/// </summary>
	internal unsafe static std.mm* jdf(std.mz* h)
	{
		var mm = jek((std.oj*)h);
		return mm;
	}

	internal unsafe static std.oq* eyo(std.oq* h)
	{
		return h;
	}

	internal unsafe static std.ox* eyr(std.ox* h)
	{
		return h;
	}

	internal unsafe static std.ou* eyv(std.ou* h)
	{
		return h;
	}

	internal unsafe static std.lt._Bxty* fka(std.lt._Bxty* h)
	{
		return h;
	}

	internal unsafe static std.mm* jek(std.oj* h)
	{
		var mm = (std.mm*)h;
		return mm;
	}

	/// <summary>
	/// Returns whatever fpj gives for the iterator and the CPipeSegment pointer, with no change.
	/// </summary>
	internal unsafe static std.ca* fkt(std.ca* _Iter, CPipeSegment* _Right)
	{
		var result = fpj(_Iter, _Right);
		return result;
	}

	internal unsafe static void fla(std.pj* _Al, int* _Ptr, int* n)
	{
		fqj(_Al, _Ptr, ffg(n));
	}

	internal unsafe static InnerPtAndId* flb(InnerPtAndId* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void flc(std.oa* _Al, InnerPtAndId* _Ptr, InnerPtAndId* n)
	{
		fqk(_Al, _Ptr, flb(n));
	}

	internal unsafe static InnerPtAndId* fld(InnerPtAndId* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fle(std.oa* _Al, InnerPtAndId* _Ptr, InnerPtAndId* n)
	{
		fql(_Al, _Ptr, fld(n));
	}

	internal unsafe static std.mb* flf(std.mb* _Arg)
	{
		var result = _Arg;
		return result;
	}

	/// <summary>
	/// Runs the two-argument fjj on h with _Val1, then fji on h as std.me, in that order, and
	/// returns h. fln, fme, fml, fmv and fmy repeat this with their own pair of calls.
	/// </summary>
	internal unsafe static std.ny* flg(std.ny* h, std._One_then_variadic_args_t _1_0, std.mb* _Val1)
	{
		fjj((std.mb*)h, flf(_Val1));
		fji((std.me*)h);
		return h;
	}

	internal unsafe static InnerText* fli(InnerText* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void flj(std.od* _Al, InnerText* _Ptr, InnerText* n)
	{
		fqp(_Al, _Ptr, fli(n));
	}

	internal unsafe static InnerText* flk(InnerText* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fll(std.od* _Al, InnerText* _Ptr, InnerText* n)
	{
		fqq(_Al, _Ptr, flk(n));
	}

	internal unsafe static std.mf* flm(std.mf* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std.ob* fln(std.ob* h, std._One_then_variadic_args_t _1_0, std.mf* _Val1)
	{
		fjl((std.mf*)h, flm(_Val1));
		fjk((std.mi*)h);
		return h;
	}

	internal unsafe static MergeLine* flr(MergeLine* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fls(std.pn* _Al, MergeLine* _Ptr, MergeLine* n)
	{
		frd(_Al, _Ptr, flr(n));
	}

	internal unsafe static MergeLine* flt(MergeLine* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void flu(std.pn* _Al, MergeLine* _Ptr, MergeLine* n)
	{
		fre(_Al, _Ptr, flt(n));
	}

	internal unsafe static std.my* flw(std.my* _Arg)
	{
		var result = _Arg;
		return result;
	}

	/// <summary>
	/// Rebuilds h's node slots from _Right. It first stores into h's fbi slot the result of frj,
	/// given _Right's fbi node, h's enx node and _Movefl. It then copies fpf's value for _Right
	/// into the slot at fbb.
	/// </summary>
	internal unsafe static void fly(std.cu* h, std.cu* _Right, std.cu._Copy_tag _Movefl)
	{
		*(std.mr**)fbi(h) = frj(h, *(std.mr**)fbi(_Right), *(std.mr**)enx((std.mz*)h), _Movefl);
		*(long*)fbb((std.mz*)h) = (long)fpf(_Right);
		// This test reads the node just stored, so it must stay after that assignment. When its
		// fbf value is zero, the eyg and fbj slots take fbd and fbe of that node; otherwise both
		// point at h's enx node.
		if (*fbf(*(std.mr**)fbi(h)) == 0)
		{
			*(std.mr**)eyg(h) = fbd(*(std.mr**)fbi(h));
			*(std.mr**)fbj(h) = fbe(*(std.mr**)fbi(h));
		}
		else
		{
			*(std.mr**)eyg(h) = *(std.mr**)enx((std.mz*)h);
			*(std.mr**)fbj(h) = *(std.mr**)enx((std.mz*)h);
		}
	}

	internal unsafe static EntityInfo* flz(EntityInfo* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fma(std.oq* _Al, EntityInfo* _Ptr, EntityInfo* n)
	{
		frk(_Al, _Ptr, flz(n));
	}

	internal unsafe static EntityInfo* fmb(EntityInfo* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fmc(std.oq* _Al, EntityInfo* _Ptr, EntityInfo* n)
	{
		frl(_Al, _Ptr, fmb(n));
	}

	internal unsafe static std.na* fmd(std.na* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std.oo* fme(std.oo* h, std._One_then_variadic_args_t _1_0, std.na* _Val1)
	{
		fjr((std.na*)h, fmd(_Val1));
		fjq((std.nd*)h);
		return h;
	}

	internal unsafe static CPipeSegment* fmg(CPipeSegment* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fmh(std.ox* _Al, CPipeSegment* _Ptr, CPipeSegment* n)
	{
		frp(_Al, _Ptr, fmg(n));
	}

	internal unsafe static CPipeSegment* fmi(CPipeSegment* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fmj(std.ox* _Al, CPipeSegment* _Ptr, CPipeSegment* n)
	{
		frq(_Al, _Ptr, fmi(n));
	}

	internal unsafe static std.ni* fmk(std.ni* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std.ov* fml(std.ov* h, std._One_then_variadic_args_t _1_0, std.ni* _Val1)
	{
		fjv((std.ni*)h, fmk(_Val1));
		fju((std.nl*)h);
		return h;
	}

	internal unsafe static ATL.di* fmp(ATL.di* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fmq(std.ou* _Al, ATL.di* _Ptr, ATL.di* n)
	{
		frv(_Al, _Ptr, fmp(n));
	}

	internal unsafe static ATL.di* fmr(ATL.di* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fms(std.ou* _Al, ATL.di* _Ptr, ATL.di* n)
	{
		frw(_Al, _Ptr, fmr(n));
	}

	/// <summary>
	/// Casts both pointers to std.ou and returns fpy's answer, which fgt then negates.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool fmt(std.ne* _Left, std.ne* _Right)
	{
		var result = fpy((std.ou*)_Left, (std.ou*)_Right);
		return result;
	}

	internal unsafe static std.ne* fmu(std.ne* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std.os* fmv(std.os* h, std._One_then_variadic_args_t _1_0, std.ne* _Val1)
	{
		fjt((std.ne*)h, fmu(_Val1));
		fjs((std.nh*)h);
		return h;
	}

	internal unsafe static std.nm* fmx(std.nm* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std.lo* fmy(std.lo* h, std._One_then_variadic_args_t _1_0, std.nm* _Val1)
	{
		fpk((std.nm*)h, fmx(_Val1));
		fjw((std.lt*)h);
		return h;
	}

	internal unsafe static std.oa* fmz(std.oa* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fna(InnerPtAndId* _First, InnerPtAndId* _Last, std.mb* _Al, std.ck dest_tag)
	{
	}

	internal unsafe static std.od* fnb(std.od* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std.om* fnd(std.om* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std.oq* fne(std.oq* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std.ou* fnf(std.ou* _Arg)
	{
		var result = _Arg;
		return result;
	}

	/// <summary>
	/// Calls fph with _Left and with _Right passed through fgv, which returns its argument, so fph
	/// receives _Right as given.
	/// </summary>
	internal unsafe static void fhq(std.ne* _Left, std.ne* _Right, std.ck dest_tag)
	{
		fph(_Left, fgv(_Right));
	}

	internal unsafe static std.ox* fng(std.ox* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fnk(CPipeSegment* _First, CPipeSegment* _Last, std.ni* _Al, std.ck dest_tag)
	{
	}

	internal unsafe static std.pf* fnm(std.pf* _Arg)
	{
		var result = _Arg;
		return result;
	}

	/// <summary>
	/// Passes _Al and _Ptr straight to fsf; fnu, fny and foc do the same with fsm, fsn and fss.
	/// </summary>
	internal unsafe static void fnn(std.pf* _Al, sbyte** _Ptr)
	{
		fsf(_Al, _Ptr);
	}

	internal unsafe static sbyte** fno(sbyte** _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static void fnp(std.pf* _Al, sbyte** _Ptr, sbyte** n)
	{
		fsg(_Al, _Ptr, fno(n));
	}

	internal unsafe static void fnr(int* _First, int* _Last, std.lz* _Al, std.ck dest_tag)
	{
	}

	internal unsafe static void fnu(std.pv* _Al, std.oe** _Ptr)
	{
		fsm(_Al, _Ptr);
	}

	internal unsafe static std.mm* fnv(std.mm* _Arg)
	{
		var result = _Arg;
		return result;
	}

	internal unsafe static std._Zero_then_variadic_args_t* fnw(std._Zero_then_variadic_args_t* _Arg)
	{
		var result = _Arg;
		return result;
	}

	/// <summary>
	/// Runs fou on h as std.pl and then fot on h as std.pk, and returns h. fnz and fod keep the
	/// same order with their own calls.
	/// </summary>
	internal unsafe static std.pu* fnx(std.pu* h, std._Zero_then_variadic_args_t _2_0)
	{
		fou((std.pl*)h);
		fot((std.pk*)h);
		return h;
	}

	internal unsafe static void fny(std.pw* _Al, std.mn** _Ptr)
	{
		fsn(_Al, _Ptr);
	}

	internal unsafe static std.oh* fnz(std.oh* h, std._Zero_then_variadic_args_t _2_0)
	{
		foz((std.pm*)h);
		foy((std.mo*)h);
		return h;
	}

	internal unsafe static void foc(std.om* _Al, std.mr** _Ptr)
	{
		fss(_Al, _Ptr);
	}

	internal unsafe static std.ok* fod(std.ok* h, std._Zero_then_variadic_args_t _2_0)
	{
		fpe((std.my*)h);
		fpd((std.mx*)h);
		return h;
	}

	/// <summary>
	/// Returns _Arg unchanged, with the same body as fic.
	/// </summary>
	internal unsafe static sbyte* fof(sbyte* _Arg)
	{
		var result = _Arg;
		return result;
	}
}

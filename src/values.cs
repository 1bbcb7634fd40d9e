/*
 * Builds parsers as closures over a delegate and captured state. A parser is called with an input
 * and returns either a ParseResult holding the remaining input and a value, or null when it fails.
 * pempty succeeds without consuming anything. pAlt tries two parsers against the same input and
 * keeps the first success. pBind runs one parser and feeds its value to a function that returns
 * the next parser. pZeroOrMore and pZeroOrMoreRest combine these to collect repeated matches into
 * a chain of nodes ending in null. The class also declares many public static fields shared across
 * the partial class, and most of them have no initializer here.
 */
using System;
using Mpl.Run;
using Mpl;
using Mcd;

namespace ZalveVik {
public partial class values {
  /// <summary>
  /// pemptyFn, pAltFn and pBindFn are the delegates that pempty, pAlt and pBind put into their
  /// closures, paired with a captured value, a parser array or a parser pair.
  /// </summary>
  public static Delegate pemptyFn;
  public static Delegate pAltFn;
  public static Delegate pBindFn;
  /// <summary>
  /// consFn is closed over a head value by pZeroOrMoreRest, and zeroOrMoreRestFn is closed over the
  /// repeated parser by pZeroOrMore.
  /// </summary>
  public static Delegate consFn;
  public static Delegate zeroOrMoreRestFn;
  public static Delegate f;
  public static Delegate g;
  public static Delegate h;
  public static Delegate i;
  public static object j;
  public static object pFail;
  public static object k;
  public static object getToken;
  public static Delegate l;
  public static object tok_eq47;
  public static Delegate m;
  public static Delegate n;
  public static Delegate o;
  public static Delegate p;
  public static Delegate q;
  public static Delegate r;
  public static object s;
  public static object pempty55;
  public static Delegate t;
  public static Delegate u;
  public static object anonymous58;
  public static object set_constructor59;
  public static Delegate v;
  public static Delegate w;
  public static Delegate x;
  public static Delegate y;
  public static object anonymous64;
  public static object build_subscript65;
  public static object anonymous66;
  public static Delegate z;
  public static object anonymous68;
  public static object anonymous69;
  public static Delegate aa;
  public static object ab;
  public static Delegate ac;
  public static Delegate ad;
  public static Delegate ae;
  public static Delegate af;
  public static Delegate ag;
  public static Delegate ah;
  public static Delegate ai;
  public static Delegate aj;
  public static Delegate ak;
  public static object build_xproc181;
  public static object build_mcfloat82;
  public static object build_hold83;
  public static object build_matrix84;
  public static Delegate al;
  public static Delegate am;
  public static Delegate an;
  public static object anonymous88;
  public static object ao;
  public static object lexAnyChar;
  public static Delegate ap;
  public static object aq;
  public static object getPos;
  public static object ar;
  public static object lFail;
  public static Delegate at;
  public static Delegate au;
  public static Delegate av;
  public static Delegate aw;
  public static Delegate ax;
  public static object is_white98;
  public static object is_char99;
  public static Delegate ay;
  public static Delegate az;
  public static object ba;
  public static object bb;
  public static object bc;
  public static object bd;
  public static object be;
  public static object bf;
  public static object bg;
  public static object bh;
  public static object bi;
  public static Delegate bj;
  public static Delegate bk;
  public static object is_digit113;
  public static object is_sign114;
  public static Delegate bl;
  public static object is_float_marker116;
  public static Delegate bm;
  public static object bn;
  public static Delegate bo;
  public static object is_dot120;
  public static Delegate bp;
  public static object bq;
  public static Delegate br;
  public static Delegate bs;
  public static Delegate bt;
  public static Delegate bu;
  public static object getMatch127;
  public static object lexOneOrMore128;
  public static object lexIf129;
  public static object lexOneOrMoreWhile;
  public static Delegate bv;
  public static object bw;
  public static Delegate bx;
  public static Delegate bz;
  public static Delegate ca;
  public static object cb;
  public static object cc;
  public static object lexPairToString137;
  public static object cd;
  public static Delegate ce;
  public static object lempty140;
  public static object cf;
  public static object cg;
  public static Delegate ch;
  public static object ci;
  public static Delegate cj;
  public static object is_id_char146;
  public static Delegate ck;
  public static object is_id_start148;
  public static Delegate cl;
  public static object tok_id_map;
  public static Delegate cm;
  public static object lexCharList151;
  public static object stringToCharList152;
  public static object lexMatchString;
  public static object mupad_nonfuncmap;
  public static object mupad_funcmap;
  public static object mlookupInv153;
  public static object cn;
  public static object co;
  public static Delegate cp;
  public static object cq;
  public static Delegate cr;
  public static object quote;
  public static object lexZeroOrMore159;
  public static object lexZeroOrMoreWhile;
  public static Delegate cs;
  public static Delegate ct;
  public static object negate162;
  public static Delegate cu;
  public static Delegate cv;
  public static Delegate cw;
  public static Delegate cx;
  public static object cy;
  public static object id_hold;
  public static object hold168;
  public static object sym_sqr;
  public static object sym_power;
  public static object sym_div;
  public static object sym_mult;
  public static object sym_sub;
  public static object sym_add;
  public static object default_matrix;
  public static object sym_zero_;
  public static Delegate cz;
  public static object display_map;
  public static Delegate da;
  public static object Format171;
  public static object int_to_str;
  public static object Concat172;
  public static object preemit173;
  public static object db;
  public static Delegate dc;
  public static Delegate dd;
  public static Delegate de;
  public static Delegate df;
  public static Delegate dg;
  public static Delegate dh;
  public static Delegate di;
  public static object dj;
  public static Delegate dk;
  public static Delegate dl;
  public static object dm;
  public static object eGetIndent;
  public static object dn;
  public static object WriteLine188;
  public static object dp;
  public static object emitNewline;
  public static object dq;
  public static object dr;
  public static Delegate ds;
  public static Delegate dt;
  public static object du;
  public static Delegate dv;
  public static object dw;
  public static Delegate dx;
  public static Delegate dy;
  public static Delegate dz;
  public static object ea;
  public static object emitAttr201;
  public static object eb;
  public static Delegate ec;
  public static Delegate ed;
  public static object ee;
  public static object eIndentDown;
  public static object ef;
  public static object eIndentUp;
  public static object no_loop_;
  public static object rsum_;
  public static object subs_;
  public static object emitString207;
  public static object emitInt;
  public static object tok_mc_e;
  public static object freeOf208;
  public static Delegate eg;
  public static Delegate eh;
  public static Delegate ei;
  public static object mlookup212;
  public static object useUnicodeIdentifiers;
  public static object _unmangle_hex213;
  public static object from_mupad214;
  public static object from_target;
  public static object ej;
  public static object ek;
  public static Delegate el;
  public static Delegate em;
  public static object eSpace;
  public static Delegate en;
  public static object eo;
  public static object emitExpr221;
  public static object emitList222;
  public static object map223;
  public static object emitIfThen224;
  public static object ep;
  public static object eq;
  public static object er;
  public static object make_raw228;
  public static object mc_mupad_eval229;
  public static object emitToString230;
  public static object emitExpression231;
  public static object mupad_eval;
  public static object svectorize232;
  public static object symeval233;
  public static object pse234;
  public static object psymeval235;
  public static object to_symbolic236;
  public static object sym;
  public static object sym_op_range2237;
  public static object sym_op_range2_i;
  public static object make_imag238;
  public static object parseMathcadNumber239;
  public static object make_sym_imag;
  public static object make_sym_real;
  public static object sym_mc__25_;
  public static object sym_no_value_;
  public static object parseMuPadString240;
  public static object parseMuPad;
  public static object parseMathcadString241;
  public static object parseMathcad;
  public static object mcshowOutput243;
  public static object mcshowRL;
  public static object mcshowMuPad;
  public static object mcshowXML;
  public static object showOutput245;
  public static object showRL;
  public static object showMuPad;
  public static object showXML;
  public static object parseString249;
  public static object test;
  public static Delegate es;
  public static Delegate et;
  public static object eu;
  public static Delegate ev;
  public static object errmsgBadHold;
  public static object errmsgBadMcFloat;
  public static object errmsgBadXproc1;
  public static object errmsgBadMatrix;
  public static object errmsgParseError;
  public static object ew;
  public static object ex;
  public static object ey;
  public static object errmsgLexError;
  public static object maketrace257;
  public static object quick_trace;
  public static object range_trace;
  public static object vector_trace;
  public static Delegate ez;
  public static object mc_CreateSpace3259;
  public static object createSpace3;
  public static Delegate fa;
  public static object mc_CreateMesh3261;
  public static object createMesh3;
  public static object mc_cyl2xyz262;
  public static object cyl2xyz;
  public static object mc_sph2xyz263;
  public static object sph2xyz;
  public static object geq264;
  public static object leq265;
  public static object gt266;
  public static object lt267;
  public static Mcd.NumVal fb = new Mcd.NumVal(new Mcd.Decfloat("5"));
  public static Mcd.NumVal fc;
  public static Mcd.NumVal fd;
  public static Mcd.NumVal fe;
  public static object ff;
  public static object fg;
  public static object fh;
  public static object fi;
  public static object fj;
  public static object fk;
  public static object fl;
  public static object fm;
  public static object fn;
  public static object fo;
  public static object fp;
  public static object fq;
  public static object fr;
  public static object fs;
  public static object ft;
  public static object fu;
  public static Delegate fv;
  public static Delegate fw;
  public static Delegate fx;
  public static Delegate fy;
  public static Delegate fz;
  public static object mc_IEEE754Infinity;
  public static object mc_NaN;
  public static object mc_undefined;
  public static Mcd.NumVal ga = new Mcd.NumVal(new Mcd.Decfloat("5772156649015324695100001e-25"), new Mcd.Units.Unit(new Mcd.Dimensionless(),0));
  public static object mc_γ;
  public static Mcd.NumVal gb = new Mcd.NumVal(new Mcd.Decfloat("1"));
  public static object mc__25_;
  public static Mcd.NumVal gc;
  public static object gd;
  public static Mcd.NumVal ge = new Mcd.NumVal(new Mcd.Decfloat("31415926535897932384626434e-25"), new Mcd.Units.Unit(new Mcd.Dimensionless(),0));
  public static object mc_π;
  public static Mcd.NumVal gf = new Mcd.NumVal(new Mcd.Decfloat("27182818284590452353602875e-25"), new Mcd.Units.Unit(new Mcd.Dimensionless(),0));
  public static object mc_e;
  public static Mcd.NumVal gg = new Mcd.NumVal(new Mcd.Decfloat("10"));

  /// <summary>
  /// Returns a parser that succeeds on any input and yields value unchanged. Since it never fails,
  /// pempty(null) is the fallback that lets pZeroOrMore match zero times, and pempty of a node is
  /// how pConsApply and parse_unary_led return a built result.
  /// </summary>
  public static object pempty(object value) {
    return new Fn_clo<object>(pemptyFn, value, 2);
  }
  /// <summary>
  /// Pairs the untouched input with value, so the next parser in a pBind chain resumes at the same
  /// position and nothing is consumed.
  /// </summary>
  public static object pemptyApply(object value, object input) {
    return new ParseResult(input, value);
  }
  /// <summary>
  /// token is not used. The resulting parser consumes nothing and yields an App whose function is
  /// Literal(op) and whose arguments are a single node holding operand with a null tail, the same
  /// node shape that pConsApply builds. For op "-" and operand x, the parser yields
  /// App(Literal("-"), node(x, null)).
  /// </summary>
  public static object parse_unary_led(object token, object operand, object op) {
    return pempty(new App(new Literal(op), new Mpl.__ne7ac0786668e0ff0f02b62bd(operand, null)));
  }
  /// <summary>
  /// The array stores second before first on purpose, because pAltApply tries index 1 first.
  /// Changing this order without changing pAltApply would swap which alternative has priority.
  /// </summary>
  public static object pAlt(object first, object second) {
    object[] parsers = new object[]{second, first};
    return new Fn_clo<object[]>(pAltFn, parsers, 2);
  }
  /// <summary>
  /// Null means failure. The first parser's non-null result wins even if the second could match
  /// more. The second parser receives the same original input, so a failed first attempt needs no
  /// rewinding. If both fail, the second parser's null is returned.
  /// </summary>
  public static object pAltApply(object[] parsers, object input) {
    object result = ((Function)parsers[1]).Call_1<object, object>(input);
    if (result == null) {
      return ((Function)parsers[0]).Call_1<object, object>(input);
    }
    return result;
  }
  /// <summary>
  /// pair[0] is the parser to run first, and pair[1] is a function from that parser's value to the
  /// parser that handles the rest of the input.
  /// </summary>
  public static object pBind(object parser, object next) {
    object[] pair = new object[]{parser, next};
    return new Fn_clo<object[]>(pBindFn, pair, 2);
  }
  /// <summary>
  /// Runs the first parser, passes its value (Field2) to the continuation function, then runs the
  /// parser that function returns on the remaining input (Field1). The continuation's own result,
  /// null included, is returned as it is.
  /// </summary>
  public static object pBindApply(object[] pair, object input) {
    object parsed = ((Function)pair[0]).Call_1<object, object>(input);
    // A failure of the first parser short-circuits here, and the continuation function is never
    // called.
    if (parsed != null) {
      ParseResult result = (ParseResult)parsed;
      object continuation = ((Function)pair[1]).Call_1<object, object>(result.Field2);
      return ((Function)continuation).Call_1<object, object>(result.Field1);
    }
    return null;
  }
  /// <summary>
  /// Tries one match of parser followed by the rest step first. If that fails at any point, pAlt
  /// falls back to pempty(null), so the combinator never returns null. When parser fails
  /// immediately, the result keeps the input unchanged with null as the empty sequence.
  /// </summary>
  public static object pZeroOrMore(object parser) {
    return pAlt(pBind(parser, new Fn_clo<object>(zeroOrMoreRestFn, parser, 2)), pempty(null));
  }
  /// <summary>
  /// Takes a value already parsed as head and builds a parser that repeats parser on the remaining
  /// input, then hands the collected tail to the consFn closure over head. The recursion into
  /// pZeroOrMore happens only when this method is called after a successful match, so building the
  /// parser does not loop by itself.
  /// </summary>
  public static object pZeroOrMoreRest(object parser, object head) {
    return pBind(pZeroOrMore(parser), new Fn_clo<object>(consFn, head, 2));
  }
  /// <summary>
  /// Wraps the new node in pempty, so attaching head to tail consumes no input. A tail of null
  /// gives a one-element chain node(head, null).
  /// </summary>
  public static object pConsApply(object head, object tail) {
    return pempty(new Mpl.__ne7ac0786668e0ff0f02b62bd(head, tail));
  }
}
} // end of namespace ZalveVik

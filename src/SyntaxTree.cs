/*
 * Defines the runtime value types the rest of the program builds and inspects: tag classes that
 * each pass a fixed number to the Mpl.Run.Tag base constructor, and plain records that hold
 * untyped fields. The argument-free tags (T_BV through T_ERROR, plus Dummy, KEY_HOLD_1 and
 * KEY_HOLD_ALL) each create one shared instance in a static constructor, store it in a public
 * static singleton field, and return their class name from ToString. The field-carrying tags (Op,
 * Literal through SRaw) and the non-tag records (LexState, LexResult, ParseResult, EmitterState,
 * EmitterResult, KeyExpr) set their object fields once in the constructor. Their ToString passes a
 * parenthesized label, the fields and separators to nested Mpl.Run.DynamicType.MplConcat3 calls.
 * No type here does more than construct itself and render itself as text.
 */
namespace ZalveVik
{
/// <summary>
/// T_BV passes 182, the first of a consecutive run of numbers that goes up by one per class through
/// T_ERROR at 221. Op continues the run at 222.
/// </summary>
public class T_BV : Mpl.Run.Tag
{
/// <summary>
/// Assigned only by the static constructor below, but the field is public and not readonly, so a
/// reader gets whatever instance was last stored here.
/// </summary>
public static T_BV singleton;
/// <summary>
/// The constructor is public, so instances other than the singleton can be created; every one of
/// them passes the same number, 182.
/// </summary>
public T_BV() : base(182)
{
}
/// <summary>
/// The runtime runs a static constructor once per type, before the first static member access or
/// instance creation, so singleton is already set when code first reads it.
/// </summary>
static T_BV()
{
singleton = new T_BV();
}
/// <summary>
/// Returns the fixed class name and never consults the base class or the tag number.
/// </summary>
public override string ToString()
{
return "T_BV";
}
}
/// <summary>
/// Same singleton pattern as T_BV, one number higher (183); every class down to T_ERROR repeats it
/// with the next number.
/// </summary>
public class T_AS_BOOL : Mpl.Run.Tag
{
public static T_AS_BOOL singleton;
public T_AS_BOOL() : base(183)
{
}
static T_AS_BOOL()
{
singleton = new T_AS_BOOL();
}
public override string ToString()
{
return "T_AS_BOOL";
}
}
public class T_AND_ : Mpl.Run.Tag
{
public static T_AND_ singleton;
public T_AND_() : base(184)
{
}
static T_AND_()
{
singleton = new T_AND_();
}
public override string ToString()
{
return "T_AND_";
}
}
public class T_OR_ : Mpl.Run.Tag
{
public static T_OR_ singleton;
public T_OR_() : base(185)
{
}
static T_OR_()
{
singleton = new T_OR_();
}
public override string ToString()
{
return "T_OR_";
}
}
/// <summary>
/// T_XOR_ (186) and T_OP_XOR (190) are separate classes with separate numbers; code that tells them
/// apart has only the class or the number to go by.
/// </summary>
public class T_XOR_ : Mpl.Run.Tag
{
public static T_XOR_ singleton;
public T_XOR_() : base(186)
{
}
static T_XOR_()
{
singleton = new T_XOR_();
}
public override string ToString()
{
return "T_XOR_";
}
}
public class T_OP_AND : Mpl.Run.Tag
{
public static T_OP_AND singleton;
public T_OP_AND() : base(187)
{
}
static T_OP_AND()
{
singleton = new T_OP_AND();
}
public override string ToString()
{
return "T_OP_AND";
}
}
public class T_OP_OR : Mpl.Run.Tag
{
public static T_OP_OR singleton;
public T_OP_OR() : base(188)
{
}
static T_OP_OR()
{
singleton = new T_OP_OR();
}
public override string ToString()
{
return "T_OP_OR";
}
}
public class T_OP_NOT : Mpl.Run.Tag
{
public static T_OP_NOT singleton;
public T_OP_NOT() : base(189)
{
}
static T_OP_NOT()
{
singleton = new T_OP_NOT();
}
public override string ToString()
{
return "T_OP_NOT";
}
}
public class T_OP_XOR : Mpl.Run.Tag
{
public static T_OP_XOR singleton;
public T_OP_XOR() : base(190)
{
}
static T_OP_XOR()
{
singleton = new T_OP_XOR();
}
public override string ToString()
{
return "T_OP_XOR";
}
}
/// <summary>
/// T_SIGNUM0 takes 191, which is T_BV's 182 plus its nine-place offset in the run.
/// </summary>
public class T_SIGNUM0 : Mpl.Run.Tag
{
public static T_SIGNUM0 singleton;
public T_SIGNUM0() : base(191)
{
}
static T_SIGNUM0()
{
singleton = new T_SIGNUM0();
}
public override string ToString()
{
return "T_SIGNUM0";
}
}
public class T_SIGN_IM : Mpl.Run.Tag
{
public static T_SIGN_IM singleton;
public T_SIGN_IM() : base(192)
{
}
static T_SIGN_IM()
{
singleton = new T_SIGN_IM();
}
public override string ToString()
{
return "T_SIGN_IM";
}
}
public class T_DIRAC : Mpl.Run.Tag
{
public static T_DIRAC singleton;
public T_DIRAC() : base(193)
{
}
static T_DIRAC()
{
singleton = new T_DIRAC();
}
public override string ToString()
{
return "T_DIRAC";
}
}
public class T_XDIRAC : Mpl.Run.Tag
{
public static T_XDIRAC singleton;
public T_XDIRAC() : base(194)
{
}
static T_XDIRAC()
{
singleton = new T_XDIRAC();
}
public override string ToString()
{
return "T_XDIRAC";
}
}
public class T_RE : Mpl.Run.Tag
{
public static T_RE singleton;
public T_RE() : base(195)
{
}
static T_RE()
{
singleton = new T_RE();
}
public override string ToString()
{
return "T_RE";
}
}
public class T_IM : Mpl.Run.Tag
{
public static T_IM singleton;
public T_IM() : base(196)
{
}
static T_IM()
{
singleton = new T_IM();
}
public override string ToString()
{
return "T_IM";
}
}
public class T_LOG : Mpl.Run.Tag
{
public static T_LOG singleton;
public T_LOG() : base(197)
{
}
static T_LOG()
{
singleton = new T_LOG();
}
public override string ToString()
{
return "T_LOG";
}
}
public class T_XLOG : Mpl.Run.Tag
{
public static T_XLOG singleton;
public T_XLOG() : base(198)
{
}
static T_XLOG()
{
singleton = new T_XLOG();
}
public override string ToString()
{
return "T_XLOG";
}
}
public class T_LN : Mpl.Run.Tag
{
public static T_LN singleton;
public T_LN() : base(199)
{
}
static T_LN()
{
singleton = new T_LN();
}
public override string ToString()
{
return "T_LN";
}
}
public class T_XPSI : Mpl.Run.Tag
{
public static T_XPSI singleton;
public T_XPSI() : base(200)
{
}
static T_XPSI()
{
singleton = new T_XPSI();
}
public override string ToString()
{
return "T_XPSI";
}
}
/// <summary>
/// T_MOD_DIV (201) and T_MOD_REM (202) sit next to each other in the numbering.
/// </summary>
public class T_MOD_DIV : Mpl.Run.Tag
{
public static T_MOD_DIV singleton;
public T_MOD_DIV() : base(201)
{
}
static T_MOD_DIV()
{
singleton = new T_MOD_DIV();
}
public override string ToString()
{
return "T_MOD_DIV";
}
}
public class T_MOD_REM : Mpl.Run.Tag
{
public static T_MOD_REM singleton;
public T_MOD_REM() : base(202)
{
}
static T_MOD_REM()
{
singleton = new T_MOD_REM();
}
public override string ToString()
{
return "T_MOD_REM";
}
}
public class T_ZSEQ : Mpl.Run.Tag
{
public static T_ZSEQ singleton;
public T_ZSEQ() : base(203)
{
}
static T_ZSEQ()
{
singleton = new T_ZSEQ();
}
public override string ToString()
{
return "T_ZSEQ";
}
}
public class T_Z_SEQIN : Mpl.Run.Tag
{
public static T_Z_SEQIN singleton;
public T_Z_SEQIN() : base(204)
{
}
static T_Z_SEQIN()
{
singleton = new T_Z_SEQIN();
}
public override string ToString()
{
return "T_Z_SEQIN";
}
}
public class T_Z_SEQGEN : Mpl.Run.Tag
{
public static T_Z_SEQGEN singleton;
public T_Z_SEQGEN() : base(205)
{
}
static T_Z_SEQGEN()
{
singleton = new T_Z_SEQGEN();
}
public override string ToString()
{
return "T_Z_SEQGEN";
}
}
public class T_ZHULL : Mpl.Run.Tag
{
public static T_ZHULL singleton;
public T_ZHULL() : base(206)
{
}
static T_ZHULL()
{
singleton = new T_ZHULL();
}
public override string ToString()
{
return "T_ZHULL";
}
}
/// <summary>
/// T_ZHULL (206) and T_Z_HULL (207) differ only by an underscore in the name. The same holds for
/// the ASSUMING, IMPLIES, EQUIV, FNEST and FCONCAT pairs that follow, which each take consecutive
/// numbers.
/// </summary>
public class T_Z_HULL : Mpl.Run.Tag
{
public static T_Z_HULL singleton;
public T_Z_HULL() : base(207)
{
}
static T_Z_HULL()
{
singleton = new T_Z_HULL();
}
public override string ToString()
{
return "T_Z_HULL";
}
}
public class T_ZASSUMING : Mpl.Run.Tag
{
public static T_ZASSUMING singleton;
public T_ZASSUMING() : base(208)
{
}
static T_ZASSUMING()
{
singleton = new T_ZASSUMING();
}
public override string ToString()
{
return "T_ZASSUMING";
}
}
public class T_Z_ASSUMING : Mpl.Run.Tag
{
public static T_Z_ASSUMING singleton;
public T_Z_ASSUMING() : base(209)
{
}
static T_Z_ASSUMING()
{
singleton = new T_Z_ASSUMING();
}
public override string ToString()
{
return "T_Z_ASSUMING";
}
}
public class T_ZIMPLIES : Mpl.Run.Tag
{
public static T_ZIMPLIES singleton;
public T_ZIMPLIES() : base(210)
{
}
static T_ZIMPLIES()
{
singleton = new T_ZIMPLIES();
}
public override string ToString()
{
return "T_ZIMPLIES";
}
}
public class T_Z_IMPLIES : Mpl.Run.Tag
{
public static T_Z_IMPLIES singleton;
public T_Z_IMPLIES() : base(211)
{
}
static T_Z_IMPLIES()
{
singleton = new T_Z_IMPLIES();
}
public override string ToString()
{
return "T_Z_IMPLIES";
}
}
public class T_ZEQUIV : Mpl.Run.Tag
{
public static T_ZEQUIV singleton;
public T_ZEQUIV() : base(212)
{
}
static T_ZEQUIV()
{
singleton = new T_ZEQUIV();
}
public override string ToString()
{
return "T_ZEQUIV";
}
}
public class T_Z_EQUIV : Mpl.Run.Tag
{
public static T_Z_EQUIV singleton;
public T_Z_EQUIV() : base(213)
{
}
static T_Z_EQUIV()
{
singleton = new T_Z_EQUIV();
}
public override string ToString()
{
return "T_Z_EQUIV";
}
}
public class T_FNEST : Mpl.Run.Tag
{
public static T_FNEST singleton;
public T_FNEST() : base(214)
{
}
static T_FNEST()
{
singleton = new T_FNEST();
}
public override string ToString()
{
return "T_FNEST";
}
}
public class T_Z_FNEST : Mpl.Run.Tag
{
public static T_Z_FNEST singleton;
public T_Z_FNEST() : base(215)
{
}
static T_Z_FNEST()
{
singleton = new T_Z_FNEST();
}
public override string ToString()
{
return "T_Z_FNEST";
}
}
public class T_FCONCAT : Mpl.Run.Tag
{
public static T_FCONCAT singleton;
public T_FCONCAT() : base(216)
{
}
static T_FCONCAT()
{
singleton = new T_FCONCAT();
}
public override string ToString()
{
return "T_FCONCAT";
}
}
public class T_Z_FCONCAT : Mpl.Run.Tag
{
public static T_Z_FCONCAT singleton;
public T_Z_FCONCAT() : base(217)
{
}
static T_Z_FCONCAT()
{
singleton = new T_Z_FCONCAT();
}
public override string ToString()
{
return "T_Z_FCONCAT";
}
}
/// <summary>
/// T_HOLD takes 218; the three classes after it take 219, 220 and 221.
/// </summary>
public class T_HOLD : Mpl.Run.Tag
{
public static T_HOLD singleton;
public T_HOLD() : base(218)
{
}
static T_HOLD()
{
singleton = new T_HOLD();
}
public override string ToString()
{
return "T_HOLD";
}
}
public class T_NULL : Mpl.Run.Tag
{
public static T_NULL singleton;
public T_NULL() : base(219)
{
}
static T_NULL()
{
singleton = new T_NULL();
}
public override string ToString()
{
return "T_NULL";
}
}
public class T_REALLY : Mpl.Run.Tag
{
public static T_REALLY singleton;
public T_REALLY() : base(220)
{
}
static T_REALLY()
{
singleton = new T_REALLY();
}
public override string ToString()
{
return "T_REALLY";
}
}
/// <summary>
/// T_ERROR takes 221, the last number of the argument-free run.
/// </summary>
public class T_ERROR : Mpl.Run.Tag
{
public static T_ERROR singleton;
public T_ERROR() : base(221)
{
}
static T_ERROR()
{
singleton = new T_ERROR();
}
public override string ToString()
{
return "T_ERROR";
}
}
/// <summary>
/// Op is the only class in the 182-and-up run that carries a field, and it has no singleton, so
/// each use builds a new instance with number 222.
/// </summary>
public class Op : Mpl.Run.Tag
{
/// <summary>
/// Typed as object, so the constructor accepts any value, including null.
/// </summary>
public object Field1;
public Op(object field1): base(222)
{
Field1 = field1;
}
/// <summary>
/// Passes "(Op ", Field1 and ")" to MplConcat3 in that order, so the field's text sits between the
/// label and the closing parenthesis.
/// </summary>
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3("(Op ", Field1, ")");
}
}
/// <summary>
/// A plain holder that does not derive from Mpl.Run.Tag and so carries no tag number; its three
/// fields are public and writable after construction.
/// </summary>
public class LexState
{
public object Field1;
public object Field2;
public object Field3;
public LexState(object field1, object field2, object field3)
{
Field1 = field1;
Field2 = field2;
Field3 = field3;
}
/// <summary>
/// The innermost call combines the label, Field1 and a space. The middle call appends Field2 and a
/// space, and the outer call appends Field3 and ")". Changing the nesting would change the order of
/// the fields in the text.
/// </summary>
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3("(LexState ", Field1, " "), Field2, " "), Field3, ")");
}
}
/// <summary>
/// A two-field holder outside the Tag hierarchy, rendered as the label followed by both fields.
/// </summary>
public class LexResult
{
public object Field1;
public object Field2;
public LexResult(object field1, object field2)
{
Field1 = field1;
Field2 = field2;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3("(LexResult ", Field1, " "), Field2, ")");
}
}
/// <summary>
/// Literal passes 0 and opens a second numbering run: Literal through SRaw take 0 to 12 in
/// declaration order, apart from the 182–222 run.
/// </summary>
public class Literal : Mpl.Run.Tag
{
public object Field1;
public Literal(object field1): base(0)
{
Field1 = field1;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3("(Literal ", Field1, ")");
}
}
/// <summary>
/// Seq takes 1, the second number of this run.
/// </summary>
public class Seq : Mpl.Run.Tag
{
public object Field1;
public Seq(object field1): base(1)
{
Field1 = field1;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3("(Seq ", Field1, ")");
}
}
public class Parens : Mpl.Run.Tag
{
public object Field1;
public Parens(object field1): base(2)
{
Field1 = field1;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3("(Parens ", Field1, ")");
}
}
public class SMat : Mpl.Run.Tag
{
public object Field1;
public SMat(object field1): base(3)
{
Field1 = field1;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3("(SMat ", Field1, ")");
}
}
/// <summary>
/// App carries two fields and takes 4; its ToString nests two MplConcat3 calls, giving the label,
/// Field1, a space, Field2 and ")".
/// </summary>
public class App : Mpl.Run.Tag
{
public object Field1;
public object Field2;
public App(object field1, object field2): base(4)
{
Field1 = field1;
Field2 = field2;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3("(App ", Field1, " "), Field2, ")");
}
}
/// <summary>
/// SLam takes 5 and stores both constructor arguments unchanged.
/// </summary>
public class SLam : Mpl.Run.Tag
{
public object Field1;
public object Field2;
public SLam(object field1, object field2): base(5)
{
Field1 = field1;
Field2 = field2;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3("(SLam ", Field1, " "), Field2, ")");
}
}
public class SList : Mpl.Run.Tag
{
public object Field1;
public SList(object field1): base(6)
{
Field1 = field1;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3("(SList ", Field1, ")");
}
}
public class SPiecewise : Mpl.Run.Tag
{
public object Field1;
public SPiecewise(object field1): base(7)
{
Field1 = field1;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3("(SPiecewise ", Field1, ")");
}
}
public class Progn : Mpl.Run.Tag
{
public object Field1;
public Progn(object field1): base(8)
{
Field1 = field1;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3("(Progn ", Field1, ")");
}
}
/// <summary>
/// NLam takes 9 and has the same two-field layout and rendering as SLam.
/// </summary>
public class NLam : Mpl.Run.Tag
{
public object Field1;
public object Field2;
public NLam(object field1, object field2): base(9)
{
Field1 = field1;
Field2 = field2;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3("(NLam ", Field1, " "), Field2, ")");
}
}
public class SNPair : Mpl.Run.Tag
{
public object Field1;
public object Field2;
public SNPair(object field1, object field2): base(10)
{
Field1 = field1;
Field2 = field2;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3("(SNPair ", Field1, " "), Field2, ")");
}
}
/// <summary>
/// SVec takes 11, the last two-field tag in this run.
/// </summary>
public class SVec : Mpl.Run.Tag
{
public object Field1;
public object Field2;
public SVec(object field1, object field2): base(11)
{
Field1 = field1;
Field2 = field2;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3("(SVec ", Field1, " "), Field2, ")");
}
}
/// <summary>
/// SRaw takes 12, the highest number in the 0–12 run.
/// </summary>
public class SRaw : Mpl.Run.Tag
{
public object Field1;
public SRaw(object field1): base(12)
{
Field1 = field1;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3("(SRaw ", Field1, ")");
}
}
/// <summary>
/// Like LexResult, a two-field holder outside the Tag hierarchy; it is told apart from the others
/// only by its class and its ToString label.
/// </summary>
public class ParseResult
{
public object Field1;
public object Field2;
public ParseResult(object field1, object field2)
{
Field1 = field1;
Field2 = field2;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3("(ParseResult ", Field1, " "), Field2, ")");
}
}
/// <summary>
/// A three-field holder without a tag number; its ToString uses the same three-level nesting as
/// LexState.
/// </summary>
public class EmitterState
{
public object Field1;
public object Field2;
public object Field3;
public EmitterState(object field1, object field2, object field3)
{
Field1 = field1;
Field2 = field2;
Field3 = field3;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3("(EmitterState ", Field1, " "), Field2, " "), Field3, ")");
}
}
/// <summary>
/// A two-field holder outside the Tag hierarchy, rendered with the label "(EmitterResult ".
/// </summary>
public class EmitterResult
{
public object Field1;
public object Field2;
public EmitterResult(object field1, object field2)
{
Field1 = field1;
Field2 = field2;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3("(EmitterResult ", Field1, " "), Field2, ")");
}
}
/// <summary>
/// KeyExpr also does not derive from Tag, so it carries no number to compare against Dummy or the
/// KEY_HOLD tags.
/// </summary>
public class KeyExpr
{
public object Field1;
public object Field2;
public KeyExpr(object field1, object field2)
{
Field1 = field1;
Field2 = field2;
}
public override string ToString()
{
return Mpl.Run.DynamicType.MplConcat3(Mpl.Run.DynamicType.MplConcat3("(KeyExpr ", Field1, " "), Field2, ")");
}
}
/// <summary>
/// Dummy passes 0, the same number Literal passes, and opens a third run in which the number alone
/// does not separate it from Literal.
/// </summary>
public class Dummy : Mpl.Run.Tag
{
public static Dummy singleton;
public Dummy() : base(0)
{
}
static Dummy()
{
singleton = new Dummy();
}
public override string ToString()
{
return "Dummy";
}
}
/// <summary>
/// KEY_HOLD_1 passes 1, the same number as Seq.
/// </summary>
public class KEY_HOLD_1 : Mpl.Run.Tag
{
public static KEY_HOLD_1 singleton;
public KEY_HOLD_1() : base(1)
{
}
static KEY_HOLD_1()
{
singleton = new KEY_HOLD_1();
}
public override string ToString()
{
return "KEY_HOLD_1";
}
}
/// <summary>
/// KEY_HOLD_ALL passes 2, the same number as Parens, and ends the third run.
/// </summary>
public class KEY_HOLD_ALL : Mpl.Run.Tag
{
public static KEY_HOLD_ALL singleton;
public KEY_HOLD_ALL() : base(2)
{
}
/// <summary>
/// Creates the shared instance once, before the first read of singleton or the first new
/// KEY_HOLD_ALL.
/// </summary>
static KEY_HOLD_ALL()
{
singleton = new KEY_HOLD_ALL();
}
public override string ToString()
{
return "KEY_HOLD_ALL";
}
}
}

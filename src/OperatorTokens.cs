/*
 * Declares 113 subclasses of Mpl.Run.Tag. Each one passes a fixed integer to the base constructor,
 * keeps a shared instance in a public static field named singleton, and overrides ToString to
 * return its own class name. The integers rise by one from 70 in declaration order, so in that run
 * a class's code is 70 plus its zero-based position in the list. No class here refers to another.
 * What ties them together is that no two of them share a code: 70 to 181 are each used once, and
 * one further class sits well above that run.
 */
using ZalveVik;

namespace ZalveVik
{
  /// <summary>
  /// Every class below repeats this shape: a static instance, a constructor that forwards one
  /// constant, and a ToString that returns the name. T_COLS is first in the list and takes 70, the
  /// lowest code in the file.
  /// </summary>
  public class T_COLS : Mpl.Run.Tag
  {
    /// <summary>
    /// The static field initializer builds this object when the type is first initialized. The
    /// constructor stays public, so this field holds one instance of T_COLS but not necessarily the
    /// only one.
    /// </summary>
    public static T_COLS singleton = new T_COLS();
    /// <summary>
    /// 70 goes straight to the Tag base constructor. Apart from the class name, this constant is
    /// the only thing that differs between the classes here.
    /// </summary>
    public T_COLS() : base(70) {}
    /// <summary>
    /// Returns the literal class name rather than the code, so printed output shows T_COLS and not
    /// 70.
    /// </summary>
    public override string ToString () { return "T_COLS"; }
  }
  /// <summary>
  /// Second in the list, so 70 + 1 gives 71.
  /// </summary>
  public class T_LENGTH : Mpl.Run.Tag
  {
    public static T_LENGTH singleton = new T_LENGTH();
    public T_LENGTH() : base(71) {}
    public override string ToString () { return "T_LENGTH"; }
  }
  public class T_IDENTITY : Mpl.Run.Tag
  {
    public static T_IDENTITY singleton = new T_IDENTITY();
    public T_IDENTITY() : base(72) {}
    public override string ToString () { return "T_IDENTITY"; }
  }
  /// <summary>
  /// T_SUBMATRIX (73) and T_MUSUBMATRIX (76) are separate tags with different codes, even though
  /// their names share a stem.
  /// </summary>
  public class T_SUBMATRIX : Mpl.Run.Tag
  {
    public static T_SUBMATRIX singleton = new T_SUBMATRIX();
    public T_SUBMATRIX() : base(73) {}
    public override string ToString () { return "T_SUBMATRIX"; }
  }
  public class T_STACK : Mpl.Run.Tag
  {
    public static T_STACK singleton = new T_STACK();
    public T_STACK() : base(74) {}
    public override string ToString () { return "T_STACK"; }
  }
  public class T_AUGMENT : Mpl.Run.Tag
  {
    public static T_AUGMENT singleton = new T_AUGMENT();
    public T_AUGMENT() : base(75) {}
    public override string ToString () { return "T_AUGMENT"; }
  }
  public class T_MUSUBMATRIX : Mpl.Run.Tag
  {
    public static T_MUSUBMATRIX singleton = new T_MUSUBMATRIX();
    public T_MUSUBMATRIX() : base(76) {}
    public override string ToString () { return "T_MUSUBMATRIX"; }
  }
  /// <summary>
  /// T_TRANSPOSE takes 77 and T_MATCH takes 78, right before the three lookup-named tags.
  /// </summary>
  public class T_TRANSPOSE : Mpl.Run.Tag
  {
    public static T_TRANSPOSE singleton = new T_TRANSPOSE();
    public T_TRANSPOSE() : base(77) {}
    public override string ToString () { return "T_TRANSPOSE"; }
  }
  public class T_MATCH : Mpl.Run.Tag
  {
    public static T_MATCH singleton = new T_MATCH();
    public T_MATCH() : base(78) {}
    public override string ToString () { return "T_MATCH"; }
  }
  /// <summary>
  /// T_LOOKUP, T_VLOOKUP and T_HLOOKUP take 79, 80 and 81 in that order. They are three distinct
  /// codes, not one code with variants.
  /// </summary>
  public class T_LOOKUP : Mpl.Run.Tag
  {
    public static T_LOOKUP singleton = new T_LOOKUP();
    public T_LOOKUP() : base(79) {}
    public override string ToString () { return "T_LOOKUP"; }
  }
  public class T_VLOOKUP : Mpl.Run.Tag
  {
    public static T_VLOOKUP singleton = new T_VLOOKUP();
    public T_VLOOKUP() : base(80) {}
    public override string ToString () { return "T_VLOOKUP"; }
  }
  public class T_HLOOKUP : Mpl.Run.Tag
  {
    public static T_HLOOKUP singleton = new T_HLOOKUP();
    public T_HLOOKUP() : base(81) {}
    public override string ToString () { return "T_HLOOKUP"; }
  }
  /// <summary>
  /// T_CSORT takes 82 and T_RSORT takes 83, which places them in front of the Bessel-named group.
  /// </summary>
  public class T_CSORT : Mpl.Run.Tag
  {
    public static T_CSORT singleton = new T_CSORT();
    public T_CSORT() : base(82) {}
    public override string ToString () { return "T_CSORT"; }
  }
  public class T_RSORT : Mpl.Run.Tag
  {
    public static T_RSORT singleton = new T_RSORT();
    public T_RSORT() : base(83) {}
    public override string ToString () { return "T_RSORT"; }
  }
  /// <summary>
  /// The four Bessel-named tags take 84 to 87 in the letter order I, J, K, Y. The two Airy-named
  /// tags follow at 88 and 89.
  /// </summary>
  public class T_BESSEL_I : Mpl.Run.Tag
  {
    public static T_BESSEL_I singleton = new T_BESSEL_I();
    public T_BESSEL_I() : base(84) {}
    public override string ToString () { return "T_BESSEL_I"; }
  }
  public class T_BESSEL_J : Mpl.Run.Tag
  {
    public static T_BESSEL_J singleton = new T_BESSEL_J();
    public T_BESSEL_J() : base(85) {}
    public override string ToString () { return "T_BESSEL_J"; }
  }
  public class T_BESSEL_K : Mpl.Run.Tag
  {
    public static T_BESSEL_K singleton = new T_BESSEL_K();
    public T_BESSEL_K() : base(86) {}
    public override string ToString () { return "T_BESSEL_K"; }
  }
  public class T_BESSEL_Y : Mpl.Run.Tag
  {
    public static T_BESSEL_Y singleton = new T_BESSEL_Y();
    public T_BESSEL_Y() : base(87) {}
    public override string ToString () { return "T_BESSEL_Y"; }
  }
  public class T_AIRY_AI : Mpl.Run.Tag
  {
    public static T_AIRY_AI singleton = new T_AIRY_AI();
    public T_AIRY_AI() : base(88) {}
    public override string ToString () { return "T_AIRY_AI"; }
  }
  public class T_AIRY_BI : Mpl.Run.Tag
  {
    public static T_AIRY_BI singleton = new T_AIRY_BI();
    public T_AIRY_BI() : base(89) {}
    public override string ToString () { return "T_AIRY_BI"; }
  }
  /// <summary>
  /// T_LAMBERTW takes 90. T_EXP, T_EI and T_XEI continue at 91, 92 and 93.
  /// </summary>
  public class T_LAMBERTW : Mpl.Run.Tag
  {
    public static T_LAMBERTW singleton = new T_LAMBERTW();
    public T_LAMBERTW() : base(90) {}
    public override string ToString () { return "T_LAMBERTW"; }
  }
  public class T_EXP : Mpl.Run.Tag
  {
    public static T_EXP singleton = new T_EXP();
    public T_EXP() : base(91) {}
    public override string ToString () { return "T_EXP"; }
  }
  public class T_EI : Mpl.Run.Tag
  {
    public static T_EI singleton = new T_EI();
    public T_EI() : base(92) {}
    public override string ToString () { return "T_EI"; }
  }
  public class T_XEI : Mpl.Run.Tag
  {
    public static T_XEI singleton = new T_XEI();
    public T_XEI() : base(93) {}
    public override string ToString () { return "T_XEI"; }
  }
  /// <summary>
  /// T_CONJUGATE takes 94, just before the T_PLUS group that starts at 95.
  /// </summary>
  public class T_CONJUGATE : Mpl.Run.Tag
  {
    public static T_CONJUGATE singleton = new T_CONJUGATE();
    public T_CONJUGATE() : base(94) {}
    public override string ToString () { return "T_CONJUGATE"; }
  }
  /// <summary>
  /// T_PLUS through T_UMINUS take 95 to 100, and T_SURD follows at 101.
  /// </summary>
  public class T_PLUS : Mpl.Run.Tag
  {
    public static T_PLUS singleton = new T_PLUS();
    public T_PLUS() : base(95) {}
    public override string ToString () { return "T_PLUS"; }
  }
  public class T_MINUS : Mpl.Run.Tag
  {
    public static T_MINUS singleton = new T_MINUS();
    public T_MINUS() : base(96) {}
    public override string ToString () { return "T_MINUS"; }
  }
  public class T_MULT : Mpl.Run.Tag
  {
    public static T_MULT singleton = new T_MULT();
    public T_MULT() : base(97) {}
    public override string ToString () { return "T_MULT"; }
  }
  public class T_DIVIDE : Mpl.Run.Tag
  {
    public static T_DIVIDE singleton = new T_DIVIDE();
    public T_DIVIDE() : base(98) {}
    public override string ToString () { return "T_DIVIDE"; }
  }
  public class T_POW : Mpl.Run.Tag
  {
    public static T_POW singleton = new T_POW();
    public T_POW() : base(99) {}
    public override string ToString () { return "T_POW"; }
  }
  public class T_UMINUS : Mpl.Run.Tag
  {
    public static T_UMINUS singleton = new T_UMINUS();
    public T_UMINUS() : base(100) {}
    public override string ToString () { return "T_UMINUS"; }
  }
  public class T_SURD : Mpl.Run.Tag
  {
    public static T_SURD singleton = new T_SURD();
    public T_SURD() : base(101) {}
    public override string ToString () { return "T_SURD"; }
  }
  /// <summary>
  /// The T_OP_ names take their own codes, 102 to 107. So a test on the code alone tells T_PLUS
  /// (95) apart from T_OP_ADD (102), and T_UMINUS (100) apart from T_OP_NEGATE (107).
  /// </summary>
  public class T_OP_ADD : Mpl.Run.Tag
  {
    public static T_OP_ADD singleton = new T_OP_ADD();
    public T_OP_ADD() : base(102) {}
    public override string ToString () { return "T_OP_ADD"; }
  }
  public class T_OP_SUB : Mpl.Run.Tag
  {
    public static T_OP_SUB singleton = new T_OP_SUB();
    public T_OP_SUB() : base(103) {}
    public override string ToString () { return "T_OP_SUB"; }
  }
  public class T_OP_MULT : Mpl.Run.Tag
  {
    public static T_OP_MULT singleton = new T_OP_MULT();
    public T_OP_MULT() : base(104) {}
    public override string ToString () { return "T_OP_MULT"; }
  }
  public class T_OP_DIV : Mpl.Run.Tag
  {
    public static T_OP_DIV singleton = new T_OP_DIV();
    public T_OP_DIV() : base(105) {}
    public override string ToString () { return "T_OP_DIV"; }
  }
  public class T_OP_POWER : Mpl.Run.Tag
  {
    public static T_OP_POWER singleton = new T_OP_POWER();
    public T_OP_POWER() : base(106) {}
    public override string ToString () { return "T_OP_POWER"; }
  }
  public class T_OP_NEGATE : Mpl.Run.Tag
  {
    public static T_OP_NEGATE singleton = new T_OP_NEGATE();
    public T_OP_NEGATE() : base(107) {}
    public override string ToString () { return "T_OP_NEGATE"; }
  }
  /// <summary>
  /// T_CROSSPROD takes 108 and closes the arithmetic-named run before the comparison names begin.
  /// </summary>
  public class T_CROSSPROD : Mpl.Run.Tag
  {
    public static T_CROSSPROD singleton = new T_CROSSPROD();
    public T_CROSSPROD() : base(108) {}
    public override string ToString () { return "T_CROSSPROD"; }
  }
  /// <summary>
  /// The six comparison names take 109 to 114 in the order LT, GT, EQ, LTEQ, GTEQ, NEQ.
  /// </summary>
  public class T_LT : Mpl.Run.Tag
  {
    public static T_LT singleton = new T_LT();
    public T_LT() : base(109) {}
    public override string ToString () { return "T_LT"; }
  }
  public class T_GT : Mpl.Run.Tag
  {
    public static T_GT singleton = new T_GT();
    public T_GT() : base(110) {}
    public override string ToString () { return "T_GT"; }
  }
  public class T_EQ : Mpl.Run.Tag
  {
    public static T_EQ singleton = new T_EQ();
    public T_EQ() : base(111) {}
    public override string ToString () { return "T_EQ"; }
  }
  public class T_LTEQ : Mpl.Run.Tag
  {
    public static T_LTEQ singleton = new T_LTEQ();
    public T_LTEQ() : base(112) {}
    public override string ToString () { return "T_LTEQ"; }
  }
  public class T_GTEQ : Mpl.Run.Tag
  {
    public static T_GTEQ singleton = new T_GTEQ();
    public T_GTEQ() : base(113) {}
    public override string ToString () { return "T_GTEQ"; }
  }
  public class T_NEQ : Mpl.Run.Tag
  {
    public static T_NEQ singleton = new T_NEQ();
    public T_NEQ() : base(114) {}
    public override string ToString () { return "T_NEQ"; }
  }
  /// <summary>
  /// The T_MC_ tags repeat the same six suffixes in the same order at 115 to 120. Each code is
  /// therefore its plain partner's code plus 6: T_MC_EQ is 111 + 6 = 117.
  /// </summary>
  public class T_MC_LT : Mpl.Run.Tag
  {
    public static T_MC_LT singleton = new T_MC_LT();
    public T_MC_LT() : base(115) {}
    public override string ToString () { return "T_MC_LT"; }
  }
  public class T_MC_GT : Mpl.Run.Tag
  {
    public static T_MC_GT singleton = new T_MC_GT();
    public T_MC_GT() : base(116) {}
    public override string ToString () { return "T_MC_GT"; }
  }
  public class T_MC_EQ : Mpl.Run.Tag
  {
    public static T_MC_EQ singleton = new T_MC_EQ();
    public T_MC_EQ() : base(117) {}
    public override string ToString () { return "T_MC_EQ"; }
  }
  public class T_MC_LTEQ : Mpl.Run.Tag
  {
    public static T_MC_LTEQ singleton = new T_MC_LTEQ();
    public T_MC_LTEQ() : base(118) {}
    public override string ToString () { return "T_MC_LTEQ"; }
  }
  public class T_MC_GTEQ : Mpl.Run.Tag
  {
    public static T_MC_GTEQ singleton = new T_MC_GTEQ();
    public T_MC_GTEQ() : base(119) {}
    public override string ToString () { return "T_MC_GTEQ"; }
  }
  public class T_MC_NEQ : Mpl.Run.Tag
  {
    public static T_MC_NEQ singleton = new T_MC_NEQ();
    public T_MC_NEQ() : base(120) {}
    public override string ToString () { return "T_MC_NEQ"; }
  }
  /// <summary>
  /// T_AND, T_OR, T_XOR and T_NOT take 121 to 124 in that order.
  /// </summary>
  public class T_AND : Mpl.Run.Tag
  {
    public static T_AND singleton = new T_AND();
    public T_AND() : base(121) {}
    public override string ToString () { return "T_AND"; }
  }
  public class T_OR : Mpl.Run.Tag
  {
    public static T_OR singleton = new T_OR();
    public T_OR() : base(122) {}
    public override string ToString () { return "T_OR"; }
  }
  public class T_XOR : Mpl.Run.Tag
  {
    public static T_XOR singleton = new T_XOR();
    public T_XOR() : base(123) {}
    public override string ToString () { return "T_XOR"; }
  }
  public class T_NOT : Mpl.Run.Tag
  {
    public static T_NOT singleton = new T_NOT();
    public T_NOT() : base(124) {}
    public override string ToString () { return "T_NOT"; }
  }
  /// <summary>
  /// T_IN through T_SUBSET take 125 to 129.
  /// </summary>
  public class T_IN : Mpl.Run.Tag
  {
    public static T_IN singleton = new T_IN();
    public T_IN() : base(125) {}
    public override string ToString () { return "T_IN"; }
  }
  public class T_UNION : Mpl.Run.Tag
  {
    public static T_UNION singleton = new T_UNION();
    public T_UNION() : base(126) {}
    public override string ToString () { return "T_UNION"; }
  }
  public class T_INTERSECT : Mpl.Run.Tag
  {
    public static T_INTERSECT singleton = new T_INTERSECT();
    public T_INTERSECT() : base(127) {}
    public override string ToString () { return "T_INTERSECT"; }
  }
  public class T_SETMINUS : Mpl.Run.Tag
  {
    public static T_SETMINUS singleton = new T_SETMINUS();
    public T_SETMINUS() : base(128) {}
    public override string ToString () { return "T_SETMINUS"; }
  }
  public class T_SUBSET : Mpl.Run.Tag
  {
    public static T_SUBSET singleton = new T_SUBSET();
    public T_SUBSET() : base(129) {}
    public override string ToString () { return "T_SUBSET"; }
  }
  /// <summary>
  /// T_INTERVAL (130), T_XIN (131) and T_TENSOR_EPSILON (132) sit between the two set-named groups.
  /// These three extra codes make the gap between matching names 8 rather than 5.
  /// </summary>
  public class T_INTERVAL : Mpl.Run.Tag
  {
    public static T_INTERVAL singleton = new T_INTERVAL();
    public T_INTERVAL() : base(130) {}
    public override string ToString () { return "T_INTERVAL"; }
  }
  public class T_XIN : Mpl.Run.Tag
  {
    public static T_XIN singleton = new T_XIN();
    public T_XIN() : base(131) {}
    public override string ToString () { return "T_XIN"; }
  }
  public class T_TENSOR_EPSILON : Mpl.Run.Tag
  {
    public static T_TENSOR_EPSILON singleton = new T_TENSOR_EPSILON();
    public T_TENSOR_EPSILON() : base(132) {}
    public override string ToString () { return "T_TENSOR_EPSILON"; }
  }
  /// <summary>
  /// The T__ names repeat the five suffixes IN, UNION, INTERSECT, SETMINUS, SUBSET at 133 to 137.
  /// Each code equals its single-underscore partner's code plus 8: T__UNION is 126 + 8 = 134.
  /// </summary>
  public class T__IN : Mpl.Run.Tag
  {
    public static T__IN singleton = new T__IN();
    public T__IN() : base(133) {}
    public override string ToString () { return "T__IN"; }
  }
  public class T__UNION : Mpl.Run.Tag
  {
    public static T__UNION singleton = new T__UNION();
    public T__UNION() : base(134) {}
    public override string ToString () { return "T__UNION"; }
  }
  public class T__INTERSECT : Mpl.Run.Tag
  {
    public static T__INTERSECT singleton = new T__INTERSECT();
    public T__INTERSECT() : base(135) {}
    public override string ToString () { return "T__INTERSECT"; }
  }
  public class T__SETMINUS : Mpl.Run.Tag
  {
    public static T__SETMINUS singleton = new T__SETMINUS();
    public T__SETMINUS() : base(136) {}
    public override string ToString () { return "T__SETMINUS"; }
  }
  public class T__SUBSET : Mpl.Run.Tag
  {
    public static T__SUBSET singleton = new T__SUBSET();
    public T__SUBSET() : base(137) {}
    public override string ToString () { return "T__SUBSET"; }
  }
  /// <summary>
  /// T_THE_INTEGERS, T_THE_RATIONALS, T_THE_REALS and T_THE_COMPLEXES take 138 to 141 in that
  /// order.
  /// </summary>
  public class T_THE_INTEGERS : Mpl.Run.Tag
  {
    public static T_THE_INTEGERS singleton = new T_THE_INTEGERS();
    public T_THE_INTEGERS() : base(138) {}
    public override string ToString () { return "T_THE_INTEGERS"; }
  }
  public class T_THE_RATIONALS : Mpl.Run.Tag
  {
    public static T_THE_RATIONALS singleton = new T_THE_RATIONALS();
    public T_THE_RATIONALS() : base(139) {}
    public override string ToString () { return "T_THE_RATIONALS"; }
  }
  public class T_THE_REALS : Mpl.Run.Tag
  {
    public static T_THE_REALS singleton = new T_THE_REALS();
    public T_THE_REALS() : base(140) {}
    public override string ToString () { return "T_THE_REALS"; }
  }
  public class T_THE_COMPLEXES : Mpl.Run.Tag
  {
    public static T_THE_COMPLEXES singleton = new T_THE_COMPLEXES();
    public T_THE_COMPLEXES() : base(141) {}
    public override string ToString () { return "T_THE_COMPLEXES"; }
  }
  /// <summary>
  /// T_ROOT and T_ROOT_BRACKET take 142 and 143. T_SQR, T_SQRT and T_NTHROOT follow at 144 to 146.
  /// </summary>
  public class T_ROOT : Mpl.Run.Tag
  {
    public static T_ROOT singleton = new T_ROOT();
    public T_ROOT() : base(142) {}
    public override string ToString () { return "T_ROOT"; }
  }
  public class T_ROOT_BRACKET : Mpl.Run.Tag
  {
    public static T_ROOT_BRACKET singleton = new T_ROOT_BRACKET();
    public T_ROOT_BRACKET() : base(143) {}
    public override string ToString () { return "T_ROOT_BRACKET"; }
  }
  public class T_SQR : Mpl.Run.Tag
  {
    public static T_SQR singleton = new T_SQR();
    public T_SQR() : base(144) {}
    public override string ToString () { return "T_SQR"; }
  }
  public class T_SQRT : Mpl.Run.Tag
  {
    public static T_SQRT singleton = new T_SQRT();
    public T_SQRT() : base(145) {}
    public override string ToString () { return "T_SQRT"; }
  }
  public class T_NTHROOT : Mpl.Run.Tag
  {
    public static T_NTHROOT singleton = new T_NTHROOT();
    public T_NTHROOT() : base(146) {}
    public override string ToString () { return "T_NTHROOT"; }
  }
  /// <summary>
  /// T_D takes 147, and T_D1 to T_D5 follow directly. The digit n in a name therefore maps to 147 +
  /// n: T_D3 is 147 + 3 = 150.
  /// </summary>
  public class T_D : Mpl.Run.Tag
  {
    public static T_D singleton = new T_D();
    public T_D() : base(147) {}
    public override string ToString () { return "T_D"; }
  }
  public class T_D1 : Mpl.Run.Tag
  {
    public static T_D1 singleton = new T_D1();
    public T_D1() : base(148) {}
    public override string ToString () { return "T_D1"; }
  }
  public class T_D2 : Mpl.Run.Tag
  {
    public static T_D2 singleton = new T_D2();
    public T_D2() : base(149) {}
    public override string ToString () { return "T_D2"; }
  }
  public class T_D3 : Mpl.Run.Tag
  {
    public static T_D3 singleton = new T_D3();
    public T_D3() : base(150) {}
    public override string ToString () { return "T_D3"; }
  }
  public class T_D4 : Mpl.Run.Tag
  {
    public static T_D4 singleton = new T_D4();
    public T_D4() : base(151) {}
    public override string ToString () { return "T_D4"; }
  }
  public class T_D5 : Mpl.Run.Tag
  {
    public static T_D5 singleton = new T_D5();
    public T_D5() : base(152) {}
    public override string ToString () { return "T_D5"; }
  }
  /// <summary>
  /// T_DN, T_XDN and T_XD take 153, 154 and 155. Their codes do not follow the digit rule of the
  /// T_D tags above.
  /// </summary>
  public class T_DN : Mpl.Run.Tag
  {
    public static T_DN singleton = new T_DN();
    public T_DN() : base(153) {}
    public override string ToString () { return "T_DN"; }
  }
  public class T_XDN : Mpl.Run.Tag
  {
    public static T_XDN singleton = new T_XDN();
    public T_XDN() : base(154) {}
    public override string ToString () { return "T_XDN"; }
  }
  public class T_XD : Mpl.Run.Tag
  {
    public static T_XD singleton = new T_XD();
    public T_XD() : base(155) {}
    public override string ToString () { return "T_XD"; }
  }
  /// <summary>
  /// T_LIMIT, T_LIMITR, T_LIMITL and T_MuLIMIT take 156 to 159. T_MuLIMIT keeps its mixed-case name
  /// exactly as written, and ToString returns that same spelling.
  /// </summary>
  public class T_LIMIT : Mpl.Run.Tag
  {
    public static T_LIMIT singleton = new T_LIMIT();
    public T_LIMIT() : base(156) {}
    public override string ToString () { return "T_LIMIT"; }
  }
  public class T_LIMITR : Mpl.Run.Tag
  {
    public static T_LIMITR singleton = new T_LIMITR();
    public T_LIMITR() : base(157) {}
    public override string ToString () { return "T_LIMITR"; }
  }
  public class T_LIMITL : Mpl.Run.Tag
  {
    public static T_LIMITL singleton = new T_LIMITL();
    public T_LIMITL() : base(158) {}
    public override string ToString () { return "T_LIMITL"; }
  }
  public class T_MuLIMIT : Mpl.Run.Tag
  {
    public static T_MuLIMIT singleton = new T_MuLIMIT();
    public T_MuLIMIT() : base(159) {}
    public override string ToString () { return "T_MuLIMIT"; }
  }
  /// <summary>
  /// T_SUB1 and T_SUB2 take 160 and 161, and T_MATCOL follows at 162.
  /// </summary>
  public class T_SUB1 : Mpl.Run.Tag
  {
    public static T_SUB1 singleton = new T_SUB1();
    public T_SUB1() : base(160) {}
    public override string ToString () { return "T_SUB1"; }
  }
  public class T_SUB2 : Mpl.Run.Tag
  {
    public static T_SUB2 singleton = new T_SUB2();
    public T_SUB2() : base(161) {}
    public override string ToString () { return "T_SUB2"; }
  }
  public class T_MATCOL : Mpl.Run.Tag
  {
    public static T_MATCOL singleton = new T_MATCOL();
    public T_MATCOL() : base(162) {}
    public override string ToString () { return "T_MATCOL"; }
  }
  /// <summary>
  /// T_TRUE, T_FALSE, T_UNKNOWN and T_UNDEFINED take 163 to 166. They are four separate tags, so a
  /// check against one code does not match any of the other three.
  /// </summary>
  public class T_TRUE : Mpl.Run.Tag
  {
    public static T_TRUE singleton = new T_TRUE();
    public T_TRUE() : base(163) {}
    public override string ToString () { return "T_TRUE"; }
  }
  public class T_FALSE : Mpl.Run.Tag
  {
    public static T_FALSE singleton = new T_FALSE();
    public T_FALSE() : base(164) {}
    public override string ToString () { return "T_FALSE"; }
  }
  public class T_UNKNOWN : Mpl.Run.Tag
  {
    public static T_UNKNOWN singleton = new T_UNKNOWN();
    public T_UNKNOWN() : base(165) {}
    public override string ToString () { return "T_UNKNOWN"; }
  }
  public class T_UNDEFINED : Mpl.Run.Tag
  {
    public static T_UNDEFINED singleton = new T_UNDEFINED();
    public T_UNDEFINED() : base(166) {}
    public override string ToString () { return "T_UNDEFINED"; }
  }
  /// <summary>
  /// Each opening name sits directly before its closing partner: T_LPAREN 167 and T_RPAREN 168,
  /// T_LBRACKET 169 and T_RBRACKET 170, T_LBRACE 174 and T_RBRACE 175. In each pair the closer is
  /// the opener plus one.
  /// </summary>
  public class T_LPAREN : Mpl.Run.Tag
  {
    public static T_LPAREN singleton = new T_LPAREN();
    public T_LPAREN() : base(167) {}
    public override string ToString () { return "T_LPAREN"; }
  }
  public class T_RPAREN : Mpl.Run.Tag
  {
    public static T_RPAREN singleton = new T_RPAREN();
    public T_RPAREN() : base(168) {}
    public override string ToString () { return "T_RPAREN"; }
  }
  public class T_LBRACKET : Mpl.Run.Tag
  {
    public static T_LBRACKET singleton = new T_LBRACKET();
    public T_LBRACKET() : base(169) {}
    public override string ToString () { return "T_LBRACKET"; }
  }
  public class T_RBRACKET : Mpl.Run.Tag
  {
    public static T_RBRACKET singleton = new T_RBRACKET();
    public T_RBRACKET() : base(170) {}
    public override string ToString () { return "T_RBRACKET"; }
  }
  /// <summary>
  /// T_SET, T_COMMA and T_SEMI take 171 to 173. They sit between the bracket pair and the brace
  /// pair, which is why the brace codes begin at 174.
  /// </summary>
  public class T_SET : Mpl.Run.Tag
  {
    public static T_SET singleton = new T_SET();
    public T_SET() : base(171) {}
    public override string ToString () { return "T_SET"; }
  }
  public class T_COMMA : Mpl.Run.Tag
  {
    public static T_COMMA singleton = new T_COMMA();
    public T_COMMA() : base(172) {}
    public override string ToString () { return "T_COMMA"; }
  }
  public class T_SEMI : Mpl.Run.Tag
  {
    public static T_SEMI singleton = new T_SEMI();
    public T_SEMI() : base(173) {}
    public override string ToString () { return "T_SEMI"; }
  }
  public class T_LBRACE : Mpl.Run.Tag
  {
    public static T_LBRACE singleton = new T_LBRACE();
    public T_LBRACE() : base(174) {}
    public override string ToString () { return "T_LBRACE"; }
  }
  public class T_RBRACE : Mpl.Run.Tag
  {
    public static T_RBRACE singleton = new T_RBRACE();
    public T_RBRACE() : base(175) {}
    public override string ToString () { return "T_RBRACE"; }
  }
  /// <summary>
  /// T_EVAL_AT takes 176.
  /// </summary>
  public class T_EVAL_AT : Mpl.Run.Tag
  {
    public static T_EVAL_AT singleton = new T_EVAL_AT();
    public T_EVAL_AT() : base(176) {}
    public override string ToString () { return "T_EVAL_AT"; }
  }
  /// <summary>
  /// T_FACTORIAL (177), T_FACTORIAL2 (178) and T_OP_FACTORIAL (179) are three distinct codes. This
  /// matches the way the T_OP_ arithmetic names above keep codes apart from their plain
  /// counterparts.
  /// </summary>
  public class T_FACTORIAL : Mpl.Run.Tag
  {
    public static T_FACTORIAL singleton = new T_FACTORIAL();
    public T_FACTORIAL() : base(177) {}
    public override string ToString () { return "T_FACTORIAL"; }
  }
  public class T_FACTORIAL2 : Mpl.Run.Tag
  {
    public static T_FACTORIAL2 singleton = new T_FACTORIAL2();
    public T_FACTORIAL2() : base(178) {}
    public override string ToString () { return "T_FACTORIAL2"; }
  }
  public class T_OP_FACTORIAL : Mpl.Run.Tag
  {
    public static T_OP_FACTORIAL singleton = new T_OP_FACTORIAL();
    public T_OP_FACTORIAL() : base(179) {}
    public override string ToString () { return "T_OP_FACTORIAL"; }
  }
  /// <summary>
  /// T_AS_I4 takes 180 and is the last class before T_CLR_VEC.
  /// </summary>
  public class T_AS_I4 : Mpl.Run.Tag
  {
    public static T_AS_I4 singleton = new T_AS_I4();
    public T_AS_I4() : base(180) {}
    public override string ToString () { return "T_AS_I4"; }
  }
  /// <summary>
  /// T_CLR_VEC, at 181, ends the run from 70. The markers in SyntaxTree.cs hold 182 to 222, so
  /// T_NOTIN below takes 223.
  /// </summary>
  public class T_CLR_VEC : Mpl.Run.Tag
  {
    public static T_CLR_VEC singleton = new T_CLR_VEC();
    /// <summary>
    /// The run from 70 to 181 inclusive holds 181 − 70 + 1 = 112 classes, one code for each.
    /// </summary>
    public T_CLR_VEC() : base(181) {}
    public override string ToString () { return "T_CLR_VEC"; }
  }
  /// <summary>
  /// Declared after T_CLR_VEC, but counting by position would give it 182. It does not follow that
  /// count, so declaration order and code order stop matching here. A loop over codes 70 to 181
  /// would not reach it.
  /// </summary>
  public class T_NOTIN : Mpl.Run.Tag
  {
    public static T_NOTIN singleton = new T_NOTIN();
    /// <summary>
    /// 223 is also well away from T_IN at 125 and T__IN at 133, so no code test on those two can
    /// match T_NOTIN.
    /// </summary>
    public T_NOTIN() : base(223) {}
    /// <summary>
    /// Returns the class name, as every other class here does.
    /// </summary>
    public override string ToString () { return "T_NOTIN"; }
  }
}

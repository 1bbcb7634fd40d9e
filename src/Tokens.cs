/*
 * Defines the token kinds as Tag subclasses, each passing a distinct integer from 0 to 69 to the
 * Tag constructor, in declaration order. The first five kinds carry one untyped payload in Field1
 * and print as the kind name followed by that payload inside parentheses. Every later kind carries
 * no data and exposes one shared instance in a public static singleton field, which its static
 * constructor creates before the type is first used, and its ToString returns just the kind name.
 * Their constructors stay public, so an instance made with new is a separate object from
 * singleton.
 */
using Mpl.Run;
using Mpl;

namespace ZalveVik
{
    /// <summary>
    /// Kind 0, with one payload; ToString passes the prefix "(STok ", Field1 and ")" to MplConcat3.
    /// </summary>
    public class STok : Tag
    {
        /// <summary>
        /// The payload stays untyped and nothing here converts it, so callers decide what it holds.
        /// </summary>
        public object Field1;
        /// <summary>
        /// The 0 goes to the Tag base constructor before the payload is stored.
        /// </summary>
        public STok(object f1) : base(0) { this.Field1 = f1;}
        public override string ToString() { return DynamicType.MplConcat3("(STok ", Field1, ")"); }
    }
    /// <summary>
    /// Kind 1, with the same one-field layout and printing scheme as STok but the Id prefix.
    /// </summary>
    public class Id : Tag
    {
        /// <summary>
        /// Whatever value the caller supplies, including null, is kept as given.
        /// </summary>
        public object Field1;
        public Id(object f1) : base(1) { this.Field1 = f1;}
        public override string ToString() { return DynamicType.MplConcat3("(Id ", Field1, ")"); }
    }
    /// <summary>
    /// Kind 2, with one payload, printed with the ITok prefix.
    /// </summary>
    public class ITok : Tag
    {
        public object Field1;
        public ITok(object f1) : base(2) { this.Field1 = f1;}
        public override string ToString() { return DynamicType.MplConcat3("(ITok ", Field1, ")"); }
    }
    /// <summary>
    /// Kind 3, with one payload, printed with the BigITok prefix; its number differs from ITok's 2.
    /// </summary>
    public class BigITok : Tag
    {
        public object Field1;
        public BigITok(object f1) : base(3) { this.Field1 = f1;}
        public override string ToString() { return DynamicType.MplConcat3("(BigITok ", Field1, ")"); }
    }
    /// <summary>
    /// Kind 4, the last kind that carries a payload, printed with the Float prefix.
    /// </summary>
    public class Float : Tag
    {
        public object Field1;
        public Float(object f1) : base(4) { this.Field1 = f1;}
        public override string ToString() { return DynamicType.MplConcat3("(Float ", Field1, ")"); }
    }
    /// <summary>
    /// Kind 5, the first data-free kind; from here each class passes the next integer, ending at
    /// 69.
    /// </summary>
    public class TProc : Tag
    {
        /// <summary>
        /// Assigned once by the static constructor, which the runtime runs before this field is
        /// first read.
        /// </summary>
        public static TProc singleton;
        static TProc()
        {
	    // Runs once per type, and every data-free kind below repeats this pattern.
	    singleton = new TProc();
        }
        /// <summary>
        /// Because this constructor is public, extra instances can be made, and each is a separate
        /// object from singleton.
        /// </summary>
        public TProc() : base(5){}
        public override string ToString() { return "TProc"; }
    }
    /// <summary>
    /// Kind 6; ToString gives the bare class name, with no parentheses.
    /// </summary>
    public class TXProc1 : Tag
    {
        public static TXProc1 singleton;
        static TXProc1()
        {
	    singleton = new TXProc1();
        }
        public TXProc1() : base(6){}
        public override string ToString() { return "TXProc1"; }
    }
    /// <summary>
    /// Kind 7, shared through singleton like every data-free kind in this file.
    /// </summary>
    public class TMatrix : Tag
    {
        public static TMatrix singleton;
        static TMatrix()
        {
	    singleton = new TMatrix();
        }
        public TMatrix() : base(7){}
        public override string ToString() { return "TMatrix"; }
    }
    /// <summary>
    /// Kind 8; the printed text is exactly the class name, TImagUnit.
    /// </summary>
    public class TImagUnit : Tag
    {
        public static TImagUnit singleton;
        static TImagUnit()
        {
	    singleton = new TImagUnit();
        }
        public TImagUnit() : base(8){}
        public override string ToString() { return "TImagUnit"; }
    }
    /// <summary>
    /// Kind 9; the underscores in the class name also appear in its ToString text.
    /// </summary>
    public class T_INFINITY : Tag
    {
        public static T_INFINITY singleton;
        static T_INFINITY()
        {
	    singleton = new T_INFINITY();
        }
        public T_INFINITY() : base(9){}
        public override string ToString() { return "T_INFINITY"; }
    }
    /// <summary>
    /// Kind 10, printed as T_RD_NINF.
    /// </summary>
    public class T_RD_NINF : Tag
    {
        public static T_RD_NINF singleton;
        static T_RD_NINF()
        {
	    singleton = new T_RD_NINF();
        }
        public T_RD_NINF() : base(10){}
        public override string ToString() { return "T_RD_NINF"; }
    }
    /// <summary>
    /// Kind 11; the class after it, T_OTHERWISE, takes 12.
    /// </summary>
    public class TPiecewise : Tag
    {
        public static TPiecewise singleton;
        static TPiecewise()
        {
	    singleton = new TPiecewise();
        }
        public TPiecewise() : base(11){}
        public override string ToString() { return "TPiecewise"; }
    }
    /// <summary>
    /// Kind 12, printed as T_OTHERWISE.
    /// </summary>
    public class T_OTHERWISE : Tag
    {
        public static T_OTHERWISE singleton;
        static T_OTHERWISE()
        {
	    singleton = new T_OTHERWISE();
        }
        public T_OTHERWISE() : base(12){}
        public override string ToString() { return "T_OTHERWISE"; }
    }
    /// <summary>
    /// Kind 13, a separate number from the payload kind Float, which takes 4.
    /// </summary>
    public class TMcFloat : Tag
    {
        public static TMcFloat singleton;
        static TMcFloat()
        {
	    singleton = new TMcFloat();
        }
        public TMcFloat() : base(13){}
        public override string ToString() { return "TMcFloat"; }
    }
    /// <summary>
    /// Kind 14, printed as T_ABS.
    /// </summary>
    public class T_ABS : Tag
    {
        public static T_ABS singleton;
        static T_ABS()
        {
	    singleton = new T_ABS();
        }
        public T_ABS() : base(14){}
        public override string ToString() { return "T_ABS"; }
    }
    /// <summary>
    /// Kind 15, printed as T_EVAL.
    /// </summary>
    public class T_EVAL : Tag
    {
        public static T_EVAL singleton;
        static T_EVAL()
        {
	    singleton = new T_EVAL();
        }
        public T_EVAL() : base(15){}
        public override string ToString() { return "T_EVAL"; }
    }
    /// <summary>
    /// Kind 16; the three range kinds take 16, 17 and 18 in name order.
    /// </summary>
    public class T_RANGE : Tag
    {
        public static T_RANGE singleton;
        static T_RANGE()
        {
	    singleton = new T_RANGE();
        }
        public T_RANGE() : base(16){}
        public override string ToString() { return "T_RANGE"; }
    }
    /// <summary>
    /// Kind 17, the second of the range kinds.
    /// </summary>
    public class T_RANGE2 : Tag
    {
        public static T_RANGE2 singleton;
        static T_RANGE2()
        {
	    singleton = new T_RANGE2();
        }
        public T_RANGE2() : base(17){}
        public override string ToString() { return "T_RANGE2"; }
    }
    /// <summary>
    /// Kind 18, the last of the range kinds.
    /// </summary>
    public class T_RANGE3 : Tag
    {
        public static T_RANGE3 singleton;
        static T_RANGE3()
        {
	    singleton = new T_RANGE3();
        }
        public T_RANGE3() : base(18){}
        public override string ToString() { return "T_RANGE3"; }
    }
    /// <summary>
    /// Kind 19; the four integral kinds starting here run from 19 to 22.
    /// </summary>
    public class T_INTEGRAL : Tag
    {
        public static T_INTEGRAL singleton;
        static T_INTEGRAL()
        {
	    singleton = new T_INTEGRAL();
        }
        public T_INTEGRAL() : base(19){}
        public override string ToString() { return "T_INTEGRAL"; }
    }
    /// <summary>
    /// Kind 20, printed as T_MC_INTEGRAL.
    /// </summary>
    public class T_MC_INTEGRAL : Tag
    {
        public static T_MC_INTEGRAL singleton;
        static T_MC_INTEGRAL()
        {
	    singleton = new T_MC_INTEGRAL();
        }
        public T_MC_INTEGRAL() : base(20){}
        public override string ToString() { return "T_MC_INTEGRAL"; }
    }
    /// <summary>
    /// Kind 21, printed as T_MC_INDEF_INTEGRAL.
    /// </summary>
    public class T_MC_INDEF_INTEGRAL : Tag
    {
        public static T_MC_INDEF_INTEGRAL singleton;
        static T_MC_INDEF_INTEGRAL()
        {
	    singleton = new T_MC_INDEF_INTEGRAL();
        }
        public T_MC_INDEF_INTEGRAL() : base(21){}
        public override string ToString() { return "T_MC_INDEF_INTEGRAL"; }
    }
    /// <summary>
    /// Kind 22, the last of the integral kinds.
    /// </summary>
    public class T_INTEGRAL_CB : Tag
    {
        public static T_INTEGRAL_CB singleton;
        static T_INTEGRAL_CB()
        {
	    singleton = new T_INTEGRAL_CB();
        }
        public T_INTEGRAL_CB() : base(22){}
        public override string ToString() { return "T_INTEGRAL_CB"; }
    }
    /// <summary>
    /// Kind 23, printed as T_MIXEDNUM.
    /// </summary>
    public class T_MIXEDNUM : Tag
    {
        public static T_MIXEDNUM singleton;
        static T_MIXEDNUM()
        {
	    singleton = new T_MIXEDNUM();
        }
        public T_MIXEDNUM() : base(23){}
        public override string ToString() { return "T_MIXEDNUM"; }
    }
    /// <summary>
    /// Kind 24; the sum kinds take 24 to 26 and the product kinds take 27 and 28.
    /// </summary>
    public class T_SUM : Tag
    {
        public static T_SUM singleton;
        static T_SUM()
        {
	    singleton = new T_SUM();
        }
        public T_SUM() : base(24){}
        public override string ToString() { return "T_SUM"; }
    }
    /// <summary>
    /// Kind 25, printed as T_RANGESUM.
    /// </summary>
    public class T_RANGESUM : Tag
    {
        public static T_RANGESUM singleton;
        static T_RANGESUM()
        {
	    singleton = new T_RANGESUM();
        }
        public T_RANGESUM() : base(25){}
        public override string ToString() { return "T_RANGESUM"; }
    }
    /// <summary>
    /// Kind 26, printed as T_SIGMASUM.
    /// </summary>
    public class T_SIGMASUM : Tag
    {
        public static T_SIGMASUM singleton;
        static T_SIGMASUM()
        {
	    singleton = new T_SIGMASUM();
        }
        public T_SIGMASUM() : base(26){}
        public override string ToString() { return "T_SIGMASUM"; }
    }
    /// <summary>
    /// Kind 27, printed as T_PRODUCT.
    /// </summary>
    public class T_PRODUCT : Tag
    {
        public static T_PRODUCT singleton;
        static T_PRODUCT()
        {
	    singleton = new T_PRODUCT();
        }
        public T_PRODUCT() : base(27){}
        public override string ToString() { return "T_PRODUCT"; }
    }
    /// <summary>
    /// Kind 28, printed as T_RANGEPRODUCT.
    /// </summary>
    public class T_RANGEPRODUCT : Tag
    {
        public static T_RANGEPRODUCT singleton;
        static T_RANGEPRODUCT()
        {
	    singleton = new T_RANGEPRODUCT();
        }
        public T_RANGEPRODUCT() : base(28){}
        public override string ToString() { return "T_RANGEPRODUCT"; }
    }
    /// <summary>
    /// Kind 29; the six kinds 29 to 34 follow the order SIN, COS, TAN, SEC, CSC, COT.
    /// </summary>
    public class T_SIN : Tag
    {
        public static T_SIN singleton;
        static T_SIN()
        {
	    singleton = new T_SIN();
        }
        public T_SIN() : base(29){}
        public override string ToString() { return "T_SIN"; }
    }
    /// <summary>
    /// Kind 30, second in that six-name group.
    /// </summary>
    public class T_COS : Tag
    {
        public static T_COS singleton;
        static T_COS()
        {
	    singleton = new T_COS();
        }
        public T_COS() : base(30){}
        public override string ToString() { return "T_COS"; }
    }
    /// <summary>
    /// Kind 31, third in the six-name group.
    /// </summary>
    public class T_TAN : Tag
    {
        public static T_TAN singleton;
        static T_TAN()
        {
	    singleton = new T_TAN();
        }
        public T_TAN() : base(31){}
        public override string ToString() { return "T_TAN"; }
    }
    /// <summary>
    /// Kind 32, fourth in the six-name group.
    /// </summary>
    public class T_SEC : Tag
    {
        public static T_SEC singleton;
        static T_SEC()
        {
	    singleton = new T_SEC();
        }
        public T_SEC() : base(32){}
        public override string ToString() { return "T_SEC"; }
    }
    /// <summary>
    /// Kind 33, fifth in the six-name group.
    /// </summary>
    public class T_CSC : Tag
    {
        public static T_CSC singleton;
        static T_CSC()
        {
	    singleton = new T_CSC();
        }
        public T_CSC() : base(33){}
        public override string ToString() { return "T_CSC"; }
    }
    /// <summary>
    /// Kind 34, which closes the first six-name group.
    /// </summary>
    public class T_COT : Tag
    {
        public static T_COT singleton;
        static T_COT()
        {
	    singleton = new T_COT();
        }
        public T_COT() : base(34){}
        public override string ToString() { return "T_COT"; }
    }
    /// <summary>
    /// Kind 35; kinds 35 to 40 repeat the same six-name order with an A prefix.
    /// </summary>
    public class T_ASIN : Tag
    {
        public static T_ASIN singleton;
        static T_ASIN()
        {
	    singleton = new T_ASIN();
        }
        public T_ASIN() : base(35){}
        public override string ToString() { return "T_ASIN"; }
    }
    /// <summary>
    /// Kind 36, printed as T_ACOS.
    /// </summary>
    public class T_ACOS : Tag
    {
        public static T_ACOS singleton;
        static T_ACOS()
        {
	    singleton = new T_ACOS();
        }
        public T_ACOS() : base(36){}
        public override string ToString() { return "T_ACOS"; }
    }
    /// <summary>
    /// Kind 37, printed as T_ATAN.
    /// </summary>
    public class T_ATAN : Tag
    {
        public static T_ATAN singleton;
        static T_ATAN()
        {
	    singleton = new T_ATAN();
        }
        public T_ATAN() : base(37){}
        public override string ToString() { return "T_ATAN"; }
    }
    /// <summary>
    /// Kind 38, printed as T_ASEC.
    /// </summary>
    public class T_ASEC : Tag
    {
        public static T_ASEC singleton;
        static T_ASEC()
        {
	    singleton = new T_ASEC();
        }
        public T_ASEC() : base(38){}
        public override string ToString() { return "T_ASEC"; }
    }
    /// <summary>
    /// Kind 39, printed as T_ACSC.
    /// </summary>
    public class T_ACSC : Tag
    {
        public static T_ACSC singleton;
        static T_ACSC()
        {
	    singleton = new T_ACSC();
        }
        public T_ACSC() : base(39){}
        public override string ToString() { return "T_ACSC"; }
    }
    /// <summary>
    /// Kind 40, which closes the A-prefixed group.
    /// </summary>
    public class T_ACOT : Tag
    {
        public static T_ACOT singleton;
        static T_ACOT()
        {
	    singleton = new T_ACOT();
        }
        public T_ACOT() : base(40){}
        public override string ToString() { return "T_ACOT"; }
    }
    /// <summary>
    /// Kind 41; kinds 41 to 46 keep the six-name order, each name ending in H.
    /// </summary>
    public class T_SINH : Tag
    {
        public static T_SINH singleton;
        static T_SINH()
        {
	    singleton = new T_SINH();
        }
        public T_SINH() : base(41){}
        public override string ToString() { return "T_SINH"; }
    }
    /// <summary>
    /// Kind 42, printed as T_COSH.
    /// </summary>
    public class T_COSH : Tag
    {
        public static T_COSH singleton;
        static T_COSH()
        {
	    singleton = new T_COSH();
        }
        public T_COSH() : base(42){}
        public override string ToString() { return "T_COSH"; }
    }
    /// <summary>
    /// Kind 43, printed as T_TANH.
    /// </summary>
    public class T_TANH : Tag
    {
        public static T_TANH singleton;
        static T_TANH()
        {
	    singleton = new T_TANH();
        }
        public T_TANH() : base(43){}
        public override string ToString() { return "T_TANH"; }
    }
    /// <summary>
    /// Kind 44, printed as T_SECH.
    /// </summary>
    public class T_SECH : Tag
    {
        public static T_SECH singleton;
        static T_SECH()
        {
	    singleton = new T_SECH();
        }
        public T_SECH() : base(44){}
        public override string ToString() { return "T_SECH"; }
    }
    /// <summary>
    /// Kind 45, printed as T_CSCH.
    /// </summary>
    public class T_CSCH : Tag
    {
        public static T_CSCH singleton;
        static T_CSCH()
        {
	    singleton = new T_CSCH();
        }
        public T_CSCH() : base(45){}
        public override string ToString() { return "T_CSCH"; }
    }
    /// <summary>
    /// Kind 46, which closes the H-suffixed group.
    /// </summary>
    public class T_COTH : Tag
    {
        public static T_COTH singleton;
        static T_COTH()
        {
	    singleton = new T_COTH();
        }
        public T_COTH() : base(46){}
        public override string ToString() { return "T_COTH"; }
    }
    /// <summary>
    /// Kind 47; kinds 47 to 52 repeat the order with both the A prefix and the H suffix.
    /// </summary>
    public class T_ASINH : Tag
    {
        public static T_ASINH singleton;
        static T_ASINH()
        {
	    singleton = new T_ASINH();
        }
        public T_ASINH() : base(47){}
        public override string ToString() { return "T_ASINH"; }
    }
    /// <summary>
    /// Kind 48, printed as T_ACOSH.
    /// </summary>
    public class T_ACOSH : Tag
    {
        public static T_ACOSH singleton;
        static T_ACOSH()
        {
	    singleton = new T_ACOSH();
        }
        public T_ACOSH() : base(48){}
        public override string ToString() { return "T_ACOSH"; }
    }
    /// <summary>
    /// Kind 49, printed as T_ATANH.
    /// </summary>
    public class T_ATANH : Tag
    {
        public static T_ATANH singleton;
        static T_ATANH()
        {
	    singleton = new T_ATANH();
        }
        public T_ATANH() : base(49){}
        public override string ToString() { return "T_ATANH"; }
    }
    /// <summary>
    /// Kind 50, printed as T_ASECH.
    /// </summary>
    public class T_ASECH : Tag
    {
        public static T_ASECH singleton;
        static T_ASECH()
        {
	    singleton = new T_ASECH();
        }
        public T_ASECH() : base(50){}
        public override string ToString() { return "T_ASECH"; }
    }
    /// <summary>
    /// Kind 51, printed as T_ACSCH.
    /// </summary>
    public class T_ACSCH : Tag
    {
        public static T_ACSCH singleton;
        static T_ACSCH()
        {
	    singleton = new T_ACSCH();
        }
        public T_ACSCH() : base(51){}
        public override string ToString() { return "T_ACSCH"; }
    }
    /// <summary>
    /// Kind 52, the last of the four six-name groups.
    /// </summary>
    public class T_ACOTH : Tag
    {
        public static T_ACOTH singleton;
        static T_ACOTH()
        {
	    singleton = new T_ACOTH();
        }
        public T_ACOTH() : base(52){}
        public override string ToString() { return "T_ACOTH"; }
    }
    /// <summary>
    /// Kind 53; T_ERFC, directly after it, takes 54.
    /// </summary>
    public class T_ERF : Tag
    {
        public static T_ERF singleton;
        static T_ERF()
        {
	    singleton = new T_ERF();
        }
        public T_ERF() : base(53){}
        public override string ToString() { return "T_ERF"; }
    }
    /// <summary>
    /// Kind 54, printed as T_ERFC.
    /// </summary>
    public class T_ERFC : Tag
    {
        public static T_ERFC singleton;
        static T_ERFC()
        {
	    singleton = new T_ERFC();
        }
        public T_ERFC() : base(54){}
        public override string ToString() { return "T_ERFC"; }
    }
    /// <summary>
    /// Kind 55, printed as T_PSI.
    /// </summary>
    public class T_PSI : Tag
    {
        public static T_PSI singleton;
        static T_PSI()
        {
	    singleton = new T_PSI();
        }
        public T_PSI() : base(55){}
        public override string ToString() { return "T_PSI"; }
    }
    /// <summary>
    /// Kind 56, printed as T_ZETA.
    /// </summary>
    public class T_ZETA : Tag
    {
        public static T_ZETA singleton;
        static T_ZETA()
        {
	    singleton = new T_ZETA();
        }
        public T_ZETA() : base(56){}
        public override string ToString() { return "T_ZETA"; }
    }
    /// <summary>
    /// Kind 57, printed as T_DILOG.
    /// </summary>
    public class T_DILOG : Tag
    {
        public static T_DILOG singleton;
        static T_DILOG()
        {
	    singleton = new T_DILOG();
        }
        public T_DILOG() : base(57){}
        public override string ToString() { return "T_DILOG"; }
    }
    /// <summary>
    /// Kind 58, printed as T_ARG.
    /// </summary>
    public class T_ARG : Tag
    {
        public static T_ARG singleton;
        static T_ARG()
        {
	    singleton = new T_ARG();
        }
        public T_ARG() : base(58){}
        public override string ToString() { return "T_ARG"; }
    }
    /// <summary>
    /// Kind 59, printed as T_MOD.
    /// </summary>
    public class T_MOD : Tag
    {
        public static T_MOD singleton;
        static T_MOD()
        {
	    singleton = new T_MOD();
        }
        public T_MOD() : base(59){}
        public override string ToString() { return "T_MOD"; }
    }
    /// <summary>
    /// Kind 60; T_LCM, next, takes 61.
    /// </summary>
    public class T_GCD : Tag
    {
        public static T_GCD singleton;
        static T_GCD()
        {
	    singleton = new T_GCD();
        }
        public T_GCD() : base(60){}
        public override string ToString() { return "T_GCD"; }
    }
    /// <summary>
    /// Kind 61, printed as T_LCM.
    /// </summary>
    public class T_LCM : Tag
    {
        public static T_LCM singleton;
        static T_LCM()
        {
	    singleton = new T_LCM();
        }
        public T_LCM() : base(61){}
        public override string ToString() { return "T_LCM"; }
    }
    /// <summary>
    /// Kind 62; T_MAX, next, takes 63.
    /// </summary>
    public class T_MIN : Tag
    {
        public static T_MIN singleton;
        static T_MIN()
        {
	    singleton = new T_MIN();
        }
        public T_MIN() : base(62){}
        public override string ToString() { return "T_MIN"; }
    }
    /// <summary>
    /// Kind 63, printed as T_MAX.
    /// </summary>
    public class T_MAX : Tag
    {
        public static T_MAX singleton;
        static T_MAX()
        {
	    singleton = new T_MAX();
        }
        public T_MAX() : base(63){}
        public override string ToString() { return "T_MAX"; }
    }
    /// <summary>
    /// Kind 64; the four kinds 64 to 67 are CEIL, FLOOR, ROUND and TRUNC in that order.
    /// </summary>
    public class T_CEIL : Tag
    {
        public static T_CEIL singleton;
        static T_CEIL()
        {
	    singleton = new T_CEIL();
        }
        public T_CEIL() : base(64){}
        public override string ToString() { return "T_CEIL"; }
    }
    /// <summary>
    /// Kind 65, printed as T_FLOOR.
    /// </summary>
    public class T_FLOOR : Tag
    {
        public static T_FLOOR singleton;
        static T_FLOOR()
        {
	    singleton = new T_FLOOR();
        }
        public T_FLOOR() : base(65){}
        public override string ToString() { return "T_FLOOR"; }
    }
    /// <summary>
    /// Kind 66, printed as T_ROUND.
    /// </summary>
    public class T_ROUND : Tag
    {
        public static T_ROUND singleton;
        static T_ROUND()
        {
	    singleton = new T_ROUND();
        }
        public T_ROUND() : base(66){}
        public override string ToString() { return "T_ROUND"; }
    }
    /// <summary>
    /// Kind 67, printed as T_TRUNC.
    /// </summary>
    public class T_TRUNC : Tag
    {
        public static T_TRUNC singleton;
        static T_TRUNC()
        {
	    singleton = new T_TRUNC();
        }
        public T_TRUNC() : base(67){}
        public override string ToString() { return "T_TRUNC"; }
    }
    /// <summary>
    /// Kind 68, printed as T_RANK.
    /// </summary>
    public class T_RANK : Tag
    {
        public static T_RANK singleton;
        static T_RANK()
        {
	    singleton = new T_RANK();
        }
        public T_RANK() : base(68){}
        public override string ToString() { return "T_RANK"; }
    }
    /// <summary>
    /// Kind 69, the highest number passed to Tag in this file.
    /// </summary>
    public class T_ROWS : Tag
    {
        public static T_ROWS singleton;
        static T_ROWS()
        {
	    singleton = new T_ROWS();
        }
        public T_ROWS() : base(69){}
        public override string ToString() { return "T_ROWS"; }
    }
}

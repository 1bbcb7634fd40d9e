/*
 * Tests the expression emitters in values. Trees are built from Literal tokens, App nodes with
 * Cons argument lists, and special nodes such as SLam, SMat, SPiecewise and SList, then written as
 * MuPad, Mathcad, RL or XML text. Show runs one of the show function values on source text. Emit
 * passes a format singleton and a tree through emitExpression and then emitToString. XML text is
 * parsed under a root that binds the ml prefix to urn:ml, so elements are matched by Ml names.
 */
using System.Linq;
using System.Xml.Linq;
using Mpl.Run;
using Xunit;
using ZalveVik;
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;

public class EmitTests
{
    static object Sym(string name) { return new Literal(new Id(name)); }
    static object Int(int i) { return new Literal(new ITok(i)); }
    static object Tok(object token) { return new Literal(token); }
    /// <summary>
    /// The list is built from the back so items keep their order. No items gives null, the empty
    /// list.
    /// </summary>
    static object List(params object[] items)
    {
        object list = null;
        for (int at = items.Length - 1; at >= 0; at--) list = new Cons(items[at], list);
        return list;
    }
    /// <summary>
    /// Ap takes any head, and Of puts a token literal at the head.
    /// </summary>
    static object Ap(object head, params object[] args) { return new App(head, List(args)); }
    static object Of(object token, params object[] args) { return new App(Tok(token), List(args)); }
    static object I { get { return Tok(TImagUnit.singleton); } }

    /// <summary>
    /// The show value is called with the text through Call_1, and its result is cast to string.
    /// </summary>
    static string Show(object field, string text) { return (string)((Function)field).Call_1<object, object>(text); }
    static string Emit(object format, object tree) { return (string)values.emitToString(values.emitExpression(format, tree)); }
    /// <summary>
    /// The root supplies the ml namespace the emitted elements use. Single then requires exactly
    /// one top element.
    /// </summary>
    static XElement Xml(string text) { return XElement.Parse("<root xmlns:ml=\"urn:ml\">" + text + "</root>").Elements().Single(); }
    static XName Ml(string name) { return XName.Get(name, "urn:ml"); }

    [Theory]
    [InlineData("x^2+3*sin(y)")]
    [InlineData("(a+b)*c")]
    [InlineData("a-(b-c)")]
    [InlineData("-x")]
    [InlineData("x!")]
    [InlineData("f(x,y)")]
    [InlineData("[1,2,3]")]
    [InlineData("a<=b")]
    public void checkRoundtrip_gives_the_MuPad_text_back(string text)
    {
        // A faithful round trip returns null. Changed text raises instead, as the last test shows.
        Assert.Null(values.checkRoundtrip(MuPad.singleton, text));
    }

    [Fact]
    public void showXML_and_showRL_write_x_plus_1()
    {
        // x+1 becomes an apply element whose children hold +, x and 1 in that order. RL writes the
        // same tree in prefix form.
        var root = Xml(Show(values.showXML, "x+1"));
        Assert.Equal(Ml("apply"), root.Name);
        Assert.Equal(new[] { "+", "x", "1" }, root.Elements().Select(e => e.Value));
        Assert.Equal("(+ x 1)", Show(values.showRL, "x+1"));
    }

    [Fact]
    public void showRL_writes_evaluate_at_a_plain_point_with_its_operator()
    {
        // With only a variable after |, the operator is kept. With x=1, the point becomes a let
        // binding.
        Assert.Equal("(| (f x) x)", Show(values.showRL, "f(x)|x"));
        Assert.Equal("(let ((x 1)) (f x))", Show(values.showRL, "f(x)|x=1"));
    }

    [Fact]
    public void mcshowMuPad_writes_Mathcad_text_the_MuPad_dialect_cannot_read()
    {
        // The Mathcad-flavoured show writes "1.+x" unchanged, while the MuPad show refuses the
        // same text and names it in the message.
        Assert.Equal("1.+x", Show(values.mcshowMuPad, "1.+x"));
        var e = Assert.Throws<AppException>(() => Show(values.showMuPad, "1.+x"));
        Assert.Equal("error trying to show 1.+x", e.Message);
    }

    /// <summary>
    /// Builds one tree per form name: f(x) differentiated by x, its limit at x=0, its sum for x
    /// from 1 to n, f(x) at x=1, and a piecewise -x for x&lt;0, otherwise x. It also builds a 2×2
    /// matrix. Any other name gives the square lambda applied to 3.
    /// </summary>
    static object SpecialForm(string form)
    {
        object x = Sym("x"), fx = Ap(Sym("f"), Sym("x"));
        switch (form)
        {
            case "derivative": return Of(T_XDN.singleton, fx, x);
            case "limit": return Of(T_MuLIMIT.singleton, fx, Of(T_EQ.singleton, x, Int(0)));
            case "summation": return Of(T_SUM.singleton, fx, Of(T_EQ.singleton, x, Of(T_RANGE.singleton, Int(1), Sym("n"))));
            case "localDefine": return Of(T_EVAL_AT.singleton, fx, Of(T_EQ.singleton, x, Int(1)));
            case "ifThen": return new SPiecewise(List(new object[] { Of(T_LT.singleton, x, Int(0)), Of(T_UMINUS.singleton, x) }, new object[] { Tok(T_OTHERWISE.singleton), x }));
            // init_array fills column by column, so 1 and 2 form the first column.
            case "matrix": return new SMat(McdRun.values.init_array(2, 2, List(Int(1), Int(2), Int(3), Int(4))));
            default: return Ap(new SLam(List(x), Of(T_POW.singleton, x, Int(2))), Int(3));
        }
    }

    [Theory]
    [InlineData("derivative", "apply")]
    [InlineData("limit", "apply")]
    [InlineData("summation", "apply")]
    [InlineData("localDefine", "program")]
    [InlineData("ifThen", "program")]
    [InlineData("matrix", "matrix")]
    [InlineData("lambda", "apply")]
    public void emitToXML_writes_each_special_form_as_its_element(string form, string root)
    {
        // The root must have the named element type, and an element named after the form must
        // appear at or below it. For example, localDefine appears inside program.
        var xml = Xml((string)values.emitToXML(SpecialForm(form)));
        Assert.Equal(Ml(root), xml.Name);
        Assert.NotEmpty(xml.DescendantsAndSelf(Ml(form)));
    }

    [Fact]
    public void exprSize_counts_the_literals_and_showOutput_names_bad_text()
    {
        // x^2+3 emits the literals +, ^, x, 2 and 3.
        Assert.Equal(5, values.exprSize(Of(T_PLUS.singleton, Of(T_POW.singleton, Sym("x"), Int(2)), Int(3))));
        // Incomplete text raises and quotes the text.
        var e = Assert.Throws<AppException>(() => values.showOutput(MuPad.singleton, "x+"));
        Assert.Equal("error trying to show x+", e.Message);
    }

    [Fact]
    public void derivatives_emit_their_degree_and_the_range_sum_its_bounds()
    {
        // Two x's after f(x) give degree 2. Wrapping f in T_D twice also gives degree 2.
        var twice = Xml((string)values.emitToXML(Of(T_XDN.singleton, Ap(Sym("f"), Sym("x")), Sym("x"), Sym("x"))));
        Assert.Equal("2", twice.Element(Ml("degree")).Value.Trim());
        object dd = Of(T_D.singleton, Of(T_D.singleton, Sym("f")));
        var nested = Xml((string)values.emitToXML(Ap(dd, Sym("x"))));
        Assert.Equal("2", nested.Element(Ml("degree")).Value.Trim());
        var sum = Xml((string)values.emitToXML(SpecialForm("summation")));
        // The bounds element holds 1 and n as two children, and the lambda binds x.
        Assert.Equal(new[] { "1", "n" }, sum.Element(Ml("bounds")).Elements().Select(e => e.Value));
        Assert.Equal("x", sum.Element(Ml("lambda")).Element(Ml("boundVars")).Value.Trim());
    }

    [Fact]
    public void XML_writes_membership_of_an_interval_or_a_set_difference_as_comparisons()
    {
        // x in Dom::Interval([0], 1): the bracketed bound is open.
        object interval = Of(T_INTERVAL.singleton, new SList(List(Int(0))), Int(1));
        var inInterval = Xml((string)values.emitToXML(Of(T_IN.singleton, Sym("x"), interval)));
        // The root apply comes first, then each descendant apply in document order. The open bound
        // 0 becomes op_lt and the closed bound 1 op_leq, joined by and.
        Assert.Equal(new[] { "and", "op_lt", "op_leq" }, inInterval.Descendants(Ml("apply")).Prepend(inInterval).Select(e => e.Elements().First().Value));
        // x in R_ minus {0}
        object difference = Of(T_SETMINUS.singleton, Tok(T_THE_REALS.singleton), Of(T_SET.singleton, Int(0)));
        var inDifference = Xml((string)values.emitToXML(Of(T_IN.singleton, Sym("x"), difference)));
        // Membership of the difference becomes membership of the reals and x ≠ 0, joined by and.
        Assert.Equal(new[] { "and", "in", "op_neq" }, inDifference.Descendants(Ml("apply")).Prepend(inDifference).Select(e => e.Elements().First().Value));
    }

    /// <summary>
    /// Each row pairs a tree with its expected MuPad text. A right-nested minus keeps its
    /// parentheses, but a left-nested one drops them. A right-nested plus drops them too. For
    /// powers, x^(y^z) prints bare and (x^y)^z keeps them.
    /// </summary>
    public static object[][] Precedence = {
        new object[] { Of(T_MULT.singleton, Of(T_PLUS.singleton, Sym("a"), Sym("b")), Sym("c")), "(a+b)*c" },
        new object[] { Of(T_MINUS.singleton, Sym("a"), Of(T_MINUS.singleton, Sym("b"), Sym("c"))), "a-(b-c)" },
        new object[] { Of(T_MINUS.singleton, Of(T_MINUS.singleton, Sym("a"), Sym("b")), Sym("c")), "a-b-c" },
        new object[] { Of(T_PLUS.singleton, Sym("a"), Of(T_PLUS.singleton, Sym("b"), Sym("c"))), "a+b+c" },
        new object[] { Of(T_PLUS.singleton, Sym("a"), Of(T_MULT.singleton, Sym("b"), Sym("c"))), "a+b*c" },
        new object[] { Of(T_UMINUS.singleton, Of(T_PLUS.singleton, Sym("a"), Sym("b"))), "-(a+b)" },
        new object[] { Of(T_FACTORIAL.singleton, Of(T_PLUS.singleton, Sym("a"), Sym("b"))), "(a+b)!" },
        new object[] { Of(T_POW.singleton, Sym("x"), Of(T_POW.singleton, Sym("y"), Sym("z"))), "x^y^z" },
        new object[] { Of(T_POW.singleton, Of(T_POW.singleton, Sym("x"), Sym("y")), Sym("z")), "(x^y)^z" },
    };

    [Theory]
    [MemberData(nameof(Precedence))]
    public void MuPad_output_keeps_only_the_parentheses_precedence_needs(object tree, string text)
    {
        Assert.Equal(text, Emit(MuPad.singleton, tree));
    }

    [Fact]
    public void XML_output_marks_parentheses_except_under_division()
    {
        object sum = Of(T_PLUS.singleton, Sym("b"), Sym("c"));
        // Grouping in XML is a parens element: a product over a sum has exactly one.
        var product = Xml(Emit(XML.singleton, Of(T_MULT.singleton, Sym("a"), sum)));
        Assert.Single(product.Elements(Ml("parens")));
        // Under division the fraction itself groups the operands, so no parens element appears.
        var quotient = Xml(Emit(XML.singleton, Of(T_DIVIDE.singleton, Sym("a"), sum)));
        Assert.Empty(quotient.Elements(Ml("parens")));
    }

    [Theory]
    [InlineData("1+2i", "1", "2")]
    [InlineData("1-2i", "1", "-2")]
    [InlineData("2i+1", "1", "2")]
    [InlineData("i2", null, "2")]
    public void XML_writes_complex_literals_as_real_and_imaginary_parts(string form, string re, string im)
    {
        // The imaginary term is 2·i, or i·2 in the "i2" case. 1+2i gives real 1 and imaginary 2,
        // and 1-2i gives imaginary -2. With the term first, 2i+1 still gives real 1.
        object two = Int(2), imag = form == "i2" ? Of(T_MULT.singleton, I, two) : Of(T_MULT.singleton, two, I);
        object tree = form == "1+2i" ? Of(T_PLUS.singleton, Int(1), imag)
            : form == "1-2i" ? Of(T_MINUS.singleton, Int(1), imag)
            : form == "2i+1" ? Of(T_PLUS.singleton, imag, Int(1)) : imag;
        var xml = Xml((string)values.emitToXML(tree));
        Assert.Equal(Ml("complex"), xml.Name);
        // A bare imaginary term has no real element, so ?. yields null there.
        Assert.Equal(re, xml.Element(Ml("real"))?.Value);
        Assert.Equal(im, xml.Element(Ml("imag")).Value);
    }

    [Fact]
    public void A_lambda_is_a_proc_in_MuPad_and_a_lambda_in_RL_but_no_Mathcad_text()
    {
        object lambda = new SLam(List(Sym("x")), Of(T_POW.singleton, Sym("x"), Int(2)));
        // MuPad writes the lambda as a proc and RL as a lambda form, while Mathcad output raises.
        Assert.Equal("proc(x) begin x^2 end_proc", Emit(MuPad.singleton, lambda));
        Assert.Equal("(lambda (x)(^ x 2))", Emit(RL.singleton, lambda));
        Assert.Throws<AppException>(() => Emit(Mathcad.singleton, lambda));
    }

    /// <summary>
    /// Each row is a tree, the target format and the message expected from its AppException. For
    /// example, applying a matrix head raises "must be function".
    /// </summary>
    public static object[][] Unwritable = {
        new object[] { new Seq(List(Sym("a"))), MuPad.singleton, "pattern match exception" },
        new object[] { new SVec(Sym("f"), List(Sym("a"))), MuPad.singleton, "pattern match exception" },
        new object[] { Tok(new Op(38)), MuPad.singleton, "emission failure" },
        new object[] { new App(new SMat(new Mcd.MatVal(1, 1)), List(Sym("a"))), MuPad.singleton, "must be function" },
        new object[] { Ap(Sym("f"), new Seq(List(Sym("a")))), RL.singleton, "pattern match exception" },
    };

    [Theory]
    [MemberData(nameof(Unwritable))]
    public void emitExpr_refuses_what_the_target_cannot_write(object tree, object format, string message)
    {
        var e = Assert.Throws<AppException>(() => Emit(format, tree));
        Assert.Equal(message, e.Message);
    }

    [Fact]
    public void checkRoundtrip_reports_text_that_comes_back_changed()
    {
        // The message quotes both the given text and what it came back as: the spaces around the
        // minus are gone.
        var e = Assert.Throws<AppException>(() => values.checkRoundtrip(MuPad.singleton, "a - b"));
        Assert.Equal("roundtrip error: a - b roundtripped to a-b", e.Message);
    }
}

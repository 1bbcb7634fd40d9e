/*
 * Turns expression text into trees of App, Literal, SList, SLam and SMat nodes through the
 * parseMuPad and parseMathcad Function fields. Trees are checked either by walking their operands
 * or by comparing their ToString form. The cases cover operator binding, calls, sets, subscripts
 * rewritten around mc_ORIGIN, procs, literal kinds, and the AppException messages for bad text.
 * The last tests check that checkParser reports mismatches and that add folds a negated integer.
 */
using Mpl.Run;
using Xunit;
using ZalveVik;
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;

// Text to tree through the entry fields the host reads.
public class ParseTests
{
    /// <summary>
    /// Each parser is a Function value invoked with the text as its single argument.
    /// </summary>
    static object MuPad(string text) { return ((Function)values.parseMuPad).Call_1<object, object>(text); }
    static object Mathcad(string text) { return ((Function)values.parseMathcad).Call_1<object, object>(text); }

    /// <summary>
    /// Asserts that the node is an App headed by a Literal holding the very token singleton given,
    /// compared by reference, and returns the node's arguments as an array.
    /// </summary>
    static object[] Operands(object app, object token)
    {
        var a = Assert.IsType<App>(app);
        Assert.Same(token, Assert.IsType<Literal>(a.Field1).Field1);
        return System.Linq.Enumerable.ToArray(McdRun.values.Items(a.Field2));
    }

    [Fact]
    public void parseMuPad_builds_the_operator_tree()
    {
        // Plus sits at the root with the power and the product as its operands, which shows that
        // both ^ and * bind tighter than +.
        var sum = Operands(MuPad("x^2+3*sin(y)"), T_PLUS.singleton);
        var pow = Operands(sum[0], T_POW.singleton);
        Assert.Equal("x", ((Id)((Literal)pow[0]).Field1).Field1);
        Assert.Equal(2, ((ITok)((Literal)pow[1]).Field1).Field1);
        var product = Operands(sum[1], T_MULT.singleton);
        Assert.Equal(3, ((ITok)((Literal)product[0]).Field1).Field1);
        var call = Assert.IsType<App>(product[1]);
        Assert.Equal("sin", ((Id)((Literal)call.Field1).Field1).Field1);
        // The single argument of sin is compared through its printed form.
        Assert.Equal("(Literal (Id y))", Assert.Single(McdRun.values.Items(call.Field2)).ToString());
    }

    [Fact]
    public void parseMathcad_reads_a_trailing_dot_float_that_MuPad_refuses()
    {
        // Mathcad keeps the float's source text "1." as it is, while the MuPad parser raises
        // bad_syntax for the same input.
        Assert.Equal("1.", ((Float)Assert.IsType<Literal>(Mathcad("1.")).Field1).Field1);
        Assert.Equal("bad_syntax", Assert.Throws<AppException>(() => MuPad("1.")).Message);
    }

    /// <summary>
    /// Subtraction groups to the left and ^ groups to the right, and unary minus binds looser than
    /// ^. "not" binds tighter than "and", and "not a &lt; b" folds into a single T_GTEQ comparison
    /// instead of keeping a T_NOT node.
    /// </summary>
    [Theory]
    // binding power and associativity
    [InlineData("a-b-c", "(App (Literal T_MINUS) [(App (Literal T_MINUS) [(Literal (Id a)); (Literal (Id b))]); (Literal (Id c))])")]
    [InlineData("a+b*c", "(App (Literal T_PLUS) [(Literal (Id a)); (App (Literal T_MULT) [(Literal (Id b)); (Literal (Id c))])])")]
    [InlineData("2^3^4", "(App (Literal T_POW) [(Literal (ITok 2)); (App (Literal T_POW) [(Literal (ITok 3)); (Literal (ITok 4))])])")]
    // prefix and postfix operators
    [InlineData("-x^2", "(App (Literal T_UMINUS) [(App (Literal T_POW) [(Literal (Id x)); (Literal (ITok 2))])])")]
    [InlineData("not a and b", "(App (Literal T_AND) [(App (Literal T_NOT) [(Literal (Id a))]); (Literal (Id b))])")]
    [InlineData("not a < b", "(App (Literal T_GTEQ) [(Literal (Id a)); (Literal (Id b))])")]
    [InlineData("n!+1", "(App (Literal T_PLUS) [(App (Literal T_FACTORIAL) [(Literal (Id n))]); (Literal (ITok 1))])")]
    // operators of several characters, and word operators
    [InlineData("a<=b", "(App (Literal T_LTEQ) [(Literal (Id a)); (Literal (Id b))])")]
    [InlineData("a<>b", "(App (Literal T_NEQ) [(Literal (Id a)); (Literal (Id b))])")]
    [InlineData("a<=>b", "(App (Literal T_ZEQUIV) [(Literal (Id a)); (Literal (Id b))])")]
    [InlineData("1..n", "(App (Literal T_RANGE) [(Literal (ITok 1)); (Literal (Id n))])")]
    [InlineData("x mod 2", "(App (Literal T_MOD_REM) [(Literal (Id x)); (Literal (ITok 2))])")]
    public void operators_bind_and_associate_as_the_tables_say(string text, string tree)
    {
        Assert.Equal(tree, MuPad(text).ToString());
    }

    /// <summary>
    /// Subscripts are rewritten so that each index i becomes mc_ORIGIN + i + -1, with mc_ORIGIN
    /// appended as the last argument; a range subscript becomes T_MUSUBMATRIX with trailing 1, 1. A
    /// proc that carries "name" reduces to just its name, and arcsin and PI are renamed to asin and
    /// π.
    /// </summary>
    [Theory]
    [InlineData("f(a,b,c)", "(App (Literal (Id f)) [(Literal (Id a)); (Literal (Id b)); (Literal (Id c))])")]
    [InlineData("[1,x]", "(SList [(Literal (ITok 1)); (Literal (Id x))])")]
    [InlineData("{1,x}", "(App (Literal T_SET) [(Literal (ITok 1)); (Literal (Id x))])")]
    [InlineData("a[i,j]", "(App (Literal T_SUB2) [(Literal (Id a)); (App (Literal T_PLUS) [(App (Literal T_PLUS) [(Literal (Id mc_ORIGIN)); (Literal (Id i))]); (Literal (ITok -1))]); (App (Literal T_PLUS) [(App (Literal T_PLUS) [(Literal (Id mc_ORIGIN)); (Literal (Id j))]); (Literal (ITok -1))]); (Literal (Id mc_ORIGIN))])")]
    [InlineData("a[2..3]", "(App (Literal T_MUSUBMATRIX) [(Literal (Id a)); (Literal (ITok 2)); (Literal (ITok 3)); (Literal (ITok 1)); (Literal (ITok 1))])")]
    [InlineData("proc(x, y) begin x; y end_proc", "(SLam [(Literal (Id x)); (Literal (Id y))] (Progn [(Literal (Id x)); (Literal (Id y))]))")]
    [InlineData("proc(x) name f_1; begin proc(y) begin y end_proc; x end_proc", "(Literal (Id f_1))")]
    [InlineData("matrix([[1,2],[3,4]])", "(SMat [(Literal (ITok 1)), (Literal (ITok 2)); (Literal (ITok 3)), (Literal (ITok 4))])")]
    [InlineData("arcsin(PI)", "(App (Literal (Id asin)) [(Literal (Id π))])")]
    public void calls_lists_sets_subscripts_procs_and_matrices(string text, string tree)
    {
        Assert.Equal(tree, MuPad(text).ToString());
    }

    /// <summary>
    /// A literal index 1 folds straight to mc_ORIGIN instead of the mc_ORIGIN + i + -1 sum used for
    /// names, so T_SUB1 carries mc_ORIGIN twice.
    /// </summary>
    [Fact]
    public void subscript_one_is_the_origin()
    {
        // predecessor: MuPad's first element a[1] is a[mc_ORIGIN].
        Assert.Equal("(App (Literal T_SUB1) [(Literal (Id a)); (Literal (Id mc_ORIGIN)); (Literal (Id mc_ORIGIN))])", MuPad("a[1]").ToString());
    }

    /// <summary>
    /// 2147483647 is int.MaxValue and stays an ITok, while one more becomes a BigITok. Floats keep
    /// their source text, string quotes are stripped, and the escaped name x__002ey comes back as
    /// x.y.
    /// </summary>
    [Theory]
    // jv: only numbers past the int range become BigITok.
    [InlineData("19", "(Literal (ITok 19))")]
    [InlineData("2147483647", "(Literal (ITok 2147483647))")]
    [InlineData("2147483648", "(Literal (BigITok 2147483648))")]
    [InlineData("1.5e-3", "(Literal (Float 1.5e-3))")]
    [InlineData("\"a b\"", "(Literal (STok a b))")]
    [InlineData("x__002ey", "(Literal (Id x.y))")]
    public void numbers_strings_and_names(string text, string tree)
    {
        Assert.Equal(tree, MuPad(text).ToString());
    }

    /// <summary>
    /// Unbalanced text and a proc without begin give the generic bad_syntax message, while
    /// malformed hold and xproc1 calls each have a message of their own.
    /// </summary>
    [Theory]
    [InlineData("x+", "bad_syntax")]
    [InlineData("f(x", "bad_syntax")]
    [InlineData("\"open", "bad_syntax")]
    [InlineData("proc(x) x end_proc", "bad_syntax")]
    [InlineData("hold(a,b)", "efisymbolicsparser: ill-formed hold")]
    [InlineData("xproc1(x)", "efisymbolicsparser: ill-formed xproc1")]
    public void bad_text_raises_an_application_error(string text, string message)
    {
        Assert.Equal(message, Assert.Throws<AppException>(() => MuPad(text)).Message);
    }

    [Fact]
    public void checkParser_passes_a_match_and_reports_a_mismatch()
    {
        // A matching tree makes checkParser return null; the spaces in "x + 1" do not affect the
        // tree.
        Assert.Null(values.checkParser("x+1", MuPad("x + 1")));
        var e = Assert.Throws<AppException>(() => values.checkParser("x-1", MuPad("x+1")));
        // When the text parses but gives a different tree, the message starts with "parse error
        // parsing" and then shows the expected tree; text that fails to parse gets the shorter
        // "error parsing" form.
        Assert.StartsWith("parse error parsing x-1; expected: (App (Literal T_PLUS)", e.Message);
        e = Assert.Throws<AppException>(() => values.checkParser("x-", MuPad("x")));
        Assert.Equal("error parsing x-; expected (Literal (Id x))", e.Message);
    }

    [Fact]
    public void add_keeps_the_minus_of_a_negated_integer()
    {
        // numsimp: -(3) + 1 is -2.
        var negated = new App(new Literal(T_UMINUS.singleton), new Cons(new Literal(new ITok(3)), null));
        // add folds -(3) + 1 into the single literal -2 instead of building a T_PLUS node.
        Assert.Equal("(Literal (ITok -2))", values.add(negated, new Literal(new ITok(1))).ToString());
    }
}

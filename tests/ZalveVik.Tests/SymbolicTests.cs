/*
 * Tests how symbolic values are built, printed, converted and evaluated. The sym_op_* builders
 * head App nodes with operator tokens, and the emitters print MuPad infix text or a prefix form.
 * Other tests cover masks, keyword wrappers, NumVal-to-symbolic conversion, growing and updating
 * symbolic matrices, and evaluation through symeval, to_numeric, maybe_to_numeric and pse. The
 * helpers wrap ints with i4_to_symbolic and unpack heads, arguments and integer cells so that
 * assertions compare plain values.
 */
using System.Linq;
using Mcd;
using Mpl.Run;
using Xunit;
using ZalveVik;

public class SymbolicTests
{
    static object I4(int i) { return values.i4_to_symbolic(i); }
    static object List(params object[] items) { return McdRun.values.FromItems(items); }
    /// <summary>
    /// Wraps the head in a Literal and the arguments in a list, the same shape the parsers produce.
    /// </summary>
    static object App(object head, params object[] args) { return new App(new Literal(head), List(args)); }
    /// <summary>A symbolic matrix from integer cells given column by column.</summary>
    static SMat Mat(int rows, int cols, params int[] cells) { return new SMat(McdRun.values.init_array(rows, cols, List(cells.Select(I4).ToArray()))); }
    static MatVal Cells(object m) { return (MatVal)((SMat)m).Field1; }
    /// <summary>
    /// Works only on a Literal holding an ITok; any other cell throws InvalidCastException.
    /// </summary>
    static object Int(object literal) { return ((ITok)((Literal)literal).Field1).Field1; }
    static object Head(object app) { return ((Literal)((App)app).Field1).Field1; }
    static object Arg(object app, int i) { return McdRun.values.Items(((App)app).Field2).ElementAt(i); }
    /// <summary>
    /// Goes through to_numeric, so it also accepts evaluated or converted symbolic numbers, not
    /// only integer literals.
    /// </summary>
    static double Num(object x) { return ((NumVal)values.to_numeric(x)).Real; }
    static Function F(object field) { return (Function)field; }
    /// <summary>
    /// Emits with the MuPad singleton emitter and then flattens the output to a string.
    /// </summary>
    static string MuPadText(object x) { return (string)values.emitToString(values.emitExpression(MuPad.singleton, x)); }

    // ---- symbolic values built for a worksheet ----

    [Fact]
    public void sym_op_add_names_x_and_2_under_plus()
    {
        // One sum is printed both ways: in prefix form through emitToRL and as MuPad infix text.
        object sum = values.sym_op_add(values.make_sym("x"), I4(2));
        Assert.Same(T_PLUS.singleton, Head(sum));
        Assert.Equal("(+ x 2)", values.emitToRL(sum));
        Assert.Equal("x+2", MuPadText(sum));
    }

    [Fact]
    public void sym_operators_put_their_own_heads()
    {
        object x = values.make_sym("x");
        Assert.Same(T_MINUS.singleton, Head(values.sym_op_sub(x, I4(1))));
        Assert.Same(T_MULT.singleton, Head(values.sym_op_mult(x, I4(1))));
        Assert.Same(T_DIVIDE.singleton, Head(values.sym_op_div(x, I4(1))));
        Assert.Same(T_POW.singleton, Head(values.sym_op_power(x, I4(2))));
        // sym_op_sqr prints as sqrt(x), and parsing "sqrt(x)" gives back a T_SQR head, so the two
        // directions agree.
        Assert.Equal("sqrt(x)", MuPadText(values.sym_op_sqr(x)));
        Assert.Same(T_SQR.singleton, Head(values.parseMuPadString("sqrt(x)")));
        Assert.Same(T_RANGE2.singleton, Head(F(values.sym_op_range2_i).Call_2<object, object, object>(I4(1), I4(5))));
    }

    [Fact]
    public void engine_text_of_strings_percent_and_no_value()
    {
        // The embedded quotes come out escaped with a backslash inside the quoted MuPad string.
        Assert.Equal("\"say \\\"hi\\\"\"", MuPadText(values.make_sym_string("say \"hi\"")));
        Assert.Equal("1/100", MuPadText(values.sym_mc__25_));
        Assert.Equal("null()", MuPadText(values.sym_no_value_));
    }

    [Fact]
    public void make_mask_with_mc_ALL_inverts_is_masked()
    {
        // A non-null result means the name is masked. A plain list masks only the names it holds,
        // a leading mc_ALL inverts the test, and a null list masks nothing.
        object mask = values.make_mask(List("a"));
        object inverted = values.make_mask(List("mc_ALL", "a"));
        Assert.NotNull(values.is_masked(mask, "a"));
        Assert.Null(values.is_masked(mask, "b"));
        Assert.Null(values.is_masked(inverted, "a"));
        Assert.NotNull(values.is_masked(inverted, "b"));
        Assert.Null(values.is_masked(values.make_mask(null), "a"));
    }

    [Fact]
    public void make_sym_apply_key_nests_keys_innermost_first()
    {
        object x = values.make_sym("x");
        // Keys are applied in list order, so simplify, the last key, ends up outermost. Each key
        // becomes an App headed by Id keyword_<name>, whose first argument is the inner expression
        // and whose later arguments are the key's own.
        object keyed = values.make_sym_apply_key(x, List(new KeyExpr("float", List(I4(5))), new KeyExpr("simplify", null)));
        Assert.Equal("keyword_simplify", ((Id)Head(keyed)).Field1);
        object inner = Arg(keyed, 0);
        Assert.Equal("keyword_float", ((Id)Head(inner)).Field1);
        Assert.Same(x, Arg(inner, 0));
        Assert.Equal(5, Int(Arg(inner, 1)));
    }

    [Theory]
    [InlineData(3, 2, true)]
    [InlineData(2, 2, false)]
    public void symbolic_as_bool_works_out_the_value(int a, int b, bool expected)
    {
        // The difference is worked out before the test: 3 - 2 = 1 gives a non-null result, while 2
        // - 2 = 0 gives null.
        Assert.Equal(expected, values.symbolic_as_bool(values.sym_op_sub(I4(a), I4(b))) != null);
    }

    [Fact]
    public void symbolic_as_bool_of_a_symbol_must_be_scalar()
    {
        // A free symbol has no numeric value to test, so the call raises an error instead of
        // returning null.
        var e = Assert.Throws<AppException>(() => values.symbolic_as_bool(values.make_sym("x")));
        Assert.Equal("must be scalar", e.Message);
    }

    [Theory]
    [InlineData(3.0)]
    [InlineData(-2.5)]
    [InlineData(1.25e-7)]
    public void to_symbolic_reads_back_a_number(double x)
    {
        // The cases are a round trip through the sym Function and back through to_numeric,
        // covering a negative value and a small exponent.
        Assert.Equal(x, Num(F(values.sym).Call_1<object, object>(new NumVal(x))));
    }

    [Fact]
    public void to_symbolic_reads_back_a_matrix()
    {
        var m = McdRun.values.init_array(2, 2, List(new NumVal(1), new NumVal(-2), new NumVal(3.5), new NumVal(4)));
        // Cells keep their column-major order after conversion.
        var sm = Cells(values.to_symbolic(m));
        Assert.Equal(new[] { 1, -2, 3.5, 4 }, sm.PackObjects().Select(Num));
        // A complex value is emitted as a + b*I.
        Assert.Equal("1-2*I", MuPadText(values.to_symbolic(new NumVal(1, -2))));
    }

    [Fact]
    public void make_sym_cast_and_make_sym_imag_build_products()
    {
        // The value is multiplied by an Id of the unit name, which sits at argument index 1; a
        // complex value is put in parentheses first.
        object cast = values.make_sym_cast(new NumVal(3), "m");
        Assert.Same(T_MULT.singleton, Head(cast));
        Assert.Equal("m", ((Id)((Literal)Arg(cast, 1)).Field1).Field1);
        Assert.Equal("(1+2*I)*m", MuPadText(values.make_sym_cast(new NumVal(1, 2), "m")));
        // make_sym_imag turns the text "2" into the product of 2 and the imaginary unit, and
        // make_sym_real parses "2.5" as a real number.
        object imag = F(values.make_sym_imag).Call_1<object, object>("2");
        Assert.Equal(2, Int(Arg(imag, 0)));
        Assert.IsType<TImagUnit>(((Literal)Arg(imag, 1)).Field1);
        Assert.Equal(2.5, Num(F(values.make_sym_real).Call_1<object, object>("2.5")));
    }

    // ---- symbolic matrices and subscripts ----

    [Fact]
    public void mz_grows_a_2x2_matrix_to_4x3_with_zero_cells()
    {
        // The indices 3 and 2 are zero-based, so placing 9 at row 3, column 2 grows the matrix to
        // 4×3. Packed column by column the result is 1, 2, 0, 0 | 3, 4, 0, 0 | 0, 0, 0, 9.
        var m = Cells(values.mz(Mat(2, 2, 1, 2, 3, 4), I4(3), I4(2), I4(9)));
        Assert.Equal(4, m.Rows);
        Assert.Equal(3, m.Cols);
        Assert.Equal(new object[] { 1, 2, 0, 0, 3, 4, 0, 0, 0, 0, 0, 9 }, m.PackObjects().Select(Int));
    }

    [Fact]
    public void sym_upd_matcol_sets_a_column_and_pads_with_zero()
    {
        // Column index 2 adds a third column, and the 3-row vector raises the row count to 3, so
        // the old columns are padded with 0: 1, 2, 0 | 3, 4, 0 | 7, 8, 9.
        var m = Cells(values.sym_upd_matcol(Mat(2, 2, 1, 2, 3, 4), I4(2), Mat(3, 1, 7, 8, 9)));
        Assert.Equal(new object[] { 1, 2, 0, 3, 4, 0, 7, 8, 9 }, m.PackObjects().Select(Int));
        // A scalar target does not keep its 5; column 1 receives 6 and column 0 is filled with 0.
        var scalar = Cells(values.sym_upd_matcol(I4(5), I4(1), I4(6)));
        Assert.Equal(new object[] { 0, 6 }, scalar.PackObjects().Select(Int));
    }

    [Fact]
    public void na_on_a_non_matrix_starts_from_an_empty_column()
    {
        // Writing 9 at row 2 of a non-matrix gives a 3×1 column, 0, 0, 9.
        var m = Cells(values.na(values.make_sym("v"), I4(2), I4(9)));
        Assert.Equal(1, m.Cols);
        Assert.Equal(new object[] { 0, 0, 9 }, m.PackObjects().Select(Int));
    }

    [Theory]
    [InlineData(3, 1, 1)]
    [InlineData(1, 3, 0)]
    public void sym_is_vector_wants_one_column(int rows, int cols, int expected)
    {
        // A 3×1 matrix gives 1 and a 1×3 matrix gives 0, so only a single column counts as a
        // vector.
        Assert.Equal(expected, Int(values.sym_is_vector(Mat(rows, cols, 1, 2, 3))));
    }

    [Fact]
    public void make_sym_matrix_fills_a_list_column_by_column()
    {
        // The six items fill the 2×3 matrix column by column, so cell [0, 2] is the fifth item, 5;
        // an argument that is not a list raises a pattern-match error.
        var m = Cells(values.make_sym_matrix(I4(2), I4(3), new SList(List(I4(1), I4(2), I4(3), I4(4), I4(5), I4(6)))));
        Assert.Equal(2, m.Rows);
        Assert.Equal(5, Int(m.Cells[0, 2]));
        var e = Assert.Throws<AppException>(() => values.make_sym_matrix(I4(2), I4(3), I4(1)));
        Assert.Equal("pattern match exception", e.Message);
    }

    [Fact]
    public void sym_realloc_cuts_or_grows_to_the_last_indices()
    {
        // The last indices (1, 0) keep rows 0 and 1 of column 0, which gives 1, 2. The scalar
        // grows to 3×1 filled with zeros, and its 5 is dropped.
        var cut = Cells(values.sym_realloc(Mat(3, 3, 1, 2, 3, 4, 5, 6, 7, 8, 9), 1, 0));
        Assert.Equal(new object[] { 1, 2 }, cut.PackObjects().Select(Int));
        var grown = Cells(values.sym_realloc(I4(5), 2, 0));
        Assert.Equal(new object[] { 0, 0, 0 }, grown.PackObjects().Select(Int));
    }

    [Fact]
    public void sym_vec_maps_cells_and_refuses_unequal_sizes()
    {
        // Fn receives the argument list, so head takes the single cell, which is then negated as 0
        // - x.
        var negate = new Fn(new System.Func<object, object>(args => values.sym_op_sub(I4(0), McdRun.values.head(args))), 1);
        var m = Cells(values.sym_vec(negate, List(Mat(2, 1, 1, 2))));
        // Cell [1, 0] is the App 0 - 2, and its argument at index 1 is the original 2.
        Assert.Equal(2, Int(Arg(m.Cells[1, 0], 1)));
        var e = Assert.Throws<AppException>(() => values.sym_vec(negate, List(Mat(2, 1, 1, 2), Mat(3, 1, 1, 2, 3))));
        Assert.Equal("unequal vector dimensions", e.Message);
    }

    // ---- evaluation through the engine, numbers from symbols ----

    [Theory]
    [InlineData("2*3+1", 7)]
    [InlineData("-(2^3)/4+0.5", -1.5)]
    [InlineData("2^3^2-(1-4)*2", 518)]
    public void maybe_to_numeric_with_eval_works_out_arithmetic(string text, double expected)
    {
        // The result is a Just holding a NumVal. Because ^ groups to the right, 2^3^2 = 2^9 = 512,
        // and 512 + 6 = 518; -(8)/4 + 0.5 = -1.5.
        var r = (McdRun.Just)values.maybe_to_numeric_with_eval(values.parseMuPadString(text));
        Assert.Equal(expected, ((NumVal)r.Field1).Real);
    }

    [Fact]
    public void to_numeric_of_a_symbol_must_be_scalar()
    {
        var e = Assert.Throws<AppException>(() => values.to_numeric(values.make_sym("x")));
        Assert.Equal("must be scalar", e.Message);
        // The maybe_ variants give null for an expression with a free symbol instead of throwing.
        Assert.Null(values.maybe_to_numeric_with_eval(values.parseMuPadString("x+1")));
        Assert.Null(values.maybe_to_numeric(values.parseMuPadString("-x")));
    }

    [Fact]
    public void symeval_of_a_range_keeps_its_head()
    {
        // symeval evaluates the endpoints, so 1+1 becomes 2, while the T_RANGE2 head stays.
        object range = values.symeval(values.sym_op_range2(values.sym_op_add(I4(1), I4(1)), I4(5)));
        Assert.Same(T_RANGE2.singleton, Head(range));
        Assert.Equal(2, Num(Arg(range, 0)));
        // to_numeric turns the range into an Mpl.Range whose third field is the end, 5.
        var numeric = (Mpl.Range)values.to_numeric(range);
        Assert.Equal(5, ((NumVal)numeric.Field3).Real);
        var loop = (Mpl.Range)values.sym_forRange2(Arg(range, 0), I4(5));
        // The loop range over 2..5 holds the fields 2, 3 and 5.
        Assert.Equal(new[] { 2.0, 3, 5 }, new[] { loop.Field1, loop.Field2, loop.Field3 }.Select(n => ((NumVal)n).Real));
    }

    [Fact]
    public void symeval_of_a_matrix_evaluates_cell_by_cell()
    {
        var m = new SMat(McdRun.values.init_array(2, 1, List(values.sym_op_mult(I4(2), I4(4)), values.make_sym("x"))));
        // Each cell is evaluated on its own: 2*4 becomes 8, and the free x becomes an SRaw holding
        // the text "x".
        var cells = Cells(values.symeval(m));
        Assert.Equal(8, Num(cells.Cells[0, 0]));
        Assert.Equal("x", ((SRaw)cells.Cells[1, 0]).Field1);
    }

    [Fact]
    public void pse_reads_rows_cols_and_indexes_through_get_subs()
    {
        var m = Mat(2, 3, 1, 2, 3, 4, 5, 6);
        // The last argument of T_SUB1, T_SUB2 and T_MATCOL is the origin. Cells are column-major
        // (1, 2 | 3, 4 | 5, 6), so [2, 2+1] at origin 1 is 6, linear index 3 is 3, and column 2 at
        // origin 0 is 5, 6.
        Assert.Equal(2, Int(values.pse(App(T_ROWS.singleton, m))));
        Assert.Equal(3, Int(values.pse(App(T_COLS.singleton, m))));
        Assert.Equal(6, Int(values.pse(App(T_SUB2.singleton, m, I4(2), values.sym_op_add(I4(2), I4(1)), I4(1)))));
        Assert.Equal(3, Int(values.pse(App(T_SUB1.singleton, m, I4(3), I4(1)))));
        Assert.Equal(new object[] { 5, 6 }, Cells(values.pse(App(T_MATCOL.singleton, m, I4(2), I4(0)))).PackObjects().Select(Int));
        object symbolic = App(T_SUB1.singleton, m, values.make_sym("k"), I4(1));
        // With an index that does not evaluate to a number, pse returns the very same node
        // unchanged.
        Assert.Same(symbolic, values.pse(symbolic));
    }
}

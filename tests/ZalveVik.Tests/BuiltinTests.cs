/*
 * Checks the worksheet builtins reached through values, using host numbers and column vectors:
 * coordinate conversions, string functions, type tests, logic and comparisons, rounding, range
 * sums and derivatives, scaled unit pairs and constants. The helpers build every input. N wraps a
 * double, V makes a real column vector, and F1 lifts a double function to a one-argument Fn. Near
 * and Raises check the results. Error positions count the worksheet arguments from 1, so a leading
 * origin argument is not counted, and 0 marks an argument-count error.
 */
using System;
using System.Linq;
using Mcd;
using Mpl.Run;
using Xunit;
using ZalveVik;

public class BuiltinTests
{
    /// <summary>
    /// R casts the result to NumVal and reads only its real part, so it ignores any imaginary part.
    /// </summary>
    static NumVal N(double x) { return new NumVal(x); }
    static double R(object v) { return ((NumVal)v).Real; }
    /// <summary>
    /// The doubles become a list through FromItems, and rvec turns each item into a NumVal in a
    /// size-by-1 matrix. For example, V(1, 2, 3) is a 3×1 column.
    /// </summary>
    static MatVal V(params double[] xs) { return (MatVal)McdRun.values.rvec(McdRun.values.FromItems(xs.Select(x => (object)x))); }
    /// <summary>
    /// The argument's real part is passed to f and the answer is wrapped again. With arity 1, a
    /// single Apply argument invokes the delegate directly, without partial application.
    /// </summary>
    static Function F1(Func<double, double> f) { return new Fn(new Func<object, object>(x => N(f(R(x)))), 1); }
    /// <summary>
    /// Compares a matrix result with the expected reals. The lengths must match first, then each
    /// cell is compared after xUnit rounds both sides to digits decimal places (9 by default).
    /// </summary>
    static void Near(double[] expected, object actual, int digits = 9)
    {
        var got = ((MatVal)actual).PackObjects().Select(R).ToArray();
        Assert.Equal(expected.Length, got.Length);
        for (int i = 0; i < got.Length; i++) Assert.Equal(expected[i], got[i], digits);
    }
    static void Raises(string message, uint position, Func<object> f)
    {
        var e = Assert.Throws<AppException>(f);
        // Message and position are compared as one tuple, so a failure shows both values.
        Assert.Equal((message, position), (e.Message, e.Position));
    }

    [Fact]
    public void coordinate_conversions_round_trip()
    {
        // The point (3, 4) has radius 5, which is the vector's first cell at index 0.
        var pol = values.mc_xy2pol(N(3), N(4));
        Assert.Equal(5, R(((MatVal)pol).mcd_get_1(0)), 12);
        // The polar vector goes back with the second argument left out as null and gives (3, 4)
        // again.
        Near(new[] { 3.0, 4.0 }, values.mc_pol2xy(pol, null));
        // A negative angle is moved up by a full turn.
        Near(new[] { Math.Sqrt(2), 1.25 * Math.PI }, values.mc_xy2pol(N(-1), N(-1)));
        var p = V(1, 2, 3);
        // cyl2xyz and sph2xyz are function values called through Apply with a vector and two
        // nulls. xyz2sph also takes the point as three scalars.
        Near(new[] { 1.0, 2, 3 }, ((Function)values.cyl2xyz).Apply(values.mc_xyz2cyl(p, null, null), null, null));
        Near(new[] { 1.0, 2, 3 }, ((Function)values.sph2xyz).Apply(values.mc_xyz2sph(N(1), N(2), N(3)), null, null));
        // A 3-cell vector where a 2-cell one is needed raises against argument 1.
        Raises("must be a 2 element vector", 1, () => values.mc_xy2pol(p, null));
        Raises("must be a 3 element vector", 1, () => values.mc_xyz2cyl(V(1, 2), null, null));
        // A null third scalar is an argument-count error at position 0. The tab-separated message
        // carries 3 and 2, the counts expected and given.
        Raises("too_few_arguments\t3\t2", 0, () => values.mc_cyl2xyz(N(1), N(2), null));
    }

    [Fact]
    public void string_functions()
    {
        // The leading 0 is the origin. From index 1, three characters of "hello" give "ell".
        Assert.Equal("ell", values.mc_substr(0, "hello", N(1), N(3)));
        // A length past the end is cut short: from index 2, length 10 gives "llo".
        Assert.Equal("llo", values.mc_substr(0, "hello", N(2), N(10)));
        // The first "l" from index 0 is at index 2. A missing substring gives -1.
        Assert.Equal(2.0, R(values.mc_search(0, "hello", "l", N(0))));
        Assert.Equal(-1.0, R(values.mc_search(0, "hello", "z", N(0))));
        Assert.Equal("abc", values.mc_concat(new[] { "a", "bc" }));
        Assert.Equal(5.0, R(values.mc_strlen("hello")));
        Assert.Equal("2.5", values.mc_num2str(N(2.5)));
        Assert.Equal("boom", Assert.Throws<AppException>(() => values.mc_error("boom")).Message);
    }

    [Fact]
    public void bad_arguments_raise_against_their_position()
    {
        // A negative length raises against argument 3, and a start of 6 in the 5-character "hello"
        // raises against argument 2.
        Raises("must be non-negative", 3, () => values.mc_substr(0, "hello", N(1), N(-1)));
        Raises("index out of bounds", 2, () => values.mc_substr(0, "hello", N(6), N(1)));
        Raises("index out of bounds", 3, () => values.mc_search(0, "hello", "l", N(9)));
        // Within mc_concat's array, positions count elements from 1, so the number in the second
        // slot raises against position 2.
        Raises("must be string", 2, () => values.mc_concat(new object[] { "a", N(1), "b" }));
    }

    [Fact]
    public void type_tests()
    {
        // A complex value with a NaN imaginary part counts as NaN.
        var nan = new NumVal(1, double.NaN);
        var results = new[] {
            values.mc_IsString("a"), values.mc_IsArray(V(1)), values.mc_IsNaN(nan), values.mc_IsScalar(N(1)),
            values.op_element_of_Z(N(3)), values.op_element_of_R(N(2.5)), values.op_element_of_C(new NumVal(1, 1)) };
        // Accepted tests return NumVal.One and refused ones NumVal.Zero, never null. For example,
        // Z takes 3 but not 2.5, and R takes 2.5 but not 1+i.
        Assert.All(results, r => Assert.Equal(NumVal.One, r));
        var refused = new[] {
            values.mc_IsString(N(1)), values.mc_IsArray(N(1)), values.mc_IsNaN("a"), values.mc_IsScalar("a"),
            values.op_element_of_Z(N(2.5)), values.op_element_of_R(new NumVal(1, 1)), values.op_element_of_C(V(1)) };
        Assert.All(refused, r => Assert.Equal(NumVal.Zero, r));
        // Membership of Q is not computed numerically and raises instead.
        Assert.Equal("symbolic operator only", Assert.Throws<AppException>(() => values.op_element_of_Q(N(1))).Message);
    }

    [Theory]
    [InlineData(0, 0, 0, 0, 0)]
    [InlineData(0, 3, 0, 1, 1)]
    [InlineData(2, 0, 0, 1, 1)]
    [InlineData(2, 3, 1, 1, 0)]
    public void logic_operators(double a, double b, double and, double or, double xor)
    {
        Assert.Equal((and, or, xor, a == 0 ? 1.0 : 0.0),
            (R(values.op_and(N(a), N(b))), R(values.op_or(N(a), N(b))), R(values.op_xor(N(a), N(b))), R(values.op_not(N(a)))));
    }

    [Fact]
    public void comparisons_go_cell_by_cell_over_a_matrix()
    {
        Assert.Equal((1.0, 1.0, 0.0, 1.0), (R(values.op_lt(N(1), N(2))), R(values.op_leq(N(2), N(2))), R(values.op_gt(N(1), N(2))), R(values.op_geq(N(2), N(2)))));
        // A vector against a scalar compares each cell: 1<2, 2<2, 3<2 gives 1, 0, 0.
        Near(new[] { 1.0, 0, 0 }, values.op_lt(V(1, 2, 3), N(2)));
        // With the scalar on the left: 2≥3, 2≥2, 2≥1 gives 0, 1, 1.
        Near(new[] { 0.0, 1, 1 }, values.op_geq(N(2), V(3, 2, 1)));
    }

    [Fact]
    public void rounding_logarithm_sign()
    {
        // Two digits round 2.567 to 2.57. A null digit count rounds to a whole number, and 2.5
        // goes up to 3.
        Assert.Equal(2.57, R(values.mc_round(N(2.567), N(2))), 12);
        Assert.Equal(3.0, R(values.mc_round(N(2.5), null)));
        // Base 2 gives log 8 = 3. A null base gives 2 for 100, which matches base 10.
        Assert.Equal(3.0, R(values.mc_log(N(8), N(2))), 12);
        Assert.Equal(2.0, R(values.mc_log(N(100), null)), 12);
        Assert.Equal(-1.0, R(values.mc_signum(N(-3), null)));
        // A complex signum divides by the modulus: (3, 4)/5 is (0.6, 0.8).
        Assert.Equal(new NumVal(0.6, 0.8), values.mc_signum(new NumVal(3, 4), null));
        // Zero takes the mode, One when it is left out.
        Assert.Equal((1.0, 0.0), (R(values.mc_signum(N(0), null)), R(values.mc_signum(N(0), N(0)))));
    }

    [Fact]
    public void range_sum_product_and_derivatives()
    {
        // Range(first, second, last) steps by second minus first. (1, 2, 4) sums 1+4+9+16 = 30,
        // and (1, 3, 7) sums 1+3+5+7 = 16.
        Assert.Equal(30.0, R(values.op_rangesum(F1(k => k * k), new Mpl.Range(N(1), N(2), N(4)))));
        Assert.Equal(16.0, R(values.op_rangesum(F1(k => k), new Mpl.Range(N(1), N(3), N(7)))));
        // The product over 1..4 is 1·2·3·4 = 24.
        Assert.Equal(24.0, R(values.op_rangeproduct(F1(k => k), new Mpl.Range(N(1), N(2), N(4)))));
        var cubic = F1(x => x * x * x - 2 * x);
        // For x³-2x at 2, the derivatives are 3x²-2 = 10, 6x = 12 and 6. The allowed digits shrink
        // as the order rises.
        Assert.Equal(10.0, R(values.op_deriv_1(cubic, N(2))), 6);
        Assert.Equal(12.0, R(values.op_deriv_2(cubic, N(2))), 4);
        Assert.Equal(6.0, R(values.op_deriv_3(cubic, N(2))), 2);
        // The fifth derivative of x⁵ is 5! = 120, checked to one decimal place.
        Assert.Equal(120.0, R(values.op_deriv_5(F1(x => Math.Pow(x, 5)), N(1))), 1);
        // A number given where the range belongs raises against argument 2.
        Raises("must be range", 2, () => values.op_rangesum(cubic, N(3)));
        Assert.Equal("symbolic operator only", Assert.Throws<AppException>(() => values.op_limit(cubic, N(0))).Message);
        Assert.Equal("symbolic operator only", Assert.Throws<AppException>(() => values.op_indef_integral(cubic)).Message);
    }

    [Fact]
    public void scaled_unit_pairs_are_inverse()
    {
        // Each pair undoes the other, so 7 comes back as 7.
        Assert.Equal(7.0, R(values.nl(values.nm(N(7)))));
        Assert.Equal(7.0, R(values.nn(values.no(N(7)))));
        // nl also works on a vector, cell by cell.
        Near(new[] { 2.0, 3 }, values.nl(V(10, 14)));
    }

    [Fact]
    public void constants_read_as_their_numbers()
    {
        Assert.Equal(Math.PI, R(values.mc_π), 15);
        Assert.Equal(Math.E, R(values.mc_e), 15);
        // γ is compared to ten decimal places, and mc__25_ reads as 0.01.
        Assert.Equal(0.5772156649, R(values.mc_γ), 10);
        Assert.Equal(0.01, R(values.mc__25_), 15);
        Assert.True(double.IsNaN(R(values.mc_NaN)) && double.IsPositiveInfinity(R(values.mc_IEEE754Infinity)));
    }
}

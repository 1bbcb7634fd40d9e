/*
 * Checks the numerical host routines by calling them with C# lambdas wrapped as Function objects
 * and comparing the results with closed-form answers. The routines covered are a general curve
 * fit, a method-of-lines PDE solver, a constraint solve block, and builders for parametric spaces,
 * meshes and contour grids. The static helpers at the top convert between double and NumVal, build
 * column vectors and unpack matrices into double arrays. No test shares state with another.
 */
using System;
using System.Linq;
using Mcd;
using Mpl.Run;
using Xunit;
using ZalveVik;

public class HostEngineTests
{
    static NumVal N(double x) { return new NumVal(x); }
    static double R(object v) { return ((NumVal)v).Real; }
    /// <summary>
    /// Builds an n×1 column vector; double items are wrapped as NumVal, and any other object, such
    /// as a NumVal already passed in, goes in unchanged.
    /// </summary>
    static MatVal V(params object[] xs) { return McdRun.values.init_array(xs.Length, 1, McdRun.values.FromItems(xs.Select(x => x is double d ? N(d) : x))); }
    static double[] Reals(object m) { return ((MatVal)m).PackObjects().Select(R).ToArray(); }
    /// <summary>
    /// The two overloads are chosen by the lambda's arity, and that arity is also handed to Fn.
    /// </summary>
    static Function F(Func<object, object> f) { return new Fn(f, 1); }
    static Function F(Func<object, object, object> f) { return new Fn(f, 2); }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void genfit_moves_the_guess_to_the_model(int form)
    {
        // y = 2 exp(x / 2); form 0 gives the value, form 1 the value and its partial derivatives.
        var xs = V(0.0, 1.0, 2.0, 3.0, 4.0);
        // The samples come exactly from 2·exp(x/2), so a fit that converges must recover a = 2 and
        // b = 0.5 to six places; at x = 2, for example, y = 2e.
        var ys = V(Reals(xs).Select(x => (object)(2 * Math.Exp(x / 2))).ToArray());
        var model = F((x, u) =>
        {
            // u is the parameter vector (a, b) and the model value is a·e^(b·x); form 1 returns
            // the column [value, ∂/∂a = e^(b·x), ∂/∂b = a·x·e^(b·x)].
            double a = R(((MatVal)u).mcd_get_1(0)), b = R(((MatVal)u).mcd_get_1(1)), e = Math.Exp(b * R(x));
            return form == 0 ? N(a * e) : V(a * e, e, a * R(x) * e);
        });
        // The starting guess (1, 0.1) is well away from (2, 0.5), so the test shows the fit
        // actually moves toward the answer.
        var fit = Reals(values.mc_genfit(1e-12, form, xs, ys, V(1.0, 0.1), model));
        Assert.Equal(2.0, fit[0], 6);
        Assert.Equal(0.5, fit[1], 6);
    }

    [Fact]
    public void numol_joins_the_columns_computed_from_the_closures()
    {
        // u_t = u_xx on [0, 1], u = sin(pi x) at t = 0, u = t / 100 at the left end, 0 at
        // the right: about exp(-pi^2 t) sin(pi x).
        var pde = new Fn(new Func<object, object, object, object, object, object>((x, t, u, ux, uxx) => uxx), 5);
        var init = F(x => N(Math.Sin(Math.PI * R(x))));
        // Each boundary call returns a 1×3 row whose first two cells are the left and right values
        // at time t; the third cell holds the string "D".
        var bc = F(t => { var m = new MatVal(1, 3); m.Cells[0, 0] = N(R(t) / 100); m.Cells[0, 1] = N(0); m.Cells[0, 2] = "D"; return m; });
        // Taken with the assertions below, the rows are the 11 space points on [0, 1] at a step of
        // 0.1 and the columns are 3 time samples on [0, 0.1]. Cell [5, 0] is therefore sin(π/2) =
        // 1, and cell [0, 2] is 0.1/100 = 0.001.
        var u = (MatVal)values.mc_numol(null, 0, V(0.0, 1.0), N(11), V(0.0, 0.1), N(3), N(1), N(0), pde, init, bc);
        Assert.Equal((11, 3), (u.Rows, u.Cols));
        Assert.Equal(1.0, R(u.Cells[5, 0]), 12);
        double exact = Math.Exp(-Math.PI * Math.PI * 0.1);
        // The wide ±0.01 band allows for the coarse grid around the exact value exp(-π²·0.1),
        // which is about 0.373.
        Assert.InRange(R(u.Cells[5, 2]), exact - 0.01, exact + 0.01);
        Assert.Equal((0.001, 0.0), (Math.Round(R(u.Cells[0, 2]), 12), R(u.Cells[10, 2])));
    }

    [Fact]
    public void solve_block_finds_the_values_meeting_the_constraints()
    {
        // x + y = 3 and x * y = 2 from the guess (3, 0.5): x = 2, y = 1.
        var constraints = F(v => { var p = Reals(v); return V(p[0] + p[1] - 3, p[0] * p[1] - 2); });
        // The system has two roots, (2, 1) and (1, 2); the guess (3, 0.5) lies nearer the first,
        // so the test expects (2, 1). Results are rounded to 8 places because the solver stops at
        // a tolerance rather than at an exact root.
        var found = values.op_solve(0, 1e-12, 1e-9, 100, constraints, 2, null, 2, V(3.0, 0.5), new object[0], "LM", null, null, 0, null);
        Assert.Equal(new[] { 2.0, 1.0 }, Reals(found).Select(x => Math.Round(x, 8)));
    }

    [Fact]
    public void space_mesh_and_plot_are_computed_from_the_functions()
    {
        // A helix in cylindrical coordinates (r = 1, theta = t, z = t), mapped by cyl2xyz.
        var space = (MatVal)((Function)values.createSpace3).Apply(F(t => N(1)), F(t => t), F(t => t), values.cyl2xyz, new object[] { N(0), N(2), N(3) });
        Assert.Equal((3, 3), (space.Rows, space.Cols));
        Assert.Equal(new[] { Math.Cos(2), Math.Sin(2), 2 }, new[] { 0, 1, 2 }.Select(c => R(space.Cells[2, c])));
        var identity = new Fn(new Func<object, object, object, object>((x, y, z) => V(x, y, z)), 3);
        // The bounds give a 2 points over [0, 1] and b 3 points over [0, 2], and the result holds
        // one grid per coordinate. The z grid at a = 1, b = 2 is 1·2 = 2, and column 1 of the y
        // grid is b = 1.
        var mesh = (MatVal)((Function)values.mc_CreateMesh3261).Apply(F((a, b) => a), F((a, b) => b), F((a, b) => N(R(a) * R(b))), identity, new object[] { N(0), N(1), N(0), N(2), N(2), N(3) });
        Assert.Equal(2.0, R(((MatVal)mesh.Cells[2, 0]).Cells[1, 2]));
        Assert.Equal(1.0, R(((MatVal)mesh.Cells[1, 0]).Cells[0, 1]));
        // f = x + 10y is sampled at 3 x values and 2 y values; the packed result lists x = 0, 0.5,
        // 1 at y = 0 and then the same x values at y = 1.
        var plot = (MatVal)values.cplot(F((x, y) => N(R(x) + 10 * R(y))), 3, 2, 0, 0, V(0.0), V(0.0), V(0.0, 1.0), V(0.0, 1.0), V(), V(), V());
        Assert.Equal(new[] { 0.0, 0.5, 1, 10, 10.5, 11 }, Reals(plot));
    }
}

// Stand-in for the host engine's numeric library (Efi): core arithmetic on host numbers, matrices,
// calculus and the symbolic helpers. Small working versions written from the callers in src/.
using System;
using System.Globalization;
using System.Linq;
using Mcd;
using Mpl.Run;

namespace Efi
{
    public static class Core
    {
        static NumVal N(object x) { return x as NumVal ?? new NumVal(Convert.ToDouble(x)); }
        /// <summary>Applies op to numbers, cell by cell to matrices.</summary>
        internal static object Lift(object a, object b, Func<NumVal, NumVal, NumVal> op)
        {
            if (a is MatVal || b is MatVal)
                return MatVal.vectorize(new Fn(new Func<object, object, object>((x, y) => Lift(x, y, op)), 2), new[] { a, b });
            return op(N(a), N(b));
        }
        public static object add(object a, object b) { return Lift(a, b, (x, y) => new NumVal(x.Real + y.Real, x.Imag + y.Imag)); }
        public static object sub(object a, object b) { return Lift(a, b, (x, y) => new NumVal(x.Real - y.Real, x.Imag - y.Imag)); }
        public static object neg(object a) { return sub(NumVal.Zero, a); }
        public static double parse_number(string text) { return double.Parse(text, CultureInfo.InvariantCulture); }
        public static int isnan(double x) { return double.IsNaN(x) ? 1 : 0; }
        public static object signum(object value, object mode) { throw new NotImplementedException("issue 6"); }
        public static object round(object value, object digits) { throw new NotImplementedException("issue 6"); }
        public static object logb(object value, object b) { throw new NotImplementedException("issue 6"); }
    }

    public static class Matrix
    {
        public static object transpose(object m)
        {
            var a = (MatVal)m;
            var t = new MatVal(a.Cols, a.Rows);
            for (int r = 0; r < a.Rows; r++) for (int c = 0; c < a.Cols; c++) t.Cells[c, r] = a.Cells[r, c];
            return t;
        }
        public static object mult(object a, object b) { throw new NotImplementedException("issue 6"); }
        public static object div(object a, object b) { throw new NotImplementedException("issue 6"); }
        public static object augment(object[] columns) { throw new NotImplementedException("issue 7"); }
    }

    public static class Calculus
    {
        public static object sum_op(Function fn, object first, object second, object last) { throw new NotImplementedException("issue 6"); }
        public static object prod_op(Function fn, object first, object second, object last) { throw new NotImplementedException("issue 6"); }
        public static object NthDerivative(Function fn, object order, object at) { throw new NotImplementedException("issue 6"); }
    }

    public static class Symbolics
    {
        public static object _write(System.IO.TextWriter writer, string text) { writer.Write(text); return null; }
        public static System.IO.TextWriter _make_string_writer(object mode) { return new System.IO.StringWriter(CultureInfo.InvariantCulture); }
        public static string _get_string(System.IO.TextWriter writer) { return writer.ToString(); }
        public static string _mangle_hex(string name) { throw new NotImplementedException("issue 3"); }
        public static string _unmangle_hex(string name) { throw new NotImplementedException("issue 3"); }
        public static string _mupad_escape(string text) { throw new NotImplementedException("issue 5"); }
        public static string to_symbolic_string(object value) { throw new NotImplementedException("issue 5"); }
        public static string unitMonomial(string value, string unit) { throw new NotImplementedException("issue 5"); }
        public static MatVal _sym_new_matrix(int rows, int cols) { throw new NotImplementedException("issue 5"); }
        public static MatVal _sym_realloc(MatVal m, int rows, int cols, object fill) { throw new NotImplementedException("issue 5"); }
        public static MatVal _sym_ensure_size(MatVal m, int rows, int cols, object fill) { throw new NotImplementedException("issue 5"); }
    }

    public static class Fitting
    {
        public static object genfit(double tolerance, object xs, object ys, object guess, Function model) { throw new NotImplementedException("issue 7"); }
        public static object genfit2(double tolerance, object xs, object ys, object guess, Function model) { throw new NotImplementedException("issue 7"); }
    }

    public static class DiffEq
    {
        public static object numol_help1(MatVal initial) { throw new NotImplementedException("issue 7"); }
        public static object numol_help2(int side, string kind, MatVal values) { throw new NotImplementedException("issue 7"); }
        public static object numol_cpp(Function rhs, int n, object a, object b, object c, object d, object e, object f, Function g, Function h, object help, Function dl, Function dr, Function nl, Function nr) { throw new NotImplementedException("issue 7"); }
    }

    public static class Solver
    {
        public static object Solve(int a1, double a2, double a3, int a4, Function a5, int a6, object a9, int a8, object a7, object[] a10, string a11, Function a12, Function a13, int a14, object a15) { throw new NotImplementedException("issue 7"); }
    }

    public static class Plot
    {
        public static object cplot(Function fn, int a1, int a2, int a3, int a4, int[] i1, int[] i2, object[] v1, object[] v2, object[] v3, object[] v4, object[] v5) { throw new NotImplementedException("issue 7"); }
    }

    public static class Graphics
    {
        public static object CreateSpace(int dims, Function point, Function map, object[] options) { throw new NotImplementedException("issue 7"); }
        public static object CreateMesh(int dims, Function point, Function map, object[] options) { throw new NotImplementedException("issue 7"); }
    }
}

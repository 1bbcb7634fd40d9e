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

}

// Stand-in for the host engine's numeric library (Efi): core arithmetic on host numbers, matrices,
// calculus. Small working versions written from the callers in src/.
using System;
using System.Globalization;
using System.Linq;
using System.Numerics;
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
        internal static Complex C(NumVal x) { return new Complex(x.Real, x.Imag); }
        internal static NumVal V(Complex z) { return new NumVal(z.Real, z.Imaginary); }
        /// <summary>z / |z|; a zero z gives mode.</summary>
        public static object signum(object value, object mode)
        {
            return Lift(value, mode, (z, m) => z.Real == 0 && z.Imag == 0 ? m : V(C(z) / Complex.Abs(C(z))));
        }
        /// <summary>Each part rounded to the given number of decimal places (negative: left of the point).</summary>
        public static object round(object value, object digits)
        {
            return Lift(value, digits, (z, d) =>
            {
                double scale = Math.Pow(10, NumVal.asInt(d));
                Func<double, double> r = v => Math.Round(v * scale, MidpointRounding.AwayFromZero) / scale;
                return new NumVal(r(z.Real), r(z.Imag));
            });
        }
        /// <summary>The logarithm of value to base b, complex where value is.</summary>
        public static object logb(object value, object b) { return Lift(value, b, (z, bb) => V(Complex.Log(C(z)) / Complex.Log(C(bb)))); }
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
        /// <summary>The product: a scalar scales each cell, two matrices multiply as matrices.</summary>
        public static object mult(object a, object b)
        {
            var x = a as MatVal; var y = b as MatVal;
            if (x == null || y == null) return Core.Lift(a, b, (p, q) => Core.V(Core.C(p) * Core.C(q)));
            if (x.Cols != y.Rows) return AppException.Raise("the matrix sizes do not match");
            var m = new MatVal(x.Rows, y.Cols);
            for (int r = 0; r < x.Rows; r++)
                for (int c = 0; c < y.Cols; c++)
                {
                    object sum = NumVal.Zero;
                    for (int k = 0; k < x.Cols; k++) sum = Core.add(sum, mult(x.Cells[r, k], y.Cells[k, c]));
                    m.Cells[r, c] = sum;
                }
            return m;
        }
        /// <summary>Division by a scalar, cell by cell where a is a matrix.</summary>
        public static object div(object a, object b)
        {
            if (b is MatVal) return AppException.Raise("must be scalar", 2);
            return Core.Lift(a, b, (p, q) => Core.V(Core.C(p) / Core.C(q)));
        }
        /// <summary>The matrices (or scalars) joined side by side.</summary>
        public static object augment(object[] columns)
        {
            var parts = columns.Select(c => c as MatVal ?? McdRun.values.init_array(1, 1, new Mpl.__ne7ac0786668e0ff0f02b62bd(c, null))).ToArray();
            int rows = parts.Length == 0 ? 0 : parts.Max(p => p.Rows), col = 0;
            var m = new MatVal(rows, parts.Sum(p => p.Cols));
            foreach (var p in parts)
            {
                for (int c = 0; c < p.Cols; c++, col++)
                    for (int r = 0; r < p.Rows; r++) m.Cells[r, col] = p.Cells[r, c];
            }
            return m;
        }
    }

    public static class Calculus
    {
        /// <summary>fn over first, second, ... up to last, folded with op from start.</summary>
        static object Over(Function fn, object first, object second, object last, object start, Func<object, object, object> op)
        {
            double a = ((NumVal)first).Real, step = ((NumVal)second).Real - a;
            int n = (int)Math.Floor((((NumVal)last).Real - a) / step + 1e-9) + 1;
            object acc = start;
            for (int k = 0; k < n; k++) acc = op(acc, fn.Apply(new NumVal(a + k * step)));
            return acc;
        }
        public static object sum_op(Function fn, object first, object second, object last) { return Over(fn, first, second, last, NumVal.Zero, Core.add); }
        public static object prod_op(Function fn, object first, object second, object last) { return Over(fn, first, second, last, NumVal.One, Matrix.mult); }
        /// <summary>The derivative of the given order at a point, by a central difference of that order.</summary>
        public static object NthDerivative(Function fn, object order, object at)
        {
            int n = NumVal.asInt(order);
            var x = (NumVal)at;
            double h = Math.Pow(2.2e-16, 1.0 / (n + 2)) * Math.Max(1, Math.Abs(x.Real));
            object sum = NumVal.Zero;
            double binom = 1;
            for (int k = 0; k <= n; k++)
            {
                var point = new NumVal(x.Real + (n / 2.0 - k) * h, x.Imag);
                sum = Core.add(sum, Matrix.mult(fn.Apply(point), new NumVal((k % 2 == 0 ? 1 : -1) * binom)));
                binom = binom * (n - k) / (k + 1);
            }
            return Matrix.div(sum, new NumVal(Math.Pow(h, n)));
        }
    }

}

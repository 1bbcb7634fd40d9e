// Stand-in for the host worksheet engine's runtime helpers (McdRun), part two: host values —
// matrices, vectors, ranges and the argument converters that raise against a position.
using System;
using System.Linq;
using Mcd;
using Mpl.Run;

namespace McdRun
{
    public static partial class values
    {
        static NumVal Num(object x) { return x as NumVal ?? new NumVal(Convert.ToDouble(x)); }

        // ---- matrices and vectors ----
        public static object as_matrix(object x) { return x as MatVal ?? AppException.Raise("must be matrix"); }
        public static object rows(object m) { return ((MatVal)m).Rows; }
        public static object cols(object m) { return ((MatVal)m).Cols; }
        /// <summary>A rows by cols matrix filled column by column from the list.</summary>
        public static MatVal init_array(int rows, int cols, object list)
        {
            var m = new MatVal(rows, cols);
            var items = Items(list).ToArray();
            for (int i = 0; i < items.Length && i < rows * cols; i++) m.Cells[i % rows, i / rows] = items[i];
            return m;
        }
        public static object init_vector(int size, object list) { return init_array(size, 1, list); }
        /// <summary>A column vector of real numbers.</summary>
        public static object rvec(object list) { return init_vector((int)length(list), map(new Fn(new Func<object, object>(x => Num(x)), 1), list)); }
        public static object as_vector(object x) { var m = x as MatVal; return m != null && m.Cols == 1 ? m : AppException.Raise("must be vector"); }
        public static object vector(object x) { return ((MatVal)x).PackObjects(); }
        public static object vector_i4(object x) { return ((MatVal)x).PackObjects().Select(NumVal.asInt).ToArray(); }
        /// <summary>Element i of a vector.</summary>
        public static object get___n6b86b273ff34fce19d6b804e(object m, object i) { return ((MatVal)m).mcd_get_1((uint)NumVal.asInt(i)); }
        public static object get___nd4735e3a265e16eee03f5971(object m, object i, object j) { return ((MatVal)m).mcd_get_2((uint)NumVal.asInt(i), (uint)NumVal.asInt(j)); }

        /// <summary>Applies a comparison, cell by cell where an operand is a matrix.</summary>
        public static object __n05d74926df38a9836ef89602(object compare, object left, object right) { return MatVal.vectorize((Function)compare, new[] { left, right }); }

        /// <summary>The host comparisons of two numbers (real parts), 1 or 0.</summary>
        public static object geq(object a, object b) { return NumVal.ibv(Num(a).Real >= Num(b).Real ? 1 : 0); }
        public static object leq(object a, object b) { return NumVal.ibv(Num(a).Real <= Num(b).Real ? 1 : 0); }
        public static object gt(object a, object b) { return NumVal.ibv(Num(a).Real > Num(b).Real ? 1 : 0); }
        public static object lt(object a, object b) { return NumVal.ibv(Num(a).Real < Num(b).Real ? 1 : 0); }

        // ---- ranges ----
        public static object mkRange2(object first, object last) { return new Mpl.Range(first, Efi.Core.add(first, NumVal.One), last); }
        public static object mkRange3(object first, object second, object last) { return new Mpl.Range(first, second, last); }
        public static object forRange2(object first, object last) { return mkRange2(first, last); }
        public static object forRange3(object first, object second, object last) { return mkRange3(first, second, last); }

        // ---- numbers ----
        public static object iv(object i) { return new NumVal((int)i); }
        public static object is_string(object x) { return Bool(x is string); }
        public static object is_int = new Fn(new Func<object, object>(x => Bool(x is NumVal n && n.Imag == 0 && Math.Floor(n.Real) == n.Real)), 1);
        public static object is_real = new Fn(new Func<object, object>(x => Bool(x is NumVal n && n.Imag == 0)), 1);

        // ---- argument converters: a bad argument raises against its position ----
        public static object as_string_a(int pos, object x) { return x as string ?? AppException.Raise("must be string", (uint)pos); }
        public static NumVal as_number_a(int pos, object x) { return x as NumVal ?? (NumVal)AppException.Raise("must be scalar", (uint)pos); }
        public static object as_real_a(int pos, object x)
        {
            var n = as_number_a(pos, x);
            return n.Imag == 0 ? n.Real : AppException.Raise("must be real", (uint)pos);
        }
        public static int as_i4_a(int pos, object x)
        {
            var n = as_number_a(pos, x);
            return n.Imag == 0 && Math.Floor(n.Real) == n.Real ? (int)n.Real : (int)AppException.Raise("must be integer", (uint)pos);
        }
        /// <summary>A string position from the worksheet, counted from 0.</summary>
        public static int as_string_index_a(int pos, int origin, object x)
        {
            return as_i4_a(pos, x) - (RuntimeOptions.strings_indexed_from_origin ? origin : 0);
        }
        public static object as_real_vector_a(int pos, object x)
        {
            var m = x as MatVal;
            if (m == null || m.Cols != 1 || m.PackObjects().Any(v => !(v is NumVal n) || n.Imag != 0)) return AppException.Raise("must be real vector", (uint)pos);
            return m;
        }
        public static object as_range_a(int pos, object x) { return x as Mpl.Range ?? AppException.Raise("must be range", (uint)pos); }
    }
}

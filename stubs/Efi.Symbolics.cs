// Stand-in for the host engine's symbolic helpers (Efi.Symbolics): the text writer the emitters
// write to, symbolic matrices and the text form of host values.
using System;
using System.Globalization;
using Mcd;
using Mpl.Run;

namespace Efi
{
    public static partial class Symbolics
    {
        public static object _write(System.IO.TextWriter writer, string text) { writer.Write(text); return null; }
        public static System.IO.TextWriter _make_string_writer(object mode) { return new System.IO.StringWriter(CultureInfo.InvariantCulture); }
        public static string _get_string(System.IO.TextWriter writer) { return writer.ToString(); }
        /// <summary>Text made safe to stand between the engine's string quotes.</summary>
        public static string _mupad_escape(string text) { return text.Replace("\\", "\\\\").Replace("\"", "\\\""); }
        /// <summary>The engine's text of a host number or matrix: 3, -2.5, 1+2*I, matrix([[1, 2], [3, 4]]).</summary>
        public static string to_symbolic_string(object value)
        {
            var m = value as MatVal;
            if (m != null)
            {
                var rows = new string[m.Rows];
                for (int r = 0; r < m.Rows; r++)
                {
                    var cells = new string[m.Cols];
                    for (int c = 0; c < m.Cols; c++) cells[c] = to_symbolic_string(m.Cells[r, c]);
                    rows[r] = "[" + string.Join(", ", cells) + "]";
                }
                return "matrix([" + string.Join(", ", rows) + "])";
            }
            var n = (NumVal)value;
            if (n.Imag == 0) return real_text(n.Real);
            string im = (n.Imag == 1 ? "" : real_text(n.Imag) + "*") + "I";
            if (n.Real == 0) return n.Imag == -1 ? "-I" : im;
            return real_text(n.Real) + (n.Imag < 0 ? "-" + to_symbolic_string(new NumVal(0, -n.Imag)) : "+" + im);
        }
        static string real_text(double x)
        {
            if (x == Math.Floor(x) && Math.Abs(x) < 1e15) return ((long)x).ToString(CultureInfo.InvariantCulture);
            return x.ToString("R", CultureInfo.InvariantCulture);
        }
        /// <summary>The value times the unit, as one product; a sum is put in parentheses first.</summary>
        public static string unitMonomial(string value, string unit)
        {
            if (string.IsNullOrEmpty(unit)) return value;
            bool sum = !value.StartsWith("matrix(") && System.Text.RegularExpressions.Regex.IsMatch(value, "[^E][+-]");
            return (sum ? "(" + value + ")" : value) + "*" + unit;
        }
        /// <summary>A rows by cols matrix whose cells are still to be set.</summary>
        public static MatVal _sym_new_matrix(int rows, int cols) { return new MatVal(rows, cols); }
        /// <summary>A copy of m made exactly rows by cols: cells beyond it are cut, new cells hold fill.</summary>
        public static MatVal _sym_realloc(MatVal m, int rows, int cols, object fill)
        {
            var result = new MatVal(rows, cols);
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++)
                    result.Cells[r, c] = r < m.Rows && c < m.Cols ? m.Cells[r, c] : fill;
            return result;
        }
        /// <summary>A copy of m grown to at least rows by cols; new cells hold fill.</summary>
        public static MatVal _sym_ensure_size(MatVal m, int rows, int cols, object fill)
        {
            return _sym_realloc(m, Math.Max(rows, m.Rows), Math.Max(cols, m.Cols), fill);
        }
    }

}

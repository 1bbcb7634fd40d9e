// Stand-in for the host engine's symbolic helpers (Efi.Symbolics): the text writer the emitters
// write to, identifier mangling, symbolic matrices and the text form of host values.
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
        public static string _mupad_escape(string text) { throw new NotImplementedException("issue 5"); }
        public static string to_symbolic_string(object value) { throw new NotImplementedException("issue 5"); }
        public static string unitMonomial(string value, string unit) { throw new NotImplementedException("issue 5"); }
        public static MatVal _sym_new_matrix(int rows, int cols) { throw new NotImplementedException("issue 5"); }
        public static MatVal _sym_realloc(MatVal m, int rows, int cols, object fill) { throw new NotImplementedException("issue 5"); }
        public static MatVal _sym_ensure_size(MatVal m, int rows, int cols, object fill) { throw new NotImplementedException("issue 5"); }
    }

}

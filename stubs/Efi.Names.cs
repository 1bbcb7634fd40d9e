// Stand-in for the host engine's identifier mangling (Efi.Symbolics): names the dialects cannot
// spell are carried in an encoded form and read back.
using System;

namespace Efi
{
    public static partial class Symbolics
    {
        public static string _mangle_hex(string name) { throw new NotImplementedException("issue 3"); }
        public static string _unmangle_hex(string name) { throw new NotImplementedException("issue 3"); }
    }
}

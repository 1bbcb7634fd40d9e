// Stand-in for the host engine's identifier mangling (Efi.Symbolics): names the dialects cannot
// spell are carried in an encoded form and read back.
using System;
using System.Text;

namespace Efi
{
    public static partial class Symbolics
    {
        // Letters, digits and a lone '_' stay as they are; any other character, and a '_' that
        // starts a run of two, becomes "__" and four hex digits of its UTF-16 code. So a plain
        // name is its own mangling, and "__" in a mangled name always starts an escape.
        public static string _mangle_hex(string name)
        {
            var text = new StringBuilder();
            for (int at = 0; at < name.Length; at++)
            {
                char c = name[at];
                bool plain = c < 128 && (char.IsLetterOrDigit(c) || (c == '_' && (at + 1 == name.Length || name[at + 1] != '_')));
                if (plain) text.Append(c);
                else text.Append("__").Append(((int)c).ToString("x4"));
            }
            return text.ToString();
        }

        public static string _unmangle_hex(string name)
        {
            var text = new StringBuilder();
            for (int at = 0; at < name.Length; at++)
            {
                int code;
                if (name[at] == '_' && at + 6 <= name.Length && name[at + 1] == '_' && IsHex4(name, at + 2, out code))
                {
                    text.Append((char)code);
                    at += 5;
                }
                else text.Append(name[at]);
            }
            return text.ToString();
        }

        private static bool IsHex4(string name, int from, out int code)
        {
            code = 0;
            for (int at = from; at < from + 4; at++)
            {
                int digit = "0123456789abcdef".IndexOf(name[at]);
                if (digit < 0) return false;
                code = code * 16 + digit;
            }
            return true;
        }
    }
}

// Stand-in for the host's computer-algebra engine, the program that mc_mupad_eval sends the
// engine-dialect text of an expression to and that answers with the text of its result. This
// stand-in works out plain numeric arithmetic only (integer and decimal literals, + - * / ^, unary
// minus, parentheses) and hands any other text back as it came.
using System;
using System.Globalization;

namespace Efi
{
    public static class AlgebraEngine
    {
        /// <summary>The answer's text for the text given.</summary>
        public static string eval(string text)
        {
            var p = new Reader(text);
            try
            {
                double value = p.Sum();
                p.SkipSpace();
                if (p.At < text.Length || double.IsNaN(value) || double.IsInfinity(value)) return text;
                if (value == Math.Floor(value) && Math.Abs(value) < 1e15)
                    return ((long)value).ToString(CultureInfo.InvariantCulture) + (p.Decimal ? ".0" : "");
                return value.ToString("R", CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return text;
            }
        }

        // sum := product {(+|-) product}; product := unary {(*|/) unary};
        // unary := - unary | power; power := atom [^ unary]; atom := number | ( sum )
        class Reader
        {
            readonly string text;
            public int At;
            public bool Decimal;
            public Reader(string text) { this.text = text; }

            public void SkipSpace() { while (At < text.Length && char.IsWhiteSpace(text[At])) At++; }
            bool Take(char c)
            {
                SkipSpace();
                if (At < text.Length && text[At] == c) { At++; return true; }
                return false;
            }

            public double Sum()
            {
                double v = Product();
                while (true)
                {
                    if (Take('+')) v += Product();
                    else if (Take('-')) v -= Product();
                    else return v;
                }
            }
            double Product()
            {
                double v = Unary();
                while (true)
                {
                    if (Take('*')) v *= Unary();
                    else if (Take('/')) v /= Unary();
                    else return v;
                }
            }
            double Unary() { return Take('-') ? -Unary() : Power(); }
            double Power()
            {
                double v = Atom();
                return Take('^') ? Math.Pow(v, Unary()) : v;
            }
            double Atom()
            {
                if (Take('('))
                {
                    double v = Sum();
                    if (!Take(')')) throw new FormatException();
                    return v;
                }
                SkipSpace();
                int start = At;
                while (At < text.Length && char.IsDigit(text[At])) At++;
                if (At < text.Length && text[At] == '.')
                {
                    Decimal = true;
                    At++;
                    while (At < text.Length && char.IsDigit(text[At])) At++;
                }
                if (At < text.Length && (text[At] == 'e' || text[At] == 'E') && At > start)
                {
                    Decimal = true;
                    At++;
                    if (At < text.Length && (text[At] == '+' || text[At] == '-')) At++;
                    while (At < text.Length && char.IsDigit(text[At])) At++;
                }
                return double.Parse(text.Substring(start, At - start), NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }
    }
}

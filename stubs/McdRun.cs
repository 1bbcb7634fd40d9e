// Stand-in for the host worksheet engine's runtime helpers (McdRun): lists, integer and real
// arithmetic, host values and their conversions. Written from the callers in src/.
using System;
using System.Collections.Generic;
using System.Linq;
using Mpl.Run;
using Cell = Mpl.__ne7ac0786668e0ff0f02b62bd;
using Mcd;

namespace McdRun
{
    /// <summary>An option's present case; absence is null.</summary>
    public class Just
    {
        public object Field1;
        public Just(object value) { Field1 = value; }
        public override string ToString() { return DynamicType.MplConcat3("(Just ", Field1, ")"); }
    }

    public static partial class values
    {
        // ---- lists: null is the empty list ----
        public static IEnumerable<object> Items(object list)
        {
            for (object l = list; l != null; l = ((Cell)l).Field2) yield return ((Cell)l).Field1;
        }
        public static object FromItems(IEnumerable<object> items)
        {
            object list = null;
            foreach (var x in items.Reverse()) list = new Cell(x, list);
            return list;
        }
        public static object map(object fn, object list) { return FromItems(Items(list).Select(x => ((Function)fn).Apply(x)).ToList()); }
        public static object length(object list) { return Items(list).Count(); }
        public static object head(object list) { return ((Cell)list).Field1; }
        public static object reverse = new Fn(new Func<object, object>(l => FromItems(Items(l).Reverse().ToList())), 1);
        public static object concat(object lists) { return FromItems(Items(lists).SelectMany(Items).ToList()); }
        public static object foldl(object fn, object init, object list)
        {
            object acc = init;
            foreach (var x in Items(list)) acc = ((Function)fn).Apply(acc, x);
            return acc;
        }
        public static object drop(object n, object list) { return FromItems(Items(list).Skip((int)n).ToList()); }
        public static object split_at(object n, object list)
        {
            var xs = Items(list).ToList();
            return new object[] { FromItems(xs.Take((int)n)), FromItems(xs.Skip((int)n)) };
        }
        public static object vfrom(object array) { return FromItems(((Array)array).Cast<object>().ToList()); }
        /// <summary>Appends two lists.</summary>
        public static object __ncfc0c0607a3380f7975346b3(object a, object b) { return FromItems(Items(a).Concat(Items(b)).ToList()); }

        // ---- truth values: null is false ----
        public static object ib(int b) { return b != 0 ? Mpl.True.singleton : null; }
        public static object Bool(bool b) { return b ? Mpl.True.singleton : null; }
        public static object is_null(object x) { return Bool(x == null); }
        public static object not(object x) { return Bool(x == null); }
        /// <summary>A host value as a truth: a number is true when it is not zero.</summary>
        public static bool is_true(object x) { return x is NumVal n ? n.Real != 0 || n.Imag != 0 : x != null; }
        public static object xor(object a, object b) { return Bool((a == null) != (b == null)); }

        // ---- integers ----
        public static object plus(object a, object b) { return (int)a + (int)b; }
        public static object subtract(object a, object b) { return (int)a - (int)b; }
        public static object multiply(object a, object b) { return (int)a * (int)b; }
        public static object lessThan(object a, object b) { return Bool((int)a < (int)b); }
        public static object abs(object a) { return Math.Abs((int)a); }
        /// <summary>Equality.</summary>
        public static object __nf16474a9900a44186e87098f(object a, object b) { return Bool(Equals(a, b)); }
        public static object __na318c24216defe206feeb73e(object a, object b) { return (int)a + (int)b; }
        public static object __n3973e022e93220f9212c18d0(object a, object b) { return (int)a - (int)b; }
        public static object __n684888c0ebb17f374298b65e(object a, object b) { return (int)a * (int)b; }
        public static object __n62b67e1f685b7fef51102005(object a, object b) { return Bool((int)a > (int)b); }
        public static object __n92a00d7d91da9f0f06c3f218(object a, object b) { return Bool((int)a >= (int)b); }
        public static object __nb60080dc8b8982d2a2bff6f8(object a, object b) { return Bool((int)a <= (int)b); }
        public static object __ndabd3aff769f07eb2965401e(object a, object b) { return Bool((int)a < (int)b); }

        // ---- reals ----
        public static object pi = Math.PI;
        public static double D(object x) { return Convert.ToDouble(x); }
        public static object __n9530b34502ce6a508eaf4f8f(object a, object b) { return D(a) * D(b); }
        public static object __n5fa6534d1d4dd879ff7924a8(object a, object b) { return D(a) + D(b); }
        public static object __na5e260e5a708e9bc7beceb83(object a, object b) { return D(a) / D(b); }
        public static object __n12ff27f82eb1fec60296d1e0(object a, object b) { return Bool(D(a) < D(b)); }
        public static object sin(object x) { return Math.Sin(D(x)); }
        public static object cos(object x) { return Math.Cos(D(x)); }
        public static object acos(object x) { return Math.Acos(D(x)); }
        public static object sqrt(object x) { return Math.Sqrt(D(x)); }
        public static object atan2(object y, object x) { return Math.Atan2(D(y), D(x)); }
        /// <summary>The first value, or the default when the optional argument was left out.</summary>
        public static object __n94a8804762ab692bbd8aef70(object value, object fallback) { return value ?? fallback; }
    }
}

namespace Mpl
{
    /// <summary>A host range: first, second (or step) and last.</summary>
    public class Range
    {
        public object Field1;
        public object Field2;
        public object Field3;
        public Range(object first, object second, object last) { Field1 = first; Field2 = second; Field3 = last; }
    }
}

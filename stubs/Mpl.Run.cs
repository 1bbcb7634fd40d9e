// Stand-in for the Mpl runtime that the compiled code was written against: tags, function values
// and closures, the runtime's exception, and the dynamic helpers. Written from its callers here.
using System;
using System.Linq;

namespace Mpl.Run
{
    /// <summary>Base of every tagged value; m_tag tells the cases of one family apart.</summary>
    public class Tag
    {
        public int m_tag;
        public Tag(int tag) { m_tag = tag; }
    }

    /// <summary>A function value of fixed arity. Fewer arguments give a function waiting for the
    /// rest; more apply the result to the rest.</summary>
    public abstract class Function
    {
        public abstract int Arity { get; }
        protected abstract object Invoke(object[] args);

        public object Apply(params object[] args)
        {
            if (args.Length < Arity) return new Fn_clo<object[]>(new Func<object[], object, object>(Rest), new object[] { this, args }, 2);
            object result = Invoke(args.Take(Arity).ToArray());
            return args.Length == Arity ? result : ((Function)result).Apply(args.Skip(Arity).ToArray());
        }

        // A partial application: env holds the function and the arguments given so far.
        private static object Rest(object[] env, object arg)
        {
            return ((Function)env[0]).Apply(((object[])env[1]).Append(arg).ToArray());
        }

        // The result's type comes first, then the arguments' types.
        public R Call_1<R, A>(A a) { return (R)Apply(a); }
        public R Call_2<R, A, B>(A a, B b) { return (R)Apply(a, b); }
        public R Call_3<R, A, B, C>(A a, B b, C c) { return (R)Apply(a, b, c); }
        public R Call_4<R, A, B, C, D>(A a, B b, C c, D d) { return (R)Apply(a, b, c, d); }
        public R Call_5<R, A, B, C, D, E>(A a, B b, C c, D d, E e) { return (R)Apply(a, b, c, d, e); }
    }

    /// <summary>A closure: the delegate is called with env first, then the arguments; arity counts env.</summary>
    public class Fn_clo<T> : Function
    {
        private readonly Delegate body;
        private readonly T env;
        private readonly int arity;
        public Fn_clo(Delegate body, object env, int arity) { this.body = body; this.env = (T)env; this.arity = arity; }
        public override int Arity { get { return arity - 1; } }
        protected override object Invoke(object[] args)
        {
            return Fn.Call(body, new object[] { env }.Concat(args).ToArray());
        }
    }

    /// <summary>A function value for a method that captures nothing.</summary>
    public class Fn : Function
    {
        private readonly Delegate body;
        private readonly int arity;
        public Fn(Delegate body, int arity) { this.body = body; this.arity = arity; }
        public override int Arity { get { return arity; } }
        protected override object Invoke(object[] args) { return Call(body, args); }

        internal static object Call(Delegate body, object[] args)
        {
            try { return body.DynamicInvoke(args); }
            catch (System.Reflection.TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    /// <summary>The runtime's error; Raise throws it from an expression.</summary>
    public class AppException : Exception
    {
        public uint Position;
        public AppException(string message) : base(message) { }
        public AppException(string message, uint position) : base(message) { Position = position; }
        public static object Raise(string message) { throw new AppException(message); }
        public static object Raise(string message, uint position) { throw new AppException(message, position); }
    }

    public static class DynamicType
    {
        /// <summary>Joins three values as text; null reads as the empty list.</summary>
        public static string MplConcat3(object a, object b, object c)
        {
            return Show(a) + Show(b) + Show(c);
        }
        private static string Show(object v) { return v == null ? "[]" : v.ToString(); }
    }

    public static class Primitive
    {
        /// <summary>A host number as a truth value: zero is false (null), anything else true.</summary>
        public static object with_bool(object value)
        {
            return McdRun.values.is_true(value) ? Mpl.True.singleton : null;
        }
    }
}

namespace Mpl
{
    /// <summary>The list cell: Field1 the head, Field2 the tail; null is the empty list.</summary>
    public class __ne7ac0786668e0ff0f02b62bd
    {
        public object Field1;
        public object Field2;
        public __ne7ac0786668e0ff0f02b62bd(object head, object tail) { Field1 = head; Field2 = tail; }
        public override string ToString()
        {
            var parts = new System.Collections.Generic.List<string>();
            for (object l = this; l != null; l = ((__ne7ac0786668e0ff0f02b62bd)l).Field2)
                parts.Add(Mpl.Run.DynamicType.MplConcat3("", ((__ne7ac0786668e0ff0f02b62bd)l).Field1, ""));
            return "[" + string.Join("; ", parts) + "]";
        }
    }

    /// <summary>The true value; false is null.</summary>
    public class True
    {
        public static readonly True singleton = new True();
        public override string ToString() { return "true"; }
    }
}

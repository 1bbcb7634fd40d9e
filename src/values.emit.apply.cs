/*
 * Chooses how to emit an application of fn to args based on the tag read from context. A callee
 * that is not a Literal goes to emitAnyApply, except that an SMat under a tag outside 1 to 3
 * raises an error. A Literal whose Field1 tag is 131 or 133, given a two-element list, becomes
 * op_element_of applied to those two. Other operator literals go to unary or infix emission, and
 * everything else goes to emitAnyApply.
 */
using Mpl.Run;
using Mpl;
using McdRun;
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;
namespace ZalveVik {
  public partial class values {

      public static object emitApply(object context, object fn, object args) {
        const int elementOfTag = 131;
        const int memberOfTag = 133;

        int contextTag = ((Mpl.Run.Tag)context).m_tag;
        // Only tags 1, 2 and 3 accept a matrix callee, so tag 0 or 4 makes an SMat raise "must be
        // function".
        bool rejectsMatrix = contextTag < 1 || contextTag > 3;

        Literal f = fn as Literal;
        if (f == null)
        {
            if (rejectsMatrix && fn is SMat)
                return Mpl.Run.AppException.Raise("must be function");
            return emitAnyApply(context, fn, args);
        }

        int opTag = ((Mpl.Run.Tag)f.Field1).m_tag;
        // Both tags are rewritten to the same literal, but only when the list holds exactly two
        // elements; other lengths fall through.
        if (opTag == elementOfTag || opTag == memberOfTag)
        {
            if (args != null)
            {
                var first = (Cons)args;
                object rest = first.Field2;
                if (rest != null)
                {
                    var second = (Cons)rest;
                    if (second.Field2 == null)
                        return emitAnyApply(context, new Literal(new Id("op_element_of")), new Cons(first.Field1, new Cons(second.Field1, null)));
                }
            }
        }

        object op = f.Field1;
        object count = McdRun.values.length(args);
        // The unary path is taken only when is_op and the test on the argument count both return
        // non-null.
        if (is_op(context, op) != null && McdRun.values.__nf16474a9900a44186e87098f(count, 1) != null)
        {
            var a = McdRun.values.head(args);
            object result = null;
            if (takes_left_operand(context, f.Field1) != null)
                result = mm(context, fn, a);
            else if (takes_right_operand(context, f.Field1) != null)
                result = mk(context, fn, a);
            else result = a;
            return emitUnaryApply(context, fn, result);
        }

        if (is_op(context, op) != null)
        {
            object arg = null;
            if (args != null)
            {
                var list = (Cons)args;
                // The first argument goes through mm, and the rest are mapped with the function
                // built from ep, context and fn.
                arg = new Cons(mm(context, fn, list.Field1), McdRun.values.map(((Mpl.Run.Function)ep).Call_2<object, object, object>(context, fn), list.Field2));
            }
            else
            {
                // args is null here, so mn receives null.
                arg = mn(args);
            }
            return emitInfixApply(context, fn, arg);
        }

        return emitAnyApply(context, fn, args);
      }
  }
}

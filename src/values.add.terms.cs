using Mpl.Run;
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;
namespace ZalveVik
{
    public partial class values
    {
        private const int LiteralTag = 0;
        private const int AppTag = 4;
        private const int PlusTag = 95;
        private const int MinusTag = 96;
        private const int NegateTag = 100;

        private static int TagOf(object value)
        => (((Mpl.Run.Tag)value).m_tag);

        private static object Zero()
        => (new Literal(new ITok(0)));

        // Returns { found, result }: found is non-null when "expr + term" was simplified.
        public static object addp(object expr, object term)
        {
            int tag = TagOf(expr);
            if (tag == LiteralTag)
            {
                Literal literal = (Literal)expr;
                if (TagOf(literal.Field1) == ITokTag)
                {
                    ITok left = (ITok)literal.Field1;
                    // Adding to zero counts as a simplification even when "term" itself is
                    // unchanged.
                    if ((int)left.Field1 == 0)
                        return new object[] { Mpl.True.singleton, term };
                    if (TagOf(term) == LiteralTag)
                    {
                        Literal other = (Literal)term;
                        if (TagOf(other.Field1) == ITokTag)
                        {
                            ITok right = (ITok)other.Field1;
                            return new object[] { Mpl.True.singleton, new Literal(new ITok(McdRun.values.__na318c24216defe206feeb73e(left.Field1, right.Field1))) };
                        }
                    }
                    // Here "expr" is a nonzero integer and "term" is not an integer literal, so the
                    // swapped call cannot come back to this line, and the recursion ends after one
                    // swap.
                    return addp(term, expr);
                }
            }
            else if (tag == AppTag)
            {
                App app = (App)expr;
                if (TagOf(app.Field1) == LiteralTag)
                {
                    int op = TagOf(((Literal)app.Field1).Field1);
                    if (op == NegateTag)
                    {
                        // Only an exact one-argument application is treated as a negation. Any
                        // other shape falls through to the general check.
                        if (app.Field2 != null)
                        {
                            Cons only = (Cons)app.Field2;
                            if (only.Field2 == null)
                            {
                                if (expr_eq(only.Field1, term) != null)
                                    return new object[] { Mpl.True.singleton, Zero() };
                                // A single-argument negation that does not cancel "term" also
                                // returns without reaching the general check below.
                                return new object[] { null, expr };
                            }
                        }
                    }
                    else if (op == PlusTag || op == MinusTag)
                    {
                        if (app.Field2 != null)
                        {
                            Cons first = (Cons)app.Field2;
                            if (first.Field2 != null)
                            {
                                Cons second = (Cons)first.Field2;
                                // Only the exact two-argument form is folded. Other argument
                                // counts fall through to the general check.
                                if (second.Field2 == null)
                                {
                                    bool minus = op == MinusTag;
                                    // The left operand is tried first; the right operand is only
                                    // tried when the left one absorbs nothing.
                                    object[] withFirst = (object[])addp(first.Field1, term);
                                    if (withFirst[0] != null)
                                    {
                                        object result = expr_eq(withFirst[1], Zero()) == null
                                            ? new App(new Literal(minus ? T_MINUS.singleton : T_PLUS.singleton), new Cons(withFirst[1], new Cons(second.Field1, null)))
                                            : minus ? negative(second.Field1) : second.Field1;
                                        return new object[] { Mpl.True.singleton, result };
                                    }
                                    // Folding into the right side of a difference subtracts, so
                                    // "term" is negated first: a - b + term becomes a - (b - term).
                                    object[] withSecond = (object[])addp(second.Field1, minus ? negative(term) : term);
                                    if (withSecond[0] != null)
                                    {
                                        object result = expr_eq(withSecond[1], Zero()) == null
                                            ? new App(new Literal(minus ? T_MINUS.singleton : T_PLUS.singleton), new Cons(first.Field1, new Cons(withSecond[1], null)))
                                            : first.Field1;
                                        return new object[] { Mpl.True.singleton, result };
                                    }
                                    // When neither operand absorbs "term", the method returns here
                                    // and the general cancellation check at the end is not
                                    // reached.
                                    return new object[] { null, expr };
                                }
                            }
                        }
                    }
                }
            }
            // This is the general cancellation: "expr" equal to the negation of "term" sums to zero.
            if (expr_eq(expr, negative(term)) != null)
                return new object[] { Mpl.True.singleton, Zero() };
            return new object[] { null, expr };
        }
    }
}

/*
 * Recognizes two shapes of tagged expression trees built from App, Literal and argument cells of
 * type Mpl.__ne7ac0786668e0ff0f02b62bd, where Field1 holds an element and Field2 holds the next
 * cell, or null at the end. isComplexLit tests for a two-argument literal application that pairs a
 * real and an imaginary literal. decodeRangeArg rewrites a two-argument application whose second
 * argument is a two-bound literal application into a pair ending in a T_RANGE application. Each
 * cast is chosen by the m_tag checked just before it.
 */
namespace ZalveVik;

public partial class values
{
    /// <summary>
    /// Returns null for no match; a match yields either True.singleton or whatever isRealLit
    /// returns.
    /// </summary>
    public static object isComplexLit(object expr)
    {
        int tag = ((Mpl.Run.Tag)expr).m_tag;
        // Parens nodes are unwrapped recursively, so ((x)) is judged as x.
        if (tag == 2)
        {
            Parens parens = (Parens)expr;
            return isComplexLit(parens.Field1);
        }
        if (tag != 4)
        {
            return null;
        }

        App app = (App)expr;
        object head = app.Field1;
        if (((Mpl.Run.Tag)head).m_tag != 0)
        {
            return null;
        }

        Literal literal = (Literal)head;
        int literalTag = ((Mpl.Run.Tag)literal.Field1).m_tag;
        // Only these two literal tags mark a candidate; any other literal head gives null.
        if (literalTag != 95 && literalTag != 96)
        {
            return null;
        }

        // Exactly two argument cells are required; zero, one or three or more arguments give null.
        object args = app.Field2;
        if (args == null)
        {
            return null;
        }
        Mpl.__ne7ac0786668e0ff0f02b62bd first = (Mpl.__ne7ac0786668e0ff0f02b62bd)args;
        object rest = first.Field2;
        if (rest == null)
        {
            return null;
        }
        Mpl.__ne7ac0786668e0ff0f02b62bd second = (Mpl.__ne7ac0786668e0ff0f02b62bd)rest;
        if (second.Field2 != null)
        {
            return null;
        }

        // Real then imaginary gives True. Imaginary then anything gives isRealLit of the second.
        // Real then non-imaginary falls through to the imaginary-first test and fails.
        if (isRealLit(first.Field1) != null && isImagLit(second.Field1) != null)
        {
            return Mpl.True.singleton;
        }
        if (isImagLit(first.Field1) != null)
        {
            return isRealLit(second.Field1);
        }
        return null;
    }

    /// <summary>
    /// Always returns a two-cell list, either a decoded pair or the input twice.
    /// </summary>
    public static object decodeRangeArg(object expr)
    {
        // The outer head is never inspected; only the argument count and the shape of the second
        // argument matter.
        if (((Mpl.Run.Tag)expr).m_tag == 4)
        {
            App app = (App)expr;
            object args = app.Field2;
            if (args != null)
            {
                Mpl.__ne7ac0786668e0ff0f02b62bd first = (Mpl.__ne7ac0786668e0ff0f02b62bd)args;
                object rest = first.Field2;
                if (rest != null)
                {
                    Mpl.__ne7ac0786668e0ff0f02b62bd second = (Mpl.__ne7ac0786668e0ff0f02b62bd)rest;
                    if (second.Field2 == null)
                    {
                        object inner = second.Field1;
                        if (((Mpl.Run.Tag)inner).m_tag == 4)
                        {
                            App innerApp = (App)inner;
                            object head = innerApp.Field1;
                            if (((Mpl.Run.Tag)head).m_tag == 0)
                            {
                                Literal literal = (Literal)head;
                                int literalTag = ((Mpl.Run.Tag)literal.Field1).m_tag;
                                if (literalTag == 16 || literalTag == 17)
                                {
                                    object bounds = innerApp.Field2;
                                    if (bounds != null)
                                    {
                                        Mpl.__ne7ac0786668e0ff0f02b62bd low = (Mpl.__ne7ac0786668e0ff0f02b62bd)bounds;
                                        object highRest = low.Field2;
                                        if (highRest != null)
                                        {
                                            Mpl.__ne7ac0786668e0ff0f02b62bd high = (Mpl.__ne7ac0786668e0ff0f02b62bd)highRest;
                                            if (high.Field2 == null)
                                            {
                                                // App(f, [a, App(Literal tag 16, [lo, hi])]) becomes
                                                // [a, App(Literal(T_RANGE), [lo, hi])]; the inner
                                                // literal is replaced, not kept.
                                                return new Mpl.__ne7ac0786668e0ff0f02b62bd(first.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(new App(new Literal(T_RANGE.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd(low.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(high.Field1, null))), null));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // On any shape mismatch the same expr reference fills both cells.
        return new Mpl.__ne7ac0786668e0ff0f02b62bd(expr, new Mpl.__ne7ac0786668e0ff0f02b62bd(expr, null));
    }
}

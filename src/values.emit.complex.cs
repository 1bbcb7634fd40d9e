/*
 * Turns a two-element list, a real-part literal followed by an application, into an "ml:complex"
 * element through emitTagged, with "ml:real" and "ml:imag" children built by emitXMLNum. Each
 * field's runtime tag is checked before it is cast, and any shape that does not match throws
 * AppException "pattern match exception". A parenthesised first element is unwrapped and the
 * method recurses, so nested parens are peeled one level per call.
 */
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;

namespace ZalveVik
{
    public partial class values
    {
        static public object emitFullComplex(object parts)
        {
            if (parts == null)
            {
                throw new global::Mpl.Run.AppException("pattern match exception");
            }

            // Field1 is the list head and Field2 its tail, which is null at the end of the list.
            Cons patternValue = (Cons)parts;
            int tag = ((Mpl.Run.Tag)patternValue.Field1).m_tag;

            // Tag 0 marks a Literal first element, which is the real part.
            if (tag == 0)
            {
                Literal realLiteral = (Literal)patternValue.Field1;
                if (patternValue.Field2 == null)
                {
                    throw new global::Mpl.Run.AppException("pattern match exception");
                }
                Cons rest = (Cons)patternValue.Field2;
                // The list must hold exactly two elements, so the tail after the second must be
                // null.
                if (rest.Field2 != null)
                {
                    throw new global::Mpl.Run.AppException("pattern match exception");
                }

                int innerTag = ((Mpl.Run.Tag)rest.Field1).m_tag;
                // Tags 0..12 other than 4 are rejected, while tags outside 0..12 fall through to
                // the App cast.
                if (innerTag != 4 && innerTag >= 0 && innerTag <= 12)
                {
                    throw new global::Mpl.Run.AppException("pattern match exception");
                }
                App application = (App)rest.Field1;

                int headTag = ((Mpl.Run.Tag)application.Field1).m_tag;
                if (headTag >= 1 && headTag <= 12)
                {
                    throw new global::Mpl.Run.AppException("pattern match exception");
                }
                Literal head = (Literal)application.Field1;

                int operatorTag = ((Mpl.Run.Tag)head.Field1).m_tag;
                // The application head must be a literal with tag 97, or a tag outside 0..222.
                if (operatorTag != 97 && operatorTag >= 0 && operatorTag <= 222)
                {
                    throw new global::Mpl.Run.AppException("pattern match exception");
                }

                if (application.Field2 == null)
                {
                    throw new global::Mpl.Run.AppException("pattern match exception");
                }
                Cons arguments = (Cons)application.Field2;
                // The application takes exactly two arguments: the first becomes the imaginary
                // part and the second must be a literal of kind 8.
                if (arguments.Field2 == null)
                {
                    throw new global::Mpl.Run.AppException("pattern match exception");
                }
                Cons remainingArguments = (Cons)arguments.Field2;
                if (remainingArguments.Field2 != null)
                {
                    throw new global::Mpl.Run.AppException("pattern match exception");
                }

                int lastTag = ((Mpl.Run.Tag)remainingArguments.Field1).m_tag;
                if (lastTag >= 1 && lastTag <= 12)
                {
                    throw new global::Mpl.Run.AppException("pattern match exception");
                }
                Literal lastLiteral = (Literal)remainingArguments.Field1;

                int lastKind = ((Mpl.Run.Tag)lastLiteral.Field1).m_tag;
                if (lastKind != 8 && lastKind >= 0 && lastKind <= 222)
                {
                    throw new global::Mpl.Run.AppException("pattern match exception");
                }

                // Decides whether ml:real is left out. A Float is compared by its text against
                // "0.0", so "0.00" does not match. A token goes to __nf16474a9900a44186e87098f
                // with 0. Any other literal kind gives null, which keeps ml:real.
                int realTag = ((Mpl.Run.Tag)realLiteral.Field1).m_tag;
                object realIsZero;
                if (realTag == 4)
                {
                    Float realFloat = (Float)realLiteral.Field1;
                    realIsZero = stringEqual(realFloat.Field1, "0.0");
                }
                else if (realTag == 2 || realTag < 0 || realTag > 222)
                {
                    ITok realToken = (ITok)realLiteral.Field1;
                    realIsZero = McdRun.values.__nf16474a9900a44186e87098f(realToken.Field1, 0);
                }
                else
                {
                    realIsZero = null;
                }

                // A non-null result drops the real part, so only ml:imag is emitted.
                if (realIsZero != null)
                {
                    return emitTagged("ml:complex", null, emitXMLNum("ml:imag", arguments.Field1));
                }
                // The real part comes first and the imaginary part second, joined by eTwo.
                return emitTagged("ml:complex", null, eTwo(emitXMLNum("ml:real", patternValue.Field1), emitXMLNum("ml:imag", arguments.Field1)));
            }

            if (tag != 2 && tag >= 1 && tag <= 12)
            {
                throw new global::Mpl.Run.AppException("pattern match exception");
            }

            // Tag 2, or any tag outside 1..12, is treated as Parens.
            Parens parens = (Parens)patternValue.Field1;
            if (patternValue.Field2 != null)
            {
                Cons rest = (Cons)patternValue.Field2;
                if (rest.Field2 == null)
                {
                    // Rebuilds the two-element list with the parenthesised content as its head and
                    // recurses, so "(x)" followed by the application is handled like x followed by
                    // it.
                    return emitFullComplex(new Cons(parens.Field1, new Cons(rest.Field1, null)));
                }
            }
            // Reached when a parenthesised head is not followed by exactly one more element.
            throw new global::Mpl.Run.AppException("pattern match exception");
        }
    }
}

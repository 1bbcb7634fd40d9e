/*
 * Turns parsed pieces into expression nodes and builds token-level parser combinators on top of
 * pBind, pAlt, pempty and pFail. Lists are chains of two-field cells (Field1 item, Field2 rest,
 * null for the empty list). The builder methods check a list's shape before making a matrix, hold,
 * complex number or SLam, and otherwise raise an AppException with an "efisymbolicsparser"
 * message. The combinators capture their arguments in Fn_clo closures, alone or in a two-slot
 * array, and pass them to pBind, so each next parser is made only after the previous one has
 * produced a value. The short-named two-argument methods have the shape of such continuations:
 * captured data plus a parsed value in, next parser out.
 */
namespace ZalveVik {
    using McdRun;

    using Mpl;
    using Mpl.Run;

    public partial class values {
        public static object putBack(object token) {
            return new Mpl.Run.Fn_clo<object>(f, token, 2);
        }

        /// <summary>
        /// The result's remaining input has the token put back in front, and its value is null; gs
        /// shows the field order, remaining input first and value second.
        /// </summary>
        public static object gn(object token, object input) {
            return new ParseResult(new Mpl.__ne7ac0786668e0ff0f02b62bd(token, input), null);
        }

        public static object set_constructor(object elements) {
            // Builds an application node with the set literal as head and the element list,
            // unchanged, as its arguments.
            return new App(new Literal(T_SET.singleton), elements);
        }

        public static object separator(object context, object bracket) {
            // Accepts only the three tags that match also handles, and all three separate items
            // with a comma; any other tag throws.
            switch (((Mpl.Run.Tag)bracket).m_tag) {
                case 167:
                case 169:
                case 174:
                    return T_COMMA.singleton;
                default:
                    throw new Mpl.Run.AppException("pattern match exception");
            }
        }

        public static object build_matrix(object rows) {
            // The column count is read only from the first row, and the row count from the outer
            // list. For two rows of three, columnCount is 3, rowCount is 2, and concat gives six
            // elements in row order; init_array gets 3, 2 and those six, and the result is
            // transposed before it is wrapped in SMat. An empty list raises "bad matrix".
            if (rows != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd firstRow = (Mpl.__ne7ac0786668e0ff0f02b62bd)rows;
                int columnCount = (int)McdRun.values.length(firstRow.Field1);

                int rowCount = (int)McdRun.values.length(rows);

                return new SMat(Efi.Matrix.transpose(McdRun.values.init_array(columnCount, rowCount, McdRun.values.concat(rows))));
            }
            else {
                return Mpl.Run.AppException.Raise("efisymbolicsparser: bad matrix");
            }
        }

        public static object build_hold(object args) {
            // Only a one-element list is accepted, and its element is returned; an empty list or
            // one with two or more elements falls through to the error.
            if (args != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)args;

                if (cell.Field2 == null) {
                    return cell.Field1;
                }
            }

            return Mpl.Run.AppException.Raise("efisymbolicsparser: ill-formed hold");
        }

        public static object make_full_complex(object real, object imag) {
            // Builds real + imag * unit as nested App nodes: a plus node over [real, product],
            // where the product node's list is [imag, the imaginary-unit literal].
            return new App(new Literal(T_PLUS.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd(real, new Mpl.__ne7ac0786668e0ff0f02b62bd(new App(new Literal(T_MULT.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd(imag, new Mpl.__ne7ac0786668e0ff0f02b62bd(new Literal(TImagUnit.singleton), null))), null)));
        }

        public static object str_eq(object left, object right) {
            // Equals compares by value, so two distinct strings with the same text give ib(1);
            // make_complex treats any non-null result as true.
            return McdRun.values.ib(left.Equals(right) ? 1 : 0);
        }

        public static object make_complex(object real, object imag) {
            // A literal zero imaginary part gives back real alone. That means an ITok whose Field1
            // is 0, or a Float whose text equals "0.0" exactly. A Float "0.00" or any non-literal
            // imag goes to make_full_complex.
            if (((Mpl.Run.Tag)imag).m_tag == LiteralTag) {
                object value = ((Literal)imag).Field1;

                switch (((Mpl.Run.Tag)value).m_tag) {
                    case ITokTag:
                        if ((int)((ITok)value).Field1 == 0) {
                            return real;
                        }
                        break;
                    case FloatTag:
                        if (str_eq(((Float)value).Field1, "0.0") != null) {
                            return real;
                        }
                        break;
                }
            }

            return make_full_complex(real, imag);
        }

        public static object build_mcfloat(object args) {
            // One element gives that element, and two elements give the first with the second
            // ignored. Three elements give make_complex(first, third) with the middle one ignored.
            // An empty list, or one with four or more elements, raises.
            if (args != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd first = (Mpl.__ne7ac0786668e0ff0f02b62bd)args;

                if (first.Field2 == null) {
                    return first.Field1;
                }

                Mpl.__ne7ac0786668e0ff0f02b62bd second = (Mpl.__ne7ac0786668e0ff0f02b62bd)first.Field2;

                if (second.Field2 == null) {
                    return first.Field1;
                }

                Mpl.__ne7ac0786668e0ff0f02b62bd third = (Mpl.__ne7ac0786668e0ff0f02b62bd)second.Field2;

                if (third.Field2 == null) {
                    return make_complex(first.Field1, third.Field1);
                }
            }

            return Mpl.Run.AppException.Raise("efisymbolicsparser: ill-formed mcfloat");
        }

        public static object build_xproc1(object args) {
            // Exactly two items make an SLam from a one-element list holding the first item, plus
            // the second item; any other length raises.
            if (args != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd first = (Mpl.__ne7ac0786668e0ff0f02b62bd)args;

                if (first.Field2 != null) {
                    Mpl.__ne7ac0786668e0ff0f02b62bd second = (Mpl.__ne7ac0786668e0ff0f02b62bd)first.Field2;

                    if (second.Field2 == null) {
                        return new SLam(new Mpl.__ne7ac0786668e0ff0f02b62bd(first.Field1, null), second.Field1);
                    }
                }
            }

            return Mpl.Run.AppException.Raise("efisymbolicsparser: ill-formed xproc1");
        }

        public static object pKeep1(object parser, object value) {
            return pBind(parser, new Mpl.Run.Fn_clo<object>(h, value, 2));
        }

        public static object go(object parser, object value) {
            return pBind(parser, new Mpl.Run.Fn_clo<object>(g, value, 2));
        }

        public static object gp(object result, object unused) {
            return pempty(result);
        }

        public static object pBracketed(object open, object body, object close) {
            // Body and close share one array because Fn_clo takes a single captured value; gq
            // reads the slots in the same order, body then close.
            object[] captured = new object[2];
            captured[0] = body;
            captured[1] = close;

            return pBind(open, new Mpl.Run.Fn_clo<object[]>(i, captured, 2));
        }

        public static object gq(object[] captured, object unused) {
            return pKeep1(captured[0], captured[1]);
        }

        public static object match(object context, object bracket) {
            switch (((Mpl.Run.Tag)bracket).m_tag) {
                case 167:
                    return T_RPAREN.singleton;
                case 169:
                    return T_RBRACKET.singleton;
                case 174:
                    return T_RBRACE.singleton;
                default:
                    throw new Mpl.Run.AppException("pattern match exception");
            }
        }

        public static object gr(object unused) {
            return null;
        }

        /// <summary>
        /// Consumes one token: the remainder is the tail and the value is the head. Empty input
        /// gives null rather than a result.
        /// </summary>
        public static object gs(object input) {
            if (input != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)input;

                return new ParseResult(cell.Field2, cell.Field1);
            }
            else {
                return null;
            }
        }

        public static object pMatchIf(object predicate) {
            return pBind(getToken, new Mpl.Run.Fn_clo<object>(l, predicate, 2));
        }

        public static object gu(object predicate, object token) {
            // Any non-null result from the predicate counts as a match: the token becomes the
            // parsed value without consuming more input; otherwise pFail.
            if (((Mpl.Run.Function)predicate).Call_1<object, object>(token) != null) {
                return pempty(token);
            }
            else {
                return pFail;
            }
        }

        public static object pMatchTok(object token) {
            // tok_eq47 is applied to the wanted token, and gu then calls the returned value as a
            // one-argument function on each token.
            return pMatchIf(((Mpl.Run.Function)tok_eq47).Call_1<object, object>(token));
        }

        public static object parse_bracketed(object context, object open, object body) {
            // The closing token comes from the opening one; an opening token with tag 169, for
            // example, must be closed by T_RBRACKET. Tags that match does not handle throw while
            // the parser is being built.
            return pBracketed(pMatchTok(open), body, pMatchTok(match(context, open)));
        }

        public static object pUntil(object parser) {
            // First tries parser where it stands; the alternative reads one token and retries. The
            // retry sits in a closure, so building this parser does not recurse.
            return pAlt(parser, pBind(getToken, new Mpl.Run.Fn_clo<object>(m, parser, 2)));
        }

        public static object gv(object parser, object unused) {
            // Drops the skipped token and starts another pUntil one token further on.
            return pUntil(parser);
        }

        public static object parse_to_proc_end(object context, object arg) {
            object[] captured = new object[2];
            captured[0] = context;
            captured[1] = arg;

            // Skips tokens until either a TProc token, which continues through the o closure, or
            // the identifier end_proc.
            return pUntil(pAlt(pBind(pMatchTok(TProc.singleton), new Mpl.Run.Fn_clo<object[]>(o, captured, 2)), pMatchTok(new Id("end_proc"))));
        }

        public static object gw(object[] captured, object arg) {
            // The copy gives the continuation its own context and the original arg, while the
            // inner parse_to_proc_end receives the newly parsed arg.
            object[] copy = new object[2];
            copy[0] = captured[0];
            copy[1] = captured[1];

            return pBind(parse_to_proc_end(captured[0], arg), new Mpl.Run.Fn_clo<object[]>(n, copy, 2));
        }

        public static object gx(object[] captured, object unused) {
            // Resumes the search with the stored context and arg, ignoring the value just parsed.
            return parse_to_proc_end(captured[0], captured[1]);
        }

        public static object pUntilTok(object token) {
            return pUntil(pMatchTok(token));
        }

        public static object parse_past_proc_body(object context, object arg) {
            object[] captured = new object[2];
            captured[0] = context;
            captured[1] = arg;

            // Skips up to and including the begin identifier, then continues with the captured
            // context and arg.
            return pBind(pUntilTok(new Id("begin")), new Mpl.Run.Fn_clo<object[]>(p, captured, 2));
        }

        public static object gy(object[] captured, object unused) {
            return parse_to_proc_end(captured[0], captured[1]);
        }

        public static object anonymous_procname(object name) {
            // Returns null as soon as any character makes the comparison with 95 non-null. A list
            // with no such character gives Mpl.True.singleton.
            object chars = stringToCharList(name);

            while (chars != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)chars;

                if (McdRun.values.__nf16474a9900a44186e87098f(cell.Field1, 95) != null) {
                    return null;
                }

                chars = cell.Field2;
            }

            return Mpl.True.singleton;
        }
    }
}

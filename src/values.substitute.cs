/*
 * Implements free-variable tests, fresh-name generation and substitution over an expression tree
 * whose node kind is read from m_tag: 1 Seq, 2 Parens, 3 SMat, 4 App, 5 SLam, 6 SList, 7
 * SPiecewise, 8 Progn, 9 NLam, 10 SNPair, 11 SVec, 12 SRaw, and any other tag is treated as a
 * Literal. Truth values follow the runtime convention of null for false and Mpl.True.singleton for
 * true. Lists are cons cells with the head in Field1, the tail in Field2 and null for empty.
 * freeOf and betaReduce recurse through the same node shapes. gensymFor depends on freeOf, and
 * fixLambda depends on betaReduce, while input of an unexpected shape raises AppException.
 */
using Mpl.Run;
namespace ZalveVik {
    public partial class values {
        /// <summary>
        /// Accepts only an App whose head is a Literal with payload tag 111 and exactly two
        /// arguments. It returns those two arguments as a fresh two-element list, so f(a, b) yields
        /// [a, b], and throws for one, three or zero arguments.
        /// </summary>
        public static object decodeValArg(object arg) {
            if (((Mpl.Run.Tag)arg).m_tag != 4) {
                throw new Mpl.Run.AppException("pattern match exception");
            }
            App app = (App)arg;
            object head = app.Field1;
            if (((Mpl.Run.Tag)head).m_tag != 0) {
                throw new Mpl.Run.AppException("pattern match exception");
            }
            Literal literal = (Literal)head;
            if (((Mpl.Run.Tag)literal.Field1).m_tag != 111) {
                throw new Mpl.Run.AppException("pattern match exception");
            }
            object args = app.Field2;
            // Each nesting level consumes one cons cell, and the final check that the second
            // cell's tail is null rejects argument lists longer than two.
            if (args != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd first = (Mpl.__ne7ac0786668e0ff0f02b62bd)args;
                object rest = first.Field2;
                if (rest != null) {
                    Mpl.__ne7ac0786668e0ff0f02b62bd second = (Mpl.__ne7ac0786668e0ff0f02b62bd)rest;
                    if (second.Field2 == null) {
                        return new Mpl.__ne7ac0786668e0ff0f02b62bd(first.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(second.Field1, null));
                    }
                }
            }
            throw new Mpl.Run.AppException("pattern match exception");
        }
        /// <summary>
        /// Linear membership test using structural equality (expr_eq), not reference equality. An
        /// empty list gives null (false).
        /// </summary>
        public static object expr_in(object expr, object list) {
            if (list != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)list;
                if (expr_eq(expr, cell.Field1) != null) {
                    return Mpl.True.singleton;
                }
                return expr_in(expr, cell.Field2);
            }
            return null;
        }
        /// <summary>
        /// Walks the matrix row by row, from row 0 to rows-1 and within each row from col 0 to
        /// cols-1. It stops with null at the first element the predicate rejects. A matrix with
        /// zero rows is vacuously true.
        /// </summary>
        public static object allMatrixElemsTrue(object predicate, object value) {
            object matrix = McdRun.values.as_matrix(value);
            int cols = (int)McdRun.values.cols(matrix);
            int rows = (int)McdRun.values.rows(matrix);
            int row = 0;
            int col = 0;
            for (; ; ) {
                // Reaching row == rows means every element passed. This test comes before the
                // column test, so the loop ends without reading past the last row.
                if (McdRun.values.ib(row == rows ? 1 : 0) != null) {
                    return Mpl.True.singleton;
                }
                // At the end of a row, the column resets to 0 and the row advances. With cols = 0,
                // every row is skipped and the result is true.
                if (McdRun.values.ib(col == cols ? 1 : 0) != null) {
                    row = row + 1;
                    col = 0;
                    continue;
                }
                if (((Mpl.Run.Function)predicate).Call_1<object, object>(((Mcd.MatVal)matrix).mcd_get_2((uint)row, (uint)col)) != null) {
                    col = col + 1;
                }
                else {
                    return null;
                }
            }
        }
        /// <summary>
        /// Recursive conjunction over a cons list that stops at the first rejected element. An
        /// empty list is true, so an expression with no children counts as free.
        /// </summary>
        public static object allTrue(object predicate, object list) {
            if (list != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)list;
                if (((Mpl.Run.Function)predicate).Call_1<object, object>(cell.Field1) != null) {
                    return allTrue(predicate, cell.Field2);
                }
                return null;
            }
            return Mpl.True.singleton;
        }
        /// <summary>
        /// Returns true when variable does not occur free in expr. An exact structural match with
        /// variable means it does occur, so the result is null.
        /// </summary>
        public static object freeOf(object variable, object expr) {
            if (expr_eq(variable, expr) != null) {
                return null;
            }
            switch (((Mpl.Run.Tag)expr).m_tag) {
            case 1:
                Seq seq = (Seq)expr;
                // Each child list is checked with the predicate obtained by applying freeOf208 to
                // variable.
                return allTrue(((Mpl.Run.Function)freeOf208).Call_1<object, object>(variable), seq.Field1);
            case 2:
                Parens parens = (Parens)expr;
                return freeOf(variable, parens.Field1);
            case 3:
                SMat mat = (SMat)expr;
                return allMatrixElemsTrue(((Mpl.Run.Function)freeOf208).Call_1<object, object>(variable), mat.Field1);
            case 4:
                App app = (App)expr;
                // The head is checked before the arguments, and the arguments are checked only if
                // the head is free.
                if (freeOf(variable, app.Field1) != null) {
                    return allTrue(((Mpl.Run.Function)freeOf208).Call_1<object, object>(variable), app.Field2);
                }
                return null;
            case 5:
                SLam lam = (SLam)expr;
                // A variable listed among the lambda's parameters is bound inside it, so the body
                // is not examined and the result is true.
                if (expr_in(variable, lam.Field1) != null) {
                    return Mpl.True.singleton;
                }
                return freeOf(variable, lam.Field2);
            case 6:
                SList sList = (SList)expr;
                return allTrue(((Mpl.Run.Function)freeOf208).Call_1<object, object>(variable), sList.Field1);
            case 7:
                SPiecewise piecewise = (SPiecewise)expr;
                return allTrue(new Mpl.Run.Fn_clo<object>(eg, variable, 2), piecewise.Field1);
            case 8:
                Progn progn = (Progn)expr;
                return allTrue(((Mpl.Run.Function)freeOf208).Call_1<object, object>(variable), progn.Field1);
            case 9:
                NLam nLam = (NLam)expr;
                // Only Field2 is searched, and Field1 is not inspected.
                return allTrue(((Mpl.Run.Function)freeOf208).Call_1<object, object>(variable), nLam.Field2);
            case 10:
                SNPair pair = (SNPair)expr;
                // Only Field1 is searched, and Field2 does not take part in the test.
                return freeOf(variable, pair.Field1);
            case 11:
                SVec vec = (SVec)expr;
                if (freeOf(variable, vec.Field1) != null) {
                    return allTrue(((Mpl.Run.Function)freeOf208).Call_1<object, object>(variable), vec.Field2);
                }
                return null;
            case 12:
                SRaw raw = (SRaw)expr;
                // The raw text is parsed into an expression first, so occurrences inside it are
                // found like any other.
                return freeOf(variable, parseMuPadString(raw.Field1));
            // A literal reaching here already failed the equality test against variable at the
            // top, so it cannot contain the variable.
            default:
                Literal literal = (Literal)expr;
                return Mpl.True.singleton;
            }
        }
        /// <summary>
        /// Takes a two-element array and is true only when both elements are free of variable. The
        /// second is checked only if the first passes.
        /// </summary>
        public static object lx(object variable, object pair) {
            object[] items = (object[])pair;
            if (freeOf(variable, items[0]) != null) {
                return freeOf(variable, items[1]);
            }
            return null;
        }
        /// <summary>
        /// Tries names formed by joining baseName with the decimal text of counter, starting at 0,
        /// and returns the first one free in expr. For example, with base "t" and expr containing
        /// t0 but not t1, it tries t0, rejects it, then returns t1.
        /// </summary>
        public static object gensymFor(object expr, object baseName) {
            object counter = 0;
            for (; ; ) {
                object candidate = new Literal(new Id(strcat_l(new Mpl.__ne7ac0786668e0ff0f02b62bd(baseName, new Mpl.__ne7ac0786668e0ff0f02b62bd(((Mpl.Run.Function)int_to_str).Call_1<object, object>(counter), null)))));
                if (freeOf(candidate, expr) != null) {
                    return candidate;
                }
                // The counter is advanced through a runtime helper before the next candidate is
                // built, and the loop has no other exit than finding a free name.
                counter = McdRun.values.__na318c24216defe206feeb73e(counter, 1);
            }
        }
        /// <summary>
        /// Replaces every occurrence of variable in expr with replacement and builds new nodes
        /// rather than modifying expr. The pair in env lets child nodes be processed through
        /// closures that carry both values.
        /// </summary>
        public static object betaReduce(object variable, object replacement, object expr) {
            object[] env = new object[2]{variable, replacement};
            // Any subtree equal to variable, not only a bare identifier, is replaced whole.
            if (expr_eq(expr, variable) != null) {
                return replacement;
            }
            switch (((Mpl.Run.Tag)expr).m_tag) {
            case 1:
                Seq seq = (Seq)expr;
                return new Seq(McdRun.values.map(new Mpl.Run.Fn_clo<object[]>(eh, env, 2), seq.Field1));
            case 2:
                Parens parens = (Parens)expr;
                return new Parens(ly(env, parens.Field1));
            case 3:
                SMat mat = (SMat)expr;
                return new SMat(smap_1(new Mpl.Run.Fn_clo<object[]>(eh, env, 2), mat.Field1));
            case 4:
                App app = (App)expr;
                return new App(ly(env, app.Field1),
                            McdRun.values.map(new Mpl.Run.Fn_clo<object[]>(eh, env, 2), app.Field2));
            case 5:
                SLam lam = (SLam)expr;
                // When the lambda binds variable, its body is left as it is, because occurrences
                // there refer to the parameter.
                if (expr_in(variable, lam.Field1) != null) {
                    return new SLam(lam.Field1, lam.Field2);
                }
                return new SLam(lam.Field1, ly(env, lam.Field2));
            case 6:
                SList sList = (SList)expr;
                return new SList(McdRun.values.map(new Mpl.Run.Fn_clo<object[]>(eh, env, 2), sList.Field1));
            case 7:
                SPiecewise piecewise = (SPiecewise)expr;
                // A single reducer closure is built once and shared by the per-piece mapping.
                object reduce = new Mpl.Run.Fn_clo<object[]>(eh, env, 2);
                return new SPiecewise(McdRun.values.map(new Mpl.Run.Fn_clo<object>(ei, reduce, 2),
                                    piecewise.Field1));
            case 8:
                Progn progn = (Progn)expr;
                return new Progn(McdRun.values.map(new Mpl.Run.Fn_clo<object[]>(eh, env, 2), progn.Field1));
            case 9:
                NLam nLam = (NLam)expr;
                return new NLam(nLam.Field1,
                            McdRun.values.map(new Mpl.Run.Fn_clo<object[]>(eh, env, 2), nLam.Field2));
            case 10:
                SNPair pair = (SNPair)expr;
                // Substitution applies to Field1 only, and Field2 is copied unchanged.
                return new SNPair(ly(env, pair.Field1), pair.Field2);
            case 11:
                SVec vec = (SVec)expr;
                return new SVec(ly(env, vec.Field1),
                            McdRun.values.map(new Mpl.Run.Fn_clo<object[]>(eh, env, 2), vec.Field2));
            case 12:
                SRaw raw = (SRaw)expr;
                // Raw text is not parsed here, so it is copied without substitution.
                return new SRaw(raw.Field1);
            default:
                Literal literal = (Literal)expr;
                // Only identifier literals are compared again. Other literals are returned as they
                // are.
                if (((Mpl.Run.Tag)literal.Field1).m_tag == 1) {
                    Id id = (Id)literal.Field1;
                    if (expr_eq(expr, variable) != null) {
                        return replacement;
                    }
                }
                return expr;
            }
        }
        /// <summary>
        /// Adapter that unpacks the env pair created in betaReduce, so closures can call betaReduce
        /// with a single captured value.
        /// </summary>
        public static object ly(object[] env, object expr) {
            return betaReduce(env[0], env[1], expr);
        }
        /// <summary>
        /// Applies function to both elements of a two-element array and returns the results in a
        /// new array in the same order.
        /// </summary>
        public static object lz(object function, object pair) {
            object[] items = (object[])pair;
            object first = items[0];
            object second = items[1];
            return new object[2]{((Mpl.Run.Function)function).Call_1<object, object>(first),
                            ((Mpl.Run.Function)function).Call_1<object, object>(second)};
        }
        /// <summary>
        /// Gives a one-parameter lambda the parameter name. For SLam, the old parameter is
        /// substituted by name throughout the body, so a lambda over a with body f(a) becomes a
        /// lambda over b with body f(b) when name is b. For NLam, the single Field2 entry is
        /// replaced by name. Any other shape, including lambdas with zero or several parameters,
        /// throws.
        /// </summary>
        public static object fixLambda(object lambda, object name) {
            switch (((Mpl.Run.Tag)lambda).m_tag) {
            case 5: {
                SLam lam = (SLam)lambda;
                object parameters = lam.Field1;
                if (parameters != null) {
                    Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)parameters;
                    if (cell.Field2 == null) {
                        return new SLam(new Mpl.__ne7ac0786668e0ff0f02b62bd(name, null),
                                        betaReduce(cell.Field1, name, lam.Field2));
                    }
                }
                break;
            }
            case 9: {
                NLam nLam = (NLam)lambda;
                object items = nLam.Field2;
                if (items != null) {
                    Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)items;
                    // The NLam result keeps Field1 and replaces the one-element Field2 list,
                    // without rewriting anything else.
                    if (cell.Field2 == null) {
                        return new NLam(nLam.Field1,
                                        new Mpl.__ne7ac0786668e0ff0f02b62bd(name, null));
                    }
                }
                break;
            }
            }
            throw new Mpl.Run.AppException("pattern match exception");
        }
    }
}

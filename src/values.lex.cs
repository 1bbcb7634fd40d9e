/*
 * Turns source text into a token list and builds symbolic expression values from parsed text.
 * Small lexers are combined with lBind, lAlt and lempty into lexers for identifiers, quoted
 * strings, floats, integers and operators. lexTok tries these in a fixed order, and standardLexer
 * repeats it through skipWhite until no token matches, collecting the tokens in input order.
 * parseAnyString hands that list to parse and raises "bad_syntax" when lexFromString yields null.
 * Values tagged 12 carry raw text, which sym_export, sym_realloc and sym_is_matrix reparse in the
 * MuPad dialect before acting on them; the remaining methods build App and Literal nodes and
 * hash-table name masks.
 */
namespace ZalveVik
{
    public partial class values
    {
        
        /// <summary>
        /// Lexes one operator. Multi-code sequences are tried first, with each three-code form
        /// placed ahead of the two-code form that is its prefix (60,61,62 before 60,61; 46,46,46
        /// before 46,46). Any other single character falls back to lexAnyChar with a continuation
        /// closed over opMap. The dialect argument is not read here.
        /// </summary>
        public static object lexOp(object dialect)
        {
            // Pairs each single character code with its token singleton: 20 pairs, each code
            // listed once, as a two-way map built by make_bijective_map requires. Codes 33, 60, 61
            // and 62 also begin multi-code patterns below, so as single characters they are
            // reached only after those longer patterns fail.
            object opMap = make_bijective_map(new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                        36, 
                        T_ZSEQ.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                            39, 
                            T_XD.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                43, 
                                T_PLUS.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                    45, 
                                    T_MINUS.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                        42, 
                                        T_MULT.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                            47, 
                                            T_DIVIDE.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                94, 
                                                T_POW.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                    60, 
                                                    T_LT.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                        62, 
                                                        T_GT.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                            61, 
                                                            T_EQ.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                                44, 
                                                                T_COMMA.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                                    59, 
                                                                    T_SEMI.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                                        40, 
                                                                        T_LPAREN.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                                            41, 
                                                                            T_RPAREN.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                                                91, 
                                                                                T_LBRACKET.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                                                    93, 
                                                                                    T_RBRACKET.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                                                        33, 
                                                                                        T_FACTORIAL.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                                                            123, 
                                                                                            T_LBRACE.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                                                                125, 
                                                                                                T_RBRACE.singleton}, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] {
                                                                                                    124, 
                                                                                                    T_EVAL_AT.singleton}, null)))))))))))))))))))));
            // Each ik pattern is bound to its own continuation. ik must match every code of its
            // list in order before that continuation runs, so a pattern never counts on a partial
            // match.
            return lAlt(lBind(ik(new Mpl.__ne7ac0786668e0ff0f02b62bd(60, new Mpl.__ne7ac0786668e0ff0f02b62bd(61, new Mpl.__ne7ac0786668e0ff0f02b62bd(62, null)))), ba),
                lAlt(lBind(ik(new Mpl.__ne7ac0786668e0ff0f02b62bd(61, new Mpl.__ne7ac0786668e0ff0f02b62bd(61, new Mpl.__ne7ac0786668e0ff0f02b62bd(62, null)))), bb),
                lAlt(lBind(ik(new Mpl.__ne7ac0786668e0ff0f02b62bd(60, new Mpl.__ne7ac0786668e0ff0f02b62bd(61, null))), bc),
                lAlt(lBind(ik(new Mpl.__ne7ac0786668e0ff0f02b62bd(62, new Mpl.__ne7ac0786668e0ff0f02b62bd(61, null))), bd),
                lAlt(lBind(ik(new Mpl.__ne7ac0786668e0ff0f02b62bd(60, new Mpl.__ne7ac0786668e0ff0f02b62bd(62, null))), be),
                lAlt(lBind(ik(new Mpl.__ne7ac0786668e0ff0f02b62bd(64, new Mpl.__ne7ac0786668e0ff0f02b62bd(64, null))), bf),
                lAlt(lBind(ik(new Mpl.__ne7ac0786668e0ff0f02b62bd(46, new Mpl.__ne7ac0786668e0ff0f02b62bd(46, new Mpl.__ne7ac0786668e0ff0f02b62bd(46, null)))), bg),
                lAlt(lBind(ik(new Mpl.__ne7ac0786668e0ff0f02b62bd(46, new Mpl.__ne7ac0786668e0ff0f02b62bd(46, null))), bh),
                lAlt(lBind(ik(new Mpl.__ne7ac0786668e0ff0f02b62bd(33, new Mpl.__ne7ac0786668e0ff0f02b62bd(33, null))), bi),
                lBind(lexAnyChar, new Mpl.Run.Fn_clo<object>(bj, opMap, 2)))))))))));
        }
        
        /// <summary>
        /// Builds a lexer that matches the codes of a non-empty list in order, chaining lexChar
        /// calls through a closure over the remaining list; a one-element list is just lexChar of
        /// its code. An empty list throws a pattern match exception at once, unlike lexCharList,
        /// which accepts it.
        /// </summary>
        public static object ik(object chars)
        {
            if ((!(chars == null)))
            {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = ((Mpl.__ne7ac0786668e0ff0f02b62bd)(chars));
                if ((cell.Field2 == null))
                {
                    return lexChar(cell.Field1);
                }
                else
                {
                    object rest = cell.Field2;
                    return lBind(lexChar(cell.Field1), new Mpl.Run.Fn_clo<object>(az, rest, 2));
                }
            }
            else
            {
                throw new Mpl.Run.AppException("pattern match exception");
            }
        }
        
        /// <summary>
        /// Continuation step: the code just matched is dropped and matching goes on with the rest
        /// of the list, so ik's result is whatever its last lexChar yields.
        /// </summary>
        public static object il(object rest, object matched)
        {
            return ik(rest);
        }
        
        /// <summary>
        /// im through ix each ignore the matched value and yield one fixed token singleton through
        /// lempty, consuming no further input.
        /// </summary>
        public static object im(object matched)
        {
            return lempty(T_ZEQUIV.singleton);
        }

        public static object io(object matched)
        {
            return lempty(T_ZIMPLIES.singleton);
        }
        
        public static object ip(object matched)
        {
            return lempty(T_LTEQ.singleton);
        }

        public static object iq(object matched)
        {
            return lempty(T_GTEQ.singleton);
        }
        
        public static object ir(object matched)
        {
            return lempty(T_NEQ.singleton);
        }
        
        public static object it(object matched)
        {
            return lempty(T_FNEST.singleton);
        }

        public static object iu(object matched)
        {
            return lempty(T_ZHULL.singleton);
        }
        
        public static object iw(object matched)
        {
            return lempty(T_RANGE.singleton);
        }

        public static object ix(object matched)
        {
            return lempty(T_FACTORIAL2.singleton);
        }
        
        /// <summary>
        /// Maps a single operator code to a token, so this step never fails. A code paired in opMap
        /// has its Just unwrapped to the stored token; a code absent from the map becomes an Op
        /// carrying the raw code. Example: 43 yields T_PLUS.singleton, and a code outside the 20
        /// pairs yields Op(code).
        /// </summary>
        public static object iy(object opMap, object ch)
        {
            object found = blookup(opMap, ch);
            McdRun.Just just;
            object token;
            if ((found == null))
            {
                token = new Op(ch);
            }
            else
            {
                just = ((McdRun.Just)(found));
                token = just.Field1;
            }
            return lempty(token);
        }
        
        /// <summary>
        /// The predicates here answer with Mpl.True.singleton for yes and null for no, the truth
        /// convention the file tests with != null. None of them reads dialect.
        /// </summary>
        public static object is_dot(object dialect, object ch)
        {
            if ((McdRun.values.__nf16474a9900a44186e87098f(ch, 46) != null))
            {
                return Mpl.True.singleton;
            }
            return null;
        }
        
        public static object is_sign(object dialect, object ch)
        {
            if (((McdRun.values.__nf16474a9900a44186e87098f(ch, 43) != null) 
                        || (McdRun.values.__nf16474a9900a44186e87098f(ch, 45) != null)))
            {
                return Mpl.True.singleton;
            }
            return null;
        }
        
        public static object is_float_marker(object dialect, object ch)
        {
            if (((McdRun.values.__nf16474a9900a44186e87098f(ch, 69) != null) 
                        || (McdRun.values.__nf16474a9900a44186e87098f(ch, 101) != null)))
            {
                return Mpl.True.singleton;
            }
            return null;
        }
        
        /// <summary>
        /// Two-step range check. The comparison against 48 must pass first; then the result of the
        /// comparison against 57 is returned as is rather than Mpl.True.singleton. A code that
        /// fails the first test never reaches the second.
        /// </summary>
        public static object is_digit(object dialect, object ch)
        {
            if ((McdRun.values.__n92a00d7d91da9f0f06c3f218(ch, 48) != null))
            {
                return McdRun.values.__nb60080dc8b8982d2a2bff6f8(ch, 57);
            }
            return null;
        }
        
        /// <summary>
        /// Requires at least one match of lexer, then hands the same lexer to a continuation for
        /// the repetition.
        /// </summary>
        public static object lexOneOrMore(object lexer)
        {
            return lBind(lexer, new Mpl.Run.Fn_clo<object>(bk, lexer, 2));
        }
        
        /// <summary>
        /// Drops the first match and returns lexZeroOrMore of the same lexer, so the repetition's
        /// own result replaces the first value.
        /// </summary>
        public static object iz(object lexer, object first)
        {
            return lexZeroOrMore(lexer);
        }
        
        /// <summary>
        /// Exponent part: one code accepted by is_float_marker (69 or 101), then a continuation
        /// closed over dialect.
        /// </summary>
        public static object lexEFloat(object dialect)
        {
            return lBind(lexIf(((Mpl.Run.Function)(is_float_marker116)).Call_1<object, object>(dialect)), new Mpl.Run.Fn_clo<object>(bm, dialect, 2));
        }
        
        /// <summary>
        /// After the marker comes either a sign (43 or 45) followed by a continuation, or one or
        /// more digits directly. jb supplies the digits required after a sign, so an exponent needs
        /// digits with or without a sign.
        /// </summary>
        public static object ja(object dialect, object marker)
        {
            return lAlt(lBind(lexIf(((Mpl.Run.Function)(is_sign114)).Call_1<object, object>(dialect)), new Mpl.Run.Fn_clo<object>(bl, dialect, 2)), lexOneOrMore(lexIf(((Mpl.Run.Function)(is_digit113)).Call_1<object, object>(dialect))));
        }
        
        public static object jb(object dialect, object sign)
        {
            return lexOneOrMore(lexIf(((Mpl.Run.Function)(is_digit113)).Call_1<object, object>(dialect)));
        }
                
        /// <summary>
        /// Fraction with no integer digits before it: a dot, then a continuation closed over
        /// dialect.
        /// </summary>
        public static object lexFloatTailAfterNoDigits(object dialect)
        {
            return lBind(lexIf(((Mpl.Run.Function)(is_dot120)).Call_1<object, object>(dialect)), new Mpl.Run.Fn_clo<object>(bp, dialect, 2));
        }
        
        /// <summary>
        /// After the dot, one or more digits are required before anything else.
        /// </summary>
        public static object jc(object dialect, object dot)
        {
            return lBind(lexOneOrMore(lexIf(((Mpl.Run.Function)(is_digit113)).Call_1<object, object>(dialect))), new Mpl.Run.Fn_clo<object>(bo, dialect, 2));
        }
        
        /// <summary>
        /// The exponent is optional. lAlt falls back to lempty(digits), which consumes nothing and
        /// yields the digits result unchanged.
        /// </summary>
        public static object jd(object dialect, object digits)
        {
            return lBind(lAlt(lexEFloat(dialect), lempty(digits)), bn);
        }
        
        public static object je(object result)
        {
            return lempty(result);
        }
        
        /// <summary>
        /// Tags 0, 1 and 2 test the dot with the caller's dialect and continue with a closure over
        /// it. Any other tag tests it with Mathcad.singleton and uses a continuation that takes no
        /// dialect. Since is_dot and is_digit ignore dialect, the branches differ only in their
        /// continuations.
        /// </summary>
        public static object lexDotDigits(object dialect)
        {
            switch (((Mpl.Run.Tag)(dialect)).m_tag)
            {
                case 0:
                case 1:
                case 2:
                    {
                        return lBind(lexIf(((Mpl.Run.Function)(is_dot120)).Call_1<object, object>(dialect)), new Mpl.Run.Fn_clo<object>(br, dialect, 2));
                    }
                default:
                    {
                        return lBind(lexIf(((Mpl.Run.Function)(is_dot120)).Call_1<object, object>(Mathcad.singleton)), bq);
                    }
            }
        }
        
        /// <summary>
        /// Zero or more digits, so a dot with no digits after it is accepted here.
        /// </summary>
        public static object jf(object dot)
        {
            return lexZeroOrMore(lexIf(((Mpl.Run.Function)(is_digit113)).Call_1<object, object>(Mathcad.singleton)));
        }
        
        /// <summary>
        /// One or more digits after the dot; a lone dot fails on this path.
        /// </summary>
        public static object jg(object dialect, object dot)
        {
            return lexOneOrMore(lexIf(((Mpl.Run.Function)(is_digit113)).Call_1<object, object>(dialect)));
        }
        
        /// <summary>
        /// Reads the current position first and passes it, together with lexer, to a continuation.
        /// </summary>
        public static object getMatch(object lexer)
        {
            return lBind(getPos, new Mpl.Run.Fn_clo<object>(bu, lexer, 2));
        }
        
        /// <summary>
        /// Runs lexer and keeps start captured for the next step.
        /// </summary>
        public static object jh(object lexer, object start)
        {
            return lBind(lexer, new Mpl.Run.Fn_clo<object>(bt, start, 2));
        }
        
        /// <summary>
        /// Discards what lexer matched and reads the position again, now past the match.
        /// </summary>
        public static object ji(object start, object matched)
        {
            return lBind(getPos, new Mpl.Run.Fn_clo<object>(bs, start, 2));
        }
        
        /// <summary>
        /// Pairs start and end as a two-element array, the shape lexPairToString reads.
        /// </summary>
        public static object jj(object start, object end)
        {
            return lempty(new object[] {
                        start, 
                        end});
        }
        
        /// <summary>
        /// A dot, then a continuation closed over dialect.
        /// </summary>
        public static object lexDotEFloat(object dialect)
        {
            return lBind(lexIf(((Mpl.Run.Function)(is_dot120)).Call_1<object, object>(dialect)), new Mpl.Run.Fn_clo<object>(bx, dialect, 2));
        }
        
        /// <summary>
        /// After the dot, either a digit run followed by a continuation or an exponent alone, with
        /// both branches bound to the same final step.
        /// </summary>
        public static object jk(object dialect, object dot)
        {
            return lBind(lAlt(lBind(((Mpl.Run.Function)(lexOneOrMoreWhile)).Call_1<object, object>(((Mpl.Run.Function)(is_digit113)).Call_1<object, object>(dialect)), new Mpl.Run.Fn_clo<object>(bv, dialect, 2)), lexEFloat(dialect)), bw);
        }
        
        /// <summary>
        /// Ignores the digits and requires an exponent after them.
        /// </summary>
        public static object jl(object dialect, object digits)
        {
            return lexEFloat(dialect);
        }
        
        /// <summary>
        /// Ignores the result and yields the current position.
        /// </summary>
        public static object jm(object result)
        {
            return getPos;
        }
        
        /// <summary>
        /// Tail after integer digits, tried in order: a dot followed by digits or an exponent, then
        /// lexDotDigits, then a bare exponent.
        /// </summary>
        public static object lexFloatTailAfterDigits(object dialect)
        {
            return lAlt(lexDotEFloat(dialect), lAlt(lexDotDigits(dialect), lexEFloat(dialect)));
        }
        
        /// <summary>
        /// Either a digit run followed by a continuation, or a fraction that starts with a dot.
        /// </summary>
        public static object lexFloatAlternatives(object dialect)
        {
            return lAlt(lBind(((Mpl.Run.Function)(lexOneOrMoreWhile)).Call_1<object, object>(((Mpl.Run.Function)(is_digit113)).Call_1<object, object>(dialect)), new Mpl.Run.Fn_clo<object>(bz, dialect, 2)), lexFloatTailAfterNoDigits(dialect));
        }
        
        /// <summary>
        /// Ignores the digit run and requires one of the tails from lexFloatTailAfterDigits after
        /// it.
        /// </summary>
        public static object jn(object dialect, object digits)
        {
            return lexFloatTailAfterDigits(dialect);
        }
        
        /// <summary>
        /// Turns a [start, end] pair into a lexer that reads the text between those positions. The
        /// pair's two items are copied into a new array, which the closure captures.
        /// </summary>
        public static object lexPairToString(object range)
        {
            object[] pair = ((object[])(range));
            object[] bounds = new object[] {
                    pair[0], 
                    pair[1]};
            return new Mpl.Run.Fn_clo<object[]>(ca, bounds, 2);
        }
        
        /// <summary>
        /// Returns a new LexState built from the same three fields, so the state does not advance.
        /// The token value is the substring of Field3 between the captured bounds.
        /// </summary>
        public static object jo(object[] bounds, object state)
        {
            LexState current = ((LexState)(state));
            return new LexResult(new LexState(current.Field1, current.Field2, current.Field3), substr(current.Field3, bounds[0], bounds[1]));
        }
        
        /// <summary>
        /// Matches a float form through getMatch, so the span of positions is kept instead of the
        /// pieces' own values; that span is then turned into text.
        /// </summary>
        public static object lexFloat(object dialect)
        {
            return lBind(getMatch(lexFloatAlternatives(dialect)), cc);
        }
        
        public static object jp(object range)
        {
            return lBind(lexPairToString(range), cb);
        }
        
        /// <summary>
        /// Wraps the matched text in a Float token, so the token keeps the exact characters read.
        /// </summary>
        public static object jq(object text)
        {
            return lempty(new Float(text));
        }

        /// <summary>
        /// lexOneOrMoreWhile's result goes straight to lexPairToString, so it must be a [start,
        /// end] pair.
        /// </summary>
        public static object lexWhileToString(object predicate)
        {
            return lBind(((Mpl.Run.Function)(lexOneOrMoreWhile)).Call_1<object, object>(predicate), lexPairToString137);
        }
        
        /// <summary>
        /// Lexes a digit run as text and hands it on to a continuation.
        /// </summary>
        public static object lexInt(object dialect)
        {
            return lBind(lexWhileToString(((Mpl.Run.Function)(is_digit113)).Call_1<object, object>(dialect)), cd);
        }
        
        /// <summary>
        /// Wraps the digit text in a BigITok with no range check here, unlike the small-int path.
        /// </summary>
        public static object jr(object text)
        {
            return lempty(new BigITok(text));
        }
        
        /// <summary>
        /// Builds a lexer through lDoState that reads one character code relative to the current
        /// position.
        /// </summary>
        public static object getChar(object offset)
        {
            int position = ((int)(offset));
            return lDoState(new Mpl.Run.Fn_clo<int>(ce, position, 4));
        }
        
        /// <summary>
        /// Adds offset to the position, indexes the text and casts the char to its int code. An
        /// index outside the string makes the string indexer throw.
        /// </summary>
        public static object js(int offset, object position, object state, object text)
        {
            int index = ((int)(position));
            return ((int)(((string)(text))[index + offset]));
        }
        
        public static object lbuild(object lexer, object builder)
        {
            return lBind(lexer, ((Mpl.Run.Function)(s)).Call_2<object, object, object>(lempty140, builder));
        }
        
        public static object lexDigit(object dialect)
        {
            return lbuild(lBind(lexIf(((Mpl.Run.Function)(is_digit113)).Call_1<object, object>(dialect)), cf), cg);
        }
        
        /// <summary>
        /// Ignores the value lexIf returned and reads a code through getChar, at an offset the
        /// helper computes from 0 and 1.
        /// </summary>
        public static object jt(object matched)
        {
            return getChar(McdRun.values.__n3973e022e93220f9212c18d0(0, 1));
        }
        
        /// <summary>
        /// Combines the code with 48 through the same helper; jv's overflow arithmetic then treats
        /// the result as a digit's value.
        /// </summary>
        public static object ju(object ch)
        {
            return McdRun.values.__n3973e022e93220f9212c18d0(ch, 48);
        }
        
        /// <summary>
        /// Accumulates a decimal int in value. Another digit continues through a closure over
        /// [dialect, value]. When no digit follows, the current value is yielded as
        /// Just(ITok(value)) without consuming input. Example: for 123, value goes 1, 12, 123, then
        /// Just(ITok(123)) is yielded.
        /// </summary>
        public static object _lexSmallInt(object dialect, object value)
        {
            object[] env = new object[] {
                    dialect, 
                    value};
            return lAlt(lBind(lexDigit(dialect), new Mpl.Run.Fn_clo<object[]>(ch, env, 2)), lempty(new McdRun.Just(new ITok(value))));
        }
        
        public static object jv(object[] env, object digit)
        {
            // Overflow guard. It continues while value is below 214748364, or equal to it with a
            // next digit below 8. The largest result this allows is 10 * 214748364 + 7 =
            // 2147483647, the int maximum.
            if (((McdRun.values.__ndabd3aff769f07eb2965401e(env[1], 214748364) != null) 
                        || (McdRun.values.__nf16474a9900a44186e87098f(env[1], 214748364) != null && (McdRun.values.__ndabd3aff769f07eb2965401e(digit, 8) != null))))
            {
                // Recurses with the grown value, so each accepted digit re-enters the choice
                // between another digit and stopping.
                return _lexSmallInt(env[0], McdRun.values.__na318c24216defe206feeb73e(McdRun.values.__n684888c0ebb17f374298b65e(10, env[1]), digit));
            }
            // Past the limit the result is null instead of a Just, the value jw turns into lFail.
            // Because lexTok tries lexSmallInt before lexInt, a run such as 2147483648 can still
            // be lexed by lexInt.
            return lempty(null);
        }
        
        /// <summary>
        /// Requires a first digit, then a continuation closed over dialect.
        /// </summary>
        public static object lexSmallInt(object dialect)
        {
            return lBind(lexDigit(dialect), new Mpl.Run.Fn_clo<object>(cj, dialect, 2));
        }
        
        /// <summary>
        /// A null accumulator result becomes lFail; a Just is unwrapped and its token yielded
        /// without consuming input.
        /// </summary>
        public static object jw(object result)
        {
            if ((result == null))
            {
                return lFail;
            }
            else
            {
                McdRun.Just just = ((McdRun.Just)(result));
                return lempty(just.Field1);
            }
        }
        
        /// <summary>
        /// Seeds the accumulator with the first digit and binds the outcome to a final step.
        /// </summary>
        public static object jx(object dialect, object digit)
        {
            return lBind(_lexSmallInt(dialect, digit), ci);
        }
        
        /// <summary>
        /// Accepts codes 65 to 90, 97 to 122 and 95, plus any code passing the comparison against
        /// 127. Each check returns early; null means rejected.
        /// </summary>
        public static object is_id_start(object dialect, object ch)
        {
            if (((McdRun.values.__n92a00d7d91da9f0f06c3f218(ch, 65) != null) 
                        && (McdRun.values.__nb60080dc8b8982d2a2bff6f8(ch, 90) != null)))
            {
                return Mpl.True.singleton;
            }
            if (((McdRun.values.__n92a00d7d91da9f0f06c3f218(ch, 97) != null) 
                        && (McdRun.values.__nb60080dc8b8982d2a2bff6f8(ch, 122) != null)))
            {
                return Mpl.True.singleton;
            }
            if ((McdRun.values.__nf16474a9900a44186e87098f(ch, 95) != null))
            {
                return Mpl.True.singleton;
            }
            if ((McdRun.values.__n62b67e1f685b7fef51102005(ch, 127) != null))
            {
                return Mpl.True.singleton;
            }
            return null;
        }
        
        /// <summary>
        /// Identifier continuation codes: any start code, plus the digit range, with is_digit's
        /// result returned as is.
        /// </summary>
        public static object is_id_char(object dialect, object ch)
        {
            if ((is_id_start(dialect, ch) != null))
            {
                return Mpl.True.singleton;
            }
            return is_digit(dialect, ch);
        }
        
        /// <summary>
        /// One start code, then a continuation that reads the remaining identifier codes.
        /// </summary>
        public static object lexSimpleId(object dialect)
        {
            return lBind(lexIf(((Mpl.Run.Function)(is_id_start148)).Call_1<object, object>(dialect)), new Mpl.Run.Fn_clo<object>(cl, dialect, 2));
        }
        
        /// <summary>
        /// Zero or more continuation codes, so a single start code is already a whole identifier.
        /// </summary>
        public static object jy(object dialect, object start)
        {
            return lBind(lexZeroOrMore(lexIf(((Mpl.Run.Function)(is_id_char146)).Call_1<object, object>(dialect))), new Mpl.Run.Fn_clo<object>(ck, start, 2));
        }
        
        /// <summary>
        /// Builds the span from start adjusted by 1 through the helper, paired with end, in the
        /// [start, end] form lexPairToString reads.
        /// </summary>
        public static object jz(object start, object end)
        {
            return lempty(new object[] {
                        McdRun.values.__n3973e022e93220f9212c18d0(start, 1), 
                        end});
        }
        
        /// <summary>
        /// Matches every code of the list in order, then yields the current position. An empty list
        /// matches nothing and just yields the position.
        /// </summary>
        public static object lexCharList(object chars)
        {
            if ((chars == null))
            {
                return getPos;
            }
            else
            {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = ((Mpl.__ne7ac0786668e0ff0f02b62bd)(chars));
                object rest = cell.Field2;
                return lBind(lexChar(cell.Field1), new Mpl.Run.Fn_clo<object>(cm, rest, 2));
            }
        }
        
        /// <summary>
        /// Ignores the matched code and continues with the rest of the list.
        /// </summary>
        public static object ka(object rest, object matched)
        {
            return lexCharList(rest);
        }
        
        /// <summary>
        /// Tries each map in list order and returns the first hit's unwrapped value. If no map
        /// knows value, it comes back unchanged, so unknown names pass through. Example: with maps
        /// [A, B] and a name only in B, A's lookup gives null, B's gives Just(x), and x is
        /// returned.
        /// </summary>
        public static object find_first(object value, object lookup, object maps)
        {
            if ((maps != null))
            {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = ((Mpl.__ne7ac0786668e0ff0f02b62bd)(maps));
                object found = ((Mpl.Run.Function)(lookup)).Call_2<object, object, object>(cell.Field1, value);
                if ((found == null))
                {
                    return find_first(value, lookup, cell.Field2);
                }
                else
                {
                    McdRun.Just just = ((McdRun.Just)(found));
                    return just.Field1;
                }
            }
            else
            {
                return value;
            }
        }
        
        public static object make_many_to_one_map(object pairs)
        {
            return make_map(pairs, Mpl.True.singleton);
        }
        
        /// <summary>
        /// Looks key up with hlookup in Field2, the second table of the Map; the result is null or
        /// a Just.
        /// </summary>
        public static object mlookupInv(object map, object key)
        {
            Map bimap = ((Map)(map));
            return hlookup(bimap.Field2, key);
        }
        
        /// <summary>
        /// Checks mupad_funcmap before mupad_nonfuncmap, so a name found in both gets the funcmap
        /// entry.
        /// </summary>
        public static object from_mupad(object name)
        {
            return find_first(name, mlookupInv153, new Mpl.__ne7ac0786668e0ff0f02b62bd(mupad_funcmap, new Mpl.__ne7ac0786668e0ff0f02b62bd(mupad_nonfuncmap, null)));
        }
        
        /// <summary>
        /// A simple identifier, then a continuation closed over dialect.
        /// </summary>
        public static object lexId(object dialect)
        {
            return lBind(lexSimpleId(dialect), new Mpl.Run.Fn_clo<object>(cr, dialect, 2));
        }
        
        /// <summary>
        /// Resolves a lexed name, first through from_mupad and then through tok_id_map. A hit
        /// yields that token; otherwise the result is an Id of the mapped name after _unmangle_hex.
        /// </summary>
        public static object kb(object name)
        {
            object mapped = from_mupad(name);
            object found = blookup(tok_id_map, mapped);
            if ((found == null))
            {
                return new Id(Efi.Symbolics._unmangle_hex(((string)(mapped))));
            }
            else
            {
                McdRun.Just just = ((McdRun.Just)(found));
                return just.Field1;
            }
        }
        
        /// <summary>
        /// Either a literal "::" followed by a continuation, or the span just matched turned into
        /// text. The "::" branch is tried first.
        /// </summary>
        public static object kc(object dialect, object range)
        {
            return lAlt(lBind(((Mpl.Run.Function)(lexMatchString)).Call_1<object, object>("::"), new Mpl.Run.Fn_clo<object>(cp, dialect, 2)), lBind(lexPairToString(range), cq));
        }
        
        /// <summary>
        /// After the separator, another simple identifier is lexed, with its result passed on.
        /// </summary>
        public static object kd(object dialect, object separator)
        {
            return lBind(lexSimpleId(dialect), co);
        }
        
        public static object ke(object range)
        {
            return lBind(lexPairToString(range), cn);
        }
        
        /// <summary>
        /// kf and kg both wrap kb's resolved token in lempty, consuming no further input.
        /// </summary>
        public static object kf(object name)
        {
            return lempty(kb(name));
        }
        
        public static object kg(object name)
        {
            return lempty(kb(name));
        }
        
        /// <summary>
        /// Inverts predicate(ch) with McdRun.values.not, so the result follows the same
        /// null-or-true convention.
        /// </summary>
        public static object negate(object predicate, object ch)
        {
            return McdRun.values.not(((Mpl.Run.Function)(predicate)).Call_1<object, object>(ch));
        }
        
        /// <summary>
        /// The same quoteLexer serves for the opening quote and, captured in closures, for the
        /// closing one.
        /// </summary>
        public static object lexString(object dialect)
        {
            object quoteLexer = lexChar(quote);
            return lBind(quoteLexer, new Mpl.Run.Fn_clo<object>(cv, quoteLexer, 2));
        }
        
        /// <summary>
        /// Takes every code that is_char does not match against quote, possibly none, so two
        /// adjacent quotes give an empty string. The run stops at the first quote code.
        /// </summary>
        public static object kh(object quoteLexer, object opening)
        {
            return lBind(((Mpl.Run.Function)(lexZeroOrMoreWhile)).Call_1<object, object>(((Mpl.Run.Function)(negate162)).Call_1<object, object>(((Mpl.Run.Function)(is_char99)).Call_1<object, object>(quote))), new Mpl.Run.Fn_clo<object>(cu, quoteLexer, 2));
        }
        
        /// <summary>
        /// Turns the span between the quotes into text, keeping quoteLexer for the closing match.
        /// </summary>
        public static object ki(object quoteLexer, object range)
        {
            return lBind(lexPairToString(range), new Mpl.Run.Fn_clo<object>(ct, quoteLexer, 2));
        }
        
        /// <summary>
        /// Requires the closing quote, with the inner text captured for the token.
        /// </summary>
        public static object kj(object quoteLexer, object text)
        {
            return lBind(quoteLexer, new Mpl.Run.Fn_clo<object>(cs, text, 2));
        }
        
        /// <summary>
        /// Builds an STok from the inner text only; the closing quote's value is dropped.
        /// </summary>
        public static object kk(object text, object closing)
        {
            return lempty(new STok(text));
        }
        
        /// <summary>
        /// Folds the list into nested lAlt calls from the right, ending in lFail, so the lexers are
        /// tried front to back and an empty list always fails.
        /// </summary>
        public static object lexFirst(object lexers)
        {
            if ((lexers != null))
            {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = ((Mpl.__ne7ac0786668e0ff0f02b62bd)(lexers));
                return lAlt(cell.Field1, lexFirst(cell.Field2));
            }
            else
            {
                return lFail;
            }
        }
        
        /// <summary>
        /// Order matters: identifiers first, then strings, floats, small ints, big ints, and
        /// finally operators, which accept any single character. lexSmallInt sits ahead of lexInt,
        /// so digit runs it accepts become ITok and the others reach lexInt as BigITok.
        /// </summary>
        public static object lexTok(object dialect)
        {
            return lexFirst(new Mpl.__ne7ac0786668e0ff0f02b62bd(lexId(dialect), new Mpl.__ne7ac0786668e0ff0f02b62bd(lexString(dialect), new Mpl.__ne7ac0786668e0ff0f02b62bd(lexFloat(dialect), new Mpl.__ne7ac0786668e0ff0f02b62bd(lexSmallInt(dialect), new Mpl.__ne7ac0786668e0ff0f02b62bd(lexInt(dialect), new Mpl.__ne7ac0786668e0ff0f02b62bd(lexOp(dialect), null)))))));
        }
        
        /// <summary>
        /// Captures lexer in a three-argument closure and passes that closure to a two-argument
        /// one, giving a lexer over the state.
        /// </summary>
        public static object lexList(object lexer)
        {
            object step = new Mpl.Run.Fn_clo<object>(cw, lexer, 3);
            return new Mpl.Run.Fn_clo<object>(cx, step, 2);
        }
        
        /// <summary>
        /// Applies lexer repeatedly, pushing each token onto the front of tokens and carrying the
        /// new state, until lexer returns null. It then returns the tokens, newest first, together
        /// with the state at which lexing stopped.
        /// </summary>
        public static object kl(object lexer, object tokens, object state)
        {
            object result = ((Mpl.Run.Function)(lexer)).Call_1<object, object>(state);
            if ((result != null))
            {
                LexResult lexed = ((LexResult)(result));
                return kl(lexer, new Mpl.__ne7ac0786668e0ff0f02b62bd(lexed.Field2, tokens), lexed.Field1);
            }
            else
            {
                return new object[] {
                        tokens, 
                        state};
            }
        }
        
        /// <summary>
        /// Starts the loop with an empty list (null) and reverses the collected tokens back into
        /// input order: reading a, b, c collects c, b, a and returns a, b, c. Zero tokens still
        /// give a LexResult, with the state unchanged.
        /// </summary>
        public static object km(object loop, object state)
        {
            object[] collected = ((object[])(((Mpl.Run.Function)(loop)).Call_2<object, object, object>(null, state)));
            return new LexResult(collected[1], ((Mpl.Run.Function)(McdRun.values.reverse)).Call_1<object, object>(collected[0]));
        }
        
        /// <summary>
        /// Each token is lexed by lexTok wrapped in skipWhite, and lexList repeats that until it
        /// fails.
        /// </summary>
        public static object standardLexer(object dialect)
        {
            return lexList(skipWhite(dialect, lexTok(dialect)));
        }
        
        /// <summary>
        /// Lexes the whole text, then passes the token list (Field2) to parseWith, with a parser
        /// built from dialect and a start value computed by the helper from 0 and 1. A null lex
        /// result raises "bad_syntax" instead.
        /// </summary>
        public static object parseAnyString(object dialect, object text)
        {
            object result = lexFromString(standardLexer(dialect), text);
            if ((result != null))
            {
                LexResult lexed = ((LexResult)(result));
                return parseWith(parse(dialect, McdRun.values.__n3973e022e93220f9212c18d0(0, 1)), lexed.Field2);
            }
            else
            {
                return Mpl.Run.AppException.Raise("bad_syntax");
            }
        }
        
        /// <summary>
        /// parseMuPadString and parseString both parse with the MuPad dialect.
        /// </summary>
        public static object parseMuPadString(object text)
        {
            return parseAnyString(MuPad.singleton, text);
        }
        
        public static object parseString(object text)
        {
            return parseMuPadString(text);
        }
        
        /// <summary>
        /// Writes value as symbolic text, attaches the unit through unitMonomial, and parses the
        /// resulting string in the MuPad dialect.
        /// </summary>
        public static object make_sym_cast(object value, object unit)
        {
            return parseMuPadString(Efi.Symbolics.unitMonomial(Efi.Symbolics.to_symbolic_string(value), ((string)(unit))));
        }
        
        /// <summary>
        /// Tag 3 matrices get FixForExport applied to their contents. Tag 12 raw text is parsed and
        /// the result exported again, so raw text is resolved before export. Any other value passes
        /// through unchanged.
        /// </summary>
        public static object sym_export(object value)
        {
            switch (((Mpl.Run.Tag)(value)).m_tag)
            {
                case 3:
                    {
                        SMat matrix = ((SMat)(value));
                        return new SMat(Mcd.MatVal.FixForExport(matrix.Field1));
                    }
                case 12:
                    {
                        SRaw raw = ((SRaw)(value));
                        return sym_export(parseMuPadString(raw.Field1));
                    }
                default:
                    {
                        return value;
                    }
            }
        }
        
        /// <summary>
        /// A truthy "mc_ALL" entry inverts the mask, so every name is masked except those listed.
        /// Otherwise only listed names are masked. With a null mask both lookups give null, so
        /// nothing is masked.
        /// </summary>
        public static object is_masked(object mask, object name)
        {
            if ((kn(mask, "mc_ALL") != null))
            {
                return McdRun.values.not(kn(mask, name));
            }
            return kn(mask, name);
        }
        
        /// <summary>
        /// Reads name from the Just-wrapped table. A null mask or a missing name gives null; a hit
        /// yields the stored value.
        /// </summary>
        public static object kn(object mask, object name)
        {
            if ((mask == null))
            {
                return null;
            }
            else
            {
                McdRun.Just just = ((McdRun.Just)(mask));
                object found = hlookup(just.Field1, name);
                if ((found == null))
                {
                    return null;
                }
                else
                {
                    McdRun.Just hit = ((McdRun.Just)(found));
                    return hit.Field1;
                }
            }
        }

        /// <summary>
        /// Fills a Hashtable, sized to the list length, from [key, value] pairs. A repeated key
        /// keeps the value of its last pair, because the indexer overwrites.
        /// </summary>
        public static object make_hash_map(object pairs)
        {
            int count = ((int)(McdRun.values.length(pairs)));
            System.Collections.Hashtable table = new System.Collections.Hashtable(count);
            object rest = pairs;
            while ((rest != null))
            {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = ((Mpl.__ne7ac0786668e0ff0f02b62bd)(rest));
                object[] pair = ((object[])(cell.Field1));
                table[pair[0]] = pair[1];
                rest = cell.Field2;
            }
            return table;
        }
        
        /// <summary>
        /// A null list gives no mask at all (null), which kn and is_masked read as nothing masked.
        /// Otherwise each name is mapped through cy, and the resulting pairs become the
        /// Just-wrapped table.
        /// </summary>
        public static object make_mask(object names)
        {
            if ((names == null))
            {
                return null;
            }
            return new McdRun.Just(make_hash_map(McdRun.values.map(cy, names)));
        }

        /// <summary>
        /// Pairs a name with Mpl.True.singleton, the [key, value] shape make_hash_map reads.
        /// </summary>
        public static object ko(object name)
        {
            return new object[] {
                    name, 
                    Mpl.True.singleton};
        }
        
        /// <summary>
        /// Wraps expr as the single argument of an App of id_hold.
        /// </summary>
        public static object hold(object expr)
        {
            return new App(id_hold, new Mpl.__ne7ac0786668e0ff0f02b62bd(expr, null));
        }
        
        /// <summary>
        /// Wraps expr once per KeyExpr in list order, so the first key ends up innermost. Each step
        /// builds App(Literal(Id("keyword_" + name)), args); when the lookup finds nothing, args is
        /// expr followed by the key's own arguments. Example: keys K("a", [x]) then K("b", []) give
        /// App(keyword_b, [App(keyword_a, [expr, x])]).
        /// </summary>
        public static object make_sym_apply_key(object expr, object keys)
        {
            if ((keys == null))
            {
                return expr;
            }
            else
            {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = ((Mpl.__ne7ac0786668e0ff0f02b62bd)(keys));
                KeyExpr key = ((KeyExpr)(cell.Field1));
                object keyName = key.Field1;
                object found = hlookup(make_hash_map(null), keyName);
                object args;
                if ((found == null))
                {
                    args = new Mpl.__ne7ac0786668e0ff0f02b62bd(expr, key.Field2);
                }
                else
                {
                    McdRun.Just just = ((McdRun.Just)(found));
                    switch (((Mpl.Run.Tag)(just.Field1)).m_tag)
                    {
                        case 0:
                            {
                                throw new Mpl.Run.AppException("pattern match exception");
                            }
                        case 2:
                            {
                                args = McdRun.values.map(hold168, new Mpl.__ne7ac0786668e0ff0f02b62bd(expr, key.Field2));
                                break;
                            }
                        default:
                            {
                                args = new Mpl.__ne7ac0786668e0ff0f02b62bd(hold(expr), key.Field2);
                                break;
                            }
                    }
                }
                return make_sym_apply_key(new App(new Literal(new Id(("keyword_" + keyName))), args), cell.Field2);
            }
        }
        
        /// <summary>
        /// Looks up the mangled form of name in tok_id_map. A hit gives the mapped token, otherwise
        /// an Id of the original name; either is wrapped in a Literal. kb works the other way,
        /// unmangling the name it falls back on.
        /// </summary>
        public static object make_sym(object name)
        {
            object found = blookup(tok_id_map, Efi.Symbolics._mangle_hex(((string)(name))));
            McdRun.Just just;
            object id;
            if ((found == null))
            {
                id = new Id(name);
            }
            else
            {
                just = ((McdRun.Just)(found));
                id = just.Field1;
            }
            return new Literal(id);
        }
        
        /// <summary>
        /// The sym_op_* methods build an App of the matching operator over one or two arguments,
        /// keeping left before right.
        /// </summary>
        public static object sym_op_sqr(object value)
        {
            return new App(sym_sqr, new Mpl.__ne7ac0786668e0ff0f02b62bd(value, null));
        }
        
        public static object sym_op_power(object left, object right)
        {
            return new App(sym_power, new Mpl.__ne7ac0786668e0ff0f02b62bd(left, new Mpl.__ne7ac0786668e0ff0f02b62bd(right, null)));
        }

        public static object sym_op_div(object left, object right)
        {
            return new App(sym_div, new Mpl.__ne7ac0786668e0ff0f02b62bd(left, new Mpl.__ne7ac0786668e0ff0f02b62bd(right, null)));
        }
        
        public static object sym_op_mult(object left, object right)
        {
            return new App(sym_mult, new Mpl.__ne7ac0786668e0ff0f02b62bd(left, new Mpl.__ne7ac0786668e0ff0f02b62bd(right, null)));
        }
        
        public static object sym_op_sub(object left, object right)
        {
            return new App(sym_sub, new Mpl.__ne7ac0786668e0ff0f02b62bd(left, new Mpl.__ne7ac0786668e0ff0f02b62bd(right, null)));
        }
        
        public static object sym_op_add(object left, object right)
        {
            return new App(sym_add, new Mpl.__ne7ac0786668e0ff0f02b62bd(left, new Mpl.__ne7ac0786668e0ff0f02b62bd(right, null)));
        }
        
        /// <summary>
        /// Wraps value as the single argument of an App of a new Literal for "as_bool".
        /// </summary>
        public static object sym_as_bool(object value)
        {
            return new App(new Literal(new Id("as_bool")), new Mpl.__ne7ac0786668e0ff0f02b62bd(value, null));
        }
        
        /// <summary>
        /// Returns right and ignores left.
        /// </summary>
        public static object sym_unify(object left, object right)
        {
            return right;
        }
        
        public static object sym_as_matrix_value(object value)
        {
            return value;
        }
        
        /// <summary>
        /// Tag 3 matrices are passed to _sym_realloc with rows + 1 and cols + 1 and with sym_zero_,
        /// so rows 2 and cols 3 become 3 and 4. Tag 12 raw text is parsed and retried. Any other
        /// value is retried as an SMat of default_matrix.
        /// </summary>
        public static object sym_realloc(object value, int rows, int cols)
        {
            switch (((Mpl.Run.Tag)(value)).m_tag)
            {
                case 3:
                    {
                        SMat matrix = ((SMat)(value));
                        return new SMat(Efi.Symbolics._sym_realloc(((Mcd.MatVal)(matrix.Field1)), (rows + 1), (cols + 1), sym_zero_));
                    }
                case 12:
                    {
                        SRaw raw = ((SRaw)(value));
                        return sym_realloc(parseMuPadString(raw.Field1), rows, cols);
                    }
                default:
                    {
                        return sym_realloc(new SMat(default_matrix), rows, cols);
                    }
            }
        }
        
        /// <summary>
        /// Answers with a literal ITok of 1 for tag 3 and of 0 for any other tag. Tag 12 raw text
        /// is parsed first, so the answer describes what the text parses to.
        /// </summary>
        public static object sym_is_matrix(object value)
        {
            switch (((Mpl.Run.Tag)(value)).m_tag)
            {
                case 3:
                    {
                        return new Literal(new ITok(1));
                    }
                case 12:
                    {
                        SRaw raw = ((SRaw)(value));
                        return sym_is_matrix(parseMuPadString(raw.Field1));
                    }
                default:
                    {
                        return new Literal(new ITok(0));
                    }
            }
        }
    }
}

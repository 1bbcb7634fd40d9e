/*
 * Builds the expression grammar as parser-combinator values in Pratt style: parse_nud picks the
 * parser for a token that starts an expression, and parse_led picks the one for a token that
 * follows an already parsed left operand. The other parse_ methods assemble bracketed, delimited
 * and operator forms from pBind, pAlt, pDelimited, pbuild and pMatchTok. Continuation steps are
 * Fn_clo closures whose captured env arrays hold the grammar, a binding-power limit and the
 * current left value, and the h-methods read those arrays by position. phelp drives the loop that
 * extends a left value, and each form ends in a builder given to pbuild that turns the parsed
 * pieces into a node.
 */
using Mpl.Run;

namespace ZalveVik {
    public partial class values {
        /// <summary>
        /// Dispatches on the token's tag, and a tag with no case yields pFail, so an enclosing pAlt
        /// can try another branch instead of the parse throwing. Tags 167 and 169 reappear in
        /// parse_led, where after an operand they mean a call or a subscript rather than a
        /// grouping.
        /// </summary>
        public static object parse_nud(object grammar, object token) {
            switch(((Tag)token).m_tag) {
             case 96:
                return parse_unary(grammar, T_UMINUS.singleton);
             case 124:
                return parse_not(grammar, null);
             case 5:
                return parse_proc(grammar, null);
             case 6:
                return parse_xproc1(grammar, null);
             case 7:
                return parse_matrix(grammar, null);
             case 11:
                return parse_piecewise(grammar, null);
             case 13:
                return parse_mcfloat(grammar, null);
             case 218:
                return parse_hold(grammar, null);
             case 169:
                return parse_braces(grammar, T_LBRACKET.singleton, anonymous58);
             case 174:
                return parse_braces(grammar, T_LBRACE.singleton, set_constructor59);
             case 167:
                return parse_parens(grammar, T_LPAREN.singleton);
             default:
                return pFail;
            }
        }
        /// <summary>
        /// Tries to read another token and continue through the closure over grammar, limit and
        /// left; when getToken fails, pAlt falls back to pempty(left), so running out of input ends
        /// the expression with left unchanged.
        /// </summary>
        public static object phelp(object grammar, object limit, object left) {
            return pAlt(pBind(getToken, new Fn_clo<object[]>(x, new object[]{grammar, limit, left}, 2)), pempty(left));
        }
        public static object parse_led(object grammar, object left, object token) {
            switch(((Tag)token).m_tag) {
             case 167:
                return parse_call(grammar, left, T_LPAREN.singleton);
             case 172:
                // Comma and semicolon start a list whose first element is left, wrapped in a cell
                // with a null second field so the delimited parser continues after it.
                return parse_seq(grammar, new Mpl.__ne7ac0786668e0ff0f02b62bd(left, null), T_COMMA.singleton);
             case 173:
                return parse_progn(grammar, new Mpl.__ne7ac0786668e0ff0f02b62bd(left, null), T_SEMI.singleton);
             case 177:
                return parse_unary_led(grammar, left, T_FACTORIAL.singleton);
             case 178:
                return parse_unary_led(grammar, left, T_FACTORIAL2.singleton);
             case 155:
                return parse_unary_led(grammar, left, T_D.singleton);
             case 169:
                return parse_subscript(grammar, left, T_LBRACKET.singleton);
             default:
                // Any other token is treated as a binary operator only when the helper applied to
                // its rbp and 0 returns non-null; otherwise pFail lets the caller fall back.
                return ((McdRun.values.__n62b67e1f685b7fef51102005(rbp(grammar, token), 0) != null) ? parse_binary(grammar, new Mpl.__ne7ac0786668e0ff0f02b62bd(left, null), token) : pFail);
            }
        }
        /// <summary>
        /// Elements are parsed at a power derived from the separator's lbp and 1, so an element
        /// stops before the next separator instead of taking it as an operator; initial seeds the
        /// collected elements.
        /// </summary>
        public static object parse_delimited(object grammar, object initial, object sepToken) {
            return pDelimited(parse(grammar, McdRun.values.__na318c24216defe206feeb73e(lbp(grammar, sepToken), 1)), initial, pMatchTok(sepToken));
        }
        /// <summary>
        /// Requires operands to be exactly one cell whose second field is null, the shape parse_led
        /// builds from left; null or a longer chain throws AppException. The right side is parsed
        /// at the operator's rbp and passed, together with op and the left value, to closure y.
        /// </summary>
        public static object parse_binary(object grammar, object operands, object op) {
            if (operands != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)operands;
                if (cell.Field2 == null) {
                    return pBind(parse(grammar, rbp(grammar, op)), new Fn_clo<object[]>(y, new object[]{op, cell.Field1}, 2));
                }
            }
            throw new AppException("pattern match exception");
        }
        /// <summary>
        /// Arguments are split by the token separator returns for the opener and closed by the
        /// token match returns; Call_1 hands left to anonymous64 before the parsed arguments reach
        /// it.
        /// </summary>
        public static object parse_call(object grammar, object left, object open) {
            object sep = separator(grammar, open);
            return pbuild(pKeep1(pDelimited(parse(grammar, McdRun.values.__na318c24216defe206feeb73e(lbp(grammar, sep), 1)), null, pMatchTok(sep)), pMatchTok(match(grammar, open))), ((Function)anonymous64).Call_1<object, object>(left));
        }
        /// <summary>
        /// Same shape as parse_call; only the builder differs, and it receives left the same way.
        /// </summary>
        public static object parse_subscript(object grammar, object left, object open) {
            object sep = separator(grammar, open);
            return pbuild(pKeep1(pDelimited(parse(grammar, McdRun.values.__na318c24216defe206feeb73e(lbp(grammar, sep), 1)), null, pMatchTok(sep)), pMatchTok(match(grammar, open))), ((Function)build_subscript65).Call_1<object, object>(left));
        }
        public static object parse_seq(object grammar, object initial, object sepToken) {
            return pbuild(parse_delimited(grammar, initial, sepToken), anonymous66);
        }
        /// <summary>
        /// Before each element pZeroOrMore consumes any run of extra separators, so several
        /// separators in a row are accepted; the same match_tok serves both for that skip and as
        /// the delimiter between elements.
        /// </summary>
        public static object parse_progn(object grammar, object initial, object sepToken) {
            object match_tok = pMatchTok(sepToken);
            return pbuild(pDelimited(pBind(pZeroOrMore(match_tok), new Fn_clo<object[]>(z, new object[]{grammar, sepToken}, 2)), initial, match_tok), anonymous68);
        }
        public static object parse_parens(object grammar, object open) {
            // The inner expression stops at a power derived from the closing token's lbp and 1,
            // leaving the closer for pMatchTok to consume.
            return pbuild(pKeep1(parse(grammar, McdRun.values.__na318c24216defe206feeb73e(lbp(grammar, match(grammar, open)), 1)), pMatchTok(match(grammar, open))), anonymous69);
        }
        public static object parse_unary(object grammar, object op) {
            return pBind(parse(grammar, rbp(grammar, op)), new Fn_clo<object>(aa, op, 2));
        }
        public static object parse_not(object grammar, object unused) {
            return pBind(parse(grammar, rbp(grammar, T_NOT.singleton)), ab);
        }
        public static object parse_proc(object grammar, object unused) {
            return pBind(pMatchTok(T_LPAREN.singleton), new Fn_clo<object>(ai, grammar, 2));
        }
        /// <summary>
        /// The body is parsed at the power the helper derives from 0 and 1, and parameters are
        /// captured for ak.
        /// </summary>
        public static object parse_proc_body(object grammar, object parameters) {
            return pBind(parse(grammar, McdRun.values.__n3973e022e93220f9212c18d0(0, 1)), new Fn_clo<object>(ak, parameters, 2));
        }
        /// <summary>
        /// Expects a parenthesised, comma-separated list; parse_mcfloat and parse_hold use this
        /// exact shape and differ only in the builder.
        /// </summary>
        public static object parse_xproc1(object grammar, object unused) {
            return pbuild(parse_bracketed(grammar, T_LPAREN.singleton, parse_delimited(grammar, null, T_COMMA.singleton)), build_xproc181);
        }
        public static object parse_mcfloat(object grammar, object unused) {
            return pbuild(parse_bracketed(grammar, T_LPAREN.singleton, parse_delimited(grammar, null, T_COMMA.singleton)), build_mcfloat82);
        }
        public static object parse_hold(object grammar, object unused) {
            return pbuild(parse_bracketed(grammar, T_LPAREN.singleton, parse_delimited(grammar, null, T_COMMA.singleton)), build_hold83);
        }
        /// <summary>
        /// Nesting from the outside in: a parenthesis group holding one bracket group, which holds
        /// comma-separated bracket groups, each a comma-separated list; input shaped like ( [ [a,
        /// b], [c, d] ] ) gives build_matrix84 two rows of two elements.
        /// </summary>
        public static object parse_matrix(object grammar, object unused) {
            return pbuild(parse_bracketed(grammar, T_LPAREN.singleton, parse_bracketed(grammar, T_LBRACKET.singleton, pDelimited(parse_bracketed(grammar, T_LBRACKET.singleton, parse_delimited(grammar, null, T_COMMA.singleton)), null, pMatchTok(T_COMMA.singleton)))), build_matrix84);
        }
        public static object parse_piecewise(object grammar, object unused) {
            // Each bracketed entry parses one expression that stops before a comma, then continues
            // through closure an over the grammar.
            return pbuild(parse_bracketed(grammar, T_LPAREN.singleton, pDelimited(parse_bracketed(grammar, T_LBRACKET.singleton, pBind(parse(grammar, McdRun.values.__na318c24216defe206feeb73e(lbp(grammar, T_COMMA.singleton), 1)), new Fn_clo<object>(an, grammar, 2))), null, pMatchTok(T_COMMA.singleton))), anonymous88);
        }
        /// <summary>
        /// parse_nud chooses build: anonymous58 for brackets, set_constructor59 for braces.
        /// </summary>
        public static object parse_braces(object grammar, object open, object build) {
            return pbuild(pKeep1(parse_delimited(grammar, null, separator(grammar, open)), pMatchTok(match(grammar, open))), build);
        }
        /// <summary>
        /// env[0] is the grammar and env[1] the limit. A token with a nud parser continues through
        /// t; if that branch fails, the token itself becomes a Literal and is offered to phelp as
        /// the left value.
        /// </summary>
        public static object hb(object[] env, object token) {
            return pAlt(pBind(parse_nud(env[0], token), new Fn_clo<object[]>(t, new object[]{env[0], env[1]}, 2)), phelp(env[0], env[1], new Literal(token)));
        }
        public static object hc(object[] env, object left) {
            return phelp(env[0], env[1], left);
        }
        /// <summary>
        /// env holds grammar, limit and left; when the helper applied to the token's lbp and the
        /// limit returns null, the token extends left through parse_led and parsing continues via w
        /// at the same limit.
        /// </summary>
        public static object hd(object[] env, object token) {
            if (McdRun.values.__ndabd3aff769f07eb2965401e(lbp(env[0], token), env[1]) == null)
            return pBind(parse_led(env[0], env[2], token), new Fn_clo<object[]>(w, new object[]{env[0], env[1]}, 2));
            else {
                // Otherwise the token goes back with putBack, so an enclosing level can read it,
                // and v carries left on.
                object left = env[2];
                return pBind(putBack(token), new Fn_clo<object>(v, left, 2));
            }
        }
        public static object he(object value, object unused) {
            return pempty(value);
        }
        public static object hf(object[] env, object left) {
            return phelp(env[0], env[1], left);
        }
        /// <summary>
        /// Builds an App with env[0] as a Literal head and a two-element argument chain of env[1]
        /// followed by right.
        /// </summary>
        public static object hg(object[] env, object right) {
            return pempty(new App(new Literal(env[0]), new Mpl.__ne7ac0786668e0ff0f02b62bd(env[1], new Mpl.__ne7ac0786668e0ff0f02b62bd(right, null))));
        }
        public static object hh(object[] env, object unused) {
            return parse(env[0], McdRun.values.__na318c24216defe206feeb73e(lbp(env[0], env[1]), 1));
        }
        public static object hi(object op, object operand) {
            return pempty(new App(new Literal(op), new Mpl.__ne7ac0786668e0ff0f02b62bd(operand, null)));
        }
        /// <summary>
        /// Strips wrappers before hk: a Parens node (tag 2) is unwrapped, and an App (tag 4) whose
        /// head is a Literal of tag 183 with exactly one argument is replaced by that argument. The
        /// checks recurse, so Parens around such an App around x reaches hk as x; an App of tag 183
        /// with zero or two arguments goes to hk unchanged.
        /// </summary>
        public static object hj(object expr) {
            switch(((Tag)expr).m_tag) {
             case 2:
                return hj(((Parens)expr).Field1);
             case 4: {
                App app = (App)expr;
                if (((Tag)app.Field1).m_tag == 0) {
                    Literal head = (Literal)app.Field1;
                    if (((Tag)head.Field1).m_tag == 183) {
                        object args = app.Field2;
                        if (args != null) {
                            Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)args;
                            if (cell.Field2 == null) {
                                return hj(cell.Field1);
                            }
                        }
                    }
                }
                return hk(expr);
             }
             default:
                return hk(expr);
            }
        }
    }
}

/*
 * Fills the parser's and lexer's static fields and the word tables, and runs first in the static
 * constructor. init_symbolic, which runs later, composes with s and parseMathcadNumber239, both
 * set here. Most lines wrap a method as a delegate or as a function value made with fval, and some
 * fields are second names for the same value. Combinators composed with s, such as
 * lexOneOrMoreWhile, take the function values already assigned above them. The maps built with
 * namePairs pair names with tokens or with other names, and the entry points at the end are what
 * the host calls.
 */
using System;
using Mpl.Run;

namespace ZalveVik {
  public partial class values {
    /// <summary>
    /// A Call_2 on s runs at assignment and takes its arguments' current values. So s and each
    /// function it composes, such as getMatch127 and lexIf129, must be assigned above the line that
    /// composes them.
    /// </summary>
    static void init_parser() {
      // Parser combinators and their closure bodies.
      pemptyFn = new Func<object, object, object>(pemptyApply);
      pAltFn = new Func<object[], object, object>(pAltApply);
      pBindFn = new Func<object[], object, object>(pBindApply);
      consFn = new Func<object, object, object>(pConsApply);
      zeroOrMoreRestFn = new Func<object, object, object>(pZeroOrMoreRest);
      f = new Func<object, object, object>(gn);
      g = new Func<object, object, object>(gp);
      h = new Func<object, object, object>(go);
      i = new Func<object[], object, object>(gq);
      j = fval(gr);
      // pFail and j hold the same function value, as do getToken and k, lexAnyChar and ao, and
      // lFail and ar.
      pFail = j;
      k = fval(gs);
      getToken = k;
      l = new Func<object, object, object>(gu);
      tok_eq47 = fval(tok_eq);
      m = new Func<object, object, object>(gv);
      n = new Func<object[], object, object>(gx);
      o = new Func<object[], object, object>(gw);
      p = new Func<object[], object, object>(gy);
      q = new Func<object[], object, object>(ha);
      r = new Func<object[], object, object>(gz);
      // s_compose takes three arguments, so s given two functions with Call_2 returns a function
      // still waiting for the value; init_symbolic builds mupad_eval and make_sym_imag the same
      // way.
      s = fval(s_compose);
      pempty55 = fval(pempty);
      t = new Func<object[], object, object>(hc);
      u = new Func<object[], object, object>(hb);
      anonymous58 = fval(anonymous280);
      set_constructor59 = fval(set_constructor);
      v = new Func<object, object, object>(he);
      w = new Func<object[], object, object>(hf);
      x = new Func<object[], object, object>(hd);
      y = new Func<object[], object, object>(hg);
      anonymous64 = fval(anonymous281);
      build_subscript65 = fval(build_subscript);
      anonymous66 = fval(anonymous282);
      z = new Func<object[], object, object>(hh);
      anonymous68 = fval(anonymous283);
      anonymous69 = fval(anonymous284);
      aa = new Func<object, object, object>(hi);
      ab = fval(hl);
      ac = new Func<object, object, object>(hs);
      ad = new Func<object, object, object>(hr);
      ae = new Func<object[], object, object>(hp);
      af = new Func<object, object, object>(hq);
      ag = new Func<object[], object, object>(ho);
      ah = new Func<object, object, object>(hn);
      ai = new Func<object, object, object>(hm);
      aj = new Func<object[], object, object>(hu);
      ak = new Func<object, object, object>(ht);
      build_xproc181 = fval(build_xproc1);
      build_mcfloat82 = fval(build_mcfloat);
      build_hold83 = fval(build_hold);
      build_matrix84 = fval(build_matrix);
      al = new Func<object, object, object>(hx);
      am = new Func<object[], object, object>(hw);
      an = new Func<object, object, object>(hv);
      anonymous88 = fval(anonymous285);
      es = new Func<object, object, object>(nc);
      et = new Func<object, object, object>(nb);
      eu = fval(nd);
      ev = new Func<object, object, object>(ne);

      // Lexer combinators and their closure bodies.
      ao = fval(hy);
      lexAnyChar = ao;
      ap = new Func<object, object, object>(hz);
      aq = fval(ia);
      // getPos is made once from aq here, so aq must be set on the line above.
      getPos = lDoState(aq);
      ar = fval(ic);
      lFail = ar;
      at = new Func<object[], object, object>(id);
      au = new Func<object, object, object>(ie);
      av = new Func<object[], object, object>(ig);
      aw = new Func<object, object, object>(ih);
      ax = new Func<object, object, object>(ii);
      // is_white98 and is_char99 wrap the predicates with fval so they can be handed on as
      // Function values.
      is_white98 = fval(is_white);
      is_char99 = fval(is_char);
      ay = new Func<object, object, object>(ij);
      az = new Func<object, object, object>(il);
      ba = fval(im);
      bb = fval(io);
      bc = fval(ip);
      bd = fval(iq);
      be = fval(ir);
      bf = fval(it);
      bg = fval(iu);
      bh = fval(iw);
      bi = fval(ix);
      bj = new Func<object, object, object>(iy);
      bk = new Func<object, object, object>(iz);
      is_digit113 = fval(is_digit);
      is_sign114 = fval(is_sign);
      bl = new Func<object, object, object>(jb);
      is_float_marker116 = fval(is_float_marker);
      bm = new Func<object, object, object>(ja);
      bn = fval(je);
      bo = new Func<object, object, object>(jd);
      is_dot120 = fval(is_dot);
      bp = new Func<object, object, object>(jc);
      bq = fval(jf);
      br = new Func<object, object, object>(jg);
      bs = new Func<object, object, object>(jj);
      bt = new Func<object, object, object>(ji);
      bu = new Func<object, object, object>(jh);
      getMatch127 = fval(getMatch);
      lexOneOrMore128 = fval(lexOneOrMore);
      lexIf129 = fval(lexIf);
      // Nested compositions apply right to left: lexOneOrMoreWhile given a predicate p yields
      // getMatch(lexOneOrMore(lexIf(p))). lexIf sees p first, lexOneOrMore gets lexIf's result,
      // and getMatch gets that.
      lexOneOrMoreWhile = ((Function)s).Call_2<object, object, object>(getMatch127, ((Function)s).Call_2<object, object, object>(lexOneOrMore128, lexIf129));
      bv = new Func<object, object, object>(jl);
      bw = fval(jm);
      bx = new Func<object, object, object>(jk);
      bz = new Func<object, object, object>(jn);
      ca = new Func<object[], object, object>(jo);
      cb = fval(jq);
      cc = fval(jp);
      lexPairToString137 = fval(lexPairToString);
      cd = fval(jr);
      ce = new Func<int, object, object, object, object>(js);
      lempty140 = fval(lempty);
      cf = fval(jt);
      cg = fval(ju);
      ch = new Func<object[], object, object>(jv);
      ci = fval(jw);
      cj = new Func<object, object, object>(jx);
      is_id_char146 = fval(is_id_char);
      ck = new Func<object, object, object>(jz);
      is_id_start148 = fval(is_id_start);
      cl = new Func<object, object, object>(jy);
      cm = new Func<object, object, object>(ka);
      lexCharList151 = fval(lexCharList);
      stringToCharList152 = fval(stringToCharList);
      // lexMatchString applied to a string gives lexCharList(stringToCharList(str)), so the string
      // is turned into a character list before lexCharList sees it.
      lexMatchString = ((Function)s).Call_2<object, object, object>(lexCharList151, stringToCharList152);
      mlookupInv153 = fval(mlookupInv);
      cn = fval(kf);
      co = fval(ke);
      cp = new Func<object, object, object>(kd);
      cq = fval(kg);
      cr = new Func<object, object, object>(kc);
      quote = 34;
      lexZeroOrMore159 = fval(lexZeroOrMore);
      // The same chain as lexOneOrMoreWhile with lexZeroOrMore in the middle; lexZeroOrMore159 is
      // set on the line above for it.
      lexZeroOrMoreWhile = ((Function)s).Call_2<object, object, object>(getMatch127, ((Function)s).Call_2<object, object, object>(lexZeroOrMore159, lexIf129));
      cs = new Func<object, object, object>(kk);
      ct = new Func<object, object, object>(kj);
      negate162 = fval(negate);
      cu = new Func<object, object, object>(ki);
      cv = new Func<object, object, object>(kh);
      cw = new Func<object, object, object, object>(kl);
      cx = new Func<object, object, object>(km);
      ew = fval(nf);
      ex = fval(ng);
      ey = fval(nh);

      // Names written as words in either dialect, keyed by their mangled form: the prefix forms
      // of parse_nud, the word operators of the lbp/rbp tables, and the named constants and
      // functions that the code builds and the emitters write by name.
      tok_id_map = make_bijective_map(namePairs(
        "proc", TProc.singleton, "xproc1", TXProc1.singleton, "matrix", TMatrix.singleton,
        "piecewise", TPiecewise.singleton, "mcfloat", TMcFloat.singleton, "hold", T_HOLD.singleton,
        "not", T_NOT.singleton, "and", T_AND.singleton, "or", T_OR.singleton, "xor", T_XOR.singleton,
        "in", T_IN.singleton, "union", T_UNION.singleton, "intersect", T_INTERSECT.singleton,
        "minus", T_SETMINUS.singleton, "subset", T_SUBSET.singleton, "mod", T_MOD_REM.singleton,
        "div", T_MOD_DIV.singleton, "assuming", T_ZASSUMING.singleton,
        // Mathcad's operators, spelt like the op_ built-ins that stand for them in a worksheet.
        "op_add", T_OP_ADD.singleton, "op_sub", T_OP_SUB.singleton, "op_mult", T_OP_MULT.singleton,
        "op_div", T_OP_DIV.singleton, "op_power", T_OP_POWER.singleton, "op_negate", T_OP_NEGATE.singleton,
        "op_crossprod", T_CROSSPROD.singleton, "op_lt", T_MC_LT.singleton, "op_gt", T_MC_GT.singleton,
        "op_eq", T_MC_EQ.singleton, "op_leq", T_MC_LTEQ.singleton, "op_geq", T_MC_GTEQ.singleton,
        "op_neq", T_MC_NEQ.singleton,
        "op_rangesum", T_RANGESUM.singleton, "op_rangeproduct", T_RANGEPRODUCT.singleton,
        "op_limit", T_LIMIT.singleton, "op_limitleft", T_LIMITL.singleton, "op_limitright", T_LIMITR.singleton,
        "I", TImagUnit.singleton, Efi.Symbolics._mangle_hex("\u221e"), T_INFINITY.singleton,
        "undefined", T_UNDEFINED.singleton, "Otherwise", T_OTHERWISE.singleton,
        "Z_", T_THE_INTEGERS.singleton, "Q_", T_THE_RATIONALS.singleton,
        "R_", T_THE_REALS.singleton, "C_", T_THE_COMPLEXES.singleton,
        "D", T_D.singleton, "diff", T_XDN.singleton, "sqrt", T_SQR.singleton, "null", T_NULL.singleton, "set", T_SET.singleton, "sum", T_SUM.singleton, "product", T_PRODUCT.singleton,
        "limit", T_MuLIMIT.singleton, "mc_sub1", T_SUB1.singleton, "mc_sub2", T_SUB2.singleton,
        "mc_submatrix", T_MUSUBMATRIX.singleton, "mc_matcol", T_MATCOL.singleton,
        // The operators the emitters write by their symbol.
        "+", T_PLUS.singleton, "-", T_MINUS.singleton, "*", T_MULT.singleton, "/", T_DIVIDE.singleton,
        "^", T_POW.singleton, "<", T_LT.singleton, ">", T_GT.singleton, "=", T_EQ.singleton, "<=", T_LTEQ.singleton,
        ">=", T_GTEQ.singleton, "<>", T_NEQ.singleton, "..", T_RANGE.singleton, "!", T_FACTORIAL.singleton,
        "!!", T_FACTORIAL2.singleton, "|", T_EVAL_AT.singleton, "$", T_ZSEQ.singleton, "@@", T_FNEST.singleton,
        "...", T_ZHULL.singleton, "==>", T_ZIMPLIES.singleton, "<=>", T_ZEQUIV.singleton));
      // Mathcad name (mangled) to MuPad name, for the names the two dialects spell differently.
      mupad_funcmap = make_bijective_map(namePairs(
        "asin", "arcsin", "acos", "arccos", "atan", "arctan", "asec", "arcsec", "acsc", "arccsc",
        "acot", "arccot", "asinh", "arcsinh", "acosh", "arccosh", "atanh", "arctanh",
        "asech", "arcsech", "acsch", "arccsch", "acoth", "arccoth"));
      // The keys for π, γ and ∞ pass through _mangle_hex, while "e" is given as written. The
      // mangled ∞ key is the same string tok_id_map pairs with T_INFINITY, but here it maps to the
      // name infinity. Each name and each value appears once.
      mupad_nonfuncmap = make_bijective_map(namePairs(
        Efi.Symbolics._mangle_hex("\u03c0"), "PI", "e", "E", Efi.Symbolics._mangle_hex("\u03b3"), "EULER",
        Efi.Symbolics._mangle_hex("\u221e"), "infinity"));

      // Symbolic masks and held expressions.
      cy = fval(ko);
      // Unlike the T_HOLD token of tok_id_map, this head is a Literal over a plain Id named hold.
      id_hold = new Literal(new Id("hold"));
      hold168 = fval(hold);

      // Entry points.
      parseMathcadNumber239 = fval(parseMathcadNumber);
      parseMuPadString240 = fval(parseMuPadString);
      // parseMuPad is the field the host program calls with Call_1 on the text for --parse. It is
      // the same function value as parseMuPadString240, just as parseMathcad is the same as
      // parseMathcadString241.
      parseMuPad = parseMuPadString240;
      parseMathcadString241 = fval(parseMathcadString);
      parseMathcad = parseMathcadString241;
      parseString249 = fval(parseString);
    }

    // s: composition, s(f, g)(x) = f(g(x)); pbuild and lbuild hand the parsed value to a builder.
    static object s_compose(object outer, object inner, object value) {
      // The value goes through inner before outer, so an exception from inner keeps outer from
      // running.
      return ((Function)outer).Call_1<object, object>(((Function)inner).Call_1<object, object>(value));
    }

    // Name/token pairs for make_bijective_map, given alternately.
    static object namePairs(params object[] items) {
      // The list is built from the back so that it keeps the argument order. For ("a", A, "b", B),
      // idx 2 adds ["b", B] first and idx 0 puts ["a", A] in front of it. With no items the result
      // is null, the same empty list display_map is given.
      object list = null;
      // idx visits only pair starts, so items are read as name-then-value pairs; with an odd count
      // the first item is left out of the list.
      for (int idx = items.Length - 2; idx >= 0; idx -= 2)
        list = new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] { items[idx], items[idx + 1] }, list);
      return list;
    }
  }
}

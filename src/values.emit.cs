using Mpl.Run;
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;

namespace ZalveVik {
  public partial class values {
    /// <summary>
    /// A token takes a left operand when the lbp table lists it with a power above zero: infix and
    /// postfix operators. The default lbp means the token is not listed.
    /// </summary>
    public static object takes_left_operand(object context, object token) {
      int power = (int)lbp(context, token);
      return McdRun.values.ib(power > 0 && power != (int)default_lbp(context) ? 1 : 0);
    }

    /// <summary>
    /// A token takes a right operand when the rbp table gives it a power above the default: infix
    /// and prefix operators.
    /// </summary>
    public static object takes_right_operand(object context, object token) {
      return McdRun.values.__n62b67e1f685b7fef51102005(rbp(context, token), default_rbp(context));
    }

    /// <summary>
    /// XML has its own elements for ranges, complex literals, derivatives, limits, range sums and
    /// products and evaluate-at; every other application, and every other target, takes the
    /// default form.
    /// </summary>
    public static object emitAnyApply(object target, object head, object args) {
      if (target is XML) {
        object[] a = argArray(args);
        Literal lit = head as Literal;
        if (lit != null) {
          switch (((Tag)lit.Field1).m_tag) {
            case RangeTag: case Range2Tag: case Range3Tag:
              return emitXMLRange(args);
            case 95:
              // Only a real part written as a literal fits ml:complex.
              if (isComplexLit(new App(head, args)) != null && a[0] is Literal)
                return emitFullComplex(args);
              break;
            case 97:
              if (isImagLit(new App(head, args)) != null)
                return emitHalfImag(args);
              break;
            case 153:
              // T_DN applied to the function, the order and the point.
              if (a.Length == 3)
                return emitXMLDerivAtMaybe(a[1], a[0], a[2]);
              break;
            case 154:
              // T_XDN applied to the expression and the variables, one per differentiation.
              if (a.Length > 1)
                return emitXDN(XML.singleton, a[0], ((Cons)args).Field2);
              break;
            case 156: case 157: case 158:
              if (a.Length == 2)
                return emitXMLLimit(limitAttrs(lit.Field1), a[0], a[1]);
              break;
            case 25:
              if (a.Length == 2)
                return emitRangeSum(a[0], a[1]);
              break;
            case 28:
              if (a.Length == 2)
                return emitRangeProd(a[0], a[1]);
              break;
            case 176: {
              if (a.Length != 2)
                break;
              // The bindings are a list or set of equations, or one equation.
              SList set = a[1] as SList;
              App at = a[1] as App;
              object bindings = new Cons(a[1], null);
              if (set != null)
                bindings = set.Field1;
              else if (at != null && at.Field1 is Literal && ((Literal)at.Field1).Field1 is T_SET)
                bindings = at.Field2;
              if (bindings == null)
                return emitExpr(XML.singleton, a[0]);
              return emitEvalAtSet(XML.singleton, a[0], bindings, null);
            }
          }
        }
        // D(f) applied to a point is the derivative of f there; D(D(f)) counts twice.
        App inner = head as App;
        if (inner != null && a.Length == 1 && inner.Field1 is Literal && ((Literal)inner.Field1).Field1 is T_D)
          return emitXMLNestedDeriv(0, head, a[0]);
      }
      return emitAnyDefaultApply(target, head, args);
    }

    static object limitAttrs(object token) {
      if (token is T_LIMITR)
        return new Cons(new object[] { "direction", "right" }, null);
      if (token is T_LIMITL)
        return new Cons(new object[] { "direction", "left" }, null);
      return null;
    }

    static object[] argArray(object list) {
      var items = new System.Collections.Generic.List<object>();
      for (; list != null; list = ((Cons)list).Field2)
        items.Add(((Cons)list).Field1);
      return items.ToArray();
    }

    /// <summary>
    /// A lambda in function position is written as ml:lambda rather than as the name "function".
    /// </summary>
    public static object emitXMLApply(object head, object args) {
      if (head is SLam || head is NLam)
        return emitTagged("ml:apply", null, emitSequence(XML.singleton, new Cons(emitXMLLam(head), McdRun.values.map(((Function)emitExpr221).Call_1<object, object>(XML.singleton), args))));
      return emitXMLDefaultApply(head, args);
    }

    /// <summary>
    /// Names are hex-mangled, spelled for the target and made Unicode when that is on; numbers are
    /// ml:real in XML; any other token is written by its name in tok_id_map, the unary minus by the
    /// minus sign's. A token without a name there cannot be written.
    /// </summary>
    public static object emitToken(object target, object token) {
      switch (((Tag)token).m_tag) {
        case 0: {
          object text = ((STok)token).Field1;
          if (target is XML)
            return emitTaggedInl("ml:str", null, emitString(xmlText(text)));
          return emitQuoted(emitString(text));
        }
        case 1: {
          object name = unicodeIffy(to_format(target, Efi.Symbolics._mangle_hex((string)((Id)token).Field1)));
          return emitAsId(target, target is XML ? xmlText(name) : name);
        }
        case ITokTag: case BigITokTag: case FloatTag:
          if (target is XML)
            return emitXMLNumToken("ml:real", token);
          if (token is ITok)
            return ((Function)emitInt).Call_1<object, object>(((ITok)token).Field1);
          return emitString(token is Float ? ((Float)token).Field1 : ((BigITok)token).Field1);
      }
      object found = blookupInv(tok_id_map, token is T_UMINUS ? T_MINUS.singleton : token);
      if (found == null)
        return AppException.Raise("emission failure");
      object tokName = ((McdRun.Just)found).Field1;
      if (target is XML)
        return emitAsId(XML.singleton, xmlText(tokName));
      if (target is RL)
        return emitString(tokName);
      tokName = to_format(target, tokName);
      // A word operator, such as and or mod, is set apart from its operands by spaces.
      if (!char.IsLetter(((string)tokName)[0]))
        return emitString(tokName);
      return eThree(emitString(takes_left_operand(target, token) != null ? " " : ""), emitString(tokName), emitString(takes_right_operand(target, token) != null ? " " : ""));
    }

    static object xmlText(object text) {
      return System.Security.SecurityElement.Escape((string)text);
    }

    public static object eDoCount(object update) {
      return new Fn_clo<object>(values.en, update, 2);
    }

    /// <summary>
    /// As lc for the indent: the update maps the count (Field3) to the new one, which is stored
    /// and returned as the value.
    /// </summary>
    public static object me(object update, object state) {
      EmitterState current = (EmitterState)state;
      object count = ((Function)update).Call_1<object, object>(current.Field3);
      return new EmitterResult(new EmitterState(current.Field1, current.Field2, count), count);
    }

    public static object eWhen(object format, object target, object emitter) {
      if (((Tag)format).m_tag == ((Tag)target).m_tag)
        return emitter;
      return eempty(null);
    }

    /// <summary>
    /// Rebuilds an application for XML or RL with its parts preemitted. In both, a product with the
    /// imaginary unit puts the unit last, and a complex literal becomes real part plus imaginary
    /// part. For XML, MuPad's sum, product and limit become the range-sum, range-product and limit
    /// operators on a lambda, and membership of an interval or a set difference becomes
    /// comparisons.
    /// </summary>
    public static object preemitXApp(object mode, object app) {
      App source = (App)app;
      object head = source.Field1;
      object args = source.Field2;
      object[] raw = argArray(args);
      Literal lit = head as Literal;
      int tag = lit == null ? -1 : ((Tag)lit.Field1).m_tag;
      if (mode is XML && (tag == 24 || tag == 27) && raw.Length == 2) {
        // sum(f, i = a..b): the range is checked; sum(f, i) has no range and keeps i as both.
        Cons pair = (Cons)decodeRangeArg(raw[1]);
        object range = ((Cons)pair.Field2).Field1;
        if (range != pair.Field1)
          range = simplifyRangearg(range);
        head = new Literal(tag == 24 ? T_RANGESUM.singleton : T_RANGEPRODUCT.singleton);
        args = new Cons(new SLam(new Cons(pair.Field1, null), raw[0]), new Cons(range, null));
      }
      if (mode is XML && tag == 159 && raw.Length == 2) {
        Cons pair = (Cons)decodeValArg(raw[1]);
        head = new Literal(T_LIMIT.singleton);
        args = new Cons(new SLam(new Cons(pair.Field1, null), raw[0]), pair.Field2);
      }
      App result = new App(preemit(mode, head), McdRun.values.map(((Function)preemit173).Call_1<object, object>(mode), args));
      object[] parts = argArray(result.Field2);
      if (tag == 97)
        return simplifyImagLit(result);
      if ((tag == 95 || tag == 96) && isComplexLit(result) != null) {
        bool imagFirst = isImagLit(parts[0]) != null;
        object re = imagFirst ? parts[1] : parts[0];
        object im = imagFirst ? parts[0] : parts[1];
        if (tag == 96) {
          // a - c*I is a + (-c)*I; with the imaginary part first the sign stays on the real part.
          object[] factors = argArray(((App)im).Field2);
          if (imagFirst || !(factors[0] is Literal))
            return result;
          im = new App(((App)im).Field1, new Cons(new Parens(new App(new Literal(T_UMINUS.singleton), new Cons(factors[0], null))), new Cons(factors[1], null)));
        }
        return new App(new Literal(T_PLUS.singleton), new Cons(re, new Cons(im, null)));
      }
      if (mode is XML && tag == 125 && parts.Length == 2 && isBasicSet(parts[1]) == null)
        return inSet(parts[0], parts[1]);
      return result;
    }

    static object inSet(object element, object set) {
      App s = set as App;
      Literal h = s == null ? null : s.Field1 as Literal;
      object[] parts = s == null ? null : argArray(s.Field2);
      // Dom::Interval(a, b): a bound in brackets is open.
      if (h != null && h.Field1 is T_INTERVAL && parts.Length == 2)
        return new App(new Literal(T_AND.singleton), new Cons(build_rangePart(parts[0], element), new Cons(build_rangePart(element, parts[1]), null)));
      if (h != null && h.Field1 is T_SETMINUS && parts.Length == 2)
        return build_setMinus(element, inSet(element, parts[0]), parts[1]);
      return new App(new Literal(T_IN.singleton), new Cons(element, new Cons(set, null)));
    }
  }
}

/*
 * Turns an expression tree into output for one of several targets, picked by the integer tag of a
 * target object, and also holds small list and token helpers used around that output. emitExpr
 * dispatches first on the expression's tag and then on the target's tag. It often recurses with a
 * fixed target object such as XML.singleton or RL.singleton, so nested parts are emitted for that
 * target. Lists are chains of cells whose Field1 holds an element and Field2 holds the rest, with
 * null ending the chain; the helpers here walk these cells recursively.
 */
using System.Numerics;
using Mpl;

namespace ZalveVik {
public partial class values {
  /// <summary>
  /// Returns null early only when the first tag is outside 1..3 and the second tag is outside
  /// 0..222 or falls in 115..120. Otherwise the result is Mpl.True.singleton if takes_left_operand
  /// matches, or else whatever takes_right_operand returns.
  /// </summary>
  public static object is_op(object first, object second) {
    int firstTag = ((Mpl.Run.Tag) first).m_tag;
    if (firstTag < 1 || firstTag > 3) {
      int secondTag = ((Mpl.Run.Tag) second).m_tag;
      if (secondTag < 0 || secondTag > 222 || (secondTag >= 115 && secondTag <= 120)) {
        return null;
      }
    }
    if (takes_left_operand(first, second) != null) {
      return Mpl.True.singleton;
    }
    return takes_right_operand(first, second);
  }
  /// <summary>
  /// Returns a list with matching elements dropped, starting from the front, until count reaches
  /// zero. Cells before each match are rebuilt, and the tail left when count hits zero is returned
  /// as it is. An empty list gives null, and count must be a boxed int because of the cast.
  /// </summary>
  public static object remove_n_exprs(object count, object expr, object list) {
    int remaining = (int) count;
    if (remaining == 0) {
      return list;
    }
    if (list == null) {
      return null;
    }
    Mpl.__ne7ac0786668e0ff0f02b62bd cell = ((Mpl.__ne7ac0786668e0ff0f02b62bd) list);
    // On a match the element is skipped and the count is passed on through the runtime helper
    // together with 1. On no match the element is kept in a new cell.
    if (expr_eq(expr, cell.Field1) != null) {
      return remove_n_exprs(McdRun.values.__n3973e022e93220f9212c18d0(count, 1), expr, cell.Field2);
    }
    return new Mpl.__ne7ac0786668e0ff0f02b62bd(cell.Field1, remove_n_exprs(count, expr, cell.Field2));
  }
  /// <summary>
  /// Multiplies an expression by the imaginary unit and returns a multiplyx product.
  /// </summary>
  public static object timesI(object expr) {
    int tag = ((Mpl.Run.Tag) expr).m_tag;
    // The App cast runs only when this tag test and the two below pass; otherwise the expression
    // is wrapped and the call recurses.
    if (tag < 0 || tag > 12 || tag == 4) {
      App app = ((App) expr);
      int headTag = ((Mpl.Run.Tag) app.Field1).m_tag;
      if (headTag < 1 || headTag > 12) {
        Literal head = ((Literal) app.Field1);
        int tokTag = ((Mpl.Run.Tag) head.Field1).m_tag;
        if (tokTag < 0 || tokTag > 222 || tokTag == 97) {
          object imagUnit = new Literal(TImagUnit.singleton);
          // If the unit is already a factor, removing one copy and negating uses i·i = −1, so
          // i·i·x becomes −x.
          if (expr_in(imagUnit, app.Field2) != null) {
            return negative(multiplyx(remove_n_exprs(1, imagUnit, app.Field2)));
          }
          // Otherwise the unit is put in front of the existing factors.
          return multiplyx(new Mpl.__ne7ac0786668e0ff0f02b62bd(imagUnit, app.Field2));
        }
      }
    }
    // Wraps expr as a one-argument App headed by T_MULT so the next call can take the App path.
    return timesI(new App(new Literal(T_MULT.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd(expr, null)));
  }
  /// <summary>
  /// Linear search by tok_eq that returns Mpl.True.singleton on the first match and null for an
  /// empty or exhausted list.
  /// </summary>
  public static object tok_in(object tok, object list) {
    if (list != null) {
      Mpl.__ne7ac0786668e0ff0f02b62bd cell = ((Mpl.__ne7ac0786668e0ff0f02b62bd) list);
      if (tok_eq(tok, cell.Field1) != null) {
        return Mpl.True.singleton;
      }
      return tok_in(tok, cell.Field2);
    }
    return null;
  }
  public static object to_mupad_func(object name) {
    return find_first(name, mlookup212, new Mpl.__ne7ac0786668e0ff0f02b62bd(mupad_funcmap, null));
  }
  /// <summary>
  /// Throws AppException for expression and target combinations that have no output form.
  /// </summary>
  public static object emitExpr(object target, object expr) {
    switch (((Mpl.Run.Tag) expr).m_tag) {
      case 1:
        throw new Mpl.Run.AppException("pattern match exception");
      case 2: {
        Parens parens = ((Parens) expr);
        // Targets 0 and 3 keep explicit parentheses, target 1 wraps in an ml:parens tag, and any
        // other target drops the parentheses and emits the inner expression for RL.
        switch (((Mpl.Run.Tag) target).m_tag) {
          case 0:
          case 3:
            return emitParenthesized(emitExpr(target, parens.Field1));
          case 1:
            return emitTagged("ml:parens", null, emitExpr(XML.singleton, parens.Field1));
          default:
            return emitExpr(RL.singleton, parens.Field1);
        }
      }
      case 3: {
        SMat mat = ((SMat) expr);
        switch (((Mpl.Run.Tag) target).m_tag) {
          case 0: {
            // Takes the transposed matrix's packed elements and partitions them using the column
            // count, so each chunk becomes one inner list for the matrix(...) call.
            object rowLists = partition(
              McdRun.values.cols(McdRun.values.as_matrix(mat.Field1)),
              McdRun.values.vfrom(((Mcd.MatVal) Efi.Matrix.transpose(mat.Field1)).PackObjects()));
            object emitRow = ((Mpl.Run.Function) s).Call_2<object, object, object>(
              ((Mpl.Run.Function) emitList222).Call_1<object, object>(MuPad.singleton),
              ((Mpl.Run.Function) map223).Call_1<object, object>(((Mpl.Run.Function) emitExpr221).Call_1<object, object>(MuPad.singleton)));
            object rowList = emitList(MuPad.singleton, McdRun.values.map(emitRow, rowLists));
            return eTwo(emitString("matrix"), emitParenthesized(rowList));
          }
          case 2: {
            // Dimensions go first and the packed elements follow as a list, so op_matrix receives
            // rows, cols, elements.
            object rowCount = mg(new ITok(McdRun.values.rows(McdRun.values.as_matrix(mat.Field1))));
            object colCount = mg(new ITok(McdRun.values.cols(McdRun.values.as_matrix(mat.Field1))));
            object elements = new App(new Literal(new Id("list")), McdRun.values.vfrom(((Mcd.MatVal) mat.Field1).PackObjects()));
            object args = new Mpl.__ne7ac0786668e0ff0f02b62bd(rowCount, new Mpl.__ne7ac0786668e0ff0f02b62bd(colCount, new Mpl.__ne7ac0786668e0ff0f02b62bd(elements, null)));
            return emitExpr(RL.singleton, new App(new Literal(new Id("op_matrix")), args));
          }
          case 3:
            throw new Mpl.Run.AppException("pattern match exception");
          default: {
            // Attribute pairs are two-element object arrays of name and string value, chained in
            // cells.
            object rowsAttr = new object[] { "rows", McdRun.values.rows(McdRun.values.as_matrix(mat.Field1)).ToString() };
            object colsAttr = new object[] { "cols", McdRun.values.cols(McdRun.values.as_matrix(mat.Field1)).ToString() };
            object attrs = new Mpl.__ne7ac0786668e0ff0f02b62bd(rowsAttr, new Mpl.__ne7ac0786668e0ff0f02b62bd(colsAttr, null));
            object body = emitExprSeq(XML.singleton, McdRun.values.vfrom(((Mcd.MatVal) mat.Field1).PackObjects()));
            return emitTagged("ml:matrix", attrs, body);
          }
        }
      }
      case 4: {
        App app = ((App) expr);
        return emitApply(target, app.Field1, app.Field2);
      }
      case 5: {
        SLam lam = ((SLam) expr);
        switch (((Mpl.Run.Tag) target).m_tag) {
          case 0:
          case 2:
          case 3:
            return emitLam(target, lam.Field1, lam.Field2);
          default:
            return emitAsId(XML.singleton, "function");
        }
      }
      case 6: {
        SList list = ((SList) expr);
        // Every element is emitted for the same target as the list itself.
        return emitList(target, McdRun.values.map(((Mpl.Run.Function) emitExpr221).Call_1<object, object>(target), list.Field1));
      }
      case 7: {
        SPiecewise piecewise = ((SPiecewise) expr);
        object cases = piecewise.Field1;
        // A piecewise with no cases is emitted as the undefined literal.
        if (cases == null) {
          return emitExpr(target, new Literal(T_UNDEFINED.singleton));
        }
        Mpl.__ne7ac0786668e0ff0f02b62bd firstCase = ((Mpl.__ne7ac0786668e0ff0f02b62bd) cases);
        // A single case gets an extra otherwise branch with an undefined value appended, and the
        // result is emitted again. Branches are two-element object arrays, the form emitIfThen224
        // receives.
        if (firstCase.Field2 == null) {
          object otherwise = new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] { new Literal(T_OTHERWISE.singleton), new Literal(T_UNDEFINED.singleton) }, null);
          return emitExpr(target, new SPiecewise(new Mpl.__ne7ac0786668e0ff0f02b62bd(firstCase.Field1, otherwise)));
        }
        switch (((Mpl.Run.Tag) target).m_tag) {
          case 0:
          case 3: {
            object branches = McdRun.values.map(((Mpl.Run.Function) emitIfThen224).Call_1<object, object>(target), piecewise.Field1);
            return eTwo(emitString("piecewise"), emitParenthesized(emitSequence(target, branches)));
          }
          case 1: {
            object branches = McdRun.values.map(((Mpl.Run.Function) emitIfThen224).Call_1<object, object>(XML.singleton), piecewise.Field1);
            return emitTagged("ml:program", null, emitSequence(XML.singleton, branches));
          }
          default: {
            object branches = McdRun.values.map(((Mpl.Run.Function) emitIfThen224).Call_1<object, object>(RL.singleton), piecewise.Field1);
            return emitWrapped("progn", emitSequence(RL.singleton, branches));
          }
        }
      }
      case 8: {
        Progn progn = ((Progn) expr);
        switch (((Mpl.Run.Tag) target).m_tag) {
          case 0: {
            object statements = McdRun.values.map(((Mpl.Run.Function) emitExpr221).Call_1<object, object>(MuPad.singleton), progn.Field1);
            // Statements for target 0 are joined with "; ".
            return eDelimited(statements, emitString("; "));
          }
          case 2:
            return emitWrapped("progn", emitExprSeq(RL.singleton, progn.Field1));
          case 3:
            throw new Mpl.Run.AppException("pattern match exception");
          default:
            return emitTagged("ml:program", null, emitExprSeq(XML.singleton, progn.Field1));
        }
      }
      case 9: {
        NLam nlam = ((NLam) expr);
        switch (((Mpl.Run.Tag) target).m_tag) {
          case 0:
          case 2:
          case 3:
            throw new Mpl.Run.AppException("pattern match exception");
          default:
            return emitAsId(XML.singleton, "function");
        }
      }
      case 10: {
        SNPair pair = ((SNPair) expr);
        // Only the first field of the pair is emitted; the second field is dropped.
        return emitExpr(target, pair.Field1);
      }
      case 11: {
        SVec vec = ((SVec) expr);
        switch (((Mpl.Run.Tag) target).m_tag) {
          case 0:
          case 3:
            throw new Mpl.Run.AppException("pattern match exception");
          case 2:
            return emitWrapped("vectorize", emitExpr(RL.singleton, vec.Field1));
          default:
            return emitTagged("ml:vectorize", null, emitExpr(XML.singleton, vec.Field1));
        }
      }
      case 12: {
        SRaw raw = ((SRaw) expr);
        switch (((Mpl.Run.Tag) target).m_tag) {
          case 1:
          case 2:
          case 3:
            // For targets 1–3 the raw text is parsed as a MuPad string, passed through preemit,
            // and emitted again. Other targets get the text verbatim.
            return emitExpr(target, preemit(target, parseMuPadString(raw.Field1)));
          default:
            return emitString(raw.Field1);
        }
      }
      default: {
        Literal literal = ((Literal) expr);
        // Literal is the fallback for every tag not listed above, so an expression of any other
        // type fails at this cast.
        return eTwo(eDoCount(eo), emitToken(target, literal.Field1));
      }
    }
  }
}
}

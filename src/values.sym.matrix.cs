/*
 * Simplifies and builds symbolic matrix expressions. pse walks an expression tree and folds row
 * counts, column counts, element reads and column reads on literal symbolic matrices once their
 * index arguments reduce to numbers. Otherwise it descends into subexpressions through mapExpr.
 * Indexes go through get_subs and get_subs1, which make each index numeric and combine it with an
 * origin value, giving null if any part is not numeric. The update helpers sym_upd_matcol, mz and
 * na accept a matrix, a raw form that is parsed first, or anything else, which is replaced by
 * default_matrix; they pad with sym_zero_ before writing.
 */
using Mpl.Run;
using ApplicationException = Mpl.Run.AppException;
namespace ZalveVik {
public partial class values {
  /// <summary>
  /// Rewrites one node and returns a new value or x itself. A pattern that does not fully match
  /// falls through to the generic child rewrite at the end.
  /// </summary>
  public static object pse(object x) {
    switch (((Tag)x).m_tag) {
    // Rebuilds the vector. Its elements are mapped through psymeval235, and its head is kept as is
    // when it is an NLam; any other head is passed through anonymous64.
    case 11: {
      SVec m2 = (SVec)x;
      object m3 = m2.Field1;
      if (((Tag)m3).m_tag == NLamTag) {
        NLam m5 = (NLam)m3;
        return sym_vec(m5.Field1, McdRun.values.map(psymeval235, m2.Field2));
      }
      return sym_vec(((Mpl.Run.Function)anonymous64).Call_1<object,object>(m2.Field1), McdRun.values.map(psymeval235, m2.Field2));
    }
    case AppTag: {
      App m6 = (App)x;
      object m7 = m6.Field1;
      if (((Tag)m7).m_tag != LiteralTag) {
        break;
      }
      Literal m8 = (Literal)m7;
      // Only applications whose head is a Literal are folded here. Each inner break leaves this
      // switch, and the outer break then reaches the child rewrite below.
      switch (((Tag)m8.Field1).m_tag) {
      // Matches exactly one argument, which must be an SMat (tag 3), and replaces the whole call
      // with the matrix's row count as an integer literal. Tag 70 below does the same with the
      // column count.
      case 69: {
        object m48 = m6.Field2;
        if (m48 != null) {
          Mpl.__ne7ac0786668e0ff0f02b62bd m49 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m48;
          object m50 = m49.Field1;
          if (((Tag)m50).m_tag == 3) {
            SMat m51 = (SMat)m50;
            if (m49.Field2 == null) {
              return new Literal(new ITok(McdRun.values.rows(McdRun.values.as_matrix(m51.Field1))));
            }
          }
        }
        break;
      }
      case 70: {
        object m52 = m6.Field2;
        if (m52 != null) {
          Mpl.__ne7ac0786668e0ff0f02b62bd m53 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m52;
          object m54 = m53.Field1;
          if (((Tag)m54).m_tag == 3) {
            SMat m55 = (SMat)m54;
            if (m53.Field2 == null) {
              return new Literal(new ITok(McdRun.values.cols(McdRun.values.as_matrix(m55.Field1))));
            }
          }
        }
        break;
      }
      // Matches exactly three arguments: an SMat, an index and an origin. Both the index and the
      // origin are evaluated, and the element is read only when both turn out numeric.
      case 160: {
        object m10 = m6.Field2;
        if (m10 != null) {
          Mpl.__ne7ac0786668e0ff0f02b62bd m11 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m10;
          object m12 = m11.Field1;
          if (((Tag)m12).m_tag == 3) {
            SMat m13 = (SMat)m12;
            object m14 = m11.Field2;
            if (m14 != null) {
              Mpl.__ne7ac0786668e0ff0f02b62bd m15 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m14;
              object m16 = m15.Field2;
              if (m16 != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd m17 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m16;
                if (m17.Field2 == null) {
                  // The two-element list goes through map, so the checks below expect exactly two
                  // results back. Any other length throws "pattern match exception" instead of
                  // being treated as a non-match.
                  object m18 = McdRun.values.map(psymeval235, new Mpl.__ne7ac0786668e0ff0f02b62bd(m15.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(m17.Field1, null)));
                  if (m18 == null) {
                    throw new ApplicationException("pattern match exception");
                  }
                  Mpl.__ne7ac0786668e0ff0f02b62bd m19 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m18;
                  object m20 = m19.Field2;
                  if (m20 == null) {
                    throw new ApplicationException("pattern match exception");
                  }
                  Mpl.__ne7ac0786668e0ff0f02b62bd m21 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m20;
                  if (m21.Field2 != null) {
                    throw new ApplicationException("pattern match exception");
                  }
                  // The evaluated origin is the first argument and the index list holds only the
                  // evaluated index. A null result means one of them was not numeric.
                  object m22 = get_subs(m21.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(m19.Field1, null));
                  if (m22 != null) {
                    McdRun.Just m23 = (McdRun.Just)m22;
                    object m24 = m23.Field1;
                    if (m24 != null) {
                      Mpl.__ne7ac0786668e0ff0f02b62bd m25 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m24;
                      if (m25.Field2 == null) {
                        return McdRun.values.get___n6b86b273ff34fce19d6b804e(m13.Field1, m25.Field1);
                      }
                    }
                  }
                  // Once the shape has matched, a non-numeric index returns x untouched, so its
                  // arguments are not rewritten by the mapExpr step at the end.
                  return x;
                }
              }
            }
          }
        }
        break;
      }
      // Matches four arguments: an SMat, a row index, a column index and an origin. This follows
      // the same evaluate-then-get_subs path as tag 160 but produces two indexes.
      case 161: {
        object m26 = m6.Field2;
        if (m26 != null) {
          Mpl.__ne7ac0786668e0ff0f02b62bd m27 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m26;
          object m28 = m27.Field1;
          if (((Tag)m28).m_tag == 3) {
            SMat m29 = (SMat)m28;
            object m30 = m27.Field2;
            if (m30 != null) {
              Mpl.__ne7ac0786668e0ff0f02b62bd m31 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m30;
              object m32 = m31.Field2;
              if (m32 != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd m33 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m32;
                object m34 = m33.Field2;
                if (m34 != null) {
                  Mpl.__ne7ac0786668e0ff0f02b62bd m35 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m34;
                  if (m35.Field2 == null) {
                    object m36 = McdRun.values.map(psymeval235, new Mpl.__ne7ac0786668e0ff0f02b62bd(m31.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(m33.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(m35.Field1, null))));
                    if (m36 == null) {
                      throw new ApplicationException("pattern match exception");
                    }
                    Mpl.__ne7ac0786668e0ff0f02b62bd m37 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m36;
                    object m38 = m37.Field2;
                    if (m38 == null) {
                      throw new ApplicationException("pattern match exception");
                    }
                    Mpl.__ne7ac0786668e0ff0f02b62bd m39 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m38;
                    object m40 = m39.Field2;
                    if (m40 == null) {
                      throw new ApplicationException("pattern match exception");
                    }
                    Mpl.__ne7ac0786668e0ff0f02b62bd m41 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m40;
                    if (m41.Field2 != null) {
                      throw new ApplicationException("pattern match exception");
                    }
                    // The index list keeps the order row, column. The result must hold exactly two
                    // entries before the two-index read is used.
                    object m42 = get_subs(m41.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(m37.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(m39.Field1, null)));
                    if (m42 != null) {
                      McdRun.Just m43 = (McdRun.Just)m42;
                      object m44 = m43.Field1;
                      if (m44 != null) {
                        Mpl.__ne7ac0786668e0ff0f02b62bd m45 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m44;
                        object m46 = m45.Field2;
                        if (m46 != null) {
                          Mpl.__ne7ac0786668e0ff0f02b62bd m47 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m46;
                          if (m47.Field2 == null) {
                            return McdRun.values.get___nd4735e3a265e16eee03f5971(m29.Field1, m45.Field1, m47.Field1);
                          }
                        }
                      }
                    }
                    return x;
                  }
                }
              }
            }
          }
        }
        break;
      }
      // Matches three arguments: an SMat, a column index and an origin. The single adjusted index
      // is converted with asInt and used to pull out that column as a new SMat.
      case 162: {
        object m56 = m6.Field2;
        if (m56 != null) {
          Mpl.__ne7ac0786668e0ff0f02b62bd m57 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m56;
          object m58 = m57.Field1;
          if (((Tag)m58).m_tag == 3) {
            SMat m59 = (SMat)m58;
            object m60 = m57.Field2;
            if (m60 != null) {
              Mpl.__ne7ac0786668e0ff0f02b62bd m61 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m60;
              object m62 = m61.Field2;
              if (m62 != null) {
                Mpl.__ne7ac0786668e0ff0f02b62bd m63 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m62;
                if (m63.Field2 == null) {
                  object m64 = McdRun.values.map(psymeval235, new Mpl.__ne7ac0786668e0ff0f02b62bd(m61.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(m63.Field1, null)));
                  if (m64 == null) {
                    throw new ApplicationException("pattern match exception");
                  }
                  Mpl.__ne7ac0786668e0ff0f02b62bd m65 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m64;
                  object m66 = m65.Field2;
                  if (m66 == null) {
                    throw new ApplicationException("pattern match exception");
                  }
                  Mpl.__ne7ac0786668e0ff0f02b62bd m67 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m66;
                  if (m67.Field2 != null) {
                    throw new ApplicationException("pattern match exception");
                  }
                  object m68 = get_subs(m67.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(m65.Field1, null));
                  if (m68 != null) {
                    McdRun.Just m69 = (McdRun.Just)m68;
                    object m70 = m69.Field1;
                    if (m70 != null) {
                      Mpl.__ne7ac0786668e0ff0f02b62bd m71 = (Mpl.__ne7ac0786668e0ff0f02b62bd)m70;
                      if (m71.Field2 == null) {
                        return new SMat(Mcd.MatVal.mcd_column(m59.Field1, Mcd.NumVal.asInt(m71.Field1)));
                      }
                    }
                  }
                  return x;
                }
              }
            }
          }
        }
        break;
      }
      }
      break;
    }
    }
    // The fallback for every other shape and every unmatched pattern. When maps reports that x has
    // children, x is rebuilt through mapExpr with pse234; otherwise x is returned unchanged.
    if (maps(x) != null) {
      return mapExpr(pse234, x);
    }
    return x;
  }
  /// <summary>
  /// Tries x directly first and calls symeval only if that fails. The value from whichever attempt
  /// succeeds is rewrapped in a fresh Just, and null means neither form is numeric.
  /// </summary>
  public static object maybe_to_numeric_with_eval(object x) {
    object y;
    if ((y = maybe_to_numeric(x)) == null) {
      object z;
      if ((z = maybe_to_numeric(symeval(x))) == null) {
        y = null;
      }
      else {
        McdRun.Just just = (McdRun.Just)z;
        y = new McdRun.Just(just.Field1);
      }
    }
    else {
      McdRun.Just just = (McdRun.Just)y;
      y = new McdRun.Just(just.Field1);
    }
    return y;
  }
  public static object psymeval(object x) {
    return parseRaw(symeval(x));
  }
  /// <summary>
  /// Turns x into a numeric origin and adjusts every index in ys against it. A non-numeric origin
  /// gives null before any index is looked at.
  /// </summary>
  public static object get_subs(object x, object ys) {
    object y;
    if ((y = maybe_to_numeric(x)) != null) {
      McdRun.Just offset = (McdRun.Just)y;
      return get_subs1(offset.Field1, ys);
    }
    else {
      return null;
    }
  }
  /// <summary>
  /// Returns Just of a list with the same length and order as ys, each element combined with x
  /// through Efi.Core.sub. An empty ys gives Just(null), which is the empty list.
  /// </summary>
  public static object get_subs1(object x, object ys) {
    if (ys == null) {
      return new McdRun.Just(null);
    }
    Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)ys;
    // The tail is processed first. A null from any later element propagates up, so a single
    // non-numeric index makes the whole result null.
    object rest = get_subs1(x, cell.Field2);
    object y = maybe_to_numeric(cell.Field1);
    if (y != null && rest != null) {
      McdRun.Just index = (McdRun.Just)y;
      McdRun.Just shifted = (McdRun.Just)rest;
      return new McdRun.Just(new Mpl.__ne7ac0786668e0ff0f02b62bd(Efi.Core.sub(index.Field1, x), shifted.Field1));
    }
    return null;
  }
  /// <summary>
  /// Writes m into column i of a, growing a so the column fits. When a is neither SMat nor SRaw, it
  /// is replaced by default_matrix.
  /// </summary>
  public static object sym_upd_matcol(object a, object i, object m) {
    switch (((Tag)a).m_tag) {
    case 3: {
      SMat m2 = (SMat)a;
      // my turns m into a matrix, so a scalar becomes a 1×1 matrix and can be written as a one-row
      // column.
      object y = my(m);
      int n = ((Mcd.MatVal)m2.Field1).Rows;
      int o = ((Mcd.MatVal)y).Rows;
      // p is the larger of the two row counts. For example, n=3 and o=5 give 5+0=5, while n=5 and
      // o=3 give 3+1*(5-3)=5. Both a and the new column are padded to p rows.
      int p = o + (n > o ? 1 : 0) * (n - o);
      // Reading the index with q+1 columns below implies zero-based positions: q=2 makes sure
      // there are at least 3 columns before column 2 is set.
      int q = Mcd.NumVal.asInt(to_numeric_e(i));
      return new SMat(Mcd.MatVal.mcd_setcolumn(Efi.Symbolics._sym_ensure_size((Mcd.MatVal)m2.Field1, p, q + 1, sym_zero_), q, Efi.Symbolics._sym_ensure_size((Mcd.MatVal)y, p, 1, sym_zero_)));
    }
    case SRawTag: {
      SRaw m3 = (SRaw)a;
      return sym_upd_matcol(parseMuPadString(m3.Field1), i, m);
    }
    default:
      return sym_upd_matcol(new SMat(default_matrix), i, m);
    }
  }
  /// <summary>
  /// Gives the underlying matrix of an SMat, parses and retries for an SRaw, and wraps any other
  /// value as a 1×1 array holding it.
  /// </summary>
  public static object my(object x) {
    switch (((Tag)x).m_tag) {
    case 3: {
      SMat m2 = (SMat)x;
      return m2.Field1;
    }
    case SRawTag: {
      SRaw m3 = (SRaw)x;
      return my(parseMuPadString(m3.Field1));
    }
    default:
      return McdRun.values.init_array(1, 1, new Mpl.__ne7ac0786668e0ff0f02b62bd(x, null));
    }
  }
  /// <summary>
  /// Converts by rendering x with to_symbolic_string and parsing that text back with
  /// parseMuPadString.
  /// </summary>
  public static object to_symbolic(object x) {
    return parseMuPadString(Efi.Symbolics.to_symbolic_string(x));
  }
  /// <summary>
  /// Builds an unevaluated application with three arguments: matrix, column index and converted
  /// origin. This is the same argument shape that pse matches under tag 162.
  /// </summary>
  public static object symgetm_col(object a, object i, object j) {
    return new App(new Literal(T_MATCOL.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd(a, new Mpl.__ne7ac0786668e0ff0f02b62bd(i, new Mpl.__ne7ac0786668e0ff0f02b62bd(to_symbolic(j), null))));
  }
  /// <summary>
  /// Sets element (i, j) of a to z. The matrix is first padded with sym_zero_ to at least
  /// (i+1)×(j+1), so i=2 and j=4 guarantee 3×5.
  /// </summary>
  public static object mz(object a, object i, object j, object z) {
    switch (((Tag)a).m_tag) {
    case 3: {
      SMat m2 = (SMat)a;
      int y = Mcd.NumVal.asInt(to_numeric_e(j));
      int n = Mcd.NumVal.asInt(to_numeric_e(i));
      return new SMat(Mcd.MatVal.mcd_setm_2(Efi.Symbolics._sym_ensure_size((Mcd.MatVal)m2.Field1, n + 1, y + 1, sym_zero_), n, y, z));
    }
    case SRawTag: {
      SRaw m3 = (SRaw)a;
      return mz(parseMuPadString(m3.Field1), i, j, z);
    }
    default:
      return mz(new SMat(default_matrix), i, j, z);
    }
  }
  /// <summary>
  /// The one-index form of mz: it pads to at least i+1 rows and one column, then sets entry i to x.
  /// </summary>
  public static object na(object a, object i, object x) {
    switch (((Tag)a).m_tag) {
    case 3: {
      SMat m2 = (SMat)a;
      int n = Mcd.NumVal.asInt(to_numeric_e(i));
      return new SMat(Mcd.MatVal.mcd_setm_1(Efi.Symbolics._sym_ensure_size((Mcd.MatVal)m2.Field1, n + 1, 1, sym_zero_), n, x));
    }
    case SRawTag: {
      SRaw m3 = (SRaw)a;
      return na(parseMuPadString(m3.Field1), i, x);
    }
    default:
      return na(new SMat(default_matrix), i, x);
    }
  }
  /// <summary>
  /// Builds an unevaluated application with four arguments, the same shape pse folds under tag 161;
  /// the origin m is converted with to_symbolic first.
  /// </summary>
  public static object symsubscript2(object a, object i, object j, object m) {
    return new App(new Literal(T_SUB2.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd(a, new Mpl.__ne7ac0786668e0ff0f02b62bd(i, new Mpl.__ne7ac0786668e0ff0f02b62bd(j, new Mpl.__ne7ac0786668e0ff0f02b62bd(to_symbolic(m), null)))));
  }
  public static object symsubscript1(object a, object i, object m) {
    return new App(new Literal(T_SUB1.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd(a, new Mpl.__ne7ac0786668e0ff0f02b62bd(i, new Mpl.__ne7ac0786668e0ff0f02b62bd(to_symbolic(m), null))));
  }
  /// <summary>
  /// Requires fun to be an SList (tag 6) and otherwise throws. Its contents become the initial
  /// elements of a rows×cols array, with both sizes converted through to_numeric_e and asInt.
  /// </summary>
  public static object make_sym_matrix(object rows, object cols, object fun) {
    if (((Tag)fun).m_tag != 6) {
      throw new ApplicationException("pattern match exception");
    }
    SList m2 = (SList)fun;
    return new SMat(McdRun.values.init_array(Mcd.NumVal.asInt(to_numeric_e(rows)), Mcd.NumVal.asInt(to_numeric_e(cols)), m2.Field1));
  }
  public static object i4_to_symbolic(int i) {
    return new Literal(new ITok(i));
  }
  /// <summary>
  /// Unwraps the Just from maybe_to_numeric. A non-numeric x is handed to AppException.Raise with
  /// "must be scalar" instead.
  /// </summary>
  public static object to_numeric(object x) {
    object y = maybe_to_numeric(x);
    if (y == null) {
      return AppException.Raise("must be scalar");
    }
    McdRun.Just just = (McdRun.Just)y;
    return just.Field1;
  }
  /// <summary>
  /// Converts each bound with to_numeric_e before delegating, so symbolic bounds must reduce to
  /// numbers. sym_forRange2 below does the same with two values.
  /// </summary>
  public static object sym_forRange3(object a, object i, object b) {
    return McdRun.values.forRange3(to_numeric_e(a), to_numeric_e(i), to_numeric_e(b));
  }
  public static object sym_forRange2(object a, object i) {
    return McdRun.values.forRange2(to_numeric_e(a), to_numeric_e(i));
  }
}
}

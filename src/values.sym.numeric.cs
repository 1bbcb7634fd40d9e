/*
 * Converts tagged symbolic terms into numeric values and rewrites them for symbolic evaluation.
 * Each term is dispatched on the integer tag read by tag_of. maybe_to_numeric returns a
 * McdRun.Just around the number, or null when the term has no numeric form, and it recurses
 * through raw strings and negations. symeval rebuilds range applications with new range literals
 * and mapped arguments, keeps lambda terms as they are, and passes every other term to svectorize
 * with mupad_eval.
 */
namespace ZalveVik {
using ListCell = Mpl.__ne7ac0786668e0ff0f02b62bd;

public partial class values {
  private const int NLamTag = 9;
  private const int SNPairTag = 10;
  private const int SRawTag = 12;

  private const int ITokTag = 2;
  private const int BigITokTag = 3;
  private const int FloatTag = 4;
  private const int ImaginaryTag = 8;
  private const int RangeTag = 16;
  private const int Range2Tag = 17;
  private const int Range3Tag = 18;
  private const int TrueTag = 163;
  private const int FalseTag = 164;

  /// <summary>
  /// The cast means a term that is not an Mpl.Run.Tag throws InvalidCastException instead of
  /// reaching a default case.
  /// </summary>
  private static int tag_of(object term) {
    return ((Mpl.Run.Tag)term).m_tag;
  }

  public static object maybe_to_numeric(object term) {
    switch (tag_of(term)) {
      case SRawTag:
        // The raw string is parsed first, and the parsed term goes through the same dispatch
        // again.
        return maybe_to_numeric(parseMuPadString(((SRaw)term).Field1));
      case SNPairTag:
        // A pair already carries its number in its second field, which is wrapped without any
        // conversion.
        return new McdRun.Just(((SNPair)term).Field2);
      case LiteralTag: {
        object token = ((Literal)term).Field1;
        switch (tag_of(token)) {
          case ITokTag:
            return new McdRun.Just(McdRun.values.iv(((ITok)token).Field1));
          case BigITokTag:
            // Big integers and floats keep their digits as strings for parse_number, while small
            // integers go through iv.
            return new McdRun.Just(new Mcd.NumVal(Efi.Core.parse_number((string)((BigITok)token).Field1)));
          case FloatTag:
            return new McdRun.Just(new Mcd.NumVal(Efi.Core.parse_number((string)((Float)token).Field1)));
          case ImaginaryTag:
            // The imaginary token becomes the complex number 0 + 1i.
            return new McdRun.Just(new Mcd.NumVal(0d, 1d));
          // Boolean literals become 1 and 0.
          case TrueTag:
            return new McdRun.Just(Mcd.NumVal.One);
          case FalseTag:
            return new McdRun.Just(Mcd.NumVal.Zero);
          default:
            return null;
        }
      }
      case AppTag: {
        App app = (App)term;
        if (tag_of(app.Field1) != LiteralTag)
          return null;
        switch (tag_of(((Literal)app.Field1).Field1)) {
          case Range2Tag: {
            // Arguments form a linked list with the element in Field1 and the next cell in Field2,
            // ending in null. Exactly two cells are accepted, so with three arguments
            // second.Field2 is non-null and the result is null.
            ListCell first = (ListCell)app.Field2;
            ListCell second = first == null ? null : (ListCell)first.Field2;
            if (second == null || second.Field2 != null)
              return null;
            return new McdRun.Just(McdRun.values.mkRange2(
              to_numeric_e(first.Field1),
              to_numeric_e(second.Field1)));
          }
          case Range3Tag: {
            ListCell first = (ListCell)app.Field2;
            ListCell second = first == null ? null : (ListCell)first.Field2;
            ListCell third = second == null ? null : (ListCell)second.Field2;
            if (third == null || third.Field2 != null)
              return null;
            return new McdRun.Just(McdRun.values.mkRange3(
              to_numeric_e(first.Field1),
              to_numeric_e(second.Field1),
              to_numeric_e(third.Field1)));
          }
          case NegateTag: {
            ListCell operand = (ListCell)app.Field2;
            if (operand == null || operand.Field2 != null)
              return null;
            object r = maybe_to_numeric(operand.Field1);
            // An operand with no numeric form gives null, like any other term without one.
            if (r == null)
              return null;
            // The recursive result is unwrapped, negated and wrapped again.
            return new McdRun.Just(Efi.Core.neg(((McdRun.Just)r).Field1));
          }
          default:
            return null;
        }
      }
      default:
        return null;
    }
  }

  public static object symeval(object term) {
    switch (tag_of(term)) {
      case NLamTag:
        return term;
      case SNPairTag: {
        SNPair pair = (SNPair)term;
        // Only the first field is evaluated, and the second is carried over unchanged.
        return new SNPair(symeval(pair.Field1), pair.Field2);
      }
      case AppTag: {
        App app = (App)term;
        if (tag_of(app.Field1) == LiteralTag) {
          switch (tag_of(((Literal)app.Field1).Field1)) {
            case RangeTag:
              // Range heads get new singleton literals, and their arguments go through mpsym
              // instead of mupad_eval.
              return new App(
                new Literal(T_RANGE.singleton),
                mpsym(app.Field2));
            case Range2Tag:
              return new App(
                new Literal(T_RANGE2.singleton),
                mpsym(app.Field2));
            case Range3Tag:
              return new App(
                new Literal(T_RANGE3.singleton),
                mpsym(app.Field2));
          }
        }
        // Any other application falls through to the general evaluation below.
        break;
      }
    }
    return svectorize(mupad_eval, pse(term));
  }

  public static object mpsym(object term)
  {
    // Applies symeval233 across the term through McdRun.values.map.
    return McdRun.values.map(symeval233, term);
  }
}
}

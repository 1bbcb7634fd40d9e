/*
 * Turns expression trees into nested XML for derivatives, limits, sums and products, with each
 * result wrapped in an "ml:apply" element. emitXMLNestedDeriv strips derivative literals one layer
 * at a time and ends by handing a one-parameter lambda to emitXMLDerivAtMaybe. Sums and products
 * share emitRangeAccumInternal, which adds a bounds element only when it recognises a two-argument
 * range.
 */
namespace ZalveVik {
  using Mpl;
  using Mpl.Run;
  using McdRun;
  using Pair = Mpl.__ne7ac0786668e0ff0f02b62bd;

public partial class values {
               /// <summary>
               /// Both tags are compared with m_tag in emitXMLNestedDeriv: one picks out lambda
               /// nodes, the other derivative literals.
               /// </summary>
               private const int SLamTag = 5;
               private const int DerivLiteralTag = 147;

               public static object emitXMLNestedDeriv(object order, object function, object point) {
                 int kind = ((Mpl.Run.Tag)function).m_tag;
                 if (kind == AppTag) {
                   App app = (App)function;
                   if (((Mpl.Run.Tag)app.Field1).m_tag == LiteralTag && ((Mpl.Run.Tag)((Literal)app.Field1).Field1).m_tag == DerivLiteralTag) {
                     Pair args = (Pair)app.Field2;
                     if (args != null && args.Field2 == null) {
                       // A derivative literal applied to exactly one argument is unwrapped and the
                       // recursion continues on that argument, with order passed through
                       // __na318c24216defe206feeb73e with 1.
                       return emitXMLNestedDeriv(McdRun.values.__na318c24216defe206feeb73e(order, 1), args.Field1, point);
                     }
                   }
                 } else if (kind == SLamTag) {
                   Pair parameters = (Pair)((SLam)function).Field1;
                   // Only a lambda with exactly one parameter is passed on as it is; one with no
                   // parameters or several falls through and is wrapped below.
                   if (parameters != null && parameters.Field2 == null) {
                     return emitXMLDerivAtMaybe(iExpr(order), function, point);
                   }
                 }
                 // Any other expression is wrapped as a one-parameter lambda that applies it to a
                 // variable named by gensymFor from function and "mc_x", so every path hands
                 // emitXMLDerivAtMaybe a lambda.
                 object variable = gensymFor(function, "mc_x");
                 return emitXMLDerivAtMaybe(iExpr(order), new SLam(new Pair(variable, null), new App(function, new Pair(variable, null))), point);
               }

/// <summary>
/// The children are an empty "ml:limit" tag carrying the attributes, then the function in lambda
/// form, then the point.
/// </summary>
public static object emitXMLLimit(object attributes, object function, object point) { return emitTagged("ml:apply", null, emitSequence(XML.singleton, new Pair(emitEmptyTag("ml:limit", attributes), new Pair(emitXMLLam(function), new Pair(emitExpr(XML.singleton, point), null))))); }

public static object emitRangeProd(object body, object range) { return emitRangeAccumInternal("ml:product", body, range); }

public static object emitRangeAccumInternal(object tag, object body, object range) {
  object accum = null;
  // A range counts only if it is an App of a Range or Range2 literal with exactly two arguments;
  // any other shape leaves accum null.
  if (((Mpl.Run.Tag)range).m_tag == AppTag) {
    App app = (App)range;
    if (((Mpl.Run.Tag)app.Field1).m_tag == LiteralTag) {
      int literalKind = ((Mpl.Run.Tag)((Literal)app.Field1).Field1).m_tag;
      if (literalKind == RangeTag || literalKind == Range2Tag) {
        Pair args = (Pair)app.Field2;
        if (args != null) {
          Pair rest = (Pair)args.Field2;
          if (rest != null && rest.Field2 == null) {
            accum = emitRangeAccum2(body, args.Field1, rest.Field1);
          }
        }
      }
    }
  }
  // Without recognised bounds, the body alone goes through mx with a null second argument.
  if (accum == null) {
    accum = mx(body, null);
  }
  // The operator tag always comes first, before the lambda and any bounds.
  return emitTagged("ml:apply", null, emitSequence(XML.singleton, new Pair(emitEmptyTag(tag, null), accum))); }

public static object emitRangeSum(object body, object range) { return emitRangeAccumInternal("ml:summation", body, range); }

/// <summary>
/// Lower and upper go into one "ml:bounds" element, in that order.
/// </summary>
public static object emitRangeAccum2(object body, object lower, object upper) { return new Pair(emitXMLLam(body), new Pair(emitTagged("ml:bounds", null, emitExprSeq(XML.singleton, new Pair(lower, new Pair(upper, null)))), null)); }

/// <summary>
/// Yields only the lambda, with no bounds element.
/// </summary>
public static object emitRangeAccum0(object body) { return new Pair(emitXMLLam(body), null); }}}

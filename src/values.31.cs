namespace ZalveVik {
  using Mpl;
  using Mpl.Run;
  using McdRun;
  using Pair = Mpl.__ne7ac0786668e0ff0f02b62bd;

public partial class values {
               private const int SLamTag = 5;
               private const int RangeLiteralTag = 16;
               private const int RangeAltLiteralTag = 17;
               private const int DerivLiteralTag = 147;

               public static object emitXMLNestedDeriv(object @as, object by, object @do) {
                 int kind = ((Mpl.Run.Tag)by).m_tag;
                 if (kind == AppTag) {
                   App app = (App)by;
                   if (((Mpl.Run.Tag)app.Field1).m_tag == LiteralTag && ((Mpl.Run.Tag)((Literal)app.Field1).Field1).m_tag == DerivLiteralTag) {
                     Pair args = (Pair)app.Field2;
                     if (args != null && args.Field2 == null) {
                       // A derivative literal applied to exactly one argument is unwrapped and the
                       // recursion continues on that argument, with @as passed through
                       // __na318c24216defe206feeb73e with 1.
                       return emitXMLNestedDeriv(McdRun.values.__na318c24216defe206feeb73e(@as, 1), args.Field1, @do);
                     }
                   }
                 } else if (kind == SLamTag) {
                   Pair parameters = (Pair)((SLam)by).Field1;
                   if (parameters != null && parameters.Field2 == null) {
                     // A lambda with exactly one parameter is already the differentiand and is
                     // emitted unchanged.
                     return emitXMLDerivAtMaybe(iExpr(@as), by, @do);
                   }
                 }
                 // Any other expression is wrapped as a one-parameter lambda that applies it to a
                 // variable named by gensymFor from by and "mc_x", so every path hands
                 // emitXMLDerivAtMaybe a lambda.
                 object variable = gensymFor(by, "mc_x");
                 return emitXMLDerivAtMaybe(iExpr(@as), new SLam(new Pair(variable, null), new App(by, new Pair(variable, null))), @do);
               }

public static object emitXMLLimit(object @as, object by, object @do) { return emitTagged("ml:apply", null, emitSequence(XML.singleton, new Pair(emitEmptyTag("ml:limit", @as), new Pair(emitXMLLam(by), new Pair(emitExpr(XML.singleton, @do), null))))); }

public static object emitRangeProd(object @as, object by) { return emitRangeAccumInternal("ml:product", @as, by); }

public static object emitRangeAccumInternal(object @as, object by, object @do) { object tag = by;
  object accum = null;
  if (((Mpl.Run.Tag)@do).m_tag == AppTag) {
    App app = (App)@do;
    if (((Mpl.Run.Tag)app.Field1).m_tag == LiteralTag) {
      int literalKind = ((Mpl.Run.Tag)((Literal)app.Field1).Field1).m_tag;
      if (literalKind == RangeLiteralTag || literalKind == RangeAltLiteralTag) {
        Pair args = (Pair)app.Field2;
        if (args != null) {
          Pair rest = (Pair)args.Field2;
          // Only a range literal with exactly two arguments yields bounds; both become children of
          // ml:bounds.
          if (rest != null && rest.Field2 == null) {
            accum = emitRangeAccum2(by, args.Field1, rest.Field1);
          }
        }
      }
    }
  }
  // A range of any other shape leaves accum null and falls back to mx with the body.
  if (accum == null) {
    accum = mx(tag, null);
  }
  // The result is ml:apply holding the empty operator tag followed by the lambda and bounds.
  return emitTagged("ml:apply", null, emitSequence(XML.singleton, new Pair(emitEmptyTag(@as, null), accum))); }

public static object emitRangeSum(object @as, object by) { return emitRangeAccumInternal("ml:summation", @as, by); }

public static object emitRangeAccum2(object @as, object by, object @do) { return new Pair(emitXMLLam(@as), new Pair(emitTagged("ml:bounds", null, emitExprSeq(XML.singleton, new Pair(by, new Pair(@do, null)))), null)); }

public static object emitRangeAccum0(object @as) { return new Pair(emitXMLLam(@as), null); }}}

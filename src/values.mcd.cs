/*
 * Rewrites a parenthesised or applied expression into a single literal when it is a negation
 * applied to exactly one numeric literal, passing that literal to negative. Any other shape comes
 * back unchanged, apart from parentheses being stripped.
 */
namespace ZalveVik
{
  using Mpl.Run;
  public partial class values
  {
    private const int ParensExprTag = 2;
    private const int MaxExprTag = 12;
    private const int MaxTokTag = 222;

    public static object simplifyRealLit(object expr)
    {
      var tag = ((Tag)expr).m_tag;
      if (tag == ParensExprTag)
      {
        var parens = (Parens)expr;
        // Parentheses are dropped even when nothing simplifies. For example, ((x)) recurses twice
        // and returns x.
        return simplifyRealLit(parens.Field1);
      }
      if (tag != AppTag)
      {
        return expr;
      }

      var app = (App)expr;
      if (!IsLiteralExpr(app.Field1))
      {
        return expr;
      }
      var operatorTag = ((Tag)((Literal)app.Field1).Field1).m_tag;
      // An operator tag below zero or above MaxTokTag is accepted just like NegateTag.
      if (operatorTag != NegateTag && !IsOutside(operatorTag, MaxTokTag))
      {
        return expr;
      }

      var arguments = app.Field2;
      if (arguments == null)
      {
        return expr;
      }
      var argumentList = (Mpl.__ne7ac0786668e0ff0f02b62bd)arguments;
      // A non-null Field2 means a second argument follows, so only one-argument applications
      // qualify.
      if (argumentList.Field2 != null)
      {
        return expr;
      }
      if (!IsLiteralExpr(argumentList.Field1))
      {
        return expr;
      }
      var numberTag = ((Tag)((Literal)argumentList.Field1).Field1).m_tag;
      if (numberTag == ITokTag || numberTag == BigITokTag || numberTag == FloatTag || IsOutside(numberTag, MaxTokTag))
      {
        return negative(argumentList.Field1);
      }
      return expr;
    }

    private static bool IsLiteralExpr(object expr)
    {
      var tag = ((Tag)expr).m_tag;
      // A tag outside 0 to MaxExprTag also counts as a literal, the same as LiteralTag.
      return tag == LiteralTag || IsOutside(tag, MaxExprTag);
    }

    private static bool IsOutside(int tag, int maxTag)
    {
      return tag < 0 || tag > maxTag;
    }
  }
}

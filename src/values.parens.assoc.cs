/*
 * Both predicates check the m_tag values of their arguments one after another, returning null at
 * the first failed check and the shared true singleton only when every check passes.
 */
using Mpl.Run;

namespace ZalveVik
{
  public partial class values
  {
    public static object mi(object subject, object kind, object expression)
    {
      int subjectTag = ((Tag)subject).m_tag;
      if (subjectTag == 0 || subjectTag == 2 || subjectTag == 3)
      {
        return null;
      }
      int expressionTag = ((Tag)expression).m_tag;
      // Tag 4, or any tag outside 0..12, falls through to the App cast.
      if (expressionTag >= 0 && expressionTag <= 12 && expressionTag != 4)
      {
        return null;
      }
      var application = (App)expression;
      object head = application.Field1;
      int headTag = ((Tag)head).m_tag;
      if (headTag >= 1 && headTag <= 12)
      {
        return null;
      }
      var literal = (Literal)head;
      int literalTag = ((Tag)literal.Field1).m_tag;
      // Only tag 98, or a tag outside 0..222, passes.
      if (literalTag >= 0 && literalTag <= 222 && literalTag != 98)
      {
        return null;
      }
      int kindTag = ((Tag)kind).m_tag;
      if (kindTag >= 0 && kindTag <= 222 && kindTag != 95 && kindTag != 96 && kindTag != 97)
      {
        return null;
      }
      return Mpl.True.singleton;
    }

    public static object mj(object subject, object kind)
    {
      int kindTag = ((Tag)kind).m_tag;
      // The subject is never read, so only the kind decides the result.
      if (kindTag >= 0 && kindTag <= 222 && kindTag != 95 && kindTag != 97 && kindTag != 121 && kindTag != 122)
      {
        return null;
      }
      return Mpl.True.singleton;
    }
  }
}

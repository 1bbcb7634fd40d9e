/*
 * Decides how an operand should appear next to an operator token: unchanged, wrapped in a new
 * Parens, or taken out of an existing Parens. mk and mm follow the same sequence of tests. They
 * differ in whether takes_left_operand or takes_right_operand is checked, and in which side's
 * binding power is compared. Every test treats a non-null result as true.
 */
using Mpl.Run;

namespace ZalveVik {
public partial class values {

public static object mk(object env, object op, object arg)
{
  int envTag = ((Tag)env).m_tag;
  // When env's tag is not 0, 2 or 3, a Literal op whose token tag is outside 0..222, or equals 98
  // or 99, returns arg untouched.
  if (envTag != 0 && envTag != 2 && envTag != 3)
  {
    int opTag = ((Tag)op).m_tag;
    if (opTag < 1 || opTag > 12)
    {
      int tokenTag = ((Tag)((Literal)op).Field1).m_tag;
      if (tokenTag < 0 || tokenTag > 222 || tokenTag == 98 || tokenTag == 99)
        return arg;
    }
  }

  int operatorTag = ((Tag)op).m_tag;
  if (operatorTag >= 1 && operatorTag <= 12)
    return mh(env, op, arg);
  Literal opLiteral = (Literal)op;

  int argTag = ((Tag)arg).m_tag;
  // Tag 4 is an App, and its head token is compared with op's token.
  if (argTag == 4)
  {
    object head = ((App)arg).Field1;
    int headTag = ((Tag)head).m_tag;
    if (headTag >= 1 && headTag <= 12)
      return mh(env, op, arg);
    Literal headLiteral = (Literal)head;
    if (McdRun.values.@not(takes_left_operand(env, headLiteral.Field1)) != null)
      return arg;
    if (mi(env, opLiteral.Field1, arg) != null)
      return arg;
    if ((mj(env, opLiteral.Field1) == null ? null : tok_eq(opLiteral.Field1, headLiteral.Field1)) != null)
      return arg;
    // Parens are added only when the comparison of the head's lbp with op's rbp returns non-null;
    // every other path keeps arg bare.
    if (McdRun.values.__ndabd3aff769f07eb2965401e(lbp(env, headLiteral.Field1), rbp(env, opLiteral.Field1)) != null)
      return new Parens(arg);
    return arg;
  }
  // Tags 0..12 other than 2 and 4 go to mh, so any other tag must be a Parens, or the cast below
  // throws.
  if (argTag >= 0 && argTag <= 12 && argTag != 2)
    return mh(env, op, arg);

  Parens parens = (Parens)arg;
  // An existing Parens is dropped only when mi returns non-null for op's token and the inner
  // value.
  if (mi(env, opLiteral.Field1, parens.Field1) != null)
    return parens.Field1;
  return arg;
}

/// <summary>
/// Returns arg unchanged, so operator tags 1..12 from mm never gain or lose parentheses.
/// </summary>
public static object ml(object env, object op, object arg)
{ 
return arg; 
}

public static object mm(object env, object op, object arg)
{
  int envTag = ((Tag)env).m_tag;
  if (envTag != 0 && envTag != 2 && envTag != 3)
  {
    int opTag = ((Tag)op).m_tag;
    if (opTag < 1 || opTag > 12)
    {
      int tokenTag = ((Tag)((Literal)op).Field1).m_tag;
      // Unlike mk, only token tag 98 is excluded here, not 99.
      if (tokenTag < 0 || tokenTag > 222 || tokenTag == 98)
        return arg;
    }
  }

  int operatorTag = ((Tag)op).m_tag;
  if (operatorTag >= 1 && operatorTag <= 12)
    return ml(env, op, arg);
  Literal opLiteral = (Literal)op;

  int argTag = ((Tag)arg).m_tag;
  if (argTag == 4)
  {
    object head = ((App)arg).Field1;
    int headTag = ((Tag)head).m_tag;
    if (headTag >= 1 && headTag <= 12)
      return ml(env, op, arg);
    Literal headLiteral = (Literal)head;
    if (McdRun.values.@not(takes_right_operand(env, headLiteral.Field1)) != null)
      return arg;
    if (mi(env, opLiteral.Field1, arg) != null)
      return arg;
    if ((mj(env, opLiteral.Field1) == null ? null : tok_eq(opLiteral.Field1, headLiteral.Field1)) != null)
      return arg;
    // This is the reverse of mk: a non-null result for op's lbp against the head's rbp keeps arg
    // bare, and anything else wraps it.
    if (McdRun.values.__ndabd3aff769f07eb2965401e(lbp(env, opLiteral.Field1), rbp(env, headLiteral.Field1)) != null)
      return arg;
    return new Parens(arg);
  }
  if (argTag >= 0 && argTag <= 12 && argTag != 2)
    return ml(env, op, arg);

  Parens parens = (Parens)arg;
  if (mi(env, opLiteral.Field1, parens.Field1) != null)
    return parens.Field1;
  return arg;
}

public static object mn(object value) { return value; }
}
}

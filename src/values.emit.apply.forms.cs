/*
 * Emits the application of a head to arguments, choosing the output style from the target's tag.
 * Tags 0 and 3 are emitted directly here. Tag 2 goes to emitAnyApply with the RL singleton, and
 * other tags go to it with the XML singleton.
 */
using Mpl.Run;

namespace ZalveVik
{
public partial class values
{
public static object emitUnaryApply(object target,object head,object arg)
{
switch (((Tag)target).m_tag)
{
  case 0:
  case 3:
  break;
  case 2:
  // The single argument is wrapped in a cell with a null second field so the n-ary path can take
  // it.
  return emitAnyApply(RL.singleton,head,new Mpl.__ne7ac0786668e0ff0f02b62bd(arg,null));
  default:
  return emitAnyApply(XML.singleton,head,new Mpl.__ne7ac0786668e0ff0f02b62bd(arg,null));
}
int headTag=((Tag)head).m_tag;
// Heads tagged 1 to 12 are rejected here, so only the remaining tags reach the Literal cast below.
if (headTag>=1 && headTag<=12)
{
  throw new AppException("pattern match exception");
}
Literal literal=(Literal)head;
// The right-operand check runs first, so a head that passes both checks is emitted before its
// argument (prefix).
if (takes_right_operand(target,literal.Field1)!=null)
{
  return eTwo(emitExpr(target,head),emitExpr(target,arg));
}
if (takes_left_operand(target,literal.Field1)!=null)
{
  return eTwo(emitExpr(target,arg),emitExpr(target,head));
}
throw new AppException("pattern match exception");
}
public static object emitInfixApply(object target,object head,object args)
{
switch (((Tag)target).m_tag)
{
  case 0:
  case 3:
  // Each argument is emitted for the same target and joined using the emitted head as the
  // delimiter.
  return eDelimited(McdRun.values.map(((Function)emitExpr221).Call_1<object,object>(target),args),emitExpr(target,head));
  case 2:
  return emitAnyApply(RL.singleton,head,args);
  default:
  return emitAnyApply(XML.singleton,head,args);
}
}
public static object emitGenericFunctionCall(object target,object head,object args)
{
return eTwo(emitExpr(target,head),emitParenthesized(emitExprsDelimited(target,args,",")));
}
public static object emitExprsDelimited(object target,object exprs,object delimiter)
{
switch (((Tag)target).m_tag)
{
  case 0:
  case 2:
  case 3:
  // Tags 0, 2 and 3 join the emitted expressions with the delimiter string; any other tag raises
  // an error.
  return eDelimited(McdRun.values.map(((Function)emitExpr221).Call_1<object,object>(target),exprs),emitString(delimiter));
  default:
  return AppException.Raise("symbolics: XML emission error");
}
}
public static object emitAnyDefaultApply(object target,object head,object args)
{
switch (((Tag)target).m_tag)
{
  case 0:
  return emitMuPadApply(head,args);
  case 2:
  return emitRLApply(head,args);
  case 3:
  throw new AppException("pattern match exception");
  default:
  return emitXMLApply(head,args);
}
}
public static object emitXDN(object target,object head,object args)
{
if (args!=null)
{
  Mpl.__ne7ac0786668e0ff0f02b62bd cell=(Mpl.__ne7ac0786668e0ff0f02b62bd)args;
  // A null args value falls through to the exception.
  return emitExpr(target,mo(head,mq(cell.Field1,1,null,cell.Field2)));
}
throw new AppException("pattern match exception");
}

}
}

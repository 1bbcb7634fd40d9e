/*
 * Writes a numeric expression as tagged inline output, either a bare literal or one inside
 * parentheses. Inside parentheses it also accepts an application whose function is a literal with
 * token tag 100 and exactly one literal argument. Every other shape throws AppException.
 * emitXMLNumToken handles the token step: tag 2 goes through emitInt, and tags 3 and 4 emit their
 * stored field through emitString.
 */
using Mpl;
using Mpl.Run;

namespace ZalveVik {
public partial class values {
public static object emitXMLNumToken(object output,object token)
{
switch (((Tag)token).m_tag) {
case 2:
{
ITok intToken = (ITok)token;
// emitInt is invoked through a Function cast with the integer field as its single argument.
return emitTaggedInl(output,null,((Function)emitInt).Call_1<object,object>(intToken.Field1));
}
case 3:
{
BigITok bigToken = (BigITok)token;
return emitTaggedInl(output,null,emitString(bigToken.Field1));
}
case 4:
{
Float floatToken = (Float)token;
return emitTaggedInl(output,null,emitString(floatToken.Field1));
}
default:
throw new AppException("pattern match exception");
}
}
public static object emitXMLNum(object output,object expr)
{
switch (((Tag)expr).m_tag) {
case 0:
{
Literal literal = (Literal)expr;
return emitXMLNumToken(output,literal.Field1);
}
case 2:
{
Parens parens = (Parens)expr;
object inner = parens.Field1;
switch (((Tag)inner).m_tag) {
case 0:
{
Literal innerLiteral = (Literal)inner;
return emitXMLNumToken(output,innerLiteral.Field1);
}
case 4:
{
App app = (App)inner;
object function = app.Field1;
if (((Tag)function).m_tag != 0) {
throw new AppException("pattern match exception");
}
Literal op = (Literal)function;
if (((Tag)op.Field1).m_tag != 100) {
throw new AppException("pattern match exception");
}
object arguments = app.Field2;
// A null argument list means no arguments, which this shape rejects.
if (arguments == null) {
throw new AppException("pattern match exception");
}
__ne7ac0786668e0ff0f02b62bd argumentList = (__ne7ac0786668e0ff0f02b62bd)arguments;
// A non-null tail means a second argument exists, so only single-argument applications pass.
if (argumentList.Field2 != null) {
throw new AppException("pattern match exception");
}
object argument = argumentList.Field1;
if (((Tag)argument).m_tag != 0) {
throw new AppException("pattern match exception");
}
Literal argumentLiteral = (Literal)argument;
// negToken transforms the token first, so emitXMLNumToken dispatches on the tag of the token it
// returns.
return emitXMLNumToken(output,negToken(argumentLiteral.Field1));
}
default:
throw new AppException("pattern match exception");
}
}
default:
throw new AppException("pattern match exception");
}
}
}
}

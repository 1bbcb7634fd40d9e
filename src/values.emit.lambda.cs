/*
 * Emits lambda expressions and derivatives taken at a point, with XML output built from tagged
 * elements. emitLam picks the format by language, and emitXMLLam unpacks NLam or SLam values
 * before calling it. For a derivative at a point, emitXMLDerivAt uses the short derivative form
 * when the point is an Id literal and freeOf returns non-null. Otherwise emitXMLDerivAtExplicit
 * binds the point to a fresh local and re-enters through emitXMLDerivAtMaybe. That method
 * beta-reduces order-zero derivatives of one-variable SLam values.
 */
namespace ZalveVik {
using Mpl;
using Mpl.Run;
using McdRun;
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;
public partial class values {
public static object emitLam(object language, object boundVars, object body) {
// RL output wraps the parenthesized variables and the body in a "lambda" form, and other non-XML
// languages fall through to bracketed begin/end procedure output.
if (language is RL) {
return emitWrapped("lambda", eTwo(emitParenthesized(emitExprSeq(RL.singleton, boundVars)), emitExpr(RL.singleton, body)));
}
if (language is XML) {
return emitTagged("ml:lambda", null, eThree(emitTagged("ml:boundVars", null, emitExprSeq(XML.singleton, boundVars)), emitNewline, emitExpr(XML.singleton, body)));
}
return eBracketed(eBeginProc(language, boundVars), eTwo(eSpace, emitExpr(language, body)), eTwo(eSpace, eEndProc(language)));
}
public static object emitXMLLam(object expr) {
NLam nlam = expr as NLam;
if (nlam != null) {
XML language = XML.singleton;
object boundVars = nlam.Field2;
object makeBody = nlam.Field1;
// An NLam keeps its body as a function, and calling it with the bound variables yields the body
// expression.
return emitLam(language, boundVars, ((Function)makeBody).Call_1<object, object>(nlam.Field2));
}
SLam slam = expr as SLam;
if (slam != null) {
return emitLam(XML.singleton, slam.Field1, slam.Field2);
}
return emitExpr(XML.singleton, expr);
}
public static object emitXMLDerivAt(object order, object function, object point) {
Literal literal = point as Literal;
if (literal != null && literal.Field1 is Id) {
if (freeOf(point, function)!=null) {
return emitXMLDerivSimple(order, fixLambda(function, point));
}
}
return emitXMLDerivAtExplicit(order, function, point);
}
public static object emitXMLDerivAtMaybe(object order, object function, object point) {
Literal literal = order as Literal;
if (literal != null) {
ITok token = literal.Field1 as ITok;
// An order-zero derivative of a one-variable SLam becomes the body with the point substituted in;
// for example, x*x at 3 emits the body with x replaced by 3.
if (token != null && (int)token.Field1==0) {
SLam lambda = function as SLam;
if (lambda != null && lambda.Field1!=null) {
Cons vars = (Cons)lambda.Field1;
if (vars.Field2==null) {
return emitExpr(XML.singleton, betaReduce(vars.Field1, point, lambda.Field2));
}
}
}
}
return emitXMLDerivAt(order, function, point);
}
public static object emitXMLDerivSimple(object order, object function) {
object degree = emitTagged("ml:degree", null, emitExprSeq(XML.singleton, new Cons(order, null)));
object showDegree;
Literal literal = order as Literal;
ITok token = literal == null ? null : literal.Field1 as ITok;
if (token != null) {
showDegree = McdRun.values.__n62b67e1f685b7fef51102005(token.Field1, 1);
} else {
showDegree = mw(null);
}
// When showDegree is null, the ml:degree element is left out of the apply.
object degreeArgs = showDegree==null ? null : new Cons(degree, null);
return emitTagged("ml:apply", null, emitSequence(XML.singleton, new Cons(emitEmptyTag("ml:derivative", null), McdRun.values.__ncfc0c0607a3380f7975346b3(new Cons(emitXMLLam(function), null), degreeArgs))));
}
public static object emitXMLDerivAtExplicit(object order, object function, object point) {
// The program defines this local as the point and then emits the derivative at the local rather
// than at the original point expression.
object local = gensymFor(function, "mc_x");
return emitTagged("ml:program", null, emitSequence(XML.singleton, new Cons(emitTagged("ml:localDefine", null, emitExprSeq(XML.singleton, new Cons(local, new Cons(point, null)))), new Cons(emitXMLDerivAtMaybe(order, function, local), null))));
}
}
}

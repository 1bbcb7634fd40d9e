/*
 * Renders applications and ranges as MuPad or XML output. Argument lists are chains of cells,
 * where Field1 holds an element, Field2 points to the next cell and null ends the chain.
 * emitMuPadApply chooses its output from the tag of the head and of its token. Range helpers check
 * the chain length and raise "illegal range" when it does not fit.
 */
using Mpl.Run;
namespace ZalveVik {
public partial class values {
public static object emitMuPadApply(object head, object args)
{
int headTag = ((Mpl.Run.Tag)head).m_tag;
// Heads with tags 1 through 12 go straight to a generic call. Any other head is cast to Literal,
// so a head of another type throws here.
if (headTag >= 1 && headTag <= 12) return emitGenericFunctionCall(MuPad.singleton, head, args);
Literal literal = (Literal)head;
object token = literal.Field1;
int tokenTag = ((Mpl.Run.Tag)token).m_tag;
// Token tags 16 and 17 treat the whole argument chain as a range.
if (tokenTag == 16 || tokenTag == 17) return emitMuPadRange2(args);
// This applies only to exactly three arguments. The middle argument becomes an App with a T_EQ
// head when it is an App whose literal token has tag 117; otherwise it goes through mt. Chains of
// other lengths fall through to the named-call path.
if (tokenTag == 159 && args != null) {
Mpl.__ne7ac0786668e0ff0f02b62bd first = (Mpl.__ne7ac0786668e0ff0f02b62bd)args;
if (first.Field2 != null) {
Mpl.__ne7ac0786668e0ff0f02b62bd second = (Mpl.__ne7ac0786668e0ff0f02b62bd)first.Field2;
if (second.Field2 != null) {
Mpl.__ne7ac0786668e0ff0f02b62bd third = (Mpl.__ne7ac0786668e0ff0f02b62bd)second.Field2;
if (third.Field2 == null) {
object middle = second.Field1;
object converted = null;
if (((Mpl.Run.Tag)middle).m_tag == 4) {
App app = (App)middle;
if (((Mpl.Run.Tag)app.Field1).m_tag == 0 && ((Mpl.Run.Tag)((Literal)app.Field1).Field1).m_tag == 117) converted = new App(new Literal(T_EQ.singleton), app.Field2);
}
if (converted == null) converted = mt(middle);
return emitGenericFunctionCall(MuPad.singleton, head, new Mpl.__ne7ac0786668e0ff0f02b62bd(first.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(converted, new Mpl.__ne7ac0786668e0ff0f02b62bd(third.Field1, null))));
}
}
}
}
object name;
// Tokens that are not Id are looked up through tok_id_map, and a missing entry raises "emission
// failure".
if (tokenTag == 1) name = ((Id)token).Field1;
else {
object found = blookupInv(tok_id_map, token);
if (found == null) name = Mpl.Run.AppException.Raise("emission failure");
else {
McdRun.Just just = (McdRun.Just)found;
name = just.Field1;
}
}
// Produces the mangled name followed by comma-separated arguments in parentheses, for example
// f(a,b).
return eTwo(emitAsId(MuPad.singleton, to_mupad_func(Efi.Symbolics._mangle_hex((string)name))), emitParenthesized(emitExprsDelimited(MuPad.singleton, args, ",")));
}
public static object emitMuPadRange2(object range)
{
if (range != null) {
Mpl.__ne7ac0786668e0ff0f02b62bd first = (Mpl.__ne7ac0786668e0ff0f02b62bd)range;
if (first.Field2 != null) {
Mpl.__ne7ac0786668e0ff0f02b62bd second = (Mpl.__ne7ac0786668e0ff0f02b62bd)first.Field2;
// Exactly two elements emit (a..b).
if (second.Field2 == null) return emitParenthesized(eThree(emitExpr(MuPad.singleton, first.Field1), emitString(".."), emitExpr(MuPad.singleton, second.Field1)));
}
}
return Mpl.Run.AppException.Raise("illegal range");
}
public static object emitXMLRange(object range)
{
if (range != null) {
Mpl.__ne7ac0786668e0ff0f02b62bd first = (Mpl.__ne7ac0786668e0ff0f02b62bd)range;
if (first.Field2 != null) {
Mpl.__ne7ac0786668e0ff0f02b62bd second = (Mpl.__ne7ac0786668e0ff0f02b62bd)first.Field2;
object rest = second.Field2;
// Two elements go straight into ml:range. With three elements, the first two are wrapped in
// ml:sequence and the third follows it.
if (rest == null) return emitTagged("ml:range", null, emitExprSeq(XML.singleton, range));
Mpl.__ne7ac0786668e0ff0f02b62bd third = (Mpl.__ne7ac0786668e0ff0f02b62bd)rest;
if (third.Field2 == null) return emitTagged("ml:range", null, emitSequence(XML.singleton, new Mpl.__ne7ac0786668e0ff0f02b62bd(emitTagged("ml:sequence", null, emitExprSeq(XML.singleton, new Mpl.__ne7ac0786668e0ff0f02b62bd(first.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(second.Field1, null)))), new Mpl.__ne7ac0786668e0ff0f02b62bd(emitExpr(XML.singleton, third.Field1), null))));
}
}
return Mpl.Run.AppException.Raise("illegal range");
}
public static object emitExprSeq(object target, object exprs)
{
// Binds target to emitExpr221, maps it over every expression, then joins the results as a
// sequence.
return emitSequence(target, McdRun.values.map(((Function)emitExpr221).Call_1<object, object>(target), exprs));
}
}
}

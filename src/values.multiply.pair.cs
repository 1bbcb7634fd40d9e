/*
 * Multiplies two symbolic expression trees. It folds integer literals and the imaginary unit
 * squared, pushes fractions and unary minus outward by calling multiply on their parts, and
 * otherwise builds a multiplication node. An integer-literal factor on the right is moved to the
 * left so the literal rules apply. Argument lists are chains of cells linked through Field2 and
 * ended by null.
 */
using System; 
using Mpl; 
namespace ZalveVik { 
public partial class values 
{
public static object multiply2(  object leftFactor, object rightFactor ){
{
if(leftFactor is Literal){
Literal left = (Literal)leftFactor;
if(left.Field1 is ITok){
ITok leftNumber = (ITok)left.Field1;
// A left factor of 1 returns the right factor unchanged, whatever it is.
if((int)leftNumber.Field1 == 1){
return 
rightFactor;
}
if((rightFactor is Literal)&&(((Literal)rightFactor).Field1 is ITok)){
object product = McdRun.values.multiply(leftNumber.Field1,((ITok)((Literal)rightFactor).Field1).Field1);
// A non-null result from lessThan counts as true. For example, 3 and -4 give -12, which is
// returned as unary minus over the literal 12.
if(McdRun.values.lessThan(product, 0) != null){
return 
new App(new Literal(T_UMINUS.singleton),new Mpl.__ne7ac0786668e0ff0f02b62bd(new Literal(new ITok(McdRun.values.abs(product))), null));
}
return 
new Literal(new ITok(product));
}
}else if((left.Field1 is TImagUnit)&&(rightFactor is Literal)&&(((Literal)rightFactor).Field1 is TImagUnit)){
// The imaginary unit times itself folds to the integer literal -1.
return 
new Literal(new ITok(McdRun.values.subtract(0, 1)));
}
}else if(leftFactor is App){
App leftApp = (App)leftFactor;
if(leftApp.Field1 is Literal){
object leftOp = ((Literal)leftApp.Field1).Field1;
Mpl.__ne7ac0786668e0ff0f02b62bd leftArgs = (Mpl.__ne7ac0786668e0ff0f02b62bd)leftApp.Field2;
// Only a divide with exactly two arguments qualifies, so the second cell's Field2 must be null.
if((leftOp is T_DIVIDE)&&(leftArgs != null)&&(leftArgs.Field2 != null)&&(((Mpl.__ne7ac0786668e0ff0f02b62bd)leftArgs.Field2).Field2 == null)){
Mpl.__ne7ac0786668e0ff0f02b62bd leftDenominator = (Mpl.__ne7ac0786668e0ff0f02b62bd)leftArgs.Field2;
if((rightFactor is App)&&(((App)rightFactor).Field1 is Literal)&&(((Literal)((App)rightFactor).Field1).Field1 is T_DIVIDE)){
Mpl.__ne7ac0786668e0ff0f02b62bd rightFractionArgs = (Mpl.__ne7ac0786668e0ff0f02b62bd)((App)rightFactor).Field2;
if((rightFractionArgs != null)&&(rightFractionArgs.Field2 != null)&&(((Mpl.__ne7ac0786668e0ff0f02b62bd)rightFractionArgs.Field2).Field2 == null)){
// (a/b)*(c/d) becomes (a*c)/(b*d).
return 
new App(new Literal(T_DIVIDE.singleton),new Mpl.__ne7ac0786668e0ff0f02b62bd(multiply(leftArgs.Field1, rightFractionArgs.Field1), new Mpl.__ne7ac0786668e0ff0f02b62bd(multiply(leftDenominator.Field1, ((__ne7ac0786668e0ff0f02b62bd)rightFractionArgs.Field2).Field1), null)));
}
}
// Any other right factor r turns (a/b)*r into (a*r)/b, with the denominator kept as is.
return 
new App(new Literal(T_DIVIDE.singleton),new Mpl.__ne7ac0786668e0ff0f02b62bd(multiply(leftArgs.Field1, rightFactor), new Mpl.__ne7ac0786668e0ff0f02b62bd(leftDenominator.Field1, null)));
}
if((leftOp is T_UMINUS)&&(leftArgs != null)&&(leftArgs.Field2 == null)){
// -x*r becomes -1 times x*r, so the sign is handled by the integer-literal rules.
return 
multiply2(new Literal(new ITok(McdRun.values.subtract(0, 1))),multiply(leftArgs.Field1, rightFactor));
}
}
}
if(rightFactor is App){
App rightApp = (App)rightFactor;
if(rightApp.Field1 is Literal){
object rightOp = ((Literal)rightApp.Field1).Field1;
Mpl.__ne7ac0786668e0ff0f02b62bd rightArgs = (Mpl.__ne7ac0786668e0ff0f02b62bd)rightApp.Field2;
// l*(n/d) becomes (l*n)/d.
if((rightOp is T_DIVIDE)&&(rightArgs != null)&&(rightArgs.Field2 != null)&&(((Mpl.__ne7ac0786668e0ff0f02b62bd)rightArgs.Field2).Field2 == null)){
return 
new App(new Literal(T_DIVIDE.singleton),new Mpl.__ne7ac0786668e0ff0f02b62bd(multiply(leftFactor, rightArgs.Field1), new Mpl.__ne7ac0786668e0ff0f02b62bd(((Mpl.__ne7ac0786668e0ff0f02b62bd)rightArgs.Field2).Field1, null)));
}
if((rightOp is T_UMINUS)&&(rightArgs != null)&&(rightArgs.Field2 == null)){
// l*(-x) becomes -1 times l*x.
return 
multiply2(new Literal(new ITok(McdRun.values.subtract(0, 1))),multiply(leftFactor, rightArgs.Field1));
}
}
}else if((rightFactor is Literal)&&(((Literal)rightFactor).Field1 is ITok)){
// Swaps an integer literal to the left; for example, x*3 is retried as 3*x. Two integer literals
// never get here because they are handled above.
return 
multiply2(rightFactor,leftFactor);
}
// When no rule applies, the result is a multiplication node holding both factors in their given
// order.
return 
new App(new Literal(T_MULT.singleton),new Mpl.__ne7ac0786668e0ff0f02b62bd(leftFactor, new Mpl.__ne7ac0786668e0ff0f02b62bd(rightFactor, null)));
}
}
}
}

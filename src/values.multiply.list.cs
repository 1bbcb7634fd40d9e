/*
 * Multiplies a linked list of factors from left to right, combining the first two with multiply2
 * and recursing until one product remains.
 */
namespace ZalveVik
{
 public partial class values
  { public static object multiplyx(object factors)
  {
   if (factors == null ) {
    // An empty list yields the literal 1.
    return new Literal(new ITok(1));
   }
  else {
   var first = (Mpl.__ne7ac0786668e0ff0f02b62bd)factors;
   object rest = first.Field2;
   if ( rest == null ) {
     return first.Field1;
   }
   else {
    var second = (Mpl.__ne7ac0786668e0ff0f02b62bd)rest;
    if ( second.Field2 == null) {
     return multiply2(first.Field1, second.Field1);
    }
    else {
     // For example, [a,b,c] becomes [a·b,c], which then takes one more multiply2 call.
     return multiplyx(new Mpl.__ne7ac0786668e0ff0f02b62bd(multiply2(first.Field1, second.Field1) ,second.Field2));
    }
   }
  }
 }
}//class
}//namespace

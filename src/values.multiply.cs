/*
 * Multiplies two values while keeping products flat. An operand counts as a product when it is an
 * App whose head is a Literal tagged ProductTag, and its Field2 is then taken as its factor list.
 * If either side is a product, the factor lists are joined left-then-right and passed to
 * multiplyx. If neither is, multiply2 handles the pair.
 */
using System.Numerics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;
using static Microsoft.FSharp.Core.LanguagePrimitives;
using static Microsoft.FSharp.Core.Operators;
using static Microsoft.FSharp.Collections.ListModule;
using static McdRun.values;
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;
namespace ZalveVik
{
public partial class values
{public static object multiply(
object left, object right)
{
 const int ProductTag = 97;

 bool leftIsProduct = false;
 object leftFactors = null;
 // Each tag is checked before its cast, so an operand that is not an App is never cast and stays a
 // non-product.
 if (((Mpl.Run.Tag)left).m_tag == AppTag)
 {
   App leftApp = (App)left;
   object leftHead = leftApp.Field1;
   if (((Mpl.Run.Tag)leftHead).m_tag == LiteralTag
       && ((Mpl.Run.Tag)((Literal)leftHead).Field1).m_tag == ProductTag)
   {
     leftIsProduct = true;
     leftFactors = leftApp.Field2;
   }
 }

 bool rightIsProduct = false;
 object rightFactors = null;
 if (((Mpl.Run.Tag)right).m_tag == AppTag)
 {
   App rightApp = (App)right;
   object rightHead = rightApp.Field1;
   if (((Mpl.Run.Tag)rightHead).m_tag == LiteralTag
       && ((Mpl.Run.Tag)((Literal)rightHead).Field1).m_tag == ProductTag)
   {
     rightIsProduct = true;
     rightFactors = rightApp.Field2;
   }
 }

 // Each operand becomes a list of factors, a non-product wrapped as a one-element list, so concat
 // yields a single flat list and the order stays left-then-right.
 if (leftIsProduct && rightIsProduct)
   return multiplyx(McdRun.values.concat(
            new Cons(leftFactors,
             new Cons(rightFactors, null))));
 // For example, product [a, b] times c concatenates [a, b] with [c], so multiplyx receives [a, b,
 // c].
 if (leftIsProduct)
   return multiplyx(McdRun.values.concat(
            new Cons(leftFactors,
             new Cons(new Cons(right, null), null))));
 if (rightIsProduct)
   return multiplyx(McdRun.values.concat(
            new Cons(new Cons(left, null),
             new Cons(rightFactors, null))));
 return multiply2(left, right);
}
}
}

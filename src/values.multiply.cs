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
object @as, object by)
{
 // Tag numbers must match the m_tag values the Mpl runtime assigns; a mismatch makes products fall
 // through to multiply2 and nest instead of flattening.
 const int ProductTag = 97;

 // A product is an App whose head is a Literal carrying the product tag; its Field2 is the factor
 // list.
 bool asIsProduct = false;
 object asFactors = null;
 if (((Mpl.Run.Tag)@as).m_tag == AppTag)
 {
   App asApp = (App)@as;
   object asHead = asApp.Field1;
   if (((Mpl.Run.Tag)asHead).m_tag == LiteralTag
       && ((Mpl.Run.Tag)((Literal)asHead).Field1).m_tag == ProductTag)
   {
     asIsProduct = true;
     asFactors = asApp.Field2;
   }
 }

 bool byIsProduct = false;
 object byFactors = null;
 if (((Mpl.Run.Tag)by).m_tag == AppTag)
 {
   App byApp = (App)by;
   object byHead = byApp.Field1;
   if (((Mpl.Run.Tag)byHead).m_tag == LiteralTag
       && ((Mpl.Run.Tag)((Literal)byHead).Field1).m_tag == ProductTag)
   {
     byIsProduct = true;
     byFactors = byApp.Field2;
   }
 }

 // Each operand becomes a list of factors, a non-product wrapped as a one-element list, so concat
 // yields a single flat list and the order stays as-then-by.
 if (asIsProduct && byIsProduct)
   return multiplyx(McdRun.values.concat(
            new Cons(asFactors,
             new Cons(byFactors, null))));
 if (asIsProduct)
   return multiplyx(McdRun.values.concat(
            new Cons(asFactors,
             new Cons(new Cons(by, null), null))));
 if (byIsProduct)
   return multiplyx(McdRun.values.concat(
            new Cons(new Cons(@as, null),
             new Cons(byFactors, null))));
 // Neither side is a product, so nothing needs flattening.
 return multiply2(@as, by);
}
}
}

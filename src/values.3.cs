namespace ZalveVik
{
 public partial class values
  { public static object multiplyx(object @as)
  {
   // A null list is empty and yields the literal one, the identity for multiplication.
   object gt = @as ; if (@as == null ) {
    return new Literal(new ITok(1));
   }
  else {
   var by = (Mpl.__ne7ac0786668e0ff0f02b62bd)gt;
   object ib = by.Field2;
   if ( ib == null ) {
     return by.Field1;
   }
   else {
    var @do = (Mpl.__ne7ac0786668e0ff0f02b62bd)ib;
    if ( @do.Field2 == null) {
     return multiply2(by.Field1, @do.Field1);
    }
    else {
     // Folds the first two items into one node ahead of the rest, so the list shrinks by one per
     // call.
     return multiplyx(new Mpl.__ne7ac0786668e0ff0f02b62bd(multiply2(by.Field1, @do.Field1) ,@do.Field2));
    }
   }
  }
 }
}//class
}//namespace

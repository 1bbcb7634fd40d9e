using Mpl;

namespace ZalveVik {
  public partial class values {
    /// <summary>
    /// Rewrites an application of the operator tagged 100 to exactly one integer literal into the
    /// negated integer literal. Any other shape, including a missing or longer argument list, comes
    /// back unchanged as the same object.
    /// </summary>
    public static object numsimp(object expr) {
      if (expr is App) {
        App app = (App)expr;
        object head = app.Field1;
        if (head is Literal) {
          Literal op = (Literal)head;
          if (((Mpl.Run.Tag)op.Field1).m_tag == NegateTag && app.Field2 != null) {
            Mpl.__ne7ac0786668e0ff0f02b62bd args = (Mpl.__ne7ac0786668e0ff0f02b62bd)app.Field2;
            if (args.Field2 == null && args.Field1 is Literal) {
              Literal arg = (Literal)args.Field1;
              if (arg.Field1 is ITok) {
                ITok token = (ITok)arg.Field1;
                return new Literal(new ITok(McdRun.values.subtract(0, token.Field1)));
              }
            }
          }
        }
      }
      return expr;
    }
    public static object add(object left, object right) {
      object rightSimple = values.numsimp(right);
      object leftSimple = values.numsimp(left);
      // addp returns a pair; a non-null first slot means the second slot holds the combined
      // result.
      object[] result = (object[])values.addp(leftSimple, rightSimple);
      if (result[0] != null) {
        return result[1];
      } else {
        // Without a combination, builds a two-argument sum node from the already simplified
        // operands.
        return new App(new Literal(T_PLUS.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd(leftSimple, new Mpl.__ne7ac0786668e0ff0f02b62bd(rightSimple, null)));
      }
    }
    public static object predecessor(object expr) {
      // Subtracts one, so x becomes x - 1.
      return values.add(expr, new Literal(new ITok(McdRun.values.subtract(0, 1))));
    }
  }
}

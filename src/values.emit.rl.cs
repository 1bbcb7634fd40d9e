/*
 * Renders an application of a head to an argument list, where the arguments are a chain of
 * ConsCell nodes linked through Field2 and ending in null. When the head is a Literal with one of
 * a few tags and the list has exactly the expected length, the call is rewritten into another
 * emitRLApply call or handed to emitExpr, emitEvalAtSet or emitEvalAt. Every other shape falls
 * through to a generic space-delimited, parenthesized form.
 */
namespace ZalveVik
{
  using System.Numerics;
  using Mpl;
  using Mpl.Run;
  using ConsCell = Mpl.__ne7ac0786668e0ff0f02b62bd;
  public partial class values
  {
    public static object emitRLApply(object head, object args)
    {
      Literal literal = head as Literal;
      if (literal != null)
      {
        ConsCell first = args as ConsCell;
        ConsCell second = first != null ? first.Field2 as ConsCell : null;
        // Argument counts are checked through the Field2 chain, so a list with one element too
        // many or too few breaks to the generic form.
        switch (((Mpl.Run.Tag)literal.Field1).m_tag)
        {
          case 160:
          {
            ConsCell third = second != null ? second.Field2 as ConsCell : null;
            // With exactly three arguments, the call is reissued against subs_ with only the first
            // two, so the third is dropped.
            if (third != null && third.Field2 == null)
              return emitRLApply(subs_, new ConsCell(first.Field1, new ConsCell(second.Field1, null)));
            break;
          }
          case 161:
          {
            ConsCell third = second != null ? second.Field2 as ConsCell : null;
            ConsCell fourth = third != null ? third.Field2 as ConsCell : null;
            if (fourth != null && fourth.Field2 == null)
              return emitRLApply(subs_, new ConsCell(first.Field1, new ConsCell(second.Field1, new ConsCell(third.Field1, null))));
            break;
          }
          case 24:
          {
            if (second == null || second.Field2 != null)
              break;
            App app = second.Field1 as App;
            // Once the two-argument shape matches, a second argument that is not a two-argument
            // App throws rather than falling back to the generic form.
            if (app == null)
              throw new Mpl.Run.AppException("pattern match exception");
            ConsCell appFirst = app.Field2 as ConsCell;
            ConsCell appSecond = appFirst != null ? appFirst.Field2 as ConsCell : null;
            if (appSecond == null || appSecond.Field2 != null)
              throw new Mpl.Run.AppException("pattern match exception");
            // The body (first argument) is wrapped in an SLam over the App's first argument, and
            // the App's second argument is wrapped in an App of no_loop_.
            return emitRLApply(rsum_, new ConsCell(new SLam(new ConsCell(appFirst.Field1, null), first.Field1), new ConsCell(new App(no_loop_, new ConsCell(appSecond.Field1, null)), null)));
          }
          case 176:
          {
            if (second == null || second.Field2 != null)
              break;
            object body = first.Field1;
            object at = second.Field1;
            SList set = at as SList;
            if (set != null)
            {
              // An SList whose Field1 is null has no elements and is emitted as the bare body.
              if (set.Field1 == null)
                return emitExpr(RL.singleton, body);
              return emitEvalAtSet(RL.singleton, body, set.Field1, null);
            }
            App app = at as App;
            if (app != null)
            {
              Literal op = app.Field1 as Literal;
              if (op != null)
              {
                switch (((Mpl.Run.Tag)op.Field1).m_tag)
                {
                  case 171:
                    if (app.Field2 == null)
                      return emitExpr(RL.singleton, body);
                    return emitEvalAtSet(RL.singleton, body, app.Field2, null);
                  case 111:
                  case 117:
                  {
                    ConsCell firstArg = app.Field2 as ConsCell;
                    ConsCell secondArg = firstArg != null ? firstArg.Field2 as ConsCell : null;
                    // The two operands are packed into one object[] pair, placed in a single-cell
                    // list for emitEvalAt.
                    if (secondArg != null && secondArg.Field2 == null)
                      return emitEvalAt(RL.singleton, body, new ConsCell(new object[] { firstArg.Field1, secondArg.Field1 }, null));
                    break;
                  }
                }
              }
            }
            // Shapes with no special form take the generic form below.
            break;
          }
        }
      }
      // Head is prepended to args and the whole list is emitted with a single space between
      // elements, then passed to emitParenthesized.
      return emitParenthesized(emitExprsDelimited(RL.singleton, new ConsCell(head, args), " "));
    }
  }
}

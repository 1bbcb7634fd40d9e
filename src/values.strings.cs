/*
 * Compares strings character by character and builds negated forms of numeric tokens and
 * expression trees. Lists here are chains of Mpl.__ne7ac0786668e0ff0f02b62bd cells, with Field1
 * holding an element, Field2 the rest, and null as the empty list. Results use Mpl.True.singleton
 * or another non-null value for true and null for false. negToken uses stringEqual and substr to
 * test for and strip a leading minus sign, and negative calls negToken for numeric literals.
 */
namespace ZalveVik
{
  public partial class values
  {
    /// <summary>
    /// Takes the characters from index begin up to, but not including, index end; the length passed
    /// to Substring is end minus begin, so substr(s, 1, s.Length) drops only the first character.
    /// </summary>
    public static object substr(object text, object begin, object end)
    {
      int start = (int) begin;
      int length = (int) McdRun.values.__n3973e022e93220f9212c18d0(end, begin);
      return ((string) text).Substring(start, length);
    }

    /// <summary>
    /// Walks both lists in step. Two empty lists give true, and a list that ends before the other
    /// gives null. Otherwise the heads are compared with McdRun.values.__nf16474a9900a44186e87098f
    /// before recursing on the tails.
    /// </summary>
    public static object charsEqual(object leftChars, object rightChars)
    {
      if (leftChars == null)
      {
        if (rightChars == null) return Mpl.True.singleton;
        return null;
      }
      Mpl.__ne7ac0786668e0ff0f02b62bd left = (Mpl.__ne7ac0786668e0ff0f02b62bd) leftChars;
      if (rightChars == null) return null;
      Mpl.__ne7ac0786668e0ff0f02b62bd right = (Mpl.__ne7ac0786668e0ff0f02b62bd) rightChars;
      if (McdRun.values.__nf16474a9900a44186e87098f(left.Field1, right.Field1) != null)
        return values.charsEqual(left.Field2, right.Field2);
      return null;
    }

    public static object stringToCharList(object text)
    {
      object length = ((string) text).Length;
      return values.gm(length, text, 0);
    }

    /// <summary>
    /// Builds a list of character codes of text from index position up to length; the recursion
    /// stops once position equals length, so an empty string gives null.
    /// </summary>
    public static object gm(object length, object text, object position)
    {
      int index = (int) position;
      if (McdRun.values.__nf16474a9900a44186e87098f(position, length) != null) return null;
      return new Mpl.__ne7ac0786668e0ff0f02b62bd((int)((string)text)[index], values.gm(length, text, McdRun.values.__na318c24216defe206feeb73e(position, 1)));
    }

    /// <summary>
    /// Strings of unequal length never match, because one character list runs out before the other.
    /// </summary>
    public static object stringEqual(object left, object right)
    {
      return values.charsEqual(values.stringToCharList(left), values.stringToCharList(right));
    }

    /// <summary>
    /// ITok values are passed to McdRun.values.__n3973e022e93220f9212c18d0 with 0. Float and
    /// BigITok hold text, so their sign is flipped in the text: "-2.5" becomes "2.5" and "7"
    /// becomes "-7". Any other token type raises AppException.
    /// </summary>
    public static object negToken(object token)
    {
      ITok intToken = token as ITok;
      if (intToken != null)
      {
        return new ITok(McdRun.values.__n3973e022e93220f9212c18d0(0, intToken.Field1));
      }
      Float floatToken = token as Float;
      if (floatToken != null)
      {
        if (values.stringEqual(values.substr(floatToken.Field1, 0, 1), "-") != null)
          return new Float(values.substr(floatToken.Field1, 1, ((string)floatToken.Field1).Length));
        return new Float(string.Concat("-", floatToken.Field1));
      }
      BigITok bigToken = token as BigITok;
      if (bigToken != null)
      {
        if (values.stringEqual(values.substr(bigToken.Field1, 0, 1), "-") != null)
          return new BigITok(values.substr(bigToken.Field1, 1, ((string)bigToken.Field1).Length));
        return new BigITok(string.Concat("-", bigToken.Field1));
      }
      throw new Mpl.Run.AppException("pattern match exception");
    }

    /// <summary>
    /// Simplifies before wrapping. A numeric literal is negated directly, and a unary minus with
    /// exactly one operand is unwrapped, so negating -x gives x. A product moves the negation into
    /// its first factor. Non-numeric literals and a unary minus with zero or several operands fall
    /// through to the final wrap.
    /// </summary>
    public static object negative(object expr)
    {
      Literal literal = expr as Literal;
      if (literal != null)
      {
        object token = literal.Field1;
        if (token is ITok || token is BigITok || token is Float)
          return new Literal(values.negToken(literal.Field1));
      }
      else
      {
        App app = expr as App;
        if (app != null)
        {
          Literal op = app.Field1 as Literal;
          if (op != null)
          {
            if (op.Field1 is T_UMINUS)
            {
              object operands = app.Field2;
              if (operands != null)
              {
                Mpl.__ne7ac0786668e0ff0f02b62bd args = (Mpl.__ne7ac0786668e0ff0f02b62bd) operands;
                if (args.Field2 == null) return args.Field1;
              }
            }
            else if (op.Field1 is T_MULT)
            {
              object operands = app.Field2;
              // An empty product yields an ITok literal built from
              // McdRun.values.__n3973e022e93220f9212c18d0 applied to 0 and 1.
              if (operands == null)
                return new Literal(new ITok(McdRun.values.__n3973e022e93220f9212c18d0(0, 1)));
              Mpl.__ne7ac0786668e0ff0f02b62bd factors = (Mpl.__ne7ac0786668e0ff0f02b62bd) operands;
              if (factors.Field2 == null) return values.negative(factors.Field1);
              // With two or more factors, only the first is negated. The remaining factors stay
              // together in a new T_MULT application, and both parts are passed to multiply.
              return values.multiply(values.negative(factors.Field1), new App(new Literal(T_MULT.singleton), factors.Field2));
            }
          }
        }
      }
      // Wraps expr as the single operand of a T_UMINUS application.
      return new App(new Literal(T_UMINUS.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd(expr, null));
    }
  }
}

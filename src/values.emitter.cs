/*
 * Builds text output from emitters. An emitter is a callable that takes an EmitterState and
 * returns either null for failure or an EmitterResult holding the next state and a value. eBind
 * sequences an emitter with a continuation that picks the next emitter, and eTwo, eThree, eList,
 * eBracketed, eDelimited and ePrefixed are built on it. Text goes out through eDoWriter, which
 * hands the state's first field to an action, and indentation goes through eDoIndent, which
 * rewrites the state's second field. On top of these, lists, parenthesized forms, quoted strings
 * and XML-style tags are rendered in formats chosen by a format tag, while ks and
 * separateProgramBar classify expressions by tag.
 */
using Mpl;
using Mpl.Run;
using McdRun;

namespace ZalveVik
{
  public partial class values
  {
    public static object ks (object expression)
    {
      // Tags from 1 to MaxExprTag give True at once; any other expression is read as a Literal and
      // judged by the tag of its first field.
      int tag = ((Mpl.Run.Tag) expression).m_tag;
      if (tag >= 1 && tag <= MaxExprTag)
        return Mpl.True.singleton;
      Literal literal = (Literal) expression;
      int literalTag = ((Mpl.Run.Tag) literal.Field1).m_tag;
      // The literal's tag must lie in 0 to MaxTokTag and differ from 219 to give True; otherwise
      // the null return stands for false.
      if (literalTag >= 0 && literalTag <= MaxTokTag && literalTag != 219)
        return Mpl.True.singleton;
      return null;
    }

    public static object separateProgramBar (object expression)
    {
      int tag = ((Mpl.Run.Tag) expression).m_tag;
      // Tag 7 is wrapped in Parens whatever its contents, before the range test below can pass it
      // through.
      if (tag == 7)
        {
          SPiecewise piecewise = (SPiecewise) expression;
          return new Parens (expression);
        }
      // Other tags from 0 to MaxExprTag, except AppTag, come back unchanged; an application goes
      // on to have its head examined.
      if (tag >= 0 && tag <= MaxExprTag && tag != AppTag)
        return expression;
      App application = (App) expression;
      object head = application.Field1;
      int headTag = ((Mpl.Run.Tag) head).m_tag;
      // An application whose head has a tag from 1 to MaxExprTag is left alone; otherwise the head
      // is read as a Literal, and a literal tagged 176 or outside 0 to MaxTokTag leads to the
      // Parens wrapping below.
      if (headTag >= 1 && headTag <= MaxExprTag)
        return expression;
      Literal literal = (Literal) head;
      int literalTag = ((Mpl.Run.Tag) literal.Field1).m_tag;
      if (literalTag >= 0 && literalTag <= MaxTokTag && literalTag != 176)
        return expression;
      return new Parens (expression);
    }

    public static object partition (object size, object list)
    {
      // A null list yields null, which ends the recursion.
      if (list == null)
        return null;
      else
        {
          // split_at returns a two-element array: element 0 becomes the head of the new cons cell,
          // and element 1 is partitioned again with the same size.
          System.Array halves = (System.Array) McdRun.values.split_at (size, list);
          return new Mpl.__ne7ac0786668e0ff0f02b62bd (halves.GetValue (0), partition (size, halves.GetValue (1)));
        }
    }

    public static object eempty (object value)
    {
      return new Fn_clo<object> (values.dc, value, 2);
    }

    public static object kt (object value, object state)
    {
      // The state goes into Field1 unchanged and the value into Field2; ku reads results in
      // exactly this order.
      return new EmitterResult (state, value);
    }

    public static object eBind (object emitter, object continuation)
    {
      // The continuation sits at index 0 and the emitter at index 1, which is the layout ku reads,
      // so both must change together.
      object[] closure = new object[2];
      closure[0] = continuation;
      closure[1] = emitter;
      return new Fn_clo<object[]> (values.dd, closure, 2);
    }

    public static object ku (object[] closure, object state)
    {
      object emitter = closure.GetValue (1);
      object firstResult = ((Function) emitter).Call_1<object,object> (state);
      // A null result means the first emitter failed, and the failure passes straight through
      // without calling the continuation.
      if (firstResult != null)
        {
          EmitterResult result = (EmitterResult) firstResult;
          // The continuation gets the first value (Field2) and must return an emitter, which then
          // runs on the state the first emitter left (Field1), so state threads from left to
          // right.
          object next = ((Function) closure.GetValue (0)).Call_1<object,object> (result.Field2);
          return ((Function) next).Call_1<object,object> (result.Field1);
        }
      else
        return null;
    }

    public static object eBracketed (object open, object body, object close)
    {
      object[] parts = new object[2];
      parts[0] = body;
      parts[1] = close;
      return eBind (open, new Fn_clo<object[]> (values.dg, parts, 2));
    }

    public static object kv (object[] parts, object value)
    {
      // The value bound from the previous step is unused; the body at index 0 runs next, and the
      // close emitter at index 1 is carried on in a new closure.
      object close = parts.GetValue (1);
      return eBind (parts.GetValue (0), new Fn_clo<object> (values.df, close, 2));
    }

    public static object kw (object first, object second)
    {
      return eBind (first, new Fn_clo<object> (values.de, second, 2));
    }

    public static object kx (object value, object ignored)
    {
      return eempty (value);
    }

    public static object eDoWriter (object action)
    {
      return new Fn_clo<object> (values.dh, action, 2);
    }

    public static object ky (object action, object state)
    {
      EmitterState current = (EmitterState) state;
      // The three fields are copied into a new EmitterState, so the result never shares the
      // incoming state object.
      EmitterState copy = new EmitterState (current.Field1, current.Field2, current.Field3);
      // The action gets the state's first field, which kz below treats as a TextWriter, and its
      // return value becomes the emitter's value.
      return new EmitterResult (copy, ((Function) action).Call_1<object,object> (current.Field1));
    }

    public static object emitString (object text)
    {
      // Nothing is written when emitString is called; the text reaches the writer only when the
      // returned emitter is run on a state.
      return eBind (eDoWriter (new Fn_clo<object> (values.di, text, 2)), values.dj);
    }

    public static object kz (object text, object writer)
    {
      return Efi.Symbolics._write ((System.IO.TextWriter) writer, (System.String) text);
    }

    public static object la (object ignored)
    {
      return eempty (null);
    }

    public static object emitSquareBracketed (object format, object body)
    {
      int tag = ((Mpl.Run.Tag) format).m_tag;
      // Format tags 1 to 3 are rejected with a pattern-match exception; only other formats get
      // square brackets.
      if (tag >= 1 && tag <= 3)
        throw new Mpl.Run.AppException ("pattern match exception");
      return eBracketed (emitString ("["), body, emitString ("]"));
    }

    public static object eTwo (object first, object second)
    {
      return eBind (first, new Fn_clo<object> (values.dk, second, 2));
    }

    public static object lb (object value, object ignored)
    {
      return value;
    }

    public static object ePrefixed (object items, object separator)
    {
      {
        if (items != null)
        {
          Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd) items;
          // The separator runs before each item, so items a and b with separator "," emit ",a,b";
          // the same separator emitter is reused for every item.
          return eTwo (eTwo (separator, cell.Field1), ePrefixed (cell.Field2, separator));
        }
        else
          return eempty (null);
      }
    }

    public static object eDelimited (object items, object separator)
    {
      {
        if (items != null)
        {
          Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd) items;
          // Only the first item goes without a separator, so items a, b, c with "," give "a,b,c";
          // an empty list emits nothing.
          return eTwo (cell.Field1, ePrefixed (cell.Field2, separator));
        }
        else
          return eempty (null);
      }
    }

    public static object eDoIndent (object update)
    {
      return new Fn_clo<object> (values.dl, update, 2);
    }

    public static object lc (object update, object state)
    {
      EmitterState current = (EmitterState) state;
      // update maps the current indent (second field) to a new one, which is stored in a fresh
      // state and also returned as the value.
      object indent = ((Function) update).Call_1<object,object> (current.Field2);
      return new EmitterResult (new EmitterState (current.Field1, indent, current.Field3), indent);
    }

    public static object ld (object value)
    {
      return value;
    }

    public static object le (object ignored)
    {
      return eBind (values.eGetIndent, values.dn);
    }

    public static object lf (object width)
    {
      // width must be a boxed Int32; for example, 4 emits four spaces, and a negative count makes
      // the string constructor throw.
      System.Int32 count = (System.Int32) width;
      return emitString (new string (' ', count));
    }

    public static object emitSequence (object format, object items)
    {
      // XML output puts items on separate lines, RL separates them with spaces, tag 3 is rejected,
      // and every other format uses commas.
      switch (((Mpl.Run.Tag) format).m_tag)
      {
        case TagXml:
          return eDelimited (items, values.emitNewline);
        case TagRl:
          return eDelimited (items, emitString (" "));
        case 3:
          throw new Mpl.Run.AppException ("pattern match exception");
      }
      return eDelimited (items, emitString (","));
    }

    public static object emitParenthesized (object body)
    {
      return eBracketed (emitString ("("), body, emitString (")"));
    }

    public static object eThree (object first, object second, object third)
    {
      // Groups as (first then second) then third, so the three run in order.
      return eTwo (eTwo (first, second), third);
    }

    public static object emitWrapped (object name, object body)
    {
      // Produces "(" name " " body ")"; for example, the name list around RL items a b gives
      // "(list a b)".
      return emitParenthesized (eThree (emitString (name), emitString (" "), body));
    }

    public static object emitCloseTag (object tagName)
    {
      // The tag name is captured so that it can be emitted after "</".
      return eBind (emitString ("</"), new Fn_clo<object> (values.ds, tagName, 2));
    }

    public static object lg (object tagName, object ignored)
    {
      return eBind (emitString (tagName), values.dr);
    }

    public static object lh (object ignored)
    {
      return eBind (emitString (">"), values.dq);
    }

    public static object li (object ignored)
    {
      return eempty (null);
    }

    public static object emitQuoted (object body)
    {
      return eBind (emitString ("\""), new Fn_clo<object> (values.dv, body, 2));
    }

    public static object lj (object body, object ignored)
    {
      return eBind (body, values.du);
    }

    public static object lk (object value)
    {
      return eBind (emitString ("\""), new Fn_clo<object> (values.dt, value, 2));
    }

    public static object ll (object value, object ignored)
    {
      return eempty (value);
    }

    public static object emitAttr (object attribute)
    {
      // attribute must be a two-element object array holding the name and then the value; both are
      // copied into a fresh array for the closure.
      object[] pair = (object[]) attribute;
      object[] parts = new object[2];
      parts[0] = pair.GetValue (0);
      parts[1] = pair.GetValue (1);
      return eBind (emitString (" "), new Fn_clo<object[]> (values.dz, parts, 2));
    }

    public static object lm (object[] parts, object ignored)
    {
      object attrValue = parts.GetValue (1);
      // Emits the attribute name, carrying the value on so that it can follow "=".
      return eBind (emitString (parts.GetValue (0)), new Fn_clo<object> (values.dy, attrValue, 2));
    }

    public static object ln (object attrValue, object ignored)
    {
      return eBind (emitString ("="), new Fn_clo<object> (values.dx, attrValue, 2));
    }

    public static object lo (object attrValue, object ignored)
    {
      // The value is emitted inside double quotes, which completes an attribute of the form
      // name="value" after the leading space and "=".
      return eBind (emitQuoted (emitString (attrValue)), values.dw);
    }

    public static object lp (object ignored)
    {
      return eempty (null);
    }

    public static object eList (object emitters)
    {
      {
        if (emitters != null)
        {
          Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd) emitters;
          // The emitters run in list order and the combined emitter's value is that of the empty
          // emitter at the end, null; an empty list emits nothing.
          return eTwo (cell.Field1, eList (cell.Field2));
        }
        else
          return eempty (null);
      }
    }

    public static object emitOpenTag (object tagName, object attributes)
    {
      object[] parts = new object[2];
      parts[0] = tagName;
      parts[1] = attributes;
      // Emits "<" first; name and attributes are captured for the later steps, which write the
      // name, each attribute and then ">".
      return eBind (emitString ("<"), new Fn_clo<object[]> (values.ed, parts, 2));
    }

    public static object lq (object[] parts, object ignored)
    {
      object attributes = parts.GetValue (1);
      return eBind (emitString (parts.GetValue (0)), new Fn_clo<object> (values.ec, attributes, 2));
    }

    public static object lr (object attributes, object ignored)
    {
      // Each attribute becomes an emitter through emitAttr201, and eList runs them in list order.
      return eBind (eList (McdRun.values.map (values.emitAttr201, attributes)), values.eb);
    }

    public static object ls (object ignored)
    {
      return eBind (emitString (">"), values.ea);
    }

    public static object lu (object ignored)
    {
      return eempty (null);
    }

    public static object emitTaggedInl (object tagName, object attributes, object body)
    {
      // The close tag is built from the same name, so the opening and closing names always match.
      return eBracketed (emitOpenTag (tagName, attributes), body, emitCloseTag (tagName));
    }

    public static object lv (object value)
    {
      return McdRun.values.__n3973e022e93220f9212c18d0 (value, 1);
    }

    public static object lw (object value)
    {
      return McdRun.values.__na318c24216defe206feeb73e (value, 1);
    }

    public static object eIndented (object body)
    {
      // The indent rises and a newline is emitted before the body; the indent falls and another
      // newline follows it, so the closing text starts on its own line.
      return eBracketed (eTwo (values.eIndentUp, values.emitNewline), body, eTwo (values.eIndentDown, values.emitNewline));
    }

    public static object emitTagged (object tagName, object attributes, object body)
    {
      // Unlike emitTaggedInl, this places the body on its own indented lines between the tags.
      return emitTaggedInl (tagName, attributes, eIndented (body));
    }

    public static object emitList (object format, object items)
    {
      // XML wraps the newline-separated items in an ml:sequence element with no attributes, RL
      // writes "(list ...)", tag 3 throws, and any other format yields comma-separated items in
      // square brackets.
      switch (((Mpl.Run.Tag) format).m_tag)
      {
        case TagXml:
          return emitTagged ("ml:sequence", null, emitSequence (XML.singleton, items));
        case TagRl:
          return emitWrapped ("list", emitSequence (RL.singleton, items));
        case 3:
          throw new Mpl.Run.AppException ("pattern match exception");
      }
      return emitSquareBracketed (MuPad.singleton, emitSequence (MuPad.singleton, items));
    }
  }
}

/*
 * Builds and emits expression trees. mo folds name/value bindings into nested applications of T_DN
 * to a one-parameter SLam, using mp to bind a generated symbol unless the name is a literal
 * holding an Id. mq groups adjacent equal expressions into counted runs. The emit helpers run an
 * emitter function on a fresh string-backed EmitterState and read back the state or its text.
 */
using Mpl;
using Mpl.Run;
using McdRun;
namespace ZalveVik
{
  public partial class values
  {
    /// <summary>
    /// The accumulated body is wrapped and the tail is processed next, so the first binding ends
    /// innermost. For bindings [x, y], x wraps the body and y then wraps that result.
    /// </summary>
    public static object mo(object body, object bindings)
    {
      if (bindings != null)
      {
        Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)bindings;
        object[] binding = ((object[])cell.Field1);
        object[] args = new object[]{binding[0], binding[1], body};
        object name = binding[0];
        object wrapped;
        int nameTag = ((Mpl.Run.Tag)name).m_tag;
        // Names tagged 1 to 12, and literals whose value tag is 0 to 222 other than 1, go through
        // mp. Only a literal holding an Id keeps the name as the parameter.
        if (nameTag >= 1 && nameTag <= 12)
        {
          wrapped = mp(args, null);
        }
        else
        {
          Literal literal = (Literal)name;
          object value = literal.Field1;
          int valueTag = ((Mpl.Run.Tag)value).m_tag;
          if (valueTag >= 0 && valueTag <= 222 && valueTag != 1)
          {
            wrapped = mp(args, null);
          }
          else
          {
            Id id = (Id)value;
            // The arguments are the lambda, the value passed through iExpr, and the name.
            wrapped = new App(new Literal(T_DN.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd(new SLam(new Mpl.__ne7ac0786668e0ff0f02b62bd(binding[0], null), body), new Mpl.__ne7ac0786668e0ff0f02b62bd(iExpr(binding[1]), new Mpl.__ne7ac0786668e0ff0f02b62bd(binding[0], null))));
          }
        }
        return mo(wrapped, cell.Field2);
      }
      // An empty binding list returns the body unchanged.
      return body;
    }

    public static object mp(object[] binding, object unused)
    {
      // The symbol, made against the body with prefix mc_q, becomes the parameter. The body is
      // first passed through betaReduce with the name and the symbol.
      object symbol = gensymFor(binding[2], "mc_q");
      return new App(new Literal(T_DN.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd(new SLam(new Mpl.__ne7ac0786668e0ff0f02b62bd(symbol, null), betaReduce(binding[0], symbol, binding[2])), new Mpl.__ne7ac0786668e0ff0f02b62bd(iExpr(binding[1]), new Mpl.__ne7ac0786668e0ff0f02b62bd(binding[0], null))));
    }

    /// <summary>
    /// For current a and rest [a, b], the second a joins a's run, b opens a new run with count 1,
    /// and the result lists a's run before b's.
    /// </summary>
    public static object mq(object current, object count, object runs, object rest)
    {
      if (rest != null)
      {
        Mpl.__ne7ac0786668e0ff0f02b62bd cell = (Mpl.__ne7ac0786668e0ff0f02b62bd)rest;
        // A non-null expr_eq result counts as a match. On a mismatch, the finished run is pushed
        // as [expression, count].
        if (expr_eq(current, cell.Field1) != null)
        {
          return mq(current, McdRun.values.__na318c24216defe206feeb73e(count, 1), runs, cell.Field2);
        }
        return mq(cell.Field1, 1, new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] { current, count }, runs), cell.Field2);
      }
      // Runs are pushed newest first, so reverse restores input order.
      return ((Mpl.Run.Function)McdRun.values.reverse).Call_1<object, object>(new Mpl.__ne7ac0786668e0ff0f02b62bd(new object[] { current, count }, runs));
    }

    public static object mr(object[] pair, object unused)
    {
      return new Mpl.__ne7ac0786668e0ff0f02b62bd(emitLam(XML.singleton, new Mpl.__ne7ac0786668e0ff0f02b62bd(pair[0], null), pair[1]), null);
    }

    public static object ms(object value)
    {
      return null;
    }

    public static object mt(object value)
    {
      return value;
    }

    public static object mu(object value)
    {
      object[] pair = (object[])value;
      // Both parts are emitted as one sequence in an ml:localDefine tag, followed by a newline.
      return eTwo(emitTagged("ml:localDefine", null, emitExprSeq(XML.singleton, new Mpl.__ne7ac0786668e0ff0f02b62bd(pair[0], new Mpl.__ne7ac0786668e0ff0f02b62bd(pair[1], null)))), emitNewline);
    }

    public static object mv(object value)
    {
      object[] pair = (object[])value;
      // Both parts use RL mode, separated by a space inside parentheses.
      return emitParenthesized(eThree(emitExpr(RL.singleton, pair[0]), emitString(" "), emitExpr(RL.singleton, pair[1])));
    }

    public static object mw(object value)
    {
      return Mpl.True.singleton;
    }

    public static object mx(object value, object unused)
    {
      return emitRangeAccum0(value);
    }

    public static object emitExpression(object mode, object expr)
    {
      return emitExpr(mode, preemit(mode, expr));
    }

    public static object emit(object emitter, object state)
    {
      return ((Mpl.Run.Function)emitter).Call_1<object, object>(state);
    }

    public static object emitAndGetState(object mode, object emitter)
    {
      // A null result from the emitter means failure and raises an error; otherwise the result's
      // first field is the final state.
      object result = emit(emitter, new EmitterState(Efi.Symbolics._make_string_writer(mode), 0, 0));
      if (result != null)
      {
        EmitterResult emitted = (EmitterResult)result;
        return emitted.Field1;
      }
      return Mpl.Run.AppException.Raise("symbolics: emitter error");
    }

    public static object emitToString(object emitter)
    {
      // Mode 1 is used, and the state's first field is the writer whose text is returned.
      EmitterState state = (EmitterState)emitAndGetState(1, emitter);
      return Efi.Symbolics._get_string((System.IO.TextWriter)state.Field1);
    }

    public static object svectorize(object function, object value)
    {
      int tag = ((Mpl.Run.Tag)value).m_tag;
      // Tags outside 0 to 12, or tag 3, mark an SMat. Its elements are mapped with svectorize232
      // applied to the function, then rewrapped.
      if (tag < 0 || tag > 12 || tag == 3)
      {
        SMat matrix = (SMat)value;
        return new SMat(smap_1(((Mpl.Run.Function)svectorize232).Call_1<object, object>(function), matrix.Field1));
      }
      return ((Mpl.Run.Function)function).Call_1<object, object>(value);
    }

    public static object to_numeric_e(object value)
    {
      object maybe = maybe_to_numeric_with_eval(value);
      // A null result means no numeric form; otherwise the Just is unwrapped.
      if (maybe == null)
      {
        return Mpl.Run.AppException.Raise("must be scalar");
      }
      McdRun.Just just = (McdRun.Just)maybe;
      return just.Field1;
    }
  }
}

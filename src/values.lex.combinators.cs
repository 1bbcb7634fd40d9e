/*
 * Parser and lexer combinators, plus two-way hashtable maps. A lexer takes a LexState (position,
 * length, text) and returns a LexResult (next state, value), or null when it fails. lBind, lAlt
 * and lexZeroOrMore combine lexers, and lexFromString starts one at position 0. Parser steps are
 * chained through pBind with closures that capture object arrays read back by index, so the order
 * each array is filled must match its reader. make_map fills a forward and a reverse Hashtable
 * from a list of pairs.
 */
using System.Collections;


namespace ZalveVik {
 public partial class values {

/// <summary>
/// Wraps expr in a T_NOT application by default. A literal expr is wrapped directly; any other expr
/// is wrapped in Parens first. Only an App whose head is a Literal can be rewritten instead.
/// </summary>
public static object hk (object expr) {
   switch(((Mpl.Run.Tag)expr).m_tag) {
   case LiteralTag:
    // Operand lists here are cells linked through Field2 and ended by null, so this builds a
    // one-element list holding expr.
    return new App(new Literal(T_NOT.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd (expr, null));
   case AppTag: {
    App app = (App)expr;
    if (((Mpl.Run.Tag)app.Field1).m_tag == LiteralTag) {
     Literal head = (Literal)app.Field1;
     object negated = null;
     // Tags 109 to 120 each pick a replacement head literal. Tag 124 handles the one-operand case
     // itself. Any other tag leaves negated null, so control falls through to the Parens wrapping.
     switch(((Mpl.Run.Tag)head.Field1).m_tag) {
     case 109: negated = T_GTEQ.singleton; break;
     case 110: negated = T_LTEQ.singleton; break;
     case 111: negated = T_NEQ.singleton; break;
     case 112: negated = T_GT.singleton; break;
     case 113: negated = T_LT.singleton; break;
     case 114: negated = T_EQ.singleton; break;
     case 115: negated = T_MC_GTEQ.singleton; break;
     case 116: negated = T_MC_LTEQ.singleton; break;
     case 117: negated = T_MC_NEQ.singleton; break;
     case 118: negated = T_MC_GT.singleton; break;
     case 119: negated = T_MC_LT.singleton; break;
     case 120: negated = T_MC_EQ.singleton; break;
     case 124: {
      object operands = app.Field2;
      if (operands!=null) {
       Mpl.__ne7ac0786668e0ff0f02b62bd operand = (Mpl.__ne7ac0786668e0ff0f02b62bd)operands;
       // The rewrite applies only when there is exactly one operand: T_NOT is applied to hj of
       // that operand. Zero or several operands fall through to the default wrapping.
       if (operand.Field2 == null)
        return new App(new Literal(T_NOT.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd (hj (operand.Field1), null));
      }
     } break;
     }
     // A replacement is used only with exactly two operands. For example, tag 109 with operands
     // (a, b) becomes T_GTEQ applied to (a, b). One operand, or three or more, falls through.
     if (negated!=null && app.Field2 != null) {
      Mpl.__ne7ac0786668e0ff0f02b62bd first = (Mpl.__ne7ac0786668e0ff0f02b62bd)app.Field2;
      if (first.Field2 != null) {
       Mpl.__ne7ac0786668e0ff0f02b62bd second = (Mpl.__ne7ac0786668e0ff0f02b62bd)first.Field2;
       if (second.Field2 == null)
        return new App(new Literal(negated), new Mpl.__ne7ac0786668e0ff0f02b62bd (first.Field1, new Mpl.__ne7ac0786668e0ff0f02b62bd(second.Field1, null)));
      }
     }
    }
   } break;
   }// switch
    // Parens keeps the whole expression grouped under T_NOT.
    return new App(new Literal(T_NOT.singleton), new Mpl.__ne7ac0786668e0ff0f02b62bd (new Parens(expr), null));
}// hk

public static object hl (object expr) {
    // Converts expr with hj and wraps the result with pempty.
    return pempty(hj (expr));
}// hl

public static object hm (object parser, object token) {
    // Passes T_COMMA as the third argument to parse_seq, and binds the result to a closure that
    // captures the parser.
    return pBind(parse_seq(parser, null, T_COMMA.singleton), new Mpl.Run.Fn_clo<object>(ah, parser, 2));
}// hm

public static object hn (object parser, object expr) {
   // Tag 0 and tags 2 to 12 raise the exception. Every other tag reaches the Seq cast, which
   // throws if expr is not a Seq.
   switch(((Mpl.Run.Tag)expr).m_tag) {
   case 0:
   case 2:
   case 3:
   case 4:
   case 5:
   case 6:
   case 7:
   case 8:
   case 9:
   case 10:
   case 11:
   case 12:
    throw new Mpl.Run.AppException ("pattern match exception");
   }// switch
    Seq seq = (Seq)expr;
    // The closure body reads this array by index: parser at 0, the Seq's Field1 at 1.
    object[] captured = new object[] { parser, seq.Field1 };
    return pBind(pMatchTok(T_RPAREN.singleton), new Mpl.Run.Fn_clo<object[]>(ag, captured, 2));
}// hn

public static object ho (object[] env, object token) {
    // A fresh copy of the environment is captured, so the closure does not share the caller's
    // array.
    object[] captured = new object[] { env[0], env[1] };
    object parser = env[0];
    // Inside pUntil, each round first tries to match Id("begin") and otherwise tries Id("name").
    return pUntil (pAlt(pBind(pMatchTok(new Id("begin")), new Mpl.Run.Fn_clo<object[]>(ae, captured, 2)), pBind(pMatchTok(new Id("name")), new Mpl.Run.Fn_clo<object>(af, parser, 2))));
}// ho

public static object hp (object[] env, object token) {
    return parse_proc_body (env[0], env[1]);
}// hp

public static object hq (object parser, object token) {
    return pBind (getToken, new Mpl.Run.Fn_clo<object>(ad, parser, 2));
}// hq

public static object hr (object parser, object token) {
    // Fails at once whenever anonymous_procname_tok returns non-null.
    if ((anonymous_procname_tok(parser, token) != null)) return pFail;
    return pBind (parse_past_proc_body(parser, token), new Mpl.Run.Fn_clo<object>(ac, token, 2));
}// hr

public static object hs (object value, object token) {
    return pempty(new Literal (value));
}// hs

public static object ht (object first, object second) {
    // The two values are stored in reverse order, second at index 0 and first at 1; any reader
    // must index them that way.
    object[] captured = new object[] { second, first };
    return pBind(pMatchTok(new Id("end_proc")), new Mpl.Run.Fn_clo<object[]>(aj, captured, 2));
}// ht

public static object hu (object[] env, object token) {
    // Reads env[1] as the first SLam argument and env[0] as the second, which is the reverse of
    // the array's fill order.
    return pempty(new SLam (env[1], env[0]));
}// hu

public static object hv (object first, object second) {
    // Same reversed capture as in ht.
    object[] captured = new object[] { second, first };
    return pBind(pMatchTok(T_COMMA.singleton), new Mpl.Run.Fn_clo<object[]>(am, captured, 2));
}// hv

public static object hw (object[] env, object token) {
    object captured = env[0];
    // The binding power passed to parse is lbp of the T_LBRACKET match, combined with 1 through
    // the helper.
    return pBind (parse(env[1], McdRun.values.__na318c24216defe206feeb73e(lbp(env[1], match(env[1], T_LBRACKET.singleton)), 1)), new Mpl.Run.Fn_clo<object>(al, captured, 2));
}// hw

public static object hx (object first, object second) {
    return pempty(new object[] {first, second});
}// hx

public static object parseWith (object parser, object input) {
    // A null result means the parser failed.
    object result = ((Mpl.Run.Function)parser).Call_1<object, object>(input);
    if (result!=null) {
    ParseResult parsed = (ParseResult)result;
    object rest = parsed.Field1;
    // Only a ParseResult whose Field1 is null is accepted. A non-null Field1, like a failed parse,
    // ends in the bad_syntax raise below.
    if (rest==null) {
    return parsed.Field2;
  }
 }
 return Mpl.Run.AppException.Raise("bad_syntax");
}// parseWith

public static object lexWith (object lexer, object state) {
    return ((Mpl.Run.Function)lexer).Call_1<object, object>(state);
}// lexWith

public static object lexFromString (object lexer, object text) {
    // Starts at position 0, with the string length as the bound. For example, "ab" gives
    // LexState(0, 2, "ab").
    return lexWith (lexer, new LexState(0, ((string)text).Length, text));
}// lexFromString

public static object is_white (object context, object ch) {
   // Returns True if the helper reports a match against any of the four codes 9, 10, 13 or 32, and
   // returns null otherwise.
   if((McdRun.values.__nf16474a9900a44186e87098f(ch, 9) != null)) return Mpl.True.singleton;
   if((McdRun.values.__nf16474a9900a44186e87098f(ch, 10) != null)) return Mpl.True.singleton;
   if((McdRun.values.__nf16474a9900a44186e87098f(ch, 13) != null)) return Mpl.True.singleton;
   if((McdRun.values.__nf16474a9900a44186e87098f(ch, 32) != null)) return Mpl.True.singleton;
return null;}// is_white

public static object hy (object state) {
    LexState lexState = (LexState)state;
   // When the helper reports on the position and length, this fails with null and consumes
   // nothing.
   if((McdRun.values.__n92a00d7d91da9f0f06c3f218(lexState.Field1, lexState.Field2) != null)) return null;
    int position = (int)lexState.Field1;
    // The new state moves Field1 forward through the helper with 1 and keeps the length and text.
    // The value is the character code at the old position.
    return new LexResult (new LexState (McdRun.values.__na318c24216defe206feeb73e(lexState.Field1, 1), lexState.Field2, lexState.Field3), (int)((string)lexState.Field3)[position]);
}// hy

public static object lDoState (object function) {
    return new Mpl.Run.Fn_clo<object>(ap, function, 2);
}// lDoState

public static object hz (object function, object state) {
    LexState lexState = (LexState)state;
    // Calls function on the three state fields and returns the unchanged state, so no input is
    // consumed.
    return new LexResult (state, ((Mpl.Run.Function)function).Call_3<object, object, object, object>(lexState.Field1, lexState.Field2, lexState.Field3));
}// hz

public static object ia (object value, object position, object text) {
    return value;
}// ia

public static object ic (object state) {
    return null;
}// ic

public static object lBind (object lexer, object next) {
    // Stored as next at index 0 and lexer at 1.
    object[] env = new object[] { next, lexer };
    return new Mpl.Run.Fn_clo<object[]>(at, env, 2);
}// lBind

public static object id (object[] env, object state) {
    object lexer = env[1];
    // Null from the first lexer makes the whole sequence null.
    object result = ((Mpl.Run.Function)lexer).Call_1<object, object>(state);
   if(result!=null) {
    LexResult lexed = (LexResult)result;
    object next = env[0];
    // The first lexer's value chooses the next lexer, which then runs on the state the first lexer
    // left behind.
    object continuation = ((Mpl.Run.Function)next).Call_1<object, object>(lexed.Field2);
    return ((Mpl.Run.Function)continuation).Call_1<object, object>(lexed.Field1);
   }
return null;}// id

public static object lexIf (object predicate) {
    return lBind (lexAnyChar, new Mpl.Run.Fn_clo<object>(au, predicate, 2));
}// lexIf

public static object ie (object predicate, object ch) {
    // A character the predicate rejects turns into lFail; an accepted one continues with getPos.
    if (((Mpl.Run.Function)predicate).Call_1<object, object>(ch)!=null)
        return getPos;
    else
        return lFail;
}// ie

public static object lAlt (object first, object second) {
    object[] env = new object[] { second, first };
    return new Mpl.Run.Fn_clo<object[]>(av, env, 2);
}// lAlt

public static object ig (object[] env, object state) {
    object first = env[1];
    object result = ((Mpl.Run.Function)first).Call_1<object, object>(state);
    // The second lexer gets the original state, so any progress from the failed first attempt is
    // dropped.
    if (result==null) {
     object second = env[0];
    return ((Mpl.Run.Function)second).Call_1<object, object>(state);
}
    else
        return result;
}// ig

public static object lexZeroOrMore (object lexer) {
    // Tries one match followed by a closure over the same lexer. If that fails, getPos is used, so
    // zero matches still succeed.
    return lAlt (lBind (lexer, new Mpl.Run.Fn_clo<object>(aw, lexer, 2)), getPos);
}// lexZeroOrMore

public static object ih (object lexer, object value) {
    return lexZeroOrMore(lexer);
}// ih

public static object lIgnoreFirst (object first, object second) {
    // first runs before second; the closure over second decides what value is kept.
    return lBind (first, new Mpl.Run.Fn_clo<object>(ax, second, 2));
}// lIgnoreFirst

public static object ii (object value, object ignored) {
    return value;
}// ii

public static object skipWhite (object context, object lexer) {
    // Skips zero or more characters accepted by is_white98 for this context, then runs lexer.
    return lIgnoreFirst (lexZeroOrMore (lexIf (((Mpl.Run.Function)is_white98).Call_1<object, object>(context))), lexer);
}// skipWhite

public static object is_char (object expected, object ch) {
    return McdRun.values.__nf16474a9900a44186e87098f (ch, expected);
}// is_char

public static object lexChar (object expected) {
    return lexIf (((Mpl.Run.Function)is_char99).Call_1<object, object>(expected));
}// lexChar

public static object lempty (object value) {
    return new Mpl.Run.Fn_clo<object>(ay, value, 2);
}// lempty

public static object ij (object value, object state) {
    // Succeeds without consuming input, returning the state unchanged.
    return new LexResult (state, value);
}// ij

public static object hlookup (object table, object key) {
    // The Hashtable indexer returns null for a missing key.
    object value = ((Hashtable)table)[key];
   if((McdRun.values.is_null(value) != null))
    return null;
    return new McdRun.Just (value);
}// hlookup

public static object blookup (object map, object key) {
    Map bijection = (Map)map;
    // Looks up only the forward table, Field1.
    return hlookup (bijection.Field1, key);
}// blookup

public static object safe_add (object table, object key, object value) {
    ((Hashtable)table)[key] = value;
    return table;
}// safe_add

public static object add_with_check (object table, object key, object value, object allowDuplicates) {
    // A key not yet present is added. A repeated key raises "duplicate hash key" when
    // allowDuplicates is null; otherwise the first value stays.
    if ((hlookup(table, key) == null))
        return safe_add (table, key, value);
    else
        if ((allowDuplicates == null)) return Mpl.Run.AppException.Raise("duplicate hash key");
return table;
}// add_with_check

public static object add_entries (object entries, object allowDuplicates, object map) {
    if (entries!=null) {
     {
    Mpl.__ne7ac0786668e0ff0f02b62bd node = (Mpl.__ne7ac0786668e0ff0f02b62bd)entries;
    // Each entry is a two-element array. Field1 maps pair[0] to pair[1] and Field2 maps pair[1]
    // back to pair[0].
    object[] pair = (object[])node.Field1;
    Map bijection = (Map)map;
    add_with_check (bijection.Field1, pair[0], pair[1], allowDuplicates);
    add_with_check (bijection.Field2, pair[1], pair[0], allowDuplicates);
    // Recurses down the list and returns map once the list ends in null.
    return add_entries (node.Field2, allowDuplicates, map);
}}
    else
        return map;
}// add_entries

public static object make_map (object entries, object allowDuplicates) {
    int size = (int)McdRun.values.length (entries);
    // Any non-null flag is turned into DAllow.singleton.
    object allow = (allowDuplicates == null) ? null : ((object)DAllow.singleton);
    // Both tables are created with the entry count as their initial capacity.
    return add_entries (entries, allow, new Map(new Hashtable(size), new Hashtable(size)));
}// make_map

public static object make_bijective_map (object entries) {
    // Passing null makes a repeated key on either side raise.
    return make_map (entries, null);
}// make_bijective_map
} // class values
}// ZalveVik

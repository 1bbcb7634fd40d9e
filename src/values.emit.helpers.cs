/*
 * Builds operator trees for set exclusion and ranges, tests literals and tokens against fixed
 * kinds, picks output per format (MuPad or XML) and emits text through eBind chains. The tests
 * return Mpl.True.singleton for yes and null for no. emitEmptyTag starts a chain of continuations,
 * and ma, mb, mc and md are step bodies in that style.
 */
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;

namespace ZalveVik
{
public partial class values
{
	public static object build_setMinus( object element, object condition, object set ){
App setApp = set as App;
Literal head = setApp == null ? null : setApp.Field1 as Literal;
// A literal set is unrolled into one inequality per member, and any other set gets a single not-in
// test. Example: element e, condition c and set {a, b} give And(c, And(e≠a, e≠b)), because the
// empty tail returns the inequality passed in as its condition.
if ( head != null && head.Field1 is T_SET )
{
	object members = setApp.Field2;
	if ( members == null )
		return condition;
	Cons first = (Cons)members;
	return new App( new Literal( T_AND.singleton ), new Cons( condition, new Cons(
        build_setMinus(element,
            new App(new Literal(T_MC_NEQ.singleton), new Cons(element, new Cons(first.Field1, null))),
            new App(new Literal(T_SET.singleton), first.Field2)),
        null)) );
}
return new App( new Literal( T_AND.singleton ), new Cons( condition, new Cons(
    new App(new Literal(T_NOT.singleton), new Cons(
        new App(new Literal(T_IN.singleton), new Cons(element, new Cons(set, null))),
        null)),
    null)) );
			}

	public static object build_rangePart( object lower, object upper ){
SList lowerList = lower as SList;
// A one-element list bound is unwrapped and the test becomes strict. The lower bound is checked
// first, so when both bounds are such lists only the lower is unwrapped. Example: [x] with 5 gives
// x < 5, while a with b gives a <= b.
if ( lowerList != null && lowerList.Field1 != null )
{
	Cons only = (Cons)lowerList.Field1;
	if ( only.Field2 == null )
		return new App( new Literal( T_MC_LT.singleton ), new Cons( only.Field1, new Cons(upper, null)) );
}
SList upperList = upper as SList;
if ( upperList != null && upperList.Field1 != null )
{
	Cons only = (Cons)upperList.Field1;
	if ( only.Field2 == null )
		return new App( new Literal( T_MC_LT.singleton ), new Cons( lower, new Cons(only.Field1, null)) );
}
return new App( new Literal( T_MC_LTEQ.singleton ), new Cons( lower, new Cons(upper, null)) );
			}

	public static object isBasicSet( object expr ){
Literal literal = expr as Literal;
if ( literal != null &&
	( literal.Field1 is T_THE_REALS || literal.Field1 is T_THE_INTEGERS ||
	  literal.Field1 is T_THE_COMPLEXES || literal.Field1 is T_THE_RATIONALS ) )
	return Mpl.True.singleton;
return null;
			}

	public static object eEndProc( object format ){
// Every format other than MuPad raises a pattern match exception.
if ( format is MuPad )
	return emitString( "end_proc" );
throw new Mpl.Run.AppException( "pattern match exception" );
			}

	public static object iExpr( object token ){
return new Literal( new ITok( token ) );
			}

	public static object stripParens( object expr ){
Parens parens = expr as Parens;
return parens != null ? parens.Field1 : expr;
			}

	public static object is_log_op( object format, object token ){
// Twelve tokens are recognised, all logical, comparison or membership operators, and only under
// the XML format.
if ( format is XML &&
	( token is T_AND || token is T_OR || token is T_NOT || token is T_XOR ||
	  token is T_MC_EQ || token is T_MC_NEQ || token is T_MC_LT || token is T_MC_LTEQ ||
	  token is T_MC_GT || token is T_MC_GTEQ || token is T_IN || token is T_NOTIN ) )
	return Mpl.True.singleton;
return null;
			}

	public static object to_mupad( object expr ){
return find_first( expr, mlookup212, new Cons( mupad_nonfuncmap, null) );
			}

	public static object to_format( object format, object expr ){
return format is MuPad ? to_mupad( expr ) : expr;
			}

	public static object unicodeIffy( object name ){
// Any non-null useUnicodeIdentifiers sends the name through from_target.
if ( useUnicodeIdentifiers != null )
	return ((Mpl.Run.Function)from_target).Call_1<object, object>( name );
return name;
			}

	public static object emitAsId( object format, object name ){
if ( format is XML )
	return emitTaggedInl( "ml:id", null, emitString( name ) );
return emitString( name );
			}

	public static object emitEmptyTag( object tag, object attributes ){
// The two-slot array lets the step after "<" reach both the tag and the attributes.
object[] env = new object[]{ tag, attributes };
return eBind( emitString( "<" ), new Mpl.Run.Fn_clo<object[]>( em, env, 2 ) );
			}

	public static object ma( object[] env, object unused ){
object attributes = env[1];
return eBind( emitString( env[0] ), new Mpl.Run.Fn_clo<object>( el, attributes, 2 ) );
			}

	public static object mb( object attributes, object unused ){
// Each attribute is emitted by emitAttr201, and eList joins the results before the chain goes on.
return eBind( eList( McdRun.values.map( emitAttr201, attributes ) ), ek );
			}

	public static object mc( object unused ){
return eBind( emitString( "/>" ), ej );
			}

	public static object md( object unused ){
return eempty( null );
			}

	public static object blookupInv( object map, object key ){
// The key is looked up in the map's second field, and an argument that is not a Map fails the
// cast.
return
hlookup( ( ((Map)map).Field2  ), key );
			}
}
}

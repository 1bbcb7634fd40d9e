/*
 * Builds symbolic expression nodes, converts text between notations, and wraps numeric, plotting
 * and logic operations. Text is parsed into expression trees, which emitExpression renders using a
 * format object such as one returned by findFormat. checkRoundtrip, checkOutput and checkParser
 * compare rendered or parsed text with what is expected; they return null on a match and call
 * AppException.Raise otherwise. Parser and lexer combinators are built from pBind, pAlt, lBind and
 * lAlt together with small continuation methods. Each coordinate conversion first normalises its
 * arguments through vxyz, which takes either one three-element vector or three scalars.
 */
using System;
using Mpl.Run;
using Mcd;
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;
using Tags = McdRun.values;
using P = Mpl.Run.Primitive;
namespace ZalveVik {
public partial class values {
	/// <summary>
	/// Accepts only a list of two or three elements and reuses that list as the App arguments. For
	/// example, (a b) gives a T_RANGE2 node and (a b c) gives a T_RANGE3 node. An empty list, one
	/// element, or four or more elements all reach the "illegal range" raise.
	/// </summary>
	public static Object make_sym_range(Object args){
	  if (args != null) {
	    Cons first = (Cons)args;
	    Object rest = first.Field2;
	    if (rest != null) {
	      Cons second = (Cons)rest;
	      Object tail = second.Field2;
	      if (tail == null)
	        return new App(new Literal(T_RANGE2.singleton), args);
	      Cons third = (Cons)tail;
	      if (third.Field2 == null)
	        return new App(new Literal(T_RANGE3.singleton), args);
	    }
	  }
	  return AppException.Raise("illegal range");
	}
	/// <summary>
	/// Packs the three operands into a list so that make_sym_range chooses the three-argument range
	/// form.
	/// </summary>
	public static Object sym_op_range3(Object from, Object next, Object to){
	  return make_sym_range(new Cons(from, new Cons(next, new Cons(to, null))));
	}
	public static Object sym_op_range2(Object from, Object to){
	  return make_sym_range(new Cons(from, new Cons(to, null)));
	}
	/// <summary>
	/// Builds the product of value and the imaginary-unit literal as an App of T_MULT, without
	/// evaluating anything.
	/// </summary>
	public static Object make_imag(Object value){
	  return new App(new Literal(T_MULT.singleton), new Cons(value, new Cons(new Literal(TImagUnit.singleton), null)));
	}
	public static Object parseMathcadString(Object text){
	  return parseAnyString(Mathcad.singleton, text);
	}
	/// <summary>
	/// Gives the same result as parseMathcadString, because numbers and general text go through the
	/// same parser.
	/// </summary>
	public static Object parseMathcadNumber(Object text){
	  return parseMathcadString(text);
	}
	public static Object symbolic_as_bool(Object expr){
	  return symbolic_to_bool(expr);
	}
	public static Object make_sym_string(Object text){
	  // The cast requires text to be a String. The escaped text becomes an STok token wrapped in a
	  // Literal.
	  return new Literal(new STok(Efi.Symbolics._mupad_escape((String)text)));
	}
	/// <summary>
	/// Names are compared through stringEqual in a fixed order. Any name other than the four listed
	/// throws an AppException.
	/// </summary>
	public static Object findFormat(Object name){
	  if (stringEqual(name, "Mathcad") != null)
	    return Mathcad.singleton;
	  if (stringEqual(name, "MuPad") != null)
	    return MuPad.singleton;
	  if (stringEqual(name, "RL") != null)
	    return RL.singleton;
	  if (stringEqual(name, "XML") != null)
	    return XML.singleton;
	  throw new AppException("pattern match exception");
	}
	public static Object mcshowOutput(Object format, Object text){
	  Object output;
	  try {
	    output = emitToString(emitExpression(format, parseMathcadString(text)));
	  }
	  catch (Exception) {
	    // A failure while parsing or emitting becomes an AppException.Raise whose message carries
	    // the original text.
	    output = AppException.Raise((String)strcat_l(new Cons("error trying to show ", new Cons(text, null))));
	  }
	  return output;
	}
	public static Object showOutput(Object format, Object text){
	  Object output;
	  try {
	    output = emitToString(emitExpression(format, parseMuPadString(text)));
	  }
	  catch (Exception) {
	    output = AppException.Raise((String)strcat_l(new Cons("error trying to show ", new Cons(text, null))));
	  }
	  return output;
	}
	public static Object check(Object name, Object unused){
	  return strcat_l(new Cons(name, new Cons(": passed.", null)));
	}
	/// <summary>
	/// Text is parsed with parseMuPadString and emitted again in the given format. The check passes
	/// only when the output string equals the input text.
	/// </summary>
	public static Object checkRoundtrip(Object format, Object text){
	  Object output;
	  try {
	    output = emitToString(emitExpression(format, parseMuPadString(text)));
	  }
	  catch (Exception) {
	    output = AppException.Raise((String)strcat_l(new Cons("error trying to roundtrip ", new Cons(text, null))));
	  }
	  // A non-null result from Tags.ib here means the roundtrip matched, so the method returns
	  // null to signal success.
	  if (Tags.ib(text.Equals(output) ? 1 : 0) != null)
	    return null;
	  return AppException.Raise((String)strcat_l(new Cons("roundtrip error: ", new Cons(text, new Cons(" roundtripped to ", new Cons(output, null))))));
	}
	/// <summary>
	/// The expression is emitted in the given format and compared with expected using Equals. The
	/// method returns null on a match and raises with both strings otherwise.
	/// </summary>
	public static Object checkOutput(Object format, Object expr, Object expected){
	  Object output;
	  try {
	    output = emitToString(emitExpression(format, expr));
	  }
	  catch (Exception) {
	    output = AppException.Raise((String)strcat_l(new Cons("error emitting ", new Cons(expr.ToString(), new Cons("; expected ", new Cons(expected, null))))));
	  }
	  if (Tags.ib(output.Equals(expected) ? 1 : 0) != null)
	    return null;
	  return AppException.Raise((String)strcat_l(new Cons("output error: expected ", new Cons(expected, new Cons(", got ", new Cons(output, null))))));
	}
	public static Object count(Object emitted){
	  // The emitted form is run through emitAndGetState starting at 0, and Field3 of the resulting
	  // state is returned as the count.
	  EmitterState state = (EmitterState)emitAndGetState(0, emitted);
	  return state.Field3;
	}
	public static Object exprSize(Object expr){
	  // The size is measured on the XML rendering of the expression, so it depends on that
	  // emitter.
	  return count(emitExpression(XML.singleton, expr));
	}
	public static Object emitToRL(Object expr){
	  return emitToString(emitExpression(RL.singleton, expr));
	}
	public static Object emitToXML(Object expr){
	  return emitToString(emitExpression(XML.singleton, expr));
	}
	/// <summary>
	/// Nodes with tags 1 to 12 are returned unchanged. Any other node is treated as a Literal, and
	/// its token is rebuilt through omaptok with fn.
	/// </summary>
	public static Object omap(Object fn, Object expr){
	  int tag = ((Tag)expr).m_tag;
	  if (tag >= 1 && tag <= 12)
	    return expr;
	  Literal literal = (Literal)expr;
	  return new Literal(omaptok(fn, literal.Field1));
	}
	public static Object emitRangeAccumError(Object lambda, Object expr){
	  return new Cons(emitXMLLam(lambda), new Cons(emitExpr(XML.singleton, expr), null));
	}
	/// <summary>
	/// Only validates the argument and returns it unchanged. It throws unless the argument carries
	/// tag 4 (or a tag outside 0–12), is an App whose head is a Literal, and that Literal's token
	/// carries tag 16 (or a tag outside 0–222).
	/// </summary>
	public static Object simplifyRangearg(Object arg){
	  int argTag = ((Tag)arg).m_tag;
	  if (argTag >= 0 && argTag <= 12 && argTag != 4)
	    throw new AppException("pattern match exception");
	  App app = (App)arg;
	  Object head = app.Field1;
	  int headTag = ((Tag)head).m_tag;
	  if (headTag >= 1 && headTag <= 12)
	    throw new AppException("pattern match exception");
	  Literal literal = (Literal)head;
	  int tokenTag = ((Tag)literal.Field1).m_tag;
	  if (tokenTag >= 0 && tokenTag <= 222 && tokenTag != 16)
	    throw new AppException("pattern match exception");
	  return arg;
	}
	/// <summary>
	/// Returns fn unchanged.
	/// </summary>
	public static Object assureLambda(Object fn, Object unused){
	  return fn;
	}
	/// <summary>
	/// Both sides are compared through ToString, so expectedExpr may be any object whose string
	/// form matches the printed parse.
	/// </summary>
	public static Object checkParser(Object text, Object expectedExpr){
	  Object expected = expectedExpr.ToString();
	  Object parsed;
	  try {
	    parsed = parseMuPadString(text);
	  }
	  catch (Exception) {
	    parsed = AppException.Raise((String)strcat_l(new Cons("error parsing ", new Cons(text, new Cons("; expected ", new Cons(expected, null))))));
	  }
	  Object actual = parsed.ToString();
	  if (Tags.ib(expected.Equals(actual) ? 1 : 0) != null)
	    return null;
	  return AppException.Raise((String)strcat_l(new Cons("parse error parsing ", new Cons(text, new Cons("; expected: ", new Cons(expected, new Cons("; got: ", new Cons(actual, null))))))));
	}
	public static Object successor(Object expr){
	  return @add(expr, new Literal(new ITok(1)));
	}
	/// <summary>
	/// Operands are parsed at the right binding power of op and separated by separator. The op
	/// token itself must match. The result is built by applying anonymous64 to a Literal of op.
	/// </summary>
	public static Object parse_nary(Object grammar, Object separator, Object op){
	  return pbuild(pDelimited(parse(grammar, rbp(grammar, op)), separator, pMatchTok(op)), ((Function)anonymous64).Call_1<Object, Object>(new Literal(op)));
	}
	public static Object pOneOrMore(Object parser){
	  return pBind(parser, new Fn_clo<Object>(et, parser, 2));
	}
	public static Object nb(Object parser, Object first){
	  return pBind(pZeroOrMore(parser), new Fn_clo<Object>(es, first, 2));
	}
	public static Object nc(Object first, Object rest){
	  return pempty(new Cons(first, rest));
	}
	public static Object pMaybe(Object parser){
	  // The first alternative binds parser to eu. The second is pempty(null).
	  return pAlt(pBind(parser, eu), pempty(null));
	}
	public static Object nd(Object value){
	  return pempty(new McdRun.Just(value));
	}
	public static Object pMatchIfNot(Object predicate){
	  return pBind(getToken, new Fn_clo<Object>(ev, predicate, 2));
	}
	/// <summary>
	/// Yields pempty(token) when Tags.@not of the predicate result is non-null, and pFail
	/// otherwise.
	/// </summary>
	public static Object ne(Object predicate, Object token){
	  if (Tags.@not(((Function)predicate).Call_1<Object, Object>(token)) != null)
	    return pempty(token);
	  return pFail;
	}
	public static Object pMatchNotTok(Object token){
	  // The predicate handed to pMatchIfNot is tok_eq47 applied to token.
	  return pMatchIfNot(((Function)tok_eq47).Call_1<Object, Object>(token));
	}
	/// <summary>
	/// Scans the matrix in row-major order and stops at the first element for which predicate
	/// returns non-null. For a 2×3 matrix the visits run (0,0), (0,1), (0,2), then (1,0), and so
	/// on. A matrix with zero rows returns null immediately. A matrix with zero columns steps
	/// through every row without calling predicate and then returns null.
	/// </summary>
	public static Object anyMatrixElemTrue(Object predicate, Object value){
	  Object matrix = Tags.as_matrix(value);
	  int cols = (int)Tags.cols(matrix);
	  int rows = (int)Tags.rows(matrix);
	  int row = 0;
	  int col = 0;
	  for (;;) {
	    if (Tags.ib(row == rows ? 1 : 0) != null)
	      return null;
	    // When col reaches cols, the scan moves to the start of the next row instead of reading
	    // past the row's end.
	    if (Tags.ib(col == cols ? 1 : 0) != null) {
	      row++;
	      col = 0;
	      continue;
	    }
	    if (((Function)predicate).Call_1<Object, Object>(((Mcd.MatVal)matrix).mcd_get_2((uint)row, (uint)col)) != null)
	      return Mpl.True.singleton;
	    col++;
	  }
	}
	/// <summary>
	/// Walks the list recursively and returns True.singleton at the first element accepted by
	/// predicate. An empty list, or a list with no accepted element, returns null.
	/// </summary>
	public static Object anyTrue(Object predicate, Object list){
	  if (list != null) {
	    Cons cell = (Cons)list;
	    if (((Function)predicate).Call_1<Object, Object>(cell.Field1) != null)
	      return Mpl.True.singleton;
	    return anyTrue(predicate, cell.Field2);
	  }
	  return null;
	}
	/// <summary>
	/// Linear search using stringEqual. Returns True.singleton on the first hit and null for an
	/// empty list or no match.
	/// </summary>
	public static Object containsString(Object text, Object list){
	  if (list == null)
	    return null;
	  Cons cell = (Cons)list;
	  if (stringEqual(text, cell.Field1) != null)
	    return Mpl.True.singleton;
	  return containsString(text, cell.Field2);
	}
	public static Object lexMaybe(Object lexer){
	  return lAlt(lBind(lexer, ew), lempty(null));
	}
	public static Object nf(Object value){
	  return lempty(null);
	}
	public static Object lexOne(Object lexer){
	  return lBind(lexer, ex);
	}
	public static Object ng(Object value){
	  return getPos;
	}
	public static Object lMaybe(Object lexer){
	  return lAlt(lBind(lexer, ey), lempty(null));
	}
	public static Object nh(Object value){
	  return lempty(new McdRun.Just(value));
	}
	/// <summary>
	/// When lexed is null, the message depends on whether a result was expected. A non-null
	/// expecting gives "LexError", and null gives "LexError (expected)". A successful result is
	/// prefixed with "(unexpected)" when expecting is null.
	/// </summary>
	public static Object lexres_to_str_expecting(Object expecting, Object lexed){
	  if (lexed == null) {
	    if (expecting != null)
	      return "LexError";
	    return "LexError (expected)";
	  }
	  LexResult result = (LexResult)lexed;
	  Object prefix = expecting == null ? "(unexpected) SUCCESS: " : "SUCCESS: ";
	  return String.Concat(prefix, result.Field2.ToString());
	}
	/// <summary>
	/// Arguments are passed straight through to the solver, except that arg7 and arg9 trade places
	/// in the call. Callers must supply arg5, arg12 and arg13 as Function objects, arg10 as an
	/// Object array and arg11 as a String.
	/// </summary>
	public static Object op_solve(int arg1, double arg2, double arg3, int arg4, Object arg5, int arg6, Object arg7, int arg8, Object arg9, Object arg10, Object arg11, Object arg12, Object arg13, int arg14, Object arg15){
	  return Efi.Solver.Solve(arg1, arg2, arg3, arg4, (Function)arg5, arg6, arg9, arg8, arg7, (Object [])arg10, (String)arg11, (Function)arg12, (Function)arg13, arg14, arg15);
	}
	/// <summary>
	/// Each list argument is converted to an array before the call: the first two with vector_i4 to
	/// int arrays, and the remaining five with vector to Object arrays.
	/// </summary>
	public static Object cplot(Object fn, int arg1, int arg2, int arg3, int arg4, Object ints1, Object ints2, Object values1, Object values2, Object values3, Object values4, Object values5){
	  return Efi.Plot.cplot((Function)fn, arg1, arg2, arg3, arg4, (int [])Tags.vector_i4(ints1), (int [])Tags.vector_i4(ints2), (Object [])Tags.vector(values1), (Object [])Tags.vector(values2), (Object [])Tags.vector(values3), (Object [])Tags.vector(values4), (Object [])Tags.vector(values5));
	}
	/// <summary>
	/// The three component functions are captured in one array and passed in a closure of arity 2.
	/// </summary>
	public static Object mc_CreateSpace3(Object fx, Object fy, Object fz, Object map, Object options){
	  Object[] fns = new Object[] { fx, fy, fz };
	  return Efi.Graphics.CreateSpace(3, new Fn_clo<Object[]>(ez, fns, 2), (Function)map, (Object [])options);
	}
	/// <summary>
	/// Calls each of the three functions with t and collects the results, in order, into a
	/// three-element vector.
	/// </summary>
	public static Object ni(Object[] fns, Object t){
	  int size = 3;
	  Object fx = fns[0];
	  Object x = ((Function)fx).Call_1<Object, Object>(t);
	  Object fy = fns[1];
	  Object y = ((Function)fy).Call_1<Object, Object>(t);
	  Object fz = fns[2];
	  return Tags.init_vector(size, new Cons(x, new Cons(y, new Cons(((Function)fz).Call_1<Object, Object>(t), null))));
	}
	public static Object mc_CreateMesh3(Object fx, Object fy, Object fz, Object map, Object options){
	  Object[] fns = new Object[] { fx, fy, fz };
	  return Efi.Graphics.CreateMesh(3, new Fn_clo<Object[]>(fa, fns, 3), (Function)map, (Object [])options);
	}
	/// <summary>
	/// Like ni, but each function receives the pair (u, v).
	/// </summary>
	public static Object nj(Object[] fns, Object u, Object v){
	  int size = 3;
	  Object fx = fns[0];
	  Object x = ((Function)fx).Call_2<Object, Object, Object>(u, v);
	  Object fy = fns[1];
	  Object y = ((Function)fy).Call_2<Object, Object, Object>(u, v);
	  Object fz = fns[2];
	  return Tags.init_vector(size, new Cons(x, new Cons(y, new Cons(((Function)fz).Call_2<Object, Object, Object>(u, v), null))));
	}
	public static Object nk(Object vector, int index){
	  return ((Mcd.MatVal)vector).get_real(index);
	}
	/// <summary>
	/// One argument must convert to a real vector of three rows, whose elements are read with nk.
	/// Three arguments are each converted with as_real_a, with positions 1 to 3. Any other
	/// combination of null arguments raises the too-few-arguments error with code 0.
	/// </summary>
	public static Object vxyz(Object x, Object y, Object z){
	  if (y == null) {
	    if (z == null) {
	      Object vector = Tags.as_real_vector_a(1, x);
	      // The row count is checked against 3 through Tags.__nf16474a9900a44186e87098f. A
	      // non-null result accepts the vector.
	      if (Tags.__nf16474a9900a44186e87098f(Tags.rows(vector), 3) != null)
	        return new Object[] { nk(vector, 0), nk(vector, 1), nk(vector, 2) };
	      return AppException.Raise("must be a 3 element vector", 1);
	    }
	  }
	  else if (z != null)
	    return new Object[] { Tags.as_real_a(1, x), Tags.as_real_a(2, y), Tags.as_real_a(3, z) };
	  return AppException.Raise("too_few_arguments\t3\t2", 0);
	}
	public static Object mc_cyl2xyz(Object x, Object y, Object z){
	  Object[] v = (Object [])vxyz(x, y, z);
	  // The first component combines v[0] with cos(v[1]) and the second combines v[0] with
	  // sin(v[1]), both through Tags.__n9530b34502ce6a508eaf4f8f. v[2] passes through unchanged.
	  return Tags.rvec(new Cons(Tags.__n9530b34502ce6a508eaf4f8f(v[0], Tags.cos(v[1])), new Cons(Tags.__n9530b34502ce6a508eaf4f8f(v[0], Tags.sin(v[1])), new Cons(v[2], null))));
	}
	public static Object mc_sph2xyz(Object x, Object y, Object z){
	  Object[] v = (Object [])vxyz(x, y, z);
	  // The value planar combines v[0] with sin(v[2]). It is then combined with cos and sin of
	  // v[1] to give the first two components.
	  Object planar = Tags.__n9530b34502ce6a508eaf4f8f(v[0], Tags.sin(v[2]));
	  return Tags.rvec(new Cons(Tags.__n9530b34502ce6a508eaf4f8f(planar, Tags.cos(v[1])), new Cons(Tags.__n9530b34502ce6a508eaf4f8f(planar, Tags.sin(v[1])), new Cons(Tags.__n9530b34502ce6a508eaf4f8f(v[0], Tags.cos(v[2])), null))));
	}
	public static Object mc_Polyhedron(Object name){
	  return Tags.as_string_a(1, name);
	}
	/// <summary>
	/// Each coordinate is combined with itself through Tags.__n9530b34502ce6a508eaf4f8f, the three
	/// results are joined through Tags.__n5fa6534d1d4dd879ff7924a8, and the square root of the
	/// total is returned.
	/// </summary>
	public static Object norm(Object x, Object y, Object z){
	  return Tags.sqrt(Tags.__n5fa6534d1d4dd879ff7924a8(Tags.__n5fa6534d1d4dd879ff7924a8(Tags.__n9530b34502ce6a508eaf4f8f(x, x), Tags.__n9530b34502ce6a508eaf4f8f(y, y)), Tags.__n9530b34502ce6a508eaf4f8f(z, z)));
	}
	public static Object mc_xyz2sph(Object x, Object y, Object z){
	  Object[] v = (Object [])vxyz(x, y, z);
	  Object radius = norm(v[0], v[1], v[2]);
	  // The third component is acos of v[2] combined with radius through
	  // Tags.__na5e260e5a708e9bc7beceb83.
	  return Tags.rvec(new Cons(radius, new Cons(Tags.atan2(v[1], v[0]), new Cons(Tags.acos(Tags.__na5e260e5a708e9bc7beceb83(v[2], radius)), null))));
	}
	public static Object mc_xyz2cyl(Object x, Object y, Object z){
	  Object[] v = (Object [])vxyz(x, y, z);
	  // Passing 0.0 as the third coordinate means norm uses only v[0] and v[1]. v[2] is returned
	  // unchanged as the last component.
	  return Tags.rvec(new Cons(norm(v[0], v[1], 0.0), new Cons(Tags.atan2(v[1], v[0]), new Cons(v[2], null))));
	}
	public static Object mc_signum(Object value, Object mode){
	  // The mode is combined with NumVal.One through Tags.__n94a8804762ab692bbd8aef70 before it
	  // reaches signum.
	  return Efi.Core.signum(value, Tags.__n94a8804762ab692bbd8aef70(mode, NumVal.One));
	}
	public static Object op_xor(Object left, Object right){
	  return NumVal.McdBool(Tags.xor(P.with_bool(left), P.with_bool(right)));
	}
	public static Object op_geq(Object left, Object right){
	  return Tags.__n05d74926df38a9836ef89602(geq264, left, right);
	}
	public static Object op_leq(Object left, Object right){
	  return Tags.__n05d74926df38a9836ef89602(leq265, left, right);
	}
	public static Object op_gt(Object left, Object right){
	  return Tags.__n05d74926df38a9836ef89602(gt266, left, right);
	}
	public static Object op_lt(Object left, Object right){
	  return Tags.__n05d74926df38a9836ef89602(lt267, left, right);
	}
	public static Object op_and(Object left, Object right){
	  // A null from with_bool counts as false. The right operand is converted only when the left
	  // one is non-null, so (null, x) gives 0 without touching x.
	  int result = P.with_bool(left) == null ? 0 : P.with_bool(right) == null ? 0 : 1;
	  return NumVal.ibv(result);
	}
	public static Object op_or(Object left, Object right){
	  // The right operand is converted only when the left one is null. Any non-null left operand
	  // gives 1 at once.
	  int result = P.with_bool(left) == null ? (P.with_bool(right) == null ? 0 : 1) : 1;
	  return NumVal.ibv(result);
	}
	public static Object op_not(Object value){
	  return NumVal.McdBool(Tags.@not(P.with_bool(value)));
	}
	/// <summary>
	/// Each op_deriv variant differs only in the order argument it passes: fields fb, fc, fd and fe
	/// here and below, and NumVal.One for op_deriv_1.
	/// </summary>
	public static Object op_deriv_5(Object fn, Object at){
	  return Efi.Calculus.NthDerivative((Function)fn, fb, at);
	}
	public static Object op_deriv_4(Object fn, Object at){
	  return Efi.Calculus.NthDerivative((Function)fn, fc, at);
	}
	public static Object op_deriv_3(Object fn, Object at){
	  return Efi.Calculus.NthDerivative((Function)fn, fd, at);
	}
	public static Object op_deriv_2(Object fn, Object at){
	  return Efi.Calculus.NthDerivative((Function)fn, fe, at);
	}
	public static Object op_deriv_1(Object fn, Object at){
	  return Efi.Calculus.NthDerivative((Function)fn, NumVal.One, at);
	}
}
}

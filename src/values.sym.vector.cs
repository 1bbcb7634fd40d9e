/*
 * Rewrites and builds symbolic expressions. Vector helpers find the common size of a list of
 * elements and either apply a function once or fill a new SMat cell by cell. fillmat and fillCells
 * share a state array whose slot order both depend on. mapExpr pushes a function into the children
 * of compound nodes. preemit uses mapExpr to rewrite a whole tree for an output mode: it
 * translates literal tokens through display_map and expands NLam nodes into SLam or applied
 * bodies.
 */
using System;
using Mpl;
using Mpl.Run;
using Mcd;
namespace ZalveVik {
public partial class values{

/// <summary>
/// Compared against Tag.m_tag in omaptok and preemit to pick the forward display_map lookup or the
/// XML.singleton emitter.
/// </summary>
private const int TagXml = 1;
/// <summary>
/// Selects the inverse lookup mlookupInv and the RL.singleton emitter.
/// </summary>
private const int TagRl = 2;

public static object sym_is_vector(object expr){
var mat = expr as SMat;
if(mat != null){
// The result is 1 only when the check on the matrix's column count against 1 returns non-null,
// otherwise 0.
object isColumn = McdRun.values.__nf16474a9900a44186e87098f(McdRun.values.cols(McdRun.values.as_matrix(mat.Field1)), 1) == null ? 0 : 1;
return new Literal(new ITok(isColumn));
}
var raw = expr as SRaw;
// Raw text is parsed first, then tested again through the SMat branch.
if(raw != null)
return sym_is_vector(parseMuPadString(raw.Field1));
return new Literal(new ITok(0));
}

public static object fillmat(object rows, object cols, object cellFn){
int rowCount = (int)rows;
int colCount = (int)cols;
object matrix = Efi.Symbolics._sym_new_matrix(rowCount, colCount);
// fillCells reads this array by index: 0 matrix, 1 cell function, 2 column count, 3 row count, so
// the order must not change.
object[] state = new object[]{matrix, cellFn, colCount, rowCount};
fillCells(state, 0, 0);
return matrix;
}

public static object fillCells(object[] state, int row, int col){
// The row-count check ends the walk; the column check below restarts at column 0 of the next row.
// A 2x2 fill visits (0,0), (0,1), (1,0), (1,1).
if(McdRun.values.ib(row == (int)state[3] ? 1 : 0) != null)
return null;
if(McdRun.values.ib(col == (int)state[2] ? 1 : 0) != null)
return fillCells(state, row + 1, 0);
((MatVal)state[0]).mcd_upd_2(row, col, ((Function)state[1]).Call_2<object,int,int>(row, col));
return fillCells(state, row, col + 1);
}

/// <summary>
/// Returns a new list of the same length, replacing each SMat element with its (row, col) entry and
/// keeping other elements as they are, so scalars repeat at every position. An empty list yields
/// null.
/// </summary>
public static object velem(object list, int row, int col){
if(list == null)
return null;
var cell = (__ne7ac0786668e0ff0f02b62bd)list;
var mat = cell.Field1 as SMat;
if(mat != null)
return new __ne7ac0786668e0ff0f02b62bd(((MatVal)McdRun.values.as_matrix(mat.Field1)).mcd_get_2((uint)row, (uint)col), velem(cell.Field2, row, col));
return new __ne7ac0786668e0ff0f02b62bd(cell.Field1, velem(cell.Field2, row, col));
}

public static object vsize1(object expr){
var mat = expr as SMat;
if(mat != null)
return new object[]{McdRun.values.rows(McdRun.values.as_matrix(mat.Field1)), McdRun.values.cols(McdRun.values.as_matrix(mat.Field1))};
// Any non-matrix element counts as 1x1.
return new object[]{1, 1};
}

/// <summary>
/// Folds over the list with a running size that starts at [1,1]. A 1x1 running size adopts the
/// element's size, and 1x1 elements leave it unchanged. For [scalar, 3x1 matrix, scalar] it goes
/// [1,1] to [3,1] and stays [3,1].
/// </summary>
public static object vsize(object list, object size){
var current = (object[])size;
if(list == null)
return new object[]{current[0], current[1]};
var cell = (__ne7ac0786668e0ff0f02b62bd)list;
if((int)current[0] == 1 && (int)current[1] == 1)
return vsize(cell.Field2, vsize1(cell.Field1));
var elemSize = (object[])vsize1(cell.Field1);
if((int)elemSize[0] == 1 && (int)elemSize[1] == 1)
return vsize(cell.Field2, new object[]{current[0], current[1]});
// Two non-1x1 sizes must pass the check on both dimensions, or the fold raises.
if(McdRun.values.__nf16474a9900a44186e87098f(current[0], elemSize[0]) != null && McdRun.values.__nf16474a9900a44186e87098f(current[1], elemSize[1]) != null)
return vsize(cell.Field2, new object[]{current[0], current[1]});
return AppException.Raise("unequal vector dimensions");
}

public static object sym_vec(object fn, object list){
var size = (object[])vsize(list, new object[]{1, 1});
// Covers lists with no matrix larger than 1x1: fn runs once on the elements taken at (0,0).
if((int)size[0] == 1 && (int)size[1] == 1)
return ((Function)fn).Call_1<object,object>(velem(list, 0, 0));
object rows = size[0];
object cols = size[1];
// The closure captures fn and the element list. Each cell of the new matrix is computed from the
// elements picked at that position.
object[] captured = new object[]{fn, list};
return new SMat(fillmat(rows, cols, new Fn_clo<object[]>(cz, captured, 3)));
}

/// <summary>
/// Expects captured in the layout sym_vec builds, with the function at 0 and the element list at 1.
/// </summary>
public static object cellValue(object[] captured, int row, int col){
return ((Function)captured[0]).Call_1<object,object>(velem(captured[1], row, col));
}

public static object parseRaw(object expr){
var raw = expr as SRaw;
if(raw != null)
return parseMuPadString(raw.Field1);
return expr;
}

public static object make_raw(object expr){return new SRaw(expr);}

public static object sunbox(object expr){return new App(new Literal(new Id("unboxed")), new __ne7ac0786668e0ff0f02b62bd(expr, null));}

public static object mlookup(object map, object key){
var table = (Map)map;
return hlookup(table.Field1, key);
}

/// <summary>
/// Tokens missing from display_map, and modes other than the two tags, come back unchanged. A found
/// entry is unwrapped from Just.
/// </summary>
public static object omaptok(object mode, object token){
int tag = ((Tag)mode).m_tag;
if(tag == TagXml){
var found = mlookup(display_map, token);
if(found == null)return token;
return ((McdRun.Just)found).Field1;
}
if(tag == TagRl){
var found = mlookupInv(display_map, token);
if(found == null)return token;
return ((McdRun.Just)found).Field1;
}
return token;
}

/// <summary>
/// Must list the same node kinds that mapExpr handles. A kind that is missing here is never
/// descended into by preemit, and a kind added here but not handled there makes mapExpr throw.
/// </summary>
public static object maps(object expr){
if(expr is Seq || expr is Parens || expr is SMat || expr is App || expr is SList || expr is SPiecewise || expr is Progn || expr is SVec)
return True.singleton;
return null;
}

public static object smap_1(object fn, object mat){return MatVal.vectorize((Function)fn, new object[]{mat});}

public static object mapExpr(object fn, object expr){
var seq = expr as Seq;
if(seq != null)
return new Seq(McdRun.values.map(fn, seq.Field1));
var parens = expr as Parens;
if(parens != null)
return new Parens(((Function)fn).Call_1<object,object>(parens.Field1));
var mat = expr as SMat;
if(mat != null)
return new SMat(smap_1(fn, mat.Field1));
var app = expr as App;
// The head and the arguments are mapped separately.
if(app != null)
return new App(((Function)fn).Call_1<object,object>(app.Field1), McdRun.values.map(fn, app.Field2));
var list = expr as SList;
if(list != null)
return new SList(McdRun.values.map(fn, list.Field1));
var piecewise = expr as SPiecewise;
if(piecewise != null)
return new SPiecewise(McdRun.values.map(new Fn_clo<object>(da, fn, 2), piecewise.Field1));
var progn = expr as Progn;
if(progn != null)
return new Progn(McdRun.values.map(fn, progn.Field1));
var vec = expr as SVec;
// fn is applied to the first field and mapped over the list in the second.
if(vec != null)
return new SVec(((Function)fn).Call_1<object,object>(vec.Field1), McdRun.values.map(fn, vec.Field2));
throw new AppException("pattern match exception");
}

/// <summary>
/// Builds a new two-slot array and leaves the input array unmodified.
/// </summary>
public static object mapPair(object fn, object pair){
var source = (object[])pair;
var result = new object[2];
result[0] = ((Function)fn).Call_1<object,object>(source[0]);
result[1] = ((Function)fn).Call_1<object,object>(source[1]);
return result;
}

public static object strcat_l(object parts){return McdRun.values.foldl(Concat172, "", parts);}

public static object preemit(object mode, object expr){
var literal = expr as Literal;
if(literal != null)
return new Literal(omaptok(mode, literal.Field1));
var lam = expr as SLam;
if(lam != null)
return new SLam(McdRun.values.map(((Function)preemit173).Call_1<object,object>(mode), lam.Field1), preemit(mode, lam.Field2));
var nlam = expr as NLam;
if(nlam != null){
object result;
// Applies the NLam's function to its parameters mapped through hold168, then builds an SLam from
// the rewritten parameters and body. If either step throws any exception, a new NLam with the same
// fields is returned instead.
try{
var args = McdRun.values.map(((Function)preemit173).Call_1<object,object>(mode), nlam.Field2);
result = new SLam(args, preemit(mode, ((Function)nlam.Field1).Call_1<object,object>(McdRun.values.map(hold168, nlam.Field2))));
}
catch(Exception){
result = new NLam(nlam.Field1, nlam.Field2);
}
return result;
}
var app = expr as App;
if(app != null){
var head = app.Field1 as NLam;
if(head != null){
// NLam heads are expanded before the mode dispatch below. When the first check passes, the body is
// built from all arguments. When the second passes, the parameters after the first argCount stay
// as lambda parameters.
object argCount = McdRun.values.length(app.Field2);
object paramCount = McdRun.values.length(head.Field2);
if(McdRun.values.__nf16474a9900a44186e87098f(paramCount, argCount) != null)
return preemit(mode, ((Function)head.Field1).Call_1<object,object>(app.Field2));
if(McdRun.values.__n62b67e1f685b7fef51102005(paramCount, argCount) != null){
var remaining = McdRun.values.drop(argCount, head.Field2);
return preemit(mode, new SLam(remaining, ((Function)head.Field1).Call_1<object,object>(McdRun.values.__ncfc0c0607a3380f7975346b3(app.Field2, remaining))));
}
// Builds a message with the parameter count and the argument count, both converted by int_to_str
// and separated by tabs.
var message = new __ne7ac0786668e0ff0f02b62bd("too_many_arguments\t", new __ne7ac0786668e0ff0f02b62bd(((Function)int_to_str).Call_1<object,object>(paramCount), new __ne7ac0786668e0ff0f02b62bd("\t", new __ne7ac0786668e0ff0f02b62bd(((Function)int_to_str).Call_1<object,object>(argCount), null))));
return AppException.Raise((string)strcat_l(message));
}
int tag = ((Tag)mode).m_tag;
if(tag == TagRl)
return preemitXApp(RL.singleton, expr);
if(tag == TagXml)
return preemitXApp(XML.singleton, expr);
return new App(preemit(mode, app.Field1), McdRun.values.map(((Function)preemit173).Call_1<object,object>(mode), app.Field2));
}
// Any other mappable node is rewritten child by child, using the function preemit173 yields for
// this mode. Everything else is returned as is.
if(maps(expr) != null)
return mapExpr(((Function)preemit173).Call_1<object,object>(mode), expr);
return expr;
}

}
}

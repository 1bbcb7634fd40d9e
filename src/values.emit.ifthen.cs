/*
 * Renders math expressions for several output formats by matching the shape of cons lists.
 * emitHalfImag takes exactly two factors: if the second is the imaginary unit, it emits a tagged
 * imaginary number; otherwise it emits a product, with special cases when the first factor is
 * parenthesized. emitIfThen picks its layout by target format, handling both the conditional and
 * the otherwise branches. The remaining methods are small wrappers.
 */
using Mpl;
using Mpl.Run;
using MplCons = Mpl.__ne7ac0786668e0ff0f02b62bd;

namespace ZalveVik
{
public partial class values
{
public static object emitHalfImag (object factors)
  {
    // Only a two-element list matches here; one, three or non-list factors fall through to the
    // exception.
    if (factors is MplCons first && first.Field2 is MplCons second && second.Field2 == null)
      {
        // A non-null result from expr_eq means the factors match, so (3, i) becomes ml:complex
        // around ml:imag 3.
        if (expr_eq (second.Field1,new Literal (TImagUnit.singleton)) != null)
          return emitTagged ("ml:complex",null,emitXMLNum ("ml:imag",first.Field1));
        if (first.Field1 is Parens parens)
          {
            // A parenthesized real literal is multiplied through the default apply.
            if (isRealLit (parens.Field1) != null)
              return emitXMLDefaultApply (
                  new Literal (T_MULT.singleton),new MplCons 
                  (parens.Field1,new MplCons (second.Field1,null)));
            // A parenthesized product goes through the full XML expression emitter as a
            // multiplication app instead of the default apply.
            if (parens.Field1 is App app && app.Field1 is Literal lit && 
                lit.Field1 is T_MULT)
              return emitExpr (XML.singleton,new App (
                  new Literal (T_MULT.singleton),new MplCons 
                  (parens.Field1,new MplCons (second.Field1,null))));
          }
        return emitXMLDefaultApply (
            new Literal (T_MULT.singleton),new MplCons 
            (first.Field1,new MplCons (second.Field1,null)));
      }
    throw new Mpl.Run.AppException ("pattern match exception");
  }
public static object eBeginProc (object format, object boundVars)
  {
    return eBracketed (emitString ("proc"),emitParenthesized 
        (emitExprsDelimited (format,boundVars,",")),eWhen (MuPad.singleton,format,emitString 
        (" begin")));
  }
public static object emitIfThen (object target, object branch)
  {
    // For each format, branch must be a two-element object array holding the condition or otherwise
    // marker, then the body.
    if (target is XML)
      {
        // In XML the body passes through separateProgramBar, which the RL path does not do.
        object[] parts = (object[])branch;
        if (parts[0] is Literal lit && lit.Field1 is T_OTHERWISE)
          return emitTagged ("ml:otherwise",null,emitExpr (XML.singleton,
              separateProgramBar (parts[1])));
        return emitTagged ("ml:ifThen",null,emitExprSeq (XML.singleton,
            new MplCons (parts[0],new MplCons 
            (separateProgramBar (parts[1]),null))));
      }
    if (target is RL)
      {
        object[] parts = (object[])branch;
        if (parts[0] is Literal lit && lit.Field1 is T_OTHERWISE)
          return emitWrapped ("otherwise",emitExpr (RL.singleton,parts[1]));
        return emitWrapped ("ifthen",emitExprSeq (RL.singleton,new MplCons 
            (parts[0],new MplCons (parts[1],null))));
      }
    // Other formats skip the otherwise check and emit both elements as a plain list.
    object[] pair = (object[])branch;
    return emitList (target,new MplCons 
        (emitExpr (target,pair[0]),new MplCons 
        (emitExpr (target,pair[1]),null)));
  }
public static object mf (object count) { return (McdRun.values.__na318c24216defe206feeb73e 
    (count, 1)); }
/// <summary>
/// Builds an application of the identifier "unboxed" to x wrapped as a literal.
/// </summary>
public static object mg (object x) { return (new App (new Literal (new Id 
    ("unboxed")),new MplCons (new Literal (x),
    (null)))); }
/// <summary>
/// Returns arg unchanged; env and op are ignored.
/// </summary>
public static object mh (object env, object op, object arg)
  { return (arg); }
}}

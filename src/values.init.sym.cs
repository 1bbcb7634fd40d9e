using System;
using Mpl.Run;

namespace ZalveVik {
  public partial class values {
    static void init_symbolic() {
      // The operator heads the sym_op_* builders put over their operands.
      sym_sqr = new Literal(T_SQR.singleton);
      sym_power = new Literal(T_POW.singleton);
      sym_div = new Literal(T_DIVIDE.singleton);
      sym_mult = new Literal(T_MULT.singleton);
      sym_sub = new Literal(T_MINUS.singleton);
      sym_add = new Literal(T_PLUS.singleton);
      // A matrix with no cells, which the matrix updates grow; the cells they add hold zero.
      default_matrix = Efi.Symbolics._sym_new_matrix(0, 0);
      sym_zero_ = new Literal(new ITok(0));

      make_raw228 = fval(make_raw);
      mc_mupad_eval229 = fval(mc_mupad_eval);
      emitToString230 = fval(emitToString);
      emitExpression231 = fval(emitExpression);
      // The engine's answer, as raw text, for the engine-dialect text of x.
      mupad_eval = ((Function)s).Call_2<object, object, object>(make_raw228, ((Function)s).Call_2<object, object, object>(mc_mupad_eval229,
        ((Function)s).Call_2<object, object, object>(emitToString230, ((Function)emitExpression231).Call_1<object, object>(MuPad.singleton))));
      svectorize232 = fval(svectorize);
      symeval233 = fval(symeval);
      pse234 = fval(pse);
      psymeval235 = fval(psymeval);
      to_symbolic236 = fval(to_symbolic);
      sym = to_symbolic236;
      sym_op_range2237 = fval(sym_op_range2);
      sym_op_range2_i = sym_op_range2237;
      make_imag238 = fval(make_imag);
      // The number's text read in the Mathcad dialect, times the imaginary unit or as it is.
      make_sym_imag = ((Function)s).Call_2<object, object, object>(make_imag238, parseMathcadNumber239);
      make_sym_real = parseMathcadNumber239;
      // The worksheet's percent, one hundredth.
      sym_mc__25_ = sym_op_div(i4_to_symbolic(1), i4_to_symbolic(100));
      // The engine's void value, null().
      sym_no_value_ = new App(new Literal(T_NULL.singleton), null);
    }
  }
}

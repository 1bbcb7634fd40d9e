using System;
using Mpl.Run;

namespace ZalveVik {
  public partial class values {
    static void init_builtins() {
      mc_cyl2xyz262 = fval(mc_cyl2xyz);
      cyl2xyz = mc_cyl2xyz262;
      mc_sph2xyz263 = fval(mc_sph2xyz);
      sph2xyz = mc_sph2xyz263;
      geq264 = fval(McdRun.values.geq);
      leq265 = fval(McdRun.values.leq);
      gt266 = fval(McdRun.values.gt);
      lt267 = fval(McdRun.values.lt);
      // Derivative orders of op_deriv_4, op_deriv_3 and op_deriv_2.
      fc = new Mcd.NumVal(4);
      fd = new Mcd.NumVal(3);
      fe = new Mcd.NumVal(2);
      // Scale and offset of the scaled-unit pairs nn/no (ff, fh) and nl/nm (fg, fi).
      ff = new Mcd.NumVal(4);
      fg = new Mcd.NumVal(4);
      fh = new Mcd.NumVal(2);
      fi = new Mcd.NumVal(2);
      mc_IEEE754Infinity = new Mcd.NumVal(double.PositiveInfinity);
      mc_NaN = new Mcd.NumVal(double.NaN);
      mc_undefined = new Mcd.NumVal(double.NaN);
      mc_γ = ga;
      mc__25_ = Efi.Matrix.div(gb, new Mcd.NumVal(100));
      mc_π = ge;
      mc_e = gf;
    }
  }
}

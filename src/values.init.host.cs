/*
 * Fills the host-facing fields: closure-body delegates and the five-argument CreateSpace3 and
 * CreateMesh3 function values, each also stored under a second name.
 */
using System;
using Mpl.Run;

namespace ZalveVik {
  public partial class values {
    static void init_host() {
      ez = new Func<object[], object, object>(ni);
      // fval has no five-argument overload, so the Fn is built directly with arity 5, and
      // createSpace3 refers to the same object.
      mc_CreateSpace3259 = new Fn(new Func<object, object, object, object, object, object>(mc_CreateSpace3), 5);
      createSpace3 = mc_CreateSpace3259;
      fa = new Func<object[], object, object, object>(nj);
      mc_CreateMesh3261 = new Fn(new Func<object, object, object, object, object, object>(mc_CreateMesh3), 5);
      createMesh3 = mc_CreateMesh3261;
      fv = new Func<object, object, object, object, object, object, object, object>(np);
      fw = new Func<object, object, object, object>(nq);
      fx = new Func<object, object, object, object>(nr);
      fy = new Func<object, object, object, object>(ns);
      fz = new Func<object, object, object, object>(nt);
    }
  }
}

using System;
using Mpl.Run;

namespace ZalveVik {
  /// <summary>
  /// Assigns the static fields that join the combinators: closure bodies, function values of
  /// methods, the token tables and the entry fields the host reads.
  /// </summary>
  public partial class values {
    static values() {
      init_parser();
      init_emitter();
      init_symbolic();
      init_builtins();
      init_host();
    }

    // Function values of methods that capture nothing.
    static Function fval(Func<object, object> f) { return new Fn(f, 1); }
    static Function fval(Func<object, object, object> f) { return new Fn(f, 2); }
    static Function fval(Func<object, object, object, object> f) { return new Fn(f, 3); }
    static Function fval(Func<object, object, object, object, object> f) { return new Fn(f, 4); }
  }
}

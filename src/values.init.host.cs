using System;
using Mpl.Run;

namespace ZalveVik {
  public partial class values {
    static void init_host() {
    }
  }
}

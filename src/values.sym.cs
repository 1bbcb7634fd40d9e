namespace ZalveVik {
  public partial class values {
    public static object symbolic_to_bool(object expr) { throw new System.NotImplementedException("issue 5"); }
    public static object mc_mupad_eval(object text) { throw new System.NotImplementedException("issue 5"); }
  }
}

namespace ZalveVik {
  public partial class values {
    /// <summary>
    /// The truth of a symbolic value: its number, worked out through the engine when it is not one
    /// already, is true when it is not zero. A value with no scalar number raises "must be scalar".
    /// </summary>
    public static object symbolic_to_bool(object expr) {
      Mcd.NumVal value = (Mcd.NumVal)to_numeric_e(expr);
      return McdRun.values.Bool(value.Real != 0 || value.Imag != 0);
    }

    /// <summary>
    /// Sends the engine-dialect text to the computer-algebra engine and returns its answer's text.
    /// </summary>
    public static object mc_mupad_eval(object text) {
      return Efi.AlgebraEngine.eval((string)text);
    }
  }
}

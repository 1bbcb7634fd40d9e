namespace ZalveVik {
  public partial class values {
    public static object takes_left_operand(object context, object token) { throw new System.NotImplementedException("issue 4"); }
    public static object takes_right_operand(object context, object token) { throw new System.NotImplementedException("issue 4"); }
    public static object emitAnyApply(object target, object head, object args) { throw new System.NotImplementedException("issue 4"); }
    public static object emitXMLApply(object head, object args) { throw new System.NotImplementedException("issue 4"); }
    public static object emitToken(object target, object token) { throw new System.NotImplementedException("issue 4"); }
    public static object eDoCount(object update) { throw new System.NotImplementedException("issue 4"); }
    public static object eWhen(object format, object target, object emitter) { throw new System.NotImplementedException("issue 4"); }
    public static object preemitXApp(object mode, object app) { throw new System.NotImplementedException("issue 4"); }
  }
}

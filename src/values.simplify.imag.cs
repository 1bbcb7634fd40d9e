/*
 * Rewrites a two-argument application of the operator literal tagged 97, when one argument is a
 * literal tagged 8, into a product of the other argument (passed through simplifyRealLit) and a
 * TImagUnit literal; any other shape comes back unchanged.
 */
using Mpl;
using Mpl.Run;
using McdRun;
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;
namespace ZalveVik {
	public partial class values {
		public static object simplifyImagLit(object expr){
			if (((Tag)expr).m_tag != 4) {
				return expr;
			}
			App app = (App)expr;
			if (((Tag)app.Field1).m_tag != 0) {
				return expr;
			}
			Literal op = (Literal)app.Field1;
			if (((Tag)op.Field1).m_tag != 97) {
				return expr;
			}
			Cons first = (Cons)app.Field2;
			if (first == null) {
				return expr;
			}
			Cons second = (Cons)first.Field2;
			// Exactly two arguments are needed; a third list cell leaves expr as is.
			if (second == null || second.Field2 != null) {
				return expr;
			}
			// The second argument is checked first, so if both match, the first becomes the
			// factor.
			if (isImagUnitLiteral(second.Field1)) {
				return timesImagUnit(first.Field1);
			}
			if (isImagUnitLiteral(first.Field1)) {
				return timesImagUnit(second.Field1);
			}
			return expr;
		}

		private static bool isImagUnitLiteral(object term){
			if (((Tag)term).m_tag != 0) {
				return false;
			}
			return ((Tag)((Literal)term).Field1).m_tag == 8;
		}

		private static object timesImagUnit(object factor){
			return new App(new Literal(T_MULT.singleton),new Cons(simplifyRealLit(factor),new Cons(new Literal(TImagUnit.singleton),null)));
		}
	}
}

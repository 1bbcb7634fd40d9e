/*
 * Decides whether two expression trees have the same structure, returning Mpl.True.singleton when
 * they match and null when they do not. Each node kind is dispatched on its m_tag. Its children
 * are compared either by a recursive call or by rebinding leftExpr and rightExpr and looping, so
 * long sibling chains use no extra stack.
 */
namespace ZalveVik {
	public partial class values {
		public static object expr_eq( object leftExpr, object rightExpr) {
			while (true) {
				switch (((Mpl.Run.Tag)leftExpr).m_tag) {
					case 0: //literal
						{
							// The right tag is checked before either cast, so nodes of different
							// kinds give null and no cast of the wrong type is tried.
							if (((Mpl.Run.Tag)rightExpr).m_tag != 0) {
								return null;
							}
							var left = (Literal)leftExpr;
							var right = (Literal)rightExpr;
							// Whatever tok_eq returns is passed back unchanged.
							return tok_eq(left.Field1, right.Field1);
						}
					case 1: //seq
						{
							if (((Mpl.Run.Tag)rightExpr).m_tag != 1) {
								return null;
							}
							// Field1 holds a linked list where null means empty and each cell
							// keeps its head in Field1 and its tail in Field2.
							var left = ((Seq)leftExpr).Field1;
							var right = ((Seq)rightExpr).Field1;
							if (left == null) {
								if (right == null) {
									return Mpl.True.singleton;
								} else {
									return null;
								}
							}
							var leftCell = (Mpl.__ne7ac0786668e0ff0f02b62bd)left;
							if (right == null) {
								return null;
							}
							var rightCell = (Mpl.__ne7ac0786668e0ff0f02b62bd)right;
							// Example: [a,b] against [a,b] matches a, loops on the tails [b],
							// matches b, then reaches two nulls and returns True.
							if (expr_eq(leftCell.Field1, rightCell.Field1) != null) {
								leftExpr = new Seq(leftCell.Field2);
								rightExpr = new Seq(rightCell.Field2);
								continue;
							} else {
								return null;
							}
						}
					case 6: //slist
						{
							if (((Mpl.Run.Tag)rightExpr).m_tag != 6) {
								return null;
							}
							var left = (SList)leftExpr;
							var right = (SList)rightExpr;
							// An SList and a Progn are both compared as plain sequences of their
							// items.
							leftExpr = new Seq(left.Field1);
							rightExpr = new Seq(right.Field1);
							continue;
						}
					case 8: //progn
						{
							if (((Mpl.Run.Tag)rightExpr).m_tag != 8) {
								return null;
							}
							var left = (Progn)leftExpr;
							var right = (Progn)rightExpr;
							leftExpr = new Seq(left.Field1);
							rightExpr = new Seq(right.Field1);
							continue;
						}
					case 2: //parens
						{
							if (((Mpl.Run.Tag)rightExpr).m_tag != 2) {
								return null;
							}
							var left = (Parens)leftExpr;
							var right = (Parens)rightExpr;
							leftExpr = left.Field1;
							rightExpr = right.Field1;
							continue;
						}
					case 4: //app
						{
							if (((Mpl.Run.Tag)rightExpr).m_tag != 4) {
								return null;
							}
							var left = (App)leftExpr;
							var right = (App)rightExpr;
							// The head is compared first, and its arguments are compared only if
							// the heads match.
							if (expr_eq(left.Field1, right.Field1) != null) {
								leftExpr = new Seq(left.Field2);
								rightExpr = new Seq(right.Field2);
								continue;
							} else {
								return null;
							}
						}
					case 5: //slam
						{
							if (((Mpl.Run.Tag)rightExpr).m_tag != 5) {
								return null;
							}
							var left = (SLam)leftExpr;
							var right = (SLam)rightExpr;
							// The parameters must match before the body is compared.
							if (expr_eq(new Seq(left.Field1), new Seq(right.Field1)) != null) {
								leftExpr = left.Field2;
								rightExpr = right.Field2;
								continue;
							} else {
								return null;
							}
						}
					case 7: //spiecewise
						{
							if (((Mpl.Run.Tag)rightExpr).m_tag != 7) {
								return null;
							}
							var left = ((SPiecewise)leftExpr).Field1;
							var right = ((SPiecewise)rightExpr).Field1;
							if (left == null) {
								if (right == null) {
									return Mpl.True.singleton;
								} else {
									return null;
								}
							}
							var leftCell = (Mpl.__ne7ac0786668e0ff0f02b62bd)left;
							if (right == null) {
								return null;
							}
							var rightCell = (Mpl.__ne7ac0786668e0ff0f02b62bd)right;
							// Each piece is an object array whose elements 0 and 1 must both
							// match, and the second is skipped if the first fails.
							var rightPiece = (object[])rightCell.Field1;
							var leftPiece = (object[])leftCell.Field1;
							if ((expr_eq(leftPiece[0], rightPiece[0]) != null ? expr_eq(leftPiece[1], rightPiece[1]) : null) != null) {
								leftExpr = new SPiecewise(leftCell.Field2);
								rightExpr = new SPiecewise(rightCell.Field2);
								continue;
							} else {
								return null;
							}
						}
					// Any tag not listed, such as 3, gives null.
					default:
						return null;
				}
			}
		}
	}
}

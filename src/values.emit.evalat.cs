/*
 * Emits an expression evaluated under a list of bindings, either as a parenthesized "let" form or
 * as an "ml:program" element. emitEvalAtSet walks the raw binding expressions recursively, drops
 * pairs whose two sides compare equal under expr_eq, and collects the rest in reverse. It then
 * hands them to emitEvalAt. emitEvalAt unwraps parentheses and nested single-binding applications
 * before emitting.
 */
using Mpl;
using Mpl.Run;
using Efi;
using McdRun;
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;

namespace ZalveVik
{
	public partial class values
	{
		public static object emitEvalAtSet(object format, object body, object bindings, object collected)
		{
			if (bindings == null)
			{
				// collected was built by prepending, so reversing restores the input order of the
				// kept pairs.
				return emitEvalAt(format, body, ((Mpl.Run.Function) McdRun.values.reverse).Call_1<object, object>(collected));
			}
			Cons cell = (Cons) bindings;
			object[] pair = matchBindingPair(cell.Field1);
			if (pair == null)
			{
				// Any binding that is not a two-argument application of operator 111 or 117 aborts
				// the whole set.
				return Mpl.Run.AppException.Raise("bad_syntax");
			}
			if (expr_eq(pair[0], pair[1]) != null)
			{
				return emitEvalAtSet(format, body, cell.Field2, collected);
			}
			return emitEvalAtSet(format, body, cell.Field2, new Cons(new object[] { pair[0], pair[1] }, collected));
		}

		/// <summary>
		/// Returns the two arguments of an application whose head is a literal with tag 111 or 117;
		/// null for any other shape or argument count.
		/// </summary>
		private static object[] matchBindingPair(object expr)
		{
			if (((Mpl.Run.Tag) expr).m_tag != 4)
			{
				return null;
			}
			App app = (App) expr;
			if (((Mpl.Run.Tag) app.Field1).m_tag != 0)
			{
				return null;
			}
			int op = ((Mpl.Run.Tag) ((Literal) app.Field1).Field1).m_tag;
			if (op != 111 && op != 117)
			{
				return null;
			}
			if (app.Field2 == null)
			{
				return null;
			}
			Cons first = (Cons) app.Field2;
			if (first.Field2 == null)
			{
				return null;
			}
			Cons second = (Cons) first.Field2;
			if (second.Field2 != null)
			{
				return null;
			}
			return new object[] {first.Field1, second.Field1};
		}

		public static object emitEvalAt(object format, object expr, object bindings)
		{
			// Format tags 0 and 3 throw, tag 2 emits "let", and all other tags fall through to the
			// XML path.
			switch (((Mpl.Run.Tag) format).m_tag)
			{
				case 0:
				case 3:
					throw new Mpl.Run.AppException("pattern match exception");
				case 2:
					return emitWrapped("let", eThree(emitParenthesized(emitSequence(RL.singleton, McdRun.values.map(er, bindings))), emitString(" "), emitExpr(RL.singleton, expr)));
			}
			int exprTag = ((Mpl.Run.Tag) expr).m_tag;
			if (exprTag == 2)
			{
				Parens parens = (Parens) expr;
				return emitEvalAt(XML.singleton, parens.Field1, bindings);
			}
			if (exprTag == 4)
			{
				App app = (App) expr;
				if (((Mpl.Run.Tag) app.Field1).m_tag == 0 && ((Mpl.Run.Tag) ((Literal) app.Field1).Field1).m_tag == 176 && app.Field2 != null)
				{
					Cons bodyCell = (Cons) app.Field2;
					if (bodyCell.Field2 != null)
					{
						Cons bindingCell = (Cons) bodyCell.Field2;
						if (bindingCell.Field2 == null)
						{
							object[] pair = matchBindingPair(bindingCell.Field1);
							if (pair != null)
							{
								// An outer binding is pushed first, so a binding nested deeper
								// ends up nearer the front of the list.
								return emitEvalAt(XML.singleton, bodyCell.Field1, new Cons(new object[] { pair[0], pair[1] }, bindings));
							}
						}
					}
				}
			}
			// Each binding is emitted through eq, followed by the innermost body.
			return emitTagged("ml:program", null, eTwo(emitSequence(XML.singleton, McdRun.values.map(eq, bindings)), emitExpr(XML.singleton, expr)));
		}

		public static object emitXMLDefaultApply(object function, object arguments)
		{
			return emitTagged("ml:apply", null, emitExprSeq(XML.singleton, new Cons(function, arguments)));
		}
	}
}

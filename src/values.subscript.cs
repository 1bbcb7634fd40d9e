/*
 * Turns a subscript, an array plus a cons list of one or two index expressions, into an
 * application node. An index that is a range application with exactly two arguments sends the
 * result to a submatrix call, where a plain index on the other axis becomes a one-element range.
 * Otherwise each plain index is shifted through the origin literal and passed to a one- or
 * two-dimensional subscript operator. Argument lists are built by ArgList in the order given.
 */
namespace ZalveVik {
    using Mpl;
    using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;

    public partial class values
    {

        public static object build_subscript(object array, object indices)
        {
            // An empty index list matches no subscript shape, so it raises the same exception as a
            // list longer than two.
            if (indices == null) {
                throw new Mpl.Run.AppException("pattern match exception");
            }
            Cons first = (Cons)indices;
            object rest = first.Field2;
            object origin = new Literal(new Id("mc_ORIGIN"));

            if (rest == null) {
                object from, to;
                // A lone range index becomes rows from..to, with the column fixed to the literal
                // range 1..1.
                if (TryGetRange(first.Field1, out from, out to)) {
                    return SubMatrix(array, from, to, new Literal(new ITok(1)), new Literal(new ITok(1)));
                }
                return new App(new Literal(T_SUB1.singleton), ArgList(array, ZeroBased(origin, first.Field1), origin));
            }

            Cons second = (Cons)rest;
            if (second.Field2 != null) {
                throw new Mpl.Run.AppException("pattern match exception");
            }

            object rowFrom, rowTo, colFrom, colTo;
            bool rowRange = TryGetRange(first.Field1, out rowFrom, out rowTo);
            bool colRange = TryGetRange(second.Field1, out colFrom, out colTo);

            // When only one index is a range, the plain index is used as both bounds of its axis,
            // so a[1..3, 2] becomes rows 1..3 and columns 2..2.
            if (rowRange && colRange) {
                return SubMatrix(array, rowFrom, rowTo, colFrom, colTo);
            }
            if (rowRange) {
                return SubMatrix(array, rowFrom, rowTo, second.Field1, second.Field1);
            }
            if (colRange) {
                return SubMatrix(array, first.Field1, first.Field1, colFrom, colTo);
            }
            // Neither index is a range, so each is shifted through the origin literal, which is
            // also passed as the last argument.
            return new App(new Literal(T_SUB2.singleton), ArgList(array, ZeroBased(origin, first.Field1), ZeroBased(origin, second.Field1), origin));
        }

        /// <summary>
        /// Matches an application whose operator is a literal holding a range-tagged value and
        /// whose argument list has exactly two cells; when it returns false, both outs stay null.
        /// </summary>
        private static bool TryGetRange(object index, out object from, out object to)
        {
            from = null;
            to = null;
            if (((Mpl.Run.Tag)index).m_tag != AppTag) {
                return false;
            }
            App app = (App)index;
            object op = app.Field1;
            if (((Mpl.Run.Tag)op).m_tag != LiteralTag) {
                return false;
            }
            if (((Mpl.Run.Tag)((Literal)op).Field1).m_tag != RangeTag) {
                return false;
            }
            object args = app.Field2;
            if (args == null) {
                return false;
            }
            Cons fromCell = (Cons)args;
            object tail = fromCell.Field2;
            if (tail == null) {
                return false;
            }
            Cons toCell = (Cons)tail;
            if (toCell.Field2 != null) {
                return false;
            }
            from = fromCell.Field1;
            to = toCell.Field1;
            return true;
        }

        private static object SubMatrix(object array, object rowFrom, object rowTo, object colFrom, object colTo)
        {
            return new App(new Literal(T_MUSUBMATRIX.singleton), ArgList(array, rowFrom, rowTo, colFrom, colTo));
        }

        /// <summary>
        /// Builds the expression predecessor applied to origin + index; the index is only wrapped
        /// here, not evaluated.
        /// </summary>
        private static object ZeroBased(object origin, object index)
        {
            return predecessor(new App(new Literal(T_PLUS.singleton), ArgList(origin, index)));
        }

        /// <summary>
        /// Walks the items from the end so that each new cell is prepended and the given order is
        /// kept: (a, b) gives Cons(a, Cons(b, null)), and no items gives null.
        /// </summary>
        private static object ArgList(params object[] items)
        {
            object list = null;
            for (int i = items.Length - 1; i >= 0; i--) {
                list = new Cons(items[i], list);
            }
            return list;
        }
    }
}

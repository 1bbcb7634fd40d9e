/*
 * Holds two untyped values, and ToString concatenates them into a parenthesized form that begins
 * with Map.
 */
using Mpl.Run;
using Mpl;

namespace ZalveVik
{
    public class Map
    {
        public object Field1;
        public object Field2;
        public Map(object f1, object f2) { this.Field1 = f1; this.Field2 = f2;}
        public override string ToString() { return DynamicType.MplConcat3(DynamicType.MplConcat3("(Map ", Field1, " "), Field2, ")"); }
    }
}

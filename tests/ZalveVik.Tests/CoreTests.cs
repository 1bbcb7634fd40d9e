/*
 * Checks the values simplifications on expression trees built from Literal and App nodes. add
 * folds two integer literals into one. add also cancels a term against its negation, leaving the
 * other operands. negative of a negation returns the same operand object. make_bijective_map
 * raises on a repeated key.
 */
using Mpl.Run;
using Xunit;
using ZalveVik;
using Cons = Mpl.__ne7ac0786668e0ff0f02b62bd;

public class CoreTests
{
    static object Int(int i) { return new Literal(new ITok(i)); }
    static object Sym(string name) { return new Literal(new Id(name)); }

    [Fact]
    public void add_folds_integer_literals_and_cancels_a_negation()
    {
        var sum = (Literal)values.add(Int(2), Int(3));
        Assert.Equal(5, ((ITok)sum.Field1).Field1);
        var zero = (Literal)values.add(Sym("x"), values.negative(Sym("x")));
        Assert.Equal(0, ((ITok)zero.Field1).Field1);
        // x - y + (-x) is -y.
        var difference = new App(new Literal(T_MINUS.singleton), new Cons(Sym("x"), new Cons(Sym("y"), null)));
        // The surviving operand is printed as an App of T_UMINUS on a one-item list.
        Assert.Equal("(App (Literal T_UMINUS) [(Literal (Id y))])", values.add(difference, values.negative(Sym("x"))).ToString());
    }

    [Fact]
    public void negative_of_a_negation_gives_back_the_operand()
    {
        var x = Sym("x");
        Assert.Same(x, values.negative(values.negative(x)));
    }

    [Fact]
    public void make_bijective_map_refuses_a_repeated_key()
    {
        // Each entry is a key-value array, and both entries use the key "a".
        var entries = new Cons(new object[] { "a", 1 }, new Cons(new object[] { "a", 2 }, null));
        var e = Assert.Throws<AppException>(() => values.make_bijective_map(entries));
        Assert.Equal("duplicate hash key", e.Message);
    }
}

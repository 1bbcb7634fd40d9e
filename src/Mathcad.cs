/*
 * Singleton Tag subclass that passes 3 to the Tag constructor; ToString returns its class name.
 */
using Mpl.Run;
using Mpl;

namespace ZalveVik
{
    public class Mathcad : Tag
    {
        public static Mathcad singleton;
        static Mathcad()
        {
	    singleton = new Mathcad();
        }
        public Mathcad() : base(3){}
        public override string ToString() { return "Mathcad"; }
    }
}

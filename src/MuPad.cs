/*
 * Singleton Tag subclass that passes 0 to the Tag constructor; ToString returns its class name.
 */
using Mpl.Run;
using Mpl;

namespace ZalveVik
{
    public class MuPad : Tag
    {
        public static MuPad singleton;
        static MuPad()
        {
	    singleton = new MuPad();
        }
        public MuPad() : base(0){}
        public override string ToString() { return "MuPad"; }
    }
}

/*
 * A marker type whose one shared instance is built by the static constructor.
 */
using Mpl.Run;
using Mpl;

namespace ZalveVik
{
    public class DAllow
    {
        public static DAllow singleton;
        static DAllow()
        {
	    singleton = new DAllow();
        }
        public DAllow(){}
        public override string ToString() { return "DAllow"; }
    }
}

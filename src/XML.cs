/*
 * Singleton Tag subclass that passes 1 to Tag's constructor; ToString returns its class name.
 */
using Mpl.Run;
using Mpl;

namespace ZalveVik
{
    public class XML : Tag
    {
        public static XML singleton;
        static XML()
        {
	    singleton = new XML();
        }
        public XML() : base(1){}
        public override string ToString() { return "XML"; }
    }
}

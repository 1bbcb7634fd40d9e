/*
 * Singleton Tag subclass that passes 2 to Tag's constructor; ToString returns its class name.
 */
using Mpl.Run;
using Mpl;

namespace ZalveVik
{
    public class RL : Tag
    {
        public static RL singleton;
        static RL()
        {
	    singleton = new RL();
        }
        public RL() : base(2){}
        public override string ToString() { return "RL"; }
    }
}

// Stand-in for IdentityMine.Avalon.Controls.PowerChecker (which reports whether the machine can afford the 3D
// transitions). Here the answer comes from WPF's render tier: no hardware acceleration (tier 0) gives GFX,
// the plan under which the program skips its 3D flips.
using System.Windows.Media;

namespace IdentityMine.Avalon.Controls
{
    public class PowerChecker
    {
        public enum PowerPlan
        {
            /// <summary>图形加速可用</summary>
            Normal,
            /// <summary>图形受限：不做 3D 动画</summary>
            GFX
        }

        public PowerPlan ActivePowerPlan
        {
            get { return (RenderCapability.Tier >> 16) == 0 ? PowerPlan.GFX : PowerPlan.Normal; }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 社区系统工具栏皮肤颜色: 各模块界面 ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new clsToolStripColorControl()) 使用
    /// </summary>
    public class clsToolStripColorControl : ProfessionalColorTable
    {
        private static readonly Color s_colBegin = Color.FromArgb(227, 239, 255);
        private static readonly Color s_colMiddle = Color.FromArgb(199, 223, 255);
        private static readonly Color s_colEnd = Color.FromArgb(173, 209, 255);

        public override Color ToolStripGradientBegin { get { return s_colBegin; } }
        public override Color ToolStripGradientMiddle { get { return s_colMiddle; } }
        public override Color ToolStripGradientEnd { get { return s_colEnd; } }
        public override Color ToolStripBorder { get { return s_colEnd; } }
        public override Color MenuStripGradientBegin { get { return s_colBegin; } }
        public override Color MenuStripGradientEnd { get { return s_colMiddle; } }
    }
}

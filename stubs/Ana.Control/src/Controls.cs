// Stand-in controls of the anaesthesia control library (namespace jalmeDor.Ana.Control): no file of the
// tree holds them; only the members the screens call.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ana.Control
{
    /// <summary>下拉选择框</summary>
    public class DropListBox : ComboBox
    {
    }

    /// <summary>
    /// 导航栏按钮下的竖排工具条：Items 里的按钮自上而下排列，超出时滚动
    /// </summary>
    public class ToolStripPanel : ToolStrip
    {
        public ToolStripPanel()
        {
            this.Dock = DockStyle.Fill;
            this.GripStyle = ToolStripGripStyle.Hidden;
            this.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.AutoSize = false;
            this.CanOverflow = true;
        }

        /// <summary>按钮图标大小</summary>
        public System.Drawing.Size ImageSize
        {
            get { return this.ImageScalingSize; }
            set { this.ImageScalingSize = value; }
        }
    }
}

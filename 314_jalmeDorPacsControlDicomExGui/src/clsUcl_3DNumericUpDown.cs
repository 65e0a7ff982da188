using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 三维重建面板的数值框: a NumericUpDown drawn with a frame of FrameColor/FrameStyle.
    /// </summary>
    public class clsUcl_3DNumericUpDown : NumericUpDown
    {
        private Color m_clrFrame = Color.Gray;
        private ButtonBorderStyle m_enmFrameStyle = ButtonBorderStyle.Solid;

        [Description("边框颜色"), Category("Appearance")]
        public Color FrameColor
        {
            get { return m_clrFrame; }
            set { m_clrFrame = value; this.Invalidate(); }
        }

        [Description("边框样式"), Category("Appearance")]
        public ButtonBorderStyle FrameStyle
        {
            get { return m_enmFrameStyle; }
            set { m_enmFrameStyle = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, m_clrFrame, m_enmFrameStyle);
        }
    }
}

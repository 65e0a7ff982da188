using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 摆药进度提示: small progress window (total, current item, done/left).
    /// </summary>
    public class frmSamllScreenMsg : Form
    {
        internal Label m_lblTotalNum;
        internal Label m_lblMsg;
        internal Label m_lblBottom;

        public frmSamllScreenMsg()
        {
            m_lblTotalNum = new Label { Name = "m_lblTotalNum", Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleCenter };
            m_lblMsg = new Label { Name = "m_lblMsg", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            m_lblBottom = new Label { Name = "m_lblBottom", Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleCenter };
            this.Controls.Add(m_lblMsg);
            this.Controls.Add(m_lblBottom);
            this.Controls.Add(m_lblTotalNum);
            this.ClientSize = new Size(320, 90);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ControlBox = false;
            this.Text = "请稍候";
        }
    }

    /// <summary>
    /// 退药进度提示
    /// </summary>
    public class frmSamllScreenMsg2 : frmSamllScreenMsg
    {
        public frmSamllScreenMsg2()
        {
            this.Text = "退药中,请稍候";
        }
    }
}

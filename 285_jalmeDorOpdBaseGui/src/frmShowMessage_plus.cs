using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// 输入框旁的提示：m_mthShowByTextBox 在文本框下方显示提示文字，数秒后自动关闭。
    /// </summary>
    public class frmShowMessage_plus : Form
    {
        private Label m_lblMessage;
        private Timer m_tmrClose;

        public frmShowMessage_plus()
        {
            this.m_lblMessage = new Label();
            this.m_tmrClose = new Timer();
            this.m_lblMessage.Dock = DockStyle.Fill;
            this.m_lblMessage.ForeColor = Color.Red;
            this.m_lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(this.m_lblMessage);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.LightYellow;
            this.TopMost = true;
            this.m_tmrClose.Interval = 3000;
            this.m_tmrClose.Tick += (s, e) => { this.m_tmrClose.Stop(); this.Close(); };
            this.Name = "frmShowMessage_plus";
        }

        public void m_mthShowByTextBox(TextBox p_txtBox, string p_strMessage)
        {
            this.m_lblMessage.Text = p_strMessage;
            Size objSize = TextRenderer.MeasureText(p_strMessage, this.m_lblMessage.Font);
            this.Size = new Size(objSize.Width + 16, objSize.Height + 10);
            if (p_txtBox != null)
            {
                Point objPt = p_txtBox.PointToScreen(new Point(0, p_txtBox.Height));
                this.Location = objPt;
            }
            this.m_tmrClose.Start();
            this.Show();
            if (p_txtBox != null)
                p_txtBox.Focus();
        }
    }
}

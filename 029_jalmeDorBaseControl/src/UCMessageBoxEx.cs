using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 消息提示框(极简风格), 用法同MessageBox.Show
    /// The overload with a wait time keeps the box open until the time has run out: its button and
    /// close box stay disabled and the remaining seconds are shown on the button.
    /// </summary>
    public class UCMessageBoxEx : Form
    {
        private const string c_strDefaultCaption = "提示";

        private Label m_lblText;
        private Label m_lblDetail;
        private PictureBox m_picIcon;
        private FlowLayoutPanel m_pnlButtons;
        private Button m_btnWait;
        private Timer m_tmrWait;
        private int m_intWaitSeconds = 0;
        private string m_strWaitButtonText = string.Empty;

        private UCMessageBoxEx(string p_strText, string p_strCaption, string p_strDetail, MessageBoxButtons p_enmButtons, MessageBoxIcon p_enmIcon, Font p_fntText)
        {
            this.Text = string.IsNullOrEmpty(p_strCaption) ? c_strDefaultCaption : p_strCaption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            this.Font = new Font("微软雅黑", 10F);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Padding = new Padding(12);

            TableLayoutPanel tlpMain = new TableLayoutPanel();
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 2;
            tlpMain.RowCount = 3;
            tlpMain.Dock = DockStyle.Fill;

            m_picIcon = new PictureBox();
            m_picIcon.Size = new Size(32, 32);
            m_picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            Icon icon = m_icoGetIcon(p_enmIcon);
            m_picIcon.Visible = icon != null;
            if (icon != null) m_picIcon.Image = icon.ToBitmap();
            tlpMain.Controls.Add(m_picIcon, 0, 0);

            m_lblText = new Label();
            m_lblText.AutoSize = true;
            m_lblText.MaximumSize = new Size(480, 0);
            m_lblText.Margin = new Padding(6, 6, 6, 6);
            m_lblText.Text = p_strText ?? string.Empty;
            if (p_fntText != null) m_lblText.Font = p_fntText;
            tlpMain.Controls.Add(m_lblText, 1, 0);

            m_lblDetail = new Label();
            m_lblDetail.AutoSize = true;
            m_lblDetail.MaximumSize = new Size(480, 0);
            m_lblDetail.Margin = new Padding(6, 0, 6, 6);
            m_lblDetail.ForeColor = Color.Gray;
            m_lblDetail.Text = p_strDetail ?? string.Empty;
            m_lblDetail.Visible = !string.IsNullOrEmpty(p_strDetail);
            tlpMain.Controls.Add(m_lblDetail, 1, 1);

            m_pnlButtons = new FlowLayoutPanel();
            m_pnlButtons.AutoSize = true;
            m_pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            m_pnlButtons.Dock = DockStyle.Fill;
            m_pnlButtons.Margin = new Padding(0, 12, 0, 0);
            tlpMain.Controls.Add(m_pnlButtons, 0, 2);
            tlpMain.SetColumnSpan(m_pnlButtons, 2);

            m_mthAddButtons(p_enmButtons);
            this.Controls.Add(tlpMain);
        }

        private static Icon m_icoGetIcon(MessageBoxIcon p_enmIcon)
        {
            switch (p_enmIcon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }

        private void m_mthAddButtons(MessageBoxButtons p_enmButtons)
        {
            List<KeyValuePair<string, DialogResult>> lstButtons = new List<KeyValuePair<string, DialogResult>>();
            switch (p_enmButtons)
            {
                case MessageBoxButtons.OKCancel:
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("确定", DialogResult.OK));
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("取消", DialogResult.Cancel));
                    break;
                case MessageBoxButtons.YesNo:
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("是", DialogResult.Yes));
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("否", DialogResult.No));
                    break;
                case MessageBoxButtons.YesNoCancel:
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("是", DialogResult.Yes));
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("否", DialogResult.No));
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("取消", DialogResult.Cancel));
                    break;
                case MessageBoxButtons.RetryCancel:
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("重试", DialogResult.Retry));
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("取消", DialogResult.Cancel));
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("中止", DialogResult.Abort));
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("重试", DialogResult.Retry));
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("忽略", DialogResult.Ignore));
                    break;
                default:
                    lstButtons.Add(new KeyValuePair<string, DialogResult>("确定", DialogResult.OK));
                    break;
            }
            // The panel flows right to left, so the buttons are added last-first.
            for (int i = lstButtons.Count - 1; i >= 0; i--)
            {
                UCButtonEx btn = new UCButtonEx();
                btn.Text = lstButtons[i].Key;
                btn.DialogResult = lstButtons[i].Value;
                btn.Size = new Size(86, 32);
                m_pnlButtons.Controls.Add(btn);
                if (i == 0) this.AcceptButton = btn;
                if (lstButtons[i].Value == DialogResult.Cancel || lstButtons[i].Value == DialogResult.No || lstButtons.Count == 1)
                {
                    this.CancelButton = btn;
                }
            }
        }

        /// <summary>
        /// 等待p_intWaitSeconds秒后才能关闭
        /// </summary>
        private void m_mthSetWait(int p_intWaitSeconds)
        {
            if (p_intWaitSeconds <= 0)
            {
                return;
            }
            m_intWaitSeconds = p_intWaitSeconds;
            m_btnWait = (Button)this.AcceptButton;
            m_strWaitButtonText = m_btnWait.Text;
            m_btnWait.Enabled = false;
            this.ControlBox = false;
            this.CancelButton = null;
            m_mthShowWaitSeconds();

            m_tmrWait = new Timer();
            m_tmrWait.Interval = 1000;
            m_tmrWait.Tick += new EventHandler(m_tmrWait_Tick);
            m_tmrWait.Start();
        }

        private void m_mthShowWaitSeconds()
        {
            m_btnWait.Text = m_strWaitButtonText + "(" + m_intWaitSeconds.ToString() + ")";
        }

        private void m_tmrWait_Tick(object sender, EventArgs e)
        {
            m_intWaitSeconds--;
            if (m_intWaitSeconds > 0)
            {
                m_mthShowWaitSeconds();
                return;
            }
            m_tmrWait.Stop();
            m_btnWait.Text = m_strWaitButtonText;
            m_btnWait.Enabled = true;
            this.ControlBox = true;
            this.CancelButton = m_btnWait;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // While the wait runs the user cannot close the box (Alt+F4 included).
            if (m_intWaitSeconds > 0 && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_tmrWait != null)
            {
                m_tmrWait.Dispose();
                m_tmrWait = null;
            }
            base.Dispose(disposing);
        }

        private static DialogResult s_enmShow(IWin32Window p_objOwner, string p_strText, string p_strCaption, string p_strDetail, MessageBoxButtons p_enmButtons, MessageBoxIcon p_enmIcon, Font p_fntText, int p_intWaitSeconds)
        {
            using (UCMessageBoxEx frm = new UCMessageBoxEx(p_strText, p_strCaption, p_strDetail, p_enmButtons, p_enmIcon, p_fntText))
            {
                frm.m_mthSetWait(p_intWaitSeconds);
                return p_objOwner == null ? frm.ShowDialog() : frm.ShowDialog(p_objOwner);
            }
        }

        public static DialogResult Show(string p_strText)
        {
            return s_enmShow(null, p_strText, c_strDefaultCaption, null, MessageBoxButtons.OK, MessageBoxIcon.None, null, 0);
        }

        public static DialogResult Show(string p_strText, string p_strCaption, MessageBoxButtons p_enmButtons)
        {
            return s_enmShow(null, p_strText, p_strCaption, null, p_enmButtons, MessageBoxIcon.None, null, 0);
        }

        public static DialogResult Show(string p_strText, string p_strCaption, MessageBoxButtons p_enmButtons, MessageBoxIcon p_enmIcon)
        {
            return s_enmShow(null, p_strText, p_strCaption, null, p_enmButtons, p_enmIcon, null, 0);
        }

        public static DialogResult Show(IWin32Window p_objOwner, string p_strText, string p_strCaption, MessageBoxButtons p_enmButtons, MessageBoxIcon p_enmIcon)
        {
            return s_enmShow(p_objOwner, p_strText, p_strCaption, null, p_enmButtons, p_enmIcon, null, 0);
        }

        /// <summary>
        /// p_strDetail: 附加说明, 显示在提示文字下面
        /// </summary>
        public static DialogResult Show(string p_strText, string p_strCaption, string p_strDetail)
        {
            return s_enmShow(null, p_strText, p_strCaption, p_strDetail, MessageBoxButtons.OK, MessageBoxIcon.None, null, 0);
        }

        public static DialogResult Show(string p_strText, string p_strCaption, string p_strDetail, MessageBoxButtons p_enmButtons, MessageBoxIcon p_enmIcon)
        {
            return s_enmShow(null, p_strText, p_strCaption, p_strDetail, p_enmButtons, p_enmIcon, null, 0);
        }

        /// <summary>
        /// 提示框p_intWaitSeconds秒后才能关闭
        /// </summary>
        public static DialogResult Show(string p_strText, int p_intWaitSeconds, string p_strCaption, string p_strDetail)
        {
            return s_enmShow(null, p_strText, p_strCaption, p_strDetail, MessageBoxButtons.OK, MessageBoxIcon.Warning, null, p_intWaitSeconds);
        }

        /// <summary>
        /// 醒目样式: 提示文字加粗放大
        /// </summary>
        public static DialogResult ShowStyle(string p_strText, string p_strCaption, MessageBoxButtons p_enmButtons, MessageBoxIcon p_enmIcon)
        {
            return s_enmShow(null, p_strText, p_strCaption, null, p_enmButtons, p_enmIcon, new Font("微软雅黑", 14F, FontStyle.Bold), 0);
        }
    }
}

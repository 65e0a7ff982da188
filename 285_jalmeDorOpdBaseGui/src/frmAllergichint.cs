using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// 过敏(传染病)信息提示窗:医生站载入病人时在屏幕上显示病人的过敏史等提示。
    /// 调用方(住院医嘱录入 frmBIHOrderInput)按名创建,设置 DesktopLocation、Title、CONTENTTEXT 后 Show/Hide/Close。
    /// </summary>
    public class frmAllergichint : Form
    {
        private Label lblTitle;
        private TextBox txtContent;

        public frmAllergichint()
        {
            this.lblTitle = new Label();
            this.txtContent = new TextBox();
            this.SuspendLayout();
            // lblTitle
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Height = 22;
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.Font = new Font(this.Font, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.Red;
            this.lblTitle.Text = "过敏信息";
            // txtContent
            this.txtContent.Dock = DockStyle.Fill;
            this.txtContent.Multiline = true;
            this.txtContent.ReadOnly = true;
            this.txtContent.ScrollBars = ScrollBars.Vertical;
            this.txtContent.ForeColor = Color.Red;
            this.txtContent.BackColor = Color.LightYellow;
            // frmAllergichint
            this.ClientSize = new Size(300, 150);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Text = "提示";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 提示标题
        /// </summary>
        public string Title
        {
            get { return this.lblTitle.Text; }
            set { this.lblTitle.Text = value; }
        }

        /// <summary>
        /// 提示内容
        /// </summary>
        public string CONTENTTEXT
        {
            get { return this.txtContent.Text; }
            set { this.txtContent.Text = value; }
        }

        /// <summary>
        /// 提示窗不抢输入焦点
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// 报表生成进度框: m_mthShow 以模态显示提示和滚动进度条, 直至调用方隐藏(Visible = false);
    /// 点"取消"时触发 m_ProgressCancel 并隐藏
    /// </summary>
    public class frmProgressBar : Form
    {
        /// <summary>
        /// 取消事件
        /// </summary>
        public event ProgressCancel m_ProgressCancel;

        internal Label lblContent;
        internal ProgressBar pbgBar;
        internal Button m_cmdCancel;

        public frmProgressBar()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblContent = new Label();
            this.pbgBar = new ProgressBar();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            this.lblContent.Location = new Point(12, 12);
            this.lblContent.Size = new Size(336, 20);
            this.pbgBar.Location = new Point(12, 38);
            this.pbgBar.Size = new Size(336, 20);
            this.pbgBar.Style = ProgressBarStyle.Marquee;
            this.m_cmdCancel.Location = new Point(273, 66);
            this.m_cmdCancel.Size = new Size(75, 25);
            this.m_cmdCancel.Text = "取消(&C)";
            this.m_cmdCancel.Click += new EventHandler(this.m_cmdCancel_Click);
            this.ClientSize = new Size(360, 100);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.pbgBar);
            this.Controls.Add(this.m_cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "请稍候";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 显示进度框
        /// </summary>
        /// <param name="p_strContent">提示内容</param>
        public void m_mthShow(string p_strContent)
        {
            this.lblContent.Text = p_strContent;
            if (!this.Visible)
            {
                this.ShowDialog();
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // 调用方隐藏(Visible = false)即结束模态显示; Mono 隐藏模态框时不退出其消息循环, 报表窗体一直不可用
            if (!this.Visible && this.Modal)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            if (m_ProgressCancel != null)
            {
                m_ProgressCancel(this, e);
            }
            this.Visible = false;
        }
    }
}

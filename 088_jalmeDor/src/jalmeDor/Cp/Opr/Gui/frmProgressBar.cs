using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 提交医嘱进度：m_pgbLoadingBar 为进度条，m_labSubm 显示已签名条数，m_labMax 显示总条数。
    /// 由 clsCtl_NodeOrderGenerate_Dalvaria.m_mthCommitAllOrders 显示、推进并在完成后释放。
    /// </summary>
    public class frmProgressBar : Form
    {
        public ProgressBar m_pgbLoadingBar;
        public Label m_labSubm;
        public Label m_labMax;
        private Label m_labTitle;
        private Label m_labSplit;

        public frmProgressBar()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_labTitle = new Label();
            this.m_pgbLoadingBar = new ProgressBar();
            this.m_labSubm = new Label();
            this.m_labSplit = new Label();
            this.m_labMax = new Label();
            this.SuspendLayout();

            this.m_labTitle.AutoSize = true;
            this.m_labTitle.Location = new Point(12, 12);
            this.m_labTitle.Text = "正在提交医嘱，请稍候...";

            this.m_pgbLoadingBar.Location = new Point(12, 36);
            this.m_pgbLoadingBar.Size = new Size(300, 20);

            this.m_labSubm.AutoSize = true;
            this.m_labSubm.Location = new Point(230, 64);
            this.m_labSubm.Text = "0";

            this.m_labSplit.AutoSize = true;
            this.m_labSplit.Location = new Point(262, 64);
            this.m_labSplit.Text = "/";

            this.m_labMax.AutoSize = true;
            this.m_labMax.Location = new Point(274, 64);
            this.m_labMax.Text = "0";

            this.ClientSize = new Size(326, 88);
            this.Controls.Add(this.m_labTitle);
            this.Controls.Add(this.m_pgbLoadingBar);
            this.Controls.Add(this.m_labSubm);
            this.Controls.Add(this.m_labSplit);
            this.Controls.Add(this.m_labMax);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提交医嘱";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

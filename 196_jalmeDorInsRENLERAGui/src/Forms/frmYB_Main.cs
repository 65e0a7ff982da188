using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.RENLERA.Gui
{
    /// <summary>
    /// 医保主界面：医保交易的进度在下方的进度条显示（clsCtl_JSYB 经 m_mthUpdateJinDuTiao 更新）。
    /// </summary>
    public class frmYB_Main : frmMDI_Child_Base
    {
        internal ProgressBar pgbJinDu;
        internal Label lblJinDu;

        public frmYB_Main()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblJinDu = new Label { Dock = DockStyle.Bottom, Height = 20 };
            pgbJinDu = new ProgressBar { Dock = DockStyle.Bottom, Height = 18, Minimum = 0, Maximum = 10 };
            this.Controls.Add(lblJinDu);
            this.Controls.Add(pgbJinDu);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Text = "医保";
        }

        /// <summary>
        /// 显示进度：第 p_intStep 步，共 p_intTotal 步
        /// </summary>
        public void m_mthUpdateJinDuTiao(int p_intStep, int p_intTotal)
        {
            if (p_intTotal <= 0)
            {
                return;
            }
            pgbJinDu.Maximum = p_intTotal;
            pgbJinDu.Value = System.Math.Max(0, System.Math.Min(p_intStep, p_intTotal));
            lblJinDu.Text = p_intStep + "/" + p_intTotal;
            Application.DoEvents();
        }
    }
}

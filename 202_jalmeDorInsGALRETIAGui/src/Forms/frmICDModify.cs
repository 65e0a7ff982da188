using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 医保诊断修改(frmICDModify): no file of the tree held this screen; written plainly from what clsCtl_ICDModify uses:
    /// the controls and values it reads and sets, one button per action of the controller, the controller's
    /// load on Load.
    /// </summary>
    public class frmICDModify : frmMDI_Child_Base
    {
        internal System.Windows.Forms.DataGridView m_gridChargeInfo;
        internal System.Windows.Forms.DateTimePicker timeRQ;
        internal System.Windows.Forms.DateTimePicker timeRQ_S;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtDiagnsis;

        public frmICDModify()
        {
            InitializeComponent();
        }

        //创建Controller
        public override void CreateController()
        {
            this.objController = new clsCtl_ICDModify();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmICDModify_Load(object sender, EventArgs e)
        {
            ((clsCtl_ICDModify)this.objController).m_mthLoad();
        }

        private void btn_m_thQueryCharg_Click(object sender, EventArgs e)
        {
            ((clsCtl_ICDModify)this.objController).m_thQueryCharg();
        }

        private void btn_m_mthModify_Click(object sender, EventArgs e)
        {
            ((clsCtl_ICDModify)this.objController).m_mthModify();
        }

        private void btn_m_mthComfirm_Click(object sender, EventArgs e)
        {
            ((clsCtl_ICDModify)this.objController).m_mthComfirm();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel pnlInput = new FlowLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.m_gridChargeInfo = new System.Windows.Forms.DataGridView();
            this.m_gridChargeInfo.Name = "m_gridChargeInfo";
            this.m_gridChargeInfo.Dock = DockStyle.Fill;
            this.m_gridChargeInfo.AllowUserToAddRows = false;
            this.m_gridChargeInfo.ReadOnly = false;
            this.timeRQ = new System.Windows.Forms.DateTimePicker();
            this.timeRQ.Name = "timeRQ";
            this.timeRQ.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "结束日期", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.timeRQ);
            this.timeRQ_S = new System.Windows.Forms.DateTimePicker();
            this.timeRQ_S.Name = "timeRQ_S";
            this.timeRQ_S.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "开始日期", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.timeRQ_S);
            this.txtDiagnsis = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtDiagnsis.Name = "txtDiagnsis";
            this.txtDiagnsis.Size = new Size(200, 23);
            pnlInput.Controls.Add(new Label() { Text = "诊断", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtDiagnsis);
            UCButtonEx btn_m_thQueryCharg = new UCButtonEx();
            btn_m_thQueryCharg.Text = "查询";
            btn_m_thQueryCharg.Size = new Size(110, 28);
            btn_m_thQueryCharg.Click += new EventHandler(this.btn_m_thQueryCharg_Click);
            pnlButtons.Controls.Add(btn_m_thQueryCharg);
            UCButtonEx btn_m_mthModify = new UCButtonEx();
            btn_m_mthModify.Text = "修改";
            btn_m_mthModify.Size = new Size(110, 28);
            btn_m_mthModify.Click += new EventHandler(this.btn_m_mthModify_Click);
            pnlButtons.Controls.Add(btn_m_mthModify);
            UCButtonEx btn_m_mthComfirm = new UCButtonEx();
            btn_m_mthComfirm.Text = "住院确认";
            btn_m_mthComfirm.Size = new Size(110, 28);
            btn_m_mthComfirm.Click += new EventHandler(this.btn_m_mthComfirm_Click);
            pnlButtons.Controls.Add(btn_m_mthComfirm);
            pnlInput.Dock = DockStyle.Top;
            pnlInput.AutoSize = true;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;
            this.Controls.Add(this.m_gridChargeInfo);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlInput);
            this.ClientSize = new Size(960, 640);
            this.Name = "frmICDModify";
            this.Text = "医保诊断修改";
            this.Load += new EventHandler(this.frmICDModify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

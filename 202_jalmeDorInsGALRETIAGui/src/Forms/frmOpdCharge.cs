using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 医保门诊结算(frmOpdCharge): no file of the tree held this screen; written plainly from what clsCtl_OpdCharge uses:
    /// the controls and values it reads and sets, one button per action of the controller, the controller's
    /// load on Load.
    /// </summary>
    public class frmOpdCharge : frmMDI_Ixdelio_lorbeTo
    {
        internal jalmeDor.Base.Control.UCTextBoxEx aac001;
        internal jalmeDor.Base.Control.UCTextBoxEx aac003;
        internal jalmeDor.Base.Control.UCComboBoxEx aae140;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbBZ;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbQueryType;
        internal System.Windows.Forms.DataGridView dgvDetail;
        internal System.Windows.Forms.DataGridView m_gridChargeInfo;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtIDCard;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtKH;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtMoney;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtYS;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtaaz217;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtxjzf;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtDiagnsis;
        internal jalmeDor.Base.Control.UCTextBoxEx txtJSYWH;
        internal jalmeDor.Base.Control.UCTextBoxEx txtMZJE;
        internal jalmeDor.Base.Control.UCTextBoxEx txtRYZDGJDM;
        internal jalmeDor.Base.Control.UCTextBoxEx txtSQBH;
        internal jalmeDor.Base.Control.UCTextBoxEx txtTCZFJE;
        internal jalmeDor.Base.Control.UCTextBoxEx txtXJZFUJE;
        internal jalmeDor.Base.Control.UCTextBoxEx txtYYBH;
        internal jalmeDor.Base.Control.UCTextBoxEx ucTextBoxEx1;
        internal jalmeDor.Base.Control.UCTextBoxEx ucTextBoxEx2;
        internal jalmeDor.Base.Control.UCTextBoxEx ucTextBoxEx3;

        #region 变量区
        public decimal AccMny;
        public decimal Amount;
        public string OutpatNum = string.Empty;
        public string OutpatTransNo = string.Empty;
        public string m_strYBBillNO = string.Empty;
        public System.Collections.ArrayList objFeeDetailVOLst = new System.Collections.ArrayList();
        public jalmeDor.Ins.ValueObject.clsInsOutCharge_VO p_objOutChargeVO = new jalmeDor.Ins.ValueObject.clsInsOutCharge_VO();
        public jalmeDor.Ins.ValueObject.clsInsPatient_VO p_objPatientVO = new jalmeDor.Ins.ValueObject.clsInsPatient_VO();
        public string strInvoiceNO = string.Empty;
        public string strMD = string.Empty;
        public string strPSAM = string.Empty;
        public string strPatientID = string.Empty;
        public string strPayTypeID = string.Empty;
        public string strYBNO = string.Empty;
        public string strZFJE = string.Empty;
        #endregion

        public frmOpdCharge()
        {
            InitializeComponent();
        }

        //创建Controller
        public override void CreateController()
        {
            this.objController = new clsCtl_OpdCharge();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private void frmOpdCharge_Load(object sender, EventArgs e)
        {
            ((clsCtl_OpdCharge)this.objController).m_mthLoad();
        }

        private void btn_m_mthIDRecod_Click(object sender, EventArgs e)
        {
            ((clsCtl_OpdCharge)this.objController).m_mthIDRecod();
        }

        private void btn_m_mthPersonTreatMent_Click(object sender, EventArgs e)
        {
            ((clsCtl_OpdCharge)this.objController).m_mthPersonTreatMent();
        }

        private void btn_m_mthQueryNoCharge_Click(object sender, EventArgs e)
        {
            ((clsCtl_OpdCharge)this.objController).m_mthQueryNoCharge();
        }

        private void btn_m_mthChargeBack_Click(object sender, EventArgs e)
        {
            ((clsCtl_OpdCharge)this.objController).m_mthChargeBack();
        }

        private void btn_m_mthComputeSelect_Click(object sender, EventArgs e)
        {
            ((clsCtl_OpdCharge)this.objController).m_mthComputeSelect();
        }

        private void btn_m_mthposConfrim_Click(object sender, EventArgs e)
        {
            ((clsCtl_OpdCharge)this.objController).m_mthposConfrim();
        }

        private void btn_m_mthSQDJ_Click(object sender, EventArgs e)
        {
            ((clsCtl_OpdCharge)this.objController).m_mthSQDJ();
        }

        private void btn_m_mthSQCX_Click(object sender, EventArgs e)
        {
            ((clsCtl_OpdCharge)this.objController).m_mthSQCX();
        }

        private void btn_m_mthYBQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_OpdCharge)this.objController).m_mthYBQuery();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel pnlInput = new FlowLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.aac001 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.aac001.Name = "aac001";
            this.aac001.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "个人编号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.aac001);
            this.aac003 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.aac003.Name = "aac003";
            this.aac003.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "姓名", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.aac003);
            this.aae140 = new jalmeDor.Base.Control.UCComboBoxEx();
            this.aae140.Name = "aae140";
            this.aae140.DropDownStyle = ComboBoxStyle.DropDownList;
            this.aae140.Items.AddRange(new object[] { "11-普通门诊", "13-门诊特定病种", "19-门诊慢性病", "71-门诊统筹" });
            this.aae140.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "险种", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.aae140);
            this.cmbBZ = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cmbBZ.Name = "cmbBZ";
            this.cmbBZ.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "病种", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cmbBZ);
            this.cmbQueryType = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cmbQueryType.Name = "cmbQueryType";
            this.cmbQueryType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbQueryType.Items.AddRange(new object[] { "病人信息查询", "门诊登记信息查询", "门诊结算信息查询", "住院登记信息查询", "住院接收转诊确认信息查询", "住院登记撤销查询" });
            this.cmbQueryType.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "查询类型", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cmbQueryType);
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.Dock = DockStyle.Fill;
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.ReadOnly = false;
            this.m_gridChargeInfo = new System.Windows.Forms.DataGridView();
            this.m_gridChargeInfo.Name = "m_gridChargeInfo";
            this.m_gridChargeInfo.Dock = DockStyle.Fill;
            this.m_gridChargeInfo.AllowUserToAddRows = false;
            this.m_gridChargeInfo.ReadOnly = false;
            this.m_txtIDCard = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtIDCard.Name = "m_txtIDCard";
            this.m_txtIDCard.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "身份证号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.m_txtIDCard);
            this.m_txtKH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtKH.Name = "m_txtKH";
            this.m_txtKH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "卡号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.m_txtKH);
            this.m_txtMoney = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtMoney.Name = "m_txtMoney";
            this.m_txtMoney.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "账户余额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.m_txtMoney);
            this.m_txtYS = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtYS.Name = "m_txtYS";
            this.m_txtYS.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "医生", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.m_txtYS);
            this.m_txtaaz217 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtaaz217.Name = "m_txtaaz217";
            this.m_txtaaz217.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "就诊记录号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.m_txtaaz217);
            this.m_txtxjzf = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtxjzf.Name = "m_txtxjzf";
            this.m_txtxjzf.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "个账支付", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.m_txtxjzf);
            this.txtDiagnsis = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtDiagnsis.Name = "txtDiagnsis";
            this.txtDiagnsis.Size = new Size(200, 23);
            pnlInput.Controls.Add(new Label() { Text = "诊断", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtDiagnsis);
            this.txtJSYWH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtJSYWH.Name = "txtJSYWH";
            this.txtJSYWH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "结算业务号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtJSYWH);
            this.txtMZJE = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtMZJE.Name = "txtMZJE";
            this.txtMZJE.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "门诊统筹支付", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtMZJE);
            this.txtRYZDGJDM = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtRYZDGJDM.Name = "txtRYZDGJDM";
            this.txtRYZDGJDM.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "诊断国家代码", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtRYZDGJDM);
            this.txtSQBH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtSQBH.Name = "txtSQBH";
            this.txtSQBH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "社区编号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtSQBH);
            this.txtTCZFJE = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtTCZFJE.Name = "txtTCZFJE";
            this.txtTCZFJE.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "统筹支付金额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtTCZFJE);
            this.txtXJZFUJE = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtXJZFUJE.Name = "txtXJZFUJE";
            this.txtXJZFUJE.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "现金支付金额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtXJZFUJE);
            this.txtYYBH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtYYBH.Name = "txtYYBH";
            this.txtYYBH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "医院编号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtYYBH);
            this.ucTextBoxEx1 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.ucTextBoxEx1.Name = "ucTextBoxEx1";
            this.ucTextBoxEx1.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "总金额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.ucTextBoxEx1);
            this.ucTextBoxEx2 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.ucTextBoxEx2.Name = "ucTextBoxEx2";
            this.ucTextBoxEx2.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "医疗费用总额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.ucTextBoxEx2);
            this.ucTextBoxEx3 = new jalmeDor.Base.Control.UCTextBoxEx();
            this.ucTextBoxEx3.Name = "ucTextBoxEx3";
            this.ucTextBoxEx3.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "公务员统筹支付", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.ucTextBoxEx3);
            UCButtonEx btn_m_mthIDRecod = new UCButtonEx();
            btn_m_mthIDRecod.Text = "身份识别";
            btn_m_mthIDRecod.Size = new Size(110, 28);
            btn_m_mthIDRecod.Click += new EventHandler(this.btn_m_mthIDRecod_Click);
            pnlButtons.Controls.Add(btn_m_mthIDRecod);
            UCButtonEx btn_m_mthPersonTreatMent = new UCButtonEx();
            btn_m_mthPersonTreatMent.Text = "个人待遇查询";
            btn_m_mthPersonTreatMent.Size = new Size(110, 28);
            btn_m_mthPersonTreatMent.Click += new EventHandler(this.btn_m_mthPersonTreatMent_Click);
            pnlButtons.Controls.Add(btn_m_mthPersonTreatMent);
            UCButtonEx btn_m_mthQueryNoCharge = new UCButtonEx();
            btn_m_mthQueryNoCharge.Text = "费用明细查询";
            btn_m_mthQueryNoCharge.Size = new Size(110, 28);
            btn_m_mthQueryNoCharge.Click += new EventHandler(this.btn_m_mthQueryNoCharge_Click);
            pnlButtons.Controls.Add(btn_m_mthQueryNoCharge);
            UCButtonEx btn_m_mthChargeBack = new UCButtonEx();
            btn_m_mthChargeBack.Text = "取消医保结算";
            btn_m_mthChargeBack.Size = new Size(110, 28);
            btn_m_mthChargeBack.Click += new EventHandler(this.btn_m_mthChargeBack_Click);
            pnlButtons.Controls.Add(btn_m_mthChargeBack);
            UCButtonEx btn_m_mthComputeSelect = new UCButtonEx();
            btn_m_mthComputeSelect.Text = "计算选中";
            btn_m_mthComputeSelect.Size = new Size(110, 28);
            btn_m_mthComputeSelect.Click += new EventHandler(this.btn_m_mthComputeSelect_Click);
            pnlButtons.Controls.Add(btn_m_mthComputeSelect);
            UCButtonEx btn_m_mthposConfrim = new UCButtonEx();
            btn_m_mthposConfrim.Text = "pos确认";
            btn_m_mthposConfrim.Size = new Size(110, 28);
            btn_m_mthposConfrim.Click += new EventHandler(this.btn_m_mthposConfrim_Click);
            pnlButtons.Controls.Add(btn_m_mthposConfrim);
            UCButtonEx btn_m_mthSQDJ = new UCButtonEx();
            btn_m_mthSQDJ.Text = "社区登记";
            btn_m_mthSQDJ.Size = new Size(110, 28);
            btn_m_mthSQDJ.Click += new EventHandler(this.btn_m_mthSQDJ_Click);
            pnlButtons.Controls.Add(btn_m_mthSQDJ);
            UCButtonEx btn_m_mthSQCX = new UCButtonEx();
            btn_m_mthSQCX.Text = "社区查询";
            btn_m_mthSQCX.Size = new Size(110, 28);
            btn_m_mthSQCX.Click += new EventHandler(this.btn_m_mthSQCX_Click);
            pnlButtons.Controls.Add(btn_m_mthSQCX);
            UCButtonEx btn_m_mthYBQuery = new UCButtonEx();
            btn_m_mthYBQuery.Text = "医保查询";
            btn_m_mthYBQuery.Size = new Size(110, 28);
            btn_m_mthYBQuery.Click += new EventHandler(this.btn_m_mthYBQuery_Click);
            pnlButtons.Controls.Add(btn_m_mthYBQuery);
            pnlInput.Dock = DockStyle.Top;
            pnlInput.AutoSize = true;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;
            TableLayoutPanel pnlGrids = new TableLayoutPanel();
            pnlGrids.Dock = DockStyle.Fill;
            pnlGrids.ColumnCount = 1;
            pnlGrids.RowCount = 2;
            pnlGrids.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            pnlGrids.Controls.Add(this.dgvDetail, 0, 0);
            pnlGrids.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            pnlGrids.Controls.Add(this.m_gridChargeInfo, 0, 1);
            this.Controls.Add(pnlGrids);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlInput);
            this.ClientSize = new Size(960, 640);
            this.Name = "frmOpdCharge";
            this.Text = "医保门诊结算";
            this.Load += new EventHandler(this.frmOpdCharge_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

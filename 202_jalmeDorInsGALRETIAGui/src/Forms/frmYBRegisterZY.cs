using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 医保入院登记(frmYBRegisterZY): no file of the tree held this screen; written plainly from what clsCtl_YBRegisterZY uses:
    /// the controls and values it reads and sets, one button per action of the controller, the controller's
    /// load on Load.
    /// </summary>
    public class frmYBRegisterZY : frmMDI_Ixdelio_lorbeTo
    {
        internal jalmeDor.Base.Control.UCTextBoxEx YuE;
        internal jalmeDor.Base.Control.UCButtonEx btnYBReg;
        internal jalmeDor.Base.Control.UCComboBoxEx cboBFZYZT;
        internal jalmeDor.Base.Control.UCComboBoxEx cboJSFF;
        internal jalmeDor.Base.Control.UCComboBoxEx cboJZLB;
        internal jalmeDor.Base.Control.UCComboBoxEx cboWSBZ;
        internal jalmeDor.Base.Control.UCComboBoxEx cboXZLX;
        internal jalmeDor.Base.Control.UCComboBoxEx cboYBDY;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbSBBZ;
        internal System.Windows.Forms.DateTimePicker dtmInHjalririaDate;
        internal System.Windows.Forms.LinkLabel labYBCancelReg;
        internal System.Windows.Forms.Panel patientinto;
        internal jalmeDor.Base.Control.UCTextBoxEx textCBH;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtBedno;
        internal jalmeDor.Base.Control.UCTextBoxEx txtCZ;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtDept;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtDiagnsis;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtDoctor;
        internal jalmeDor.Base.Control.UCTextBoxEx txtIDCard;
        internal jalmeDor.Base.Control.UCTextBoxEx txtJZJLH;
        internal jalmeDor.Base.Control.UCTextBoxEx txtName;
        internal jalmeDor.Base.Control.UCTextBoxEx txtRYCYZD;
        internal jalmeDor.Base.Control.UCTextBoxEx txtRYLB;
        internal jalmeDor.Base.Control.UCTextBoxEx txtRYZDGJDM;
        internal jalmeDor.Base.Control.UCTextBoxEx txtSHBZH;
        internal jalmeDor.Base.Control.UCTextBoxEx txtSQBH;
        internal jalmeDor.Base.Control.UCTextBoxEx txtYYBH;
        internal jalmeDor.Base.Control.UCTextBoxEx txtZRYY;
        internal jalmeDor.Base.Control.UCTextBoxEx txtZYH;

        #region 变量区
        public jalmeDor.Ipd.ValueObject.clsBihPatient_VO PatientVO = new jalmeDor.Ipd.ValueObject.clsBihPatient_VO();
        public string strJYDJH = string.Empty;
        public string strMD = string.Empty;
        public string strRegisterId = string.Empty;
        #endregion

        public frmYBRegisterZY()
        {
            InitializeComponent();
        }

        //创建Controller
        public override void CreateController()
        {
            this.objController = new clsCtl_YBRegisterZY();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private void frmYBRegisterZY_Load(object sender, EventArgs e)
        {
            ((clsCtl_YBRegisterZY)this.objController).m_mthInit();
        }

        private void btn_m_mthYbReg_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBRegisterZY)this.objController).m_mthYbReg();
        }

        private void btn_m_mthYbCancelReg_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBRegisterZY)this.objController).m_mthYbCancelReg();
        }

        private void btn_m_mthFilterBed_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBRegisterZY)this.objController).m_mthFilterBed();
        }

        private void btn_m_mthFilterDoc_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBRegisterZY)this.objController).m_mthFilterDoc();
        }

        private void btn_m_thGetPatientInfo_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBRegisterZY)this.objController).m_thGetPatientInfo();
        }

        private void btn_m_mthSQDJ_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBRegisterZY)this.objController).m_mthSQDJ();
        }

        private void btn_m_mthSQCX_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBRegisterZY)this.objController).m_mthSQCX();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel pnlInput = new FlowLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.YuE = new jalmeDor.Base.Control.UCTextBoxEx();
            this.YuE.Name = "YuE";
            this.YuE.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "可报余额", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.YuE);
            this.btnYBReg = new jalmeDor.Base.Control.UCButtonEx();
            this.btnYBReg.Name = "btnYBReg";
            this.btnYBReg.Text = "医保登记";
            this.btnYBReg.Size = new Size(90, 28);
            pnlButtons.Controls.Add(this.btnYBReg);
            this.cboBFZYZT = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cboBFZYZT.Name = "cboBFZYZT";
            this.cboBFZYZT.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBFZYZT.Items.AddRange(new object[] { "否", "是" });
            this.cboBFZYZT.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "是否转院", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cboBFZYZT);
            this.cboJSFF = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cboJSFF.Name = "cboJSFF";
            this.cboJSFF.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboJSFF.Items.AddRange(new object[] { "按项目结算", "按病种结算" });
            this.cboJSFF.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "结算方法", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cboJSFF);
            this.cboJZLB = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cboJZLB.Name = "cboJZLB";
            this.cboJZLB.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "就诊类别", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cboJZLB);
            this.cboWSBZ = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cboWSBZ.Name = "cboWSBZ";
            this.cboWSBZ.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboWSBZ.Items.AddRange(new object[] { "否", "是" });
            this.cboWSBZ.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "外伤标志", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cboWSBZ);
            this.cboXZLX = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cboXZLX.Name = "cboXZLX";
            this.cboXZLX.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "险种类型", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cboXZLX);
            this.cboYBDY = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cboYBDY.Name = "cboYBDY";
            this.cboYBDY.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboYBDY.Items.AddRange(new object[] { "否", "是" });
            this.cboYBDY.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "待遇审核", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cboYBDY);
            this.cmbSBBZ = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cmbSBBZ.Name = "cmbSBBZ";
            this.cmbSBBZ.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSBBZ.Items.AddRange(new object[] { "否", "是" });
            this.cmbSBBZ.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "社保标志", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cmbSBBZ);
            this.dtmInHjalririaDate = new System.Windows.Forms.DateTimePicker();
            this.dtmInHjalririaDate.Name = "dtmInHjalririaDate";
            this.dtmInHjalririaDate.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "入院日期", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.dtmInHjalririaDate);
            this.labYBCancelReg = new System.Windows.Forms.LinkLabel();
            this.labYBCancelReg.Name = "labYBCancelReg";
            this.labYBCancelReg.Text = "取消登记";
            this.labYBCancelReg.AutoSize = true;
            pnlInput.Controls.Add(this.labYBCancelReg);
            this.patientinto = new System.Windows.Forms.Panel();
            this.patientinto.Name = "patientinto";
            this.patientinto.Size = new Size(880, 60);
            pnlInput.Controls.Add(this.patientinto);
            this.textCBH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.textCBH.Name = "textCBH";
            this.textCBH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "个人顺序号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.textCBH);
            this.txtBedno = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtBedno.Name = "txtBedno";
            this.txtBedno.Size = new Size(200, 23);
            pnlInput.Controls.Add(new Label() { Text = "床号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtBedno);
            this.txtCZ = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtCZ.Name = "txtCZ";
            this.txtCZ.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "PSAM号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtCZ);
            this.txtDept = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtDept.Name = "txtDept";
            this.txtDept.Size = new Size(200, 23);
            pnlInput.Controls.Add(new Label() { Text = "科室", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtDept);
            this.txtDiagnsis = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtDiagnsis.Name = "txtDiagnsis";
            this.txtDiagnsis.Size = new Size(200, 23);
            pnlInput.Controls.Add(new Label() { Text = "入院诊断", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtDiagnsis);
            this.txtDoctor = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtDoctor.Name = "txtDoctor";
            this.txtDoctor.Size = new Size(200, 23);
            pnlInput.Controls.Add(new Label() { Text = "医生", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtDoctor);
            this.txtIDCard = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtIDCard.Name = "txtIDCard";
            this.txtIDCard.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "身份证号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtIDCard);
            this.txtJZJLH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtJZJLH.Name = "txtJZJLH";
            this.txtJZJLH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "就诊记录号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtJZJLH);
            this.txtName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "姓名", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtName);
            this.txtRYCYZD = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtRYCYZD.Name = "txtRYCYZD";
            this.txtRYCYZD.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "入院初步诊断", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtRYCYZD);
            this.txtRYLB = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtRYLB.Name = "txtRYLB";
            this.txtRYLB.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "人员类别", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtRYLB);
            this.txtRYZDGJDM = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtRYZDGJDM.Name = "txtRYZDGJDM";
            this.txtRYZDGJDM.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "入院诊断国家代码", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtRYZDGJDM);
            this.txtSHBZH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtSHBZH.Name = "txtSHBZH";
            this.txtSHBZH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "社会保障号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtSHBZH);
            this.txtSQBH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtSQBH.Name = "txtSQBH";
            this.txtSQBH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "社区编号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtSQBH);
            this.txtYYBH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtYYBH.Name = "txtYYBH";
            this.txtYYBH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "医院编号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtYYBH);
            this.txtZRYY = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtZRYY.Name = "txtZRYY";
            this.txtZRYY.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "转入医院", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtZRYY);
            this.txtZYH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.txtZYH.Name = "txtZYH";
            this.txtZYH.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "住院号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.txtZYH);
            UCButtonEx btn_m_mthYbReg = new UCButtonEx();
            btn_m_mthYbReg.Text = "医保住院登记";
            btn_m_mthYbReg.Size = new Size(110, 28);
            btn_m_mthYbReg.Click += new EventHandler(this.btn_m_mthYbReg_Click);
            pnlButtons.Controls.Add(btn_m_mthYbReg);
            UCButtonEx btn_m_mthYbCancelReg = new UCButtonEx();
            btn_m_mthYbCancelReg.Text = "取消住院登记(免责登记)";
            btn_m_mthYbCancelReg.Size = new Size(110, 28);
            btn_m_mthYbCancelReg.Click += new EventHandler(this.btn_m_mthYbCancelReg_Click);
            pnlButtons.Controls.Add(btn_m_mthYbCancelReg);
            UCButtonEx btn_m_mthFilterBed = new UCButtonEx();
            btn_m_mthFilterBed.Text = "m_mthFilterB";
            btn_m_mthFilterBed.Size = new Size(110, 28);
            btn_m_mthFilterBed.Click += new EventHandler(this.btn_m_mthFilterBed_Click);
            pnlButtons.Controls.Add(btn_m_mthFilterBed);
            UCButtonEx btn_m_mthFilterDoc = new UCButtonEx();
            btn_m_mthFilterDoc.Text = "m_mthFilterD";
            btn_m_mthFilterDoc.Size = new Size(110, 28);
            btn_m_mthFilterDoc.Click += new EventHandler(this.btn_m_mthFilterDoc_Click);
            pnlButtons.Controls.Add(btn_m_mthFilterDoc);
            UCButtonEx btn_m_thGetPatientInfo = new UCButtonEx();
            btn_m_thGetPatientInfo.Text = "读取参保人信息（人员类别、余额）";
            btn_m_thGetPatientInfo.Size = new Size(110, 28);
            btn_m_thGetPatientInfo.Click += new EventHandler(this.btn_m_thGetPatientInfo_Click);
            pnlButtons.Controls.Add(btn_m_thGetPatientInfo);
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
            pnlInput.Dock = DockStyle.Top;
            pnlInput.AutoSize = true;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlInput);
            this.ClientSize = new Size(960, 640);
            this.Name = "frmYBRegisterZY";
            this.Text = "医保入院登记";
            this.Load += new EventHandler(this.frmYBRegisterZY_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

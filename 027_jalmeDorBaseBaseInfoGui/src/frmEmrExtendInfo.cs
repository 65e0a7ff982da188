using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.BaseInfo.Gui.Controller;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 员工扩展信息(员工标准码)
    /// Opened from the employee screen (clsCtl_Employee.m_mthAddEmrExtrendInfo), which hands in
    /// the employee's id, name, ID card number and technical level (1 doctor, 2 pharmacist).
    /// clsCtl_EmployeeExtendController loads the lookup combos and the stored record, and saves.
    /// </summary>
    public partial class frmEmrExtendInfo : frmMDI_Child_Base
    {
        public string strEmpId = string.Empty;
        public string strEmpName = string.Empty;
        public string strIDcard = string.Empty;
        public string m_strTECHNICALLEVEL_CHR = string.Empty;

        internal ErrorProvider errorProvider1;
        internal UCTextBoxEx textBox6;
        internal UCTextBoxEx textBox7;
        internal UCComboBoxEx cmbCardType;
        internal UCTextBoxEx textBoxCard;
        internal UCComboBoxEx cmbNation;
        internal UCComboBoxEx cmb_educationCode;
        internal UCTextBoxEx txtbxmajor;
        internal UCTextBoxEx textBox8;
        internal UCDateTimePickerEx dateTimePicker1;
        internal UCDateTimePickerEx dateTimePicker2;
        internal UCTextBoxEx textBox2;
        internal UCTextBoxEx textBox3;
        internal UCComboBoxEx cmbDoctorLevel;
        internal UCComboBoxEx cmbDoctorCardType;
        internal UCComboBoxEx cmbDoctorAreaCode;
        internal UCTextBoxEx textBox4;
        internal UCComboBoxEx cmbMultiFlag;
        internal UCComboBoxEx cmbDoctorInsServiceStatus;
        internal UCComboBoxEx cmbMonitorLevel;
        internal UCComboBoxEx cmbapothecaryType;
        internal UCComboBoxEx cmbApothecaryWorkType;
        internal UCComboBoxEx cmbApothecaryArea;
        internal UCTextBoxEx textBox5;
        internal UCComboBoxEx cmbIsWork;
        internal UCComboBoxEx cmbOutpatientDiseaseDoctor;
        internal UCComboBoxEx cmbOutPatientBigDisease;
        internal UCButtonEx m_cmdSave;
        internal UCButtonEx m_cmdExit;

        public frmEmrExtendInfo()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_EmployeeExtendController();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_EmployeeExtendController Controller
        {
            get { return (clsCtl_EmployeeExtendController)this.objController; }
        }

        #region 界面
        private void InitializeComponent()
        {
            this.errorProvider1 = new ErrorProvider();
            this.textBox6 = new UCTextBoxEx();
            this.textBox7 = new UCTextBoxEx();
            this.cmbCardType = new UCComboBoxEx();
            this.textBoxCard = new UCTextBoxEx();
            this.cmbNation = new UCComboBoxEx();
            this.cmb_educationCode = new UCComboBoxEx();
            this.txtbxmajor = new UCTextBoxEx();
            this.textBox8 = new UCTextBoxEx();
            this.dateTimePicker1 = new UCDateTimePickerEx();
            this.dateTimePicker2 = new UCDateTimePickerEx();
            this.textBox2 = new UCTextBoxEx();
            this.textBox3 = new UCTextBoxEx();
            this.cmbDoctorLevel = new UCComboBoxEx();
            this.cmbDoctorCardType = new UCComboBoxEx();
            this.cmbDoctorAreaCode = new UCComboBoxEx();
            this.textBox4 = new UCTextBoxEx();
            this.cmbMultiFlag = new UCComboBoxEx();
            this.cmbDoctorInsServiceStatus = new UCComboBoxEx();
            this.cmbMonitorLevel = new UCComboBoxEx();
            this.cmbapothecaryType = new UCComboBoxEx();
            this.cmbApothecaryWorkType = new UCComboBoxEx();
            this.cmbApothecaryArea = new UCComboBoxEx();
            this.textBox5 = new UCTextBoxEx();
            this.cmbIsWork = new UCComboBoxEx();
            this.cmbOutpatientDiseaseDoctor = new UCComboBoxEx();
            this.cmbOutPatientBigDisease = new UCComboBoxEx();
            this.m_cmdSave = new UCButtonEx();
            this.m_cmdExit = new UCButtonEx();
            TableLayoutPanel tblDetail = new TableLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.errorProvider1.ContainerControl = this;
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox7.Name = "textBox7";
            this.textBox7.ReadOnly = true;
            this.textBoxCard.Name = "textBoxCard";
            this.txtbxmajor.Name = "txtbxmajor";
            this.textBox8.Name = "textBox8";
            this.textBox2.Name = "textBox2";
            this.textBox3.Name = "textBox3";
            this.textBox4.Name = "textBox4";
            this.textBox5.Name = "textBox5";
            this.dateTimePicker1.Format = DateTimePickerFormat.Short;
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker2.Format = DateTimePickerFormat.Short;
            this.dateTimePicker2.Name = "dateTimePicker2";
            foreach (UCComboBoxEx cbo in new UCComboBoxEx[] { this.cmbCardType, this.cmbNation, this.cmb_educationCode, this.cmbDoctorLevel,
                this.cmbDoctorCardType, this.cmbDoctorAreaCode, this.cmbMultiFlag, this.cmbDoctorInsServiceStatus, this.cmbMonitorLevel,
                this.cmbapothecaryType, this.cmbApothecaryWorkType, this.cmbApothecaryArea, this.cmbIsWork,
                this.cmbOutpatientDiseaseDoctor, this.cmbOutPatientBigDisease })
            {
                cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            this.cmbCardType.Name = "cmbCardType";
            this.cmbNation.Name = "cmbNation";
            this.cmb_educationCode.Name = "cmb_educationCode";
            this.cmbDoctorLevel.Name = "cmbDoctorLevel";
            this.cmbDoctorCardType.Name = "cmbDoctorCardType";
            this.cmbDoctorAreaCode.Name = "cmbDoctorAreaCode";
            this.cmbMultiFlag.Name = "cmbMultiFlag";
            this.cmbDoctorInsServiceStatus.Name = "cmbDoctorInsServiceStatus";
            this.cmbMonitorLevel.Name = "cmbMonitorLevel";
            this.cmbapothecaryType.Name = "cmbapothecaryType";
            this.cmbApothecaryWorkType.Name = "cmbApothecaryWorkType";
            this.cmbApothecaryArea.Name = "cmbApothecaryArea";
            this.cmbIsWork.Name = "cmbIsWork";
            this.cmbOutpatientDiseaseDoctor.Name = "cmbOutpatientDiseaseDoctor";
            this.cmbOutPatientBigDisease.Name = "cmbOutPatientBigDisease";
            tblDetail.AutoScroll = true;
            tblDetail.ColumnCount = 4;
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblDetail.Dock = DockStyle.Fill;
            tblDetail.Padding = new Padding(10);
            m_mthAddCells(tblDetail, "员工ID:", this.textBox6, "员工姓名:", this.textBox7);
            m_mthAddCells(tblDetail, "证件类型:", this.cmbCardType, "证件号码:", this.textBoxCard);
            m_mthAddCells(tblDetail, "民族:", this.cmbNation, "学历:", this.cmb_educationCode);
            m_mthAddCells(tblDetail, "从事专业名称:", this.txtbxmajor, "所学专业名称:", this.textBox8);
            m_mthAddCells(tblDetail, "参加工作日期:", this.dateTimePicker1, "本院执业日期:", this.dateTimePicker2);
            m_mthAddCells(tblDetail, "执业证书编码:", this.textBox2, "资格证编码:", this.textBox3);
            m_mthAddCells(tblDetail, "医师级别:", this.cmbDoctorLevel, "医师执业类别:", this.cmbDoctorCardType);
            m_mthAddCells(tblDetail, "医师执业范围:", this.cmbDoctorAreaCode, "医保医师编码:", this.textBox4);
            m_mthAddCells(tblDetail, "多点执业:", this.cmbMultiFlag, "医保服务状态:", this.cmbDoctorInsServiceStatus);
            m_mthAddCells(tblDetail, "监控等级:", this.cmbMonitorLevel, "在职状态:", this.cmbIsWork);
            m_mthAddCells(tblDetail, "药师类别:", this.cmbapothecaryType, "药师执业类别:", this.cmbApothecaryWorkType);
            m_mthAddCells(tblDetail, "药师执业范围:", this.cmbApothecaryArea, "药师注册证编号:", this.textBox5);
            m_mthAddCells(tblDetail, "门诊大病医师:", this.cmbOutpatientDiseaseDoctor, "门诊大病:", this.cmbOutPatientBigDisease);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new Size(90, 32);
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.Click += new EventHandler(this.m_cmdSave_Click);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new Size(90, 32);
            this.m_cmdExit.Text = "退出(&E)";
            this.m_cmdExit.Click += new EventHandler(this.m_cmdExit_Click);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 46;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.Add(this.m_cmdExit);
            pnlButtons.Controls.Add(this.m_cmdSave);
            this.ClientSize = new Size(820, 560);
            this.Controls.Add(tblDetail);
            this.Controls.Add(pnlButtons);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "frmEmrExtendInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "员工扩展信息";
            this.Load += new EventHandler(this.frmEmrExtendInfo_Load);
            this.ResumeLayout(false);
        }

        private static void m_mthAddCells(TableLayoutPanel p_tbl, string p_strCaption1, System.Windows.Forms.Control p_ctl1, string p_strCaption2, System.Windows.Forms.Control p_ctl2)
        {
            int intRow = p_tbl.RowCount++;
            p_tbl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            Label lbl1 = new Label();
            lbl1.AutoSize = true;
            lbl1.Anchor = AnchorStyles.Left;
            lbl1.Text = p_strCaption1;
            Label lbl2 = new Label();
            lbl2.AutoSize = true;
            lbl2.Anchor = AnchorStyles.Left;
            lbl2.Text = p_strCaption2;
            p_ctl1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            p_ctl2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            p_tbl.Controls.Add(lbl1, 0, intRow);
            p_tbl.Controls.Add(p_ctl1, 1, intRow);
            p_tbl.Controls.Add(lbl2, 2, intRow);
            p_tbl.Controls.Add(p_ctl2, 3, intRow);
        }
        #endregion

        #region 事件
        private void frmEmrExtendInfo_Load(object sender, EventArgs e)
        {
            Controller.m_mthSetInitInfo();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            Controller.m_mthSaveExtendInfo();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}

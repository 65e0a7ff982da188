/*
 * Shows one resident record and links it to a patient record in HIS. The resident's fields appear
 * read-only at the top. Ticked match conditions become a parameterized where-fragment that the
 * controller uses to query patients. The results appear in a grid, and a link is written in one of
 * two ways: the user confirms a chosen row, or auto-link is on and the query returns exactly one
 * row. The controller holds the current resident, so m_objController must exist before the ref
 * constructor body runs; CreateController creates it, not this class's own constructors.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule {
    public class frmRelaWithHIS : jalmeDor.Base.Gui.frmMDI_Child_Base {
        /// <summary>
        /// Holds the current resident (m_objCurrentInhabitant) and the last patient query result
        /// (m_dtPatient), and performs the link and unlink updates.
        /// </summary>
        clsCtl_RelaWithHIS m_objController;
        internal GroupBox m_gboBaseInfo;
        private TextBox m_txtHomeAddress;
        private Label label6;
        private TextBox m_txtPhone;
        private Label label5;
        private TextBox m_txtIdCard;
        private TextBox m_txtBirthDay;
        private Label label7;
        private Label label4;
        private TextBox m_txtInhabitantSex;
        private Label label3;
        private TextBox m_txtInhabitantName;
        private Label label2;
        private TextBox m_txtInhabitantID;
        private Label label1;
        private TextBox m_txtFamilyCode;
        private Label label8;
        private CheckBox m_chkReName;
        private CheckBox m_chkReIdCard;
        private CheckBox m_chkReSex;
        private CheckBox m_chkReBirthDay;
        private CheckBox m_chkFamilyAdd;
        private GroupBox groupBox1;
        private Panel panel1;
        private GroupBox groupBox2;
        private Button m_cmdCancleReWith;
        private Button m_cmdReWith;
        internal DataGridView m_dbvReWithHIS;
        private CheckBox m_chkAutoReWith;
        private DataGridViewTextBoxColumn m_colPatientId;
        private DataGridViewTextBoxColumn m_colPatientName;
        private DataGridViewTextBoxColumn m_colPatientSex;
        private DataGridViewTextBoxColumn m_colPatientBirthDay;
        private DataGridViewTextBoxColumn m_colPatientIDCard;
        private DataGridViewTextBoxColumn m_colLinkPhone;
        private DataGridViewTextBoxColumn m_colLinkAddress;
        private Button m_cmdExit;
        private Button m_cmdBuildReWith;
        internal CheckBox m_chkIsReWithHIS;
        /// <summary>
        /// Hands this form to the controller before the base setup runs, so the controller can
        /// reach the internal grid and checkbox.
        /// </summary>
        public override void CreateController() {
            m_objController = new clsCtl_RelaWithHIS();
            m_objController.Set_GUI_Apperance(this);
            base.CreateController();
        }
        private IContainer components = null;
        public frmRelaWithHIS() {
            InitializeComponent();
            // Only the seven designer columns are shown; they pick their values from the bound
            // rows by DataPropertyName, such as patientid_chr.
            m_dbvReWithHIS.AutoGenerateColumns = false;
        }
        public frmRelaWithHIS(ref clsInhabitantRecord_VO p_objRecord)
            : this() {
            // Sets the resident on the controller before filling the view, because the click
            // handlers read it from there later.
            m_objController.m_objCurrentInhabitant = p_objRecord;
            m_mthInitView(m_objController.m_objCurrentInhabitant);
        }
        /// <summary>
        /// Copies the resident's fields into the read-only boxes; for example, a birth date of
        /// 1980-03-05 is shown as 1980年03月05日.
        /// </summary>
        internal void m_mthInitView(clsInhabitantRecord_VO p_objRecord) {
            m_txtInhabitantID.Text = p_objRecord.m_strINHABITANTCODE_CHR;
            m_txtFamilyCode.Text = p_objRecord.m_strFAMILYCODE_CHR;		   //家庭编号
            m_txtInhabitantName.Text = p_objRecord.m_strINHABITANTNAME_VCHR;
            m_txtInhabitantSex.Text = p_objRecord.m_strSEX_VCHR;
            m_txtBirthDay.Text = p_objRecord.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            m_txtIdCard.Text = p_objRecord.m_strIDCARD_VCHR;
            m_txtPhone.Text = p_objRecord.m_strPHONENUMBER_VCHR;
            // Only ever sets the box to checked, which raises m_chkIsReWithHIS_CheckedChanged;
            // that handler re-reads this same flag.
            if (p_objRecord.m_intISRELEVANCY_INT == 1)
                m_chkIsReWithHIS.Checked = true;
        }
        //检索可用关联
        private void m_cmdReWith_Click(object sender, EventArgs e) {
            // Builds clauses and values in step: the ? placeholders are positional, so objValues
            // and dtTypeList must stay in the same order as the clauses in strWhere.
            string strWhere = null;
            List<object> objValues = new List<object>();
            List<DbType> dtTypeList = new List<DbType>();
            if (m_chkReName.Checked) {
                strWhere = strWhere + " and lastname_vchr = ? ";
                dtTypeList.Add(DbType.String);
                objValues.Add(m_objController.m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR.Trim());
            }
            if (m_chkReIdCard.Checked) //身份证号码
            {
                strWhere = strWhere + " and idcard_chr = ? ";
                dtTypeList.Add(DbType.String);
                objValues.Add(m_objController.m_objCurrentInhabitant.m_strIDCARD_VCHR.Trim());
            }
            if (m_chkReSex.Checked) //性别
            {
                strWhere = strWhere + " and sex_chr = ? ";
                dtTypeList.Add(DbType.String);
                objValues.Add(m_objController.m_objCurrentInhabitant.m_strSEX_VCHR.Trim());
            }
            if (m_chkReBirthDay.Checked) //生日
            {
                // Matches any time on the resident's birth day. For 1980-03-05 14:00 the bounds
                // are 1980-03-05 00:00 inclusive and 1980-03-06 00:00 exclusive, so this clause
                // adds two values and two types.
                strWhere = strWhere + " and birth_dat >= ? and birth_dat < ? ";
                dtTypeList.Add(DbType.DateTime);
                dtTypeList.Add(DbType.DateTime);
                objValues.Add(m_objController.m_objCurrentInhabitant.m_dtmBIRTHDATE_DAT.Date);
                objValues.Add(m_objController.m_objCurrentInhabitant.m_dtmBIRTHDATE_DAT.Date.AddHours(24));
            }
            if (m_chkFamilyAdd.Checked)  //地址
            {
                strWhere = strWhere + " and homeaddress_vchr = ? ";
                dtTypeList.Add(DbType.String);
                objValues.Add(m_objController.m_objCurrentInhabitant.m_strHOMEADDRESS_VCHR.Trim());
            }
            // With no condition ticked, both lists are empty and nothing is queried.
            if (objValues.Count <= 0
                || objValues.Count != dtTypeList.Count) {
                MessageBox.Show("请选择关联条件！", "与HIS关联", MessageBoxButtons.OK, MessageBoxIcon.Information);
                strWhere = null;
                objValues = null;
                dtTypeList = null;
            }
            else {
                m_objController.m_mthGetPatientInfo(strWhere, objValues.ToArray(), dtTypeList.ToArray());
                // Links without asking only when exactly one patient matches; with zero or several
                // matches the grid is left for a manual choice.
                if (m_chkAutoReWith.Checked) {
                    if (m_objController.m_dtPatient.Rows.Count == 1) {
                        DataRow dtr = m_objController.m_dtPatient.Rows[0];
                        // The final 1 is the link flag passed to the controller, the same value
                        // used by the manual link paths.
                        m_objController.m_mthUpdateReWithHIS(m_objController.m_objCurrentInhabitant.m_intSEQID_INT
                                                            , dtr["patientid_chr"].ToString(), dtr["patientcardid_chr"].ToString(), 1);
                    }
                }
            }
        }
        //取消关联
        private void m_cmdCancleReWith_Click(object sender, EventArgs e) {
            // Unlinking is skipped unless the in-memory resident is currently flagged as linked.
            if (m_objController.m_objCurrentInhabitant.m_intISRELEVANCY_INT == 1) {
                m_objController.m_mthCancleUpdateReWithHIS(m_objController.m_objCurrentInhabitant.m_intSEQID_INT);
            }
        }
        //建立关联
        private void m_dbvReWithHIS_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // Double-clicks on the column header row arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) { return; }
            if (m_dbvReWithHIS.SelectedRows != null
                && m_dbvReWithHIS.SelectedRows.Count == 1) {
                // Grid rows are expected to wrap DataRowView items; the underlying DataRow
                // supplies the patient ID and card ID.
                DataRow dtr = (m_dbvReWithHIS.SelectedRows[0].DataBoundItem as DataRowView).Row;
                string strPatientID = dtr["patientid_chr"].ToString();
                string strPatientCardID = dtr["patientcardid_chr"].ToString();
                if (MessageBox.Show("是否确定关联！", "与HIS关联", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK) {
                    m_objController.m_mthUpdateReWithHIS(m_objController.m_objCurrentInhabitant.m_intSEQID_INT, strPatientID, strPatientCardID, 1);
                }
            }
        }
        private void m_cmdExit_Click(object sender, EventArgs e) {
            this.Close();
        }
        /// <summary>
        /// Only the search button's caption changes; the auto-link decision itself is read at click
        /// time.
        /// </summary>
        private void m_chkAutoReWith_CheckedChanged(object sender, EventArgs e) {
            if (m_chkAutoReWith.Checked)
                m_cmdReWith.Text = "进行自动关联";
            else
                m_cmdReWith.Text = "检索可用关联";
        }
        /// <summary>
        /// Does the same as a row double-click, but acts on the current selection, which
        /// MultiSelect = false keeps to one row.
        /// </summary>
        private void m_cmdBuildReWith_Click(object sender, EventArgs e) {
            if (m_dbvReWithHIS.SelectedRows != null
                && m_dbvReWithHIS.SelectedRows.Count == 1) {
                DataRow dtr = (m_dbvReWithHIS.SelectedRows[0].DataBoundItem as DataRowView).Row;
                string strPatientID = dtr["patientid_chr"].ToString();
                string strPatientCardID = dtr["patientcardid_chr"].ToString();
                if (MessageBox.Show("是否确定关联！", "与HIS关联", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK) {
                    m_objController.m_mthUpdateReWithHIS(m_objController.m_objCurrentInhabitant.m_intSEQID_INT, strPatientID, strPatientCardID, 1);
                }
            }
        }
        /// <summary>
        /// Keeps the box mirroring the resident's flag, so a user click is reverted. Setting
        /// Checked again raises this event only if the value changes, and the second pass lands on
        /// the same value, so the recursion stops.
        /// </summary>
        private void m_chkIsReWithHIS_CheckedChanged(object sender, EventArgs e) {
            if (m_objController.m_objCurrentInhabitant != null) {
                if (m_objController.m_objCurrentInhabitant.m_intISRELEVANCY_INT == 1)
                    m_chkIsReWithHIS.Checked = true;
                else
                    m_chkIsReWithHIS.Checked = false;
            }
            else
                m_chkIsReWithHIS.Checked = false;
        }
        /// <summary>
        /// Releases the designer-created components before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the controls and wires their handlers. The four top-level sections are added in
        /// reverse order because docking is applied from the last-added control. So the base info,
        /// conditions and button panel stack at the top, and the grid group fills the remaining
        /// space.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRelaWithHIS));
            this.m_gboBaseInfo = new GroupBox();
            this.m_txtHomeAddress = new TextBox();
            this.label6 = new Label();
            this.m_txtPhone = new TextBox();
            this.label5 = new Label();
            this.m_txtIdCard = new TextBox();
            this.m_txtBirthDay = new TextBox();
            this.label7 = new Label();
            this.label4 = new Label();
            this.m_txtInhabitantSex = new TextBox();
            this.label3 = new Label();
            this.m_txtInhabitantName = new TextBox();
            this.label2 = new Label();
            this.m_txtFamilyCode = new TextBox();
            this.m_txtInhabitantID = new TextBox();
            this.label8 = new Label();
            this.label1 = new Label();
            this.m_chkReName = new CheckBox();
            this.m_chkReIdCard = new CheckBox();
            this.m_chkReSex = new CheckBox();
            this.m_chkReBirthDay = new CheckBox();
            this.m_chkFamilyAdd = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.panel1 = new Panel();
            this.m_chkIsReWithHIS = new CheckBox();
            this.m_cmdExit = new Button();
            this.m_cmdBuildReWith = new Button();
            this.m_cmdCancleReWith = new Button();
            this.m_cmdReWith = new Button();
            this.m_chkAutoReWith = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.m_dbvReWithHIS = new DataGridView();
            this.m_colPatientId = new DataGridViewTextBoxColumn();
            this.m_colPatientName = new DataGridViewTextBoxColumn();
            this.m_colPatientSex = new DataGridViewTextBoxColumn();
            this.m_colPatientBirthDay = new DataGridViewTextBoxColumn();
            this.m_colPatientIDCard = new DataGridViewTextBoxColumn();
            this.m_colLinkPhone = new DataGridViewTextBoxColumn();
            this.m_colLinkAddress = new DataGridViewTextBoxColumn();
            this.m_gboBaseInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.m_dbvReWithHIS)).BeginInit();
            this.SuspendLayout();
            // 
            // m_gboBaseInfo
            // 
            this.m_gboBaseInfo.Controls.Add(this.m_txtHomeAddress);
            this.m_gboBaseInfo.Controls.Add(this.label6);
            this.m_gboBaseInfo.Controls.Add(this.m_txtPhone);
            this.m_gboBaseInfo.Controls.Add(this.label5);
            this.m_gboBaseInfo.Controls.Add(this.m_txtIdCard);
            this.m_gboBaseInfo.Controls.Add(this.m_txtBirthDay);
            this.m_gboBaseInfo.Controls.Add(this.label7);
            this.m_gboBaseInfo.Controls.Add(this.label4);
            this.m_gboBaseInfo.Controls.Add(this.m_txtInhabitantSex);
            this.m_gboBaseInfo.Controls.Add(this.label3);
            this.m_gboBaseInfo.Controls.Add(this.m_txtInhabitantName);
            this.m_gboBaseInfo.Controls.Add(this.label2);
            this.m_gboBaseInfo.Controls.Add(this.m_txtFamilyCode);
            this.m_gboBaseInfo.Controls.Add(this.m_txtInhabitantID);
            this.m_gboBaseInfo.Controls.Add(this.label8);
            this.m_gboBaseInfo.Controls.Add(this.label1);
            this.m_gboBaseInfo.Dock = DockStyle.Top;
            this.m_gboBaseInfo.Location = new Point(0, 0);
            this.m_gboBaseInfo.Name = "m_gboBaseInfo";
            this.m_gboBaseInfo.Size = new Size(775, 75);
            this.m_gboBaseInfo.TabIndex = 3;
            this.m_gboBaseInfo.TabStop = false;
            this.m_gboBaseInfo.Text = "基本信息";
            // 
            // m_txtHomeAddress
            // 
            this.m_txtHomeAddress.BackColor = SystemColors.Window;
            this.m_txtHomeAddress.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtHomeAddress.Location = new Point(437, 43);
            this.m_txtHomeAddress.Name = "m_txtHomeAddress";
            this.m_txtHomeAddress.ReadOnly = true;
            this.m_txtHomeAddress.Size = new Size(333, 23);
            this.m_txtHomeAddress.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(377, 48);
            this.label6.Name = "label6";
            this.label6.Size = new Size(63, 14);
            this.label6.TabIndex = 10;
            this.label6.Text = "联系地址";
            // 
            // m_txtPhone
            // 
            this.m_txtPhone.BackColor = SystemColors.Window;
            this.m_txtPhone.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtPhone.Location = new Point(258, 43);
            this.m_txtPhone.Name = "m_txtPhone";
            this.m_txtPhone.ReadOnly = true;
            this.m_txtPhone.Size = new Size(118, 23);
            this.m_txtPhone.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(196, 48);
            this.label5.Name = "label5";
            this.label5.Size = new Size(63, 14);
            this.label5.TabIndex = 8;
            this.label5.Text = "联系电话";
            // 
            // m_txtIdCard
            // 
            this.m_txtIdCard.BackColor = SystemColors.Window;
            this.m_txtIdCard.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtIdCard.Location = new Point(78, 43);
            this.m_txtIdCard.Name = "m_txtIdCard";
            this.m_txtIdCard.ReadOnly = true;
            this.m_txtIdCard.Size = new Size(118, 23);
            this.m_txtIdCard.TabIndex = 5;
            // 
            // m_txtBirthDay
            // 
            this.m_txtBirthDay.BackColor = SystemColors.Window;
            this.m_txtBirthDay.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtBirthDay.Location = new Point(650, 14);
            this.m_txtBirthDay.Name = "m_txtBirthDay";
            this.m_txtBirthDay.ReadOnly = true;
            this.m_txtBirthDay.Size = new Size(120, 23);
            this.m_txtBirthDay.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(3, 48);
            this.label7.Name = "label7";
            this.label7.Size = new Size(77, 14);
            this.label7.TabIndex = 6;
            this.label7.Text = "身份证号码";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(590, 19);
            this.label4.Name = "label4";
            this.label4.Size = new Size(63, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "出生日期";
            // 
            // m_txtInhabitantSex
            // 
            this.m_txtInhabitantSex.BackColor = SystemColors.Window;
            this.m_txtInhabitantSex.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtInhabitantSex.Location = new Point(541, 14);
            this.m_txtInhabitantSex.Name = "m_txtInhabitantSex";
            this.m_txtInhabitantSex.ReadOnly = true;
            this.m_txtInhabitantSex.Size = new Size(46, 23);
            this.m_txtInhabitantSex.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(508, 19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(35, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "性别";
            // 
            // m_txtInhabitantName
            // 
            this.m_txtInhabitantName.BackColor = SystemColors.Window;
            this.m_txtInhabitantName.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtInhabitantName.Location = new Point(413, 14);
            this.m_txtInhabitantName.Name = "m_txtInhabitantName";
            this.m_txtInhabitantName.ReadOnly = true;
            this.m_txtInhabitantName.Size = new Size(94, 23);
            this.m_txtInhabitantName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(380, 19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(35, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "姓名";
            // 
            // m_txtFamilyCode
            // 
            this.m_txtFamilyCode.BackColor = SystemColors.Window;
            this.m_txtFamilyCode.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtFamilyCode.ForeColor = SystemColors.ControlText;
            this.m_txtFamilyCode.Location = new Point(258, 14);
            this.m_txtFamilyCode.Name = "m_txtFamilyCode";
            this.m_txtFamilyCode.ReadOnly = true;
            this.m_txtFamilyCode.Size = new Size(118, 23);
            this.m_txtFamilyCode.TabIndex = 1;
            // 
            // m_txtInhabitantID
            // 
            this.m_txtInhabitantID.BackColor = SystemColors.Window;
            this.m_txtInhabitantID.BorderStyle = BorderStyle.FixedSingle;
            this.m_txtInhabitantID.ForeColor = SystemColors.ControlText;
            this.m_txtInhabitantID.Location = new Point(78, 14);
            this.m_txtInhabitantID.Name = "m_txtInhabitantID";
            this.m_txtInhabitantID.ReadOnly = true;
            this.m_txtInhabitantID.Size = new Size(118, 23);
            this.m_txtInhabitantID.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(196, 19);
            this.label8.Name = "label8";
            this.label8.Size = new Size(63, 14);
            this.label8.TabIndex = 0;
            this.label8.Text = "家庭编号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "居民档案号";
            // 
            // m_chkReName
            // 
            this.m_chkReName.AccessibleDescription = "lastname_vchr";
            this.m_chkReName.AccessibleName = "string";
            this.m_chkReName.AutoSize = true;
            this.m_chkReName.Location = new Point(28, 22);
            this.m_chkReName.Name = "m_chkReName";
            this.m_chkReName.Size = new Size(48, 16);
            this.m_chkReName.TabIndex = 0;
            this.m_chkReName.Text = "姓名";
            this.m_chkReName.UseVisualStyleBackColor = true;
            // 
            // m_chkReIdCard
            // 
            this.m_chkReIdCard.AccessibleDescription = "idcard_chr";
            this.m_chkReIdCard.AccessibleName = "string";
            this.m_chkReIdCard.AutoSize = true;
            this.m_chkReIdCard.Location = new Point(107, 22);
            this.m_chkReIdCard.Name = "m_chkReIdCard";
            this.m_chkReIdCard.Size = new Size(84, 16);
            this.m_chkReIdCard.TabIndex = 1;
            this.m_chkReIdCard.Text = "身份证号码";
            this.m_chkReIdCard.UseVisualStyleBackColor = true;
            // 
            // m_chkReSex
            // 
            this.m_chkReSex.AccessibleName = "string";
            this.m_chkReSex.AutoSize = true;
            this.m_chkReSex.Location = new Point(225, 22);
            this.m_chkReSex.Name = "m_chkReSex";
            this.m_chkReSex.Size = new Size(48, 16);
            this.m_chkReSex.TabIndex = 2;
            this.m_chkReSex.Text = "性别";
            this.m_chkReSex.UseVisualStyleBackColor = true;
            // 
            // m_chkReBirthDay
            // 
            this.m_chkReBirthDay.AccessibleDescription = "birth_dat";
            this.m_chkReBirthDay.AccessibleName = "date";
            this.m_chkReBirthDay.AutoSize = true;
            this.m_chkReBirthDay.Location = new Point(311, 22);
            this.m_chkReBirthDay.Name = "m_chkReBirthDay";
            this.m_chkReBirthDay.Size = new Size(72, 16);
            this.m_chkReBirthDay.TabIndex = 3;
            this.m_chkReBirthDay.Text = "出生日期";
            this.m_chkReBirthDay.UseVisualStyleBackColor = true;
            // 
            // m_chkFamilyAdd
            // 
            this.m_chkFamilyAdd.AccessibleDescription = "homeaddress_vchr";
            this.m_chkFamilyAdd.AccessibleName = "string";
            this.m_chkFamilyAdd.AutoSize = true;
            this.m_chkFamilyAdd.Location = new Point(413, 22);
            this.m_chkFamilyAdd.Name = "m_chkFamilyAdd";
            this.m_chkFamilyAdd.Size = new Size(72, 16);
            this.m_chkFamilyAdd.TabIndex = 4;
            this.m_chkFamilyAdd.Text = "联系地址";
            this.m_chkFamilyAdd.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_chkFamilyAdd);
            this.groupBox1.Controls.Add(this.m_chkReBirthDay);
            this.groupBox1.Controls.Add(this.m_chkReSex);
            this.groupBox1.Controls.Add(this.m_chkReIdCard);
            this.groupBox1.Controls.Add(this.m_chkReName);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(0, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(775, 58);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "关联条件";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_chkIsReWithHIS);
            this.panel1.Controls.Add(this.m_cmdExit);
            this.panel1.Controls.Add(this.m_cmdBuildReWith);
            this.panel1.Controls.Add(this.m_cmdCancleReWith);
            this.panel1.Controls.Add(this.m_cmdReWith);
            this.panel1.Controls.Add(this.m_chkAutoReWith);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 133);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(775, 38);
            this.panel1.TabIndex = 5;
            // 
            // m_chkIsReWithHIS
            // 
            this.m_chkIsReWithHIS.AutoSize = true;
            this.m_chkIsReWithHIS.Location = new Point(123, 10);
            this.m_chkIsReWithHIS.Name = "m_chkIsReWithHIS";
            this.m_chkIsReWithHIS.Size = new Size(131, 18);
            this.m_chkIsReWithHIS.TabIndex = 1;
            this.m_chkIsReWithHIS.Text = "是否已与HIS关联";
            this.m_chkIsReWithHIS.UseVisualStyleBackColor = true;
            this.m_chkIsReWithHIS.CheckedChanged += new EventHandler(this.m_chkIsReWithHIS_CheckedChanged);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Location = new Point(645, 5);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new Size(96, 28);
            this.m_cmdExit.TabIndex = 5;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new EventHandler(this.m_cmdExit_Click);
            // 
            // m_cmdBuildReWith
            // 
            this.m_cmdBuildReWith.Location = new Point(411, 5);
            this.m_cmdBuildReWith.Name = "m_cmdBuildReWith";
            this.m_cmdBuildReWith.Size = new Size(96, 28);
            this.m_cmdBuildReWith.TabIndex = 3;
            this.m_cmdBuildReWith.Text = "建立关联";
            this.m_cmdBuildReWith.UseVisualStyleBackColor = true;
            this.m_cmdBuildReWith.Click += new EventHandler(this.m_cmdBuildReWith_Click);
            // 
            // m_cmdCancleReWith
            // 
            this.m_cmdCancleReWith.Location = new Point(528, 5);
            this.m_cmdCancleReWith.Name = "m_cmdCancleReWith";
            this.m_cmdCancleReWith.Size = new Size(96, 28);
            this.m_cmdCancleReWith.TabIndex = 4;
            this.m_cmdCancleReWith.Text = "取消关联";
            this.m_cmdCancleReWith.UseVisualStyleBackColor = true;
            this.m_cmdCancleReWith.Click += new EventHandler(this.m_cmdCancleReWith_Click);
            // 
            // m_cmdReWith
            // 
            this.m_cmdReWith.Location = new Point(294, 5);
            this.m_cmdReWith.Name = "m_cmdReWith";
            this.m_cmdReWith.Size = new Size(96, 28);
            this.m_cmdReWith.TabIndex = 2;
            this.m_cmdReWith.Text = "检索可用关联";
            this.m_cmdReWith.UseVisualStyleBackColor = true;
            this.m_cmdReWith.Click += new EventHandler(this.m_cmdReWith_Click);
            // 
            // m_chkAutoReWith
            // 
            this.m_chkAutoReWith.AccessibleDescription = "";
            this.m_chkAutoReWith.AccessibleName = "";
            this.m_chkAutoReWith.AutoSize = true;
            this.m_chkAutoReWith.Location = new Point(28, 10);
            this.m_chkAutoReWith.Name = "m_chkAutoReWith";
            this.m_chkAutoReWith.Size = new Size(82, 18);
            this.m_chkAutoReWith.TabIndex = 0;
            this.m_chkAutoReWith.Text = "自动关联";
            this.m_chkAutoReWith.UseVisualStyleBackColor = true;
            this.m_chkAutoReWith.CheckedChanged += new EventHandler(this.m_chkAutoReWith_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_dbvReWithHIS);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(0, 171);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(775, 270);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "可用关联（双击一条记录与该记录建立关联）";
            // 
            // m_dbvReWithHIS
            // 
            this.m_dbvReWithHIS.AllowUserToAddRows = false;
            this.m_dbvReWithHIS.AllowUserToDeleteRows = false;
            this.m_dbvReWithHIS.BackgroundColor = SystemColors.Info;
            this.m_dbvReWithHIS.ColumnHeadersHeight = 28;
            this.m_dbvReWithHIS.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dbvReWithHIS.Columns.AddRange(new DataGridViewColumn[] {
            this.m_colPatientId,
            this.m_colPatientName,
            this.m_colPatientSex,
            this.m_colPatientBirthDay,
            this.m_colPatientIDCard,
            this.m_colLinkPhone,
            this.m_colLinkAddress});
            this.m_dbvReWithHIS.Dock = DockStyle.Fill;
            this.m_dbvReWithHIS.Location = new Point(3, 19);
            this.m_dbvReWithHIS.MultiSelect = false;
            this.m_dbvReWithHIS.Name = "m_dbvReWithHIS";
            this.m_dbvReWithHIS.ReadOnly = true;
            this.m_dbvReWithHIS.RowHeadersVisible = false;
            this.m_dbvReWithHIS.RowTemplate.Height = 23;
            this.m_dbvReWithHIS.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dbvReWithHIS.Size = new Size(769, 248);
            this.m_dbvReWithHIS.TabIndex = 0;
            this.m_dbvReWithHIS.CellDoubleClick += new DataGridViewCellEventHandler(this.m_dbvReWithHIS_CellDoubleClick);
            // 
            // m_colPatientId
            // 
            this.m_colPatientId.DataPropertyName = "patientid_chr";
            this.m_colPatientId.HeaderText = "病人ID";
            this.m_colPatientId.Name = "m_colPatientId";
            this.m_colPatientId.ReadOnly = true;
            // 
            // m_colPatientName
            // 
            this.m_colPatientName.DataPropertyName = "lastname_vchr";
            this.m_colPatientName.HeaderText = "病人姓名";
            this.m_colPatientName.Name = "m_colPatientName";
            this.m_colPatientName.ReadOnly = true;
            // 
            // m_colPatientSex
            // 
            this.m_colPatientSex.DataPropertyName = "sex_chr";
            this.m_colPatientSex.HeaderText = "性别";
            this.m_colPatientSex.Name = "m_colPatientSex";
            this.m_colPatientSex.ReadOnly = true;
            this.m_colPatientSex.Width = 50;
            // 
            // m_colPatientBirthDay
            // 
            this.m_colPatientBirthDay.DataPropertyName = "birth_dat";
            this.m_colPatientBirthDay.HeaderText = "出生日期";
            this.m_colPatientBirthDay.Name = "m_colPatientBirthDay";
            this.m_colPatientBirthDay.ReadOnly = true;
            this.m_colPatientBirthDay.Width = 120;
            // 
            // m_colPatientIDCard
            // 
            this.m_colPatientIDCard.DataPropertyName = "idcard_chr";
            this.m_colPatientIDCard.HeaderText = "身份证号";
            this.m_colPatientIDCard.Name = "m_colPatientIDCard";
            this.m_colPatientIDCard.ReadOnly = true;
            this.m_colPatientIDCard.Width = 120;
            // 
            // m_colLinkPhone
            // 
            this.m_colLinkPhone.DataPropertyName = "homephone_vchr";
            this.m_colLinkPhone.HeaderText = "联系电话";
            this.m_colLinkPhone.Name = "m_colLinkPhone";
            this.m_colLinkPhone.ReadOnly = true;
            // 
            // m_colLinkAddress
            // 
            this.m_colLinkAddress.DataPropertyName = "homeaddress_vchr";
            this.m_colLinkAddress.HeaderText = "联系地址";
            this.m_colLinkAddress.Name = "m_colLinkAddress";
            this.m_colLinkAddress.ReadOnly = true;
            this.m_colLinkAddress.Width = 200;
            // 
            // frmRelaWithHIS
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(187, 207, 240);
            this.ClientSize = new Size(775, 441);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_gboBaseInfo);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRelaWithHIS";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "与HIS关联";
            this.m_gboBaseInfo.ResumeLayout(false);
            this.m_gboBaseInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.m_dbvReWithHIS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

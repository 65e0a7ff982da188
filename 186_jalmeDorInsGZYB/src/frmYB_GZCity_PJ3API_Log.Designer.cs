using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.GZYB
{
    public class frmYB_GZCity_PJ3API_Log : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new System.Windows.Forms.Button();
            this.dgvChargeMain = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpOPDate2 = new System.Windows.Forms.DateTimePicker();
            this.dtpOPDate1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txtKeyValue = new System.Windows.Forms.TextBox();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvChargeDetail = new System.Windows.Forms.DataGridView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.CHARGEID_SEQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OPTYPE_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OPDATE_DAT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RECIPEID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BIZTYPE_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TREATMENTTYPE_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SERIALNO_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ALLAMOUNT_MNY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACCTAMOUNT_MNY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CASHAMOUNT_MNY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENTNAME_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENTIDCARD_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENTINDIID_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ICDCODE_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ICDNAME_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OPUSERNO_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OPUSERNAME_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CHARGEID_SEQ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITEMCODE_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITEMNAME_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.STANDARD_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MODEL_CHR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRICE_MNY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OLD_QTY_NUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QTY_NUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OLD_TOTAL_MNY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TOTAL_MNY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChargeMain)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChargeDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(691, 16);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(108, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定(&F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // dgvChargeMain
            // 
            this.dgvChargeMain.AllowUserToAddRows = false;
            this.dgvChargeMain.AllowUserToDeleteRows = false;
            this.dgvChargeMain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvChargeMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChargeMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CHARGEID_SEQ,
            this.OPTYPE_CHR,
            this.OPDATE_DAT,
            this.RECIPEID_CHR,
            this.BIZTYPE_CHR,
            this.TREATMENTTYPE_CHR,
            this.SERIALNO_CHR,
            this.ALLAMOUNT_MNY,
            this.ACCTAMOUNT_MNY,
            this.CASHAMOUNT_MNY,
            this.PATIENTNAME_CHR,
            this.PATIENTIDCARD_CHR,
            this.PATIENTINDIID_CHR,
            this.ICDCODE_CHR,
            this.ICDNAME_CHR,
            this.OPUSERNO_CHR,
            this.OPUSERNAME_CHR});
            this.dgvChargeMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChargeMain.Location = new System.Drawing.Point(3, 19);
            this.dgvChargeMain.MultiSelect = false;
            this.dgvChargeMain.Name = "dgvChargeMain";
            this.dgvChargeMain.ReadOnly = true;
            this.dgvChargeMain.RowTemplate.Height = 23;
            this.dgvChargeMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChargeMain.Size = new System.Drawing.Size(818, 235);
            this.dgvChargeMain.TabIndex = 1;
            this.dgvChargeMain.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChargeMain_CellClick);
            this.dgvChargeMain.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvChargeMain_DataBindingComplete);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btnOK);
            this.groupBox2.Controls.Add(this.dtpOPDate2);
            this.groupBox2.Controls.Add(this.dtpOPDate1);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtKeyValue);
            this.groupBox2.Controls.Add(this.cmbType);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(824, 57);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询条件";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(510, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "到";
            // 
            // dtpOPDate2
            // 
            this.dtpOPDate2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOPDate2.Location = new System.Drawing.Point(537, 21);
            this.dtpOPDate2.Name = "dtpOPDate2";
            this.dtpOPDate2.Size = new System.Drawing.Size(117, 23);
            this.dtpOPDate2.TabIndex = 4;
            // 
            // dtpOPDate1
            // 
            this.dtpOPDate1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOPDate1.Location = new System.Drawing.Point(387, 21);
            this.dtpOPDate1.Name = "dtpOPDate1";
            this.dtpOPDate1.Size = new System.Drawing.Size(117, 23);
            this.dtpOPDate1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(311, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "操作日期:";
            // 
            // txtKeyValue
            // 
            this.txtKeyValue.Location = new System.Drawing.Point(139, 22);
            this.txtKeyValue.Name = "txtKeyValue";
            this.txtKeyValue.Size = new System.Drawing.Size(141, 23);
            this.txtKeyValue.TabIndex = 2;
            this.txtKeyValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyValue_KeyDown);
            // 
            // cmbType
            // 
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "处方号",
            "就医登记号",
            "操作员工号",
            "操作员姓名",
            "医保病人姓名",
            "医保病人身份证",
            "医保病人电脑号"});
            this.cmbType.Location = new System.Drawing.Point(12, 22);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(121, 22);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvChargeMain);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(824, 257);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "结算记录";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvChargeDetail);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 314);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(824, 271);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "费用明细";
            // 
            // dgvChargeDetail
            // 
            this.dgvChargeDetail.AllowUserToAddRows = false;
            this.dgvChargeDetail.AllowUserToDeleteRows = false;
            this.dgvChargeDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvChargeDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChargeDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CHARGEID_SEQ2,
            this.ITEMCODE_CHR,
            this.ITEMNAME_CHR,
            this.STANDARD_CHR,
            this.MODEL_CHR,
            this.PRICE_MNY,
            this.OLD_QTY_NUM,
            this.QTY_NUM,
            this.OLD_TOTAL_MNY,
            this.TOTAL_MNY});
            this.dgvChargeDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChargeDetail.Location = new System.Drawing.Point(3, 19);
            this.dgvChargeDetail.MultiSelect = false;
            this.dgvChargeDetail.Name = "dgvChargeDetail";
            this.dgvChargeDetail.ReadOnly = true;
            this.dgvChargeDetail.RowTemplate.Height = 23;
            this.dgvChargeDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvChargeDetail.Size = new System.Drawing.Size(818, 249);
            this.dgvChargeDetail.TabIndex = 2;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 314);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(824, 3);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // CHARGEID_SEQ
            // 
            this.CHARGEID_SEQ.DataPropertyName = "CHARGEID_SEQ";
            this.CHARGEID_SEQ.HeaderText = "流水号";
            this.CHARGEID_SEQ.Name = "CHARGEID_SEQ";
            this.CHARGEID_SEQ.ReadOnly = true;
            this.CHARGEID_SEQ.Visible = false;
            this.CHARGEID_SEQ.Width = 74;
            // 
            // OPTYPE_CHR
            // 
            this.OPTYPE_CHR.DataPropertyName = "optypename_chr";
            this.OPTYPE_CHR.HeaderText = "操作类型";
            this.OPTYPE_CHR.Name = "OPTYPE_CHR";
            this.OPTYPE_CHR.ReadOnly = true;
            this.OPTYPE_CHR.Width = 88;
            // 
            // OPDATE_DAT
            // 
            this.OPDATE_DAT.DataPropertyName = "OPDATE_DAT";
            this.OPDATE_DAT.HeaderText = "操作日期";
            this.OPDATE_DAT.Name = "OPDATE_DAT";
            this.OPDATE_DAT.ReadOnly = true;
            this.OPDATE_DAT.Width = 88;
            // 
            // RECIPEID_CHR
            // 
            this.RECIPEID_CHR.DataPropertyName = "RECIPEID_CHR";
            this.RECIPEID_CHR.HeaderText = "处方号";
            this.RECIPEID_CHR.Name = "RECIPEID_CHR";
            this.RECIPEID_CHR.ReadOnly = true;
            this.RECIPEID_CHR.Width = 74;
            // 
            // BIZTYPE_CHR
            // 
            this.BIZTYPE_CHR.DataPropertyName = "biztypename_vchr";
            this.BIZTYPE_CHR.HeaderText = "业务类型";
            this.BIZTYPE_CHR.Name = "BIZTYPE_CHR";
            this.BIZTYPE_CHR.ReadOnly = true;
            this.BIZTYPE_CHR.Width = 88;
            // 
            // TREATMENTTYPE_CHR
            // 
            this.TREATMENTTYPE_CHR.DataPropertyName = "TREATMENTTYPEName_CHR";
            this.TREATMENTTYPE_CHR.HeaderText = "待遇类型";
            this.TREATMENTTYPE_CHR.Name = "TREATMENTTYPE_CHR";
            this.TREATMENTTYPE_CHR.ReadOnly = true;
            this.TREATMENTTYPE_CHR.Width = 88;
            // 
            // SERIALNO_CHR
            // 
            this.SERIALNO_CHR.DataPropertyName = "SERIALNO_CHR";
            this.SERIALNO_CHR.HeaderText = "就医登记号";
            this.SERIALNO_CHR.Name = "SERIALNO_CHR";
            this.SERIALNO_CHR.ReadOnly = true;
            this.SERIALNO_CHR.Width = 102;
            // 
            // ALLAMOUNT_MNY
            // 
            this.ALLAMOUNT_MNY.DataPropertyName = "ALLAMOUNT_MNY";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.ALLAMOUNT_MNY.DefaultCellStyle = dataGridViewCellStyle3;
            this.ALLAMOUNT_MNY.HeaderText = "发生金额";
            this.ALLAMOUNT_MNY.Name = "ALLAMOUNT_MNY";
            this.ALLAMOUNT_MNY.ReadOnly = true;
            this.ALLAMOUNT_MNY.Width = 88;
            // 
            // ACCTAMOUNT_MNY
            // 
            this.ACCTAMOUNT_MNY.DataPropertyName = "ACCTAMOUNT_MNY";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.ACCTAMOUNT_MNY.DefaultCellStyle = dataGridViewCellStyle4;
            this.ACCTAMOUNT_MNY.HeaderText = "社保支付";
            this.ACCTAMOUNT_MNY.Name = "ACCTAMOUNT_MNY";
            this.ACCTAMOUNT_MNY.ReadOnly = true;
            this.ACCTAMOUNT_MNY.Width = 88;
            // 
            // CASHAMOUNT_MNY
            // 
            this.CASHAMOUNT_MNY.DataPropertyName = "CASHAMOUNT_MNY";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.CASHAMOUNT_MNY.DefaultCellStyle = dataGridViewCellStyle5;
            this.CASHAMOUNT_MNY.HeaderText = "现金支付";
            this.CASHAMOUNT_MNY.Name = "CASHAMOUNT_MNY";
            this.CASHAMOUNT_MNY.ReadOnly = true;
            this.CASHAMOUNT_MNY.Width = 88;
            // 
            // PATIENTNAME_CHR
            // 
            this.PATIENTNAME_CHR.DataPropertyName = "PATIENTNAME_CHR";
            this.PATIENTNAME_CHR.HeaderText = "医保病人姓名";
            this.PATIENTNAME_CHR.Name = "PATIENTNAME_CHR";
            this.PATIENTNAME_CHR.ReadOnly = true;
            this.PATIENTNAME_CHR.Width = 81;
            // 
            // PATIENTIDCARD_CHR
            // 
            this.PATIENTIDCARD_CHR.DataPropertyName = "PATIENTIDCARD_CHR";
            this.PATIENTIDCARD_CHR.HeaderText = "身份证号";
            this.PATIENTIDCARD_CHR.Name = "PATIENTIDCARD_CHR";
            this.PATIENTIDCARD_CHR.ReadOnly = true;
            this.PATIENTIDCARD_CHR.Width = 69;
            // 
            // PATIENTINDIID_CHR
            // 
            this.PATIENTINDIID_CHR.DataPropertyName = "PATIENTINDIID_CHR";
            this.PATIENTINDIID_CHR.HeaderText = "个人电脑号";
            this.PATIENTINDIID_CHR.Name = "PATIENTINDIID_CHR";
            this.PATIENTINDIID_CHR.ReadOnly = true;
            this.PATIENTINDIID_CHR.Width = 81;
            // 
            // ICDCODE_CHR
            // 
            this.ICDCODE_CHR.DataPropertyName = "ICDCODE_CHR";
            this.ICDCODE_CHR.HeaderText = "诊断ICD";
            this.ICDCODE_CHR.Name = "ICDCODE_CHR";
            this.ICDCODE_CHR.ReadOnly = true;
            this.ICDCODE_CHR.Width = 75;
            // 
            // ICDNAME_CHR
            // 
            this.ICDNAME_CHR.DataPropertyName = "ICDNAME_CHR";
            this.ICDNAME_CHR.HeaderText = "诊断名称";
            this.ICDNAME_CHR.Name = "ICDNAME_CHR";
            this.ICDNAME_CHR.ReadOnly = true;
            this.ICDNAME_CHR.Width = 69;
            // 
            // OPUSERNO_CHR
            // 
            this.OPUSERNO_CHR.DataPropertyName = "OPUSERNO_CHR";
            this.OPUSERNO_CHR.HeaderText = "操作人工号";
            this.OPUSERNO_CHR.Name = "OPUSERNO_CHR";
            this.OPUSERNO_CHR.ReadOnly = true;
            this.OPUSERNO_CHR.Width = 81;
            // 
            // OPUSERNAME_CHR
            // 
            this.OPUSERNAME_CHR.DataPropertyName = "OPUSERNAME_CHR";
            this.OPUSERNAME_CHR.HeaderText = "操作人姓名";
            this.OPUSERNAME_CHR.Name = "OPUSERNAME_CHR";
            this.OPUSERNAME_CHR.ReadOnly = true;
            this.OPUSERNAME_CHR.Width = 81;
            // 
            // CHARGEID_SEQ2
            // 
            this.CHARGEID_SEQ2.DataPropertyName = "CHARGEID_SEQ";
            this.CHARGEID_SEQ2.HeaderText = "流水号";
            this.CHARGEID_SEQ2.Name = "CHARGEID_SEQ2";
            this.CHARGEID_SEQ2.ReadOnly = true;
            this.CHARGEID_SEQ2.Visible = false;
            this.CHARGEID_SEQ2.Width = 74;
            // 
            // ITEMCODE_CHR
            // 
            this.ITEMCODE_CHR.DataPropertyName = "ITEMCODE_CHR";
            this.ITEMCODE_CHR.HeaderText = "项目编号";
            this.ITEMCODE_CHR.Name = "ITEMCODE_CHR";
            this.ITEMCODE_CHR.ReadOnly = true;
            this.ITEMCODE_CHR.Width = 88;
            // 
            // ITEMNAME_CHR
            // 
            this.ITEMNAME_CHR.DataPropertyName = "ITEMNAME_CHR";
            this.ITEMNAME_CHR.HeaderText = "项目名称";
            this.ITEMNAME_CHR.Name = "ITEMNAME_CHR";
            this.ITEMNAME_CHR.ReadOnly = true;
            this.ITEMNAME_CHR.Width = 88;
            // 
            // STANDARD_CHR
            // 
            this.STANDARD_CHR.DataPropertyName = "STANDARD_CHR";
            this.STANDARD_CHR.HeaderText = "规格";
            this.STANDARD_CHR.Name = "STANDARD_CHR";
            this.STANDARD_CHR.ReadOnly = true;
            this.STANDARD_CHR.Width = 60;
            // 
            // MODEL_CHR
            // 
            this.MODEL_CHR.DataPropertyName = "MODEL_CHR";
            this.MODEL_CHR.HeaderText = "剂型";
            this.MODEL_CHR.Name = "MODEL_CHR";
            this.MODEL_CHR.ReadOnly = true;
            this.MODEL_CHR.Width = 60;
            // 
            // PRICE_MNY
            // 
            this.PRICE_MNY.DataPropertyName = "PRICE_MNY";
            this.PRICE_MNY.HeaderText = "单价";
            this.PRICE_MNY.Name = "PRICE_MNY";
            this.PRICE_MNY.ReadOnly = true;
            this.PRICE_MNY.Width = 60;
            // 
            // OLD_QTY_NUM
            // 
            this.OLD_QTY_NUM.DataPropertyName = "OLD_QTY_NUM";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OLD_QTY_NUM.DefaultCellStyle = dataGridViewCellStyle1;
            this.OLD_QTY_NUM.HeaderText = "退前数量";
            this.OLD_QTY_NUM.Name = "OLD_QTY_NUM";
            this.OLD_QTY_NUM.ReadOnly = true;
            this.OLD_QTY_NUM.Width = 88;
            // 
            // QTY_NUM
            // 
            this.QTY_NUM.DataPropertyName = "QTY_NUM";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            this.QTY_NUM.DefaultCellStyle = dataGridViewCellStyle2;
            this.QTY_NUM.HeaderText = "退后数量";
            this.QTY_NUM.Name = "QTY_NUM";
            this.QTY_NUM.ReadOnly = true;
            this.QTY_NUM.Width = 88;
            // 
            // OLD_TOTAL_MNY
            // 
            this.OLD_TOTAL_MNY.DataPropertyName = "OLD_TOTAL_MNY";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.OLD_TOTAL_MNY.DefaultCellStyle = dataGridViewCellStyle6;
            this.OLD_TOTAL_MNY.HeaderText = "退前金额";
            this.OLD_TOTAL_MNY.Name = "OLD_TOTAL_MNY";
            this.OLD_TOTAL_MNY.ReadOnly = true;
            this.OLD_TOTAL_MNY.Width = 88;
            // 
            // TOTAL_MNY
            // 
            this.TOTAL_MNY.DataPropertyName = "TOTAL_MNY";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Red;
            this.TOTAL_MNY.DefaultCellStyle = dataGridViewCellStyle7;
            this.TOTAL_MNY.HeaderText = "退后金额";
            this.TOTAL_MNY.Name = "TOTAL_MNY";
            this.TOTAL_MNY.ReadOnly = true;
            this.TOTAL_MNY.Width = 88;
            // 
            // frmYB_GZCity_PJ3API_Log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 585);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "frmYB_GZCity_PJ3API_Log";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "广州市医保PJ3门诊结算记录查询";
            this.Load += new System.EventHandler(this.frmYB_GZCity_PJ3API_Log_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmYB_GZCity_PJ3API_Log_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChargeMain)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChargeDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridView dgvChargeMain;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpOPDate2;
        private System.Windows.Forms.DateTimePicker dtpOPDate1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtKeyValue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgvChargeDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn CHARGEID_SEQ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMCODE_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMNAME_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn STANDARD_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn MODEL_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRICE_MNY;
        private System.Windows.Forms.DataGridViewTextBoxColumn OLD_QTY_NUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn QTY_NUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn OLD_TOTAL_MNY;
        private System.Windows.Forms.DataGridViewTextBoxColumn TOTAL_MNY;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CHARGEID_SEQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn OPTYPE_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn OPDATE_DAT;
        private System.Windows.Forms.DataGridViewTextBoxColumn RECIPEID_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn BIZTYPE_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn TREATMENTTYPE_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn SERIALNO_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ALLAMOUNT_MNY;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACCTAMOUNT_MNY;
        private System.Windows.Forms.DataGridViewTextBoxColumn CASHAMOUNT_MNY;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENTNAME_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENTIDCARD_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENTINDIID_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ICDCODE_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ICDNAME_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn OPUSERNO_CHR;
        private System.Windows.Forms.DataGridViewTextBoxColumn OPUSERNAME_CHR;

        public void m_mthShow(string p_strUsemode)
        {
            this.Show();
        }

        

        #region  业务变量定义
        private clsDcl_InsGZYB objDomain = new clsDcl_InsGZYB();
        #endregion

        #region  构造函数
        public frmYB_GZCity_PJ3API_Log()
        {
            InitializeComponent();
        }
        #endregion

        #region  事件区
        
        //窗体加载事件
        private void frmYB_GZCity_PJ3API_Log_Load(object sender, EventArgs e)
        {
            cmbType.SelectedIndex = 0;
            dgvChargeMain.AutoGenerateColumns = false;
            dtpOPDate1.Value = dtpOPDate2.Value = System.DateTime.Now;
        }


        //窗体按键事件
        private void frmYB_GZCity_PJ3API_Log_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                btnOk_Click(sender, e);
            }
        }
        #endregion

        //确定按钮按键
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtKeyValue.Text.Trim()))
            {
                MessageBox.Show("请输入查询内容!", "系统提示",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            #region 填充业务VO对象

            jalmeDor.Ins.ValueObject.clsGZPJ3MZCharge_VO objQueryVO = new ValueObject.clsGZPJ3MZCharge_VO();
            switch (cmbType.Text)
            {
                case "处方号":
                    objQueryVO.m_strRecipeID = txtKeyValue.Text.Trim();
                    break;
                case "就医登记号":
                    objQueryVO.m_strSerialNo = txtKeyValue.Text.Trim();
                    break;
                case "操作员工号":
                    objQueryVO.m_strOPUserNo = txtKeyValue.Text.Trim();
                    break;
                case "操作员姓名":
                    objQueryVO.m_strOPUserName = txtKeyValue.Text.Trim();
                    break;
                case "医保病人姓名":
                    objQueryVO.m_strPatientName =txtKeyValue.Text.Trim();
                    break;
                case "医保病人身份证":
                    objQueryVO.m_strPatientIDCard = txtKeyValue.Text.Trim();
                    break;
                case "医保病人电脑号":
                    objQueryVO.m_strPatientIndiID = txtKeyValue.Text.Trim();
                    break;
                default:
                    MessageBox.Show("未知的查询类型!", "系统提示",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
            }
            #endregion

            //先清空数据列
            System.Data.DataTable dtQuery = null;
            if (dgvChargeMain.Rows.Count>0)
            {
                dtQuery = (System.Data.DataTable)dgvChargeMain.DataSource;
                dtQuery.Rows.Clear();
                dgvChargeMain.DataSource = dtQuery;
            }

            if (dgvChargeDetail.Rows.Count > 0)
            {
                dtQuery = (System.Data.DataTable)dgvChargeDetail.DataSource;
                dtQuery.Rows.Clear();
                dgvChargeDetail.DataSource = dtQuery;
            }

            System.Data.DataTable dtMain;
            DateTime date1, date2;
            date1 =DateTime.Parse(dtpOPDate1.Value.ToString("yyyy-MM-dd 00:00:00"));
            date2 = DateTime.Parse(dtpOPDate2.Value.ToString("yyyy-MM-dd 23:59:59"));
            long lngRes = objDomain.m_lngGetPJ3MZChargeInfo(objQueryVO,
                date1, date2, 
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtMain);

            if (lngRes<0)
            {
                MessageBox.Show("查询失败!", "系统提示",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (dtMain!=null && dtMain.Rows.Count>0)
            {
                System.Data.DataView dv = dtMain.DefaultView;
                dv.Sort = "opdate_dat desc";
                dgvChargeMain.DataSource = dv.ToTable();
            }
        }

        private void dgvChargeMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex==-1)
            {
                return;
            }

            string strChargeID = dgvChargeMain.Rows[e.RowIndex].Cells["CHARGEID_SEQ"].Value.ToString();

            //先清空数据列
            System.Data.DataTable dtQuery = null;
            if (dgvChargeDetail.Rows.Count > 0)
            {
                dtQuery = (System.Data.DataTable)dgvChargeDetail.DataSource;
                dtQuery.Rows.Clear();
                dgvChargeDetail.DataSource = dtQuery;
            }

            System.Data.DataTable dtItem;
            long lngRes = objDomain.m_lngGetPJ3MZChargeItem(
                strChargeID,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtItem);

            if (dtItem != null && dtItem.Rows.Count > 0)
            {
                dgvChargeDetail.DataSource = dtItem;
            }
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtKeyValue.Select();
            txtKeyValue.Focus();
        }

        private void dgvChargeMain_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            for (int i = 0; i < dgvChargeMain.Rows.Count; i++)
            {
                if (dgvChargeMain.Rows[i].Cells["OPTYPE_CHR"].Value.ToString().Equals("退费"))
                {
                    dgvChargeMain.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        private void txtKeyValue_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key_Char = e.KeyCode;
            switch (key_Char)
            {
                case Keys.Enter:
                    btnOk_Click(null, null);
                    break;
            }
        }
        
    }
}

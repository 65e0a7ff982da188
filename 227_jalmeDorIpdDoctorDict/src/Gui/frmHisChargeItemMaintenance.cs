/*
 * A Windows Forms dialog that loads and edits one row of inpatient dictionary settings: the
 * bed-fee invoice category, the order categories used for diet, nursing, transfer, discharge,
 * drugs, lab, imaging and materials, the special frequencies, the skin-test usage, the
 * consultation-fee charge item, the discharge recall period and several on/off flags. On load it
 * creates the service object, fetches the order-category table and the stored settings row, and
 * fills each combo box. Each combo keeps its source DataTable in Tag, so the selected index is
 * also a row index. It then selects the stored values. Saving validates the recall period, packs
 * the current selections into a value object, and either inserts or updates depending on whether
 * the service reports an existing row. The charge-item box works as a small search: Enter runs a
 * lookup into a pop-up list, and choosing a row stores the item ID in the text box's Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    /// <summary>
    /// 基础数据初始化
    /// </summary>
    public class frmHisChargeItemMaintenance : Form
    {
        #region 变量
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox m_cboEATDICCATE;
        private System.Windows.Forms.ComboBox m_cboNURSECATE;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox m_cboORDERCATEID_TRANSFER_CHR;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox m_cmdORDERCATEID_LEAVE_CHR;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox m_cboORDERCATEID_MEDICINE_CHR;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Pop-up result list for the charge-item search; hidden by the designer, shown by
        /// m_mthFindChargeItem and hidden again when a row is chosen or focus leaves.
        /// </summary>
        private System.Windows.Forms.ListView m_lsvFindChargeItem;
        private System.Windows.Forms.ColumnHeader ItemName;
        private System.Windows.Forms.ColumnHeader UnitInhjalriria;
        private System.Windows.Forms.ColumnHeader UnitPrice;
        /// <summary>
        /// Hidden in the designer and checked by default, so it is saved as 1 unless
        /// ShowExistSetting loads a stored value other than "1".
        /// </summary>
        private System.Windows.Forms.CheckBox chk_isControlMoney;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox m_cboCONFREQID_CHR;
        /// <summary>
        /// Holds the charge item's display name in Text and its ITEMID_CHR in Tag; only Tag is
        /// saved, through strAUTOCHARGEITEMTYPE.
        /// </summary>
        private System.Windows.Forms.TextBox m_txtChargeItem;
        /// <summary>
        /// Hidden combo filled from the same table as the bed-fee combo; no saved value is read
        /// from it.
        /// </summary>
        private System.Windows.Forms.ComboBox m_cboAUTOCHARGEITEMTYPE;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox m_cboBEDCHARGECATE;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtLEAVERANGE_INT;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox m_cboT_AID_RECIPEFREQ;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chk_isControlMed;
        /// <summary>
        /// Groups the auto/manual inpatient-number radio buttons; manual maps to 1 and auto to 0 in
        /// intISHOSNUMATUO and SetAutoStatue.
        /// </summary>
        private System.Windows.Forms.GroupBox m_gpbISAuto;
        private System.Windows.Forms.RadioButton m_rdbAutoTrue;
        private System.Windows.Forms.RadioButton m_rdbAutoFalse;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Declared internal rather than private, so other types in the assembly can reach this
        /// combo directly.
        /// </summary>
        internal System.Windows.Forms.ComboBox m_cboUsageType_CHR;
        private System.Windows.Forms.ComboBox m_cboORDERCATEID_LIS_CHR;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox m_cboORDERCATEID_MEDICINE2_CHR;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox m_cboORDERCATEID_CL_VCHR;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox m_cboORDERCATEID_PACS_CHR;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox m_cboORDERCATEID_CMH_VCHR;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Order-category table loaded once in Form1_Load and shared, as the same object, by every
        /// order-category combo's Tag, which is why one combo's table can be indexed with another
        /// combo's selection.
        /// </summary>
        private DataTable p_dtbOrderCate = new DataTable();
        /// <summary>
        /// Stored settings loaded in Form1_Load; only row 0 is ever read, and an empty table means
        /// no settings exist yet.
        /// </summary>
        private DataTable p_dtbSpecResult = new DataTable();
        /// <summary>
        /// Service object created in Form1_Load; every data call in this form goes through it, so
        /// none of them can run before the form has loaded.
        /// </summary>
        private clsDcl_MainTenace m_objSvc;
        #endregion

        /// <summary>
        /// Only builds the controls; no data is fetched until the Load event fires.
        /// </summary>
        public frmHisChargeItemMaintenance()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread, which this attribute
        /// provides when the form is run stand-alone.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new frmHisChargeItemMaintenance());
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_cboEATDICCATE = new System.Windows.Forms.ComboBox();
            this.m_cboNURSECATE = new System.Windows.Forms.ComboBox();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.m_cboORDERCATEID_TRANSFER_CHR = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_cmdORDERCATEID_LEAVE_CHR = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.m_cboORDERCATEID_MEDICINE_CHR = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cboORDERCATEID_MEDICINE2_CHR = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.m_cboORDERCATEID_LIS_CHR = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.m_lsvFindChargeItem = new System.Windows.Forms.ListView();
            this.ItemName = new System.Windows.Forms.ColumnHeader();
            this.UnitInhjalriria = new System.Windows.Forms.ColumnHeader();
            this.UnitPrice = new System.Windows.Forms.ColumnHeader();
            this.chk_isControlMoney = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.m_cboCONFREQID_CHR = new System.Windows.Forms.ComboBox();
            this.m_txtChargeItem = new System.Windows.Forms.TextBox();
            this.m_cboAUTOCHARGEITEMTYPE = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_cboBEDCHARGECATE = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtLEAVERANGE_INT = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cboT_AID_RECIPEFREQ = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.chk_isControlMed = new System.Windows.Forms.CheckBox();
            this.m_gpbISAuto = new System.Windows.Forms.GroupBox();
            this.m_rdbAutoFalse = new System.Windows.Forms.RadioButton();
            this.m_rdbAutoTrue = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.m_cboUsageType_CHR = new System.Windows.Forms.ComboBox();
            this.m_cboORDERCATEID_CL_VCHR = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.m_cboORDERCATEID_PACS_CHR = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.m_cboORDERCATEID_CMH_VCHR = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.m_gpbISAuto.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.m_cmdSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdSave.Location = new System.Drawing.Point(480, 20);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(108, 32);
            this.m_cmdSave.TabIndex = 3;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.UseVisualStyleBackColor = false;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_cmdCancel.Location = new System.Drawing.Point(480, 64);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(108, 32);
            this.m_cmdCancel.TabIndex = 4;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.UseVisualStyleBackColor = false;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label2.Location = new System.Drawing.Point(32, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(164, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "诊疗项目类型-饮食";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label3.Location = new System.Drawing.Point(32, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(164, 23);
            this.label3.TabIndex = 7;
            this.label3.Text = "诊疗项目类型-护理级别";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_cboEATDICCATE
            // 
            this.m_cboEATDICCATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboEATDICCATE.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboEATDICCATE.Location = new System.Drawing.Point(272, 12);
            this.m_cboEATDICCATE.Name = "m_cboEATDICCATE";
            this.m_cboEATDICCATE.Size = new System.Drawing.Size(124, 22);
            this.m_cboEATDICCATE.TabIndex = 9;
            // 
            // m_cboNURSECATE
            // 
            this.m_cboNURSECATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboNURSECATE.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboNURSECATE.Location = new System.Drawing.Point(272, 40);
            this.m_cboNURSECATE.Name = "m_cboNURSECATE";
            this.m_cboNURSECATE.Size = new System.Drawing.Size(124, 22);
            this.m_cboNURSECATE.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label6.Location = new System.Drawing.Point(32, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(164, 23);
            this.label6.TabIndex = 13;
            this.label6.Text = "诊疗项目类型-转科";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_cboORDERCATEID_TRANSFER_CHR
            // 
            this.m_cboORDERCATEID_TRANSFER_CHR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboORDERCATEID_TRANSFER_CHR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboORDERCATEID_TRANSFER_CHR.Location = new System.Drawing.Point(272, 68);
            this.m_cboORDERCATEID_TRANSFER_CHR.Name = "m_cboORDERCATEID_TRANSFER_CHR";
            this.m_cboORDERCATEID_TRANSFER_CHR.Size = new System.Drawing.Size(124, 22);
            this.m_cboORDERCATEID_TRANSFER_CHR.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label7.Location = new System.Drawing.Point(32, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(164, 23);
            this.label7.TabIndex = 13;
            this.label7.Text = "诊疗项目类型-出院";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_cmdORDERCATEID_LEAVE_CHR
            // 
            this.m_cmdORDERCATEID_LEAVE_CHR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmdORDERCATEID_LEAVE_CHR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cmdORDERCATEID_LEAVE_CHR.Location = new System.Drawing.Point(272, 96);
            this.m_cmdORDERCATEID_LEAVE_CHR.Name = "m_cmdORDERCATEID_LEAVE_CHR";
            this.m_cmdORDERCATEID_LEAVE_CHR.Size = new System.Drawing.Size(124, 22);
            this.m_cmdORDERCATEID_LEAVE_CHR.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label8.Location = new System.Drawing.Point(32, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(164, 23);
            this.label8.TabIndex = 13;
            this.label8.Text = "诊疗项目类型-西药";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_cboORDERCATEID_MEDICINE_CHR
            // 
            this.m_cboORDERCATEID_MEDICINE_CHR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboORDERCATEID_MEDICINE_CHR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboORDERCATEID_MEDICINE_CHR.Location = new System.Drawing.Point(272, 124);
            this.m_cboORDERCATEID_MEDICINE_CHR.Name = "m_cboORDERCATEID_MEDICINE_CHR";
            this.m_cboORDERCATEID_MEDICINE_CHR.Size = new System.Drawing.Size(124, 22);
            this.m_cboORDERCATEID_MEDICINE_CHR.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.m_cboORDERCATEID_CL_VCHR);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.m_cboORDERCATEID_PACS_CHR);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.m_cboORDERCATEID_CMH_VCHR);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.m_cboORDERCATEID_MEDICINE2_CHR);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.m_cboORDERCATEID_LIS_CHR);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.m_cboORDERCATEID_MEDICINE_CHR);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.m_cboORDERCATEID_TRANSFER_CHR);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.m_cboEATDICCATE);
            this.panel1.Controls.Add(this.m_cboNURSECATE);
            this.panel1.Controls.Add(this.m_cmdORDERCATEID_LEAVE_CHR);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Location = new System.Drawing.Point(16, 11);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(428, 303);
            this.panel1.TabIndex = 19;
            // 
            // m_cboORDERCATEID_MEDICINE2_CHR
            // 
            this.m_cboORDERCATEID_MEDICINE2_CHR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboORDERCATEID_MEDICINE2_CHR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboORDERCATEID_MEDICINE2_CHR.Location = new System.Drawing.Point(272, 152);
            this.m_cboORDERCATEID_MEDICINE2_CHR.Name = "m_cboORDERCATEID_MEDICINE2_CHR";
            this.m_cboORDERCATEID_MEDICINE2_CHR.Size = new System.Drawing.Size(124, 22);
            this.m_cboORDERCATEID_MEDICINE2_CHR.TabIndex = 18;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label16.Location = new System.Drawing.Point(32, 147);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(164, 23);
            this.label16.TabIndex = 17;
            this.label16.Text = "诊疗项目类型-中药";
            this.label16.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_cboORDERCATEID_LIS_CHR
            // 
            this.m_cboORDERCATEID_LIS_CHR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboORDERCATEID_LIS_CHR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboORDERCATEID_LIS_CHR.Location = new System.Drawing.Point(272, 264);
            this.m_cboORDERCATEID_LIS_CHR.Name = "m_cboORDERCATEID_LIS_CHR";
            this.m_cboORDERCATEID_LIS_CHR.Size = new System.Drawing.Size(124, 22);
            this.m_cboORDERCATEID_LIS_CHR.TabIndex = 16;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label15.Location = new System.Drawing.Point(32, 259);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(164, 23);
            this.label15.TabIndex = 15;
            this.label15.Text = "诊疗项目类型-检验";
            this.label15.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_lsvFindChargeItem
            // 
            this.m_lsvFindChargeItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ItemName,
            this.UnitInhjalriria,
            this.UnitPrice});
            this.m_lsvFindChargeItem.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_lsvFindChargeItem.FullRowSelect = true;
            this.m_lsvFindChargeItem.GridLines = true;
            this.m_lsvFindChargeItem.Location = new System.Drawing.Point(429, 492);
            this.m_lsvFindChargeItem.Name = "m_lsvFindChargeItem";
            this.m_lsvFindChargeItem.Size = new System.Drawing.Size(304, 84);
            this.m_lsvFindChargeItem.TabIndex = 31;
            this.m_lsvFindChargeItem.UseCompatibleStateImageBehavior = false;
            this.m_lsvFindChargeItem.View = System.Windows.Forms.View.Details;
            this.m_lsvFindChargeItem.Visible = false;
            this.m_lsvFindChargeItem.DoubleClick += new System.EventHandler(this.m_lsvFindChargeItem_DoubleClick_1);
            this.m_lsvFindChargeItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvFindChargeItem_KeyDown);
            this.m_lsvFindChargeItem.Leave += new System.EventHandler(this.m_lsvFindChargeItem_Leave_1);
            // 
            // ItemName
            // 
            this.ItemName.Text = "项目名称";
            this.ItemName.Width = 150;
            // 
            // UnitInhjalriria
            // 
            this.UnitInhjalriria.Text = "住院单位";
            this.UnitInhjalriria.Width = 70;
            // 
            // UnitPrice
            // 
            this.UnitPrice.Text = "住院单价";
            this.UnitPrice.Width = 70;
            // 
            // chk_isControlMoney
            // 
            this.chk_isControlMoney.Checked = true;
            this.chk_isControlMoney.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_isControlMoney.Location = new System.Drawing.Point(288, 571);
            this.chk_isControlMoney.Name = "chk_isControlMoney";
            this.chk_isControlMoney.Size = new System.Drawing.Size(16, 24);
            this.chk_isControlMoney.TabIndex = 37;
            this.chk_isControlMoney.Visible = false;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label11.Location = new System.Drawing.Point(48, 571);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(180, 23);
            this.label11.TabIndex = 36;
            this.label11.Text = "是否开启费用生效控制";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label11.Visible = false;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label10.Location = new System.Drawing.Point(46, 393);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(168, 23);
            this.label10.TabIndex = 35;
            this.label10.Text = "连续性医嘱特定频率";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_cboCONFREQID_CHR
            // 
            this.m_cboCONFREQID_CHR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboCONFREQID_CHR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboCONFREQID_CHR.ItemHeight = 14;
            this.m_cboCONFREQID_CHR.Location = new System.Drawing.Point(288, 393);
            this.m_cboCONFREQID_CHR.Name = "m_cboCONFREQID_CHR";
            this.m_cboCONFREQID_CHR.Size = new System.Drawing.Size(124, 22);
            this.m_cboCONFREQID_CHR.TabIndex = 34;
            // 
            // m_txtChargeItem
            // 
            this.m_txtChargeItem.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_txtChargeItem.Location = new System.Drawing.Point(289, 465);
            this.m_txtChargeItem.Name = "m_txtChargeItem";
            this.m_txtChargeItem.Size = new System.Drawing.Size(124, 23);
            this.m_txtChargeItem.TabIndex = 30;
            this.m_txtChargeItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtChargeItem_KeyDown);
            // 
            // m_cboAUTOCHARGEITEMTYPE
            // 
            this.m_cboAUTOCHARGEITEMTYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboAUTOCHARGEITEMTYPE.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboAUTOCHARGEITEMTYPE.ItemHeight = 14;
            this.m_cboAUTOCHARGEITEMTYPE.Location = new System.Drawing.Point(468, 377);
            this.m_cboAUTOCHARGEITEMTYPE.Name = "m_cboAUTOCHARGEITEMTYPE";
            this.m_cboAUTOCHARGEITEMTYPE.Size = new System.Drawing.Size(121, 22);
            this.m_cboAUTOCHARGEITEMTYPE.TabIndex = 27;
            this.m_cboAUTOCHARGEITEMTYPE.Visible = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label4.Location = new System.Drawing.Point(46, 461);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(168, 23);
            this.label4.TabIndex = 26;
            this.label4.Text = "住院诊金对应收费项目";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_cboBEDCHARGECATE
            // 
            this.m_cboBEDCHARGECATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboBEDCHARGECATE.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboBEDCHARGECATE.ItemHeight = 14;
            this.m_cboBEDCHARGECATE.Location = new System.Drawing.Point(288, 329);
            this.m_cboBEDCHARGECATE.Name = "m_cboBEDCHARGECATE";
            this.m_cboBEDCHARGECATE.Size = new System.Drawing.Size(124, 22);
            this.m_cboBEDCHARGECATE.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label1.Location = new System.Drawing.Point(50, 325);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(164, 23);
            this.label1.TabIndex = 24;
            this.label1.Text = "床位费所属住院发票类别";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label9.Location = new System.Drawing.Point(46, 495);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(168, 23);
            this.label9.TabIndex = 32;
            this.label9.Text = "出院召回期限(天数)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // txtLEAVERANGE_INT
            // 
            this.txtLEAVERANGE_INT.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.txtLEAVERANGE_INT.Location = new System.Drawing.Point(289, 498);
            this.txtLEAVERANGE_INT.Name = "txtLEAVERANGE_INT";
            this.txtLEAVERANGE_INT.Size = new System.Drawing.Size(124, 23);
            this.txtLEAVERANGE_INT.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label5.Location = new System.Drawing.Point(50, 359);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(164, 23);
            this.label5.TabIndex = 28;
            this.label5.Text = "临时医嘱特定频率";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_cboT_AID_RECIPEFREQ
            // 
            this.m_cboT_AID_RECIPEFREQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboT_AID_RECIPEFREQ.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboT_AID_RECIPEFREQ.ItemHeight = 14;
            this.m_cboT_AID_RECIPEFREQ.Location = new System.Drawing.Point(288, 361);
            this.m_cboT_AID_RECIPEFREQ.Name = "m_cboT_AID_RECIPEFREQ";
            this.m_cboT_AID_RECIPEFREQ.Size = new System.Drawing.Size(124, 22);
            this.m_cboT_AID_RECIPEFREQ.TabIndex = 29;
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label12.Location = new System.Drawing.Point(16, 317);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(428, 254);
            this.label12.TabIndex = 38;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label13.Location = new System.Drawing.Point(34, 529);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(180, 23);
            this.label13.TabIndex = 39;
            this.label13.Text = "是否开启合理用药";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // chk_isControlMed
            // 
            this.chk_isControlMed.Location = new System.Drawing.Point(289, 532);
            this.chk_isControlMed.Name = "chk_isControlMed";
            this.chk_isControlMed.Size = new System.Drawing.Size(16, 24);
            this.chk_isControlMed.TabIndex = 40;
            // 
            // m_gpbISAuto
            // 
            this.m_gpbISAuto.Controls.Add(this.m_rdbAutoFalse);
            this.m_gpbISAuto.Controls.Add(this.m_rdbAutoTrue);
            this.m_gpbISAuto.Location = new System.Drawing.Point(16, 593);
            this.m_gpbISAuto.Name = "m_gpbISAuto";
            this.m_gpbISAuto.Size = new System.Drawing.Size(420, 48);
            this.m_gpbISAuto.TabIndex = 41;
            this.m_gpbISAuto.TabStop = false;
            this.m_gpbISAuto.Text = "住院编号";
            // 
            // m_rdbAutoFalse
            // 
            this.m_rdbAutoFalse.Location = new System.Drawing.Point(132, 20);
            this.m_rdbAutoFalse.Name = "m_rdbAutoFalse";
            this.m_rdbAutoFalse.Size = new System.Drawing.Size(104, 24);
            this.m_rdbAutoFalse.TabIndex = 1;
            this.m_rdbAutoFalse.Text = " 手 工";
            // 
            // m_rdbAutoTrue
            // 
            this.m_rdbAutoTrue.Checked = true;
            this.m_rdbAutoTrue.Location = new System.Drawing.Point(28, 20);
            this.m_rdbAutoTrue.Name = "m_rdbAutoTrue";
            this.m_rdbAutoTrue.Size = new System.Drawing.Size(104, 24);
            this.m_rdbAutoTrue.TabIndex = 0;
            this.m_rdbAutoTrue.TabStop = true;
            this.m_rdbAutoTrue.Text = " 自 动";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label14.Location = new System.Drawing.Point(46, 427);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(168, 23);
            this.label14.TabIndex = 42;
            this.label14.Text = "皮试特定收费用法";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_cboUsageType_CHR
            // 
            this.m_cboUsageType_CHR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboUsageType_CHR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboUsageType_CHR.ItemHeight = 14;
            this.m_cboUsageType_CHR.Location = new System.Drawing.Point(288, 428);
            this.m_cboUsageType_CHR.Name = "m_cboUsageType_CHR";
            this.m_cboUsageType_CHR.Size = new System.Drawing.Size(124, 22);
            this.m_cboUsageType_CHR.TabIndex = 43;
            // 
            // m_cboORDERCATEID_CL_VCHR
            // 
            this.m_cboORDERCATEID_CL_VCHR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboORDERCATEID_CL_VCHR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboORDERCATEID_CL_VCHR.Location = new System.Drawing.Point(272, 208);
            this.m_cboORDERCATEID_CL_VCHR.Name = "m_cboORDERCATEID_CL_VCHR";
            this.m_cboORDERCATEID_CL_VCHR.Size = new System.Drawing.Size(124, 22);
            this.m_cboORDERCATEID_CL_VCHR.TabIndex = 24;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label17.Location = new System.Drawing.Point(32, 203);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(164, 23);
            this.label17.TabIndex = 23;
            this.label17.Text = "诊疗项目类型-材料";
            this.label17.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_cboORDERCATEID_PACS_CHR
            // 
            this.m_cboORDERCATEID_PACS_CHR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboORDERCATEID_PACS_CHR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboORDERCATEID_PACS_CHR.Location = new System.Drawing.Point(272, 236);
            this.m_cboORDERCATEID_PACS_CHR.Name = "m_cboORDERCATEID_PACS_CHR";
            this.m_cboORDERCATEID_PACS_CHR.Size = new System.Drawing.Size(124, 22);
            this.m_cboORDERCATEID_PACS_CHR.TabIndex = 22;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label18.Location = new System.Drawing.Point(32, 231);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(164, 23);
            this.label18.TabIndex = 21;
            this.label18.Text = "诊疗项目类型-检查";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // m_cboORDERCATEID_CMH_VCHR
            // 
            this.m_cboORDERCATEID_CMH_VCHR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboORDERCATEID_CMH_VCHR.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.m_cboORDERCATEID_CMH_VCHR.Location = new System.Drawing.Point(272, 180);
            this.m_cboORDERCATEID_CMH_VCHR.Name = "m_cboORDERCATEID_CMH_VCHR";
            this.m_cboORDERCATEID_CMH_VCHR.Size = new System.Drawing.Size(124, 22);
            this.m_cboORDERCATEID_CMH_VCHR.TabIndex = 20;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label19.Location = new System.Drawing.Point(20, 175);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(176, 23);
            this.label19.TabIndex = 19;
            this.label19.Text = "诊疗项目类型-中草(成)药";
            this.label19.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // frmHisChargeItemMaintenance
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(612, 645);
            this.Controls.Add(this.m_cboUsageType_CHR);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.m_gpbISAuto);
            this.Controls.Add(this.m_lsvFindChargeItem);
            this.Controls.Add(this.chk_isControlMed);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.m_cboCONFREQID_CHR);
            this.Controls.Add(this.m_txtChargeItem);
            this.Controls.Add(this.txtLEAVERANGE_INT);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdSave);
            this.Controls.Add(this.m_cboAUTOCHARGEITEMTYPE);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.m_cboBEDCHARGECATE);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_cboT_AID_RECIPEFREQ);
            this.Controls.Add(this.chk_isControlMoney);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label12);
            this.Name = "frmHisChargeItemMaintenance";
            this.Text = "基础数据初始化";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.m_gpbISAuto.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 属性
        /// <summary>
        /// 床位费所属住院发票类别
        /// </summary>
        public string strBEDCHARGECATE
        {
            // Resolves the selected combo index to a row of the table stored in Tag; this works
            // because items were added in row order, so index 2 reads Rows[2]["TYPEID_CHR"].
            get
            {
                if (this.m_cboBEDCHARGECATE.SelectedIndex >= 0)
                {
                    return (this.m_cboBEDCHARGECATE.Tag as DataTable).Rows[this.m_cboBEDCHARGECATE.SelectedIndex]["TYPEID_CHR"].ToString();
                }
                else
                {
                    // An empty string stands for "nothing selected", including the case where the
                    // combo was never filled and Tag is still null.
                    return "";
                }
            }
        }
        /// <summary>
        /// 饮食类型编号
        /// </summary>
        public string strEATDICCATE
        {
            // Reads the ID column from the shared order-category table; for example, picking the
            // third name yields Rows[2]["ORDERCATEID_CHR"].
            get
            {
                if (this.m_cboEATDICCATE.SelectedIndex >= 0)
                {
                    return (this.m_cboEATDICCATE.Tag as DataTable).Rows[this.m_cboEATDICCATE.SelectedIndex]["ORDERCATEID_CHR"].ToString();
                }
                return "";
            }
        }
        /// <summary>
        /// 护理级别编号
        /// </summary>
        public string strNURSECATE
        {
            // Uses the same shared order-category table as the diet combo, so both lists hold
            // identical names in identical order.
            get
            {
                if (this.m_cboNURSECATE.SelectedIndex >= 0)
                {
                    return (this.m_cboNURSECATE.Tag as DataTable).Rows[this.m_cboNURSECATE.SelectedIndex]["ORDERCATEID_CHR"].ToString();
                }
                return "";
            }
        }

        /// <summary>
        /// 自动产生医嘱编号
        /// </summary>
        public string strAUTOCHARGEITEMTYPE
        {
            // The value is whatever ID m_mthSelectlsvItem or ShowExistSetting last put in the text
            // box's Tag; typing in the box alone does not change it.
            get
            {
                //暂时作为住院诊金的对应收费项目
                if (this.m_txtChargeItem.Tag != null)
                {
                    return (string)this.m_txtChargeItem.Tag;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 临时医嘱特定频率
        /// </summary>
        public string strFREQID
        {
            // Returns the FREQID_CHR of the chosen temporary-order frequency, or an empty string
            // when none is selected.
            get
            {
                if (this.m_cboT_AID_RECIPEFREQ.SelectedIndex >= 0)
                {
                    return (this.m_cboT_AID_RECIPEFREQ.Tag as DataTable).Rows[this.m_cboT_AID_RECIPEFREQ.SelectedIndex]["FREQID_CHR"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 出院医嘱类型
        /// </summary>
        public string strORDERCATEID_LEAVE
        {
            // Column names here are lower case; DataTable column lookup by name falls back to a
            // case-insensitive match, so they resolve to the same ORDERCATEID_CHR column.
            get
            {
                if (this.m_cmdORDERCATEID_LEAVE_CHR.SelectedIndex >= 0)
                {
                    return ((System.Data.DataTable)this.m_cmdORDERCATEID_LEAVE_CHR.Tag).Rows[this.m_cmdORDERCATEID_LEAVE_CHR.SelectedIndex]["ordercateid_chr"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 转科医嘱类型
        /// </summary>
        public string strORDERCATEID_TRANSFER
        {
            // Index maps into the shared order-category table assigned by AddItemsOfOrderCateID.
            get
            {
                if (this.m_cboORDERCATEID_TRANSFER_CHR.SelectedIndex >= 0)
                {
                    return ((System.Data.DataTable)this.m_cboORDERCATEID_TRANSFER_CHR.Tag).Rows[this.m_cboORDERCATEID_TRANSFER_CHR.SelectedIndex]["ordercateid_chr"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 出院召回期限
        /// </summary>
        public int intLEAVERANGE
        {
            // Trims and parses the box; anything that is not a whole number, such as "" or "3.5",
            // yields 0, while " 7 " yields 7.
            get
            {
                int p_intResult = 0;
                if (int.TryParse(this.txtLEAVERANGE_INT.Text.Trim(), out p_intResult))
                    return p_intResult;
                return 0;
            }
        }
        /// <summary>
        /// 西药类型
        /// </summary>
        public string strORDERCATEID_MEDICINE
        {
            // Reads the Western-medicine order category from the shared table, or "" when nothing
            // is selected.
            get
            {
                if (this.m_cboORDERCATEID_MEDICINE_CHR.SelectedIndex >= 0)
                {
                    return ((DataTable)this.m_cboORDERCATEID_MEDICINE_CHR.Tag).Rows[this.m_cboORDERCATEID_MEDICINE_CHR.SelectedIndex]["ordercateid_chr"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 中药类型
        /// </summary>
        public string strMID_MEDICINE
        {
            // Backed by the second medicine combo; the value is saved under the MID_MEDICINE
            // column of the value object.
            get
            {
                if (this.m_cboORDERCATEID_MEDICINE2_CHR.SelectedIndex >= 0)
                {
                    return ((DataTable)this.m_cboORDERCATEID_MEDICINE2_CHR.Tag).Rows[this.m_cboORDERCATEID_MEDICINE2_CHR.SelectedIndex]["ordercateid_chr"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 中草(成)药类型
        /// </summary>
        public string strORDERCATEID_CMH
        {
            // Reads the Chinese herbal/patent medicine category from the shared order-category
            // table.
            get
            {
                if (this.m_cboORDERCATEID_CMH_VCHR.SelectedIndex >= 0)
                {
                    return ((DataTable)this.m_cboORDERCATEID_CMH_VCHR.Tag).Rows[this.m_cboORDERCATEID_CMH_VCHR.SelectedIndex]["ordercateid_chr"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 连续性医嘱特定频率
        /// </summary>
        public string strCONFREQID
        {
            // Indexes the temporary-frequency combo's table with the continuous-frequency combo's
            // index; both combos are given the same table in AddItemsOfT_AID_RECIPEFREQ, so the
            // row is the one shown in this combo.
            get
            {
                if (this.m_cboCONFREQID_CHR.SelectedIndex >= 0)
                {
                    return (this.m_cboT_AID_RECIPEFREQ.Tag as DataTable).Rows[this.m_cboCONFREQID_CHR.SelectedIndex]["FREQID_CHR"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 检查抗生素等特殊药品限制
        /// </summary>
        public int intISCHECKMED
        {
            // Maps the rational-drug-use checkbox to 1 or 0 for storage.
            get
            {
                if (chk_isControlMed.Checked)
                    return 1;
                return 0;
            }
        }
        /// <summary>
        /// 需要住院生效
        /// </summary>
        public int intISCONTRLMONEYACTIVED
        {
            // Maps the hidden fee-activation checkbox to 1 or 0; because the box is hidden, its
            // value comes from the designer default or the stored setting.
            get
            {
                if (chk_isControlMoney.Checked)
                    return 1;
                return 0;
            }
        }

        /// <summary>
        /// 是否为住院自动生成编号 2014-10-14
        /// </summary>
        public int intISHOSNUMATUO
        {
            // Manual numbering (m_rdbAutoFalse) is stored as 1 and automatic as 0, matching how
            // SetAutoStatue reads the value back.
            get
            { 
                if (m_rdbAutoFalse.Checked)
                    return 1; 
                return 0; 
            }
        }
        /// <summary>
        /// 皮试用法 2014-10-14
        /// </summary>
        public string strUSAGEID
        {
            // Usage combo rows carry UsageID_Chr; the combo shows UsageName_Vchr from the same
            // row.
            get
            {
                if (m_cboUsageType_CHR.SelectedIndex >= 0)
                {
                    return (this.m_cboUsageType_CHR.Tag as DataTable).Rows[this.m_cboUsageType_CHR.SelectedIndex]["UsageID_Chr"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 检验对应医嘱类型
        /// </summary>
        public string strORDERCATEID_LIS
        {
            // The lab combo is filled from the shared order-category table in
            // AddItemsOfEATDICCATE.
            get
            {
                if (this.m_cboORDERCATEID_LIS_CHR.SelectedIndex >= 0)
                {
                    return ((DataTable)this.m_cboORDERCATEID_LIS_CHR.Tag).Rows[this.m_cboORDERCATEID_LIS_CHR.SelectedIndex]["ORDERCATEID_CHR"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// pacs对应医嘱类型
        /// </summary>
        public string strORDERCATEID_PACS
        {
            // The imaging combo shares the order-category table with the lab, diet and nursing
            // combos.
            get
            {
                if (this.m_cboORDERCATEID_PACS_CHR.SelectedIndex >= 0)
                {
                    return ((DataTable)this.m_cboORDERCATEID_PACS_CHR.Tag).Rows[this.m_cboORDERCATEID_PACS_CHR.SelectedIndex]["ordercateid_chr"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// 材料对应医嘱类型
        /// </summary>
        public string strORDERCATEID_CL
        {
            // The materials combo is filled and tagged in AddItemsOfOrderCateID.
            get
            {
                if (this.m_cboORDERCATEID_CL_VCHR.SelectedIndex >= 0)
                {
                    return ((DataTable)this.m_cboORDERCATEID_CL_VCHR.Tag).Rows[this.m_cboORDERCATEID_CL_VCHR.SelectedIndex]["ordercateid_chr"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 显示已有设置
        /// </summary>
        private void ShowExistSetting()
        {
            // Must run after every combo has been filled, because each loop below reads the
            // combo's Tag table by item index.
            DataTable dtbInfo = this.p_dtbSpecResult;
            long p_lngResult = 1;
            // Returns before touching any control when no settings row exists, so every combo
            // stays unselected and saving will insert rather than update.
            if (p_lngResult < 0 || dtbInfo.Rows.Count < 1) return;
            // The loops do not stop at the first match, so if an ID appears twice, the last
            // matching row is selected; an empty combo has no items, so its null Tag is never
            // read.
            for (int i = 0; i < this.m_cboBEDCHARGECATE.Items.Count; i++)
            {
                // The bed-fee IDs are compared as they stand, without trimming.
                if ((this.m_cboBEDCHARGECATE.Tag as DataTable).Rows[i]["TYPEID_CHR"].ToString() == dtbInfo.Rows[0]["BEDCHARGECATE"].ToString())
                {
                    this.m_cboBEDCHARGECATE.SelectedIndex = i;
                }
            }

            DataTable dt1 = null;
            // A null charge-item ID skips the lookup, leaving the text box and its Tag empty.
            if (dtbInfo.Rows[0]["AUTOCHARGEITEMTYPE"] != DBNull.Value)
            {
                // The service returns a table whose first row is read only when the stored
                // charge item ID still resolves to at least one row.
                m_objSvc.GetChargeItemByID(dtbInfo.Rows[0]["AUTOCHARGEITEMTYPE"].ToString(), out dt1);
                if (dt1 != null && dt1.Rows.Count > 0 && dt1.Rows[0]["ITEMNAME_VCHR"] != DBNull.Value)
                {
                    this.m_txtChargeItem.Text = dt1.Rows[0]["ITEMNAME_VCHR"].ToString().Trim();
                    // The stored ID, not the looked-up row, goes into Tag, so saving unchanged
                    // writes back exactly what was loaded.
                    this.m_txtChargeItem.Tag = dtbInfo.Rows[0]["AUTOCHARGEITEMTYPE"].ToString().Trim();
                }
            }

            // Here and below, both sides are trimmed before comparing, so fixed-width padded IDs
            // still match.
            for (int i = 0; i < this.m_cboEATDICCATE.Items.Count; i++)
            {
                if ((this.m_cboEATDICCATE.Tag as DataTable).Rows[i]["ORDERCATEID_CHR"].ToString().Trim() == dtbInfo.Rows[0]["EATDICCATE"].ToString().Trim())
                {
                    this.m_cboEATDICCATE.SelectedIndex = i;
                }
            }
            for (int i = 0; i < this.m_cboNURSECATE.Items.Count; i++)
            {
                if ((this.m_cboNURSECATE.Tag as DataTable).Rows[i]["ORDERCATEID_CHR"].ToString().Trim() == dtbInfo.Rows[0]["NURSECATE"].ToString().Trim())
                {
                    this.m_cboNURSECATE.SelectedIndex = i;
                }
            }


            //检验医嘱
            for (int i = 0; i < this.m_cboORDERCATEID_LIS_CHR.Items.Count; i++)
            {
                if ((this.m_cboORDERCATEID_LIS_CHR.Tag as DataTable).Rows[i]["ORDERCATEID_CHR"].ToString().Trim() == dtbInfo.Rows[0]["ORDERCATEID_LIS_CHR"].ToString().Trim())
                {
                    this.m_cboORDERCATEID_LIS_CHR.SelectedIndex = i;
                }
            }
            //PACS医嘱类型
            for (int i = 0; i < this.m_cboORDERCATEID_PACS_CHR.Items.Count; i++)
            {
                if ((this.m_cboORDERCATEID_PACS_CHR.Tag as DataTable).Rows[i]["ORDERCATEID_CHR"].ToString().Trim() == dtbInfo.Rows[0]["ORDERCATEID_PACS_CHR"].ToString().Trim())
                {
                    this.m_cboORDERCATEID_PACS_CHR.SelectedIndex = i;
                }
            }
            //材料
            for (int i = 0; i < this.m_cboORDERCATEID_CL_VCHR.Items.Count; i++)
            {
                if ((this.m_cboORDERCATEID_CL_VCHR.Tag as DataTable).Rows[i]["ORDERCATEID_CHR"].ToString().Trim() == dtbInfo.Rows[0]["ORDERCATEID_CL_VCHR"].ToString().Trim())
                {
                    this.m_cboORDERCATEID_CL_VCHR.SelectedIndex = i;
                }
            }
            //中草成药
            for (int i = 0; i < this.m_cboORDERCATEID_CMH_VCHR.Items.Count; i++)
            {
                if ((this.m_cboORDERCATEID_CMH_VCHR.Tag as DataTable).Rows[i]["ORDERCATEID_CHR"].ToString().Trim() == dtbInfo.Rows[0]["ORDERCATEID_CMH_VCHR"].ToString().Trim())
                {
                    this.m_cboORDERCATEID_CMH_VCHR.SelectedIndex = i;
                }
            }

            // The temporary and continuous frequency combos share one table, so each compares
            // against FREQID_CHR but against a different stored column.
            for (int i = 0; i < this.m_cboT_AID_RECIPEFREQ.Items.Count; i++)
            {
                if ((this.m_cboT_AID_RECIPEFREQ.Tag as DataTable).Rows[i]["FREQID_CHR"].ToString().Trim() == dtbInfo.Rows[0]["FREQID_CHR"].ToString().Trim())
                {
                    this.m_cboT_AID_RECIPEFREQ.SelectedIndex = i;
                }
            }
            for (int i = 0; i < this.m_cboCONFREQID_CHR.Items.Count; i++)
            {
                if ((this.m_cboCONFREQID_CHR.Tag as DataTable).Rows[i]["FREQID_CHR"].ToString().Trim() == dtbInfo.Rows[0]["CONFREQID_CHR"].ToString().Trim())
                {
                    this.m_cboCONFREQID_CHR.SelectedIndex = i;
                }
            }
            // The usage table's column is UsageID_Chr, while the settings column is USAGEID_CHR.
            for (int i = 0; i < this.m_cboUsageType_CHR.Items.Count; i++)
            {
                if ((this.m_cboUsageType_CHR.Tag as DataTable).Rows[i]["UsageID_Chr"].ToString().Trim() == dtbInfo.Rows[0]["USAGEID_CHR"].ToString().Trim())
                {
                    this.m_cboUsageType_CHR.SelectedIndex = i;
                }
            }
            // A missing column throws and is caught, leaving the box blank; a database null
            // converts to an empty string without throwing.
            try
            {
                this.txtLEAVERANGE_INT.Text = dtbInfo.Rows[0]["LEAVERANGE_INT"].ToString().Trim();
            }
            catch
            {
                this.txtLEAVERANGE_INT.Text = "";
            }
            // Only a value that is exactly "1" after trimming checks the box; "0", "", "true" or
            // "2" all leave it unchecked.
            this.chk_isControlMed.Checked = ((dtbInfo.Rows[0]["isCheckMed"].ToString().Trim() == "1" ? 1 : 0) == 1);
            // Sets the hidden fee-activation checkbox from the stored value, overriding its
            // checked-by-default designer state.
            this.chk_isControlMoney.Checked = ((dtbInfo.Rows[0]["ISCONTRLMONEYACTIVED"].ToString().Trim() == "1" ? 1 : 0) == 1); 
        }

        /// <summary>
        /// 取床位收费类别
        /// </summary>
        private long GetBEDCHARGECATE(out DataTable p_dtbResult)
        {
            // The out parameter is given an empty table first, and the service's own out table
            // then replaces it.
            p_dtbResult = new DataTable();
            long lngRes = 0;

            lngRes = m_objSvc.GetBEDCHARGECATE(out p_dtbResult);
            // Any negative status is reduced to -1; zero and positive counts pass through
            // unchanged, and callers treat only values above zero as success.
            if (lngRes < 0) return -1;
            return lngRes;
        }

        /// <summary>
        /// 取饮食类型
        /// </summary>
        private long GetEATDICCATE(out DataTable p_dtbResult1)
        {
            // Fetches the order-category table; Form1_Load stores the result in p_dtbOrderCate and
            // ignores the status code.
            p_dtbResult1 = new DataTable();
            long lngRes = 0;

            lngRes = m_objSvc.GetEATDICCATE(out p_dtbResult1);
            if (lngRes < 0) return -1;
            return lngRes;
        }
        /// <summary>
        /// 取皮试用法类型
        /// </summary>
        private long GetUsageType(out DataTable p_dtbResult1)
        {
            // Negative service results become -1; AddItemsOfUsageTypeID fills the combo only when
            // the result is above zero.
            p_dtbResult1 = new DataTable();
            long lngRes = 0;

            lngRes = m_objSvc.GetUsageType(out p_dtbResult1);
            if (lngRes < 0) return -1;
            return lngRes;
        }
        /// <summary>
        /// 取频率名称
        /// </summary>
        private long GetFREQID_CHR(out DataTable dtbFREQID_CHR)
        {
            // Frequency rows supply both FREQNAME_CHR for display and FREQID_CHR for storage.
            dtbFREQID_CHR = new DataTable();

            long lngRes = 0;

            lngRes = m_objSvc.GetFREQID_CHR(out dtbFREQID_CHR);
            if (lngRes < 0) return -1;
            return lngRes;
        }

        /// <summary>
        /// 填床位收费类别Combox
        /// </summary>
        private void AddItemsOfBEDCHARGECATE()
        {
            // Both combos are cleared before refilling so that item indexes restart at 0 and stay
            // aligned with the new table's rows.
            this.m_cboBEDCHARGECATE.Items.Clear();
            this.m_cboAUTOCHARGEITEMTYPE.Items.Clear();

            DataTable p_dtbResult = null;
            long lngRes = this.GetBEDCHARGECATE(out p_dtbResult);
            // When the call fails or returns no rows, the combos stay empty and their Tag stays
            // null, so the matching property returns "".
            if (lngRes > 0 && p_dtbResult.Rows.Count > 0)
            {
                for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                {
                    this.m_cboBEDCHARGECATE.Items.Add(p_dtbResult.Rows[i]["TYPENAME_VCHR"].ToString());
                    this.m_cboAUTOCHARGEITEMTYPE.Items.Add(p_dtbResult.Rows[i]["TYPENAME_VCHR"].ToString());
                }
                // Both combos point to the same table; for example, with three categories, each
                // combo gets items 0 to 2 matching Rows[0] to Rows[2].
                this.m_cboBEDCHARGECATE.Tag = p_dtbResult;
                this.m_cboAUTOCHARGEITEMTYPE.Tag = p_dtbResult;
            }
        }

        /// <summary>
        /// 填饮食，护理级别Combox
        /// </summary>
        private void AddItemsOfEATDICCATE()
        {
            // The PACS combo is not in this clear list, so only the diet, nursing and lab combos
            // are emptied before filling.
            this.m_cboEATDICCATE.Items.Clear();
            this.m_cboNURSECATE.Items.Clear();
            this.m_cboORDERCATEID_LIS_CHR.Items.Clear();


            // Uses the table that Form1_Load already fetched rather than calling the service
            // again, so this method must run after that fetch.
            DataTable p_dtbResult1 = this.p_dtbOrderCate;
            long lngRes = 1;

            // The status is fixed at 1 here, so only the row count decides whether the combos are
            // filled.
            if (lngRes > 0 && p_dtbResult1.Rows.Count > 0)
            {
                for (int i = 0; i < p_dtbResult1.Rows.Count; i++)
                {
                    this.m_cboEATDICCATE.Items.Add(p_dtbResult1.Rows[i]["NAME_CHR"].ToString());
                    this.m_cboNURSECATE.Items.Add(p_dtbResult1.Rows[i]["NAME_CHR"].ToString());

                    this.m_cboORDERCATEID_LIS_CHR.Items.Add(p_dtbResult1.Rows[i]["NAME_CHR"].ToString());

                    this.m_cboORDERCATEID_PACS_CHR.Items.Add(p_dtbResult1.Rows[i]["NAME_CHR"].ToString());
                }
                // The same table object goes into four Tags, keeping each combo's item index equal
                // to its row index in that one table.
                this.m_cboEATDICCATE.Tag = p_dtbResult1;
                this.m_cboNURSECATE.Tag = p_dtbResult1;

                this.m_cboORDERCATEID_LIS_CHR.Tag = p_dtbResult1;

                this.m_cboORDERCATEID_PACS_CHR.Tag = p_dtbResult1;
            }
        }

        /// <summary>
        /// 填频率名称Combox
        /// </summary>
        private void AddItemsOfT_AID_RECIPEFREQ()
        {
            // Clearing first keeps the two frequency lists aligned with a single freshly loaded
            // table.
            this.m_cboT_AID_RECIPEFREQ.Items.Clear();
            this.m_cboCONFREQID_CHR.Items.Clear();
            DataTable p_dtbResult = null;
            long lngRes = this.GetFREQID_CHR(out p_dtbResult);
            // Both frequency combos are filled from one result so that strCONFREQID can read the
            // shared table through either Tag.
            if (lngRes > 0 && p_dtbResult.Rows.Count > 0)
            {
                for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                {
                    this.m_cboT_AID_RECIPEFREQ.Items.Add(p_dtbResult.Rows[i]["FREQNAME_CHR"].ToString());
                    this.m_cboCONFREQID_CHR.Items.Add(p_dtbResult.Rows[i]["FREQNAME_CHR"].ToString());
                }

                // Both Tags reference the same table, which is what allows the
                // continuous-frequency lookups to index m_cboT_AID_RECIPEFREQ.Tag.
                this.m_cboT_AID_RECIPEFREQ.Tag = p_dtbResult;
                this.m_cboCONFREQID_CHR.Tag = p_dtbResult;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Created here rather than in the constructor, so service calls happen only once the
            // form is actually shown.
            m_objSvc = new clsDcl_MainTenace();
            // 基础数据读取
            this.GetEATDICCATE(out p_dtbOrderCate);
            //提取记录信息
            m_objSvc.m_strGetSpecDataTable(out p_dtbSpecResult); 
            // Filling must finish before ShowExistSetting and FillDataOrderCateID, since both
            // select items by reading each combo's Tag table.
            this.AddItemsOfBEDCHARGECATE();
            this.AddItemsOfEATDICCATE();
            this.AddItemsOfT_AID_RECIPEFREQ();
            this.AddItemsOfOrderCateID();
            this.AddItemsOfUsageTypeID();
            // Picks the stored values for bed fee, diet, nursing, lab, imaging, materials, herbal
            // medicine, frequencies, usage, recall period and the checkboxes.
            this.ShowExistSetting();
            // Selects the transfer, discharge and both medicine combos, which ShowExistSetting
            // leaves unselected.
            this.FillDataOrderCateID();
            // Runs last and makes its own service call for the numbering mode, independent of the
            // settings row.
            this.SetAutoStatue();
        }

        /// <summary>
        /// 填取皮试用法的combox
        /// </summary>
        private void AddItemsOfUsageTypeID()
        {
            // Cleared before refilling so the item indexes line up with the rows of the new usage
            // table.
            this.m_cboUsageType_CHR.Items.Clear();

            DataTable p_dtbResult = null;
            long lngRes = this.GetUsageType(out p_dtbResult);
            // An empty or failed lookup leaves the combo empty and its Tag null, so strUSAGEID
            // returns "".
            if (lngRes > 0 && p_dtbResult.Rows.Count > 0)
            {
                for (int i = 0; i < p_dtbResult.Rows.Count; i++)
                {
                    this.m_cboUsageType_CHR.Items.Add(p_dtbResult.Rows[i]["UsageName_Vchr"].ToString());
                }
                this.m_cboUsageType_CHR.Tag = p_dtbResult;
            }
        }
        /// <summary>
        /// Sets the radio buttons from the stored numbering flag; the service's status code is not
        /// checked.
        /// </summary>
        private void SetAutoStatue()
        {
            int intResult;
            m_lngGetISHOSNUMATUO(out intResult);
            // A value other than 0 or 1 changes neither button, leaving the designer default with
            // automatic checked.
            if (intResult == 0)
            {
                //ISHOSNUMATUO = 0 为自动
                this.m_rdbAutoTrue.Checked = true;
                this.m_rdbAutoFalse.Checked = false;
            }
            else if (intResult == 1)
            {
                this.m_rdbAutoTrue.Checked = false;
                this.m_rdbAutoFalse.Checked = true;
            }
        }

        /// <summary>
        /// SQL 字符串值转义
        /// </summary>
        private static string EscapeSqlValue(string strValue)
        {
            if (strValue == null) return "";
            return strValue.Replace("'", "''");
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        private long UpdateT_BSE_BIH_SPECORDERCATE()
        {
            long lngRes = 0;
            //暂时作为住院诊金的对应收费项目
            string strAUTOCHARGEITEMTYPE = "";
            if (this.m_txtChargeItem.Tag != null)
            {
                strAUTOCHARGEITEMTYPE = (string)this.m_txtChargeItem.Tag;
            }


            string strBEDCHARGECATE = ""; //床位费所属住院发票类别
            if (this.m_cboBEDCHARGECATE.SelectedIndex >= 0)
                strBEDCHARGECATE = (this.m_cboBEDCHARGECATE.Tag as DataTable).Rows[this.m_cboBEDCHARGECATE.SelectedIndex]["TYPEID_CHR"].ToString();

            string strEATDICCATE = ""; //饮食类型编号
            if (this.m_cboEATDICCATE.SelectedIndex >= 0)
                strEATDICCATE = (this.m_cboEATDICCATE.Tag as DataTable).Rows[this.m_cboEATDICCATE.SelectedIndex]["ORDERCATEID_CHR"].ToString();

            string strNURSECATE = "";
            if (this.m_cboNURSECATE.SelectedIndex >= 0)
                strNURSECATE = (this.m_cboNURSECATE.Tag as DataTable).Rows[this.m_cboNURSECATE.SelectedIndex]["ORDERCATEID_CHR"].ToString();


            string strORDERCATEID_LIS_CHR = ""; //检验类型编号
            if (this.m_cboORDERCATEID_LIS_CHR.SelectedIndex >= 0)
                strORDERCATEID_LIS_CHR = (this.m_cboORDERCATEID_LIS_CHR.Tag as DataTable).Rows[this.m_cboORDERCATEID_LIS_CHR.SelectedIndex]["ORDERCATEID_CHR"].ToString();


            string strFREQID = "";//临时医嘱特定频率
            if (this.m_cboT_AID_RECIPEFREQ.SelectedIndex >= 0)
                strFREQID = (this.m_cboT_AID_RECIPEFREQ.Tag as DataTable).Rows[this.m_cboT_AID_RECIPEFREQ.SelectedIndex]["FREQID_CHR"].ToString();

            string strCONFREQID = "";//连续性医嘱特定频率
            if (this.m_cboCONFREQID_CHR.SelectedIndex >= 0)
                strCONFREQID = (this.m_cboT_AID_RECIPEFREQ.Tag as DataTable).Rows[this.m_cboCONFREQID_CHR.SelectedIndex]["FREQID_CHR"].ToString();


            string strORDERCATEID_TRANSFER_CHR = "";//转科医嘱类型
            if (this.m_cboORDERCATEID_TRANSFER_CHR.SelectedIndex >= 0)
                strORDERCATEID_TRANSFER_CHR = ((DataTable)this.m_cboORDERCATEID_TRANSFER_CHR.Tag).Rows[this.m_cboORDERCATEID_TRANSFER_CHR.SelectedIndex]["ordercateid_chr"].ToString();

            string strORDERCATEID_LEAVE_CHR = "";//出院医嘱类型
            if (this.m_cmdORDERCATEID_LEAVE_CHR.SelectedIndex >= 0)
                strORDERCATEID_LEAVE_CHR = ((DataTable)this.m_cmdORDERCATEID_LEAVE_CHR.Tag).Rows[this.m_cmdORDERCATEID_LEAVE_CHR.SelectedIndex]["ordercateid_chr"].ToString();

            string strORDERCATEID_MEDICINE_CHR = "";//西药类型
            if (this.m_cboORDERCATEID_MEDICINE_CHR.SelectedIndex >= 0)
                strORDERCATEID_MEDICINE_CHR = ((DataTable)this.m_cboORDERCATEID_MEDICINE_CHR.Tag).Rows[this.m_cboORDERCATEID_MEDICINE_CHR.SelectedIndex]["ordercateid_chr"].ToString();

            string strMID_MEDICINE_CHR = "";//中药类型
            if (this.m_cboORDERCATEID_MEDICINE2_CHR.SelectedIndex >= 0)
                strMID_MEDICINE_CHR = ((DataTable)this.m_cboORDERCATEID_MEDICINE2_CHR.Tag).Rows[this.m_cboORDERCATEID_MEDICINE2_CHR.SelectedIndex]["ordercateid_chr"].ToString();

            string strUSAGEID_CHR = "";//用法类型，皮试用法
            if (this.m_cboUsageType_CHR.SelectedIndex >= 0)
                strUSAGEID_CHR = (this.m_cboUsageType_CHR.Tag as DataTable).Rows[this.m_cboUsageType_CHR.SelectedIndex]["UsageID_Chr"].ToString();

            string strLEAVERANGE_INT = "";
            try
            {
                int lngll = int.Parse(this.txtLEAVERANGE_INT.Text.Trim());
                strLEAVERANGE_INT = lngll.ToString();
            }
            catch
            {
                strLEAVERANGE_INT = "NULL";
            }

            strAUTOCHARGEITEMTYPE = EscapeSqlValue(strAUTOCHARGEITEMTYPE);
            strBEDCHARGECATE = EscapeSqlValue(strBEDCHARGECATE);
            strEATDICCATE = EscapeSqlValue(strEATDICCATE);
            strNURSECATE = EscapeSqlValue(strNURSECATE);
            strORDERCATEID_LIS_CHR = EscapeSqlValue(strORDERCATEID_LIS_CHR);
            strFREQID = EscapeSqlValue(strFREQID);
            strCONFREQID = EscapeSqlValue(strCONFREQID);
            strORDERCATEID_TRANSFER_CHR = EscapeSqlValue(strORDERCATEID_TRANSFER_CHR);
            strORDERCATEID_LEAVE_CHR = EscapeSqlValue(strORDERCATEID_LEAVE_CHR);
            strORDERCATEID_MEDICINE_CHR = EscapeSqlValue(strORDERCATEID_MEDICINE_CHR);
            strMID_MEDICINE_CHR = EscapeSqlValue(strMID_MEDICINE_CHR);
            strUSAGEID_CHR = EscapeSqlValue(strUSAGEID_CHR);

            #region 修改参数
            string strSQL1 = "update T_BSE_BIH_SPECORDERCATE set BEDCHARGECATE = '" + strBEDCHARGECATE;
            strSQL1 = strSQL1 + "',EATDICCATE = '" + strEATDICCATE + "',NURSECATE = '" + strNURSECATE;
            strSQL1 = strSQL1 + "',ORDERCATEID_LIS_CHR='" + strORDERCATEID_LIS_CHR;
            strSQL1 = strSQL1 + "',AUTOCHARGEITEMTYPE = '" + strAUTOCHARGEITEMTYPE + "'";
            strSQL1 = strSQL1 + " ,FREQID_CHR = '" + strFREQID + "'";
            strSQL1 = strSQL1 + " ,CONFREQID_CHR = '" + strCONFREQID + "'";
            strSQL1 = strSQL1 + " ,ORDERCATEID_TRANSFER_CHR ='" + strORDERCATEID_TRANSFER_CHR.Trim() + "'";//转科医嘱类型
            strSQL1 = strSQL1 + " ,ORDERCATEID_LEAVE_CHR ='" + strORDERCATEID_LEAVE_CHR.Trim() + "'";//出院医嘱类型
            strSQL1 = strSQL1 + " ,ORDERCATEID_MEDICINE_CHR ='" + strORDERCATEID_MEDICINE_CHR.Trim() + "'";
            strSQL1 = strSQL1 + " ,MID_MEDICINE_CHR ='" + strMID_MEDICINE_CHR.Trim() + "'";
            strSQL1 = strSQL1 + " ,LEAVERANGE_INT =" + strLEAVERANGE_INT.Trim();
            strSQL1 = strSQL1 + " ,USAGEID_CHR ='" + strUSAGEID_CHR.Trim() + "'";

            int intCheckMed = (this.chk_isControlMed.Checked ? 1 : 0); //检查抗生素等特殊药品限制
            int intIsControlMoney = (this.chk_isControlMoney.Checked ? 1 : 0);//需要住院生效
            strSQL1 += ",isCheckMed=" + intCheckMed;
            strSQL1 += ",ISCONTRLMONEYACTIVED=" + intIsControlMoney;

            string strSQL = "insert into T_BSE_BIH_SPECORDERCATE (BEDCHARGECATE,EATDICCATE,NURSECATE,ORDERCATEID_LIS_CHR," +
                           "MID_MEDICINE_CHR,AUTOCHARGEITEMTYPE,FREQID_CHR,LEAVERANGE_INT,CONFREQID_CHR,isCheckMed,ISCONTRLMONEYACTIVED) values('" +
                strBEDCHARGECATE + "','" + strEATDICCATE + "','" + strNURSECATE + "','" + strORDERCATEID_LIS_CHR
                 + "','" + strMID_MEDICINE_CHR + "','" + strAUTOCHARGEITEMTYPE + "'";
            strSQL += ",'" + strFREQID + "'," + strLEAVERANGE_INT + ",'" + strCONFREQID + "'";
            strSQL += "," + intCheckMed;
            strSQL += "," + intIsControlMoney + ")";

            int intISHOSNUMATUO = 0;
            if (this.m_rdbAutoFalse.Checked) intISHOSNUMATUO = 1;
            strSQL1 += ",ISHOSNUMATUO=" + intISHOSNUMATUO;

            strSQL = "insert into T_BSE_BIH_SPECORDERCATE (BEDCHARGECATE,EATDICCATE,NURSECATE,ORDERCATEID_LIS_CHR," +
                           "AUTOCHARGEITEMTYPE,FREQID_CHR,LEAVERANGE_INT,CONFREQID_CHR,isCheckMed,ISCONTRLMONEYACTIVED,USAGEID_CHR,ISHOSNUMATUO) values('" +
                strBEDCHARGECATE + "','" + strEATDICCATE + "','" + strNURSECATE + "','" + strORDERCATEID_LIS_CHR
                 + "','" + strAUTOCHARGEITEMTYPE + "'";
            strSQL += ",'" + strFREQID + "'," + strLEAVERANGE_INT + ",'" + strCONFREQID + "'";
            strSQL += "," + intCheckMed;
            strSQL += "," + intIsControlMoney;
            strSQL += ",'" + strUSAGEID_CHR + "'";
            strSQL += "," + intISHOSNUMATUO + ")";

            #endregion
            int intExsist = 0;


            lngRes = m_objSvc.m_lngCheckExist(out intExsist);
            if (lngRes < 0)
            {
                MessageBox.Show("检测数据失败");
                return -1;
            }
            if (intExsist < 0) lngRes = m_objSvc.m_lngDoExcute(strSQL);
            else lngRes = m_objSvc.m_lngDoExcute(strSQL1);
            if (lngRes < 0)
            {
                MessageBox.Show("保存失败");
                return -1;
            }

            return lngRes;
        }

        private bool isValid()
        {
            // A parse failure is swallowed and leaves 0, so blank or non-numeric input fails the
            // check below the same way a zero does.
            int LEAVERANGE = 0;
            try
            {
                LEAVERANGE = int.Parse(this.txtLEAVERANGE_INT.Text.Trim());
            }
            catch
            {
            }
            // Only values of 1 or more pass; for example, "0", "-3" and "abc" are rejected, while
            // "15" is accepted.
            if (LEAVERANGE <= 0)
            {
                MessageBox.Show("请输入大于0的整数");
                this.txtLEAVERANGE_INT.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // Validation runs first, so an invalid recall period never reaches the service and
            // nothing is written.
            bool bValid = this.isValid();
            if (bValid == false)
            {
                return;
            }

            long lngRes = this.m_mthUpdateSPECORDERCATE();
            // Zero counts as a failure here, along with any negative status.
            if (lngRes > 0)
            {
                MessageBox.Show("保存成功");
                return;
            }

            else
            {
                // When the existence check fails, the user sees "检测数据失败" from
                // m_mthUpdateSPECORDERCATE first and then this message.
                MessageBox.Show("保存失败");
            }
        }

        private long m_mthUpdateSPECORDERCATE()
        {
            // The value object is built before the existence check, so it captures the controls
            // exactly as they were when Save was clicked.
            clsSpecordercateVO vo = m_mthGetVO();
            int intExist = 0;
            long lngRes = m_objSvc.m_lngCheckExist(out intExist);
            if (lngRes < 0)
            {
                MessageBox.Show("检测数据失败");
                return -1;
            }
            // A negative existence flag means no settings row yet, so the values are inserted; any
            // other value updates the existing row.
            if (intExist < 0) return m_objSvc.m_lngInsertSPECORDERCATE(vo);
            else return m_objSvc.m_lngUpdateSPECORDERCATE(vo);
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; any changes made since loading are discarded.
            this.Close();
        }

        /// <summary>
        /// 药品查询
        /// </summary>
        public void m_mthFindChargeItem()
        {
            // The list is shown and focused before the query so that keyboard selection works as
            // soon as the results arrive.
            m_lsvFindChargeItem.Visible = true;
            this.m_lsvFindChargeItem.Items.Clear();
            m_lsvFindChargeItem.Visible = true;
            DataTable p_dt = null;
            m_lsvFindChargeItem.Focus();
            // The trimmed text box content is the search term; an empty box still runs the query.
            m_objSvc.GetChargeItem(m_txtChargeItem.Text.ToString().Trim(), out p_dt);

            System.Windows.Forms.ListViewItem lsTemp = null;  //ListView使用的对象是ListItem，在程序中生成一个对象变量
            for (int i = 0; i < p_dt.Rows.Count; i++)   //对返回的数据集遍历
            {
                lsTemp = null;
                // Each row becomes one list item with three columns: item name, inpatient unit and
                // MinPrice.
                lsTemp = new System.Windows.Forms.ListViewItem(p_dt.Rows[i]["ITEMNAME_VCHR"].ToString());
                lsTemp.SubItems.Add(p_dt.Rows[i]["ITEMIPUNIT_CHR"].ToString());
                lsTemp.SubItems.Add(p_dt.Rows[i]["MinPrice"].ToString());
                // The whole DataRow is kept on the item so that selection can read ITEMID_CHR,
                // which is not shown in the list.
                lsTemp.Tag = p_dt.Rows[i];
                m_lsvFindChargeItem.Items.Add(lsTemp);
            }
        }

        private void m_txtChargeItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                #region "处理过程"
                // Places the list directly under the text box; with the designer's position (289,
                // 465) and height 23, it opens at (289, 488).
                this.m_lsvFindChargeItem.Location = new Point(m_txtChargeItem.Location.X, m_txtChargeItem.Location.Y + m_txtChargeItem.Height);
                m_mthFindChargeItem();
                #endregion
            }
        }
        private void m_mthSelectlsvItem()
        {
            // With no row selected, the text and Tag are left unchanged and the list is only
            // hidden.
            if (m_lsvFindChargeItem.SelectedItems.Count > 0)
            {
                DataRow dr = null;
                dr = (DataRow)m_lsvFindChargeItem.SelectedItems[0].Tag;

                m_txtChargeItem.Text = dr["ITEMNAME_VCHR"].ToString().Trim();
                // The chosen item's ID goes into Tag, where strAUTOCHARGEITEMTYPE reads it at save
                // time.
                m_txtChargeItem.Tag = dr["ITEMID_CHR"].ToString().Trim();
            }
            m_lsvFindChargeItem.Visible = false;
        }

        private void m_lsvFindChargeItem_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_lsvFindChargeItem_DoubleClick(object sender, EventArgs e)
        {
            m_mthSelectlsvItem();
        }

        private void m_lsvFindChargeItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms the highlighted row; double-clicking reaches the same path through
            // m_lsvFindChargeItem_DoubleClick_1.
            if (e.KeyCode == Keys.Enter)
            {
                m_mthSelectlsvItem();
            }
        }

        /// <summary>
        /// 失去焦点后隐藏列表
        /// </summary>
        private void m_lsvFindChargeItem_Leave(object sender, EventArgs e)
        {
            m_lsvFindChargeItem.Visible = false;
        }

        private void FillDataOrderCateID()
        {
            // Reads the stored IDs from settings row 0, or "" when no settings exist, trimmed so
            // that padded values compare equal.
            string strORDERCATEID_TRANSFER_CHR = this.m_strGetORDERCATEID_TRANSFER_CHR().Trim();
            string strORDERCATEID_LEAVE_CHR = this.m_strGetORDERCATEID_LEAVE_CHR().Trim();
            string strORDERCATEID_MEDICINE_CHR = this.m_strGetORDERCATEID_MEDICINE_CHR().Trim();
            string strMID_MEDICINE_CHR = this.m_strGetORDERCATEID_MEDICINE2_CHR().Trim();
            // One table serves all four combos, because AddItemsOfOrderCateID gives them the same
            // Tag; if that combo was never filled, the loop does not run.
            DataTable table = (DataTable)this.m_cboORDERCATEID_TRANSFER_CHR.Tag;
            // Each combo is matched on its own, and without a break the last matching row wins for
            // each one.
            for (int i = 0; i < this.m_cboORDERCATEID_TRANSFER_CHR.Items.Count; i++)
            {
                if (table.Rows[i]["ordercateid_chr"].ToString().Trim() == strORDERCATEID_TRANSFER_CHR)
                {
                    this.m_cboORDERCATEID_TRANSFER_CHR.SelectedIndex = i;
                }
                if (table.Rows[i]["ordercateid_chr"].ToString().Trim() == strORDERCATEID_LEAVE_CHR)
                {
                    this.m_cmdORDERCATEID_LEAVE_CHR.SelectedIndex = i;
                }
                if (table.Rows[i]["ordercateid_chr"].ToString().Trim() == strORDERCATEID_MEDICINE_CHR)
                {
                    this.m_cboORDERCATEID_MEDICINE_CHR.SelectedIndex = i;
                }
                if (table.Rows[i]["ordercateid_chr"].ToString().Trim() == strMID_MEDICINE_CHR)
                {
                    this.m_cboORDERCATEID_MEDICINE2_CHR.SelectedIndex = i;
                }
            }
        }
        /// <summary>
        /// 出院医嘱类型
        /// </summary>
        public string m_strGetORDERCATEID_LEAVE_CHR()
        {
            // Returns the stored discharge order category, or "" when there is no settings row; a
            // database null also yields "".
            DataTable dtbInfo = this.p_dtbSpecResult;
            long p_lngResult = 1;
            if (p_lngResult > 0 && dtbInfo.Rows.Count > 0)
            {
                return dtbInfo.Rows[0]["ORDERCATEID_LEAVE_CHR"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 转科医嘱类型
        /// </summary>
        public string m_strGetORDERCATEID_TRANSFER_CHR()
        {
            // Returns the stored transfer order category from settings row 0, or "" when that
            // table is empty.
            DataTable dtbInfo = this.p_dtbSpecResult;
            long p_lngResult = 1;
            if (p_lngResult > 0 && dtbInfo.Rows.Count > 0)
            {
                return dtbInfo.Rows[0]["ORDERCATEID_TRANSFER_CHR"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 西药类型
        /// </summary>
        public string m_strGetORDERCATEID_MEDICINE_CHR()
        {
            // Returns the stored Western-medicine category from settings row 0, or "" when there
            // is none.
            DataTable dtbInfo = this.p_dtbSpecResult;
            long p_lngResult = 1;
            if (p_lngResult > 0 && dtbInfo.Rows.Count > 0)
            {
                return dtbInfo.Rows[0]["ORDERCATEID_MEDICINE_CHR"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 中药类型
        /// </summary>
        public string m_strGetORDERCATEID_MEDICINE2_CHR()
        {
            // Reads the MID_MEDICINE_CHR column, which backs the second medicine combo.
            DataTable dtbInfo = this.p_dtbSpecResult;
            long p_lngResult = 1;
            if (p_lngResult > 0 && dtbInfo.Rows.Count > 0)
            {
                return dtbInfo.Rows[0]["MID_MEDICINE_CHR"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 中草(成)药类型
        /// </summary>
        public string m_strGetORDERCATEID_CMH_VCHR()
        {
            // Returns the stored herbal/patent medicine category from settings row 0, or "".
            DataTable dtbInfo = this.p_dtbSpecResult;
            long p_lngResult = 1;
            if (p_lngResult > 0 && dtbInfo.Rows.Count > 0)
            {
                return dtbInfo.Rows[0]["ORDERCATEID_CMH_VCHR"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 材料对应医嘱类型
        /// </summary>
        public string m_strGetORDERCATEID_CL_VCHR()
        {
            // Returns the stored materials category from settings row 0, or "".
            DataTable dtbInfo = this.p_dtbSpecResult;
            long p_lngResult = 1;
            if (p_lngResult > 0 && dtbInfo.Rows.Count > 0)
            {
                return dtbInfo.Rows[0]["ORDERCATEID_CL_VCHR"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 填医嘱类型的combo
        /// </summary>
        private void AddItemsOfOrderCateID()
        {
            // Uses the order-category table already fetched in Form1_Load, so all six combos list
            // the same names in the same order.
            DataTable dtbInfo = this.p_dtbOrderCate;
            long lngRes = 1;
            if (lngRes > 0 && dtbInfo.Rows.Count > 0)
            {
                // Items are appended without clearing first, so this runs once per load to keep
                // indexes equal to row numbers.
                for (int i = 0; i < dtbInfo.Rows.Count; i++)
                {
                    this.m_cboORDERCATEID_TRANSFER_CHR.Items.Add(dtbInfo.Rows[i]["name_chr"].ToString());
                    this.m_cmdORDERCATEID_LEAVE_CHR.Items.Add(dtbInfo.Rows[i]["name_chr"].ToString());
                    this.m_cboORDERCATEID_MEDICINE_CHR.Items.Add(dtbInfo.Rows[i]["name_chr"].ToString());
                    this.m_cboORDERCATEID_MEDICINE2_CHR.Items.Add(dtbInfo.Rows[i]["name_chr"].ToString());
                    this.m_cboORDERCATEID_CMH_VCHR.Items.Add(dtbInfo.Rows[i]["name_chr"].ToString());
                    this.m_cboORDERCATEID_CL_VCHR.Items.Add(dtbInfo.Rows[i]["name_chr"].ToString());
                }
                // All six Tags reference one table, which is what lets FillDataOrderCateID use the
                // transfer combo's table for the other three.
                this.m_cboORDERCATEID_TRANSFER_CHR.Tag = dtbInfo;
                this.m_cmdORDERCATEID_LEAVE_CHR.Tag = dtbInfo;
                this.m_cboORDERCATEID_MEDICINE_CHR.Tag = dtbInfo;
                this.m_cboORDERCATEID_MEDICINE2_CHR.Tag = dtbInfo;
                this.m_cboORDERCATEID_CMH_VCHR.Tag = dtbInfo;
                this.m_cboORDERCATEID_CL_VCHR.Tag = dtbInfo;
            }

        }
        /// <summary>
        /// 取医嘱类型的combox
        /// </summary>
        private long longGetOrderCateID(out DataTable p_dtResult)
        {
            // The empty table is replaced by whatever the service returns through its out
            // parameter.
            p_dtResult = new DataTable();
            return m_objSvc.longGetOrderCateID(out p_dtResult);
        }

        #endregion

        private void m_lsvFindChargeItem_DoubleClick_1(object sender, EventArgs e)
        {
            // Double-click is routed through the key handler with a synthesized Enter, so both
            // gestures share the same selection code.
            m_lsvFindChargeItem_KeyDown(sender, new KeyEventArgs(Keys.Enter));
        }

        private void m_lsvFindChargeItem_Leave_1(object sender, EventArgs e)
        {
            // Hides the results once focus moves away, without changing the chosen charge item.
            m_lsvFindChargeItem.Visible = false;
        }

        #region 住院自动生成编号
        private long m_lngGetISHOSNUMATUO(out int m_intISHOSNUMATUO)
        {
            long lngRes = 0;
            // The out value starts at 0 (automatic) before the service call assigns it.
            m_intISHOSNUMATUO = 0;
            // The service's status is returned as is; SetAutoStatue ignores it and uses only the
            // out value.
            lngRes = m_objSvc.m_lngGetISHOSNUMATUO(out m_intISHOSNUMATUO);
            return lngRes;
        }
        #endregion
        /// <summary>
        /// 作用：生成 clsSpecordercateVO
        /// </summary>
        /// <returns></returns>
        private clsSpecordercateVO m_mthGetVO()
        {
            // Every property is evaluated now, so unselected combos contribute "" and the
            // checkboxes and radio buttons contribute 0 or 1.
            clsSpecordercateVO vo = new clsSpecordercateVO();
            vo.m_strBEDCHARGECATE_VCHR = strBEDCHARGECATE;                  //床位费所属住院发票类别  
            vo.m_strEATDICCATE_VCHR = strEATDICCATE;                        //饮食类型编号 [住院医嘱专用] 
            vo.m_strNURSECATE_VCHR = strNURSECATE;                          //护理级别编号[住院医嘱专用] 
            vo.m_strAUTOCHARGEITEMTYPE_VCHR = strAUTOCHARGEITEMTYPE;        //床位费自动产生医嘱编号[住院医嘱专用] 
            vo.m_strCONFREQID_CHR = strCONFREQID;                           //连续性医嘱特定频率，如BIG 1周 2到23 时， ID 
            vo.m_strORDERCATEID_LEAVE_CHR = strORDERCATEID_LEAVE;           //出院医嘱类型，如出院、长嘱                
            vo.m_strORDERCATEID_TRANSFER_CHR = strORDERCATEID_TRANSFER;     //转科医嘱类型, 如出院、长嘱               
            // A blank or non-numeric recall period would give 0 here, but the save path rejects
            // such input in isValid before reaching this point.
            vo.m_intLEAVERANGE_INT = intLEAVERANGE;                         //出院召回期限(天数)                        
            vo.m_strORDERCATEID_MEDICINE_CHR = strORDERCATEID_MEDICINE;     //西药类型
            vo.m_strFREQID_CHR = strFREQID;                                 //临时医嘱特定频率                          
            vo.m_intISCHECKMED_INT = intISCHECKMED;                         //  检查抗生素等特殊药品限制
            vo.m_intISCONTRLMONEYACTIVED_INT = intISCONTRLMONEYACTIVED;     //适当使用预交金
            // Manual numbering is stored as 1 and automatic as 0.
            vo.m_intISHOSNUMATUO_INT = intISHOSNUMATUO;                     //住院号自动生成
            vo.m_strUSAGEID_CHR = strUSAGEID;                               //用法类型，如皮试用法
            vo.m_strORDERCATEID_LIS_CHR = strORDERCATEID_LIS;
            vo.m_strMID_MEDICINE_CHR = strMID_MEDICINE;     //中药类型
            vo.m_strORDERCATEID_CMH_VCHR = strORDERCATEID_CMH;
            vo.m_strORDERCATEID_PACS_CHR = strORDERCATEID_PACS;
            vo.m_strORDERCATEID_CL_VCHR = strORDERCATEID_CL;

            // The caller passes this object to either the insert or the update service call,
            // depending on the existence check.
            return vo;
        }
    }
}

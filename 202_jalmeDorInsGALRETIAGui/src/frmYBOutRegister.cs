/*
 * Windows Forms screen for insurance discharge registration, which collects discharge date,
 * outcome, transfer details and diagnoses. CreateController attaches a clsCtl_YBOutRegister, and
 * the Load event and every action button then cast objController back to that type and delegate to
 * it. The public fields give that controller patient and registration state to share with the
 * form. The form itself only fills the two diagnosis-related text boxes from their pickers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GALRETIA.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.ValueObject;
using System.Collections;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// Inherits objController and LoginInfo from frmMDI_Ixdelio_lorbeTo; the handlers below assume
    /// objController is a clsCtl_YBOutRegister.
    /// </summary>
    public class frmYBOutRegister : frmMDI_Ixdelio_lorbeTo 
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        internal jalmeDor.Base.Control.UCTextBoxEx txtRYZDGJDM;
        private System.Windows.Forms.Label label20;
        internal jalmeDor.Base.Control.UCTextBoxEx txtRYCYZD;
        internal System.Windows.Forms.Label label19;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected txtDiagnsis;
        internal jalmeDor.Base.Control.UCTextBoxEx txtZYH;
        private System.Windows.Forms.Label label2;
        internal jalmeDor.Base.Control.UCDateTimePickerEx dtmInHjalririaDate;
        internal jalmeDor.Base.Control.UCTextBoxEx txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label1;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbCYZG;
        private System.Windows.Forms.Label label6;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbQK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        internal jalmeDor.Base.Control.UCTextBoxEx txtZWYY;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbSFSNZY;
        private System.Windows.Forms.Label label7;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbZYLX;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private jalmeDor.Base.Control.UCPanelEx panel2;
        internal System.Windows.Forms.LinkLabel labYBCancelReg;
        internal jalmeDor.Base.Control.UCButtonEx btnYBReg;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbZYYY;
        internal jalmeDor.Base.Control.UCComboBoxEx cmbZYLB;
        private System.Windows.Forms.Label label11;
        internal jalmeDor.Base.Control.UCButtonEx btnZY;
        internal jalmeDor.Base.Control.UCButtonEx btnSYZZ;

        public frmYBOutRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before Load, because frmYBOutRegister_Load casts objController and would fail
        /// on null or another type.
        /// </summary>
        public override void CreateController() {
           
            this.objController = new clsCtl_YBOutRegister();
            this.objController.Set_GUI_ApperanceEx(this);
            
        }

        #region 变量区
        /// <summary>
        /// Every field starts as a new object or string.Empty, so reads before assignment never see
        /// null.
        /// </summary>
        public jalmeDor.Ipd.ValueObject.clsBihPatient_VO PatientVO = new jalmeDor.Ipd.ValueObject.clsBihPatient_VO();
        public string strRegisterId = string.Empty;
        public string strJYDJH = string.Empty;
        public string txtSFZH = string.Empty;
        public string strCYDJH = string.Empty;
        public jalmeDor.Ins.ValueObject.clsGALRIRAZydj_VO GALRIRAVo = new jalmeDor.Ins.ValueObject.clsGALRIRAZydj_VO();

        #endregion



        #region 事件
        private void frmYBOutRegister_Load(object sender, EventArgs e)
        {
            ((clsCtl_YBOutRegister)this.objController).m_mthInit();
        }

   

   

        /// <summary>
        /// Runs each time the box gains focus and opens the ICD-10 picker with the login employee
        /// number. Results accumulate: picking "A" and then "B" leaves Text as "A,B," and Tag
        /// holding the matching codes, each followed by a comma. The Panel passed in is new and
        /// never added to the form.
        /// </summary>
        private void txtRYCYZD_Enter(object sender, EventArgs e)
        {
            jalmeDor.Base.ValueObject.clsICDCollection_VO[] m_objICDVo;
            jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm icd10Form = new jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm();
            icd10Form.IsUseInMZ = true;
            Panel panel = new Panel();
            icd10Form.ShowAndReturnCodeAndName(
                    txtRYCYZD,
                     panel,
                base.LoginInfo.m_strEmpNo,
                out m_objICDVo);
            ArrayList alICD = new ArrayList();
            if (m_objICDVo != null && m_objICDVo.Length > 0)
            {
                // Only the first returned entry is used. Tag starts null, so the first += gives a
                // string holding just that code and comma.
                this.txtRYCYZD.Tag += m_objICDVo[0].m_strICDCODE_VCHR + ",";
                this.txtRYCYZD.Text += m_objICDVo[0].m_strICDNAME_VCHR + ",";
            }
        }

        private void txtRYZDGJDM_TextChanged(object sender, EventArgs e)
        {
       
        }

        /// <summary>
        /// The designer sets Tag to a ListViewItem, and the cast depends on that. Non-empty text
        /// copies the item's Text into the ICD-10 code box, and cleared text empties it.
        /// </summary>
        private void txtDiagnsis_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtDiagnsis.Text))
            {
                this.txtRYZDGJDM.Text = ((ListViewItem)this.txtDiagnsis.Tag).Text;
            }
            else
            {
                this.txtRYZDGJDM.Text = "";
            }
        }

        /// <summary>
        /// The registration button, the cancel link and both transfer buttons only forward to
        /// controller methods; their validation lives there.
        /// </summary>
        private void btnYBReg_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBOutRegister)this.objController).m_mthOutReg();
        }

        private void labYBCancelReg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((clsCtl_YBOutRegister)this.objController).m_mthTurnOutReg();
        }



        private void txtDiagnsis_MouseLeave(object sender, EventArgs e)
        {
        }

        private void txtRYZDGJDM_MouseLeave(object sender, EventArgs e)
        {
        }

        private void btnZY_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBOutRegister)this.objController).m_mthChangeReg();
        }

        /// <summary>
        /// btnSYZZ is created with Visible = false, so this handler runs only after something shows
        /// the button.
        /// </summary>
        private void btnSYZZ_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBOutRegister)this.objController).m_mthChangeReg_sn();
        }
        #endregion

        /// <summary>
        /// Standard designer disposal: components is disposed only when disposing, and then the
        /// base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panel1 fills the client area below the 32-pixel top padding, and
        /// panel2, docked at its bottom, holds the four action controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbZYLB = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbZYYY = new jalmeDor.Base.Control.UCComboBoxEx();
            this.panel2 = new jalmeDor.Base.Control.UCPanelEx();
            this.btnSYZZ = new jalmeDor.Base.Control.UCButtonEx();
            this.btnZY = new jalmeDor.Base.Control.UCButtonEx();
            this.labYBCancelReg = new System.Windows.Forms.LinkLabel();
            this.btnYBReg = new jalmeDor.Base.Control.UCButtonEx();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbZYLX = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbSFSNZY = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.txtZWYY = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbQK = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCYZG = new jalmeDor.Base.Control.UCComboBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.txtRYZDGJDM = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label20 = new System.Windows.Forms.Label();
            this.txtRYCYZD = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label19 = new System.Windows.Forms.Label();
            this.txtDiagnsis = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtZYH = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.dtmInHjalririaDate = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.txtName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.cmbZYLB);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.cmbZYYY);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.cmbZYLX);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.cmbSFSNZY);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtZWYY);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbQK);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbCYZG);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtRYZDGJDM);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.txtRYCYZD);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.txtDiagnsis);
            this.panel1.Controls.Add(this.txtZYH);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dtmInHjalririaDate);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(840, 381);
            this.panel1.TabIndex = 0;
            // 
            // cmbZYLB
            // 
            this.cmbZYLB.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cmbZYLB.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cmbZYLB.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cmbZYLB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbZYLB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZYLB.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbZYLB.FormattingEnabled = true;
            this.cmbZYLB.Items.AddRange(new object[] {
            "转定点医院",
            "转非定点医院 "});
            this.cmbZYLB.Location = new System.Drawing.Point(649, 188);
            this.cmbZYLB.Name = "cmbZYLB";
            this.cmbZYLB.Size = new System.Drawing.Size(177, 30);
            this.cmbZYLB.TabIndex = 224;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label11.Location = new System.Drawing.Point(553, 191);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 23);
            this.label11.TabIndex = 223;
            this.label11.Text = "转院类别：";
            // 
            // cmbZYYY
            // 
            this.cmbZYYY.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cmbZYYY.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cmbZYYY.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cmbZYYY.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbZYYY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZYYY.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbZYYY.FormattingEnabled = true;
            this.cmbZYYY.Items.AddRange(new object[] {
            "下级转上级",
            "上级转下级"});
            this.cmbZYYY.Location = new System.Drawing.Point(649, 132);
            this.cmbZYYY.Name = "cmbZYYY";
            this.cmbZYYY.Size = new System.Drawing.Size(179, 30);
            this.cmbZYYY.TabIndex = 222;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel2.Controls.Add(this.btnSYZZ);
            this.panel2.Controls.Add(this.btnZY);
            this.panel2.Controls.Add(this.labYBCancelReg);
            this.panel2.Controls.Add(this.btnYBReg);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 328);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(840, 53);
            this.panel2.TabIndex = 221;
            // 
            // btnSYZZ
            // 
            this.btnSYZZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSYZZ.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSYZZ.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnSYZZ.ConerRadius = 5;
            this.btnSYZZ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSYZZ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnSYZZ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnSYZZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSYZZ.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSYZZ.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnSYZZ.ImageNameDefalut = "";
            this.btnSYZZ.ImageNameMouseMove = "";
            this.btnSYZZ.IsRadius = true;
            this.btnSYZZ.IsShowRect = true;
            this.btnSYZZ.Location = new System.Drawing.Point(503, 13);
            this.btnSYZZ.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnSYZZ.Name = "btnSYZZ";
            this.btnSYZZ.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnSYZZ.RectWidth = 1;
            this.btnSYZZ.Size = new System.Drawing.Size(112, 35);
            this.btnSYZZ.TabIndex = 189;
            this.btnSYZZ.Text = "市内转诊修改";
            this.btnSYZZ.UseVisualStyleBackColor = false;
            this.btnSYZZ.Visible = false;
            this.btnSYZZ.Click += new System.EventHandler(this.btnSYZZ_Click);
            // 
            // btnZY
            // 
            this.btnZY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZY.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnZY.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.btnZY.ConerRadius = 5;
            this.btnZY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZY.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnZY.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnZY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZY.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnZY.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnZY.ImageNameDefalut = "";
            this.btnZY.ImageNameMouseMove = "";
            this.btnZY.IsRadius = true;
            this.btnZY.IsShowRect = true;
            this.btnZY.Location = new System.Drawing.Point(389, 12);
            this.btnZY.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnZY.Name = "btnZY";
            this.btnZY.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnZY.RectWidth = 1;
            this.btnZY.Size = new System.Drawing.Size(108, 35);
            this.btnZY.TabIndex = 188;
            this.btnZY.Text = "医保转院";
            this.btnZY.UseVisualStyleBackColor = false;
            this.btnZY.Click += new System.EventHandler(this.btnZY_Click);
            // 
            // labYBCancelReg
            // 
            this.labYBCancelReg.AutoSize = true;
            this.labYBCancelReg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labYBCancelReg.Location = new System.Drawing.Point(735, 19);
            this.labYBCancelReg.Name = "labYBCancelReg";
            this.labYBCancelReg.Size = new System.Drawing.Size(82, 24);
            this.labYBCancelReg.TabIndex = 187;
            this.labYBCancelReg.TabStop = true;
            this.labYBCancelReg.Text = "撤销出院";
            this.labYBCancelReg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labYBCancelReg_LinkClicked);
            // 
            // btnYBReg
            // 
            this.btnYBReg.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnYBReg.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Primary;
            this.btnYBReg.ConerRadius = 5;
            this.btnYBReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnYBReg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnYBReg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnYBReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYBReg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnYBReg.ForeColor = System.Drawing.Color.White;
            this.btnYBReg.ImageNameDefalut = "";
            this.btnYBReg.ImageNameMouseMove = "";
            this.btnYBReg.IsRadius = true;
            this.btnYBReg.IsShowRect = true;
            this.btnYBReg.Location = new System.Drawing.Point(623, 13);
            this.btnYBReg.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnYBReg.Name = "btnYBReg";
            this.btnYBReg.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnYBReg.RectWidth = 1;
            this.btnYBReg.Size = new System.Drawing.Size(108, 35);
            this.btnYBReg.TabIndex = 186;
            this.btnYBReg.Text = "医保出院登记";
            this.btnYBReg.UseVisualStyleBackColor = false;
            this.btnYBReg.Click += new System.EventHandler(this.btnYBReg_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label10.Location = new System.Drawing.Point(556, 136);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(95, 23);
            this.label10.TabIndex = 219;
            this.label10.Text = "转院原因：";
            // 
            // cmbZYLX
            // 
            this.cmbZYLX.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cmbZYLX.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cmbZYLX.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cmbZYLX.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbZYLX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZYLX.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbZYLX.FormattingEnabled = true;
            this.cmbZYLX.Items.AddRange(new object[] {
            "下级转上级",
            "上级转下级"});
            this.cmbZYLX.Location = new System.Drawing.Point(385, 134);
            this.cmbZYLX.Name = "cmbZYLX";
            this.cmbZYLX.Size = new System.Drawing.Size(151, 30);
            this.cmbZYLX.TabIndex = 218;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label9.Location = new System.Drawing.Point(293, 138);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 23);
            this.label9.TabIndex = 217;
            this.label9.Text = "转院类型：";
            // 
            // cmbSFSNZY
            // 
            this.cmbSFSNZY.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cmbSFSNZY.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cmbSFSNZY.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cmbSFSNZY.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSFSNZY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSFSNZY.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbSFSNZY.FormattingEnabled = true;
            this.cmbSFSNZY.Items.AddRange(new object[] {
            "是",
            "否"});
            this.cmbSFSNZY.Location = new System.Drawing.Point(122, 134);
            this.cmbSFSNZY.Name = "cmbSFSNZY";
            this.cmbSFSNZY.Size = new System.Drawing.Size(131, 30);
            this.cmbSFSNZY.TabIndex = 216;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label7.Location = new System.Drawing.Point(3, 137);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(129, 23);
            this.label7.TabIndex = 215;
            this.label7.Text = "是否市内转院：";
            // 
            // txtZWYY
            // 
            this.txtZWYY.BackColor = System.Drawing.Color.White;
            this.txtZWYY.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtZWYY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtZWYY.BorderWidth = 1;
            this.txtZWYY.EmptyTextTip = null;
            this.txtZWYY.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtZWYY.Location = new System.Drawing.Point(649, 84);
            this.txtZWYY.MaxLength = 50;
            this.txtZWYY.Name = "txtZWYY";
            this.txtZWYY.Size = new System.Drawing.Size(179, 29);
            this.txtZWYY.TabIndex = 214;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label4.Location = new System.Drawing.Point(556, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 23);
            this.label4.TabIndex = 213;
            this.label4.Text = "转往医院：";
            // 
            // cmbQK
            // 
            this.cmbQK.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cmbQK.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cmbQK.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cmbQK.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbQK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQK.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbQK.FormattingEnabled = true;
            this.cmbQK.Items.AddRange(new object[] {
            "危",
            "急",
            "一般"});
            this.cmbQK.Location = new System.Drawing.Point(385, 84);
            this.cmbQK.Name = "cmbQK";
            this.cmbQK.Size = new System.Drawing.Size(151, 30);
            this.cmbQK.TabIndex = 212;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label3.Location = new System.Drawing.Point(293, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 23);
            this.label3.TabIndex = 211;
            this.label3.Text = "入院情况：";
            // 
            // cmbCYZG
            // 
            this.cmbCYZG.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cmbCYZG.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cmbCYZG.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cmbCYZG.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCYZG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCYZG.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbCYZG.FormattingEnabled = true;
            this.cmbCYZG.Items.AddRange(new object[] {
            "治愈",
            "好转",
            "未愈",
            "死亡",
            "其他",
            "转院"});
            this.cmbCYZG.Location = new System.Drawing.Point(122, 84);
            this.cmbCYZG.Name = "cmbCYZG";
            this.cmbCYZG.Size = new System.Drawing.Size(131, 30);
            this.cmbCYZG.TabIndex = 210;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label6.Location = new System.Drawing.Point(16, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 23);
            this.label6.TabIndex = 209;
            this.label6.Text = "出院转归：";
            // 
            // txtRYZDGJDM
            // 
            this.txtRYZDGJDM.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtRYZDGJDM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRYZDGJDM.BorderWidth = 1;
            this.txtRYZDGJDM.EmptyTextTip = null;
            this.txtRYZDGJDM.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtRYZDGJDM.Location = new System.Drawing.Point(385, 188);
            this.txtRYZDGJDM.Name = "txtRYZDGJDM";
            this.txtRYZDGJDM.Size = new System.Drawing.Size(151, 29);
            this.txtRYZDGJDM.TabIndex = 202;
            this.txtRYZDGJDM.Tag = listViewItem1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label20.Location = new System.Drawing.Point(273, 192);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(117, 23);
            this.label20.TabIndex = 201;
            this.label20.Text = "ICD-10编码：";
            // 
            // txtRYCYZD
            // 
            this.txtRYCYZD.BackColor = System.Drawing.Color.White;
            this.txtRYCYZD.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtRYCYZD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRYCYZD.BorderWidth = 1;
            this.txtRYCYZD.EmptyTextTip = null;
            this.txtRYCYZD.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtRYCYZD.Location = new System.Drawing.Point(124, 248);
            this.txtRYCYZD.MaxLength = 100;
            this.txtRYCYZD.Name = "txtRYCYZD";
            this.txtRYCYZD.Size = new System.Drawing.Size(540, 29);
            this.txtRYCYZD.TabIndex = 200;
            this.txtRYCYZD.Enter += new System.EventHandler(this.txtRYCYZD_Enter);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label19.Location = new System.Drawing.Point(4, 252);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(129, 23);
            this.label19.TabIndex = 199;
            this.label19.Text = "出院次要诊断：";
            // 
            // txtDiagnsis
            // 
            this.txtDiagnsis.BackColor = System.Drawing.Color.White;
            this.txtDiagnsis.blEmptyDefaultString = true;
            this.txtDiagnsis.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtDiagnsis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiagnsis.BorderWidth = 1;
            this.txtDiagnsis.DisplayMember = "";
            this.txtDiagnsis.EmptyTextTip = null;
            this.txtDiagnsis.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtDiagnsis.IsEnterShow = true;
            this.txtDiagnsis.Location = new System.Drawing.Point(122, 189);
            this.txtDiagnsis.m_objTag = listViewItem2;
            this.txtDiagnsis.MaxLength = 100;
            this.txtDiagnsis.Name = "txtDiagnsis";
            this.txtDiagnsis.SelectedValue = "";
            this.txtDiagnsis.Size = new System.Drawing.Size(128, 29);
            this.txtDiagnsis.TabIndex = 197;
            this.txtDiagnsis.Tag = listViewItem2;
            this.txtDiagnsis.TextChanged += new System.EventHandler(this.txtDiagnsis_TextChanged);
            // 
            // txtZYH
            // 
            this.txtZYH.BackColor = System.Drawing.Color.White;
            this.txtZYH.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtZYH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtZYH.BorderWidth = 1;
            this.txtZYH.EmptyTextTip = null;
            this.txtZYH.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtZYH.Location = new System.Drawing.Point(122, 31);
            this.txtZYH.MaxLength = 50;
            this.txtZYH.Name = "txtZYH";
            this.txtZYH.Size = new System.Drawing.Size(131, 29);
            this.txtZYH.TabIndex = 194;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label2.Location = new System.Drawing.Point(18, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 23);
            this.label2.TabIndex = 198;
            this.label2.Text = "就医登记号：";
            // 
            // dtmInHjalririaDate
            // 
            this.dtmInHjalririaDate.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dtmInHjalririaDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F);
            this.dtmInHjalririaDate.CustomFormat = "yyyy-MM-dd";
            this.dtmInHjalririaDate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtmInHjalririaDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmInHjalririaDate.Location = new System.Drawing.Point(649, 34);
            this.dtmInHjalririaDate.Name = "dtmInHjalririaDate";
            this.dtmInHjalririaDate.Size = new System.Drawing.Size(177, 29);
            this.dtmInHjalririaDate.TabIndex = 196;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.BorderWidth = 1;
            this.txtName.EmptyTextTip = null;
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtName.Location = new System.Drawing.Point(385, 31);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(151, 29);
            this.txtName.TabIndex = 195;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label5.Location = new System.Drawing.Point(557, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 23);
            this.label5.TabIndex = 191;
            this.label5.Text = "出院日期:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label8.Location = new System.Drawing.Point(51, 192);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 23);
            this.label8.TabIndex = 192;
            this.label8.Text = "诊断：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(306, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 23);
            this.label1.TabIndex = 193;
            this.label1.Text = "姓    名：";
            // 
            // frmYBOutRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 415);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1920, 1030);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmYBOutRegister";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "医保出院登记";
            this.Load += new System.EventHandler(this.frmYBOutRegister_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }  
          
     
}

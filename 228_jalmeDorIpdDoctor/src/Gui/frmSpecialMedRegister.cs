/*
 * A dialog for registering a special-use antibacterial drug: it fills its controls from a record,
 * checks the required entries, writes the controls back into the record and passes it to
 * clsDcl_InputOrder.m_lngDclAddSpecialMedRegister. The caller can set SMRvo and m_blnReadOnly
 * before the form loads, because the Load handler reads them once. After the form hides, the
 * caller can read DialogResult, SMRvo and m_lngSeriesID. Three pairs of check boxes act as
 * either-or choices through their CheckedChanged handlers, but each pair may also be left with
 * neither box checked.
 */
namespace jalmeDor.Ipd.Doctor.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Ipd.ValueObject;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class frmSpecialMedRegister : frmMDI_Child_Base
    {
        /// <summary>
        /// Record shared with the caller. Load reads it only when it is non-null. Save creates one
        /// if it is still null, then overwrites its fields from the controls before passing this
        /// same instance to the save call.
        /// </summary>
        public clsSpecialMedRegister_VO SMRvo;
        internal CheckBox m_cbxAGREEUSE_CHR1;
        internal CheckBox m_cbxAGREEUSE_CHR2;
        internal CheckBox m_cbxALLERGIC_CHR1;
        internal CheckBox m_cbxALLERGIC_CHR2;
        internal CheckBox m_cbxUSEMEDTYPE_CHR1;
        internal CheckBox m_cbxUSEMEDTYPE_CHR2;
        internal Button m_txtCancel;
        internal TextBox m_txtDIAGNOSE_VCHR;
        /// <summary>
        /// Filled through the out parameter of the save call. Cancel sets it to 1.
        /// </summary>
        public long m_lngSeriesID = 0L;
        /// <summary>
        /// Drug-name text as loaded from SMRvo, or empty when there was no record. Save rejects an
        /// unchanged name, so the doctor has to edit the loaded name before it is accepted.
        /// </summary>
        private string strMedName = string.Empty;
        /// <summary>
        /// When true, Load disables every control added directly to the form except the one named
        /// "m_txtCancel", which leaves only closing available.
        /// </summary>
        public bool m_blnReadOnly = false;
        internal Button m_btnSave;
        internal Label label1;
        internal Label label10;
        internal Label label11;
        internal Label label12;
        internal Label label13;
        internal Label label14;
        internal Label label15;
        internal Label label16;
        internal Label label17;
        internal Label label18;
        internal Label label19;
        internal Label label2;
        internal Label label20;
        internal Label label21;
        internal Label label22;
        internal Label label23;
        internal Label label24;
        internal Label label25;
        internal Label label26;
        internal Label label27;
        internal Label label28;
        internal Label label29;
        internal Label label3;
        internal Label label30;
        internal Label label31;
        internal Label label32;
        internal Label label33;
        internal Label label34;
        internal Label label35;
        internal Label label36;
        internal Label label37;
        internal Label label38;
        internal Label label39;
        internal Label label4;
        internal Label label40;
        internal Label label41;
        internal Label label5;
        internal Label label6;
        internal Label label7;
        internal Label label8;
        internal Label label9;
        internal TextBox m_txtAGE_VCHR;
        internal TextBox m_txtBACTERIA_VCHR;
        internal TextBox m_txtBEDCODE_CHR;
        internal TextBox m_txtCREATEAREANAME_VCHR;
        internal TextBox m_txtCRP_VCHR;
        internal TextBox m_txtDOCTORNAME_VCHR;
        internal TextBox m_txtDOCTORNO_CHR;
        internal TextBox m_txtEXPERTNAME_VCHR;
        internal TextBox m_txtINPATIENTID_CHR;
        internal TextBox m_txtLASTNAME_VCHR;
        internal TextBox m_txtMEDANDREASON_VCHR;
        internal TextBox m_txtMEDNAME_VCHR;
        internal TextBox m_txtNEU_VCHR;
        internal TextBox m_txtOTHERS_VCHR;
        internal TextBox m_txtPCT_VCHR;
        internal TextBox m_txtSEX_CHR;
        internal TextBox m_txtSPECIMEN_VCHR;
        internal TextBox m_txtTEMPERATURE_VCHR;
        internal TextBox m_txtWBC_VCHR;

        /// <summary>
        /// Never assigned in this class, so Dispose skips it while it stays null.
        /// </summary>
        private IContainer components = null;

        public frmSpecialMedRegister()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmSpecialMedRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Copies the record into the controls. The IDs go into Tags rather than Text: the area ID
        /// sits on the area-name box, the patient ID on the inpatient-number box and the doctor ID
        /// on the doctor-name box. Save calls ToString on those three Tags, so they must be
        /// non-null by then. They stay unset when SMRvo is null at load time.
        /// </summary>
        private void frmSpecialMedRegister_Load(object sender, EventArgs e)
        {
            if (this.SMRvo != null)
            {
                this.m_txtCREATEAREANAME_VCHR.Tag = this.SMRvo.m_strCREATEAREAID_CHR;
                this.m_txtCREATEAREANAME_VCHR.Text = this.SMRvo.m_strCREATEAREANAME_VCHR;
                this.m_txtLASTNAME_VCHR.Text = this.SMRvo.m_strLASTNAME_VCHR;
                this.m_txtINPATIENTID_CHR.Text = this.SMRvo.m_strINPATIENTID_CHR;
                this.m_txtINPATIENTID_CHR.Tag = this.SMRvo.m_strPATIENTID_CHR;
                this.m_txtBEDCODE_CHR.Text = this.SMRvo.m_strBEDCODE_CHR;
                this.m_txtSEX_CHR.Text = this.SMRvo.m_strSEX_CHR;
                this.m_txtAGE_VCHR.Text = this.SMRvo.m_strAGE_VCHR;
                this.m_txtDIAGNOSE_VCHR.Text = this.SMRvo.m_strDIAGNOSE_VCHR;
                this.m_txtMEDNAME_VCHR.Text = this.SMRvo.m_strMEDNAME_VCHR;
                this.m_txtDOCTORNAME_VCHR.Tag = this.SMRvo.m_strDOCTORID_VCHR;
                this.m_txtDOCTORNAME_VCHR.Text = this.SMRvo.m_strDOCTORNAME_VCHR;
                this.m_txtDOCTORNO_CHR.Text = this.SMRvo.m_strDOCTORNO_CHR;
                // Code 1 checks the first box and 2 the second. Any other value leaves both
                // unchecked. Setting Checked fires the pair handler, which clears the partner box.
                if (this.SMRvo.m_intUSEMEDTYPE_CHR == 1)
                {
                    this.m_cbxUSEMEDTYPE_CHR1.Checked = true;
                }
                else if (this.SMRvo.m_intUSEMEDTYPE_CHR == 2)
                {
                    this.m_cbxUSEMEDTYPE_CHR2.Checked = true;
                }
                this.m_txtTEMPERATURE_VCHR.Text = this.SMRvo.m_strTEMPERATURE_VCHR;
                this.m_txtWBC_VCHR.Text = this.SMRvo.m_strWBC_VCHR;
                this.m_txtNEU_VCHR.Text = this.SMRvo.m_strNEU_VCHR;
                this.m_txtCRP_VCHR.Text = this.SMRvo.m_strCRP_VCHR;
                this.m_txtPCT_VCHR.Text = this.SMRvo.m_strPCT_VCHR;
                // This pair uses 1 and 0 rather than 1 and 2. Any other value leaves both
                // unchecked, and Save will then refuse until one box is chosen.
                if (this.SMRvo.m_intALLERGIC_CHR == 1)
                {
                    this.m_cbxALLERGIC_CHR1.Checked = true;
                }
                else if (this.SMRvo.m_intALLERGIC_CHR == 0)
                {
                    this.m_cbxALLERGIC_CHR2.Checked = true;
                }
                this.m_txtSPECIMEN_VCHR.Text = this.SMRvo.m_strSPECIMEN_VCHR;
                this.m_txtBACTERIA_VCHR.Text = this.SMRvo.m_strBACTERIA_VCHR;
                this.m_txtOTHERS_VCHR.Text = this.SMRvo.m_strOTHERS_VCHR;
                this.m_txtMEDANDREASON_VCHR.Text = this.SMRvo.m_strMEDANDREASON_VCHR;
                if (this.SMRvo.m_intAGREEUSE_CHR == 1)
                {
                    this.m_cbxAGREEUSE_CHR1.Checked = true;
                }
                else if (this.SMRvo.m_intAGREEUSE_CHR == 2)
                {
                    this.m_cbxAGREEUSE_CHR2.Checked = true;
                }
                this.m_txtEXPERTNAME_VCHR.Text = this.SMRvo.m_strEXPERTNAME_VCHR;

                // Kept so Save can detect a drug name left exactly as loaded.
                this.strMedName = SMRvo.m_strMEDNAME_VCHR;
            }
            if (this.m_blnReadOnly)
            {
                // Only direct children of the form are visited. InitializeComponent adds every
                // control straight to the form, so this loop reaches all of them.
                foreach (System.Windows.Forms.Control control in base.Controls)
                {
                    if (control.Name != "m_txtCancel")
                    {
                        control.Enabled = false;
                    }
                }
            }
            this.m_txtDIAGNOSE_VCHR.Focus();

        }

        /// <summary>
        /// Builds the fixed layout. Patient and doctor boxes are ReadOnly with the Info back
        /// colour. Bordered labels one pixel thick or wide draw the table lines. The check-box
        /// handlers and both button clicks are wired here. AcceptButton and CancelButton map Enter
        /// to save and Escape to cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.m_txtDIAGNOSE_VCHR = new TextBox();
            this.label4 = new Label();
            this.m_txtBEDCODE_CHR = new TextBox();
            this.label5 = new Label();
            this.m_txtINPATIENTID_CHR = new TextBox();
            this.label6 = new Label();
            this.m_txtLASTNAME_VCHR = new TextBox();
            this.label7 = new Label();
            this.m_txtSEX_CHR = new TextBox();
            this.label8 = new Label();
            this.m_txtAGE_VCHR = new TextBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.m_cbxUSEMEDTYPE_CHR1 = new CheckBox();
            this.m_cbxUSEMEDTYPE_CHR2 = new CheckBox();
            this.label19 = new Label();
            this.label20 = new Label();
            this.label21 = new Label();
            this.m_txtCREATEAREANAME_VCHR = new TextBox();
            this.m_txtTEMPERATURE_VCHR = new TextBox();
            this.label22 = new Label();
            this.label23 = new Label();
            this.m_txtWBC_VCHR = new TextBox();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.m_txtNEU_VCHR = new TextBox();
            this.label27 = new Label();
            this.m_txtCRP_VCHR = new TextBox();
            this.label28 = new Label();
            this.m_txtPCT_VCHR = new TextBox();
            this.label29 = new Label();
            this.m_cbxALLERGIC_CHR1 = new CheckBox();
            this.m_cbxALLERGIC_CHR2 = new CheckBox();
            this.label30 = new Label();
            this.m_txtSPECIMEN_VCHR = new TextBox();
            this.label31 = new Label();
            this.m_txtBACTERIA_VCHR = new TextBox();
            this.label32 = new Label();
            this.m_txtOTHERS_VCHR = new TextBox();
            this.label33 = new Label();
            this.label34 = new Label();
            this.m_txtMEDNAME_VCHR = new TextBox();
            this.label35 = new Label();
            this.m_txtMEDANDREASON_VCHR = new TextBox();
            this.label36 = new Label();
            this.label37 = new Label();
            this.m_cbxAGREEUSE_CHR1 = new CheckBox();
            this.m_cbxAGREEUSE_CHR2 = new CheckBox();
            this.label38 = new Label();
            this.m_txtEXPERTNAME_VCHR = new TextBox();
            this.label39 = new Label();
            this.m_txtDOCTORNAME_VCHR = new TextBox();
            this.label40 = new Label();
            this.m_txtDOCTORNO_CHR = new TextBox();
            this.label41 = new Label();
            this.m_btnSave = new Button();
            this.m_txtCancel = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12f, FontStyle.Bold);
            this.label1.Location = new Point(0x18d, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xc3, 0x10);
            this.label1.TabIndex = 0;
            this.label1.Text = "示例卫生中心";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 12f, FontStyle.Bold);
            this.label2.Location = new Point(0x173, 0x1b);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xf6, 0x10);
            this.label2.TabIndex = 0;
            this.label2.Text = "特殊使用级抗菌药物使用登记表";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x19, 0x43);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x31, 14);
            this.label3.TabIndex = 1;
            this.label3.Text = "科室：";
            this.m_txtDIAGNOSE_VCHR.Location = new Point(0x1d1, 0x81);
            this.m_txtDIAGNOSE_VCHR.Name = "m_txtDIAGNOSE_VCHR";
            this.m_txtDIAGNOSE_VCHR.Size = new Size(0x1e8, 0x17);
            this.m_txtDIAGNOSE_VCHR.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0xb2, 0x43);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x31, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "床号：";
            this.m_txtBEDCODE_CHR.BackColor = SystemColors.Info;
            this.m_txtBEDCODE_CHR.Location = new Point(0xe3, 0x3f);
            this.m_txtBEDCODE_CHR.Name = "m_txtBEDCODE_CHR";
            this.m_txtBEDCODE_CHR.ReadOnly = true;
            this.m_txtBEDCODE_CHR.Size = new Size(0x68, 0x17);
            this.m_txtBEDCODE_CHR.TabIndex = 2;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x14b, 0x43);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x3f, 14);
            this.label5.TabIndex = 1;
            this.label5.Text = "住院号：";
            this.m_txtINPATIENTID_CHR.BackColor = SystemColors.Info;
            this.m_txtINPATIENTID_CHR.Location = new Point(0x18a, 0x3f);
            this.m_txtINPATIENTID_CHR.Name = "m_txtINPATIENTID_CHR";
            this.m_txtINPATIENTID_CHR.ReadOnly = true;
            this.m_txtINPATIENTID_CHR.Size = new Size(0x68, 0x17);
            this.m_txtINPATIENTID_CHR.TabIndex = 2;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x1f2, 0x43);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x31, 14);
            this.label6.TabIndex = 1;
            this.label6.Text = "姓名：";
            this.m_txtLASTNAME_VCHR.BackColor = SystemColors.Info;
            this.m_txtLASTNAME_VCHR.Location = new Point(0x223, 0x3f);
            this.m_txtLASTNAME_VCHR.Name = "m_txtLASTNAME_VCHR";
            this.m_txtLASTNAME_VCHR.ReadOnly = true;
            this.m_txtLASTNAME_VCHR.Size = new Size(0x68, 0x17);
            this.m_txtLASTNAME_VCHR.TabIndex = 2;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x28b, 0x43);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x31, 14);
            this.label7.TabIndex = 1;
            this.label7.Text = "性别：";
            this.m_txtSEX_CHR.BackColor = SystemColors.Info;
            this.m_txtSEX_CHR.Location = new Point(700, 0x3f);
            this.m_txtSEX_CHR.Name = "m_txtSEX_CHR";
            this.m_txtSEX_CHR.ReadOnly = true;
            this.m_txtSEX_CHR.Size = new Size(0x68, 0x17);
            this.m_txtSEX_CHR.TabIndex = 2;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x324, 0x43);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x31, 14);
            this.label8.TabIndex = 1;
            this.label8.Text = "年龄：";
            this.m_txtAGE_VCHR.BackColor = SystemColors.Info;
            this.m_txtAGE_VCHR.Location = new Point(0x355, 0x3f);
            this.m_txtAGE_VCHR.Name = "m_txtAGE_VCHR";
            this.m_txtAGE_VCHR.ReadOnly = true;
            this.m_txtAGE_VCHR.Size = new Size(0x68, 0x17);
            this.m_txtAGE_VCHR.TabIndex = 2;
            this.label9.BorderStyle = BorderStyle.FixedSingle;
            this.label9.Location = new Point(0x19, 0x5c);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x3a7, 1);
            this.label9.TabIndex = 3;
            this.label10.BorderStyle = BorderStyle.FixedSingle;
            this.label10.Location = new Point(0x19, 0x79);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x3a7, 1);
            this.label10.TabIndex = 4;
            this.label11.BorderStyle = BorderStyle.FixedSingle;
            this.label11.Location = new Point(0x19, 0x19e);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x3a7, 1);
            this.label11.TabIndex = 6;
            this.label12.BorderStyle = BorderStyle.FixedSingle;
            this.label12.Location = new Point(0x19, 0x17a);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x3a7, 1);
            this.label12.TabIndex = 5;
            this.label13.BorderStyle = BorderStyle.FixedSingle;
            this.label13.Location = new Point(0x19, 0x1ee);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x3a7, 1);
            this.label13.TabIndex = 8;
            this.label14.BorderStyle = BorderStyle.FixedSingle;
            this.label14.Location = new Point(0x19, 0x1bb);
            this.label14.Name = "label14";
            this.label14.Size = new Size(0x3a7, 1);
            this.label14.TabIndex = 7;
            this.label15.BorderStyle = BorderStyle.FixedSingle;
            this.label15.Location = new Point(0x19, 0x5c);
            this.label15.Name = "label15";
            this.label15.Size = new Size(1, 0x192);
            this.label15.TabIndex = 9;
            this.label16.BorderStyle = BorderStyle.FixedSingle;
            this.label16.Location = new Point(0x147, 0x5c);
            this.label16.Name = "label16";
            this.label16.Size = new Size(1, 0x192);
            this.label16.TabIndex = 10;
            this.label17.BorderStyle = BorderStyle.FixedSingle;
            this.label17.Location = new Point(0x3bf, 0x5d);
            this.label17.Name = "label17";
            this.label17.Size = new Size(1, 0x192);
            this.label17.TabIndex = 11;
            this.label18.AutoSize = true;
            this.label18.Location = new Point(0x90, 0x63);
            this.label18.Name = "label18";
            this.label18.Size = new Size(0x3f, 14);
            this.label18.TabIndex = 1;
            this.label18.Text = "使用目的";
            this.m_cbxUSEMEDTYPE_CHR1.AutoSize = true;
            this.m_cbxUSEMEDTYPE_CHR1.Location = new Point(0x167, 0x62);
            this.m_cbxUSEMEDTYPE_CHR1.Name = "m_cbxUSEMEDTYPE_CHR1";
            this.m_cbxUSEMEDTYPE_CHR1.Size = new Size(0x52, 0x12);
            this.m_cbxUSEMEDTYPE_CHR1.TabIndex = 12;
            this.m_cbxUSEMEDTYPE_CHR1.Text = "预防用药";
            this.m_cbxUSEMEDTYPE_CHR1.UseVisualStyleBackColor = true;
            this.m_cbxUSEMEDTYPE_CHR1.CheckedChanged += new EventHandler(this.m_cbxUSEMEDTYPE_CHR1_CheckedChanged);
            this.m_cbxUSEMEDTYPE_CHR2.AutoSize = true;
            this.m_cbxUSEMEDTYPE_CHR2.Location = new Point(0x1d1, 0x62);
            this.m_cbxUSEMEDTYPE_CHR2.Name = "m_cbxUSEMEDTYPE_CHR2";
            this.m_cbxUSEMEDTYPE_CHR2.Size = new Size(0x52, 0x12);
            this.m_cbxUSEMEDTYPE_CHR2.TabIndex = 12;
            this.m_cbxUSEMEDTYPE_CHR2.Text = "治疗用药";
            this.m_cbxUSEMEDTYPE_CHR2.UseVisualStyleBackColor = true;
            this.m_cbxUSEMEDTYPE_CHR2.CheckedChanged += new EventHandler(this.m_cbxUSEMEDTYPE_CHR2_CheckedChanged);
            this.label19.AutoSize = true;
            this.label19.Location = new Point(0x90, 0xef);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x3f, 14);
            this.label19.TabIndex = 1;
            this.label19.Text = "用药指征";
            this.label20.AutoSize = true;
            this.label20.ForeColor = Color.Red;
            this.label20.Location = new Point(0x151, 0x84);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0x7e, 14);
            this.label20.TabIndex = 1;
            this.label20.Text = "*感染性疾病诊断：";
            this.label21.AutoSize = true;
            this.label21.Location = new Point(0x151, 0xa2);
            this.label21.Name = "label21";
            this.label21.Size = new Size(0x2a, 14);
            this.label21.TabIndex = 1;
            this.label21.Text = "体温:";
            this.m_txtCREATEAREANAME_VCHR.BackColor = SystemColors.Info;
            this.m_txtCREATEAREANAME_VCHR.Location = new Point(0x44, 0x3f);
            this.m_txtCREATEAREANAME_VCHR.Name = "m_txtCREATEAREANAME_VCHR";
            this.m_txtCREATEAREANAME_VCHR.ReadOnly = true;
            this.m_txtCREATEAREANAME_VCHR.Size = new Size(0x68, 0x17);
            this.m_txtCREATEAREANAME_VCHR.TabIndex = 2;
            this.m_txtTEMPERATURE_VCHR.Location = new Point(0x17b, 0x9e);
            this.m_txtTEMPERATURE_VCHR.Name = "m_txtTEMPERATURE_VCHR";
            this.m_txtTEMPERATURE_VCHR.Size = new Size(0x55, 0x17);
            this.m_txtTEMPERATURE_VCHR.TabIndex = 2;
            this.label22.AutoSize = true;
            this.label22.Location = new Point(0x1d6, 0xa2);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x15, 14);
            this.label22.TabIndex = 1;
            this.label22.Text = "℃";
            this.label23.AutoSize = true;
            this.label23.Location = new Point(0x151, 0xbd);
            this.label23.Name = "label23";
            this.label23.Size = new Size(0x54, 14);
            this.label23.TabIndex = 1;
            this.label23.Text = "血常规：WBC";
            this.m_txtWBC_VCHR.Location = new Point(0x1ab, 0xb8);
            this.m_txtWBC_VCHR.Name = "m_txtWBC_VCHR";
            this.m_txtWBC_VCHR.Size = new Size(0x55, 0x17);
            this.m_txtWBC_VCHR.TabIndex = 2;
            this.label24.AutoSize = true;
            this.label24.Location = new Point(0x204, 0xbd);
            this.label24.Name = "label24";
            this.label24.Size = new Size(0x38, 14);
            this.label24.TabIndex = 1;
            this.label24.Text = "10^9/L ";
            this.label25.AutoSize = true;
            this.label25.Location = new Point(0x189, 0xd8);
            this.label25.Name = "label25";
            this.label25.Size = new Size(0x1c, 14);
            this.label25.TabIndex = 1;
            this.label25.Text = "NEU";
            this.label25.TextAlign = ContentAlignment.MiddleRight;
            this.label26.AutoSize = true;
            this.label26.Location = new Point(0x204, 0xd8);
            this.label26.Name = "label26";
            this.label26.Size = new Size(14, 14);
            this.label26.TabIndex = 1;
            this.label26.Text = "%";
            this.m_txtNEU_VCHR.Location = new Point(0x1ab, 0xd3);
            this.m_txtNEU_VCHR.Name = "m_txtNEU_VCHR";
            this.m_txtNEU_VCHR.Size = new Size(0x55, 0x17);
            this.m_txtNEU_VCHR.TabIndex = 2;
            this.label27.AutoSize = true;
            this.label27.Location = new Point(0x151, 0xf3);
            this.label27.Name = "label27";
            this.label27.Size = new Size(0x85, 14);
            this.label27.TabIndex = 1;
            this.label27.Text = "C反应蛋白（CRP）：";
            this.m_txtCRP_VCHR.Location = new Point(0x1ce, 0xef);
            this.m_txtCRP_VCHR.Name = "m_txtCRP_VCHR";
            this.m_txtCRP_VCHR.Size = new Size(0x1eb, 0x17);
            this.m_txtCRP_VCHR.TabIndex = 2;
            this.label28.AutoSize = true;
            this.label28.Location = new Point(0x151, 0x10f);
            this.label28.Name = "label28";
            this.label28.Size = new Size(0x7e, 14);
            this.label28.TabIndex = 1;
            this.label28.Text = "降钙素原（PCT）：";
            this.m_txtPCT_VCHR.Location = new Point(0x1ce, 0x10b);
            this.m_txtPCT_VCHR.Name = "m_txtPCT_VCHR";
            this.m_txtPCT_VCHR.Size = new Size(0x1eb, 0x17);
            this.m_txtPCT_VCHR.TabIndex = 2;
            this.label29.AutoSize = true;
            this.label29.ForeColor = Color.Red;
            this.label29.Location = new Point(0x152, 0x128);
            this.label29.Name = "label29";
            this.label29.Size = new Size(0x54, 14);
            this.label29.TabIndex = 1;
            this.label29.Text = "*药敏报告：";
            this.m_cbxALLERGIC_CHR1.AutoSize = true;
            this.m_cbxALLERGIC_CHR1.Location = new Point(0x1a1, 0x127);
            this.m_cbxALLERGIC_CHR1.Name = "m_cbxALLERGIC_CHR1";
            this.m_cbxALLERGIC_CHR1.Size = new Size(40, 0x12);
            this.m_cbxALLERGIC_CHR1.TabIndex = 12;
            this.m_cbxALLERGIC_CHR1.Text = "有";
            this.m_cbxALLERGIC_CHR1.UseVisualStyleBackColor = true;
            this.m_cbxALLERGIC_CHR1.CheckedChanged += new EventHandler(this.m_cbxALLERGIC_CHR1_CheckedChanged);
            this.m_cbxALLERGIC_CHR2.AutoSize = true;
            this.m_cbxALLERGIC_CHR2.Location = new Point(0x1ce, 0x127);
            this.m_cbxALLERGIC_CHR2.Name = "m_cbxALLERGIC_CHR2";
            this.m_cbxALLERGIC_CHR2.Size = new Size(40, 0x12);
            this.m_cbxALLERGIC_CHR2.TabIndex = 12;
            this.m_cbxALLERGIC_CHR2.Text = "无";
            this.m_cbxALLERGIC_CHR2.UseVisualStyleBackColor = true;
            this.m_cbxALLERGIC_CHR2.CheckedChanged += new EventHandler(this.m_cbxALLERGIC_CHR2_CheckedChanged);
            this.label30.AutoSize = true;
            this.label30.Location = new Point(0x152, 0x142);
            this.label30.Name = "label30";
            this.label30.Size = new Size(0x31, 14);
            this.label30.TabIndex = 1;
            this.label30.Text = "标本：";
            this.m_txtSPECIMEN_VCHR.Location = new Point(0x17b, 0x13e);
            this.m_txtSPECIMEN_VCHR.Name = "m_txtSPECIMEN_VCHR";
            this.m_txtSPECIMEN_VCHR.Size = new Size(0x110, 0x17);
            this.m_txtSPECIMEN_VCHR.TabIndex = 2;
            this.label31.AutoSize = true;
            this.label31.Location = new Point(0x292, 0x142);
            this.label31.Name = "label31";
            this.label31.Size = new Size(0x3f, 14);
            this.label31.TabIndex = 1;
            this.label31.Text = "病原菌：";
            this.m_txtBACTERIA_VCHR.Location = new Point(0x2cd, 0x13e);
            this.m_txtBACTERIA_VCHR.Name = "m_txtBACTERIA_VCHR";
            this.m_txtBACTERIA_VCHR.Size = new Size(0xeb, 0x17);
            this.m_txtBACTERIA_VCHR.TabIndex = 2;
            this.label32.AutoSize = true;
            this.label32.Location = new Point(0x151, 0x160);
            this.label32.Name = "label32";
            this.label32.Size = new Size(0x31, 14);
            this.label32.TabIndex = 1;
            this.label32.Text = "其它：";
            this.m_txtOTHERS_VCHR.Location = new Point(378, 0x15c);
            this.m_txtOTHERS_VCHR.Name = "m_txtOTHERS_VCHR";
            this.m_txtOTHERS_VCHR.Size = new Size(0x23f, 0x17);
            this.m_txtOTHERS_VCHR.TabIndex = 2;
            this.label33.AutoSize = true;
            this.label33.ForeColor = Color.Red;
            this.label33.Location = new Point(0x69, 0x17e);
            this.label33.Name = "label33";
            this.label33.Size = new Size(140, 14);
            this.label33.TabIndex = 1;
            this.label33.Text = "*拟使用抗菌药物名称";
            this.label34.AutoSize = true;
            this.label34.Location = new Point(0x11, 0x18e);
            this.label34.Name = "label34";
            this.label34.Size = new Size(0x142, 14);
            this.label34.TabIndex = 1;
            this.label34.Text = "（请按此格式录入:药品名称；用法；用量；天数）";
            this.m_txtMEDNAME_VCHR.Location = new Point(0x14e, 0x181);
            this.m_txtMEDNAME_VCHR.Name = "m_txtMEDNAME_VCHR";
            this.m_txtMEDNAME_VCHR.Size = new Size(0x26a, 0x17);
            this.m_txtMEDNAME_VCHR.TabIndex = 2;
            this.label35.AutoSize = true;
            this.label35.Location = new Point(0x51, 0x1a6);
            this.label35.Name = "label35";
            this.label35.Size = new Size(0xbd, 14);
            this.label35.TabIndex = 1;
            this.label35.Text = "联合使用抗菌药物名称及理由";
            this.m_txtMEDANDREASON_VCHR.Location = new Point(0x14e, 0x1a2);
            this.m_txtMEDANDREASON_VCHR.Name = "m_txtMEDANDREASON_VCHR";
            this.m_txtMEDANDREASON_VCHR.Size = new Size(0x26a, 0x17);
            this.m_txtMEDANDREASON_VCHR.TabIndex = 2;
            this.label36.AutoSize = true;
            this.label36.Location = new Point(0x4a, 0x1c8);
            this.label36.Name = "label36";
            this.label36.Size = new Size(0xcb, 14);
            this.label36.TabIndex = 1;
            this.label36.Text = "特殊使用级抗菌药物专家组会诊";
            this.label37.AutoSize = true;
            this.label37.ForeColor = SystemColors.ControlText;
            this.label37.Location = new Point(0x14e, 0x1c2);
            this.label37.Name = "label37";
            this.label37.Size = new Size(0x4d, 14);
            this.label37.TabIndex = 1;
            this.label37.Text = "会诊意见：";
            this.m_cbxAGREEUSE_CHR1.AutoSize = true;
            this.m_cbxAGREEUSE_CHR1.Location = new Point(0x19d, 0x1bf);
            this.m_cbxAGREEUSE_CHR1.Name = "m_cbxAGREEUSE_CHR1";
            this.m_cbxAGREEUSE_CHR1.Size = new Size(0x52, 0x12);
            this.m_cbxAGREEUSE_CHR1.TabIndex = 12;
            this.m_cbxAGREEUSE_CHR1.Text = "同意使用";
            this.m_cbxAGREEUSE_CHR1.UseVisualStyleBackColor = true;
            this.m_cbxAGREEUSE_CHR1.CheckedChanged += new EventHandler(this.m_cbxAGREEUSE_CHR1_CheckedChanged);
            this.m_cbxAGREEUSE_CHR2.AutoSize = true;
            this.m_cbxAGREEUSE_CHR2.Location = new Point(500, 0x1be);
            this.m_cbxAGREEUSE_CHR2.Name = "m_cbxAGREEUSE_CHR2";
            this.m_cbxAGREEUSE_CHR2.Size = new Size(0x60, 0x12);
            this.m_cbxAGREEUSE_CHR2.TabIndex = 12;
            this.m_cbxAGREEUSE_CHR2.Text = "不同意使用";
            this.m_cbxAGREEUSE_CHR2.UseVisualStyleBackColor = true;
            this.m_cbxAGREEUSE_CHR2.CheckedChanged += new EventHandler(this.m_cbxAGREEUSE_CHR2_CheckedChanged);
            this.label38.AutoSize = true;
            this.label38.Location = new Point(0x14e, 0x1d7);
            this.label38.Name = "label38";
            this.label38.Size = new Size(0x4d, 14);
            this.label38.TabIndex = 1;
            this.label38.Text = "专家姓名：";
            this.m_txtEXPERTNAME_VCHR.Location = new Point(0x19d, 0x1d3);
            this.m_txtEXPERTNAME_VCHR.Name = "m_txtEXPERTNAME_VCHR";
            this.m_txtEXPERTNAME_VCHR.Size = new Size(0x21b, 0x17);
            this.m_txtEXPERTNAME_VCHR.TabIndex = 2;
            this.label39.AutoSize = true;
            this.label39.Location = new Point(90, 0x1f5);
            this.label39.Name = "label39";
            this.label39.Size = new Size(0x54, 14);
            this.label39.TabIndex = 1;
            this.label39.Text = "填报医生： ";
            this.m_txtDOCTORNAME_VCHR.BackColor = SystemColors.Info;
            this.m_txtDOCTORNAME_VCHR.Location = new Point(0xa4, 0x1f1);
            this.m_txtDOCTORNAME_VCHR.Name = "m_txtDOCTORNAME_VCHR";
            this.m_txtDOCTORNAME_VCHR.ReadOnly = true;
            this.m_txtDOCTORNAME_VCHR.Size = new Size(0x7b, 0x17);
            this.m_txtDOCTORNAME_VCHR.TabIndex = 2;
            this.label40.AutoSize = true;
            this.label40.Location = new Point(0x129, 0x1f5);
            this.label40.Name = "label40";
            this.label40.Size = new Size(0x31, 14);
            this.label40.TabIndex = 1;
            this.label40.Text = "工号：";
            this.m_txtDOCTORNO_CHR.BackColor = SystemColors.Info;
            this.m_txtDOCTORNO_CHR.Location = new Point(0x153, 0x1f1);
            this.m_txtDOCTORNO_CHR.Name = "m_txtDOCTORNO_CHR";
            this.m_txtDOCTORNO_CHR.ReadOnly = true;
            this.m_txtDOCTORNO_CHR.Size = new Size(0x7b, 0x17);
            this.m_txtDOCTORNO_CHR.TabIndex = 2;
            this.label41.AutoSize = true;
            this.label41.Font = new Font("宋体", 9f);
            this.label41.ForeColor = SystemColors.GradientActiveCaption;
            this.label41.Location = new Point(0x19, 0x20d);
            this.label41.Name = "label41";
            this.label41.Size = new Size(0xbf, 12);
            this.label41.TabIndex = 1;
            this.label41.Text = "备注：带有*号的项目为必填项目。";
            this.m_btnSave.Location = new Point(0x28e, 0x1f5);
            this.m_btnSave.Name = "m_btnSave";
            this.m_btnSave.Size = new Size(0x4b, 0x27);
            this.m_btnSave.TabIndex = 13;
            this.m_btnSave.Text = "保存(&S)";
            this.m_btnSave.UseVisualStyleBackColor = true;
            this.m_btnSave.Click += new EventHandler(this.m_btnSave_Click);
            this.m_txtCancel.DialogResult = DialogResult.Cancel;
            this.m_txtCancel.Location = new Point(0x2f4, 0x1f5);
            this.m_txtCancel.Name = "m_txtCancel";
            this.m_txtCancel.Size = new Size(0x4b, 0x27);
            this.m_txtCancel.TabIndex = 13;
            this.m_txtCancel.Text = "关闭(&C)";
            this.m_txtCancel.UseVisualStyleBackColor = true;
            this.m_txtCancel.Click += new EventHandler(this.m_txtCancel_Click);
            base.AcceptButton = this.m_btnSave;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLightLight;
            base.CancelButton = this.m_txtCancel;
            base.ClientSize = new Size(0x3dd, 0x221);
            base.Controls.Add(this.m_txtCancel);
            base.Controls.Add(this.m_btnSave);
            base.Controls.Add(this.m_cbxAGREEUSE_CHR2);
            base.Controls.Add(this.m_cbxALLERGIC_CHR2);
            base.Controls.Add(this.m_cbxUSEMEDTYPE_CHR2);
            base.Controls.Add(this.m_cbxAGREEUSE_CHR1);
            base.Controls.Add(this.m_cbxALLERGIC_CHR1);
            base.Controls.Add(this.m_cbxUSEMEDTYPE_CHR1);
            base.Controls.Add(this.label17);
            base.Controls.Add(this.label16);
            base.Controls.Add(this.label15);
            base.Controls.Add(this.label13);
            base.Controls.Add(this.label14);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.m_txtAGE_VCHR);
            base.Controls.Add(this.m_txtINPATIENTID_CHR);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.m_txtSEX_CHR);
            base.Controls.Add(this.m_txtNEU_VCHR);
            base.Controls.Add(this.m_txtPCT_VCHR);
            base.Controls.Add(this.m_txtCRP_VCHR);
            base.Controls.Add(this.m_txtBACTERIA_VCHR);
            base.Controls.Add(this.m_txtMEDANDREASON_VCHR);
            base.Controls.Add(this.m_txtMEDNAME_VCHR);
            base.Controls.Add(this.m_txtOTHERS_VCHR);
            base.Controls.Add(this.m_txtDOCTORNO_CHR);
            base.Controls.Add(this.m_txtDOCTORNAME_VCHR);
            base.Controls.Add(this.m_txtEXPERTNAME_VCHR);
            base.Controls.Add(this.m_txtSPECIMEN_VCHR);
            base.Controls.Add(this.m_txtWBC_VCHR);
            base.Controls.Add(this.m_txtTEMPERATURE_VCHR);
            base.Controls.Add(this.m_txtCREATEAREANAME_VCHR);
            base.Controls.Add(this.m_txtBEDCODE_CHR);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.m_txtLASTNAME_VCHR);
            base.Controls.Add(this.m_txtDIAGNOSE_VCHR);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label37);
            base.Controls.Add(this.label29);
            base.Controls.Add(this.label20);
            base.Controls.Add(this.label41);
            base.Controls.Add(this.label33);
            base.Controls.Add(this.label36);
            base.Controls.Add(this.label35);
            base.Controls.Add(this.label34);
            base.Controls.Add(this.label19);
            base.Controls.Add(this.label26);
            base.Controls.Add(this.label24);
            base.Controls.Add(this.label22);
            base.Controls.Add(this.label25);
            base.Controls.Add(this.label28);
            base.Controls.Add(this.label27);
            base.Controls.Add(this.label31);
            base.Controls.Add(this.label32);
            base.Controls.Add(this.label40);
            base.Controls.Add(this.label39);
            base.Controls.Add(this.label38);
            base.Controls.Add(this.label30);
            base.Controls.Add(this.label23);
            base.Controls.Add(this.label21);
            base.Controls.Add(this.label18);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            this.Font = new Font("宋体", 10.5f);
            base.MaximizeBox = false;
            base.Name = "frmSpecialMedRegister";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "特殊使用级抗菌药物使用登记表";
            this.FormClosing += new FormClosingEventHandler(this.frmSpecialMedRegister_FormClosing);
            base.Load += new EventHandler(this.frmSpecialMedRegister_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Hides instead of closing, so the instance and its public fields stay readable by the
        /// caller after cancelling.
        /// </summary>
        private void m_txtCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            this.m_lngSeriesID = 1L;
            base.Hide();
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure shows a prompt, focuses the offending
        /// control and saves nothing. The diagnosis must be non-blank, an allergy-report choice
        /// must be made, and the drug name must be non-blank and differ from the loaded name. The
        /// purpose and opinion choices are optional and become 0 when neither box is checked.
        /// </summary>
        private void m_btnSave_Click(object sender, EventArgs e)
        {
            if (this.m_txtDIAGNOSE_VCHR.Text.Trim().Length == 0)
            {
                MessageBox.Show("请填写感染性疾病诊断", "提示...");
                this.m_txtDIAGNOSE_VCHR.Focus();
            }
            else if (!this.m_cbxALLERGIC_CHR1.Checked && !this.m_cbxALLERGIC_CHR2.Checked)
            {
                MessageBox.Show("请选择是否有药敏报告", "提示...");
                this.m_cbxALLERGIC_CHR1.Focus();
            }
            else if (this.m_txtMEDNAME_VCHR.Text.Trim().Length == 0)
            {
                MessageBox.Show("请填写拟使用抗菌药物名称", "提示...");
                this.m_txtMEDNAME_VCHR.Focus();
            }
            else if (this.m_txtMEDNAME_VCHR.Text.Trim() == this.strMedName)
            {
                // Example: a record loaded with name "A" and submitted unchanged is rejected here,
                // while "A;iv;1g;7" passes. The comparison trims only the entered text, not the
                // stored name.
                MessageBox.Show("请请注明使用该抗菌药物的用法用量天数", "提示...");
                this.m_txtMEDNAME_VCHR.Focus();
            }
            else
            {
                long num = 0L;
                if (this.SMRvo == null)
                {
                    this.SMRvo = new clsSpecialMedRegister_VO();
                }
                // Relies on Load having set this Tag, and likewise the patient-ID and doctor-ID
                // Tags below.
                this.SMRvo.m_strCREATEAREAID_CHR = this.m_txtCREATEAREANAME_VCHR.Tag.ToString();
                this.SMRvo.m_strCREATEAREANAME_VCHR = this.m_txtCREATEAREANAME_VCHR.Text;
                this.SMRvo.m_strLASTNAME_VCHR = this.m_txtLASTNAME_VCHR.Text;
                this.SMRvo.m_strINPATIENTID_CHR = this.m_txtINPATIENTID_CHR.Text;
                this.SMRvo.m_strPATIENTID_CHR = this.m_txtINPATIENTID_CHR.Tag.ToString();
                this.SMRvo.m_strBEDCODE_CHR = this.m_txtBEDCODE_CHR.Text;
                this.SMRvo.m_strSEX_CHR = this.m_txtSEX_CHR.Text;
                this.SMRvo.m_strAGE_VCHR = this.m_txtAGE_VCHR.Text;
                // The diagnosis and drug name are stored as typed, while the fields from
                // temperature onward are stored trimmed.
                this.SMRvo.m_strDIAGNOSE_VCHR = this.m_txtDIAGNOSE_VCHR.Text;
                this.SMRvo.m_strMEDNAME_VCHR = this.m_txtMEDNAME_VCHR.Text;
                this.SMRvo.m_strDOCTORID_VCHR = this.m_txtDOCTORNAME_VCHR.Tag.ToString();
                this.SMRvo.m_strDOCTORNAME_VCHR = this.m_txtDOCTORNAME_VCHR.Text;
                this.SMRvo.m_strDOCTORNO_CHR = this.m_txtDOCTORNO_CHR.Text;
                // The first box wins if both are somehow checked. With neither checked the code is
                // 0, so the stored codes are 0, 1 or 2.
                if (this.m_cbxUSEMEDTYPE_CHR1.Checked)
                {
                    this.SMRvo.m_intUSEMEDTYPE_CHR = 1;
                }
                else if (this.m_cbxUSEMEDTYPE_CHR2.Checked)
                {
                    this.SMRvo.m_intUSEMEDTYPE_CHR = 2;
                }
                else
                {
                    this.SMRvo.m_intUSEMEDTYPE_CHR = 0;
                }
                this.SMRvo.m_strTEMPERATURE_VCHR = this.m_txtTEMPERATURE_VCHR.Text.Trim();
                this.SMRvo.m_strWBC_VCHR = this.m_txtWBC_VCHR.Text.Trim();
                this.SMRvo.m_strNEU_VCHR = this.m_txtNEU_VCHR.Text.Trim();
                this.SMRvo.m_strPCT_VCHR = this.m_txtPCT_VCHR.Text.Trim();
                this.SMRvo.m_strCRP_VCHR = this.m_txtCRP_VCHR.Text.Trim();
                // Stored as 1 or 0 only. Validation above guarantees that one of the two boxes is
                // checked.
                this.SMRvo.m_intALLERGIC_CHR = this.m_cbxALLERGIC_CHR1.Checked ? 1 : 0;
                this.SMRvo.m_strSPECIMEN_VCHR = this.m_txtSPECIMEN_VCHR.Text.Trim();
                this.SMRvo.m_strBACTERIA_VCHR = this.m_txtBACTERIA_VCHR.Text.Trim();
                this.SMRvo.m_strOTHERS_VCHR = this.m_txtOTHERS_VCHR.Text.Trim();
                this.SMRvo.m_strMEDANDREASON_VCHR = this.m_txtMEDANDREASON_VCHR.Text.Trim();
                if (this.m_cbxAGREEUSE_CHR1.Checked)
                {
                    this.SMRvo.m_intAGREEUSE_CHR = 1;
                }
                else if (this.m_cbxAGREEUSE_CHR2.Checked)
                {
                    this.SMRvo.m_intAGREEUSE_CHR = 2;
                }
                else
                {
                    this.SMRvo.m_intAGREEUSE_CHR = 0;
                }
                this.SMRvo.m_strEXPERTNAME_VCHR = this.m_txtEXPERTNAME_VCHR.Text.Trim();
                clsDcl_InputOrder order = new clsDcl_InputOrder();
                // Only a positive result counts as success. On zero or a negative value the form
                // stays open with the entries intact and shows no message here.
                num = order.m_lngDclAddSpecialMedRegister(this.SMRvo, out this.m_lngSeriesID);
                order.Dispose();
                order = null;
                if (num > 0L)
                {
                    base.DialogResult = DialogResult.OK;
                    base.Hide();
                }
            }
        }

        /// <summary>
        /// Each pair handler clears the partner only when its own box becomes checked. The
        /// partner's handler then sees an unchecked box and does nothing, so there is no loop.
        /// Unchecking a box never checks its partner, which lets a pair end with neither box
        /// checked.
        /// </summary>
        private void m_cbxALLERGIC_CHR1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_cbxALLERGIC_CHR1.Checked)
            {
                this.m_cbxALLERGIC_CHR2.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of the handler above, for the second allergy-report box.
        /// </summary>
        private void m_cbxALLERGIC_CHR2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_cbxALLERGIC_CHR2.Checked)
            {
                this.m_cbxALLERGIC_CHR1.Checked = false;
            }
        }

        /// <summary>
        /// Same either-or rule for the expert-opinion pair, which Save encodes as 1, 2 or 0.
        /// </summary>
        private void m_cbxAGREEUSE_CHR1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_cbxAGREEUSE_CHR1.Checked)
            {
                this.m_cbxAGREEUSE_CHR2.Checked = false;
            }
        }

        private void m_cbxAGREEUSE_CHR2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_cbxAGREEUSE_CHR2.Checked)
            {
                this.m_cbxAGREEUSE_CHR1.Checked = false;
            }
        }

        /// <summary>
        /// Same either-or rule for the purpose-of-use pair, which Save encodes as 1, 2 or 0.
        /// </summary>
        private void m_cbxUSEMEDTYPE_CHR1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_cbxUSEMEDTYPE_CHR1.Checked)
            {
                this.m_cbxUSEMEDTYPE_CHR2.Checked = false;
            }
        }

        private void m_cbxUSEMEDTYPE_CHR2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_cbxUSEMEDTYPE_CHR2.Checked)
            {
                this.m_cbxUSEMEDTYPE_CHR1.Checked = false;
            }
        }
    }
}

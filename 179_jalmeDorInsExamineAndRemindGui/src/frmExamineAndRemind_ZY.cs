/*
 * Sends an inpatient stay to the medical-insurance interface as transaction "3165" and shows any
 * rule violations it reports. On Load the form copies values from m_PatInfo into its fields and
 * builds ybInterface from the patient's pay type. Pressing Enter in the diagnosis box opens an ICD
 * picker that puts the names into the box's Text and the codes into its Tag. The button handler
 * builds the request from those fields and m_PatInfo, calls the interface, and saves the submitted
 * data through objCom on success. m_PatInfo must be set before the form loads, because ybInterface
 * is only created in Load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
using jalmeDor.Ipd.ValueObject;
using Newtonsoft.Json;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    public class frmExamineAndRemind_ZY : frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// Filled by the button handler; only its certificate type, sex and birth date are read
        /// back into the request.
        /// </summary>
        public UserSettlementData UserData;

        /// <summary>
        /// 当前所选择患者信息
        /// </summary>
        public clsBIHPatientInfo m_PatInfo = null;
        /// <summary>
        /// 医保样例： 省直医保/外地医保/异地医保(南京)
        /// </summary>
        private YBProjectApiProvider ybInterface;
        /// <summary>
        /// Used to look up the doctor's card number and to save the submitted stay.
        /// </summary>
        clsDcl_Common objCom = new clsDcl_Common();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        internal UCTextBoxEx lblName;
        private System.Windows.Forms.Label label1;
        private UCPanelEx panel2;
        internal UCTextBoxEx lblIndiId;
        private System.Windows.Forms.Label label9;
        internal UCComboBoxEx cmbCertType;
        internal UCTextBoxEx txtIDCardNo;
        internal UCTextBoxEx textLSH;
        private System.Windows.Forms.Label label4;
        private UCYBDictItemSelect insutype;
        internal UCButtonEx btnMZ;
        private UCPanelEx panel3;
        internal UCButtonEx btnCancel;
        private System.Windows.Forms.CheckBox checkYD;
        private UCYBDictItemSelect MED_TYPE;
        internal UCTextBoxEx txtRYCYZD;
        internal System.Windows.Forms.Label label19;

        /// <summary>
        /// Constructor
        /// </summary>
        public frmExamineAndRemind_ZY()
        {
            InitializeComponent();
            UserData = new UserSettlementData();
            m_PatInfo = new clsBIHPatientInfo();
        }

        private void btnMZ_Click(object sender, EventArgs e)
        {
            // Index 0 is the first combo item, 身份证, sent as "02"; any other selection is sent as
            // "03".
            if (cmbCertType.SelectedIndex == 0)
                UserData.mdtrt_cert_type = "02";
            else
                UserData.mdtrt_cert_type = "03";
            UserData.mdtrt_cert_no = txtIDCardNo.Text;
            UserData.psn_name = lblName.Text;
            UserData.med_type = "1";
            if (checkYD.Checked) ybInterface.IsYD = true;
            RequestApi3165_Vo vo = new RequestApi3165_Vo();
            string mdtrt_sn = string.Empty;
            // Load fills this read-only box with the register ID. When it is empty, the fallback
            // is a 14-digit timestamp followed by a number from 100 to 9998, because Random.Next
            // excludes its upper bound.
            if (!string.IsNullOrEmpty(textLSH.Text))
                mdtrt_sn = textLSH.Text;
            else
                mdtrt_sn = DateTime.Now.ToString("yyyyMMddHHmmss") + (new Random()).Next(100, 9999).ToString();
            // Any value other than 男 or 女, including null, becomes "0".
            if (m_PatInfo.m_strSex == "男")
                UserData.sex = "1";
            else if (m_PatInfo.m_strSex == "女")
                UserData.sex = "2";
            else
                UserData.sex = "0";
            UserData.birthDate = m_PatInfo.m_dtBorn.ToString("yyyyMMdd");

            string strDoctorCard = string.Empty;
            objCom.m_lngGetDoctorIDCard(m_PatInfo.m_strDOCTORID_CHR, out strDoctorCard);
            // Falls back to the doctor ID when the lookup gives no card number; the result is sent
            // as both hi_dr_codg and dr_certno.
            if (string.IsNullOrEmpty(strDoctorCard))
                strDoctorCard = m_PatInfo.m_strDOCTORID_CHR;
            // For the ShengFenvelioYiBao class, psn_no is sent empty. med_type comes from the
            // MED_TYPE picker, not from UserData.med_type.
            vo.content = new RequestApi3165_Data_Vo()
            {
                mdtrt_cert_type = UserData.mdtrt_cert_type,
                mdtrt_cert_no = txtIDCardNo.Text,
                mdtrt_code = "1",
                mdtrt_sn = mdtrt_sn,
                med_type = MED_TYPE.SelectItemCode,
                psn_no = App.BuildYBClassEnum(m_PatInfo.m_strPayTypeID) == YBClassEnum.ShengFenvelioYiBao ? "" : lblIndiId.Text,
                patn_name = lblName.Text,
                gend = UserData.sex,
                brdy = UserData.birthDate,
                insutype = insutype.SelectItemCode,
                mdtrtsn = m_PatInfo.m_strInHjalririaNo,
                adm_way = "9",
                adm_date = m_PatInfo.m_dtInHjalriria.ToString("yyyy-MM-dd HH:mm:ss"),
                adm_dept_codg = m_PatInfo.m_strDeptID,
                adm_dept_name = m_PatInfo.m_strDeptName,
                hosp_dept_codg = m_PatInfo.m_strDeptID,
                hosp_dept_name = m_PatInfo.m_strDeptName,
                hi_dr_codg = strDoctorCard,
                hosp_dr_codg = m_PatInfo.m_strDOCTORNO_CHR,
                dr_certno = strDoctorCard,
                dr_name = m_PatInfo.m_strDOCTOR_VCHR,
                wardarea_name = m_PatInfo.m_strAreaName, //病区
                bedno = m_PatInfo.m_strBedName,
                chfcomp = "",
                prg_stas = "",
                prg_prd = "",
                nurs_stas = ""
            };
            vo.content.diag_info = new List<RequestApi3165_diag_info>();
            // Tag is only set by the picker, so typed text alone leaves it null and stops here
            // before any call is made.
            if (txtRYCYZD.Tag == null)
            {
                UtilHelper.ShowWarn("请先选择入院诊断", "医保智能监管系统提示");
                return;
            }
            string[] diag_name = txtRYCYZD.Text.Split(',');
            // Codes in Tag and names in Text are parallel comma-joined lists built together by the
            // picker handler, so code i belongs to name i. The loop stops at the shorter of the two lists.
            string[] diag_codezd = txtRYCYZD.Tag.ToString().Split(',');
            for (int i = 0; i < diag_name.Length && i < diag_codezd.Length; i++)
            {
                RequestApi3165_diag_info info = new RequestApi3165_diag_info();
                // The first picked diagnosis is flagged as the main one and the rest as secondary.
                if (i == 0)
                    info.maindiag_flag = "1";
                else
                    info.maindiag_flag = "0";
                info.ipt_dise_type_code = "31";
                info.diag_code = diag_codezd[i];
                info.diag_name = diag_name[i];
                vo.content.diag_info.Add(info);
            }
            
            ResponseYBApiData<ResponseApi_Vo> ret = ybInterface.Excute<RequestApi3165_Vo, ResponseApi_Vo>(vo);
            // On a nonzero infcode the handler warns and returns without saving anything.
            if (ret.infcode != 0)
            {
                UtilHelper.ShowWarn(vo.info + "住院提醒接口调用出错：" + ret.err_msg, "医保智能监管系统提示");
                return;
            }
            // The save happens before the result is checked, so a successful call is stored
            // whether or not violations come back.
            objCom.m_lngSaveZYData(vo.content, m_PatInfo.m_strRegisterID, txtRYCYZD.Text, txtRYCYZD.Tag.ToString());
            // With no results, setting DialogResult closes a modal dialog with OK. Otherwise
            // ResultShow is opened, and this form stays open with its DialogResult unchanged.
            if (ret.output.result == null || ret.output.result.Count == 0)
            {
                UtilHelper.ShowOk("住院提醒无违规信息", "医保智能监管系统提示");
                this.DialogResult = DialogResult.OK;
                return;
            }
            ResultShow frmResult = new ResultShow(m_PatInfo.m_strPayTypeID);
            frmResult.mReturnData = ret.output;
            frmResult.ShowDialog();
        }

        private void frmExamineAndRemind_MZ_Load(object sender, EventArgs e)
        {
            if (m_PatInfo != null)
            {
                // The 【省直】 prefix is added to the title only for the ShengFenvelioYiBao class.
                YBClassEnum enumType = App.BuildYBClassEnum(m_PatInfo.m_strPayTypeID);
                if (enumType == YBClassEnum.ShengFenvelioYiBao)
                {
                    this.Text = "【省直】" + this.Text;
                }
                ybInterface = YBProjectApiProvider.Build(App.BuildYBClassEnum(m_PatInfo.m_strPayTypeID), "3165");
                // Selecting index 0 makes the certificate type default to "02" unless the user
                // changes it.
                cmbCertType.SelectedIndex = 0;
                txtIDCardNo.Text = m_PatInfo.m_strIDCard;
                lblName.Text = m_PatInfo.m_strPatientName;
                textLSH.Text = m_PatInfo.m_strRegisterID;
                // The personal-number box starts with the ID card number. It stays editable, and
                // its text becomes psn_no for every class except ShengFenvelioYiBao.
                lblIndiId.Text = m_PatInfo.m_strIDCard;
            }
        }

        private void txtRYCYZD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                jalmeDor.Base.ValueObject.clsICDCollection_VO[] MyArr = null;
                jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm mForm = new jalmeDor.Pub.DictionaryTool.Gui.clsShowICD10QueryForm();
                mForm.IsUseInMZ = true;
                Panel mPanel = new Panel();
                // The picker returns the chosen entries through MyArr.
                mForm.ShowAndReturnCodeAndName(this.txtRYCYZD, mPanel, this.LoginInfo.m_strEmpNo, out MyArr);
                
                // If nothing is picked, the earlier Tag and Text are kept. Otherwise both are
                // rebuilt in the same order. For example, picks (c1, n1) and (c2, n2) give the Tag
                // "c1,c2" and the Text "n1,n2".
                if (MyArr != null && MyArr.Length > 0)
                {
                    this.txtRYCYZD.Tag = null; this.txtRYCYZD.Text = string.Empty;
                    for (int i = 0; i < MyArr.Length; i++)
                    {
                        if (i == 0)
                        {
                            this.txtRYCYZD.Tag = MyArr[i].m_strICDCODE_VCHR;
                            this.txtRYCYZD.Text = MyArr[i].m_strICDNAME_VCHR;

                        }
                        else
                        {
                            this.txtRYCYZD.Tag = this.txtRYCYZD.Tag + "," + MyArr[i].m_strICDCODE_VCHR;
                            this.txtRYCYZD.Text = this.txtRYCYZD.Text + "," + MyArr[i].m_strICDNAME_VCHR;
                        }

                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one was created; base.Dispose releases the form
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events: btnMZ Click, txtRYCYZD KeyDown and the form's
        /// Load. btnCancel has no handler; its DialogResult of Cancel closes the form when it is
        /// shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new UCPanelEx();
            this.btnCancel = new UCButtonEx();
            this.btnMZ = new UCButtonEx();
            this.panel2 = new UCPanelEx();
            this.txtRYCYZD = new UCTextBoxEx();
            this.label19 = new System.Windows.Forms.Label();
            this.MED_TYPE = new UCYBDictItemSelect();
            this.checkYD = new System.Windows.Forms.CheckBox();
            this.insutype = new UCYBDictItemSelect();
            this.textLSH = new UCTextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbCertType = new UCComboBoxEx();
            this.txtIDCardNo = new UCTextBoxEx();
            this.lblIndiId = new UCTextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.lblName = new UCTextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 33);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(548, 224);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel3.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel3.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnMZ);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 176);
            this.panel3.Margin = new System.Windows.Forms.Padding(2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(548, 48);
            this.panel3.TabIndex = 221;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCancel.ButtonStyle = UCButtonEx.ButtonStyleMenu.Default;
            this.btnCancel.ConerRadius = 5;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnCancel.ImageNameDefalut = "";
            this.btnCancel.ImageNameMouseMove = "";
            this.btnCancel.IsRadius = true;
            this.btnCancel.IsShowRect = true;
            this.btnCancel.Location = new System.Drawing.Point(303, 9);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(80, 32);
            this.btnCancel.TabIndex = 221;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnMZ
            // 
            this.btnMZ.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnMZ.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnMZ.ButtonStyle = UCButtonEx.ButtonStyleMenu.Primary;
            this.btnMZ.ConerRadius = 5;
            this.btnMZ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnMZ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnMZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMZ.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMZ.ForeColor = System.Drawing.Color.White;
            this.btnMZ.ImageNameDefalut = "";
            this.btnMZ.ImageNameMouseMove = "";
            this.btnMZ.IsRadius = true;
            this.btnMZ.IsShowRect = true;
            this.btnMZ.Location = new System.Drawing.Point(193, 9);
            this.btnMZ.Margin = new System.Windows.Forms.Padding(2);
            this.btnMZ.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnMZ.Name = "btnMZ";
            this.btnMZ.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.btnMZ.RectWidth = 1;
            this.btnMZ.Size = new System.Drawing.Size(80, 32);
            this.btnMZ.TabIndex = 220;
            this.btnMZ.Text = "住院提醒";
            this.btnMZ.UseVisualStyleBackColor = false;
            this.btnMZ.Click += new System.EventHandler(this.btnMZ_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel2.Controls.Add(this.txtRYCYZD);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.MED_TYPE);
            this.panel2.Controls.Add(this.checkYD);
            this.panel2.Controls.Add(this.insutype);
            this.panel2.Controls.Add(this.textLSH);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.cmbCertType);
            this.panel2.Controls.Add(this.txtIDCardNo);
            this.panel2.Controls.Add(this.lblIndiId);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.lblName);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(548, 224);
            this.panel2.TabIndex = 16;
            // 
            // txtRYCYZD
            // 
            this.txtRYCYZD.BackColor = System.Drawing.Color.White;
            this.txtRYCYZD.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtRYCYZD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRYCYZD.BorderWidth = 1;
            this.txtRYCYZD.EmptyTextTip = null;
            this.txtRYCYZD.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRYCYZD.Location = new System.Drawing.Point(86, 132);
            this.txtRYCYZD.Margin = new System.Windows.Forms.Padding(2);
            this.txtRYCYZD.MaxLength = 100;
            this.txtRYCYZD.Name = "txtRYCYZD";
            this.txtRYCYZD.Size = new System.Drawing.Size(450, 23);
            this.txtRYCYZD.TabIndex = 218;
            this.txtRYCYZD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRYCYZD_KeyDown);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label19.Location = new System.Drawing.Point(5, 135);
            this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 17);
            this.label19.TabIndex = 217;
            this.label19.Text = "入院诊断：";
            // 
            // MED_TYPE
            // 
            this.MED_TYPE.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.MED_TYPE.LeftTitle = "医疗类别：";
            this.MED_TYPE.LeftTitleWidth = 70;
            this.MED_TYPE.Location = new System.Drawing.Point(15, 88);
            this.MED_TYPE.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MED_TYPE.Name = "MED_TYPE";
            this.MED_TYPE.SelectItemCode = "";
            this.MED_TYPE.Size = new System.Drawing.Size(230, 29);
            this.MED_TYPE.TabIndex = 216;
            this.MED_TYPE.YBDictType = "MED_TYPE";
            // 
            // checkYD
            // 
            this.checkYD.AutoSize = true;
            this.checkYD.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.checkYD.Location = new System.Drawing.Point(466, 12);
            this.checkYD.Margin = new System.Windows.Forms.Padding(2);
            this.checkYD.Name = "checkYD";
            this.checkYD.Size = new System.Drawing.Size(75, 21);
            this.checkYD.TabIndex = 215;
            this.checkYD.Text = "异地医保";
            this.checkYD.UseVisualStyleBackColor = true;
            // 
            // insutype
            // 
            this.insutype.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.insutype.LeftTitle = "险种类型：";
            this.insutype.LeftTitleWidth = 70;
            this.insutype.Location = new System.Drawing.Point(245, 88);
            this.insutype.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.insutype.Name = "insutype";
            this.insutype.SelectItemCode = "";
            this.insutype.Size = new System.Drawing.Size(292, 29);
            this.insutype.TabIndex = 214;
            this.insutype.YBDictType = "insutype";
            // 
            // textLSH
            // 
            this.textLSH.BackColor = System.Drawing.Color.White;
            this.textLSH.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.textLSH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textLSH.BorderWidth = 1;
            this.textLSH.EmptyTextTip = null;
            this.textLSH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textLSH.Location = new System.Drawing.Point(86, 50);
            this.textLSH.Margin = new System.Windows.Forms.Padding(2);
            this.textLSH.Name = "textLSH";
            this.textLSH.ReadOnly = true;
            this.textLSH.Size = new System.Drawing.Size(156, 23);
            this.textLSH.TabIndex = 212;
            this.textLSH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label4.Location = new System.Drawing.Point(4, 53);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 17);
            this.label4.TabIndex = 211;
            this.label4.Text = "就医流水号：";
            // 
            // cmbCertType
            // 
            this.cmbCertType.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cmbCertType.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cmbCertType.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cmbCertType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCertType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbCertType.FormattingEnabled = true;
            this.cmbCertType.Items.AddRange(new object[] {
            "身份证",
            "社保保障卡"});
            this.cmbCertType.Location = new System.Drawing.Point(7, 11);
            this.cmbCertType.Margin = new System.Windows.Forms.Padding(2);
            this.cmbCertType.Name = "cmbCertType";
            this.cmbCertType.Size = new System.Drawing.Size(74, 24);
            this.cmbCertType.TabIndex = 210;
            // 
            // txtIDCardNo
            // 
            this.txtIDCardNo.BackColor = System.Drawing.Color.White;
            this.txtIDCardNo.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtIDCardNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIDCardNo.BorderWidth = 1;
            this.txtIDCardNo.EmptyTextTip = null;
            this.txtIDCardNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtIDCardNo.Location = new System.Drawing.Point(86, 12);
            this.txtIDCardNo.Margin = new System.Windows.Forms.Padding(2);
            this.txtIDCardNo.Name = "txtIDCardNo";
            this.txtIDCardNo.ReadOnly = true;
            this.txtIDCardNo.Size = new System.Drawing.Size(156, 23);
            this.txtIDCardNo.TabIndex = 209;
            // 
            // lblIndiId
            // 
            this.lblIndiId.BackColor = System.Drawing.Color.White;
            this.lblIndiId.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.lblIndiId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIndiId.BorderWidth = 1;
            this.lblIndiId.EmptyTextTip = null;
            this.lblIndiId.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblIndiId.Location = new System.Drawing.Point(317, 50);
            this.lblIndiId.Margin = new System.Windows.Forms.Padding(2);
            this.lblIndiId.Name = "lblIndiId";
            this.lblIndiId.Size = new System.Drawing.Size(219, 23);
            this.lblIndiId.TabIndex = 43;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label9.Location = new System.Drawing.Point(246, 53);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 17);
            this.label9.TabIndex = 42;
            this.label9.Text = "个人编号：";
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.White;
            this.lblName.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName.BorderWidth = 1;
            this.lblName.EmptyTextTip = null;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lblName.Location = new System.Drawing.Point(317, 13);
            this.lblName.Margin = new System.Windows.Forms.Padding(2);
            this.lblName.Name = "lblName";
            this.lblName.ReadOnly = true;
            this.lblName.Size = new System.Drawing.Size(143, 23);
            this.lblName.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label1.Location = new System.Drawing.Point(270, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 14;
            this.label1.Text = "姓名：";
            // 
            // frmExamineAndRemind_ZY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 258);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1440, 824);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(24, 40);
            this.Name = "frmExamineAndRemind_ZY";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "住院交易提醒";
            this.Load += new System.EventHandler(this.frmExamineAndRemind_MZ_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ehr.Control;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 儿童健康检查: the control's core that no file held (constructor, controller, current child, the views of the
    /// birth/lab/weak-child records, list sources, the layout part InitializeComponentPart5 and IWorkItem members),
    /// written from its controller clsCtl_ChildHealthChecked and the other parts of the control.
    /// </summary>
    public partial class ctlChildHealthChecked
    {
        private System.ComponentModel.IContainer components = null;
        private clsCtl_ChildHealthChecked m_objController;
        /// <summary>
        /// 当前居民档案(血型, 打印用)
        /// </summary>
        internal clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// 健康检查记录中有异常值(血红蛋白偏低或碱性磷酸酶偏高)
        /// </summary>
        internal bool blnShowInfo = false;
        /// <summary>
        /// 实验室检查、体弱儿、入托检查三页是否已加载(按标签页序号减一)
        /// </summary>
        private bool[] m_blnIsInitTabPage = new bool[] { false, false, false };
        private bool m_blnHasInitPrintTool = false;
        /// <summary>
        /// 打印用数据窗口(不显示)
        /// </summary>
        private Sybase.DataWindow.DataWindowControl m_dwcView = new Sybase.DataWindow.DataWindowControl();

        public ctlChildHealthChecked()
        {
            InitializeComponent();
            m_objController = new clsCtl_ChildHealthChecked(this);
            label95.ForeColor = Color.Red;
            label95.AutoSize = true;
        }

        /// <summary>
        /// 当前儿童: 设置后显示其基本信息、出生情况和健康检查记录, 其余标签页在切换到时重新加载
        /// </summary>
        public clsInhabitantBaseInfo_VO M_objInhabitantBase
        {
            get { return m_objController.m_objInhabitantBase; }
            set
            {
                m_objController.m_objInhabitantBase = value;
                for (int i = 0; i < m_blnIsInitTabPage.Length; i++)
                    m_blnIsInitTabPage[i] = false;
                if (m_objCurrentInhabitantVO != null && value != null && m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR != value.m_strInhabitantID)
                    m_objCurrentInhabitantVO = null;
                m_mthSetInhabitantView(value);
                m_mthClearChildBaseView();
                blnShowInfo = false;
                m_dgvHealthRecord.DataSource = null;
                m_dgvLabRecord.DataSource = null;
                m_dgvVal.DataSource = null;
                m_mthClearLabCheckView();
                m_mthClearValetuView();
                m_mthClearKinderChecked();
                if (value == null)
                    return;
                base.m_strCurrentInhabitantID = value.m_strInhabitantID;
                m_objController.m_mthGetChildHealthBase();
                m_objController.m_mthGetChildHealtRecords();
                m_mthShowInfo();
                tabControl1_TabIndexChanged(null, null);
            }
        }

        #region 布局
        /// <summary>
        /// 居民基本信息(panel5)、出生情况(panel6)两个面板及控件本身的布局
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.Windows.Forms.Control[] ctlBaseArr = new System.Windows.Forms.Control[] { linkLabel1, m_txtInhabitantID, label5, m_txtFamilyId, label2, m_txtFatherName,
                label3, m_txtMotherName, label6, m_txtChieldName, label8, m_dtpBirthDay, label7, m_txtChieldSex, label35, m_txtNation,
                label23, m_txtPhoneNum, label4, m_txtLinkAddress, label94, m_txtBloodType, label95 };
            System.Windows.Forms.Control[] ctlBirthArr = new System.Windows.Forms.Control[] { label24, m_txtPregnant, label25, m_txtGiveBirthnum, label43,
                label26, m_txtWeight, label111, m_txtStature, label30, label36, m_txtListBrith, label29, m_txtFetusAge, label28, m_txtListChoke,
                label33, m_txtListOutHjalririat, label32, m_chkIsHypothyroid, m_chkIsAcetonedisease, m_chkIsMedanaemia, m_chkIsG6PDabseence, label31, panel1 };
            label94.Text = "血型";
            label94.AutoSize = true;
            label94.Location = new Point(20, 116);
            m_txtBloodType.Location = new Point(91, 112);
            m_txtBloodType.Size = new Size(143, 26);
            m_txtBloodType.ReadOnly = true;
            label95.Location = new Point(271, 116);
            this.panel5.Dock = DockStyle.Top;
            this.panel5.Height = 146;
            this.panel5.Name = "panel5";
            this.panel5.Controls.AddRange(ctlBaseArr);
            this.panel6.Dock = DockStyle.Top;
            this.panel6.Height = 124;
            this.panel6.Name = "panel6";
            this.panel6.BorderStyle = BorderStyle.FixedSingle;
            this.panel6.Controls.AddRange(ctlBirthArr);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ctlChildHealthChecked";
            this.AccessibleDescription = "儿童健康检查";
            this.Size = new Size(986, 780);
            this.Enter += new EventHandler(ctlChildHealthChecked_Enter);
            this.tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_TabIndexChanged);
            // The end of InitializeComponent: what it began and suspended is ended.
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvHealthRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvLabRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvVal)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.m_ctmsChildHealthRecords.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.m_chkKinCry.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 居民信息
        /// <summary>
        /// 居民基本信息显示
        /// </summary>
        internal void m_mthSetInhabitantView(clsInhabitantBaseInfo_VO p_objRecord)
        {
            if (p_objRecord == null)
            {
                m_txtInhabitantID.Text = m_txtFamilyId.Text = m_txtFatherName.Text = m_txtMotherName.Text = m_txtChieldName.Text = "";
                m_txtChieldSex.Text = m_txtNation.Text = m_txtPhoneNum.Text = m_txtLinkAddress.Text = m_txtBloodType.Text = m_dtpBirthDay.Text = "";
                return;
            }
            m_txtInhabitantID.Text = p_objRecord.m_strInhabitantID;
            m_txtFamilyId.Text = p_objRecord.m_strFamilyCode;
            m_txtFatherName.Text = p_objRecord.m_strFatherName;
            m_txtMotherName.Text = p_objRecord.m_strMotherName;
            m_txtChieldName.Text = p_objRecord.m_strInhabitantName;
            m_txtChieldSex.Text = p_objRecord.m_strSex;
            m_txtNation.Text = p_objRecord.m_strNation;
            m_txtPhoneNum.Text = p_objRecord.m_strPhoneNum;
            m_txtLinkAddress.Text = p_objRecord.m_strFamilyAddress;
            DateTime dtmBirthday;
            m_dtpBirthDay.Text = DateTime.TryParse(p_objRecord.m_strBirthday, out dtmBirthday) ? dtmBirthday.ToString("yyyy年MM月dd日") : "";
            m_txtBloodType.Text = m_objCurrentInhabitantVO == null ? "" : m_objCurrentInhabitantVO.m_strBLOODTYPE_VCHR;
        }

        /// <summary>
        /// 有异常检查值时提示
        /// </summary>
        internal void m_mthShowInfo()
        {
            label95.Text = blnShowInfo ? "该儿童健康检查记录中有异常值(血红蛋白偏低或碱性磷酸酶偏高)" : "";
        }
        #endregion

        #region 出生情况
        private static int m_intParse(string p_strText)
        {
            int intValue;
            int.TryParse(p_strText, out intValue);
            return intValue;
        }

        private static double m_dblParse(string p_strText)
        {
            double dblValue;
            double.TryParse(p_strText, out dblValue);
            return dblValue;
        }

        private static string m_strDate(System.Windows.Forms.Control p_dtp)
        {
            DateTime dtm;
            return jalmeDor.Base.Control.ctlMaskedDateTimePicker.s_blnTryParse(p_dtp.Text, out dtm) ? dtm.ToString("yyyy-MM-dd") : null;
        }

        private static string m_strShowDate(string p_strDate)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strDate, out dtm) ? dtm.ToString("yyyy年MM月dd日") : "";
        }

        private static void m_mthSetListValue(txtListView p_txt, string p_strValue, string p_strText)
        {
            p_txt.Value = p_strValue;
            p_txt.Text = p_strText;
        }

        internal void m_mthClearChildBaseView()
        {
            m_txtPregnant.Text = m_txtGiveBirthnum.Text = m_txtWeight.Text = m_txtStature.Text = m_txtFetusAge.Text = "";
            m_mthSetListValue(m_txtListBrith, null, "");
            m_mthSetListValue(m_txtListChoke, null, "");
            m_mthSetListValue(m_txtListOutHjalririat, null, "");
            m_chkIsHypothyroid.Checked = m_chkIsAcetonedisease.Checked = m_chkIsMedanaemia.Checked = m_chkIsG6PDabseence.Checked = false;
            m_rdbNormal.Checked = m_rdbAuditDoubt.Checked = m_rdbAuditUnnormao.Checked = false;
        }

        internal void m_mthSetChildBaseView(clsChildHealthBase_VO p_objRecord)
        {
            m_mthClearChildBaseView();
            if (p_objRecord == null)
                return;
            m_txtPregnant.Text = p_objRecord.m_intPregnantNum_int.ToString();
            m_txtGiveBirthnum.Text = p_objRecord.m_intGiveBirthnum_int.ToString();
            m_txtWeight.Text = p_objRecord.m_dblAvoirdupois_int.ToString();
            m_txtStature.Text = p_objRecord.m_intStature_int.ToString();
            m_txtFetusAge.Text = p_objRecord.m_strFetusAge_vchr;
            m_mthSetListValue(m_txtListBrith, p_objRecord.m_intSmoothStyle_int.ToString(), m_strGetDictName(66, p_objRecord.m_intSmoothStyle_int.ToString()));
            m_mthSetListValue(m_txtListChoke, p_objRecord.m_intChokeBirth_int.ToString(), m_strGetDictName(67, p_objRecord.m_intChokeBirth_int.ToString()));
            m_mthSetListValue(m_txtListOutHjalririat, p_objRecord.m_strBirthHjalriria_vchr, p_objRecord.m_strBirthHjalriria_vchr);
            m_chkIsHypothyroid.Checked = p_objRecord.m_strIsHypothyroid_chr == "1";
            m_chkIsAcetonedisease.Checked = p_objRecord.m_strIsAcetonedisease_chr == "1";
            m_chkIsMedanaemia.Checked = p_objRecord.m_strIsMedanaemia_chr == "1";
            m_chkIsG6PDabseence.Checked = p_objRecord.m_strIsG6PDabsence_chr == "1";
            m_rdbNormal.Checked = p_objRecord.m_intAuditioncensor_int == 1;
            m_rdbAuditDoubt.Checked = p_objRecord.m_intAuditioncensor_int == 2;
            m_rdbAuditUnnormao.Checked = p_objRecord.m_intAuditioncensor_int == 3;
        }

        internal void m_mthGetChildBaseView(ref clsChildHealthBase_VO p_objRecord)
        {
            if (p_objRecord == null)
                p_objRecord = new clsChildHealthBase_VO();
            p_objRecord.m_intPregnantNum_int = m_intParse(m_txtPregnant.Text.Trim());
            p_objRecord.m_intGiveBirthnum_int = m_intParse(m_txtGiveBirthnum.Text.Trim());
            p_objRecord.m_dblAvoirdupois_int = m_dblParse(m_txtWeight.Text.Trim());
            p_objRecord.m_intStature_int = m_dblParse(m_txtStature.Text.Trim());
            p_objRecord.m_strFetusAge_vchr = m_txtFetusAge.Text.Trim();
            p_objRecord.m_intSmoothStyle_int = m_intParse(m_txtListBrith.Value);
            p_objRecord.m_intChokeBirth_int = m_intParse(m_txtListChoke.Value);
            p_objRecord.m_strBirthHjalriria_vchr = m_txtListOutHjalririat.Text.Trim();
            p_objRecord.m_strIsHypothyroid_chr = m_chkIsHypothyroid.Checked ? "1" : "0";
            p_objRecord.m_strIsAcetonedisease_chr = m_chkIsAcetonedisease.Checked ? "1" : "0";
            p_objRecord.m_strIsMedanaemia_chr = m_chkIsMedanaemia.Checked ? "1" : "0";
            p_objRecord.m_strIsG6PDabsence_chr = m_chkIsG6PDabseence.Checked ? "1" : "0";
            p_objRecord.m_intAuditioncensor_int = m_rdbNormal.Checked ? 1 : (m_rdbAuditDoubt.Checked ? 2 : (m_rdbAuditUnnormao.Checked ? 3 : 0));
        }
        #endregion

        #region 实验室检查
        internal void m_mthClearLabCheckView()
        {
            m_dtpLabCheckDat.Tag = null;
            m_dtpLabCheckDat.Text = "";
            System.Windows.Forms.Control[] ctlArr = new System.Windows.Forms.Control[] { m_cboLabLiver, m_cboLabHBsAg, m_cboLabHBs, m_cboLabHBeAg, m_cboLabHBe, m_cboLabHBc,
                m_cboLabHematin, m_cboLabAlkal, m_cboLabPlumbum, m_cboLabZinc, m_cboLabIron, m_cboLabCopper, m_cboLabAutunite, m_cboLabMang, m_cboLabSel, m_cboLabOther };
            foreach (System.Windows.Forms.Control ctl in ctlArr)
                ctl.Text = "";
        }

        internal void m_mthSetLabCheckView(clsChildHealthLabCheck_VO p_objRecord)
        {
            m_mthClearLabCheckView();
            if (p_objRecord == null)
                return;
            m_dtpLabCheckDat.Tag = p_objRecord;
            m_dtpLabCheckDat.Text = m_strShowDate(p_objRecord.m_strCHECKDATE_DAT);
            m_cboLabLiver.Text = p_objRecord.m_strLIVER_VCHR;
            m_cboLabHBsAg.Text = p_objRecord.m_strHBSAG_VCHR;
            m_cboLabHBs.Text = p_objRecord.m_strHBS_VCHR;
            m_cboLabHBeAg.Text = p_objRecord.m_strHBEAG_VCHR;
            m_cboLabHBe.Text = p_objRecord.m_strHBE_VCHR;
            m_cboLabHBc.Text = p_objRecord.m_strHBC_VCHR;
            m_cboLabHematin.Text = p_objRecord.m_fltHEMATIN_INT.ToString();
            m_cboLabAlkal.Text = p_objRecord.m_dblALKAL_INT.ToString();
            m_cboLabPlumbum.Text = p_objRecord.m_dblPLUMBUM_INT.ToString();
            m_cboLabZinc.Text = p_objRecord.m_dblZINC_INT.ToString();
            m_cboLabIron.Text = p_objRecord.m_dblIRON_INT.ToString();
            m_cboLabCopper.Text = p_objRecord.m_dblCOPPER_INT.ToString();
            m_cboLabAutunite.Text = p_objRecord.m_dblAUTUNITE_INT.ToString();
            m_cboLabMang.Text = p_objRecord.m_dblMANG_INT.ToString();
            m_cboLabSel.Text = p_objRecord.m_dblSEL_INT.ToString();
            m_cboLabOther.Text = p_objRecord.m_strOTHER_VCHR;
        }

        internal void m_mthGetLabCheckView(ref clsChildHealthLabCheck_VO p_objRecord)
        {
            if (p_objRecord == null)
                p_objRecord = new clsChildHealthLabCheck_VO();
            float fltValue;
            p_objRecord.m_strCHECKDATE_DAT = m_strDate(m_dtpLabCheckDat);
            p_objRecord.m_strLIVER_VCHR = m_cboLabLiver.Text.Trim();
            p_objRecord.m_strHBSAG_VCHR = m_cboLabHBsAg.Text.Trim();
            p_objRecord.m_strHBS_VCHR = m_cboLabHBs.Text.Trim();
            p_objRecord.m_strHBEAG_VCHR = m_cboLabHBeAg.Text.Trim();
            p_objRecord.m_strHBE_VCHR = m_cboLabHBe.Text.Trim();
            p_objRecord.m_strHBC_VCHR = m_cboLabHBc.Text.Trim();
            float.TryParse(m_cboLabHematin.Text.Trim(), out fltValue);
            p_objRecord.m_fltHEMATIN_INT = fltValue;
            p_objRecord.m_dblALKAL_INT = m_dblParse(m_cboLabAlkal.Text.Trim());
            p_objRecord.m_dblPLUMBUM_INT = m_dblParse(m_cboLabPlumbum.Text.Trim());
            p_objRecord.m_dblZINC_INT = m_dblParse(m_cboLabZinc.Text.Trim());
            p_objRecord.m_dblIRON_INT = m_dblParse(m_cboLabIron.Text.Trim());
            p_objRecord.m_dblCOPPER_INT = m_dblParse(m_cboLabCopper.Text.Trim());
            p_objRecord.m_dblAUTUNITE_INT = m_dblParse(m_cboLabAutunite.Text.Trim());
            p_objRecord.m_dblMANG_INT = m_dblParse(m_cboLabMang.Text.Trim());
            p_objRecord.m_dblSEL_INT = m_dblParse(m_cboLabSel.Text.Trim());
            p_objRecord.m_strOTHER_VCHR = m_cboLabOther.Text.Trim();
            p_objRecord.m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            p_objRecord.m_dtmOPERATEDATE_DAT = DateTime.Now;
        }
        #endregion

        #region 体弱儿
        internal void m_mthClearValetuView()
        {
            m_dtpValCheckedDat.Tag = null;
            m_dtpValCheckedDat.Text = "";
            m_dtpValSureDat.Text = "";
            m_mthSetListValue(m_txtListValClassify, null, "");
            m_mthSetListValue(m_txtListValType, null, "");
            m_mthSetListValue(m_txtListValDocSign, null, "");
            m_mthSetListValue(m_txtListEntryPersonTRE, null, "");
            m_txtValCheckedCase.Text = m_txtValDiagnose.Text = m_txtValOpinion.Text = "";
            m_cboValResult.SelectedIndex = -1;
        }

        internal void m_mthSetValetuView(clsValetuChild_VO p_objRecord)
        {
            m_mthClearValetuView();
            if (p_objRecord == null)
                return;
            m_dtpValCheckedDat.Text = m_strShowDate(p_objRecord.m_strCHECKEDDATE_DAT);
            m_dtpValCheckedDat.Tag = p_objRecord;
            m_dtpValSureDat.Text = m_strShowDate(p_objRecord.m_strFIRSTSUREDATE_DAT);
            m_mthSetListValue(m_txtListValClassify, p_objRecord.m_intVALETUCHILD_INT.ToString(), p_objRecord.m_strValetuChild);
            m_mthSetListValue(m_txtListValType, p_objRecord.m_intVALETUCHILDTYPE_INT.ToString(), p_objRecord.m_strValetuChildType);
            m_mthSetListValue(m_txtListValDocSign, p_objRecord.m_strCHECKDOCTORID, p_objRecord.m_strCheckedDoctor);
            m_mthSetListValue(m_txtListEntryPersonTRE, p_objRecord.m_strEntryPersonID_chr, p_objRecord.m_strEntryPersonName_vchr);
            m_txtValCheckedCase.Text = p_objRecord.m_strCLINICAL_VCHR;
            m_txtValDiagnose.Text = p_objRecord.m_strDIAGNOSE_VCHR;
            m_txtValOpinion.Text = p_objRecord.m_strOPINION_VCHR;
            m_cboValResult.SelectedIndex = p_objRecord.m_intRESULT_INT >= 0 && p_objRecord.m_intRESULT_INT < m_cboValResult.Items.Count ? p_objRecord.m_intRESULT_INT : -1;
        }

        internal void m_mthGetValetuView(ref clsValetuChild_VO p_objRecord)
        {
            if (p_objRecord == null)
                p_objRecord = new clsValetuChild_VO();
            p_objRecord.m_strCHECKEDDATE_DAT = m_strDate(m_dtpValCheckedDat);
            p_objRecord.m_strFIRSTSUREDATE_DAT = m_strDate(m_dtpValSureDat);
            p_objRecord.m_intVALETUCHILD_INT = m_intParse(m_txtListValClassify.Value);
            p_objRecord.m_strValetuChild = m_txtListValClassify.Text;
            p_objRecord.m_intVALETUCHILDTYPE_INT = m_intParse(m_txtListValType.Value);
            p_objRecord.m_strValetuChildType = m_txtListValType.Text;
            p_objRecord.m_strCHECKDOCTORID = m_txtListValDocSign.Value;
            p_objRecord.m_strCheckedDoctor = m_txtListValDocSign.Text;
            p_objRecord.m_strEntryPersonID_chr = m_txtListEntryPersonTRE.Value;
            p_objRecord.m_strEntryPersonName_vchr = m_txtListEntryPersonTRE.Text;
            p_objRecord.m_strCLINICAL_VCHR = m_txtValCheckedCase.Text.Trim();
            p_objRecord.m_strDIAGNOSE_VCHR = m_txtValDiagnose.Text.Trim();
            p_objRecord.m_strOPINION_VCHR = m_txtValOpinion.Text.Trim();
            p_objRecord.m_intRESULT_INT = m_cboValResult.SelectedIndex < 0 ? 0 : m_cboValResult.SelectedIndex;
            p_objRecord.m_strResult = m_cboValResult.Text;
            p_objRecord.m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            p_objRecord.m_dtmOPERATEDATE_DAT = DateTime.Now;
        }

        /// <summary>
        /// 填了检查日期而未选检查医生、录入人时默认为当前登录员工
        /// </summary>
        private void m_dtpValCheckedDat_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_strDate(m_dtpValCheckedDat)) || clsGlobalValueTool.m_ObjGlobalEmployee == null)
                return;
            if (string.IsNullOrEmpty(m_txtListValDocSign.Value))
                m_mthSetListValue(m_txtListValDocSign, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR);
            if (string.IsNullOrEmpty(m_txtListEntryPersonTRE.Value))
                m_mthSetListValue(m_txtListEntryPersonTRE, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR, clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR);
        }

        /// <summary>
        /// 选了体弱儿类型后, 分类需重新选择
        /// </summary>
        private void m_txtListValType_ItemSelectedOK(object s, EventArgs e)
        {
            m_mthSetListValue(m_txtListValClassify, null, "");
        }
        #endregion

        #region 下拉列表
        /// <summary>
        /// 字典项名称
        /// </summary>
        private string m_strGetDictName(int p_intKind, string p_strCode)
        {
            DataTable dt = m_dtbGetDict(p_intKind);
            if (dt == null || string.IsNullOrEmpty(p_strCode) || !dt.Columns.Contains("dictdefinecode_vchr"))
                return "";
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["dictdefinecode_vchr"].ToString() == p_strCode)
                    return dr["dictname_vchr"].ToString();
            }
            return "";
        }

        /// <summary>
        /// 指定类别的字典(控制器取的字典集的副本)
        /// </summary>
        private DataTable m_dtbGetDict(int p_intKind)
        {
            if (m_objController.m_dtDictSet == null)
                return null;
            DataView dv = new DataView(m_objController.m_dtDictSet, "dictkind_chr = " + p_intKind.ToString(), null, DataViewRowState.CurrentRows);
            return dv.ToTable();
        }

        private void m_mthInitTxtListControl()
        {
            clsColumns_VO[] objDictColumns = new clsColumns_VO[] { new clsColumns_VO("编号", "dictdefinecode_vchr", HorizontalAlignment.Left, 60), new clsColumns_VO("名称", "dictname_vchr", HorizontalAlignment.Left, 160) };
            clsColumns_VO[] objEmpColumns = new clsColumns_VO[] { new clsColumns_VO("编号", "empno_chr", HorizontalAlignment.Left, 60), new clsColumns_VO("姓名", "lastname_vchr", HorizontalAlignment.Left, 120) };
            clsColumns_VO[] objValColumns = new clsColumns_VO[] { new clsColumns_VO("编号", "DICTID_CHR", HorizontalAlignment.Left, 60), new clsColumns_VO("名称", "DICTNAME_VCHR", HorizontalAlignment.Left, 160) };
            m_txtListBrith.m_mthInitListView(objDictColumns);
            m_txtListChoke.m_mthInitListView(objDictColumns);
            m_txtListOutHjalririat.m_mthInitListView(objDictColumns);
            m_txtListValClassify.m_mthInitListView(objValColumns);
            m_txtListValType.m_mthInitListView(objValColumns);
            m_txtListValDocSign.m_mthInitListView(objEmpColumns);
            m_txtListEntryPersonTRE.m_mthInitListView(objEmpColumns);
            m_txtListKinDocSign.m_mthInitListView(objEmpColumns);
            m_txtListEntryPersonETRT.m_mthInitListView(objEmpColumns);
        }

        /// <summary>
        /// 体弱儿字典(分类、类型): 字典项的编号/名称列以 DICTID_CHR/DICTNAME_VCHR、保存值以 dictseqid_chr 给出
        /// </summary>
        private DataTable m_dtbGetValetuDict()
        {
            DataTable dt = m_dtbGetDict(141);
            if (dt == null)
                return null;
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("DICTID_CHR");
            dtResult.Columns.Add("DICTNAME_VCHR");
            dtResult.Columns.Add("dictseqid_chr");
            foreach (DataRow dr in dt.Rows)
            {
                string strCode = dt.Columns.Contains("dictdefinecode_vchr") ? dr["dictdefinecode_vchr"].ToString() : "";
                dtResult.Rows.Add(strCode, dt.Columns.Contains("dictname_vchr") ? dr["dictname_vchr"].ToString() : "", strCode);
            }
            return dtResult;
        }

        private DataTable m_txtListBrith_GetListDataSource() { return m_dtbGetDict(66); }
        private DataTable m_txtListChoke_GetListDataSource() { return m_dtbGetDict(67); }
        private DataTable m_txtListOutHjalririat_GetListDataSource() { return m_dtbGetDict(68); }
        private DataTable m_txtListValClassify_GetListDataSource() { return m_dtbGetValetuDict(); }
        private DataTable m_txtListValType_GetListDataSource() { return m_dtbGetValetuDict(); }
        private DataTable m_txtListValDocSign_GetListDataSource() { return m_objController.m_dtEmployee; }
        private DataTable m_txtListEntryPersonTRE_GetListDataSource() { return m_objController.m_dtEmployee; }
        private DataTable m_txtListKinDocSign_GetListDataSource() { return m_objController.m_dtEmployee; }
        private DataTable m_txtListEntryPersonETRT_GetListDataSource() { return m_objController.m_dtEmployee; }
        #endregion

        private void m_txtInhabitantID_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            m_objController.m_mthQuery();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        #region IWorkItem 成员
        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        public string ItemName
        {
            get { return this.Name; }
        }

        /// <summary>
        /// 激活: 当前居民变更时重新取其信息(含血型)
        /// </summary>
        public void Activate()
        {
            if (!string.IsNullOrEmpty(base.m_strCurrentInhabitantID)
                && (M_objInhabitantBase == null || M_objInhabitantBase.m_strInhabitantID != base.m_strCurrentInhabitantID))
            {
                m_objController.m_mthGetInhabitantInfo2(base.m_strCurrentInhabitantID);
                m_mthSetInhabitantView(M_objInhabitantBase);
            }
        }

        public void Save()
        {
            m_cmdSave_Click(null, null);
        }

        public void Clear()
        {
            m_cmdAdd_Click(null, null);
        }

        public void Delete()
        {
            m_cmdDel_Click(null, null);
        }

        public void Exit()
        {
            Form parentForm = this.FindForm();
            if (parentForm != null)
                parentForm.Controls.Remove(this);
            base.Dispose();
        }

        public void Print()
        {
            m_cmdPrint_Click(null, null);
        }
        #endregion
    }
}

/*
 * Fills one of two hypertension follow-up tabs with a saved visit record, picking the layout by
 * the exact caption of the selected tab in m_tabHypertension. For either layout,
 * m_mthSetGXYVisitRecordView first calls m_mthClearGXYVisitRecordView(1), then copies the record
 * into controls. Dates become padded year/month/day strings, coded strings are handed with ordered
 * checkbox arrays to m_mthSetCheck_checkbox, and integer codes each check at most one radio
 * button. At the end of each branch, drug rows are loaded through
 * m_objEditDrugController.m_mthGetRecord into the tab's list view and into
 * m_objController.m_lstVisitRecordDrug_VO. That call needs M_objCurrentMember and the tab's
 * history combo Tag to be set beforehand.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


using System.Resources;

using jalmeDor.CommunitySystem;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule
{
   /// <summary>
   /// ctlChronicManageMain 的摘要说明：高血压患者管理卡。
   /// </summary>
    public partial class ctlChronicManageMain : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        /// <summary>
        /// 根据调用者，返回
        /// </summary>
        public jalmeDor.CommunitySystemVO.clsChrInBasInfo M_objCurrentMember { get; set; }
        #region  私有成员变量

        /// <summary>
        /// Its m_lstVisitRecordDrug_VO list is the out target of the drug-usage load in both
        /// layouts, so after a record is shown it holds that visit's drug rows.
        /// </summary>
        private clsCtl_ChronicManageMain m_objController;
        /// <summary>
        /// Loads a visit's drug-usage rows into a list view; called with mode 1, the member's
        /// inhabitant ID and the history combo's Tag.
        /// </summary>
        private clsCtl_EditDrugUsage m_objEditDrugController;

        /// <summary>
        /// The text of SelectedTab decides which layout m_mthSetGXYVisitRecordView fills, so the
        /// tab captions must match the two literals in that method exactly.
        /// </summary>
        internal jalmeDor.Base.Control.ctlTabControls m_tabHypertension;
        internal CheckBox m_chk_QT;
        internal CheckBox m_chkZZ_MSZB;
        internal CheckBox m_chkZZ_FZ;
        internal CheckBox m_chkZZ_EM;
        internal CheckBox m_chkZZ_YNZD;
        internal CheckBox m_chkZZ_HXKN;
        internal CheckBox m_chkZZ_ZTMM;
        internal CheckBox m_chkZZ_XZSZ;
        internal CheckBox m_chkZZ_NS;
        internal CheckBox m_chkZZ_XJ;
        internal CheckBox m_chkZZ_TY;
        internal CheckBox m_chkZZ_TT;
        internal CheckBox m_chkBFZ_W;
        internal CheckBox m_chkBFZ_SGNSJ;
        internal CheckBox m_chkBFZ_GXYSB;
        internal CheckBox m_chkBFZ_XLSJ;
        internal CheckBox m_chkBFZ_XJT;
        internal CheckBox m_chkBFZ_XJGS;
        internal CheckBox m_chkBFZ_TIA;
        internal CheckBox m_chkBFZ_NCX;
        internal CheckBox m_chkBFZ_QXXCZ;
        internal jalmeDor.Base.Control.ctlComboBox m_txtJC_DBP;
        internal jalmeDor.Base.Control.ctlComboBox m_txtJC_SBP;
        internal jalmeDor.Base.Control.ctlComboBox m_txtJC_Pulstar;
        internal jalmeDor.Base.Control.ctlComboBox m_txtJC_Breathe;
        internal jalmeDor.Base.Control.ctlComboBox m_txtJC_Other;
        /// <summary>
        /// Receives the drug-usage rows for the first layout from
        /// m_objEditDrugController.m_mthGetRecord.
        /// </summary>
        internal System.Windows.Forms.ListView m_listGXYDrugUsage;
        internal jalmeDor.Ehr.Control.txtListView m_txtListDocName;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtp_NextDate;
        /// <summary>
        /// Its Tag is read with ToString() as the record key for the first layout's drug load, so
        /// it must be non-null before a record is shown or the call throws NullReferenceException.
        /// </summary>
        internal System.Windows.Forms.ComboBox m_cboCheckedHistory;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtp_RecordDate;
        internal CheckBox m_chkZZYY_HZYQ;
        internal CheckBox m_chkZZMD_QT;
        internal CheckBox m_chkZZMD_ZKSF;
        internal CheckBox m_chkZZMD_HYJC;
        internal CheckBox m_chkZZMD_TZZLFA;
        internal CheckBox m_chkZZMD_YNZZ;
        internal CheckBox m_chkZZMD_MQZD;
        internal RadioButton m_rdbJSGL_BJS;
        internal RadioButton m_rdbJSGL_MQ;
        internal RadioButton m_rdbJSGL_WQ;
        internal RadioButton m_rdbSFFL_MZ;
        internal RadioButton m_rdbSFFL_DH;
        internal RadioButton m_rdbSFFL_JT;
        internal CheckBox m_chkBGZFY_BLFY;
        internal CheckBox m_chkBGZFY_WJ;
        internal CheckBox m_chkBGZFY_JJYY;
        internal CheckBox m_chkFYWZL_TYYD;
        internal CheckBox m_chkFYWZL_JQTZ;
        internal CheckBox m_chkFYWZL_JSZF;
        internal CheckBox m_chkFYWZL_JJ;
        internal CheckBox m_chkFYWZL_JY;
        internal CheckBox m_chkFYWZL_XY;
        internal CheckBox m_chkBGZFY_QT;
        internal CheckBox m_chkBGZFY_BXY;
        internal CheckBox m_chkBGZFY_PYBFB;
        internal RadioButton m_rdbFY_BFY;
        internal RadioButton m_rdbFY_BGZFY;
        internal RadioButton m_rdbFY_GZFY;
        internal CheckBox m_chkFYWZL_FSXQ;
        internal CheckBox m_chkFYWZL_W;
        internal CheckBox m_chkFYWZL_QT;
        internal CheckBox m_chkYSJY_XYKZ;
        internal CheckBox m_chkYSJY_SSHTLHD;
        internal CheckBox m_chkYSJY_YWZL;
        internal CheckBox m_chkJJXM_LDC;
        internal CheckBox m_chkJJXM_HDC;
        internal CheckBox m_chkJJXM_SYGZ;
        internal CheckBox m_chkJJXM_ZDGC;
        internal RadioButton m_rdbZZ_F;
        internal RadioButton m_rdbZZ_S;
        internal CheckBox m_chkZZYY_FHTJ;
        /// <summary>
        /// Shows m_strEntryPersonName_vchr in the first layout, while m_txtListDocName shows
        /// m_strRECORDDOCNAME_VCHR.
        /// </summary>
        internal jalmeDor.Ehr.Control.txtListView m_txtListEntryPersonGXYSF;

        //高血压患者随访记录（国标）控件
        internal RadioButton m_rdbGXYVisitFSDH;
        /// <summary>
        /// Radio buttons for visit type in the second layout; codes 1, 2 and 3 check
        /// m_rdbGXYVisitFSMZ, m_rdbGXYVisitFSJT and m_rdbGXYVisitFSDH.
        /// </summary>
        internal RadioButton m_rdbGXYVisitFSJT;
        internal RadioButton m_rdbGXYVisitFSMZ;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpGXYVisitTime;
        /// <summary>
        /// Same role as m_cboCheckedHistory for the second layout: its Tag keys the drug load into
        /// m_listGXYVisitYYQK and must be non-null.
        /// </summary>
        internal ComboBox m_cboGXYVisitHistory;

        internal jalmeDor.Base.Control.ctlComboBox m_cboGXYVisitTZQT;
        internal CheckBox m_ckbGXYVisitZZXZSZ;
        internal CheckBox m_ckbGXYVisitZZSZFM;
        internal CheckBox m_ckbGXYVisitZZBCXBZ;
        internal CheckBox m_ckbGXYVisitZZXJXM;
        internal CheckBox m_ckbGXYVisitZZHXKN;
        internal CheckBox m_ckbGXYVisitZZYHEM;
        internal CheckBox m_ckbGXYVisitEXOT;
        internal CheckBox m_ckbGXYVisitZZTTTY;
        internal CheckBox m_ckbGXYVisitZZWZZ;
        internal jalmeDor.Ehr.Control.txtListView m_txtListGXYVisitLRR;
        internal jalmeDor.Ehr.Control.txtListView m_txtListGXYVisitSFYSQM;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpGXYVisitNextTime;
        /// <summary>
        /// Receives the second layout's drug-usage rows.
        /// </summary>
        internal System.Windows.Forms.ListView m_listGXYVisitYYQK;


        /// <summary>
        /// Mental-adjustment and compliance radio groups; the record stores them as numeric strings
        /// 1–3, mapped in the reverse of the declaration order (1 to LH, 2 to YB, 3 to C).
        /// </summary>
        private RadioButton m_rdbGXYVisitSHFSZDXLTZC;
        private RadioButton m_rdbGXYVisitSHFSZDXLTZYB;
        private RadioButton m_rdbGXYVisitSHFSZDXLTZLH;
        private RadioButton m_rdbGXYVisitSHFSZDZYXWC;
        private RadioButton m_rdbGXYVisitSHFSZDZYXWYB;
        private RadioButton m_rdbGXYVisitSHFSZDZYXWLH;
        /// <summary>
        /// Medication radio group for the second layout: m_intTAKEMEDICINE_INT 1, 2 and 3 check
        /// FYYCXGL, FYYCXJD and FYYCXBFY.
        /// </summary>
        private RadioButton m_rdbGXYVisitFYYCXGL;
        /// <summary>
        /// Adverse-reaction pair: m_intAdverseDrugReactions_int 0 checks YWBLFYW and 1 checks
        /// YWBLFYY.
        /// </summary>
        private RadioButton m_rdbGXYVisitYWBLFYY;
        private RadioButton m_rdbGXYVisitYWBLFYW;
        private RadioButton m_rdbGXYVisitFYYCXBFY;
        private RadioButton m_rdbGXYVisitFYYCXJD;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGXYVisitFZJC;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGXYVisitYWBLFYYcbo;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGXYVisitJGJKB;
        internal RadioButton m_rdbGXYVisitSFXYZZF;
        internal RadioButton m_rdbGXYVisitSFXYZZS;
        private CheckBox m_ckbGXYVisitZZYYHZYQ;
        private CheckBox m_ckbGXYVisitZZYYFHZZTJ;
        internal jalmeDor.Base.Control.ctlComboBox m_txtBGZFY_QT;
        internal jalmeDor.Base.Control.ctlComboBox m_txtZZMD_QT;
        /// <summary>
        /// Visit-classification group: m_intVISITCLASSIFY_INT 1 to 4 check KZMY, KZBMY, BLFY and
        /// BFZ in that order.
        /// </summary>
        private RadioButton m_rdbGXYVisitCCSFFLBFZ;
        private RadioButton m_rdbGXYVisitCCSFFLBLFY;
        private RadioButton m_rdbGXYVisitCCSFFLKZBMY;
        private RadioButton m_rdbGXYVisitCCSFFLKZMY;
        internal CheckBox m_chkZZ_SLMH;
        internal jalmeDor.Base.Control.ctlComboBox m_txt_QT;
        internal jalmeDor.Base.Control.ctlComboBox m_cboGXYVisitZZQT;
        internal jalmeDor.Ehr.Control.txtListView m_txtListGXY_FWDXQM;
        internal System.Windows.Forms.RichTextBox m_txtGXY_SFYJ;
        /// <summary>
        /// Declared as TextBox despite the cbo prefix, so only Text is set here; vital signs and
        /// lifestyle values go in as plain strings.
        /// </summary>
        internal TextBox m_cboGXYVisitTZXYD;
        internal TextBox m_cboGXYVisitTZXYG;
        internal TextBox m_cboGXYVisitTZXL;
        internal TextBox m_cboGXYVisitTZTZZS;
        internal TextBox m_cboGXYVisitTZTZ;
        internal TextBox m_cboGXYVisitSHFSZDSYQK;
        internal TextBox m_cboGXYVisitSHFSZDYDFZ;
        internal TextBox m_cboGXYVisitSHFSZDYDZ;
        internal TextBox m_cboGXYVisitSHFSZDRYJL;
        internal TextBox m_cboGXYVisitSHFSZDRXYL;

        #endregion
        #region IWFControl 成员
        /// <summary>
        /// 根据名称选择GXYVisit查体界面控件，进行数据录入前的控件初始化，清空控件
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetGXYVisitRecordView(jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO p_objRecord)
        {
            // Exact string comparison on the caption; if the selected tab is neither caption, the
            // method returns without clearing or setting anything.
            if (this.m_tabHypertension.SelectedTab.Text == "高血压患者随访记录")      //查询此次修改高血压患者随访记录信息
            {
                // The reset runs before any control is set, so controls this record does not touch
                // (for example a code outside the handled values) show the reset state rather than
                // the previously shown record.
                this.m_mthClearGXYVisitRecordView(1);

                // Year is not padded, while month, day, hour and minute are padded to two digits;
                // month 3, day 5, hour 9, minute 7 give "03月05日09时07分" after the year.
                string strYear = p_objRecord.m_dtmRECORDDATE_DAT.Year.ToString();
                string strMonth = p_objRecord.m_dtmRECORDDATE_DAT.Month.ToString();
                string strDay = p_objRecord.m_dtmRECORDDATE_DAT.Day.ToString();
                string strHour = p_objRecord.m_dtmRECORDDATE_DAT.Hour.ToString();
                string strMinute = p_objRecord.m_dtmRECORDDATE_DAT.Minute.ToString();
                this.m_dtp_RecordDate.Text = strYear + "年" + strMonth.PadLeft(2, '0') + "月" + strDay.PadLeft(2, '0') + "日" + strHour.PadLeft(2, '0') + "时" + strMinute.PadLeft(2, '0') + "分";
                this.m_txtListDocName.Text = p_objRecord.m_strRECORDDOCNAME_VCHR;
                this.m_txtListEntryPersonGXYSF.Text = p_objRecord.m_strEntryPersonName_vchr;

                // Thirteen symptom boxes passed with the symptom code string; the helper receives
                // them in this exact order, so reordering the array changes which box it pairs
                // with each part of the code.
                Control[] objZZCtrls = new Control[] { this.m_chkZZ_TT, this.m_chkZZ_TY, this.m_chkZZ_XJ, this.m_chkZZ_NS, this.m_chkZZ_XZSZ, this.m_chkZZ_ZTMM, this.m_chkZZ_HXKN, this.m_chkZZ_YNZD, this.m_chkZZ_EM, this.m_chkZZ_FZ, this.m_chkZZ_MSZB,this.m_chkZZ_SLMH, this.m_chk_QT };
                this.m_mthSetCheck_checkbox(objZZCtrls, p_objRecord.m_strHYPERTENSIONSYMPTOM_CHR);
                // Free text for the other-symptom option, copied as is.
                this.m_txt_QT.Text = p_objRecord.m_strHYPERTENSIONSYMPTOM_VCHR;

                // Complication boxes paired with m_strCOMPLICATION_CHR in this order.
                Control[] objBFZCtrls = new Control[] { this.m_chkBFZ_QXXCZ, this.m_chkBFZ_NCX, this.m_chkBFZ_TIA, this.m_chkBFZ_XJGS, this.m_chkBFZ_XJT, this.m_chkBFZ_XLSJ, this.m_chkBFZ_GXYSB, this.m_chkBFZ_SGNSJ, this.m_chkBFZ_W };
                this.m_mthSetCheck_checkbox(objBFZCtrls, p_objRecord.m_strCOMPLICATION_CHR);


                // Codes 1 to 3 each check one radio button; any other value checks none here,
                // leaving the group as the reset left it.
                if (p_objRecord.m_intVISITTYPE_INT == 1)              //门诊
                    this.m_rdbSFFL_MZ.Checked = true;
                if (p_objRecord.m_intVISITTYPE_INT == 2)              //家庭病床（出诊）
                    this.m_rdbSFFL_JT.Checked = true;
                if (p_objRecord.m_intVISITTYPE_INT == 3)              //电话
                    this.m_rdbSFFL_DH.Checked = true;

                //体格检查
                if (p_objRecord.m_intSIGN_BLUTDRUCK_SBP_INT != 0)
                    this.m_txtJC_SBP.Text = p_objRecord.m_intSIGN_BLUTDRUCK_SBP_INT.ToString();
                else
                    this.m_txtJC_SBP.Text = "";
                // A value of 0 is treated as not measured and shown as an empty field instead of
                // "0"; the same rule holds for SBP above and for pulse and breathing below.
                if (p_objRecord.m_intSIGN_BLUTDRUCK_DBP_INT != 0)
                    this.m_txtJC_DBP.Text = p_objRecord.m_intSIGN_BLUTDRUCK_DBP_INT.ToString();
                else
                    this.m_txtJC_DBP.Text = "";
                // Pulse: zero shows blank, any other value shows its decimal string.
                if (p_objRecord.m_intSIGN_PULSTAR_INT != 0)
                    this.m_txtJC_Pulstar.Text = p_objRecord.m_intSIGN_PULSTAR_INT.ToString();
                else
                    this.m_txtJC_Pulstar.Text = "";
                // Breathing rate follows the same zero-means-blank rule.
                if (p_objRecord.m_intSIGN_BREATHE_INT != 0)
                    this.m_txtJC_Breathe.Text = p_objRecord.m_intSIGN_BREATHE_INT.ToString();
                else
                    this.m_txtJC_Breathe.Text = "";
                // Other examination findings are copied unchanged, with no zero or blank handling.
                this.m_txtJC_Other.Text = p_objRecord.m_strSIGN_OTHER_VCHR;

                //药物治疗
                if (p_objRecord.m_intTAKEMEDICINE_INT == 1)
                    this.m_rdbFY_GZFY.Checked = true;
                // Only code 2 fills the reason checkboxes and reason text; for codes 1 and 3 those
                // controls keep their reset state.
                if (p_objRecord.m_intTAKEMEDICINE_INT == 2)
                {
                    this.m_rdbFY_BGZFY.Checked = true;

                    // Six reason boxes matched against m_strTAKEMEDICINE_REASON_CHR, with the
                    // free-text reason in m_txtBGZFY_QT.
                    Control[] objBGZFYCtrls = new Control[] { this.m_chkBGZFY_JJYY, this.m_chkBGZFY_WJ, this.m_chkBGZFY_BLFY, this.m_chkBGZFY_PYBFB, this.m_chkBGZFY_BXY, this.m_chkBGZFY_QT };
                    this.m_mthSetCheck_checkbox(objBGZFYCtrls, p_objRecord.m_strTAKEMEDICINE_REASON_CHR);
                    this.m_txtBGZFY_QT.Text = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                }
                // Code 3 checks m_rdbFY_BFY; with codes 1 and 3 no reason data is read.
                if (p_objRecord.m_intTAKEMEDICINE_INT == 3)
                    this.m_rdbFY_BFY.Checked = true;
                // Non-drug therapy is read whatever the medication code is, unlike the reason
                // group above.
                Control[] objFYWZLCtrls = new Control[] { this.m_chkFYWZL_XY, this.m_chkFYWZL_JY, this.m_chkFYWZL_JJ, this.m_chkFYWZL_JSZF, this.m_chkFYWZL_JQTZ, this.m_chkFYWZL_TYYD, this.m_chkFYWZL_FSXQ, this.m_chkFYWZL_QT, this.m_chkFYWZL_W };
                this.m_mthSetCheck_checkbox(objFYWZLCtrls, p_objRecord.m_strNONDRUGTHERAPY_CHR);

                //医生建议
                Control[] objYSJYCtrls = new Control[] { this.m_chkYSJY_YWZL, this.m_chkYSJY_SSHTLHD, this.m_chkYSJY_XYKZ };
                // Advice boxes are always filled from m_strDOCTORADVICE_CHR.
                this.m_mthSetCheck_checkbox(objYSJYCtrls, p_objRecord.m_strDOCTORADVICE_CHR);
                // Check-up items are filled from a separate code string,
                // m_strDOCTORADVICE_CHECK_CHR.
                Control[] objJJXMCtrls = new Control[] { this.m_chkJJXM_ZDGC, this.m_chkJJXM_SYGZ, this.m_chkJJXM_HDC, this.m_chkJJXM_LDC };
                this.m_mthSetCheck_checkbox(objJJXMCtrls, p_objRecord.m_strDOCTORADVICE_CHECK_CHR);

                //转诊
                if (p_objRecord.m_intREFERRALS_INT == 2)
                {
                    // Code 2 checks m_rdbZZ_S and is the only case in which referral reason and
                    // aim groups are read.
                    this.m_rdbZZ_S.Checked = true;
                    // Referral reasons come from m_strREFERRALSREASON_VCHR, a vchr field here,
                    // unlike the chr fields used by the other groups.
                    Control[] objZZYYCtrls = new Control[] { this.m_chkZZYY_FHTJ, this.m_chkZZYY_HZYQ };
                    this.m_mthSetCheck_checkbox(objZZYYCtrls, p_objRecord.m_strREFERRALSREASON_VCHR);

                    // Referral aims are matched to m_strREFERRALSAIM_CHR, with the free-text aim
                    // in m_txtZZMD_QT.
                    Control[] objZZMDCtrls = new Control[] { this.m_chkZZMD_MQZD, this.m_chkZZMD_YNZZ, this.m_chkZZMD_TZZLFA, this.m_chkZZMD_HYJC, this.m_chkZZMD_ZKSF, this.m_chkZZMD_QT };
                    this.m_mthSetCheck_checkbox(objZZMDCtrls, p_objRecord.m_strREFERRALSAIM_CHR);
                    this.m_txtZZMD_QT.Text = p_objRecord.m_strREFERRALSAIM_VCHR;
                }
                // Code 1 checks m_rdbZZ_F only; no reason or aim data is read.
                if (p_objRecord.m_intREFERRALS_INT == 1)
                    this.m_rdbZZ_F.Checked = true;

                //管理方式
                if (p_objRecord.m_intACCEPTMANAGE_INT == 1)
                    this.m_rdbJSGL_WQ.Checked = true;
                // Management codes 1, 2 and 3 check WQ, MQ and BJS; other values check none.
                if (p_objRecord.m_intACCEPTMANAGE_INT == 2)
                    this.m_rdbJSGL_MQ.Checked = true;
                if (p_objRecord.m_intACCEPTMANAGE_INT == 3)
                    this.m_rdbJSGL_BJS.Checked = true;

                //下次随访时间
                if (p_objRecord.m_dtmNEXTRECORDATE_DAT == DateTime.MinValue)
                {
                    // DateTime.MinValue marks "no next visit", and the picker gets its empty mask
                    // text instead of a date.
                    this.m_dtp_NextDate.Text = "    年  月  日";
                }
                else
                {
                    // Only the date part is shown for the next visit, with month and day padded to
                    // two digits and no hour or minute.
                    string strNextYear = p_objRecord.m_dtmNEXTRECORDATE_DAT.Year.ToString();
                    string strNextMonth = p_objRecord.m_dtmNEXTRECORDATE_DAT.Month.ToString();
                    string strNextDay = p_objRecord.m_dtmNEXTRECORDATE_DAT.Day.ToString();
                    this.m_dtp_NextDate.Text = strNextYear + "年" + strNextMonth.PadLeft(2, '0') + "月" + strNextDay.PadLeft(2, '0') + "日";
                }

                //使用药物
                m_objEditDrugController.m_mthGetRecord(1,
                              this.M_objCurrentMember.m_strInhabitantID,
                                   this.m_cboCheckedHistory.Tag.ToString(),
                                   this.m_listGXYDrugUsage, out m_objController.m_lstVisitRecordDrug_VO);
            }
            else if (this.m_tabHypertension.SelectedTab.Text == "高血压患者随访记录(国标)") //查询此次修改高血压患者随访记录（国标）信息
            {
                // Same reset as the first branch, done before any control of this layout is
                // filled.
                m_mthClearGXYVisitRecordView(1);

                string strYear = p_objRecord.m_dtmRECORDDATE_DAT.Year.ToString();
                string strMonth = p_objRecord.m_dtmRECORDDATE_DAT.Month.ToString();
                string strDay = p_objRecord.m_dtmRECORDDATE_DAT.Day.ToString();
                string strHour = p_objRecord.m_dtmRECORDDATE_DAT.Hour.ToString();
                string strMinute = p_objRecord.m_dtmRECORDDATE_DAT.Minute.ToString();
                // Same date-time format as the first layout, written into m_dtpGXYVisitTime.
                this.m_dtpGXYVisitTime.Text = strYear + "年" + strMonth.PadLeft(2, '0') + "月" + strDay.PadLeft(2, '0') + "日" + strHour.PadLeft(2, '0') + "时" + strMinute.PadLeft(2, '0') + "分";
                //查看时-让录入人和随访医师都可见，录入时-对应
                this.m_txtListGXYVisitSFYSQM.Text = p_objRecord.m_strRECORDDOCNAME_VCHR;
                // Both names are set so that, when viewing, the entry person and the visiting
                // doctor appear together.
                this.m_txtListGXYVisitLRR.Text = p_objRecord.m_strEntryPersonName_vchr;
                // Nine symptom boxes for this layout, passed in this order with the symptom code.
                Control[] objZZCtrls = new Control[] { this.m_ckbGXYVisitZZWZZ, this.m_ckbGXYVisitZZTTTY, this.m_ckbGXYVisitEXOT, this.m_ckbGXYVisitZZYHEM, this.m_ckbGXYVisitZZHXKN, this.m_ckbGXYVisitZZXJXM, this.m_ckbGXYVisitZZBCXBZ, this.m_ckbGXYVisitZZSZFM, this.m_ckbGXYVisitZZXZSZ };
                // Unlike the first layout, the code string is trimmed before matching, so trailing
                // padding does not reach the helper.
                this.m_mthSetCheck_checkbox(objZZCtrls, p_objRecord.m_strHYPERTENSIONSYMPTOM_CHR.ToString().Trim());
                // Other-symptom text goes to m_cboGXYVisitZZQT rather than m_txt_QT.
                this.m_cboGXYVisitZZQT.Text = p_objRecord.m_strHYPERTENSIONSYMPTOM_VCHR;

                // Codes 1 to 3 map to clinic, home-bed and phone radios; other values check none.
                if (p_objRecord.m_intVISITTYPE_INT == 1)              //门诊
                    this.m_rdbGXYVisitFSMZ.Checked = true;
                if (p_objRecord.m_intVISITTYPE_INT == 2)              //家庭病床（出诊）
                    this.m_rdbGXYVisitFSJT.Checked = true;
                if (p_objRecord.m_intVISITTYPE_INT == 3)              //电话
                    this.m_rdbGXYVisitFSDH.Checked = true;


                //体格检查
                if (p_objRecord.m_intSIGN_BLUTDRUCK_SBP_INT != 0)
                    this.m_cboGXYVisitTZXYG.Text = p_objRecord.m_intSIGN_BLUTDRUCK_SBP_INT.ToString();
                else
                    this.m_cboGXYVisitTZXYG.Text = "";
                // Diastolic pressure: zero shows blank, as for systolic just above.
                if (p_objRecord.m_intSIGN_BLUTDRUCK_DBP_INT != 0)
                    this.m_cboGXYVisitTZXYD.Text = p_objRecord.m_intSIGN_BLUTDRUCK_DBP_INT.ToString();
                else
                    this.m_cboGXYVisitTZXYD.Text = "";
                // Weight is compared with 0.0, so only an exact zero shows blank; any other value
                // is shown through ToString().
                if (p_objRecord.m_intSIGN_WEIGHT_INT != 0.0)
                    this.m_cboGXYVisitTZTZ.Text = p_objRecord.m_intSIGN_WEIGHT_INT.ToString();
                else
                    this.m_cboGXYVisitTZTZ.Text = "";

                // The BMI string is copied through ToString() with no zero check, so it must be
                // non-null here.
                this.m_cboGXYVisitTZTZZS.Text = p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR.ToString();
                // Heart rate follows the zero-means-blank rule.
                if (p_objRecord.m_intSIGN_HEARTRATE_INT != 0)
                    this.m_cboGXYVisitTZXL.Text = p_objRecord.m_intSIGN_HEARTRATE_INT.ToString();
                else
                    this.m_cboGXYVisitTZXL.Text = "";

                // Other examination text for this layout goes to m_cboGXYVisitTZQT.
                this.m_cboGXYVisitTZQT.Text = p_objRecord.m_strSIGN_OTHER_VCHR;

                //药物治疗
                if (p_objRecord.m_intTAKEMEDICINE_INT == 1)
                    this.m_rdbGXYVisitFYYCXGL.Checked = true;
                // Code 2 checks m_rdbGXYVisitFYYCXJD; this layout reads no reason group for any
                // medication code.
                if (p_objRecord.m_intTAKEMEDICINE_INT == 2)
                    this.m_rdbGXYVisitFYYCXJD.Checked = true;
                // Code 3 checks m_rdbGXYVisitFYYCXBFY; other values leave the group as reset.
                if (p_objRecord.m_intTAKEMEDICINE_INT == 3)
                    this.m_rdbGXYVisitFYYCXBFY.Checked = true;
                //转诊
                if (p_objRecord.m_intREFERRALS_INT == 2)
                {
                    // Code 2 reads only referral reasons; this layout has no referral-aim group.
                    this.m_rdbGXYVisitSFXYZZS.Checked = true;
                    // Two reason boxes paired with m_strREFERRALSREASON_VCHR in this order.
                    Control[] objZZYYCtrls = new Control[] { this.m_ckbGXYVisitZZYYFHZZTJ, this.m_ckbGXYVisitZZYYHZYQ };
                    this.m_mthSetCheck_checkbox(objZZYYCtrls, p_objRecord.m_strREFERRALSREASON_VCHR);
                }
                // Code 1 checks only m_rdbGXYVisitSFXYZZF.
                if (p_objRecord.m_intREFERRALS_INT == 1)
                    this.m_rdbGXYVisitSFXYZZF.Checked = true;

                //下次随访时间
                if (p_objRecord.m_dtmNEXTRECORDATE_DAT == DateTime.MinValue)
                {
                    // MinValue again means no next date and gives the empty mask text.
                    this.m_dtpGXYVisitNextTime.Text = "    年  月  日";
                }
                else
                {
                    // Date-only form for the next visit, with month and day padded to two digits.
                    string strNextYear = p_objRecord.m_dtmNEXTRECORDATE_DAT.Year.ToString();
                    string strNextMonth = p_objRecord.m_dtmNEXTRECORDATE_DAT.Month.ToString();
                    string strNextDay = p_objRecord.m_dtmNEXTRECORDATE_DAT.Day.ToString();
                    this.m_dtpGXYVisitNextTime.Text = strNextYear + "年" + strNextMonth.PadLeft(2, '0') + "月" + strNextDay.PadLeft(2, '0') + "日";
                }

                //使用药物
                m_objEditDrugController.m_mthGetRecord(1,
                              this.M_objCurrentMember.m_strInhabitantID,
                                   this.m_cboGXYVisitHistory.Tag.ToString(),
                                   this.m_listGXYVisitYYQK, out m_objController.m_lstVisitRecordDrug_VO);
                //生活方式指导
                this.m_cboGXYVisitSHFSZDRXYL.Text = p_objRecord.m_strSMOKING_VCHR;
                // Lifestyle values are copied as strings with no parsing, so any stored text
                // appears unchanged.
                this.m_cboGXYVisitSHFSZDRYJL.Text = p_objRecord.m_strDRINKING_VCHR;
                // Exercise times per week, copied as stored.
                this.m_cboGXYVisitSHFSZDYDZ.Text = p_objRecord.m_strSPORTS_WEEK_VCHR;
                // Exercise minutes, copied as stored.
                this.m_cboGXYVisitSHFSZDYDFZ.Text = p_objRecord.m_strSPORTS_MINUTE_VCHR;
                // Salt intake, copied as stored.
                this.m_cboGXYVisitSHFSZDSYQK.Text = p_objRecord.m_strSALT_VCHR;
                // An empty or blank string leaves the group untouched; a non-blank value must
                // parse as an integer, or Convert.ToInt32 throws FormatException. For example "2"
                // checks m_rdbGXYVisitSHFSZDXLTZYB.
                if (p_objRecord.m_strMENTALADJUSTMENT_CHR.ToString().Trim().Length != 0)
                {
                    // The string is converted again in each branch; values other than 1 to 3 check
                    // nothing.
                    if (Convert.ToInt32(p_objRecord.m_strMENTALADJUSTMENT_CHR) == 1)
                    {
                        this.m_rdbGXYVisitSHFSZDXLTZLH.Checked = true;
                    }
                    else if (Convert.ToInt32(p_objRecord.m_strMENTALADJUSTMENT_CHR) == 2)
                    {
                        this.m_rdbGXYVisitSHFSZDXLTZYB.Checked = true;
                    }
                    else if (Convert.ToInt32(p_objRecord.m_strMENTALADJUSTMENT_CHR) == 3)
                    {
                        this.m_rdbGXYVisitSHFSZDXLTZC.Checked = true;
                    }
                }
                // Same rule as mental adjustment: blank skips the group, non-numeric text throws,
                // and "1", "2", "3" check LH, YB and C.
                if (p_objRecord.m_strFOLLOWDOC_CHR.ToString().Trim().Length != 0)
                {
                    // Code 1 checks m_rdbGXYVisitSHFSZDZYXWLH.
                    if (Convert.ToInt32(p_objRecord.m_strFOLLOWDOC_CHR) == 1)
                    {
                        this.m_rdbGXYVisitSHFSZDZYXWLH.Checked = true;
                    }
                    else if (Convert.ToInt32(p_objRecord.m_strFOLLOWDOC_CHR) == 2)
                    {
                        // Code 2 checks m_rdbGXYVisitSHFSZDZYXWYB.
                        this.m_rdbGXYVisitSHFSZDZYXWYB.Checked = true;
                    }
                    else if (Convert.ToInt32(p_objRecord.m_strFOLLOWDOC_CHR) == 3)
                    {
                        // Code 3 checks m_rdbGXYVisitSHFSZDZYXWC.
                        this.m_rdbGXYVisitSHFSZDZYXWC.Checked = true;
                    }
                }
                //服务记录信息
                this.m_cboGXYVisitFZJC.Text = p_objRecord.m_strASSISTCHECK_VHCR;
                // Classification codes 1 to 4 each check one radio button; other values check
                // none.
                if (p_objRecord.m_intVISITCLASSIFY_INT == 1)
                {
                    // Code 1 checks m_rdbGXYVisitCCSFFLKZMY.
                    this.m_rdbGXYVisitCCSFFLKZMY.Checked = true;
                }
                else if (p_objRecord.m_intVISITCLASSIFY_INT == 2)
                {
                    // Code 2 checks m_rdbGXYVisitCCSFFLKZBMY.
                    this.m_rdbGXYVisitCCSFFLKZBMY.Checked = true;
                }
                else if (p_objRecord.m_intVISITCLASSIFY_INT == 3)
                {
                    // Code 3 checks m_rdbGXYVisitCCSFFLBLFY.
                    this.m_rdbGXYVisitCCSFFLBLFY.Checked = true;
                }
                else if (p_objRecord.m_intVISITCLASSIFY_INT == 4)
                {
                    // Code 4 checks m_rdbGXYVisitCCSFFLBFZ.
                    this.m_rdbGXYVisitCCSFFLBFZ.Checked = true;
                }
                // Referral organisation text is shown whatever the referral code is.
                this.m_cboGXYVisitJGJKB.Text = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                // Here 0 is a real value that checks the "no reaction" radio; only values other
                // than 0 and 1 leave both unchecked.
                if (p_objRecord.m_intAdverseDrugReactions_int == 0)
                {
                    // Code 0 checks m_rdbGXYVisitYWBLFYW.
                    this.m_rdbGXYVisitYWBLFYW.Checked = true;
                }
                else if (p_objRecord.m_intAdverseDrugReactions_int == 1)
                {
                    // Code 1 checks m_rdbGXYVisitYWBLFYY.
                    this.m_rdbGXYVisitYWBLFYY.Checked = true;
                }
                // The reaction description is copied whether or not a reaction is recorded.
                this.m_cboGXYVisitYWBLFYYcbo.Text = p_objRecord.m_strAdverseDrugReactionsInfo_vchr;
                // Follow-up opinion is copied into the rich text box as plain Text.
                this.m_txtGXY_SFYJ.Text = p_objRecord.m_strFOLLOWUPIDEA_VCHR;
                // Family signature text is copied last; nothing after it depends on the order of
                // these assignments.
                this.m_txtListGXY_FWDXQM.Text = p_objRecord.m_strFAMILIESSIGNATURE_VCHR;
            }

        }

        #endregion

    }
}

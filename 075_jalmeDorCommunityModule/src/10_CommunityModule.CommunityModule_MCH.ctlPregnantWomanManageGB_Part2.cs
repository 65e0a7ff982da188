/*
 * Moves antenatal and postpartum follow-up records between value objects and the controls of the
 * pregnant-woman management form. Each Set method fills one panel's controls from a loaded record
 * and keeps that record in a control's Tag. Each Get method rebuilds a record from the controls
 * and reuses the SEQID found in that Tag, or -1 when nothing was loaded. Each validator checks a
 * panel's required fields and is meant to pass before the matching Get method converts the date
 * and count text. Multi-choice groups are stored as strings of '0'/'1' flags, and single choices
 * as 1 or 2, with 0 meaning neither.
 */
using System;
using System.Windows.Forms;

using jalmeDor;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.CommunitySystem;

using jalmeDor.CommunitySystemVO;



namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageGB
    {

        /// <summary>
        /// 设置初诊记录登记表数据
        /// </summary>
        /// <param name="p_objVO">初诊记录登记表VO</param>
        internal void m_mthSetFirstInterviewRecord(clsFirstInterviewRecord_VO p_objVO)
        {
            // A null record returns at once, so every control keeps whatever it showed before.
            if (p_objVO == null) return;

            m_txtZFXM.Text = p_objVO.m_strZFXM_VCHR;
            // A husband's age of 0 is treated as not entered and shown as an empty box. Any other
            // value is shown as its digits.
            m_txtZFNL.Text = p_objVO.m_intZFNL_INT == 0 ? "" : p_objVO.m_intZFNL_INT.ToString();
            m_txtZFDH.Text = p_objVO.m_strZFDH_VCHR;

            m_txtPregWeekCount.Text = p_objVO.m_strYZ_VCHR;

            // The pregnancy count is shown even when it is 0. The birth count on the next line is
            // blanked for 0 instead.
            m_txtPregCount.Text = p_objVO.m_intYC_INT.ToString();
            // Comparing the formatted text with "0" has the same effect as comparing the integer
            // with 0. A zero birth count displays as empty.
            m_txtBirthCount.Text = p_objVO.m_intCC_INT.ToString() == "0" ? "" : p_objVO.m_intCC_INT.ToString();

            // A stored date string of 0001年01月01日 is year 1 in the same pattern. It is swapped for
            // the picker's blank placeholder, which the validators in this class treat as "no date
            // entered".
            m_dtpLastYJDate.Text = p_objVO.m_strMCYJ_DAT == "0001年01月01日" ? "    年  月  日" : p_objVO.m_strMCYJ_DAT;
            m_dtpExpChildBirth.Text = p_objVO.m_strYCQ_DAT == "0001年01月01日" ? "    年  月  日" : p_objVO.m_strYCQ_DAT;

            #region 既往史
            // Past history is an 8-character flag string, with one position per check box in the
            // order shown. For example, "00100001" ticks SZB and the "other" box and fills the
            // "other" text. A '1' ticks a box, and any other character leaves that box as it was.
            // A string of any other length skips the whole section.
            if (p_objVO.m_strJWS_VCHR.Length == 8)
            {
                if (p_objVO.m_strJWS_VCHR[0] == '1') m_chkJWBS_W.Checked = true;
                if (p_objVO.m_strJWS_VCHR[1] == '1') m_chkJWBS_XZB.Checked = true;
                if (p_objVO.m_strJWS_VCHR[2] == '1') m_chkJWBS_SZB.Checked = true;
                if (p_objVO.m_strJWS_VCHR[3] == '1') m_chkJWBS_GZB.Checked = true;
                if (p_objVO.m_strJWS_VCHR[4] == '1') m_chkJWBS_GXY.Checked = true;
                if (p_objVO.m_strJWS_VCHR[5] == '1') m_chkJWBS_PX.Checked = true;
                if (p_objVO.m_strJWS_VCHR[6] == '1') m_chkJWBS_TNB.Checked = true;
                // The last flag is "other". Only when it is set is the free-text detail copied
                // into the combo box.
                if (p_objVO.m_strJWS_VCHR[7] == '1')
                {
                    m_chkJWBS_QT.Checked = true;
                    m_cboJWBS_QT.Text = p_objVO.m_strJWSQT_VCHR;
                }
            }
            #endregion

            #region 家族史
            // Family history uses the same scheme with 3 positions. The third position is "other"
            // and brings its free text with it.
            if (p_objVO.m_strJZS_VCHR.Length == 3)
            {
                if (p_objVO.m_strJZS_VCHR[0] == '1') m_chkJZS_YCXJBS.Checked = true;
                if (p_objVO.m_strJZS_VCHR[1] == '1') m_chkJZS_JSJBS.Checked = true;
                if (p_objVO.m_strJZS_VCHR[2] == '1')
                {
                    m_chkJZS_QT.Checked = true;
                    m_cboJZSQT.Text = p_objVO.m_strJZSQT_VCHR;
                }
            }
            #endregion

            #region 妇科手术史
            // Surgery history is 1 for the "none" radio and 2 for the "yes" radio plus its detail
            // text. Any other value, such as 0, leaves both radios untouched.
            if (p_objVO.m_intSSS_INT == 1) m_rdbFKSSS_W.Checked = true;
            else if (p_objVO.m_intSSS_INT == 2)
            {
                m_rdbFKSSS_Y.Checked = true;
                m_cboSSS.Text = p_objVO.m_strSSS_VCHR;
            }
            #endregion

            #region 体格检查
            // The exam measurements are free text and are copied exactly as stored, with no
            // parsing or unit handling.
            m_txtYCS_LC.Text = p_objVO.m_strLC_VCHR;

            m_txtYCS_ST.Text = p_objVO.m_strST_VCHR;

            m_txtYCS_SC.Text = p_objVO.m_strSC_VCHR;

            m_txtYCS_XSESW.Text = p_objVO.m_strXSESW_VCHR;

            m_txtSG.Text = p_objVO.m_strSG_VCHR;

            m_txtTZ.Text = p_objVO.m_strTZ_VCHR;

            m_txtTZZS.Text = p_objVO.m_strTZZS_VCHR;

            m_txtXY.Text = p_objVO.m_strXY_VCHR;

            // Each exam item from here on follows one pattern: 1 selects the WJYC radio, and 2
            // selects the YC radio and fills the matching abnormality combo. Other values select
            // nothing.
            if (p_objVO.m_intXZ_INT == 1) m_rdbXZ_WJYC.Checked = true;
            else if (p_objVO.m_intXZ_INT == 2)
            {
                m_rdbXZ_YC.Checked = true;
                m_cboXZYC.Text = p_objVO.m_strXZYC_VCHR;
            }

            if (p_objVO.m_intFB_INT == 1) m_rdbFB_WJYC.Checked = true;
            else if (p_objVO.m_intFB_INT == 2)
            {
                m_rdbFB_YC.Checked = true;
                m_cboFBYC.Text = p_objVO.m_strFBYC_VCHR;
            }

            if (p_objVO.m_intWY_INT == 1) m_rdbWY_WJYC.Checked = true;
            else if (p_objVO.m_intWY_INT == 2)
            {
                m_rdbWY_YC.Checked = true;
                m_cboWYYC.Text = p_objVO.m_strWYYC_VCHR;
            }

            if (p_objVO.m_intYD_INT == 1) m_rdbYD_WJYC.Checked = true;
            else if (p_objVO.m_intYD_INT == 2)
            {
                m_rdbYD_YC.Checked = true;
                m_cboYDYC.Text = p_objVO.m_strYDYC_VCHR;
            }

            if (p_objVO.m_intGJ_INT == 1) m_rdbGJ_WJYC.Checked = true;
            else if (p_objVO.m_intGJ_INT == 2)
            {
                m_rdbGJ_YC.Checked = true;
                m_cboGJYC.Text = p_objVO.m_strGJYC_VCHR;
            }

            if (p_objVO.m_intZG_INT == 1) m_rdbZG_WJYC.Checked = true;
            else if (p_objVO.m_intZG_INT == 2)
            {
                m_rdbZG_YC.Checked = true;
                m_cboZGYC.Text = p_objVO.m_strZGYC_VCHR;
            }

            if (p_objVO.m_intFJ_INT == 1) m_rdbFJ_WJYC.Checked = true;
            else if (p_objVO.m_intFJ_INT == 2)
            {
                m_rdbFJ_YC.Checked = true;
                m_cboFJYC.Text = p_objVO.m_strFJYC_VCHR;
            }
            #endregion

            #region 辅助检查
            // The lab results for blood routine, urine routine, liver function and kidney function
            // are plain strings copied unchanged into their combo boxes.
            m_cboXCG_XHDBZ.Text = p_objVO.m_strXHDBZ_VCHR;

            m_cboXCG_BXBJSZ.Text = p_objVO.m_strBXBJSZ_VCHR;

            m_cboXCG_XXBJSZ.Text = p_objVO.m_strXXBJSZ_VCHR;

            m_cboXCG_QT.Text = p_objVO.m_strXCGQT_VCHR;

            m_cboNCG_NDB.Text = p_objVO.m_strNDB_VCHR;

            m_cboNCG_NT.Text = p_objVO.m_strNT_VCHR;

            m_cboNCG_NTT.Text = p_objVO.m_strNTT_VCHR;

            m_cboNCG_NQX.Text = p_objVO.m_strNQX_VCHR;

            m_cboNCG_QT.Text = p_objVO.m_strNCGQT_VCHR;

            m_cboGGN_XQGBZAM.Text = p_objVO.m_strXQGBZAM_VCHR;

            m_cboGGN_XQGCZAM.Text = p_objVO.m_strXQGCZAM_VCHR;

            m_cboGGN_BDB.Text = p_objVO.m_strBDB_VCHR;

            m_cboGGN_ZDHS.Text = p_objVO.m_strZDHS_VCHR;

            m_cboGGN_JHDHS.Text = p_objVO.m_strJHDHS_VCHR;

            m_cboSGN_XQJG.Text = p_objVO.m_strSQJG_VCHR;
            m_cboSGN_XNSD.Text = p_objVO.m_strXNSD_VCHR;
            m_cboSGN_XJND.Text = p_objVO.m_strXJND_VCHR;
            m_cboSGN_XNND.Text = p_objVO.m_strXNND_VCHR;
            #endregion

            #region 阴道分泌物
            // Vaginal discharge is a 4-character flag string. The fourth position is "other" and
            // also fills its free-text combo. Other lengths skip the section.
            if (p_objVO.m_strYDFMW_VCHR.Length == 4)
            {
                if (p_objVO.m_strYDFMW_VCHR[0] == '1') m_chkYDFMW_WJYC.Checked = true;
                if (p_objVO.m_strYDFMW_VCHR[1] == '1') m_chkYDFMW_DC.Checked = true;
                if (p_objVO.m_strYDFMW_VCHR[2] == '1') m_chkYDFMW_MJ.Checked = true;
                if (p_objVO.m_strYDFMW_VCHR[3] == '1')
                {
                    m_chkYDFMW_QT.Checked = true;
                    m_cboYDFMW_QT.Text = p_objVO.m_strYDFMWQT_VCHR;
                }
            }
            #endregion

            #region 梅毒血清学试验

            // The syphilis serology result only chooses between two radios and has no detail text.
            // Values other than 1 and 2 leave both unchecked.
            if (p_objVO.m_intMDXQXSY_INT == 1) m_rdbMDXQXSY_1.Checked = true;
            else if (p_objVO.m_intMDXQXSY_INT == 2) m_rdbMDXQXSY_2.Checked = true;

            #endregion

            #region HIV抗体检测
            if (p_objVO.m_intHIVKTJC_INT == 1) m_rdbHIV_1.Checked = true;
            else if (p_objVO.m_intHIVKTJC_INT == 2) m_rdbHIV_2.Checked = true;
            #endregion

            #region 总体评估
            // The overall assessment uses the 1/2 pattern. Value 2 also restores the abnormality
            // description.
            if (p_objVO.m_intZTPG_INT == 1) m_rdbZTPG_WJYC.Checked = true;
            else if (p_objVO.m_intZTPG_INT == 2)
            {
                m_rdbZTPG_YC.Checked = true;
                m_cboZTPGYC.Text = p_objVO.m_strZTPGYC_VCHR;
            }
            #endregion

            #region 转诊
            // For a referral with value 2, both the reason and the receiving
            // institution/department text are restored.
            if (p_objVO.m_intZZ_INT == 1) m_rdbZZ_W.Checked = true;
            else if (p_objVO.m_intZZ_INT == 2)
            {
                m_rdbZZ_Y.Checked = true;
                m_cboZZYY.Text = p_objVO.m_strZZYY_VCHR;
                m_cboZZJGJKS.Text = p_objVO.m_strZZJG_VCHR;
            }
            #endregion

            #region 初诊随访信息
            ////下次随访日期
            m_dtpXCSFRQ.Text = p_objVO.m_dtmXCSFRQ_DAT.ToString("yyyy年MM月dd日");

            ////随访医生
            m_lsvSFYS.Value = p_objVO.m_strINTERVIEWDOCTORID_CHR;
            // The doctor picker keeps the doctor ID in Value and the display name in Text. It is
            // disabled after loading, so the recorded doctor cannot be changed through it.
            m_lsvSFYS.Text = p_objVO.m_strINTERVIEWDOCTORNAME_VCHR;
            m_lsvSFYS.Enabled = false;

            ////填表日期
            m_dtpTBRQ.Text = p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
            // The form-fill date is also locked once a stored record has been shown.
            m_dtpTBRQ.Enabled = false;
            #endregion

            #region 标记对象
            // The loaded record stays on tabControl2.Tag, so the rest of the form can reach the
            // record currently on display.
            tabControl2.Tag = p_objVO;
            #endregion
        }
        #region 复查、化验结果

        /// <summary>
        /// The required-field check for the re-examination panel runs its tests in order and stops
        /// at the first failure. A failure shows a message and returns false. The date and doctor
        /// failures also move focus to the offending control. A true result means that
        /// m_mthGetAgainInterviewRecordVO can convert its date and count text.
        /// </summary>
        private bool m_blnValideNotNullAgainInterview()
        {
            // The pregnancy count comes from m_cmbPregCount, which the message ties to the
            // antenatal first-visit record. No focus is set because the fix lies on that record.
            if (m_cmbPregCount.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("孕次不能为空，请先填写产前初诊记录。", "孕产妇管理");

                return false;
            }

            // A date picker that still shows the blank placeholder counts as having no date.
            if (m_dtpCQFZ_SFRQ.Text == "    年  月  日")
            {
                m_objController.m_mthShowMessageDialog("请填写随访日期。", "孕产妇管理");

                m_dtpCQFZ_SFRQ.Focus();
                return false;
            }

            if (m_lsvCQSF_SFYS.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("请选择随访医生！", "孕产妇管理");

                m_lsvCQSF_SFYS.Focus();
                return false;
            }

            // The next-visit date is required too, because the Get method converts it with
            // Convert.ToDateTime.
            if (m_dtpCQFZ_XCSFRQ.Text == "    年  月  日")
            {
                m_objController.m_mthShowMessageDialog("请填写下次随访日期！", "孕产妇管理");

                m_dtpCQFZ_XCSFRQ.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a new re-examination record from the panel's controls and does no validation
        /// itself. Convert.ToDateTime and Convert.ToInt16 below assume
        /// m_blnValideNotNullAgainInterview has already returned true.
        /// </summary>
        internal void m_mthGetAgainInterviewRecordVO(out clsAgainInterviewRecord_VO p_objVO)
        {
            p_objVO = new clsAgainInterviewRecord_VO();

            // The Tag holds the record last shown by m_mthSetAgainInterviewRecord. When no record
            // has been loaded, SEQID is -1. Otherwise the loaded record's SEQID is carried over.
            if (m_dtpCQFZ_SFRQ.Tag == null)
            {
                p_objVO.m_lngSEQID_INT = -1;
            }
            else
            {
                p_objVO.m_lngSEQID_INT = ((clsAgainInterviewRecord_VO)m_dtpCQFZ_SFRQ.Tag).m_lngSEQID_INT;
            }

            // m_objCurrentInhabitant must already be set. Its resident code links this record to
            // that person.
            p_objVO.m_strINHABITANTCODE_VCHR = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;

            ////获得随访日期
            p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(m_dtpCQFZ_SFRQ.Text);

            ////孕次
            p_objVO.m_intYC_INT = Convert.ToInt16(m_cmbPregCount.Text);

            ////获得孕周
            p_objVO.m_strYZ_VCHR = m_txtCQFZ_YZ.Text;

            ////获得主诉
            p_objVO.m_strZS_VCHR = m_txtCQFZ_ZS.Text.Trim();

            ////获得宫底高度
            p_objVO.m_strGDGD_VCHR = m_txtCQFZ_GDGD.Text;

            ////获得胎方位
            p_objVO.m_strFW_VCHR = m_txtCQFZ_FW.Text;

            ////获得胎心率
            p_objVO.m_strTXL_VCHR = m_txtCQFZ_TXL.Text;

            ////获得血压
            p_objVO.m_strXY_VCHR = m_txtCQFZ_XY.Text;

            ////获得体重
            p_objVO.m_strTZ_VCHR = m_txtCQFZ_TZ.Text;

            ////获得血红蛋白值
            p_objVO.m_strXHDBZ_VCHR = m_txtCQFZ_XHDBZ.Text;

            ////获得尿蛋白
            p_objVO.m_strNDB_VCHR = m_txtCQFZ_NDB.Text;

            ////获得其他检测
            p_objVO.m_strQTJC_VCHR = m_txtCQFZ_QTJC.Text.Trim();

            ////分类
            if (m_rdbCQFZ_FLWJYC.Checked) p_objVO.m_intFL_INT = 1;
            else if (m_rdbCQFZ_FLYC.Checked) p_objVO.m_intFL_INT = 2;
            else p_objVO.m_intFL_INT = 0;
            // The abnormality text is copied whichever radio is checked, so it may be non-empty
            // even when the category is 1.
            p_objVO.m_strFLYC_VCHR = m_cboCQFZ_FLYC.Text.Trim();

            ////指导
            string l_strZD = string.Empty;
            // Guidance is packed into a 7-character flag string, one position per check box in the
            // order GRWS, SS, XL, YD, ZWJH, MRWY, FMZB. For example, ticking only GRWS and FMZB
            // gives "1000001". m_mthSetAgainInterviewRecord reads the same positions back.
            if (m_chkCQFZ_GRWS.Checked) l_strZD += "1";
            else l_strZD += "0";

            if (m_chkCQFZ_SS.Checked) l_strZD += "1";
            else l_strZD += "0";

            if (m_chkCQFZ_XL.Checked) l_strZD += "1";
            else l_strZD += "0";

            if (m_chkCQFZ_YD.Checked) l_strZD += "1";
            else l_strZD += "0";

            if (m_chkCQFZ_ZWJH.Checked) l_strZD += "1";
            else l_strZD += "0";

            if (m_chkCQFZ_MRWY.Checked) l_strZD += "1";
            else l_strZD += "0";

            if (m_chkCQFZ_FMZB.Checked) l_strZD += "1";
            else l_strZD += "0";

            // The string always has exactly 7 characters, which matches the length that the
            // loading method accepts.
            p_objVO.m_strZD_VCHR = l_strZD;

            ////转诊
            if (m_rdbCQFZ_ZZW.Checked) p_objVO.m_intZZ_INT = 1;
            else if (m_rdbCQFZ_ZZY.Checked) p_objVO.m_intZZ_INT = 2;
            else p_objVO.m_intZZ_INT = 0;
            // As with the category above, the referral reason and institution are copied even when
            // the "no referral" radio is checked.
            p_objVO.m_strZZYY_VCHR = m_cboCQFZ_ZZYY.Text.Trim();
            p_objVO.m_strZZJG_VCHR = m_cboCQFZ_ZZJG.Text.Trim();

            ////获得下次随访时间
            p_objVO.m_dtmXCSFRQ_DAT = Convert.ToDateTime(m_dtpCQFZ_XCSFRQ.Text);

            ////获得随访医生姓名id
            p_objVO.m_strINTERVIEWDOCTORID_CHR = m_lsvCQSF_SFYS.Value;

            ////获得随访医生姓名
            p_objVO.m_strINTERVIEWDOCTORNAME_VCHR = m_lsvCQSF_SFYS.Text;

            ////创建医生id
            p_objVO.m_strCREATEDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

            ////修改医生id
            p_objVO.m_strLASTMODIFYDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }

        /// <summary>
        /// 设置复查、化验结果
        /// </summary>
        /// <param name="p_objVO">复查、化验结果表VO</param>
        internal void m_mthSetAgainInterviewRecord(clsAgainInterviewRecord_VO p_objVO)
        {
            // A null record leaves the re-examination panel and its Tag unchanged.
            if (p_objVO == null) return;

            ////随访日期
            m_dtpCQFZ_SFRQ.Text = p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");

            ////孕周
            m_txtCQFZ_YZ.Text = p_objVO.m_strYZ_VCHR;

            ////主诉
            m_txtCQFZ_ZS.Text = p_objVO.m_strZS_VCHR;

            ////宫底高度
            m_txtCQFZ_GDGD.Text = p_objVO.m_strGDGD_VCHR;

            ////胎方位
            m_txtCQFZ_FW.Text = p_objVO.m_strFW_VCHR;

            ////胎心率
            m_txtCQFZ_TXL.Text = p_objVO.m_strTXL_VCHR;

            ////体重
            m_txtCQFZ_TZ.Text = p_objVO.m_strTZ_VCHR;

            ////血压
            m_txtCQFZ_XY.Text = p_objVO.m_strXY_VCHR;

            ////血红蛋白值
            m_txtCQFZ_XHDBZ.Text = p_objVO.m_strXHDBZ_VCHR;

            ////尿蛋白
            m_txtCQFZ_NDB.Text = p_objVO.m_strNDB_VCHR;

            ////其他检测
            m_txtCQFZ_QTJC.Text = p_objVO.m_strQTJC_VCHR;


            ////分类
            if (p_objVO.m_intFL_INT == 1) m_rdbCQFZ_FLWJYC.Checked = true;
            else if (p_objVO.m_intFL_INT == 2)
            {
                // Category 2 restores its abnormality text. Category 1 checks its radio only, and
                // other values change neither radio.
                m_rdbCQFZ_FLYC.Checked = true;
                m_cboCQFZ_FLYC.Text = p_objVO.m_strFLYC_VCHR;
            }

            ////指导
            if (p_objVO.m_strZD_VCHR.Length == 7)
            {
                // Unlike the first-visit loader, each guidance box is set both on and off. A
                // 7-character string therefore fully replaces the previous ticks, while any other
                // length leaves all seven as they were.
                if (p_objVO.m_strZD_VCHR[0] == '1') m_chkCQFZ_GRWS.Checked = true;
                else m_chkCQFZ_GRWS.Checked = false;

                if (p_objVO.m_strZD_VCHR[1] == '1') m_chkCQFZ_SS.Checked = true;
                else m_chkCQFZ_SS.Checked = false;

                if (p_objVO.m_strZD_VCHR[2] == '1') m_chkCQFZ_XL.Checked = true;
                else m_chkCQFZ_XL.Checked = false;

                if (p_objVO.m_strZD_VCHR[3] == '1') m_chkCQFZ_YD.Checked = true;
                else m_chkCQFZ_YD.Checked = false;

                if (p_objVO.m_strZD_VCHR[4] == '1') m_chkCQFZ_ZWJH.Checked = true;
                else m_chkCQFZ_ZWJH.Checked = false;

                if (p_objVO.m_strZD_VCHR[5] == '1') m_chkCQFZ_MRWY.Checked = true;
                else m_chkCQFZ_MRWY.Checked = false;

                if (p_objVO.m_strZD_VCHR[6] == '1') m_chkCQFZ_FMZB.Checked = true;
                else m_chkCQFZ_FMZB.Checked = false;
            }

            ////转诊
            if (p_objVO.m_intZZ_INT == 1) m_rdbCQFZ_ZZW.Checked = true;
            else if (p_objVO.m_intZZ_INT == 2)
            {
                // Only a referral value of 2 restores the reason and institution. Value 1 checks
                // the "no referral" radio and leaves those combos as they were.
                m_rdbCQFZ_ZZY.Checked = true;
                m_cboCQFZ_ZZYY.Text = p_objVO.m_strZZYY_VCHR;
                m_cboCQFZ_ZZJG.Text = p_objVO.m_strZZJG_VCHR;
            }

            //下次随访日期
            m_dtpCQFZ_XCSFRQ.Text = p_objVO.m_dtmXCSFRQ_DAT.ToString("yyyy年MM月dd日");

            ////随访医生
            m_lsvCQSF_SFYS.Value = p_objVO.m_strINTERVIEWDOCTORID_CHR;
            // The doctor ID goes into Value and the name into Text, mirroring how the Get method
            // reads them back. The picker is then disabled.
            m_lsvCQSF_SFYS.Text = p_objVO.m_strINTERVIEWDOCTORNAME_VCHR;
            m_lsvCQSF_SFYS.Enabled = false;

            ////标记对象
            m_dtpCQFZ_SFRQ.Tag = p_objVO;
        }

        #endregion

        /// <summary>
        /// 窗体退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            Exit();
        }
        #region 产后访视

        /// <summary>
        /// The postpartum-visit validator applies the same four checks and the same first-failure
        /// behaviour as the re-examination validator, but to the CHFS controls.
        /// </summary>
        private bool m_blnValideNotNullPostpartumInterview()
        {
            if (m_cmbPregCount.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("孕次不能为空，请先填写产前初诊记录。", "孕产妇管理");

                return false;
            }

            if (m_dtpCHFS_SFRQ.Text == "    年  月  日")
            {
                m_objController.m_mthShowMessageDialog("请填写随访日期。", "孕产妇管理");
                m_dtpCHFS_SFRQ.Focus();
                return false;
            }

            // An empty doctor name counts as no doctor chosen, whatever ID Value may hold.
            if (m_lsvCHFS_SFYS.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("请选择随访医生！", "孕产妇管理");

                m_lsvCHFS_SFYS.Focus();
                return false;
            }

            if (m_dtpCHFS_XCSFRQ.Text == "    年  月  日")
            {
                m_objController.m_mthShowMessageDialog("请填写下次随访日期！", "孕产妇管理");

                m_dtpCHFS_XCSFRQ.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a postpartum visit record from the CHFS controls. It relies on
        /// m_blnValideNotNullPostpartumInterview having passed so that the two dates and the
        /// pregnancy count convert.
        /// </summary>
        internal void m_mthGetPostPartumInterviewRecordVO(out clsPostpartuminterviewGB_VO p_objVO)
        {
            p_objVO = new clsPostpartuminterviewGB_VO();

            // The SEQID comes from the record that m_mthSetPostPartumInterviewRecord stored in
            // this Tag, or is -1 when none was loaded.
            if (m_dtpCHFS_SFRQ.Tag == null)
            {
                p_objVO.m_lngSEQID_INT = -1;
            }
            else
            {
                p_objVO.m_lngSEQID_INT = ((clsPostpartuminterviewGB_VO)m_dtpCHFS_SFRQ.Tag).m_lngSEQID_INT;
            }

            // This record is tied to the current resident through the resident code, just like the
            // re-examination record.
            p_objVO.m_strINHABITANTCODE_VCHR = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;

            ////访视日期
            p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(m_dtpCHFS_SFRQ.Text);

            ////孕次
            p_objVO.m_intYC_INT = Convert.ToInt16(m_cmbPregCount.Text);

            ////体温
            p_objVO.m_strTW_VCHR = m_txtCHFS_TW.Text;

            ////一般健康状况
            p_objVO.m_strYBJKZK_VCHR = m_txtCHFS_YBJKZK.Text.Trim();

            ////一般心理状况
            p_objVO.m_strYBXLZK_VCHR = m_txtCHFS_YBXLZK.Text.Trim();

            ////血压
            p_objVO.m_strXY_VCHR = m_txtCHFS_XY.Text;

            ////乳房
            if (m_rdbCHFS_RFZC.Checked) p_objVO.m_intRF_INT = 1;
            else if (m_rdbCHFS_RFYC.Checked) p_objVO.m_intRF_INT = 2;
            else p_objVO.m_intRF_INT = 0;
            // The breast, lochia, uterus and wound findings each map the normal radio to 1 and the
            // abnormal radio to 2, with 0 for neither. The detail text is trimmed and copied
            // regardless of which radio is checked.
            p_objVO.m_strRFYC_VCHR = m_cboCHFS_RFYC.Text.Trim();

            ////恶露
            if (m_rdbCHFS_ELZC.Checked) p_objVO.m_intEL_INT = 1;
            else if (m_rdbCHFS_ELYC.Checked) p_objVO.m_intEL_INT = 2;
            else p_objVO.m_intEL_INT = 0;
            p_objVO.m_strELYC_VCHR = m_cboCHFS_ELYC.Text.Trim();

            ////子宫
            if (m_rdbCHFS_ZGZC.Checked) p_objVO.m_intZG_INT = 1;
            else if (m_rdbCHFS_ZGYC.Checked) p_objVO.m_intZG_INT = 2;
            else p_objVO.m_intZG_INT = 0;
            p_objVO.m_strZGYC_VCHR = m_cboCHFS_ZGYC.Text.Trim();

            ////伤口
            if (m_rdbCHFS_SKZC.Checked) p_objVO.m_intSK_INT = 1;
            else if (m_rdbCHFS_SKYC.Checked) p_objVO.m_intSK_INT = 2;
            else p_objVO.m_intSK_INT = 0;
            p_objVO.m_strSKYC_VCHR = m_cboCHFS_SKYC.Text.Trim();

            ////其他
            p_objVO.m_strQT_VCHR = m_txtCHFS_QT.Text.Trim();

            ////分类
            if (m_rdbCHFS_FLZC.Checked) p_objVO.m_intFL_INT = 1;
            else if (m_rdbCHFS_FLYC.Checked) p_objVO.m_intFL_INT = 2;
            else p_objVO.m_intFL_INT = 0;
            // The classification uses the same 1/2/0 mapping, and its abnormality text is copied
            // unconditionally as well.
            p_objVO.m_strFLYC_VCHR = m_cboCHFS_FLYC.Text.Trim();

            ////指导
            string l_strZD = string.Empty;

            // Postpartum guidance is a 6-character flag string in the order ZDGRWS, ZDXL, ZDYY,
            // ZGMRWY, XSEHLJWY, ZDQT. For example, personal hygiene plus "other" gives "100001".
            // The last position is paired with the free text in m_strZDQT_VCHR.
            if (m_chkCHFS_ZDGRWS.Checked) l_strZD += "1";
            else l_strZD += "0";

            if (m_chkCHFS_ZDXL.Checked) l_strZD += "1";
            else l_strZD += "0";

            if (m_chkCHFS_ZDYY.Checked) l_strZD += "1";
            else l_strZD += "0";

            if (m_chkCHFS_ZGMRWY.Checked) l_strZD += "1";
            else l_strZD += "0";

            if (m_chkCHFS_XSEHLJWY.Checked) l_strZD += "1";
            else l_strZD += "0";

            if (m_chkCHFS_ZDQT.Checked) l_strZD += "1";
            else l_strZD += "0";

            p_objVO.m_strZD_VCHR = l_strZD;

            // The "other guidance" text is saved separately from the flag string, even when the
            // "other" box is unticked.
            p_objVO.m_strZDQT_VCHR = m_cboCHFS_ZDQT.Text.Trim();

            ////转诊
            if (m_rdbCHFS_ZZW.Checked) p_objVO.m_intZZ_INT = 1;
            else if (m_rdbCHFS_ZZY.Checked) p_objVO.m_intZZ_INT = 2;
            else p_objVO.m_intZZ_INT = 0;
            // The referral reason and institution are copied whatever the referral radios show.
            p_objVO.m_strZZYY_VCHR = m_cboCHFS_ZZYY.Text.Trim();
            p_objVO.m_strZZJG_VCHR = m_cboCHFS_ZZJG.Text.Trim();

            ////获得下次随访时间
            p_objVO.m_dtmNEXTINTERVIEWDATE_DAT = Convert.ToDateTime(m_dtpCHFS_XCSFRQ.Text);

            ////获得随访医生姓名id
            p_objVO.m_strINTERVIEWERID_CHR = m_lsvCHFS_SFYS.Value;

            ////获得随访医生姓名
            p_objVO.m_strINTERVIEWER_CHR = m_lsvCHFS_SFYS.Text;

            ////创建医生id
            p_objVO.m_strCREATEDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

            ////修改医生id
            p_objVO.m_strLASTMODIFYDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }
        /// <summary>
        /// 从数据库中获取的产后访视记录表数据进行设置
        /// </summary>
        /// <param name="p_objVO">产后访视记录表VO</param>
        internal void m_mthSetPostPartumInterviewRecord(clsPostpartuminterviewGB_VO p_objVO)
        {
            // A null record leaves the postpartum panel and its Tag unchanged.
            if (p_objVO == null) return;

            ////随访日期
            m_dtpCHFS_SFRQ.Text = p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");

            ////体温
            m_txtCHFS_TW.Text = p_objVO.m_strTW_VCHR;

            ////血压
            m_txtCHFS_XY.Text = p_objVO.m_strXY_VCHR;

            ////一般健康状况
            m_txtCHFS_YBJKZK.Text = p_objVO.m_strYBJKZK_VCHR;

            ////一般心理状况
            m_txtCHFS_YBXLZK.Text = p_objVO.m_strYBXLZK_VCHR;

            ////乳房
            if (p_objVO.m_intRF_INT == 1) m_rdbCHFS_RFZC.Checked = true;
            else if (p_objVO.m_intRF_INT == 2) m_rdbCHFS_RFYC.Checked = true;
            // In this loader the abnormality text is always written, even for a normal finding.
            // Unlike the antenatal loaders, it is not limited to value 2.
            m_cboCHFS_RFYC.Text = p_objVO.m_strRFYC_VCHR;

            ////恶露
            if (p_objVO.m_intEL_INT == 1) m_rdbCHFS_ELZC.Checked = true;
            else if (p_objVO.m_intEL_INT == 2) m_rdbCHFS_ELYC.Checked = true;
            m_cboCHFS_ELYC.Text = p_objVO.m_strELYC_VCHR;

            ////子宫
            if (p_objVO.m_intZG_INT == 1) m_rdbCHFS_ZGZC.Checked = true;
            else if (p_objVO.m_intZG_INT == 2) m_rdbCHFS_ZGYC.Checked = true;
            m_cboCHFS_ZGYC.Text = p_objVO.m_strZGYC_VCHR;

            ////伤口
            if (p_objVO.m_intSK_INT == 1) m_rdbCHFS_SKZC.Checked = true;
            else if (p_objVO.m_intSK_INT == 2) m_rdbCHFS_SKYC.Checked = true;
            m_cboCHFS_SKYC.Text = p_objVO.m_strSKYC_VCHR;

            ////其他
            m_txtCHFS_QT.Text = p_objVO.m_strQT_VCHR;

            ////分类
            if (p_objVO.m_intFL_INT == 1) m_rdbCHFS_FLZC.Checked = true;
            else if (p_objVO.m_intFL_INT == 2) m_rdbCHFS_FLYC.Checked = true;
            m_cboCHFS_FLYC.Text = p_objVO.m_strFLYC_VCHR;

            ////指导
            if (p_objVO.m_strZD_VCHR.Length == 6)
            {
                // Only '1' positions tick a box, and any other character leaves that box as it
                // was. The loader accepts only a 6-character string, the length the Get method
                // produces.
                if (p_objVO.m_strZD_VCHR[0] == '1') m_chkCHFS_ZDGRWS.Checked = true;
                if (p_objVO.m_strZD_VCHR[1] == '1') m_chkCHFS_ZDXL.Checked = true;
                if (p_objVO.m_strZD_VCHR[2] == '1') m_chkCHFS_ZDYY.Checked = true;
                if (p_objVO.m_strZD_VCHR[3] == '1') m_chkCHFS_ZGMRWY.Checked = true;
                if (p_objVO.m_strZD_VCHR[4] == '1') m_chkCHFS_XSEHLJWY.Checked = true;
                if (p_objVO.m_strZD_VCHR[5] == '1') m_chkCHFS_ZDQT.Checked = true;
                // The "other guidance" text is restored only when the flag string has the expected
                // 6 characters.
                m_cboCHFS_ZDQT.Text = p_objVO.m_strZDQT_VCHR;
            }

            ////转诊
            if (p_objVO.m_intZZ_INT == 1) m_rdbCHFS_ZZW.Checked = true;
            else if (p_objVO.m_intZZ_INT == 2) m_rdbCHFS_ZZY.Checked = true;
            // The referral text is restored for any referral value, including 1 and 0.
            m_cboCHFS_ZZYY.Text = p_objVO.m_strZZYY_VCHR;
            m_cboCHFS_ZZJG.Text = p_objVO.m_strZZJG_VCHR;

            //下次随访日期
            m_dtpCHFS_XCSFRQ.Text = p_objVO.m_dtmNEXTINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");

            ////随访医生
            m_lsvCHFS_SFYS.Value = p_objVO.m_strINTERVIEWERID_CHR;
            // The doctor's name fills Text and the ID fills Value, and the picker is then locked.
            // The record goes into m_dtpCHFS_SFRQ.Tag so the next Get reuses its SEQID.
            m_lsvCHFS_SFYS.Text = p_objVO.m_strINTERVIEWER_CHR;
            m_lsvCHFS_SFYS.Enabled = false;

            ////标记对象
            m_dtpCHFS_SFRQ.Tag = p_objVO;
        }

        #endregion



        /// <summary>
        /// The 42-day postpartum validator checks the pregnancy count, the visit date and the
        /// visiting doctor in that order, using the CH42 controls. Unlike the other two validators,
        /// it has no next-visit-date check.
        /// </summary>
        private bool m_blnValideNotNullPostpartumInterview42()
        {
            if (m_cmbPregCount.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("孕次不能为空，请先填写产前初诊记录。", "孕产妇管理");

                return false;
            }

            if (m_dtpCH42_SFRQ.Text == "    年  月  日")
            {
                m_objController.m_mthShowMessageDialog("请填写随访日期。", "孕产妇管理");
                m_dtpCH42_SFRQ.Focus();
                return false;
            }

            if (m_lsvCH42_SFYS.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("请选择随访医生！", "孕产妇管理");

                m_lsvCH42_SFYS.Focus();
                return false;
            }

            // Reaching here means all three checks passed and no message was shown.
            return true;
        }

    }
}

/*
 * Copies a hypertension follow-up visit from the form's controls into a record object, using the
 * field set of whichever tab is selected: the older follow-up form or the national-standard one.
 * Checkbox groups are turned into strings by m_mthGetCheck_checkbox, radio groups become numeric
 * or string codes, and numeric boxes are checked by m_blnIsNUmber before parsing. Vital signs
 * outside fixed ranges ask the user to confirm. When the user cancels or an entry is invalid, the
 * caller's reference is set to null and the offending control gets focus. So the caller must test
 * the record for null before saving it.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using System.Text;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : jalmeDor.CommunitySystem.ctlCSBaseControl,IWorkItem
    {
        /// <summary>
        /// The record is passed by ref so that this method can replace the caller's reference with
        /// null, which is the only signal that input was rejected or the user backed out. On
        /// success the same object comes back filled in. Fields whose controls are blank or
        /// unselected are either set to a default (0, empty string, DateTime.MinValue) or left
        /// untouched. If the selected tab's title matches neither branch, nothing is written at
        /// all.
        /// </summary>
        internal void m_mthGetGXYVisitRecordVO(ref clsGXYVisitRecordVO p_objRecord)
        {
            // The branch is chosen by the tab's visible title ("hypertension patient follow-up
            // record"), so changing that caption in the designer would silently skip this whole
            // block.
            if (m_tabHypertension.SelectedTab.Text == "高血压患者随访记录")
            {
                #region 老随访表
                // Convert.ToDateTime throws FormatException on text it cannot parse, and nothing
                // in this method catches it.
                p_objRecord.m_dtmRECORDDATE_DAT = Convert.ToDateTime(m_dtp_RecordDate.Text);
                p_objRecord.m_strRECORDDOCNAME_VCHR = m_txtListDocName.Text;
                p_objRecord.m_strEntryPersonName_vchr = m_txtListEntryPersonGXYSF.Text;//录入人
                // The operator ID comes from the global login info, not from the form; only this
                // older-form branch sets it.
                p_objRecord.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

                StringBuilder strZZ = new StringBuilder();
                // The order of controls in each array is the order handed to
                // m_mthGetCheck_checkbox when it fills the builder, so reordering an array can
                // change the stored string.
                Control[] arrZZ_checkbox = new Control[]{
                    m_chkZZ_TT, m_chkZZ_TY, m_chkZZ_XJ, 
                    m_chkZZ_NS, m_chkZZ_XZSZ, m_chkZZ_ZTMM, 
                    m_chkZZ_HXKN, m_chkZZ_YNZD, m_chkZZ_EM, 
                    m_chkZZ_FZ, m_chkZZ_MSZB, m_chkZZ_SLMH,
                    m_chk_QT
                };
                m_mthGetCheck_checkbox(arrZZ_checkbox, ref strZZ);

                // The free text for the "other" option is stored only when its checkbox is ticked.
                // Otherwise the field keeps whatever value the record already had.
                if (m_chk_QT.Checked)
                {
                    p_objRecord.m_strHYPERTENSIONSYMPTOM_VCHR = m_txt_QT.Text;
                }
                p_objRecord.m_strHYPERTENSIONSYMPTOM_CHR = strZZ.ToString();

                StringBuilder strBFZ_QXXCZ = new StringBuilder();
                Control[] arrBFZ_checkbox = new Control[]{
                    m_chkBFZ_QXXCZ, m_chkBFZ_NCX, m_chkBFZ_TIA, 
                    m_chkBFZ_XJGS, m_chkBFZ_XJT, m_chkBFZ_XLSJ, 
                    m_chkBFZ_GXYSB, m_chkBFZ_SGNSJ, m_chkBFZ_W
                };
                m_mthGetCheck_checkbox(arrBFZ_checkbox, ref strBFZ_QXXCZ);

                p_objRecord.m_strCOMPLICATION_CHR = strBFZ_QXXCZ.ToString();

                // These are independent ifs, so a later checked button would overwrite an earlier
                // one. In a normal radio group only one is checked. If none is checked, the visit
                // type keeps its previous value.
                if (m_rdbSFFL_MZ.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 1;
                }
                if (m_rdbSFFL_JT.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 2;
                }
                if (m_rdbSFFL_DH.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 3;
                }

                // An empty box is not an error: it stores 0. Text that is present but rejected by
                // m_blnIsNUmber aborts the whole method with a null record.
                if (m_txtJC_SBP.Text!="")
                {
                    if (m_blnIsNUmber(m_txtJC_SBP.Text))
                    {
                        // The value is parsed as float and then rounded with Convert.ToInt32,
                        // which rounds half to even. For example, "120.6" gives 121 and "120.5"
                        // gives 120.
                        int x =Convert.ToInt32(float.Parse(m_txtJC_SBP.Text));
                        // Any value outside 89..139 asks for confirmation; for example, 150 and 88
                        // both prompt, while 89 and 139 do not. Declining nulls the record and
                        // returns, so none of the later fields are read.
                        if ((x > 139) || (x < 89))
                        {
                            string s = "你输入的血压值超出正常范围，是否继续？";
                            if (MessageBox.Show(s, "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_intSIGN_BLUTDRUCK_SBP_INT =x;
                            }
                            else
                            {
                                // Setting the ref parameter to null is what tells the caller to
                                // abandon the save. Focus goes back to the box so the user can
                                // correct it.
                                p_objRecord=null;
                                m_txtJC_SBP.Focus();
                                return;
                            }
                        }
                        else
                        {
                            p_objRecord.m_intSIGN_BLUTDRUCK_SBP_INT = x;
                        }

                    }
                    else
                    {
                        // The user gets only an OK button here, so non-numeric text always ends
                        // the method with a null record.
                        MessageBox.Show("请输入有效的血压值！","提示",MessageBoxButtons.OK);
                        p_objRecord = null;
                        m_txtJC_SBP.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_intSIGN_BLUTDRUCK_SBP_INT = 0;
                } 

                // The diastolic value follows the same empty/invalid/range pattern as the systolic
                // one. Here the accepted range without a prompt is 59..90, so 95 or 55 asks for
                // confirmation.
                if (m_txtJC_DBP.Text != "")
                {
                    if (m_blnIsNUmber(m_txtJC_DBP.Text))
                    {
                        int x = Convert.ToInt32(float.Parse(m_txtJC_DBP.Text));
                        if ((x > 90) || (x < 59))
                        {
                            string s = "你输入的血压值超出正常范围，是否继续？";
                            if (MessageBox.Show(s, "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_intSIGN_BLUTDRUCK_DBP_INT = x;
                            }
                            else
                            {
                                p_objRecord = null;
                                m_txtJC_DBP.Focus();
                                return;
                            }
                        }
                        else
                        {
                            p_objRecord.m_intSIGN_BLUTDRUCK_DBP_INT = x;
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        m_txtJC_DBP.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_intSIGN_BLUTDRUCK_DBP_INT = 0;
                } 

                // The pulse is handled the same way, with 59..100 accepted silently; for example,
                // 110 prompts.
                if (m_txtJC_Pulstar.Text!="")
                {
                    if (m_blnIsNUmber(m_txtJC_Pulstar.Text))
                    {
                        int x = Convert.ToInt32(float.Parse(m_txtJC_Pulstar.Text));
                        if ((x > 100) || (x < 59))
                        {
                            string s = "你输入的脉搏值超出正常范围，是否继续？";
                            if (MessageBox.Show(s, "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_intSIGN_PULSTAR_INT = x;
                            }
                            else
                            {
                                p_objRecord = null;
                                m_txtJC_Pulstar.Focus();
                                return;
                            }
                        }
                        else
                        {
                            p_objRecord.m_intSIGN_PULSTAR_INT = x;
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的脉搏值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        m_txtJC_Pulstar.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_intSIGN_PULSTAR_INT = 0;
                } 

                if (m_txtJC_Breathe.Text!="")
                {
                    if (m_blnIsNUmber(m_txtJC_Breathe.Text))
                    {
                        int x = Convert.ToInt32(float.Parse(m_txtJC_Breathe.Text));
                        // The prompt is raised only outside 10..40. A value such as 30 is accepted
                        // silently even though the message text quotes a narrower range.
                        if ((x > 40) || (x < 10))
                        {
                            string s = "你输入的呼吸值超出正常范围(15~20次/分钟)，是否继续？";
                            if (MessageBox.Show(s, "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_intSIGN_BREATHE_INT = x;
                            }
                            else
                            {
                                p_objRecord = null;
                                m_txtJC_Breathe.Focus();
                                return;
                            }
                        }
                        else
                        {
                            p_objRecord.m_intSIGN_BREATHE_INT = x;
                        }

                    }
                    else
                    {
                        MessageBox.Show("请输入有效的呼吸值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        m_txtJC_Breathe.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_intSIGN_BREATHE_INT = 0;
                } 

                // The "other" vital-sign text is written only when the box is non-empty, so a
                // blank box leaves the existing value in place.
                if (m_txtJC_Other.Text!="")
                {
                    p_objRecord.m_strSIGN_OTHER_VCHR = m_txtJC_Other.Text;
                } 

                // Medication compliance is coded 1, 2 or 3 by which radio button is checked.
                if (m_rdbFY_GZFY.Checked)
                {
                    p_objRecord.m_intTAKEMEDICINE_INT = 1;
                }
                // Reasons for code 2 are collected only in this case. For codes 1 and 3, the
                // reason fields are not touched and keep their previous contents.
                if (m_rdbFY_BGZFY.Checked)
                {
                    p_objRecord.m_intTAKEMEDICINE_INT = 2;

                    StringBuilder strBGZFY = new StringBuilder();
                    Control[] arrBGZFY_checkbox = new Control[]{
                        m_chkBGZFY_JJYY, m_chkBGZFY_WJ, m_chkBGZFY_BLFY, 
                        m_chkBGZFY_PYBFB, m_chkBGZFY_BXY, m_chkBGZFY_QT
                    };
                    m_mthGetCheck_checkbox(arrBGZFY_checkbox, ref strBGZFY);
                    // The free-text reason is copied only when its "other" checkbox is ticked; the
                    // checkbox itself is also in the array above, so it appears in the coded
                    // string too.
                    if (m_chkBGZFY_QT.Checked)
                    {
                        p_objRecord.m_strTAKEMEDICINE_REASON_VCHR = m_txtBGZFY_QT.Text;
                    }
                    p_objRecord.m_strTAKEMEDICINE_REASON_CHR = strBGZFY.ToString();
                }
                if (m_rdbFY_BFY.Checked)
                {
                    p_objRecord.m_intTAKEMEDICINE_INT = 3;
                } 

                // Unlike the reason groups, the non-drug therapy and advice groups are always
                // gathered, regardless of any radio choice.
                StringBuilder strFYWZL_XY = new StringBuilder();
                Control[] arrFYWZL_checkbox = new Control[]{
                    m_chkFYWZL_XY, m_chkFYWZL_JY, m_chkFYWZL_JJ, 
                    m_chkFYWZL_JSZF, m_chkFYWZL_JQTZ, m_chkFYWZL_TYYD,
                    m_chkFYWZL_FSXQ, m_chkFYWZL_QT, m_chkFYWZL_W
                };
                m_mthGetCheck_checkbox(arrFYWZL_checkbox, ref strFYWZL_XY);
                p_objRecord.m_strNONDRUGTHERAPY_CHR = strFYWZL_XY.ToString();  

                StringBuilder strYSJY = new StringBuilder();
                Control[] arrYSJY_checkbox = new Control[]{
                    m_chkYSJY_YWZL, m_chkYSJY_SSHTLHD, m_chkYSJY_XYKZ
                };
                m_mthGetCheck_checkbox(arrYSJY_checkbox, ref strYSJY);
                p_objRecord.m_strDOCTORADVICE_CHR = strYSJY.ToString();

                StringBuilder strJJXM = new StringBuilder();
                Control[] arrJJXM_checkbox = new Control[]{
                    m_chkJJXM_ZDGC, m_chkJJXM_SYGZ,m_chkJJXM_HDC, 
                    m_chkJJXM_LDC
                };
                m_mthGetCheck_checkbox(arrJJXM_checkbox, ref strJJXM);
                p_objRecord.m_strDOCTORADVICE_CHECK_CHR = strJJXM.ToString();

                // Referral is coded 2 for yes and 1 for no. The reason and aim strings are rebuilt
                // only for yes, so saying no leaves any earlier reason and aim values in the
                // record.
                if (m_rdbZZ_S.Checked)
                {
                    p_objRecord.m_intREFERRALS_INT = 2;

                    StringBuilder strZZYY = new StringBuilder();
                    Control[] arrZZYY_checkbox = new Control[]{
                        m_chkZZYY_FHTJ, m_chkZZYY_HZYQ
                    };
                    m_mthGetCheck_checkbox(arrZZYY_checkbox, ref strZZYY);
                    p_objRecord.m_strREFERRALSREASON_VCHR = strZZYY.ToString();

                    StringBuilder strZZMD = new StringBuilder();
                    Control[] arrZZMD_checkbox = new Control[]{
                        m_chkZZMD_MQZD, m_chkZZMD_YNZZ, m_chkZZMD_TZZLFA,
                        m_chkZZMD_HYJC, m_chkZZMD_ZKSF, m_chkZZMD_QT
                    };
                    m_mthGetCheck_checkbox(arrZZMD_checkbox, ref strZZMD);
                    p_objRecord.m_strREFERRALSAIM_CHR = strZZMD.ToString();
                    // The free text for the aim is stored only when the "other" aim checkbox is
                    // ticked.
                    if (m_chkZZMD_QT.Checked)
                    {
                        p_objRecord.m_strREFERRALSAIM_VCHR = m_txtZZMD_QT.Text;
                    }
                }
                if (m_rdbZZ_F.Checked)
                {
                    p_objRecord.m_intREFERRALS_INT = 1;
                    
                } 

                // Acceptance of management is coded 1, 2 or 3 by radio button; if none is checked,
                // the field is left as it was.
                if (m_rdbJSGL_WQ.Checked)
                {
                    p_objRecord.m_intACCEPTMANAGE_INT = 1;
                }
                if (m_rdbJSGL_MQ.Checked)
                {
                    p_objRecord.m_intACCEPTMANAGE_INT = 2;
                }
                if (m_rdbJSGL_BJS.Checked)
                {
                    p_objRecord.m_intACCEPTMANAGE_INT = 3;
                }
                // A blank date picker shows this year/month/day mask text, so comparing against it
                // detects an empty next-visit date.
                if (m_dtp_NextDate.Text == "    年  月  日")
                {
                    // Choosing Cancel nulls the record and focuses the date box. No return is
                    // needed because this is the last step of the branch. Choosing OK saves with
                    // DateTime.MinValue standing for "no next date".
                    if (MessageBox.Show("下次随访日期为空，是否继续保存？【确定】保存 【取消】返回填写","高血压随访记录",MessageBoxButtons.OKCancel)==DialogResult.Cancel)
                    {
                        p_objRecord = null;
                        m_dtp_NextDate.Focus();
                    }
                    else
                    {
                        p_objRecord.m_dtmNEXTRECORDATE_DAT = DateTime.MinValue;
                    }
                }
                else
                {
                    p_objRecord.m_dtmNEXTRECORDATE_DAT = Convert.ToDateTime(m_dtp_NextDate.Text);
                }  
                #endregion
            }
            else if (m_tabHypertension.SelectedTab.Text=="高血压患者随访记录(国标)")
            {
                #region 随访记录(国标)
                // The national-standard branch reads a separate set of controls but fills the same
                // record fields. It adds lifestyle, classification and adverse-reaction fields
                // that the older form does not set.
                p_objRecord.m_dtmRECORDDATE_DAT = Convert.ToDateTime(m_dtpGXYVisitTime.Text);
                p_objRecord.m_strRECORDDOCNAME_VCHR = m_txtListGXYVisitSFYSQM.Text;
                p_objRecord.m_strEntryPersonName_vchr = m_txtListGXYVisitLRR.Text;
                #region 症状有无
                // Here the symptom group is collected unconditionally. The "other" text comes from
                // a combo box and is stored trimmed even when empty.
                StringBuilder strZZ = new StringBuilder();
                Control[] arrZZ_checkbox = new Control[]{
                    m_ckbGXYVisitZZWZZ, m_ckbGXYVisitZZTTTY, m_ckbGXYVisitEXOT, 
                    m_ckbGXYVisitZZYHEM, m_ckbGXYVisitZZHXKN, m_ckbGXYVisitZZXJXM, 
                    m_ckbGXYVisitZZBCXBZ, m_ckbGXYVisitZZSZFM, m_ckbGXYVisitZZXZSZ
                };
                m_mthGetCheck_checkbox(arrZZ_checkbox, ref strZZ);
                p_objRecord.m_strHYPERTENSIONSYMPTOM_CHR = strZZ.ToString();

                p_objRecord.m_strHYPERTENSIONSYMPTOM_VCHR = m_cboGXYVisitZZQT.Text.Trim();
                #endregion

                #region 随访分类
                if (m_rdbGXYVisitFSMZ.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 1;
                }
                if (m_rdbGXYVisitFSJT.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 2;
                }
                if (m_rdbGXYVisitFSDH.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 3;
                }
                #endregion

                #region 体征
                // In this form blood pressure is mandatory. Everything after the systolic check is
                // nested inside this else, so an empty box nulls the record and ends the method
                // without a return statement.
                if (m_cboGXYVisitTZXYG.Text == "")
                {
                    MessageBox.Show("请输入血压！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The inner tab is switched to its first page so the focused blood-pressure
                    // box is actually visible.
                    if (tabControl6.SelectedIndex != 0)
                        tabControl6.SelectedIndex = 0;
                    p_objRecord = null;
                    m_cboGXYVisitTZXYG.Focus();
                }
                else
                {
                    if (m_blnIsNUmber(m_cboGXYVisitTZXYG.Text))
                    {
                        int x = Convert.ToInt32(float.Parse(m_cboGXYVisitTZXYG.Text));
                        // The same 89..139 systolic range as the older form applies; an
                        // out-of-range value prompts, and declining returns a null record.
                        if ((x > 139) || (x < 89))
                        {
                            string s = "你输入的血压值超出正常范围，是否继续？";
                            if (MessageBox.Show(s, "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_intSIGN_BLUTDRUCK_SBP_INT = x;
                            }
                            else
                            {
                                p_objRecord = null;
                                m_cboGXYVisitTZXYG.Focus();
                                return;
                            }
                        }
                        else
                        {
                            p_objRecord.m_intSIGN_BLUTDRUCK_SBP_INT = x;
                        }

                    }
                    else
                    {
                        MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        m_cboGXYVisitTZXYG.Focus();
                        return;
                    }
                    // Diastolic pressure is also mandatory. An empty box nulls the record, and
                    // because every later field sits inside the else, the method ends there.
                    if (m_cboGXYVisitTZXYD.Text == "")
                    {
                        MessageBox.Show("请输入血压！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (tabControl6.SelectedIndex != 0)
                            tabControl6.SelectedIndex = 0;
                        p_objRecord = null;
                        m_cboGXYVisitTZXYD.Focus();
                    }
                    else
                    {
                        if (m_blnIsNUmber(m_cboGXYVisitTZXYD.Text))
                        {
                            int x = Convert.ToInt32(float.Parse(m_cboGXYVisitTZXYD.Text));
                            // The diastolic range without a prompt is 59..90, as in the older
                            // form.
                            if ((x > 90) || (x < 59))
                            {
                                string s = "你输入的血压值超出正常范围，是否继续？";
                                if (MessageBox.Show(s, "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    p_objRecord.m_intSIGN_BLUTDRUCK_DBP_INT = x;
                                }
                                else
                                {
                                    p_objRecord = null;
                                    m_cboGXYVisitTZXYD.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                p_objRecord.m_intSIGN_BLUTDRUCK_DBP_INT = x;
                            }
                        }
                        else
                        {
                            MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                            p_objRecord = null;
                            m_cboGXYVisitTZXYD.Focus();
                            return;
                        }

                        // Weight is optional: empty stores 0, and otherwise the value is kept as a
                        // float without rounding, for example 65.5.
                        if (m_cboGXYVisitTZTZ.Text != "")
                        {
                            if (m_blnIsNUmber(m_cboGXYVisitTZTZ.Text))
                            {
                                float x = Convert.ToSingle(m_cboGXYVisitTZTZ.Text);
                                p_objRecord.m_intSIGN_WEIGHT_INT = x;
                            }
                            else
                            {
                                MessageBox.Show("请输入有效的体重值！", "提示", MessageBoxButtons.OK);
                                p_objRecord = null;
                                m_cboGXYVisitTZTZ.Focus();
                                return;
                            }
                        }
                        else
                        {
                            p_objRecord.m_intSIGN_WEIGHT_INT = 0;
                        }
                        if (m_cboGXYVisitTZTZZS.Text != "")
                        {
                            if (m_blnIsNUmber(m_cboGXYVisitTZTZZS.Text))
                            {
                                // The BMI is parsed and formatted back, so the stored string is
                                // normalized; for example, "23.50" is stored as "23.5". An empty
                                // box stores an empty string.
                                float x = Convert.ToSingle(m_cboGXYVisitTZTZZS.Text);
                                p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR = x.ToString();
                            }
                            else
                            {
                                MessageBox.Show("请输入有效的体质指数值！", "提示", MessageBoxButtons.OK);
                                p_objRecord = null;
                                m_cboGXYVisitTZTZZS.Focus();
                                return;
                            }
                        }
                        else
                        {
                            p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR = "";
                        }
                        // Heart rate is rounded like the other integer vitals but has no range
                        // prompt.
                        if (m_cboGXYVisitTZXL.Text != "")
                        {
                            if (m_blnIsNUmber(m_cboGXYVisitTZXL.Text))
                            {
                                int x = Convert.ToInt32(float.Parse(m_cboGXYVisitTZXL.Text));
                                p_objRecord.m_intSIGN_HEARTRATE_INT = x;
                            }
                            else
                            {
                                MessageBox.Show("请输入有效的心率值！", "提示", MessageBoxButtons.OK);
                                p_objRecord = null;
                                m_cboGXYVisitTZXL.Focus();
                                return;
                            }
                        }
                        else
                        {
                            p_objRecord.m_intSIGN_HEARTRATE_INT = 0;
                        }
                        if (m_cboGXYVisitTZQT.Text != "")
                        {
                            p_objRecord.m_strSIGN_OTHER_VCHR = m_cboGXYVisitTZQT.Text;
                        }

                        #region 用药情况
                        // Medication compliance codes 1, 2 and 3 match the older form, but no
                        // reasons are collected here.
                        if (m_rdbGXYVisitFYYCXGL.Checked)
                        {
                            p_objRecord.m_intTAKEMEDICINE_INT = 1;
                        }
                        if (m_rdbGXYVisitFYYCXJD.Checked)
                        {
                            p_objRecord.m_intTAKEMEDICINE_INT = 2;
                        }
                        if (m_rdbGXYVisitFYYCXBFY.Checked)
                        {
                            p_objRecord.m_intTAKEMEDICINE_INT = 3;
                        }
                        #endregion

                        #region 转诊
                        // Referral yes is 2 and no is 1. Only yes gathers the reason checkboxes
                        // into the reason field.
                        if (m_rdbGXYVisitSFXYZZS.Checked)
                        {
                            p_objRecord.m_intREFERRALS_INT = 2;

                            StringBuilder strZZYY = new StringBuilder();
                            Control[] arrZZYY_checkbox = new Control[]{
                                m_ckbGXYVisitZZYYFHZZTJ, m_ckbGXYVisitZZYYHZYQ
                            };
                            m_mthGetCheck_checkbox(arrZZYY_checkbox, ref strZZYY);
                            p_objRecord.m_strREFERRALSREASON_VCHR = strZZYY.ToString();
                        }
                        if (m_rdbGXYVisitSFXYZZF.Checked)
                        {
                            p_objRecord.m_intREFERRALS_INT = 1;
                        }
                        #endregion

                        #region 下次随访时间
                        // Unlike the older form, Cancel here returns at once, so the lifestyle and
                        // later fields below are not filled.
                        if (m_dtpGXYVisitNextTime.Text == "    年  月  日")
                        {
                            if (MessageBox.Show("下次随访日期为空，是否继续保存？【确定】保存 【取消】返回填写", "高血压随访记录", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                p_objRecord = null;
                                m_dtpGXYVisitNextTime.Focus();
                                return;
                            }
                            else
                            {
                                p_objRecord.m_dtmNEXTRECORDATE_DAT = DateTime.MinValue;
                            }
                        }
                        else
                        {
                            p_objRecord.m_dtmNEXTRECORDATE_DAT = Convert.ToDateTime(m_dtpGXYVisitNextTime.Text);
                        }
                        #endregion

                        #region 生活方式指导
                        // The lifestyle fields are copied as raw combo-box text without trimming
                        // or validation.
                        p_objRecord.m_strSMOKING_VCHR = m_cboGXYVisitSHFSZDRXYL.Text;
                        p_objRecord.m_strDRINKING_VCHR = m_cboGXYVisitSHFSZDRYJL.Text;
                        p_objRecord.m_strSPORTS_WEEK_VCHR = m_cboGXYVisitSHFSZDYDZ.Text;
                        p_objRecord.m_strSPORTS_MINUTE_VCHR = m_cboGXYVisitSHFSZDYDFZ.Text;
                        p_objRecord.m_strSALT_VCHR = m_cboGXYVisitSHFSZDSYQK.Text;
                        // The chained else-ifs store the first checked option as "1", "2" or "3".
                        // If none is checked, the field keeps its previous value.
                        if (m_rdbGXYVisitSHFSZDXLTZLH.Checked)
                        {
                            p_objRecord.m_strMENTALADJUSTMENT_CHR = "1";
                        }
                        else if (m_rdbGXYVisitSHFSZDXLTZYB.Checked)
                        {
                            p_objRecord.m_strMENTALADJUSTMENT_CHR = "2";
                        }
                        else if (m_rdbGXYVisitSHFSZDXLTZC.Checked)
                        {
                            p_objRecord.m_strMENTALADJUSTMENT_CHR = "3";
                        }

                        // Follow-doctor behaviour uses the same "1"/"2"/"3" string coding and
                        // else-if order as the mental-adjustment group above.
                        if (m_rdbGXYVisitSHFSZDZYXWLH.Checked)
                        {
                            p_objRecord.m_strFOLLOWDOC_CHR = "1";
                        }
                        else if (m_rdbGXYVisitSHFSZDZYXWYB.Checked)
                        {
                            p_objRecord.m_strFOLLOWDOC_CHR = "2";
                        }
                        else if (m_rdbGXYVisitSHFSZDZYXWC.Checked)
                        {
                            p_objRecord.m_strFOLLOWDOC_CHR = "3";
                        }
                        p_objRecord.m_strASSISTCHECK_VHCR = m_cboGXYVisitFZJC.Text;
                        #endregion

                        #region 随访分类
                        // The visit classification is coded 1 through 4 by the first checked radio
                        // button; none checked leaves it unchanged.
                        if (m_rdbGXYVisitCCSFFLKZMY.Checked)
                        {
                            p_objRecord.m_intVISITCLASSIFY_INT = 1;
                        }
                        else if (m_rdbGXYVisitCCSFFLKZBMY.Checked)
                        {
                            p_objRecord.m_intVISITCLASSIFY_INT = 2;
                        }
                        else if (m_rdbGXYVisitCCSFFLBLFY.Checked)
                        {
                            p_objRecord.m_intVISITCLASSIFY_INT = 3;
                        }
                        else if (m_rdbGXYVisitCCSFFLBFZ.Checked)
                        {
                            p_objRecord.m_intVISITCLASSIFY_INT = 4;
                        }
                        #endregion

                        #region 转诊机构
                        p_objRecord.m_strREFERRALSORGANIZ_VCHR = m_cboGXYVisitJGJKB.Text;
                        #endregion

                        #region 与服药相关不良反应
                        // Adverse reactions are coded 0 for none and 1 for present. The
                        // description text is stored either way, even when "none" is selected.
                        if (m_rdbGXYVisitYWBLFYW.Checked)
                        {
                            p_objRecord.m_intAdverseDrugReactions_int = 0;
                        }
                        else if (m_rdbGXYVisitYWBLFYY.Checked)
                        {
                            p_objRecord.m_intAdverseDrugReactions_int = 1;
                        }
                        p_objRecord.m_strAdverseDrugReactionsInfo_vchr = m_cboGXYVisitYWBLFYYcbo.Text;
                        #endregion

                        #region 启动新界面录入字段
                        // These two text fields are trimmed before being stored, so leading or
                        // trailing spaces typed by the user are dropped.
                        p_objRecord.m_strFOLLOWUPIDEA_VCHR = m_txtGXY_SFYJ.Text.Trim();//随访意见
                        p_objRecord.m_strFAMILIESSIGNATURE_VCHR = m_txtListGXY_FWDXQM.Text.Trim();//服务对象签名
                        #endregion
                    }
                }
                #endregion
                #endregion
            }
        }
    }
}

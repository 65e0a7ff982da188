/*
 * Fills a diabetes follow-up form on the m_tabHypertension tab control from one
 * clsTNBVisitRecordVO. It picks one of two layouts by the exact title of the selected tab:
 * "糖尿病患者随访记录" or the variant ending in "(国标)". Each branch first calls
 * m_mthClearTNBVisitRecordView(1), then formats the record's dates into masked text. It hands
 * stored code strings, together with ordered checkbox arrays, to m_mthSetCheck_checkbox, turns
 * integer codes into radio-button choices and copies free text into boxes. Each branch ends by
 * asking m_objEditDrugController to load the visit's drug rows into a list view, and that call
 * replaces m_objController.m_lstVisitRecordDrug_VO, state this control shares with its controller.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using System.Runtime.CompilerServices;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunityModule;
using jalmeDor.CommunitySystem;


namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// Shows p_objRecord in whichever layout is on screen. If the selected tab's title matches
        /// neither string exactly, the method returns without touching any control. p_objRecord and
        /// the selected tab must be non-null, since both are dereferenced before any other check.
        /// </summary>
        internal void m_mthSetTNBVisitRecordView(clsTNBVisitRecordVO p_objRecord)
        {
            // The comparison is an exact match on the tab page's visible text, so renaming that
            // tab page stops this branch from ever running.
            if (this.m_tabHypertension.SelectedTab.Text == "糖尿病患者随访记录")
            {
                // Clearing must come first because every radio group below is set only when its
                // code matches a known value. For any other code, and for checkboxes the helper
                // does not tick, the controls keep whatever state this call leaves them in.
                this.m_mthClearTNBVisitRecordView(1);
                String strRecordYear = p_objRecord.M_dtmRECORDDATE_DAT.Year.ToString();
                String strRecordMonth = p_objRecord.M_dtmRECORDDATE_DAT.Month.ToString();
                String strRecordDay = p_objRecord.M_dtmRECORDDATE_DAT.Day.ToString();
                String strRecordHour = p_objRecord.M_dtmRECORDDATE_DAT.Hour.ToString();
                String strRecordMinute = p_objRecord.M_dtmRECORDDATE_DAT.Minute.ToString();
                // Builds the masked text from parts: the year is not padded, while month, day,
                // hour and minute are left-padded to two digits. Example: 2015-03-07 09:05 gives
                // "2015年03月07日09时05分". Seconds are dropped.
                this.m_dtpTNBRecordDate.Text = strRecordYear + "年" + strRecordMonth.PadLeft(2, '0') + "月" + strRecordDay.PadLeft(2, '0') + "日" + strRecordHour.PadLeft(2, '0') + "时" + strRecordMinute.PadLeft(2, '0') + "分";
                this.m_txtTNBRecord.Text = p_objRecord.m_strRECORDDOCNAME_VCHR;
                this.m_txtListEntryPersonTNBSF.Text = p_objRecord.m_strEntryPersonName_vchr;
                // The helper receives only this array and the stored code string, so the array
                // order is the only thing that ties each checkbox to the stored value. Reordering
                // or inserting entries changes which boxes get ticked for existing records. The
                // same holds for every array passed to m_mthSetCheck_checkbox below.
                Control[] obj = new Control[] { this.m_chkTNBZZ_DY, this.m_chkTNBZZ_DS, this.m_chkTNBZZ_DN, this.m_chkTNBZZ_XS, this.m_chkTNBZZ_NTYX, this.m_chkTNBZZ_XTZG, this.m_chkTNBZZ_EXOT, this.m_chkTNBZZ_TT, this.m_chkTNBZZ_SS, this.m_chkTNBZZ_HXSK, this.m_chkTNBZZ_NTOYX, this.m_chkTNBZZ_QT };
                m_mthSetCheck_checkbox(obj, p_objRecord.m_strDIABETESSYMPTOM_CHR);
                this.m_txtTNBZZ_QT.Text = p_objRecord.m_strDIABETESSYMPTOM_VCHR;
                Control[] objComp = new Control[] { this.m_chkTNBBFZ_TZZD, this.m_chkTNBBFZ_GSHM, m_chkTNBBFZ_SDWL, m_chkTNBBFZ_SWMGB, m_chkTNBBFZ_SB, 
                                                   this.m_chkTNBBFZ_WXGGB, this.m_chkTNBBFZ_W};
                m_mthSetCheck_checkbox(objComp, p_objRecord.m_strCOMPLICATION_CHR);

                // Visit type codes 1, 2 and 3 each select one radio button. The three tests are
                // separate ifs on one value, so at most one matches, and any other code leaves the
                // group as the clear step left it.
                if (p_objRecord.m_intVISITTYPE_INT == 1)
                {
                    this.m_rdbTNBSFFL_MZ.Checked = true;
                }
                if (p_objRecord.m_intVISITTYPE_INT == 2)
                {
                    this.m_rdbTNBSFFL_JT.Checked = true;
                }
                if (p_objRecord.m_intVISITTYPE_INT == 3)
                {
                    this.m_rdbTNBSFFL_DH.Checked = true;
                }
                // Each measurement below follows one pattern. A null or empty stored string puts
                // an empty string in the box; otherwise the stored text is shown as is, with no
                // parsing or unit conversion.
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_HEIGHT_VCHR))
                {
                    this.m_txtTNBJC_SG.Text = p_objRecord.m_strSIGN_HEIGHT_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_SG.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_WEIGHT_VCHR))
                {
                    this.m_txtTNBJC_TZ.Text = p_objRecord.m_strSIGN_WEIGHT_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_TZ.Text = "";
                }

                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_WAISTLINE_VCHR))
                {
                    this.m_txtTNBJC_YW.Text = p_objRecord.m_strSIGN_WAISTLINE_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_YW.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_HIPLINE_VCHR))
                {
                    this.m_txtTNBJC_TW.Text = p_objRecord.m_strSIGN_HIPLINE_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_TW.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_FBG_VCHR))
                {
                    this.m_txtTNBJC_KFXT.Text = p_objRecord.m_strSIGN_FBG_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_KFXT.Text = "";
                }

                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_PBG_VCHR))
                {
                    this.m_txtTNBJC_CHXT.Text = p_objRecord.m_strSIGN_PBG_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_CHXT.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_HBAIC_VCHR))
                {
                    this.m_txtTNBJC_THXHDB.Text = p_objRecord.m_strSIGN_HBAIC_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_THXHDB.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR))
                {
                    this.m_txtTNBJC_XY_SBP.Text = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_XY_SBP.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR))
                {
                    this.m_txtTNBJC_XY_DBP.Text = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_XY_DBP.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_CHOL_VCHR))
                {
                    this.m_txtTNBJC_ZDGC.Text = p_objRecord.m_strSIGN_CHOL_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_ZDGC.Text = "";
                }

                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_LDLC_VCHR))
                {
                    this.m_txtTNBJC_DMDZDB.Text = p_objRecord.m_strSIGN_LDLC_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_DMDZDB.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_HDLC_VCHR))
                {
                    this.m_txtTNBJC_GMDZDB.Text = p_objRecord.m_strSIGN_HDLC_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_GMDZDB.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_TG_VCHR))
                {
                    this.m_txtTNBJC_GYSZ.Text = p_objRecord.m_strSIGN_TG_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_GYSZ.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_MAU_VCHR))
                {
                    this.m_txtTNBJC_NXLBDB.Text = p_objRecord.m_strSIGN_MAU_VCHR.ToString();
                }
                else
                {
                    this.m_txtTNBJC_NXLBDB.Text = "";
                }
                // Medication code 1 selects m_rdbTNBFY_GZ only. The reason checkboxes and the
                // reason text are filled only for code 2, so for codes 1 and 3 they keep their
                // cleared state even if the record holds reason values.
                if (p_objRecord.m_intTAKEMEDICINE_CHR == 1)
                {
                    this.m_rdbTNBFY_GZ.Checked = true;
                }
                if (p_objRecord.m_intTAKEMEDICINE_CHR == 2)
                {
                    this.m_rdbTNBFY_BGZ.Checked = true;
                    Control[] objbgzfy = new Control[] { this.m_chkTNBBGZFY_JJYY, this.m_chkTNBBGZFY_WJ, m_chkTNBBGZFY_BLFY, 
                                                     m_chkTNBBGZFY_PYBFB, m_chkTNBBGZFY_BXY, m_chkTNBBGZFY_QT};
                    m_mthSetCheck_checkbox(objbgzfy, p_objRecord.m_strTAKEMEDICINE_REASON_CHR);
                    this.m_txtTNBBGZFY_QT.Text = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
                }

                if (p_objRecord.m_intTAKEMEDICINE_CHR == 3)
                {
                    this.m_rdbTNBFY_BFY.Checked = true;
                }
                // Unlike the reason group above, these three checkbox groups are filled whatever
                // the medication code is.
                Control[] objother = new Control[] { this.m_chkTNBFYWZL_LGQX, this.m_chkTNBFYWZL_SDDL, this.m_chkTNBFYWZL_JYJ, 
                                                     this.m_chkTNBFYWZL_JQYY, this.m_chkTNBFYWZL_QT,this.m_chkTNBFYWZL_W};
                m_mthSetCheck_checkbox(objother, p_objRecord.m_strNONDRUGTHERAPY_CHR);
                Control[] objdoctorAdvice = new Control[] { this.m_chkTNBJY_YWZL, this.m_chkTNBJY_SSTLHD, this.m_chkTNBJY_XTKZ };
                m_mthSetCheck_checkbox(objdoctorAdvice, p_objRecord.m_strDOCTORADVICE_CHR);
                Control[] objdoctorcheck = new Control[] { this.m_chkTNBJY_JC_XT, this.m_chkTNBJY_JC_NT, this.m_chkTNBJY_JC_XHDB, 
                                                            this.m_chkTNBJY_JC_NTO, this.m_chkTNBJY_JC_XY, m_chkTNBJY_JC_QT};
                m_mthSetCheck_checkbox(objdoctorcheck, p_objRecord.m_strDOCTORADVICE_CHECK_CHR);
                // Referral code 2 selects m_rdbTNBZZ_S and is the only case in which the reason
                // and aim checkboxes and the aim text are filled. Code 1 selects m_rdbTNBZZ_F and
                // leaves those controls as cleared.
                if (p_objRecord.m_intREFERRALS_INT == 2)
                {
                    this.m_rdbTNBZZ_S.Checked = true;
                    Control[] obj6 = new Control[] { this.m_chkTNBZZ_FHTJ, this.m_chkTNBZZ_HZYQ };
                    m_mthSetCheck_checkbox(obj6, p_objRecord.m_strREFERRALSREASON_VCHR);
                    Control[] obj7 = new Control[] { this.m_chkTNBZZ_MQZD, this.m_chkTNBZZ_YNZZ, this.m_chkTNBZZ_TZFA, this.m_chkTNBZZ_HYJC, this.m_chkTNBZZ_ZKSF, this.m_chkTNBZZMD_QT };
                    m_mthSetCheck_checkbox(obj7, p_objRecord.m_strREFERRALSAIM_CHR);
                    this.m_txtTNBZZMD_QT.Text = p_objRecord.m_strREFERRALSAIM_VCHR;
                }
                if (p_objRecord.m_intREFERRALS_INT == 1)
                {
                    this.m_rdbTNBZZ_F.Checked = true;
                }
                // Codes 1 to 3 map to the three m_rdbTNBJSGL_ buttons in the order written; any
                // other value selects none here.
                if (p_objRecord.m_intACCEPTMANAGE_INT == 1)
                {
                    this.m_rdbTNBJSGL_WQ.Checked = true;
                }
                if (p_objRecord.m_intACCEPTMANAGE_INT == 2)
                {
                    this.m_rdbTNBJSGL_MQ.Checked = true;
                }
                if (p_objRecord.m_intACCEPTMANAGE_INT == 3)
                {
                    this.m_rdbTNBJSGL_BJS.Checked = true;
                }
                // DateTime.MinValue marks a missing next-visit date, and the box then gets a blank
                // mask of spaces and unit characters instead of a date. Otherwise only year, month
                // and day are written, e.g. 2015-04-07 becomes "2015年04月07日".
                if (p_objRecord.M_dtmNEXTRECORDATE_DAT == DateTime.MinValue)
                {
                    this.m_dtpTNBNextDate.Text = "    年  月  日";
                }
                else
                {
                    String strNextYear = p_objRecord.M_dtmNEXTRECORDATE_DAT.Year.ToString();
                    String strNextMonth = p_objRecord.M_dtmNEXTRECORDATE_DAT.Month.ToString();
                    String strNextDay = p_objRecord.M_dtmNEXTRECORDATE_DAT.Day.ToString();
                    this.m_dtpTNBNextDate.Text = strNextYear + "年" + strNextMonth.PadLeft(2, '0') + "月" + strNextDay.PadLeft(2, '0') + "日";
                }
                // Loads the drug rows for this member and for the record identified by
                // m_cboTNBHistoryRecord.Tag into m_lsvTNBEidtDrug. The out argument replaces
                // m_objController.m_lstVisitRecordDrug_VO. The Tag and M_objCurrentMember must be
                // set before this method runs, because Tag.ToString() and m_strInhabitantID are
                // read without null checks.
                this.m_objEditDrugController.m_mthGetRecord(2, M_objCurrentMember.m_strInhabitantID, this.m_cboTNBHistoryRecord.Tag.ToString(), this.m_lsvTNBEidtDrug, out this.m_objController.m_lstVisitRecordDrug_VO);
            }
            else if (this.m_tabHypertension.SelectedTab.Text == "糖尿病患者随访记录(国标)")
            {
                // This layout keeps the clear-then-fill order of the first branch but writes into
                // a different set of controls. Several fields are shown only here, such as
                // m_strSIGN_WEIGHT_BMI_VCHR, the foot artery code, the lifestyle texts, the check
                // time, the reaction codes, the classification, the referral organization and the
                // signature text.
                this.m_mthClearTNBVisitRecordView(1);
                string strRecordYear = p_objRecord.M_dtmRECORDDATE_DAT.Year.ToString();
                string strRecordMonth = p_objRecord.M_dtmRECORDDATE_DAT.Month.ToString();
                string strRecordDay = p_objRecord.M_dtmRECORDDATE_DAT.Day.ToString();
                string strRecordHour = p_objRecord.M_dtmRECORDDATE_DAT.Hour.ToString();
                string strRecordMinute = p_objRecord.M_dtmRECORDDATE_DAT.Minute.ToString();
                // Uses the same padding as the first branch, e.g. hour 9 and minute 5 become
                // "09时05分".
                this.m_dtpTNBVisitTime.Text = strRecordYear + "年" + strRecordMonth.PadLeft(2, '0') + "月" + strRecordDay.PadLeft(2, '0') + "日" + strRecordHour.PadLeft(2, '0') + "时" + strRecordMinute.PadLeft(2, '0') + "分";
                this.m_txtListTNBVisitSFYSQM.Text = p_objRecord.m_strRECORDDOCNAME_VCHR;
                this.m_txtListTNBVisitLRR.Text = p_objRecord.m_strEntryPersonName_vchr;
                Control[] objFamilyHistory = new Control[] { m_ckbTNBVisitZZWZZ, m_ckbTNBVisitZZDY, m_ckbTNBVisitZZDS, m_ckbTNBVisitZZDN,
                                                                m_ckbTNBVisitZZSLMH, m_ckbTNBVisitZZGR, m_ckbTNBVisitZZSJMM,m_ckbTNBVisitZZXZFZ};
                // Here the symptom code string is trimmed before the helper sees it. Because
                // .ToString().Trim() is called on it directly, m_strDIABETESSYMPTOM_CHR must be
                // non-null for any record shown in this layout.
                m_mthSetCheck_checkbox(objFamilyHistory, p_objRecord.m_strDIABETESSYMPTOM_CHR.ToString().Trim());
                // The local layout keeps its "other symptom" text in its own box, m_txtTNBZZ_QT.
                this.m_cboTNBVisitZZQT.Text = p_objRecord.m_strDIABETESSYMPTOM_VCHR;
                // Visit type uses the same codes 1, 2 and 3 as the first branch, applied to the
                // m_rdbTNBVisitSFFS buttons.
                if (p_objRecord.m_intVISITTYPE_INT == 1)
                {
                    this.m_rdbTNBVisitSFFSMZ.Checked = true;
                }
                if (p_objRecord.m_intVISITTYPE_INT == 2)
                {
                    this.m_rdbTNBVisitSFFSJT.Checked = true;
                }
                if (p_objRecord.m_intVISITTYPE_INT == 3)
                {
                    this.m_rdbTNBVisitSFFSDH.Checked = true;
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_WEIGHT_VCHR))
                {
                    this.m_cboTNBVisitTZTZ.Text = p_objRecord.m_strSIGN_WEIGHT_VCHR.ToString();
                }
                else
                {
                    this.m_cboTNBVisitTZTZ.Text = "";
                }

                // The m_strSIGN_WEIGHT_BMI_VCHR value is shown as stored; nothing here derives it
                // from the weight.
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR))
                {
                    this.m_cboTNBVisitTZTZZS.Text = p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR.ToString();
                }
                else
                {
                    this.m_cboTNBVisitTZTZZS.Text = "";
                }
                // Foot artery code 1 or 2 picks one of two buttons; 0 or any other value leaves
                // both as cleared.
                if (p_objRecord.m_intSIGN_FOOTARTERY_INT == 1)
                {
                    this.m_rdbTNBVisitTZZBDMBDWCJ.Checked = true;
                }
                else if (p_objRecord.m_intSIGN_FOOTARTERY_INT == 2)
                {
                    this.m_rdbTNBVisitTZZBDMBDCJ.Checked = true;
                }


                this.m_cboTNBVisitTZQT.Text = p_objRecord.m_strSIGN_OTHER_VCHR;

                // The lifestyle fields are copied straight into combo box text, without the
                // null-or-empty test used for the measurements.
                this.m_cboTNBVisitSHZDFSRXYL.Text = p_objRecord.m_strSMOKING_VCHR;
                this.m_cboTNBVisitSHZDFSRYJL.Text = p_objRecord.m_strDRINKING_VCHR;
                this.m_cboTNBVisitSHZDFSYDZ.Text = p_objRecord.m_strSPORTS_WEEK_VCHR;
                this.m_cboTNBVisitSHZDFSYDFZ.Text = p_objRecord.m_strSPORTS_MINUTE_VCHR;
                this.m_cboTNBVisitSHZDFSZS.Text = p_objRecord.m_strFOOD_VCHR;
                // m_strMENTALADJUSTMENT_CHR is checked for null, then for blank after trimming,
                // before Convert.ToInt32 parses it. Text that is not an integer, such as "a",
                // throws FormatException here, and integers other than 1, 2 or 3 select no button.
                // The string is parsed again for each comparison, so up to three times.
                if (p_objRecord.m_strMENTALADJUSTMENT_CHR != null)
                {
                    if (p_objRecord.m_strMENTALADJUSTMENT_CHR.ToString().Trim().Length != 0)
                    {
                        if (Convert.ToInt32(p_objRecord.m_strMENTALADJUSTMENT_CHR.ToString().Trim()) == 1)
                        {
                            this.m_rdbTNBVisitSHZDFSXLTZLH.Checked = true;
                        }
                        else if (Convert.ToInt32(p_objRecord.m_strMENTALADJUSTMENT_CHR.ToString().Trim()) == 2)
                        {
                            this.m_rdbTNBVisitSHZDFSXLTZYB.Checked = true;
                        }
                        else if (Convert.ToInt32(p_objRecord.m_strMENTALADJUSTMENT_CHR.ToString().Trim()) == 3)
                        {
                            this.m_rdbTNBVisitSHZDFSXLTZC.Checked = true;
                        }
                    }
                }
                // m_strFOLLOWDOC_CHR uses the same guarded parse and the same 1, 2, 3 mapping,
                // with the same FormatException on non-numeric text.
                if (p_objRecord.m_strFOLLOWDOC_CHR != null)
                {
                    if (p_objRecord.m_strFOLLOWDOC_CHR.ToString().Trim().Length != 0)
                    {
                        if (Convert.ToInt32(p_objRecord.m_strFOLLOWDOC_CHR.ToString().Trim()) == 1)
                        {
                            this.m_rdbTNBVisitSHZDFSZYXWLH.Checked = true;
                        }
                        else if (Convert.ToInt32(p_objRecord.m_strFOLLOWDOC_CHR.ToString().Trim()) == 2)
                        {
                            this.m_rdbTNBVisitSHZDFSZYXWYB.Checked = true;
                        }
                        else if (Convert.ToInt32(p_objRecord.m_strFOLLOWDOC_CHR.ToString().Trim()) == 3)
                        {
                            this.m_rdbTNBVisitSHFSZDZYXWC.Checked = true;
                        }
                    }
                }
                // These four measurements reuse the null-or-empty pattern of the first branch but
                // write into combo boxes. The two blood pressure values go to m_cboTNBVisitTZXYG
                // and m_cboTNBVisitTZXYD.
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_FBG_VCHR))
                {
                    this.m_cboTNBVisitFZJCKFXTZ.Text = p_objRecord.m_strSIGN_FBG_VCHR.ToString();
                }
                else
                {
                    this.m_cboTNBVisitFZJCKFXTZ.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_HBAIC_VCHR))
                {
                    this.m_cboTNBVisitFZJCQTJCTHXHDB.Text = p_objRecord.m_strSIGN_HBAIC_VCHR.ToString();
                }
                else
                {
                    this.m_cboTNBVisitFZJCQTJCTHXHDB.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR))
                {
                    this.m_cboTNBVisitTZXYG.Text = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR.ToString();
                }
                else
                {
                    this.m_cboTNBVisitTZXYG.Text = "";
                }
                if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR))
                {
                    this.m_cboTNBVisitTZXYD.Text = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR.ToString();
                }
                else
                {
                    this.m_cboTNBVisitTZXYD.Text = "";
                }
                // A missing check time, stored as DateTime.MinValue, gets a mask that also has
                // hour and minute slots. This matches the full date-time format written in the
                // else branch, e.g. 2015-03-07 14:30 becomes "2015年03月07日14时30分".
                if (p_objRecord.M_dtmCheckTime_dat == DateTime.MinValue)
                {
                    this.m_dtpTNBVisitFZJCCheckTime.Text = "    年  月  日   时  分";
                }
                else
                {
                    String strNextYear = p_objRecord.M_dtmCheckTime_dat.Year.ToString();
                    String strNextMonth = p_objRecord.M_dtmCheckTime_dat.Month.ToString();
                    String strNextDay = p_objRecord.M_dtmCheckTime_dat.Day.ToString();
                    String strCheckHour = p_objRecord.M_dtmCheckTime_dat.Hour.ToString();
                    String strCheckMinute = p_objRecord.M_dtmCheckTime_dat.Minute.ToString();
                    this.m_dtpTNBVisitFZJCCheckTime.Text = strNextYear + "年" + strNextMonth.PadLeft(2, '0') + "月" + strNextDay.PadLeft(2, '0') + "日" + strCheckHour.PadLeft(2, '0') + "时" + strCheckMinute.PadLeft(2, '0') + "分";
                }
                // In this layout medication code 2 only selects a button. Unlike the first branch,
                // no reason checkbox group is filled for it.
                if (p_objRecord.m_intTAKEMEDICINE_CHR == 1)
                {
                    this.m_rdbTNBVisitFYYCXGL.Checked = true;
                }
                if (p_objRecord.m_intTAKEMEDICINE_CHR == 2)
                {
                    this.m_rdbTNBVisitFYYCXJD.Checked = true;
                }
                if (p_objRecord.m_intTAKEMEDICINE_CHR == 3)
                {
                    this.m_rdbTNBVisitFYYCXBFY.Checked = true;
                }
                // This group treats 0 as a real value: 0 selects m_rdbTNBVisitYWBLFYW and 1
                // selects m_rdbTNBVisitYWBLFYY. The detail text on the following line is written
                // whichever button is chosen, or if neither is.
                if (p_objRecord.m_intAdverseDrugReactions_int == 0)
                {
                    this.m_rdbTNBVisitYWBLFYW.Checked = true;
                }
                else if (p_objRecord.m_intAdverseDrugReactions_int == 1)
                {
                    this.m_rdbTNBVisitYWBLFYY.Checked = true;
                }
                this.m_cboTNBVisitYWBLFYYcbo.Text = p_objRecord.m_strAdverseDrugReactionsInfo_vchr;

                // Codes 1 to 3 pick one of three buttons; any other value leaves the group
                // cleared.
                if (p_objRecord.m_intHYPOGLYCEMICREACTION_INT == 1)
                {
                    this.m_rdbTNBVisitDXTFYW.Checked = true;
                }
                else if (p_objRecord.m_intHYPOGLYCEMICREACTION_INT == 2)
                {
                    this.m_rdbTNBVisitDXTFYOE.Checked = true;
                }
                else if (p_objRecord.m_intHYPOGLYCEMICREACTION_INT == 3)
                {
                    this.m_rdbTNBVisitDXTFYPF.Checked = true;
                }
                // The classification has four codes, 1 to 4, each selecting one
                // m_rdbTNBVisitCCSFFL button in the order written.
                if (p_objRecord.m_intVISITCLASSIFY_INT == 1)
                {
                    this.m_rdbTNBVisitCCSFFLKZMY.Checked = true;
                }
                else if (p_objRecord.m_intVISITCLASSIFY_INT == 2)
                {
                    this.m_rdbTNBVisitCCSFFLKZBMY.Checked = true;
                }
                else if (p_objRecord.m_intVISITCLASSIFY_INT == 3)
                {
                    this.m_rdbTNBVisitCCSFFLBLFY.Checked = true;
                }
                else if (p_objRecord.m_intVISITCLASSIFY_INT == 4)
                {
                    this.m_rdbTNBVisitCCSFFLBFZ.Checked = true;
                }
                // Referral code 2 selects m_rdbTNBVisitSFXYZZS and fills the two reason
                // checkboxes. In that case m_strREFERRALSREASON_VCHR must be non-null, since it is
                // trimmed before use. Code 1 selects m_rdbTNBVisitSFXYZZF.
                if (p_objRecord.m_intREFERRALS_INT == 2)
                {
                    this.m_rdbTNBVisitSFXYZZS.Checked = true;
                    Control[] objZZYY = new Control[] { m_ckbTNBVisitZZYYFHZZTJ, m_ckbTNBVisitZZYYHZYQ };
                    m_mthSetCheck_checkbox(objZZYY, p_objRecord.m_strREFERRALSREASON_VCHR.ToString().Trim());
                }
                if (p_objRecord.m_intREFERRALS_INT == 1)
                {
                    this.m_rdbTNBVisitSFXYZZF.Checked = true;
                }
                // The referral organization text is copied for every record, whatever the referral
                // code above is.
                this.m_cboTNBVisitJGJKB.Text = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
                // The next visit date uses the same MinValue test and year-month-day format as the
                // first branch.
                if (p_objRecord.M_dtmNEXTRECORDATE_DAT == DateTime.MinValue)
                {
                    this.m_dtpTNBVisitNextTime.Text = "    年  月  日";
                }
                else
                {
                    String strNextYear = p_objRecord.M_dtmNEXTRECORDATE_DAT.Year.ToString();
                    String strNextMonth = p_objRecord.M_dtmNEXTRECORDATE_DAT.Month.ToString();
                    String strNextDay = p_objRecord.M_dtmNEXTRECORDATE_DAT.Day.ToString();
                    this.m_dtpTNBVisitNextTime.Text = strNextYear + "年" + strNextMonth.PadLeft(2, '0') + "月" + strNextDay.PadLeft(2, '0') + "日";
                }
                this.m_txtTNB_SFYJ.Text = p_objRecord.m_strFOLLOWUPIDEA_VCHR;
                this.m_txtListTNB_FWDXQM.Text = p_objRecord.m_strFAMILIESSIGNATURE_VCHR;
                // Runs the same drug load as the first branch, with the same first argument 2 and
                // member ID, but keyed by m_cboTNBVisitHistory.Tag and filling m_listTNBVisitYYQK.
                // It also overwrites m_objController.m_lstVisitRecordDrug_VO, so the list there
                // always reflects the last record shown by either branch.
                this.m_objEditDrugController.m_mthGetRecord(2, M_objCurrentMember.m_strInhabitantID, this.m_cboTNBVisitHistory.Tag.ToString(), this.m_listTNBVisitYYQK, out this.m_objController.m_lstVisitRecordDrug_VO);
            }
        }
    }
}

using System;
using System.Text;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using ZedGraph;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain
    {

        #region 冠心病视图数据

        /// <summary>
        /// Resets every control of this visit view to its blank state: date masks, text boxes,
        /// check box groups, radio buttons and the drug list. m_mthSetGXBVisitRecordView calls this
        /// first, so any control that a record leaves untouched (for example the reason boxes when
        /// the medication value is not 2) shows blank rather than the previous record's value.
        /// </summary>
        internal void m_mthClearGXBVisitRecordView()
        {
            // The blank mask holds spaces where the digits go, matching the filled form built in
            // m_mthSetGXBVisitRecordView, e.g. "2012年09月05日08时07分".
            m_dtpGXBRecordDate.Text = "    年  月  日 时 分";
            m_txtGXBRecord.Text = "";
            m_txtListEntryPersonGXBSF.Text = "";
            // Each check box group here is built with the same members in the same order as in the
            // Set and Get methods below. The order matters because the Set and Get helpers are
            // handed the array and one stored string per group, so reordering or adding a box in
            // only one place would put values on the wrong boxes.
            Control[] txts = new Control[]{m_chkGXBZZ_DQYSTT,m_chkGXBZZ_XM,m_chkGXBZZ_XJ,m_chkGXBZZ_NS
                       ,m_chkGXBZZ_LH,m_chkGXBZZ_EXOT,m_chkGXBZZ_HXKN,m_chkGXBZZ_ZG,m_chkGXBZZ_YSSS,m_chkGXBZZ_FN,m_chkGXBZZ_QT};
            this.m_mthClearCheck_checkbox(txts);


            m_txtGXBZZ_QT.Text = "";

            Control[] txts4c = new Control[4] { m_chkGXBBFZ_XLSC, m_chkGXBBFZ_XYXXK, m_chkGXBBFZ_XLSJ, m_chkGXBBFZ_XZPL };
            this.m_mthClearCheck_checkbox(txts4c);

            // These three radio buttons carry the visit type 1, 2 and 3. Clearing all of them
            // means a record with any other value shows no selection.
            m_rdbGXBSFFL_MZ.Checked = false;
            m_rdbGXBSFFL_JT.Checked = false;
            m_rdbGXBSFFL_DH.Checked = false;

            m_txtGXBJC_SBP.Text = "";
            m_txtGXBJC_DBP.Text = "";
            m_txtGXBJC_Pulstar.Text = "";
            m_txtGXBJC_Breathe.Text = "";



            // radioButton6, radioButton5 and radioButton4 carry the medication values 1, 2 and 3.
            // checkBox28 to checkBox23 and textBox3 belong to value 2 only.
            radioButton6.Checked = false;
            radioButton5.Checked = false;
            Control[] txts1 = new Control[]{checkBox28,
                                   checkBox27,checkBox26,checkBox25,checkBox24,checkBox23};
            this.m_mthClearCheck_checkbox(txts1);

            textBox3.Text = "";

            // radioButton4 belongs to the medication group. The groups that follow hold the
            // non-drug therapy boxes and the two doctor-advice groups, which are filled for every
            // record.
            radioButton4.Checked = false;
            Control[] txts2 = new Control[]{checkBox37,
                                 checkBox36,checkBox35,checkBox34,checkBox33,checkBox32,checkBox30,checkBox29};
            this.m_mthClearCheck_checkbox(txts2);
            Control[] txts3 = new Control[]{checkBox44,
                                      checkBox43,checkBox42};
            this.m_mthClearCheck_checkbox(txts3);
            Control[] txts31 = new Control[]{checkBox41,checkBox40,checkBox39,checkBox38,checkBox1};
            this.m_mthClearCheck_checkbox(txts31);


            // radioButton11 is referral value 2. Its reason group (checkBox52, checkBox51), aim
            // group (checkBox50 to checkBox45) and textBox4 are only filled when that value is
            // set.
            radioButton11.Checked = false;


            Control[] txts4 = new Control[]{checkBox52,
                                  checkBox51};
            this.m_mthClearCheck_checkbox(txts4);

            Control[] txts5 = new Control[]{checkBox50,
                                 checkBox49,checkBox48,checkBox47,checkBox46,checkBox45};
            this.m_mthClearCheck_checkbox(txts5);

            textBox4.Text = "";



            // radioButton10 is referral value 1. radioButton9, 8 and 7 carry the management values
            // 1, 2 and 3.
            radioButton10.Checked = false;

            radioButton9.Checked = false;
            radioButton8.Checked = false;
            radioButton7.Checked = false;
            // This exact mask is what m_mthGetGXBVisitRecordView compares against to detect an
            // empty next visit date, so the two strings must stay identical.
            m_dtpGXBNextDate.Text = "    年  月  日";

            m_lsvGXBEidtDrug.Items.Clear();
        }

        /// <summary>
        /// Loads a stored record into the view. It clears everything first, then fills each control
        /// from the record, and finally asks the drug controller to fill the drug list view and the
        /// controller's drug list. Each field mirrors a step of m_mthGetGXBVisitRecordView, using
        /// the same numeric codes and the same check box order.
        /// </summary>
        internal void m_mthSetGXBVisitRecordView(clsGXBVisitRecordVO p_objRecord)
        {

            m_mthClearGXBVisitRecordView();
            // Month, day, hour and minute are zero-padded to two digits and the year is not. For
            // example, 2012-09-05 08:07 becomes "2012年09月05日08时07分".
            string str1 = p_objRecord.M_dtmRECORDDATE_DAT.Year.ToString();
            string str2 = p_objRecord.M_dtmRECORDDATE_DAT.Month.ToString();
            string str3 = p_objRecord.M_dtmRECORDDATE_DAT.Day.ToString();
            string str4 = p_objRecord.M_dtmRECORDDATE_DAT.Hour.ToString();
            string str5 = p_objRecord.M_dtmRECORDDATE_DAT.Minute.ToString();
            m_dtpGXBRecordDate.Text = str1 + "年" + str2.PadLeft(2, '0') + "月" + str3.PadLeft(2, '0') + "日" + str4.PadLeft(2, '0') + "时" + str5.PadLeft(2, '0') + "分";

            m_txtGXBRecord.Text = p_objRecord.m_strRECORDDOCNAME_VCHR;
            m_txtListEntryPersonGXBSF.Text = p_objRecord.m_strEntryPersonName_vchr;


            Control[] txts = new Control[]{m_chkGXBZZ_DQYSTT,m_chkGXBZZ_XM,m_chkGXBZZ_XJ,m_chkGXBZZ_NS
                       ,m_chkGXBZZ_LH,m_chkGXBZZ_EXOT,m_chkGXBZZ_HXKN,m_chkGXBZZ_ZG,m_chkGXBZZ_YSSS,m_chkGXBZZ_FN,m_chkGXBZZ_QT};
            // The stored symptom string is applied to the same eleven boxes, in the same order,
            // that m_mthGetGXBVisitRecordView encodes from.
            this.m_mthSetCheck_checkbox(txts, p_objRecord.m_strCHDSYMPTOM_CHR);


            // The free-text symptom is shown whether or not the last box is ticked. The Get method
            // only writes it back when m_chkGXBZZ_QT is checked.
            m_txtGXBZZ_QT.Text = p_objRecord.m_strCHDSYMPTOM_VCHR;

            Control[] txts4c = new Control[4] { m_chkGXBBFZ_XLSC, m_chkGXBBFZ_XYXXK, m_chkGXBBFZ_XLSJ, m_chkGXBBFZ_XZPL };
            this.m_mthSetCheck_checkbox(txts4c, p_objRecord.m_strCOMPLICATION_CHR);

            // Visit type 1, 2 and 3 map to the three radio buttons. Any other value leaves all
            // three unchecked, because the clear above already unchecked them.
            if (p_objRecord.m_intVISITTYPE_INT == 1)
            {
                m_rdbGXBSFFL_MZ.Checked = true;
            }
            if (p_objRecord.m_intVISITTYPE_INT == 2)
            {
                m_rdbGXBSFFL_JT.Checked = true;
            }
            if (p_objRecord.m_intVISITTYPE_INT == 3)
            {
                m_rdbGXBSFFL_DH.Checked = true;
            }


            // A null or empty vital sign shows as an empty box. Non-empty values are shown as
            // stored, which after a save is the rounded integer text written by the Get method.
            if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR))
            {
                m_txtGXBJC_SBP.Text = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
            }
            else
            {
                m_txtGXBJC_SBP.Text = "";
            }

            if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR))
            {
                m_txtGXBJC_DBP.Text = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
            }
            else
            {
                m_txtGXBJC_DBP.Text = "";
            }

            if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_PULSTAR_VCHR))
            {
                m_txtGXBJC_Pulstar.Text = p_objRecord.m_strSIGN_PULSTAR_VCHR;
            }
            else
            {
                m_txtGXBJC_Pulstar.Text = "";
            }

            if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BREATHE_VCHR))
            {
                m_txtGXBJC_Breathe.Text = p_objRecord.m_strSIGN_BREATHE_VCHR;
            }
            else
            {
                m_txtGXBJC_Breathe.Text = "";
            }

            // The medication value picks one of three radio buttons. Only value 2 restores the
            // reason boxes and textBox3, which matches the Get method collecting reasons only when
            // radioButton5 is checked.
            if (p_objRecord.m_intTAKEMEDICINE_CHR == 1)
            {
                radioButton6.Checked = true;
            }

            if (p_objRecord.m_intTAKEMEDICINE_CHR == 2)
            {
                radioButton5.Checked = true;
                Control[] txts1 = new Control[]{checkBox28,
                                   checkBox27,checkBox26,checkBox25,checkBox24,checkBox23};
                this.m_mthSetCheck_checkbox(txts1, p_objRecord.m_strTAKEMEDICINE_REASON_CHR);

                textBox3.Text = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
            }

            if (p_objRecord.m_intTAKEMEDICINE_CHR == 3)
            {
                radioButton4.Checked = true;
            }
            // Non-drug therapy and both doctor-advice groups are restored whatever the medication
            // or referral values are.
            Control[] txts2 = new Control[]{checkBox37,
                                 checkBox36,checkBox35,checkBox34,checkBox33,checkBox32,checkBox30,checkBox29};
            this.m_mthSetCheck_checkbox(txts2, p_objRecord.m_strNONDRUGTHERAPY_CHR);

            Control[] txts3 = new Control[]{checkBox44,
                                      checkBox43,checkBox42};
            this.m_mthSetCheck_checkbox(txts3, p_objRecord.m_strDOCTORADVICE_CHR);

            Control[] txts31 = new Control[]{checkBox41,checkBox40,checkBox39,checkBox38,checkBox1};
            this.m_mthSetCheck_checkbox(txts31, p_objRecord.m_strDOCTORADVICE_CHECK_CHR);

            // For referral value 2, both the reason and aim groups and the aim text are restored.
            // Value 1 only selects radioButton10, and any other value leaves both unchecked.
            if (p_objRecord.m_intREFERRALS_INT == 2)
            {
                radioButton11.Checked = true;
                Control[] txts4 = new Control[]{checkBox52,
                                  checkBox51};
                this.m_mthSetCheck_checkbox(txts4, p_objRecord.m_strREFERRALSREASON_VCHR);

                Control[] txts5 = new Control[]{checkBox50,
                                 checkBox49,checkBox48,checkBox47,checkBox46,checkBox45};
                this.m_mthSetCheck_checkbox(txts5, p_objRecord.m_strREFERRALSAIM_CHR);

                textBox4.Text = p_objRecord.m_strREFERRALSAIM_VCHR;
            }

            if (p_objRecord.m_intREFERRALS_INT == 1)
            {
                radioButton10.Checked = true;

            }

            // The management value 1, 2 or 3 selects radioButton9, 8 or 7 respectively.
            if (p_objRecord.m_intACCEPTMANAGE_INT == 1)
            {
                radioButton9.Checked = true;
            }
            if (p_objRecord.m_intACCEPTMANAGE_INT == 2)
            {
                radioButton8.Checked = true;
            }
            if (p_objRecord.m_intACCEPTMANAGE_INT == 3)
            {
                radioButton7.Checked = true;
            }

            // DateTime.MinValue marks "no next visit date". The Get method stores
            // DateTime.MinValue.ToString() when the user confirms an empty date, so this shows the
            // blank mask again instead of a year-1 date.
            if (p_objRecord.M_dtmNEXTRECORDATE_DAT == DateTime.MinValue)
            {
                m_dtpGXBNextDate.Text = "    年  月  日";
            }
            else
            {


                // Only the date part is shown for the next visit. For example, 2012-10-03 becomes
                // "2012年10月03日".
                string str6 = p_objRecord.M_dtmNEXTRECORDATE_DAT.Year.ToString();
                string str7 = p_objRecord.M_dtmNEXTRECORDATE_DAT.Month.ToString();
                string str8 = p_objRecord.M_dtmNEXTRECORDATE_DAT.Day.ToString();
                m_dtpGXBNextDate.Text = str6 + "年" + str7.PadLeft(2, '0') + "月" + str8.PadLeft(2, '0') + "日";
            }

            //药物治疗
            this.m_objEditDrugController.m_mthGetRecord(3, M_objCurrentMember.m_strInhabitantID, this.m_cboGXBHistoryRecord.Tag.ToString(),
                   this.m_lsvGXBEidtDrug, out this.m_objController.m_lstVisitRecordDrug_VO);
        }

        /// <summary>
        /// Copies the view into p_objRecord and checks the four vital signs along the way. When an
        /// entry is not numeric, or the user declines to keep an out-of-range value, or the user
        /// cancels on an empty next date, the caller's variable is set to null through ref. In
        /// those cases the method moves focus to the offending control and stops. Callers must test
        /// for null before saving. Fields copied before the stopping point have already been
        /// written to the object that was passed in.
        /// </summary>
        internal void m_mthGetGXBVisitRecordVO(ref clsGXBVisitRecordVO p_objRecord)
        {
            // The record date is stored as the displayed text, mask characters included, not as a
            // parsed DateTime.
            p_objRecord.m_strRECORDDATE_DAT = m_dtpGXBRecordDate.Text.ToString();
            p_objRecord.m_strRECORDDOCNAME_VCHR = m_txtGXBRecord.Text.ToString();
            p_objRecord.m_strEntryPersonName_vchr = m_txtListEntryPersonGXBSF.Text.ToString();
            // The operator ID comes from the global login info, not from any control on this view.
            p_objRecord.m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

            StringBuilder constr = new StringBuilder();
            Control[] txts = new Control[]{m_chkGXBZZ_DQYSTT,m_chkGXBZZ_XM,m_chkGXBZZ_XJ,m_chkGXBZZ_NS
                   ,m_chkGXBZZ_LH,m_chkGXBZZ_EXOT,m_chkGXBZZ_HXKN,m_chkGXBZZ_ZG,m_chkGXBZZ_YSSS,m_chkGXBZZ_FN,m_chkGXBZZ_QT};
            // The helper appends one entry per box into constr, following the array order, so this
            // array must match the one in m_mthSetGXBVisitRecordView.
            this.m_mthGetCheck_checkbox(txts, ref constr);


            // The free text is copied only when the last box is ticked. Otherwise
            // m_strCHDSYMPTOM_VCHR keeps whatever the passed object already held.
            if (this.m_chkGXBZZ_QT.Checked == true)
            {
                p_objRecord.m_strCHDSYMPTOM_VCHR = this.m_txtGXBZZ_QT.Text;
            }
            p_objRecord.m_strCHDSYMPTOM_CHR = constr.ToString();

            StringBuilder constr4c = new StringBuilder();
            Control[] txts4c = new Control[4] { m_chkGXBBFZ_XLSC, m_chkGXBBFZ_XYXXK, m_chkGXBBFZ_XLSJ, m_chkGXBBFZ_XZPL };
            this.m_mthGetCheck_checkbox(txts4c, ref constr4c);
            p_objRecord.m_strCOMPLICATION_CHR = constr4c.ToString();


            // If no radio button is checked, m_intVISITTYPE_INT keeps its incoming value. If more
            // than one were checked, the later test would win.
            if (m_rdbGXBSFFL_MZ.Checked == true)
            {
                p_objRecord.m_intVISITTYPE_INT = 1;
            }
            if (m_rdbGXBSFFL_JT.Checked == true)
            {
                p_objRecord.m_intVISITTYPE_INT = 2;
            }
            if (m_rdbGXBSFFL_DH.Checked == true)
            {
                p_objRecord.m_intVISITTYPE_INT = 3;
            }



            // An empty box stores "". Non-numeric text aborts with a message. A numeric value is
            // parsed as float, then rounded by Convert.ToInt32 to the nearest integer with ties to
            // even: "120.6" gives 121 and "138.5" gives 138. The rounded integer, not the raw
            // text, is what gets stored.
            if (m_txtGXBJC_SBP.Text != "")
            {
                if (m_blnIsNUmber(this.m_txtGXBJC_SBP.Text))
                {
                    int iBP = Convert.ToInt32(float.Parse(m_txtGXBJC_SBP.Text));
                    // Values from 89 to 139 inclusive are accepted silently. For example, 145 or
                    // 80 prompts Yes/No: Yes stores the value and No aborts the whole read.
                    if (iBP > 139 || iBP < 89)
                    {
                        if (System.Windows.Forms.MessageBox.Show("你输入的收缩压值超出正常范围，是否继续？", "正常值提示",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = iBP.ToString();
                        }
                        else
                        {
                            p_objRecord = null;
                            this.m_txtGXBJC_SBP.Focus();
                            return;
                        }

                    }
                    else
                    {
                        p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = iBP.ToString();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    this.m_txtGXBJC_SBP.Focus();
                    return;
                }
            }
            else
            {
                p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = "";
            }

            // Same pattern as the systolic value, but with a silent range of 59 to 90 inclusive.
            if (m_txtGXBJC_DBP.Text != "")
            {
                if (m_blnIsNUmber(m_txtGXBJC_DBP.Text))
                {
                    int iSBP = Convert.ToInt32(float.Parse(m_txtGXBJC_DBP.Text));
                    if (iSBP > 90 || iSBP < 59)
                    {
                        if (System.Windows.Forms.MessageBox.Show("你输入的血压值超出正常范围，是否继续？", "正常值提示",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = iSBP.ToString();
                        }
                        else
                        {
                            p_objRecord = null;
                            this.m_txtGXBJC_DBP.Focus();
                            return;
                        }

                    }
                    else
                    {
                        p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = iSBP.ToString();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    this.m_txtGXBJC_DBP.Focus();
                    return;
                }

            }
            else
            {
                p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = "";
            }

            // Pulse follows the same parse, round and confirm steps, with a silent range of 59 to
            // 100 inclusive.
            if (m_txtGXBJC_Pulstar.Text != "")
            {
                if (m_blnIsNUmber(m_txtGXBJC_Pulstar.Text))
                {
                    int iPulse = Convert.ToInt32(float.Parse(m_txtGXBJC_Pulstar.Text));
                    if (iPulse > 100 || iPulse < 59)
                    {
                        if (System.Windows.Forms.MessageBox.Show("你输入的脉搏值超出正常范围，是否继续？", "正常值提示",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_PULSTAR_VCHR = iPulse.ToString();
                        }
                        else
                        {
                            p_objRecord = null;
                            this.m_txtGXBJC_Pulstar.Focus();
                            return;
                        }

                    }
                    else
                    {
                        p_objRecord.m_strSIGN_PULSTAR_VCHR = iPulse.ToString();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("请输入有效的脉搏值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    this.m_txtGXBJC_Pulstar.Focus();
                    return;
                }

            }
            else
            {
                p_objRecord.m_strSIGN_PULSTAR_VCHR = "";
            }

            // Breathing rate is silent from 15 to 20 inclusive, which is the range quoted in the
            // prompt text.
            if (m_txtGXBJC_Breathe.Text != "")
            {
                if (m_blnIsNUmber(m_txtGXBJC_Breathe.Text))
                {
                    int iBreathe = Convert.ToInt32(float.Parse(m_txtGXBJC_Breathe.Text));
                    if (iBreathe > 20 || iBreathe < 15)
                    {
                        if (System.Windows.Forms.MessageBox.Show("你输入的呼吸值超出正常范围(15~20次/分钟)，是否继续？", "正常值提示",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_BREATHE_VCHR = iBreathe.ToString();
                        }
                        else
                        {
                            p_objRecord = null;
                            this.m_txtGXBJC_Breathe.Focus();
                            return;
                        }

                    }
                    else
                    {
                        p_objRecord.m_strSIGN_BREATHE_VCHR = iBreathe.ToString();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("请输入有效的呼吸值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    this.m_txtGXBJC_Breathe.Focus();
                    return;
                }

            }
            else
            {
                p_objRecord.m_strSIGN_BREATHE_VCHR = "";
            }



            // Medication values 1, 2 and 3 come from radioButton6, 5 and 4. With none checked, the
            // incoming value is kept.
            if (radioButton6.Checked == true)
            {
                p_objRecord.m_intTAKEMEDICINE_CHR = 1;
            }
            // Reasons are only encoded for value 2. checkBox23 is the last box of the group, and
            // its text box is copied only when that box is ticked.
            if (radioButton5.Checked == true)
            {
                p_objRecord.m_intTAKEMEDICINE_CHR = 2;
                StringBuilder constr1 = new StringBuilder();
                Control[] txts1 = new Control[]{checkBox28,
                               checkBox27,checkBox26,checkBox25,checkBox24,checkBox23};


                this.m_mthGetCheck_checkbox(txts1, ref constr1);

                if (checkBox23.Checked == true)
                {
                    p_objRecord.m_strTAKEMEDICINE_REASON_VCHR = textBox3.Text;
                }
                p_objRecord.m_strTAKEMEDICINE_REASON_CHR = constr1.ToString();
            }
            if (radioButton4.Checked == true)
            {
                p_objRecord.m_intTAKEMEDICINE_CHR = 3;
            }

            // Non-drug therapy and the two doctor-advice groups are encoded every time, regardless
            // of the radio buttons above.
            StringBuilder constr2 = new StringBuilder();
            Control[] txts2 = new Control[]{checkBox37,
                             checkBox36,checkBox35,checkBox34,checkBox33,checkBox32,checkBox30,checkBox29};

            this.m_mthGetCheck_checkbox(txts2, ref constr2);

            p_objRecord.m_strNONDRUGTHERAPY_CHR = constr2.ToString();


            StringBuilder constr3 = new StringBuilder();
            Control[] txts3 = new Control[]{checkBox44,
                                  checkBox43,checkBox42};
            this.m_mthGetCheck_checkbox(txts3, ref constr3);
            p_objRecord.m_strDOCTORADVICE_CHR = constr3.ToString();

            StringBuilder constr31 = new StringBuilder();
            Control[] txts31 = new Control[]{checkBox41,checkBox40,checkBox39,checkBox38,checkBox1};
            this.m_mthGetCheck_checkbox(txts31, ref constr31);
            p_objRecord.m_strDOCTORADVICE_CHECK_CHR = constr31.ToString();



            // Referral value 2 encodes two reason boxes and six aim boxes. textBox4 is kept only
            // when checkBox45, the last aim box, is ticked.
            if (radioButton11.Checked == true)
            {
                p_objRecord.m_intREFERRALS_INT = 2;
                StringBuilder constr4 = new StringBuilder();
                Control[] txts4 = new Control[]{checkBox52,
                              checkBox51};
                this.m_mthGetCheck_checkbox(txts4, ref constr4);
                p_objRecord.m_strREFERRALSREASON_VCHR = constr4.ToString();

                StringBuilder constr5 = new StringBuilder();
                Control[] txts5 = new Control[]{checkBox50,
                             checkBox49,checkBox48,checkBox47,checkBox46,checkBox45};
                this.m_mthGetCheck_checkbox(txts5, ref constr5);
                p_objRecord.m_strREFERRALSAIM_CHR = constr5.ToString();
                if (checkBox45.Checked == true)
                {
                    p_objRecord.m_strREFERRALSAIM_VCHR = textBox4.Text;
                }
            }
            if (radioButton10.Checked == true)
            {
                p_objRecord.m_intREFERRALS_INT = 1;
            }

            // The management value comes from radioButton9, 8 or 7. With none checked, the
            // incoming value is kept.
            if (radioButton9.Checked == true)
            {
                p_objRecord.m_intACCEPTMANAGE_INT = 1;
            }
            if (radioButton8.Checked == true)
            {
                p_objRecord.m_intACCEPTMANAGE_INT = 2;
            }
            if (radioButton7.Checked == true)
            {
                p_objRecord.m_intACCEPTMANAGE_INT = 3;
            }

            // The comparison is against the exact blank mask used by the clear method. Cancel
            // nulls the caller's record and focuses the date box, and since this is the last step
            // no return is needed.
            if (m_dtpGXBNextDate.Text == "    年  月  日")
            {
                if (System.Windows.Forms.MessageBox.Show("下次随访日期为空，是否继续保存？【确定】保存 【取消】返回填写", "冠心病随访记录", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    p_objRecord = null;
                    m_dtpGXBNextDate.Focus();
                }
                else
                {
                    // Confirming an empty date stores DateTime.MinValue as text.
                    // m_mthSetGXBVisitRecordView turns a MinValue date back into the blank mask.
                    p_objRecord.m_strNEXTRECORDATE_DAT = DateTime.MinValue.ToString();
                }

            }
            else
            {
                // A filled date is stored as its displayed text, in the "yyyy年MM月dd日" form built
                // by the Set method.
                p_objRecord.m_strNEXTRECORDATE_DAT = m_dtpGXBNextDate.Text;
            }
        }

        #endregion


        #region 2012-09-10

        /// <summary>
        /// Resets the second visit view in the same way as m_mthClearGXBVisitRecordView: date
        /// masks, text and combo boxes, radio buttons, check box groups and the drug list are all
        /// returned to blank.
        /// </summary>
        internal void m_mthClearZLVisitRecordView()
        {
            // The record date mask has hour and minute slots, while the two other date boxes in
            // this view use the shorter date-only mask.
            this.m_dtpZLRecordDate.Text = "    年  月  日 时 分";
            this.m_txtZLRecord.Text = "";
            this.m_txtListEntryPersonZLSF.Text = "";
            // Nineteen symptom boxes are cleared as one group. The last box, m_chkZLZZ_QT, pairs
            // with the free-text box m_txtZLZZ_QT cleared next.
            Control[] txt = new Control[]{
                        this.m_chkZLZZ_TT,this.m_chkZLZZ_TY,this.m_chkZLZZ_EXOT,this.m_chkZLZZ_XS
                        ,this.m_chkZLZZ_KS,this.m_chkZLZZ_QC,this.m_chkZLZZ_KX,this.m_chkZLZZ_XJ
                        ,this.m_chkZLZZ_XM,this.m_chkZLZZ_XT,this.m_chkZLZZ_FZ,this.m_chkZLZZ_YSXJ
                        ,this.m_chkZLZZ_BX,this.m_chkZLZZ_XN,this.m_chkZLZZ_ZTTT,this.m_chkZLZZ_JBZK
                        ,this.m_chkZLZZ_PT,this.m_chkZLZZ_YDZA,this.m_chkZLZZ_QT};
            this.m_mthClearCheck_checkbox(txt);
            this.m_txtZLZZ_QT.Text = "";
            this.m_txtZLDiagnosis.Text = "";
            this.m_dtpZLQZDate.Text = "    年  月  日";
            this.textBox12.Text = "";
            this.textBox11.Text = "";
            this.radioButton14.Checked = false;
            this.radioButton13.Checked = false;
            this.radioButton12.Checked = false;
            // These combo boxes are blanked by setting Text to "", which clears what is shown in
            // the box.
            this.ctlComboBox14.Text = "";
            this.ctlComboBox8.Text = "";
            this.ctlComboBox6.Text = "";
            this.ctlComboBox7.Text = "";
            this.ctlComboBox1.Text = "";
            this.ctlComboBox13.Text = "";
            this.radioButton17.Checked = false;
            this.radioButton16.Checked = false;
            // The remaining groups are cleared in arrays just as in the other view, so each group
            // can be handled in one call to m_mthClearCheck_checkbox.
            Control[] txt1 = new Control[]{this.checkBox22,this.checkBox21,this.checkBox20,this.checkBox19,
                                           this.checkBox18,this.checkBox17};
            this.m_mthClearCheck_checkbox(txt1);
            this.textBox6.Text = "";
            this.radioButton15.Checked = false;
            Control[] txt2 = new Control[]{this.checkBox59,this.checkBox58,this.checkBox57,this.checkBox56
                ,this.checkBox53,this.checkBox31};
            this.m_mthClearCheck_checkbox(txt2);
            Control[] txt3 = new Control[]{this.checkBox67,this.checkBox66,this.checkBox65};
            this.m_mthClearCheck_checkbox(txt3);
            Control[] txt4 = new Control[]{this.checkBox64,this.checkBox63};
            this.m_mthClearCheck_checkbox(txt4);
            this.radioButton22.Checked = false;
            Control[] txt5 = new Control[]{this.checkBox75,this.checkBox74};
            this.m_mthClearCheck_checkbox(txt5);
            Control[] txt6 = new Control[]{this.checkBox73,this.checkBox72,this.checkBox71,this.checkBox70,this.checkBox69,this.checkBox68};
            this.m_mthClearCheck_checkbox(txt6);
            this.textBox7.Text = "";
            this.radioButton21.Checked = false;
            this.radioButton20.Checked = false;
            this.radioButton19.Checked = false;
            this.radioButton18.Checked = false;
            this.m_dtpZLNextDate.Text = "    年  月  日";
            // The drug list view is emptied here so that entries from an earlier record are not
            // left showing.
            this.m_lsvZLEidtDrug.Items.Clear();
        }
        #endregion
    }
}

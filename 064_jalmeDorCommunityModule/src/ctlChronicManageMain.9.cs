/*
 * Moves one visit record between its value object and the form controls, for the ZL record and for
 * the NCZ record. The set methods first clear the form. They then write dates as 年月日 text, turn
 * integer codes into radio button choices, pass coded strings and checkbox arrays to
 * m_mthSetCheck_checkbox, and finally load the visit's drugs into a list view through
 * m_objEditDrugController. m_mthGetZLVisitRecordVO works the other way: it copies control text
 * into the passed VO, builds coded strings with m_mthGetCheck_checkbox, and checks each vital sign
 * against a normal range. On bad input or a declined prompt it sets the caller's reference to
 * null, so the caller must test for null before using the record.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        /// <summary>
        /// 根据传入的VO做数据库数据，以显示，设定界面详细正餐数据
        /// </summary>
        /// <param name="p_objRecord">正餐VO</param>
        internal void m_mthSetZLVisitRecordView(jalmeDor.CommunitySystemVO.clsZLVisitRecordVO p_objRecord)
        {
            // Called before anything is filled because below, radio buttons and the reason and
            // referral groups are only set when a code matches and are never unset. Without this
            // call, choices from a previously shown record could stay visible.
            m_mthClearZLVisitRecordView();
            // The record date is rebuilt as display text, not assigned as a DateTime. Month, day,
            // hour and minute are padded to two digits, so month 3, day 7, hour 9 and minute 5
            // give 03月07日09时05分 after the year and 年.
            string year = p_objRecord.M_dtmRECORDDATE_DAT.Year.ToString();

            string month = p_objRecord.M_dtmRECORDDATE_DAT.Month.ToString();
            string day = p_objRecord.M_dtmRECORDDATE_DAT.Day.ToString();
            string h = p_objRecord.M_dtmRECORDDATE_DAT.Hour.ToString();
            string mi = p_objRecord.M_dtmRECORDDATE_DAT.Minute.ToString();

            ((Control)m_dtpZLRecordDate).Text = year + "年" + month.PadLeft(2, '0') + "月" + day.PadLeft(2, '0') + "日" + h.PadLeft(2, '0') + "时" + mi.PadLeft(2, '0') + "分";
            ((Control)m_txtZLRecord).Text = p_objRecord.m_strRECORDDOCNAME_VCHR;
            ((Control)m_txtListEntryPersonZLSF).Text = p_objRecord.m_strEntryPersonName_vchr;
            //查看显示,根据症状数据显示症状区域;
            Control[] objZLZZ_CheckBox = { m_chkZLZZ_TT, m_chkZLZZ_TY, m_chkZLZZ_EXOT, m_chkZLZZ_XS, m_chkZLZZ_KS, m_chkZLZZ_QC, 
                                                     m_chkZLZZ_KX, m_chkZLZZ_XJ, m_chkZLZZ_XM, m_chkZLZZ_XT, m_chkZLZZ_FZ,m_chkZLZZ_YSXJ,
                                                     m_chkZLZZ_BX,m_chkZLZZ_XN,m_chkZLZZ_ZTTT,m_chkZLZZ_JBZK,m_chkZLZZ_PT,m_chkZLZZ_YDZA,m_chkZLZZ_QT};
            // The 19 symptom checkboxes are listed in the same order here and in
            // m_mthGetZLVisitRecordVO, which builds m_strTUMOURSYMPTOM_CHR from the same array.
            // Change both lists together so the coded string keeps lining up with the same
            // controls.
            m_mthSetCheck_checkbox(objZLZZ_CheckBox, p_objRecord.m_strTUMOURSYMPTOM_CHR);
            // The free text for m_chkZLZZ_QT is shown whether or not that box ends up checked. On
            // save it is only read back when the box is checked.
            m_txtZLZZ_QT.Text = p_objRecord.m_strTUMOURSYMPTOM_VCHR;   
            ((Control)m_txtZLDiagnosis).Text = p_objRecord.m_strDIAGNOSE_VCHR;
            // DateTime.MinValue marks a missing diagnosis date. The control then gets the blank
            // placeholder that m_mthGetZLVisitRecordVO compares against to store MinValue again,
            // so the empty state survives a save and reload.
            if (p_objRecord.M_dtmDEFINITEDATE_DAT == System.DateTime.MinValue)
            {
                ((Control)m_dtpZLQZDate).Text = "    年  月  日";

            }
            else
            {
                // Date-only format: the year and 年, then month and day padded to two digits, with
                // no hour or minute part.
                string year2 = p_objRecord.M_dtmDEFINITEDATE_DAT.Year.ToString();
                string month2 = p_objRecord.M_dtmDEFINITEDATE_DAT.Month.ToString();
                string day2 = p_objRecord.M_dtmDEFINITEDATE_DAT.Day.ToString();
                ((Control)m_dtpZLQZDate).Text = year2 + "年" + month2.PadLeft(2, '0') + "月" + day2.PadLeft(2, '0') + "日";
            }
            textBox12.Text = p_objRecord.m_strDEFINITEUNIT_VCHR; 
            textBox11.Text = p_objRecord.m_strCOMPLICATION_VCHR;
            // Visit type codes 1, 2 and 3 select radioButton14, 13 and 12. Any other value,
            // including 0, checks none of them. m_mthGetZLVisitRecordVO reverses the same mapping.
            if (p_objRecord.m_intVISITTYPE_INT == 1)
            {
                radioButton14.Checked = true;
            }
            if (p_objRecord.m_intVISITTYPE_INT == 2)
            {
                radioButton13.Checked = true;
            }
            if (p_objRecord.m_intVISITTYPE_INT == 3)
            {
                radioButton12.Checked = true;
            }
             // Each vital sign box gets the stored string or an explicit empty string, so a null
             // field also empties the box. For pressure, pulse and breathing the stored text is
             // the rounded integer that m_mthGetZLVisitRecordVO wrote.
             if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_TEMPERATURE_VCHR))
            {
                ctlComboBox14.Text = p_objRecord.m_strSIGN_TEMPERATURE_VCHR;
            }
            else
            {
                ctlComboBox14.Text = "";
            }

             if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR))
            {
                ctlComboBox8.Text = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
            }
            else
            {
                ctlComboBox8.Text = "";
            }
            if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR))
            {
                ctlComboBox7.Text = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
            }
            else
            {
                ctlComboBox7.Text = "";
            }
            if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_PULSTAR_VCHR))
            {
                ctlComboBox6.Text = p_objRecord.m_strSIGN_PULSTAR_VCHR;
            }
            else
            {
                ctlComboBox6.Text = "";
            }
            if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BREATHE_VCHR))
            {
                ctlComboBox1.Text = p_objRecord.m_strSIGN_BREATHE_VCHR;
            }
            else
            {
                ctlComboBox1.Text = "";
            }
            // Assigned directly, without the empty-string check used for the vital sign boxes
            // above.
            ctlComboBox13.Text = p_objRecord.m_strSIGN_OTHER_VCHR;
            // Medication code 2 is the only one with detail. Its six reason checkboxes and
            // textBox6 are filled only in that case, matching m_mthGetZLVisitRecordVO, which only
            // writes those fields when radioButton16 is checked.
            if (p_objRecord.m_intTAKEMEDICINE_CHR == 1)
            {
                radioButton17.Checked = true;
            }
            if (p_objRecord.m_intTAKEMEDICINE_CHR == 2)
            {
                radioButton16.Checked = true;

                Control[] obj_checkbox = { checkBox22, checkBox21, checkBox20, checkBox19, checkBox18, checkBox17 };
                m_mthSetCheck_checkbox(obj_checkbox, p_objRecord.m_strTAKEMEDICINE_REASON_CHR);
                textBox6.Text = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;

            }
            if (p_objRecord.m_intTAKEMEDICINE_CHR == 3)
            {
                radioButton15.Checked = true;
            }


            // The non-drug therapy and doctor advice groups are filled for every record,
            // independent of any radio choice. Their arrays use the same control order as the save
            // method.
            Control[] obj_checkbox3 = { checkBox59, checkBox58, checkBox57, checkBox56, checkBox53, checkBox31 };
            m_mthSetCheck_checkbox(obj_checkbox3, p_objRecord.m_strNONDRUGTHERAPY_CHR);
            Control[] obj_checkbox4 = { checkBox67, checkBox66, checkBox65 };
            m_mthSetCheck_checkbox(obj_checkbox4, p_objRecord.m_strDOCTORADVICE_CHR);



            Control[] obj_checkbox5 = { checkBox64, checkBox63 };
            m_mthSetCheck_checkbox(obj_checkbox5, p_objRecord.m_strDOCTORADVICE_CHECK_CHR);

            // Referral code 2 selects radioButton22 and is the only code whose reason and aim
            // checkboxes and aim text are shown. Code 1 selects radioButton21 with no detail.
            if (p_objRecord.m_intREFERRALS_INT == 2)
            {
                radioButton22.Checked = true;
                Control[] obj_checkbox6 = { checkBox75, checkBox74 };
                m_mthSetCheck_checkbox(obj_checkbox6, p_objRecord.m_strREFERRALSREASON_VCHR);
                Control[] obj_checkbox7 = { checkBox73, checkBox72, checkBox71, checkBox70, checkBox69, checkBox68 };
                m_mthSetCheck_checkbox(obj_checkbox7, p_objRecord.m_strREFERRALSAIM_CHR);
                textBox7.Text = p_objRecord.m_strREFERRALSAIM_VCHR;

            }
            if (p_objRecord.m_intREFERRALS_INT == 1)
            {
                radioButton21.Checked = true;
            }

            // m_intACCEPTMANAGE_INT codes 1, 2 and 3 select radioButton20, 19 and 18; other values
            // select none.
            if (p_objRecord.m_intACCEPTMANAGE_INT == 1)
            {
                radioButton20.Checked = true;
            }
            if (p_objRecord.m_intACCEPTMANAGE_INT == 2)
            {
                radioButton19.Checked = true;
            }
            if (p_objRecord.m_intACCEPTMANAGE_INT == 3)
            {
                radioButton18.Checked = true;
            }
            // The next visit date follows the same rule as the diagnosis date: MinValue becomes
            // the blank placeholder, and any other value becomes a padded 年月日 string.
            if (p_objRecord.M_dtmNEXTRECORDATE_DAT == System.DateTime.MinValue)
            {
                ((Control)m_dtpZLNextDate).Text = "    年  月  日";

            }
            else
            {
                string year2 = p_objRecord.M_dtmNEXTRECORDATE_DAT.Year.ToString();
                string month2 = p_objRecord.M_dtmNEXTRECORDATE_DAT.Month.ToString();
                string day2 = p_objRecord.M_dtmNEXTRECORDATE_DAT.Day.ToString();

                ((Control)m_dtpZLNextDate).Text = year2 + "年" + month2.PadLeft(2, '0') + "月" + day2.PadLeft(2, '0') + "日";
            }
            // Loads this visit's drugs into m_lsvZLEidtDrug and replaces
            // m_objController.m_lstVisitRecordDrug_VO through the out argument. A member must be
            // current and m_cboZLVisitRecord.Tag must hold a value, since ToString is called on it
            // directly. A null Tag throws NullReferenceException after the rest of the form is
            // already filled.
            m_objEditDrugController.m_mthGetRecord(4, M_objCurrentMember.m_strInhabitantID, m_cboZLVisitRecord.Tag.ToString(), m_lsvZLEidtDrug, out m_objController.m_lstVisitRecordDrug_VO);//查看加载详细信息时，加载相关当次治疗药物；

        }


        /// <summary>
        /// 根据界面数据填充传入的随访记录VO，校验失败或取消时置为null
        /// </summary>
        /// <param name="p_objRecord">正餐VO</param>
        internal void m_mthGetZLVisitRecordVO(ref jalmeDor.CommunitySystemVO.clsZLVisitRecordVO p_objRecord)
        {

            // p_objRecord is filled in place. If any check below fails, the caller's variable is
            // set to null, and the fields already copied are no longer reachable through it. The
            // record date is stored as the control's display text without parsing.
            p_objRecord.m_strRECORDDATE_DAT = ((Control)m_dtpZLRecordDate).Text.ToString();
            p_objRecord.m_strRECORDDOCNAME_VCHR = ((Control)m_txtZLRecord).Text.ToString();
            p_objRecord.m_strEntryPersonName_vchr = ((Control)m_txtListEntryPersonZLSF).Text.ToString();
            // The operator ID always comes from the global login info, never from the form.
            p_objRecord.m_strOPERATORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            System.Text.StringBuilder zz_value = new System.Text.StringBuilder();
            Control[] objZLZZ_CheckBox = { m_chkZLZZ_TT, m_chkZLZZ_TY, m_chkZLZZ_EXOT, m_chkZLZZ_XS, m_chkZLZZ_KS, m_chkZLZZ_QC, 
                                                     m_chkZLZZ_KX, m_chkZLZZ_XJ, m_chkZLZZ_XM, m_chkZLZZ_XT, m_chkZLZZ_FZ,m_chkZLZZ_YSXJ,
                                                     m_chkZLZZ_BX,m_chkZLZZ_XN,m_chkZLZZ_ZTTT,m_chkZLZZ_JBZK,m_chkZLZZ_PT,m_chkZLZZ_YDZA,m_chkZLZZ_QT};
            // Builds the coded symptom string from the same 19 checkboxes, in the same order, that
            // m_mthSetZLVisitRecordView decodes.
            m_mthGetCheck_checkbox(objZLZZ_CheckBox, ref zz_value);
            // The other-symptom text is copied only when m_chkZLZZ_QT is checked. Otherwise
            // m_strTUMOURSYMPTOM_VCHR keeps whatever value the passed VO already held.
            if (m_chkZLZZ_QT.Checked == true)
            {
                p_objRecord.m_strTUMOURSYMPTOM_VCHR = m_txtZLZZ_QT.Text;
            }


            p_objRecord.m_strTUMOURSYMPTOM_CHR = zz_value.ToString();


            // Diagnosis, definite unit and complication text are trimmed. The free-text fields
            // behind the checked "other" boxes are copied untrimmed.
            p_objRecord.m_strDIAGNOSE_VCHR = ((Control)m_txtZLDiagnosis).Text.ToString().Trim();

            // The literal placeholder means no date was picked, and is stored as
            // DateTime.MinValue.ToString(). The comparison is exact, so this string must match,
            // spaces included, the placeholder that the set and clear methods write.
            if (((Control)m_dtpZLQZDate).Text == "    年  月  日")
            {
                p_objRecord.m_strDEFINITEDATE_DAT = System.DateTime.MinValue.ToString();
            }
            else
            {
                p_objRecord.m_strDEFINITEDATE_DAT = ((Control)m_dtpZLQZDate).Text;
            }



            p_objRecord.m_strDEFINITEUNIT_VCHR = textBox12.Text.Trim();
            p_objRecord.m_strCOMPLICATION_VCHR = textBox11.Text.Trim();
           

            // If none of the three radio buttons is checked, m_intVISITTYPE_INT keeps the value
            // the passed VO already had.
            if (radioButton14.Checked)
            {
                p_objRecord.m_intVISITTYPE_INT = 1;
            }
            if (radioButton13.Checked)
            {
                p_objRecord.m_intVISITTYPE_INT = 2;
            }
            if (radioButton12.Checked)
            {
                p_objRecord.m_intVISITTYPE_INT = 3;
            }       
            // Vital signs are checked in order: temperature, systolic, diastolic, pulse,
            // breathing. An empty box stores an empty string. Text rejected by m_blnIsNUmber shows
            // a message, nulls the record, focuses the box and returns. An out-of-range value asks
            // Yes/No, and No has the same effect. The first failure ends the method, so later
            // fields are neither checked nor copied.
            if (ctlComboBox14.Text != "")
            {
                if (m_blnIsNUmber(ctlComboBox14.Text))
                {
                    // Temperature stays a float. Values from 34 to 43 inclusive pass without a
                    // prompt, so 33.9 or 43.1 prompt and 36.5 does not. The stored text is the
                    // float's ToString result.
                    float   temp = float.Parse(ctlComboBox14.Text);
                    if ((temp > 43) || temp < 34)
                    {
                        if (MessageBox.Show("你输入的体温值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_TEMPERATURE_VCHR = temp.ToString();
                        }
                        else
                        {
                            // Setting the ref parameter to null is how a cancelled save reaches
                            // the caller. The return skips every later field.
                            p_objRecord = null;
                            ((Control)ctlComboBox14).Focus();
                            return;
                        }
                    }
                    else
                    {
                        p_objRecord.m_strSIGN_TEMPERATURE_VCHR = temp.ToString();
                    }
                }
                else
                {
                    MessageBox.Show("请输入有效的体温值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    ((Control)ctlComboBox14).Focus();
                    return;
                }

            }
            else
            {
                p_objRecord.m_strSIGN_TEMPERATURE_VCHR = "";
            }
            if (ctlComboBox8.Text != "")
            {
                if (m_blnIsNUmber(ctlComboBox8.Text))
                {
                    // Systolic pressure is rounded with Convert.ToInt32, which rounds halves to
                    // even: 139.5 becomes 140 and prompts, while 138.5 becomes 138 and passes.
                    // Values from 89 to 139 inclusive pass without a prompt, and the rounded
                    // integer is what gets stored.
                    int blutdruck = Convert.ToInt32(float.Parse(ctlComboBox8.Text));
                    if ((blutdruck > 139) || blutdruck < 89)
                    {
                        if (MessageBox.Show("你输入的收缩压值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = blutdruck.ToString();
                        }
                        else
                        {
                            p_objRecord = null;
                            ((Control)ctlComboBox8).Focus();
                            return;
                        }
                    }
                    else
                    {
                        p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = blutdruck.ToString();
                    }
                }
                else
                {
                    MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    ((Control)ctlComboBox8).Focus();
                    return;
                }




            }
            else
            {
                p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = "";
            }
            if (ctlComboBox7.Text != "")
            {
                if (m_blnIsNUmber(ctlComboBox7.Text))
                {
                    // Diastolic pressure gets the same rounding to int. Values from 59 to 90
                    // inclusive pass without a prompt; 58 or 91 prompt.
                    int blutdruck = Convert.ToInt32(float.Parse(ctlComboBox7.Text));
                    if ((blutdruck > 90) || blutdruck < 59)
                    {
                        if (MessageBox.Show("你输入的舒张压值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = blutdruck.ToString();
                        }
                        else
                        {
                            p_objRecord = null;
                            ((Control)ctlComboBox7).Focus();
                            return;
                        }
                    }
                    else
                    {
                        p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = blutdruck.ToString();
                    }
                }
                else
                {
                    MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    ((Control)ctlComboBox7).Focus();
                    return;
                }




            }
            else
            {
                p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = "";
            }

            if (ctlComboBox6.Text != "")
            {
                if (m_blnIsNUmber(ctlComboBox6.Text))
                {
                    // Pulse is checked on the rounded integer. Values from 59 to 100 inclusive
                    // pass without a prompt.
                    int pulstar = Convert.ToInt32(float.Parse(ctlComboBox6.Text));
                    if ((pulstar > 100) || pulstar < 59)
                    {
                        if (MessageBox.Show("你输入的脉搏值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_PULSTAR_VCHR = pulstar.ToString();
                        }
                        else
                        {
                            p_objRecord = null;
                            ((Control)ctlComboBox6).Focus();
                            return;
                        }
                    }
                    else
                    {
                        p_objRecord.m_strSIGN_PULSTAR_VCHR = pulstar.ToString();
                    }
                }
                else
                {
                    MessageBox.Show("请输入有效的脉搏值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    ((Control)ctlComboBox6).Focus();
                    return;
                }




            }
            else
            {
                p_objRecord.m_strSIGN_PULSTAR_VCHR = "";
            }

            if (ctlComboBox1.Text != "")
            {
                if (m_blnIsNUmber(ctlComboBox1.Text))
                {
                    // Breathing accepts 15 to 20 inclusive without a prompt, as the message text
                    // states. For example, 14.4 rounds to 14 and prompts.
                    int breathe = Convert.ToInt32(float.Parse(ctlComboBox1.Text));
                    if ((breathe > 20) || breathe < 15)
                    {
                        if (MessageBox.Show("你输入的呼吸值超出正常范围(15~20次/分钟)，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            p_objRecord.m_strSIGN_BREATHE_VCHR = breathe.ToString();
                        }
                        else
                        {
                            p_objRecord = null;
                            ((Control)ctlComboBox1).Focus();
                            return;
                        }
                    }
                    else
                    {
                        p_objRecord.m_strSIGN_BREATHE_VCHR = breathe.ToString();
                    }
                }
                else
                {
                    MessageBox.Show("请输入有效的呼吸值！", "提示", MessageBoxButtons.OK);
                    p_objRecord = null;
                    ((Control)ctlComboBox1).Focus();
                    return;
                }




            }
            else
            {
                p_objRecord.m_strSIGN_BREATHE_VCHR = "";
            }

            p_objRecord.m_strSIGN_OTHER_VCHR = ctlComboBox13.Text.Trim();


            if (radioButton17.Checked)
            {
                p_objRecord.m_intTAKEMEDICINE_CHR = 1;
            }
            // Medication detail is gathered only when radioButton16 (code 2) is checked; with any
            // other choice the reason fields keep the passed VO's values. textBox6 is read only
            // when checkBox17, the last of the six reason boxes, is checked.
            if (radioButton16.Checked)
            {
                p_objRecord.m_intTAKEMEDICINE_CHR = 2;
                System.Text.StringBuilder taker_value = new System.Text.StringBuilder();
                Control[] objtaker_checkbox = { checkBox22, checkBox21, checkBox20, checkBox19, checkBox18, checkBox17 };
                m_mthGetCheck_checkbox(objtaker_checkbox, ref taker_value);
                if (checkBox17.Checked == true)
                {
                    p_objRecord.m_strTAKEMEDICINE_REASON_VCHR = textBox6.Text;
                }
                p_objRecord.m_strTAKEMEDICINE_REASON_CHR = taker_value.ToString();


            }
            if (radioButton15.Checked)
            {
                p_objRecord.m_intTAKEMEDICINE_CHR = 3;
            }
            
            // The non-drug therapy, doctor advice and review groups are encoded on every save,
            // each into its own StringBuilder. Their control order matches the set method's
            // arrays.
            System.Text.StringBuilder Nondrugs_value = new System.Text.StringBuilder();
            Control[] objNondrugs_checkbox = { checkBox59, checkBox58, checkBox57, checkBox56, checkBox53, checkBox31 };
            m_mthGetCheck_checkbox(objNondrugs_checkbox, ref Nondrugs_value);
            p_objRecord.m_strNONDRUGTHERAPY_CHR = Nondrugs_value.ToString();


            System.Text.StringBuilder doctoradvice_value = new System.Text.StringBuilder();

            Control[] obj_checkbox4 = { checkBox67, checkBox66, checkBox65};
            m_mthGetCheck_checkbox(obj_checkbox4, ref doctoradvice_value);
            p_objRecord.m_strDOCTORADVICE_CHR = doctoradvice_value.ToString();

            System.Text.StringBuilder REVIEW_TIME_value = new System.Text.StringBuilder();

            Control[] obj_checkbox5 = { checkBox64, checkBox63 };
            m_mthGetCheck_checkbox(obj_checkbox5, ref REVIEW_TIME_value);
            p_objRecord.m_strDOCTORADVICE_CHECK_CHR = REVIEW_TIME_value.ToString();



            // Referral reason and aim codes are collected only under radioButton22 (code 2). The
            // aim text from textBox7 is taken only when checkBox68 is checked; otherwise the VO's
            // value is kept.
            if (radioButton22.Checked)
            {
                p_objRecord.m_intREFERRALS_INT = 2;
                System.Text.StringBuilder referralsreason_value = new System.Text.StringBuilder();
                Control[] objreferralsreason_checkbox = { checkBox75, checkBox74 };
                m_mthGetCheck_checkbox(objreferralsreason_checkbox, ref referralsreason_value);
                p_objRecord.m_strREFERRALSREASON_VCHR = referralsreason_value.ToString();

                System.Text.StringBuilder referralsaim_value = new System.Text.StringBuilder();
                Control[] objreferralsaim_checkbox = { checkBox73, checkBox72, checkBox71, checkBox70, checkBox69, checkBox68 };
                m_mthGetCheck_checkbox(objreferralsaim_checkbox, ref referralsaim_value);
                p_objRecord.m_strREFERRALSAIM_CHR = referralsaim_value.ToString();
                if (checkBox68.Checked == true)
                {
                    p_objRecord.m_strREFERRALSAIM_VCHR = textBox7.Text;
                }

            }
            if (radioButton21.Checked)
            {
                p_objRecord.m_intREFERRALS_INT = 1;
            }
            // Codes 1 to 3 come from radioButton20, 19 and 18. With no selection,
            // m_intACCEPTMANAGE_INT is left unchanged.
            if (radioButton20.Checked)
            {
                p_objRecord.m_intACCEPTMANAGE_INT = 1;
            }
            if (radioButton19.Checked)
            {
                p_objRecord.m_intACCEPTMANAGE_INT = 2;
            }
            if (radioButton18.Checked)
            {
                p_objRecord.m_intACCEPTMANAGE_INT = 3;
            }
            // An empty next-visit date needs confirmation. Cancel nulls the record and focuses the
            // date box; OK stores DateTime.MinValue.ToString(). No return is needed after the null
            // because this is the last step.
            if (((Control)m_dtpZLNextDate).Text == "    年  月  日")
            {


                if (MessageBox.Show("下次随访日期为空，是否继续保存？【确定】保存 【取消】返回填写", "冠心病随访记录", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    p_objRecord = null;
                    ((Control)m_dtpZLNextDate).Focus();
                }
                else
                {
                    p_objRecord.m_strNEXTRECORDATE_DAT = DateTime.MinValue.ToString();
                }


            }
            else
            {
                p_objRecord.m_strNEXTRECORDATE_DAT = ((Control)m_dtpZLNextDate).Text;
            }



        }


       /// <summary>
       /// 清空脑卒中随访结果显示界面
       /// </summary>
        internal void m_mthClearNCZVisitRecordView()
        {
            ((Control)m_dtpNCZRecordDate).Text = "    年  月  日 时 分";
            ((Control)m_txtNCZRecord).Text = "";
            ((Control)m_txtListEntryPersonNCZSF).Text = "";

            // Each array here is one checkbox group of the NCZ form, listed in the same order that
            // m_mthSetNCZVisitRecordView uses. Each array is passed whole to
            // m_mthClearCheck_checkbox.
            Control[] objNCZ_checkbox = { checkBox90, checkBox89, checkBox88, checkBox87,checkBox86, 
                                            checkBox85,checkBox84,checkBox83,checkBox82,checkBox81,checkBox2,checkBox3,checkBox5,checkBox4,checkBox80};
            // The first group has 15 symptom boxes; textBox8 below holds their free text.
            m_mthClearCheck_checkbox(objNCZ_checkbox);
            textBox8.Text = "";
            Control[] objNCZ_checkbox2 = { checkBox79, checkBox78, checkBox77, checkBox76,checkBox6};
            m_mthClearCheck_checkbox(objNCZ_checkbox2);
            // Every radio button is unchecked one by one, leaving no choice selected. The set
            // method relies on this, because it only checks the button that matches a code.
            radioButton25.Checked = false;
            radioButton24.Checked = false;
            radioButton23.Checked = false;
            // The four vital sign boxes are emptied here so a record with empty vitals shows
            // nothing.
            ctlComboBox12.Text = "";
            ctlComboBox11.Text = "";
            ctlComboBox10.Text = "";
            ctlComboBox9.Text = "";
            radioButton28.Checked = false;
            radioButton27.Checked = false;
            Control[] objNCZ_checkbox3 = { checkBox96, checkBox95, checkBox94, checkBox93, checkBox92, checkBox91};
            m_mthClearCheck_checkbox(objNCZ_checkbox3);
            textBox9.Text = "";
            radioButton26.Checked = false;
            Control[] objNCZ_checkbox4 = { checkBox104, checkBox103, checkBox102, checkBox101,checkBox100,
                                             checkBox99,checkBox8,checkBox7,checkBox98,checkBox97};
            m_mthClearCheck_checkbox(objNCZ_checkbox4);
            Control[] objNCZ_checkbox5 = { checkBox112, checkBox111, checkBox110 };
            m_mthClearCheck_checkbox(objNCZ_checkbox5);
            Control[] objNCZ_checkbox6 = { checkBox109, checkBox108, checkBox107, checkBox106,checkBox10,
                                             checkBox9,checkBox105};
            m_mthClearCheck_checkbox(objNCZ_checkbox6);
            radioButton33.Checked = false;
            Control[] objNCZ_checkbox7 = { checkBox120, checkBox119 };
            m_mthClearCheck_checkbox(objNCZ_checkbox7);
            Control[] objNCZ_checkbox8 = { checkBox118, checkBox117, checkBox116, checkBox115, checkBox114, checkBox113 };
            m_mthClearCheck_checkbox(objNCZ_checkbox8);
            textBox10.Text = "";
            radioButton32.Checked = false;
            radioButton31.Checked = false;
            radioButton30.Checked = false;
            radioButton29.Checked = false;
            ((Control)m_dtpNCZNextDate).Text = "    年  月  日";
            // Empties the drug list view. m_mthSetNCZVisitRecordView reloads it through
            // m_objEditDrugController as its last step.
            m_lsvNCZEidtDrug.Items.Clear();
        }
        /// <summary>
        /// 显示脑卒中详细正餐数据
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetNCZVisitRecordView(jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO p_objRecord)
        {
            // Needed because below, only matching radio buttons and the code-2 detail groups are
            // set.
            m_mthClearNCZVisitRecordView();//先清空页面；

            // Same padded 年月日时分 format as the ZL record date.
            string year = p_objRecord.M_dtmRECORDDATE_DAT.Year.ToString();
            string month = p_objRecord.M_dtmRECORDDATE_DAT.Month.ToString();
            string day = p_objRecord.M_dtmRECORDDATE_DAT.Day.ToString();
            string h = p_objRecord.M_dtmRECORDDATE_DAT.Hour.ToString();
            string mi = p_objRecord.M_dtmRECORDDATE_DAT.Minute.ToString();


            ((Control)m_dtpNCZRecordDate).Text = year + "年" + month.PadLeft(2, '0') + "月" + day.PadLeft(2, '0') + "日" + h.PadLeft(2, '0') + "时" + mi.PadLeft(2, '0') + "分";
            ((Control)m_txtNCZRecord).Text = p_objRecord.m_strRECORDDOCNAME_VCHR;
            ((Control)m_txtListEntryPersonNCZSF).Text = p_objRecord.m_strEntryPersonName_vchr;
            // The symptom group has 15 checkboxes and the complication group five. Both follow the
            // order in m_mthClearNCZVisitRecordView.
            Control[] objZLZZ_CheckBox = { checkBox90, checkBox89, checkBox88, checkBox87,checkBox86, 
                                            checkBox85,checkBox84,checkBox83,checkBox82,checkBox81,checkBox2,checkBox3,checkBox5,checkBox4,checkBox80};
            m_mthSetCheck_checkbox(objZLZZ_CheckBox, p_objRecord.m_strSTROKESYMPTOM_CHR);
            textBox8.Text = p_objRecord.m_strSTROKESYMPTOM_VCHR;
            Control[] objZLZZ_CheckBox2 = { checkBox79, checkBox78, checkBox77, checkBox76,checkBox6};
            m_mthSetCheck_checkbox(objZLZZ_CheckBox2, p_objRecord.m_strCOMPLICATION_CHR);
            // Visit type codes 1, 2 and 3 select radioButton25, 24 and 23. This view sets no
            // temperature or other-sign value; only pressure, pulse and breathing are shown.
            if (p_objRecord.m_intVISITTYPE_INT == 1)
            {
                radioButton25.Checked = true;
            }
            if (p_objRecord.m_intVISITTYPE_INT == 2)
            {
                radioButton24.Checked = true;
            }
            if (p_objRecord.m_intVISITTYPE_INT == 3)
            {
                radioButton23.Checked = true;
            }
            // As in the ZL view, each box gets the stored string or an explicit empty string.
            if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR))
            {
                ctlComboBox12.Text = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
            }
            else
            {
                ctlComboBox12.Text = "";
            }
            if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR))
            {
                ctlComboBox11.Text = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
            }
            else
            {
                ctlComboBox11.Text = "";
            }
            if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_PULSTAR_VCHR))
            {
                ctlComboBox10.Text = p_objRecord.m_strSIGN_PULSTAR_VCHR;
            }
            else
            {
                ctlComboBox10.Text = "";
            }
            if (!string.IsNullOrEmpty(p_objRecord.m_strSIGN_BREATHE_VCHR))
            {
                ctlComboBox9.Text = p_objRecord.m_strSIGN_BREATHE_VCHR;
            }
            else
            {
                ctlComboBox9.Text = "";
            }


            // Medication code 2 (radioButton27) alone fills the six reason checkboxes and
            // textBox9. Codes 1 and 3 select radioButton28 and radioButton26.
            if (p_objRecord.m_intTAKEMEDICINE_CHR == 1)
            {
                radioButton28.Checked = true;
            }
            if (p_objRecord.m_intTAKEMEDICINE_CHR == 2)
            {
                radioButton27.Checked = true;
                Control[] obj_checkbox = { checkBox96, checkBox95, checkBox94, checkBox93, checkBox92, checkBox91 };
                m_mthSetCheck_checkbox(obj_checkbox, p_objRecord.m_strTAKEMEDICINE_REASON_CHR);
                textBox9.Text = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;

            }
            if (p_objRecord.m_intTAKEMEDICINE_CHR == 3)
            {
                radioButton26.Checked = true;
            }
            // The non-drug therapy group has ten checkboxes here, doctor advice three and the
            // review group seven. All three are filled for every record.
            Control[] obj_checkbox3 = { checkBox104, checkBox103, checkBox102, checkBox101, checkBox100, checkBox99, checkBox8, checkBox7, checkBox98, checkBox97 };
            m_mthSetCheck_checkbox(obj_checkbox3, p_objRecord.m_strNONDRUGTHERAPY_CHR);
            Control[] obj_checkbox4 = { checkBox112, checkBox111, checkBox110 };
            m_mthSetCheck_checkbox(obj_checkbox4, p_objRecord.m_strDOCTORADVICE_CHR);
            Control[] obj_checkbox5 = { checkBox109, checkBox108, checkBox107, checkBox106, checkBox10, checkBox9, checkBox105 };
            m_mthSetCheck_checkbox(obj_checkbox5, p_objRecord.m_strDOCTORADVICE_CHECK_CHR);
            // Referral code 2 selects radioButton33 and fills the reason and aim groups and
            // textBox10. Code 1 selects radioButton32 with no detail.
            if (p_objRecord.m_intREFERRALS_INT == 2)
            {
                radioButton33.Checked = true;
                Control[] obj_checkbox6 = { checkBox120, checkBox119 };
                m_mthSetCheck_checkbox(obj_checkbox6, p_objRecord.m_strREFERRALSREASON_VCHR);
                Control[] obj_checkbox7 = { checkBox118, checkBox117, checkBox116, checkBox115, checkBox114, checkBox113 };
                m_mthSetCheck_checkbox(obj_checkbox7, p_objRecord.m_strREFERRALSAIM_CHR);
                textBox10.Text = p_objRecord.m_strREFERRALSAIM_VCHR;

            }
            if (p_objRecord.m_intREFERRALS_INT == 1)
            {
                radioButton32.Checked = true;
            }
            // m_intACCEPTMANAGE_INT codes 1, 2 and 3 select radioButton31, 30 and 29.
            if (p_objRecord.m_intACCEPTMANAGE_INT == 1)
            {
                radioButton31.Checked = true;
            }
            if (p_objRecord.m_intACCEPTMANAGE_INT == 2)
            {
                radioButton30.Checked = true;
            }
            if (p_objRecord.m_intACCEPTMANAGE_INT == 3)
            {
                radioButton29.Checked = true;
            }

            // DateTime.MinValue again maps to the blank date placeholder.
            if (p_objRecord.M_dtmNEXTRECORDATE_DAT == System.DateTime.MinValue)
            {
                ((Control)m_dtpNCZNextDate).Text = "    年  月  日";

            }
            else
            {
                string year2 = p_objRecord.M_dtmNEXTRECORDATE_DAT.Year.ToString();
                string month2 = p_objRecord.M_dtmNEXTRECORDATE_DAT.Month.ToString();
                string day2 = p_objRecord.M_dtmNEXTRECORDATE_DAT.Day.ToString();
                ((Control)m_dtpNCZNextDate).Text = year2 + "年" + month2.PadLeft(2, '0') + "月" + day2.PadLeft(2, '0') + "日";
            }
            // Loads drugs the same way as the ZL view, but into m_lsvNCZEidtDrug, with first
            // argument 5 and the tag of m_cboNCZVisitRecord, which must not be null. The result
            // again replaces m_objController.m_lstVisitRecordDrug_VO, so that list reflects
            // whichever view was loaded last.
            m_objEditDrugController.m_mthGetRecord(5, M_objCurrentMember.m_strInhabitantID, m_cboNCZVisitRecord.Tag.ToString(), m_lsvNCZEidtDrug, out m_objController.m_lstVisitRecordDrug_VO);//查看加载详细信息时，加载相关当次治疗药物；

        }

       }
}

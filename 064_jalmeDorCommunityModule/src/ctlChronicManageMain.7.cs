/*
 * Reads the diabetes follow-up entry controls of this chronic-disease control into a
 * clsTNBVisitRecordVO passed by reference. It picks one of two form layouts by the caption of the
 * selected tab in m_tabHypertension. Checkbox groups become strings through
 * m_mthGetCheck_checkbox, and radio groups become small integer or string codes. Numeric boxes are
 * checked with m_blnIsNUmber and against fixed bounds, then stored as strings. A rejected value,
 * or a No/Cancel answer to a range or missing-date prompt, sets the caller's reference to null,
 * focuses the offending control and stops, so a null record after the call means the entry was not
 * accepted.
 */
using System;
using System.Windows.Forms;

using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using System.Text;
using jalmeDor.Base.Global.Info;
using ZedGraph;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : ctlCSBaseControl, IWorkItem //慢病管理
    {
        #region 糖尿病
        /// <summary>
        /// Fills p_objRecord in place; on a validation failure the ref parameter is set to null, so
        /// the caller's variable no longer points at the half-filled object. Fields tied to
        /// controls left unset keep whatever value the record already had, such as an unchecked
        /// radio group or an unticked "other" box, so the caller decides their defaults. When the
        /// selected tab's caption matches neither branch, nothing is written and the record comes
        /// back unchanged, not null.
        /// </summary>
        internal void m_mthGetTNBVisitRecordVO(ref jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO p_objRecord)
        {
            #region 旧版

            // The older layout is chosen by exact caption text; a tab renamed without changing
            // this literal would fall through to the second test or to neither branch.
            if (m_tabHypertension.SelectedTab.Text == "糖尿病患者随访记录")
            {
                // Dates travel as the control's display text, not as DateTime values. The operator
                // id comes from the global login info rather than from the form.
                p_objRecord.m_strRECORDDATE_DAT = this.m_dtpTNBRecordDate.Text.ToString();
                p_objRecord.m_strRECORDDOCNAME_VCHR = this.m_txtTNBRecord.Text;
                p_objRecord.m_strEntryPersonName_vchr = this.m_txtListEntryPersonTNBSF.Text;
                p_objRecord.m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                // Each checkbox group is packed into a fresh StringBuilder, which is passed to
                // m_mthGetCheck_checkbox together with an array of the group's controls.
                StringBuilder l_strValue = new StringBuilder();
                // The helper sees only this array, in this order, so adding, removing or
                // reordering controls here changes what ends up in the stored symptom string.
                Control[] l_txtDiabetes2 = new Control[] { this.m_chkTNBZZ_DY, this.m_chkTNBZZ_DS, this.m_chkTNBZZ_DN, this.m_chkTNBZZ_XS, this.m_chkTNBZZ_NTYX, this.m_chkTNBZZ_XTZG, this.m_chkTNBZZ_EXOT, this.m_chkTNBZZ_TT, this.m_chkTNBZZ_SS, this.m_chkTNBZZ_HXSK, this.m_chkTNBZZ_NTOYX, this.m_chkTNBZZ_QT };
                m_mthGetCheck_checkbox(l_txtDiabetes2, ref l_strValue);
                // The free text is copied only while m_chkTNBZZ_QT is ticked; otherwise
                // m_strDIABETESSYMPTOM_VCHR is not touched and keeps its prior value.
                if (m_chkTNBZZ_QT.Checked)
                {
                    p_objRecord.m_strDIABETESSYMPTOM_VCHR = m_txtTNBZZ_QT.Text;
                }
                p_objRecord.m_strDIABETESSYMPTOM_CHR = l_strValue.ToString();
                StringBuilder l_strValue1 = new StringBuilder();
                // The complication group is built the same way into its own builder and stored in
                // m_strCOMPLICATION_CHR.
                Control[] l_txtDiabetes1 = new Control[] { this.m_chkTNBBFZ_TZZD, this.m_chkTNBBFZ_GSHM, this.m_chkTNBBFZ_SDWL, this.m_chkTNBBFZ_SWMGB, this.m_chkTNBBFZ_SB, this.m_chkTNBBFZ_WXGGB, this.m_chkTNBBFZ_W };
                m_mthGetCheck_checkbox(l_txtDiabetes1, ref l_strValue1);
                p_objRecord.m_strCOMPLICATION_CHR = l_strValue1.ToString();
                // Visit type codes are 1, 2 and 3 for the three radio buttons. The tests are
                // separate ifs, so when none is checked the field is left as the caller had it.
                if (m_rdbTNBSFFL_MZ.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 1;
                }
                if (m_rdbTNBSFFL_JT.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 2;
                }
                if (m_rdbTNBSFFL_DH.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 3;
                }
                // Each measurement below follows one pattern. Empty text stores an empty string,
                // and text rejected by m_blnIsNUmber shows an error and aborts. A parsed value
                // outside the bounds asks Yes/No, and an in-range or confirmed value is stored via
                // float.ToString. The blocks run in a fixed order and the first abort ends the
                // method, so later fields are not written.
                if (this.m_txtTNBJC_SG.Text != "")
                {

                    #region 身高
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_SG.Text))
                    {
                        // float.Parse follows the current culture, and the value is written back
                        // through ToString, so a typed "170.0" is stored as "170".
                        float l_SG = float.Parse(this.m_txtTNBJC_SG.Text);
                        // Both bounds are exclusive: 20 and 250 pass silently, while 19.5 or 251
                        // raise the prompt.
                        if (l_SG > 250 || l_SG < 20)
                        {
                            // Yes keeps the out-of-range value, so the prompt warns but does not
                            // forbid.
                            if (MessageBox.Show("你输入的身高值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_HEIGHT_VCHR = l_SG.ToString();
                            }
                            else
                            {
                                // Nulling the ref parameter is how failure is reported. The
                                // caller's variable becomes null, while fields already assigned on
                                // the object stay assigned. Focus moves to the box so the user can
                                // correct it.
                                p_objRecord = null;
                                this.m_txtTNBJC_SG.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_HEIGHT_VCHR = l_SG.ToString();
                        }
                    }
                    else
                    {
                        // Non-numeric text is a hard stop with no option to continue, unlike an
                        // out-of-range number.
                        MessageBox.Show("请输入有效的身高值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_SG.Focus();
                        return;
                    }

                    #endregion
                }
                else
                {
                    // A blank box overwrites the field with an empty string, so a value the record
                    // already carried does not survive.
                    p_objRecord.m_strSIGN_HEIGHT_VCHR = "";
                }
                // Weight uses the same pattern, starting only after height has passed or been
                // confirmed.
                if (this.m_txtTNBJC_TZ.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_TZ.Text))
                    {
                        float l_TZ = float.Parse(this.m_txtTNBJC_TZ.Text);
                        // Weight passes silently from 10 to 150 inclusive; 150.5 or 9 raise the
                        // prompt.
                        if (l_TZ > 150 || l_TZ < 10)
                        {
                            if (MessageBox.Show("你输入的体重值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_WEIGHT_VCHR = l_TZ.ToString();
                            }
                            else
                            {
                                // Aborting here leaves height already written on the object, but
                                // the caller still receives null.
                                p_objRecord = null;
                                this.m_txtTNBJC_TZ.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_WEIGHT_VCHR = l_TZ.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的体重值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_TZ.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_WEIGHT_VCHR = "";
                }
                // Waist follows the same empty / numeric / range sequence.
                if (this.m_txtTNBJC_YW.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_YW.Text))
                    {
                        float l_YW = float.Parse(this.m_txtTNBJC_YW.Text);
                        // Waist passes silently from 15 to 120; a typed 85 is stored as "85", 121
                        // raises the prompt.
                        if (l_YW > 120 || l_YW < 15)
                        {
                            if (MessageBox.Show("你输入的腰围值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_WAISTLINE_VCHR = l_YW.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_YW.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_WAISTLINE_VCHR = l_YW.ToString();
                        }

                    }
                    else
                    {
                        MessageBox.Show("请输入有效的腰围值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_YW.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_WAISTLINE_VCHR = "";
                }
                // Hip follows the same sequence.
                if (this.m_txtTNBJC_TW.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_TW.Text))
                    {
                        float l_TW = float.Parse(this.m_txtTNBJC_TW.Text);
                        // Hip passes silently from 10 to 140; 141 raises the prompt.
                        if (l_TW > 140 || l_TW < 10)
                        {
                            if (MessageBox.Show("你输入的臀围值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_HIPLINE_VCHR = l_TW.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_TW.Focus();
                                return;
                            }
                        }
                        else
                        {
                            p_objRecord.m_strSIGN_HIPLINE_VCHR = l_TW.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的臀围值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_TW.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_HIPLINE_VCHR = "";
                }
                // Fasting glucose is optional in this layout, unlike in the second branch.
                if (this.m_txtTNBJC_KFXT.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_KFXT.Text))
                    {
                        float l_KFXT = float.Parse(this.m_txtTNBJC_KFXT.Text);
                        // Fasting glucose values from 3.9 to 6.2 are accepted without asking; a
                        // typed 5.6 is stored as "5.6", while 7.0 raises the prompt.
                        if (l_KFXT > 6.2 || l_KFXT < 3.9)
                        {
                            if (MessageBox.Show("你输入的空腹血糖值超出正常范围3.9-6.2mmol/L，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_FBG_VCHR = l_KFXT.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_KFXT.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_FBG_VCHR = l_KFXT.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的空腹血糖值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_KFXT.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_FBG_VCHR = "";
                }
                // Post-meal glucose follows the same sequence.
                if (this.m_txtTNBJC_CHXT.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_CHXT.Text))
                    {
                        float l_CHXT = float.Parse(this.m_txtTNBJC_CHXT.Text);
                        // Post-meal glucose passes silently from 3.9 to 10; 12.3 raises the
                        // prompt.
                        if (l_CHXT > 10 || l_CHXT < 3.9)
                        {
                            if (MessageBox.Show("你输入的餐后血糖值超出正常范围3.9-10mmol/L，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_PBG_VCHR = l_CHXT.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_CHXT.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_PBG_VCHR = l_CHXT.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的餐后血糖值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_CHXT.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_PBG_VCHR = "";
                }
                // The glycated haemoglobin block follows the same sequence.
                if (this.m_txtTNBJC_THXHDB.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_THXHDB.Text))
                    {
                        float l_THXHDB = float.Parse(this.m_txtTNBJC_THXHDB.Text);
                        // The numeric test uses 3.9 and 10 as bounds: 6.5 is stored directly, 11
                        // raises the prompt.
                        if (l_THXHDB > 10 || l_THXHDB < 3.9)
                        {
                            if (MessageBox.Show("你输入的糖化血红蛋白值超出正常范围4%-9%，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_HBAIC_VCHR = l_THXHDB.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_THXHDB.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_HBAIC_VCHR = l_THXHDB.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的糖化血红蛋白值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_THXHDB.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_HBAIC_VCHR = "";
                }
                // Systolic pressure is parsed through float and then converted to int, so decimals
                // are accepted in the box but never stored.
                if (this.m_txtTNBJC_XY_SBP.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_XY_SBP.Text))
                    {
                        // Convert.ToInt32 on a float rounds to the nearest integer, with halves
                        // going to the even neighbour: 120.6 becomes 121, 120.5 becomes 120. The
                        // rounded integer, not the typed text, is what gets stored.
                        int l_SBP = System.Convert.ToInt32(float.Parse(this.m_txtTNBJC_XY_SBP.Text));
                        // The test applies to the rounded value; 89 through 139 pass silently,
                        // while 140 or 88 raise the prompt.
                        if (l_SBP > 139 || l_SBP < 89)
                        {
                            if (MessageBox.Show("你输入的血压值超出正常范围90-140mmHg，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = l_SBP.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_XY_SBP.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = l_SBP.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_XY_SBP.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = "";
                }
                // Diastolic pressure uses the same float-then-int conversion.
                if (this.m_txtTNBJC_XY_DBP.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_XY_DBP.Text))
                    {
                        int l_DBP = System.Convert.ToInt32(float.Parse(this.m_txtTNBJC_XY_DBP.Text));
                        // Diastolic values from 59 to 90 after rounding pass silently; 91 or 58
                        // raise the prompt.
                        if (l_DBP > 90 || l_DBP < 59)
                        {
                            if (MessageBox.Show("你输入的血压值超出正常范围60-90mmHg，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = l_DBP.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_XY_DBP.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = l_DBP.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_XY_DBP.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = "";
                }
                // Total cholesterol follows the float pattern.
                if (this.m_txtTNBJC_ZDGC.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_ZDGC.Text))
                    {
                        float l_ZDGC = float.Parse(this.m_txtTNBJC_ZDGC.Text);
                        // Total cholesterol passes silently from 2.8 to 5.2; 6 raises the prompt.
                        if (l_ZDGC > 5.2 || l_ZDGC < 2.8)
                        {
                            if (MessageBox.Show("你输入的总胆固醇值超出正常范围2.8-5.2mmol/L，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_CHOL_VCHR = l_ZDGC.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_ZDGC.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_CHOL_VCHR = l_ZDGC.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的总胆固醇值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_ZDGC.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_CHOL_VCHR = "";
                }
                // Low-density lipoprotein follows the float pattern.
                if (this.m_txtTNBJC_DMDZDB.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_DMDZDB.Text))
                    {
                        float l_DMDZDB = float.Parse(this.m_txtTNBJC_DMDZDB.Text);
                        // The numeric test uses 3 and 4 as bounds: 3.5 is stored directly, 2.9 or
                        // 4.1 raise the prompt.
                        if (l_DMDZDB > 4 || l_DMDZDB < 3)
                        {
                            if (MessageBox.Show("你输入的低密度脂蛋白值超出正常范围3.10-3.62mmol/L，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_LDLC_VCHR = l_DMDZDB.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_DMDZDB.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_LDLC_VCHR = l_DMDZDB.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的低密度脂蛋白值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_DMDZDB.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_LDLC_VCHR = "";
                }
                // High-density lipoprotein follows the float pattern.
                if (this.m_txtTNBJC_GMDZDB.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_GMDZDB.Text))
                    {
                        float l_GMDZDB = float.Parse(this.m_txtTNBJC_GMDZDB.Text);
                        // The accepted band is narrow, 0.91 to 1.04, so a typed 1.2 raises the
                        // prompt.
                        if (l_GMDZDB > 1.04 || l_GMDZDB < 0.91)
                        {
                            if (MessageBox.Show("你输入的高密度脂蛋白值超出正常范围0.91-1.04mmol/L，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_HDLC_VCHR = l_GMDZDB.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_GMDZDB.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_HDLC_VCHR = l_GMDZDB.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的高密度脂蛋白值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_GMDZDB.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_HDLC_VCHR = "";
                }
                // Triglycerides follow the float pattern.
                if (this.m_txtTNBJC_GYSZ.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_GYSZ.Text))
                    {
                        float l_GYSZ = float.Parse(this.m_txtTNBJC_GYSZ.Text);
                        // Triglycerides pass silently from 1.5 to 5.9; 1.2 raises the prompt.
                        if (l_GYSZ > 5.9 || l_GYSZ < 1.5)
                        {
                            if (MessageBox.Show("你输入的甘油三酯值超出正常范围1.5-5.69，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_TG_VCHR = l_GYSZ.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_GYSZ.Focus();
                                return;
                            }
                        }
                        else
                        {
                            p_objRecord.m_strSIGN_TG_VCHR = l_GYSZ.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的甘油三酯值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_GYSZ.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_TG_VCHR = "";
                }
                // Urine microalbumin follows the float pattern.
                if (this.m_txtTNBJC_NXLBDB.Text != "")
                {
                    if (this.m_blnIsNUmber(this.m_txtTNBJC_NXLBDB.Text))
                    {
                        float l_NXLBDB = float.Parse(this.m_txtTNBJC_NXLBDB.Text);
                        // Values from 0 to 2 pass silently; any negative number or anything above
                        // 2 raises the prompt.
                        if (l_NXLBDB > 2 || l_NXLBDB < 0)
                        {
                            if (MessageBox.Show("你输入的尿微量白蛋白值超出正常范围0-1.65mg/dl，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_MAU_VCHR = l_NXLBDB.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_txtTNBJC_NXLBDB.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_MAU_VCHR = l_NXLBDB.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的尿微量白蛋白值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_txtTNBJC_NXLBDB.Focus();
                        return;
                    }
                }
                else
                {
                    p_objRecord.m_strSIGN_MAU_VCHR = "";
                }
                // Medication codes are 1, 2 and 3. Only code 2 also collects the reason
                // checkboxes; with the other codes the reason fields keep their prior values.
                if (this.m_rdbTNBFY_GZ.Checked)
                {
                    p_objRecord.m_intTAKEMEDICINE_CHR = 1;
                }
                if (this.m_rdbTNBFY_BGZ.Checked)
                {
                    p_objRecord.m_intTAKEMEDICINE_CHR = 2;
                    StringBuilder l_strValue2 = new StringBuilder();
                    Control[] l_txtCauseMedic = new Control[] { this.m_chkTNBBGZFY_JJYY, this.m_chkTNBBGZFY_WJ, this.m_chkTNBBGZFY_BLFY, this.m_chkTNBBGZFY_PYBFB, this.m_chkTNBBGZFY_BXY, this.m_chkTNBBGZFY_QT };
                    m_mthGetCheck_checkbox(l_txtCauseMedic, ref l_strValue2);
                    // The reason free text is copied only while m_chkTNBBGZFY_QT is ticked.
                    if (m_chkTNBBGZFY_QT.Checked)
                    {
                        p_objRecord.m_strTAKEMEDICINE_REASON_VCHR = this.m_txtTNBBGZFY_QT.Text;
                    }
                    p_objRecord.m_strTAKEMEDICINE_REASON_CHR = l_strValue2.ToString();
                }
                if (this.m_rdbTNBFY_BFY.Checked)
                {
                    p_objRecord.m_intTAKEMEDICINE_CHR = 3;
                }
                // The non-drug therapy group is always built, even when every box is clear; the
                // stored string is whatever the helper produces for that state.
                StringBuilder l_strValue3 = new StringBuilder();
                Control[] l_txtNotDrugMedical = new Control[] { this.m_chkTNBFYWZL_LGQX, this.m_chkTNBFYWZL_SDDL, this.m_chkTNBFYWZL_JYJ, this.m_chkTNBFYWZL_JQYY, this.m_chkTNBFYWZL_QT, this.m_chkTNBFYWZL_W };
                m_mthGetCheck_checkbox(l_txtNotDrugMedical, ref l_strValue3);
                p_objRecord.m_strNONDRUGTHERAPY_CHR = l_strValue3.ToString();
                StringBuilder l_strValue4 = new StringBuilder();
                // Both advice groups are built unconditionally into separate builders and stored
                // in two separate fields.
                Control[] l_txtTNBSuggest1 = new Control[] { this.m_chkTNBJY_YWZL, this.m_chkTNBJY_SSTLHD, this.m_chkTNBJY_XTKZ };
                m_mthGetCheck_checkbox(l_txtTNBSuggest1, ref l_strValue4);
                p_objRecord.m_strDOCTORADVICE_CHR = l_strValue4.ToString();
                StringBuilder l_strValue5 = new StringBuilder();
                Control[] l_txtTNBSuggest2 = new Control[] { this.m_chkTNBJY_JC_XT, this.m_chkTNBJY_JC_NT, this.m_chkTNBJY_JC_XHDB, this.m_chkTNBJY_JC_NTO, this.m_chkTNBJY_JC_XY, this.m_chkTNBJY_JC_QT };
                m_mthGetCheck_checkbox(l_txtTNBSuggest2, ref l_strValue5);
                p_objRecord.m_strDOCTORADVICE_CHECK_CHR = l_strValue5.ToString();
                // Referral code 2 goes with the branch that also stores the reason and purpose
                // strings. Code 1 stores only the code and leaves the reason and purpose fields as
                // they were.
                if (this.m_rdbTNBZZ_S.Checked)
                {
                    p_objRecord.m_intREFERRALS_INT = 2;
                    StringBuilder l_strValue6 = new StringBuilder();
                    Control[] l_txtReferralsCause = new Control[] { this.m_chkTNBZZ_FHTJ, this.m_chkTNBZZ_HZYQ };
                    m_mthGetCheck_checkbox(l_txtReferralsCause, ref l_strValue6);
                    p_objRecord.m_strREFERRALSREASON_VCHR = l_strValue6.ToString();
                    StringBuilder l_strValue7 = new StringBuilder();
                    Control[] l_txtReferralsAim = new Control[] { this.m_chkTNBZZ_MQZD, this.m_chkTNBZZ_YNZZ, this.m_chkTNBZZ_TZFA, this.m_chkTNBZZ_HYJC, this.m_chkTNBZZ_ZKSF, this.m_chkTNBZZMD_QT };
                    m_mthGetCheck_checkbox(l_txtReferralsAim, ref l_strValue7);
                    p_objRecord.m_strREFERRALSAIM_CHR = l_strValue7.ToString();
                    // The purpose free text needs both the referral radio button and
                    // m_chkTNBZZMD_QT.
                    if (m_chkTNBZZMD_QT.Checked)
                    {
                        p_objRecord.m_strREFERRALSAIM_VCHR = this.m_txtTNBZZMD_QT.Text;
                    }
                }
                if (this.m_rdbTNBZZ_F.Checked)
                {
                    p_objRecord.m_intREFERRALS_INT = 1;
                }
                // Management-acceptance codes are 1, 2 and 3; with none checked the field is
                // unchanged.
                if (this.m_rdbTNBJSGL_WQ.Checked)
                {
                    p_objRecord.m_intACCEPTMANAGE_INT = 1;
                }
                if (this.m_rdbTNBJSGL_MQ.Checked)
                {
                    p_objRecord.m_intACCEPTMANAGE_INT = 2;
                }
                if (this.m_rdbTNBJSGL_BJS.Checked)
                {
                    p_objRecord.m_intACCEPTMANAGE_INT = 3;
                }
                // The literal compared here is the text the date control shows when it holds no
                // date. A match brings up an OK/Cancel prompt: Cancel aborts like a failed field,
                // and OK continues.
                if (this.m_dtpTNBNextDate.Text == "    年  月  日")
                {
                    if (MessageBox.Show("下次随访日期为空，是否继续保存？【确定】保存 【取消】返回填写", "高血压随访记录", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    {
                        p_objRecord = null;
                        this.m_dtpTNBNextDate.Focus();
                        return;
                    }
                    // OK stores DateTime.MinValue rendered through ToString in the current
                    // culture, so the field is never left empty.
                    p_objRecord.m_strNEXTRECORDATE_DAT = DateTime.MinValue.ToString();
                }
                else
                {
                    p_objRecord.m_strNEXTRECORDATE_DAT = this.m_dtpTNBNextDate.Text;
                }

                // This layout has no check-time control, so the check time is always set to the
                // DateTime.MinValue string.
                p_objRecord.m_strCheckTime_dat = DateTime.MinValue.ToString();
            }


            #endregion

           else if (m_tabHypertension.SelectedTab.Text == "糖尿病患者随访记录(国标)")
            {
                p_objRecord.m_strRECORDDATE_DAT = this.m_dtpTNBVisitTime.Text.ToString();
                p_objRecord.m_strRECORDDOCNAME_VCHR = this.m_txtListTNBVisitSFYSQM.Text;
                p_objRecord.m_strEntryPersonName_vchr = this.m_txtListTNBVisitLRR.Text;
                StringBuilder l_strValue = new StringBuilder();
                // The symptom checkbox group is built through the same helper as in the older
                // layout, from this layout's own controls.
                Control[] l_txtDiabetes2 = new Control[] { this.m_ckbTNBVisitZZWZZ, this.m_ckbTNBVisitZZDY, this.m_ckbTNBVisitZZDS, this.m_ckbTNBVisitZZDN, this.m_ckbTNBVisitZZSLMH, this.m_ckbTNBVisitZZGR, this.m_ckbTNBVisitZZSJMM, this.m_ckbTNBVisitZZXZFZ };
                m_mthGetCheck_checkbox(l_txtDiabetes2, ref l_strValue);
                p_objRecord.m_strDIABETESSYMPTOM_CHR = l_strValue.ToString();
                // The other-symptom text comes from a combo box and is always copied, trimmed,
                // whatever the checkbox states.
                p_objRecord.m_strDIABETESSYMPTOM_VCHR = this.m_cboTNBVisitZZQT.Text.Trim();
                if (m_rdbTNBVisitSFFSMZ.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 1;
                }
                if (m_rdbTNBVisitSFFSJT.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 2;
                }
                if (m_rdbTNBVisitSFFSDH.Checked)
                {
                    p_objRecord.m_intVISITTYPE_INT = 3;
                }
                // Weight uses the same bounds and prompts as the older layout, reading the combo
                // box instead.
                if (this.m_cboTNBVisitTZTZ.Text != "")
                {

                    #region 体重
                    if (this.m_blnIsNUmber(this.m_cboTNBVisitTZTZ.Text))
                    {
                        float l_SG = float.Parse(this.m_cboTNBVisitTZTZ.Text);
                        if (l_SG > 150 || l_SG < 10)
                        {
                            if (MessageBox.Show("你输入的体重值超出正常范围，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                p_objRecord.m_strSIGN_WEIGHT_VCHR = l_SG.ToString();
                            }
                            else
                            {
                                p_objRecord = null;
                                this.m_cboTNBVisitTZTZ.Focus();
                                return;
                            }

                        }
                        else
                        {
                            p_objRecord.m_strSIGN_WEIGHT_VCHR = l_SG.ToString();
                        }
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的体重值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_cboTNBVisitTZTZ.Focus();
                        return;
                    }

                    #endregion 
                }
                else
                {
                    p_objRecord.m_strSIGN_WEIGHT_VCHR = "";
                }
                if (this.m_cboTNBVisitTZTZZS.Text != "")
                {

                    #region 体重BMI
                    // The body-mass index only has to pass m_blnIsNUmber; there is no range
                    // prompt. It is stored through float.ToString, so "23.40" becomes "23.4".
                    if (this.m_blnIsNUmber(this.m_cboTNBVisitTZTZZS.Text))
                    {
                        float l_BMI = float.Parse(this.m_cboTNBVisitTZTZZS.Text);
                        p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR = l_BMI.ToString();
                    }
                    else
                    {
                        MessageBox.Show("请输入有效的体重指数值！", "提示", MessageBoxButtons.OK);
                        p_objRecord = null;
                        this.m_cboTNBVisitTZTZZS.Focus();
                        return;
                    }

                    #endregion
                }
                else
                {
                    p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR = "";
                }
                // Foot-artery codes are 1 and 2; with neither button checked the field is
                // unchanged.
                if (m_rdbTNBVisitTZZBDMBDWCJ.Checked)
                {
                    p_objRecord.m_intSIGN_FOOTARTERY_INT = 1;
                }
                else if (m_rdbTNBVisitTZZBDMBDCJ.Checked)
                {
                    p_objRecord.m_intSIGN_FOOTARTERY_INT = 2;
                }
                // Other signs and the lifestyle fields are copied as raw combo-box text without
                // numeric checks, so any typed text is stored.
                p_objRecord.m_strSIGN_OTHER_VCHR = this.m_cboTNBVisitTZQT.Text;
                p_objRecord.m_strSMOKING_VCHR = this.m_cboTNBVisitSHZDFSRXYL.Text;
                p_objRecord.m_strDRINKING_VCHR = this.m_cboTNBVisitSHZDFSRYJL.Text;
                p_objRecord.m_strSPORTS_WEEK_VCHR = this.m_cboTNBVisitSHZDFSYDZ.Text;
                p_objRecord.m_strSPORTS_MINUTE_VCHR = this.m_cboTNBVisitSHZDFSYDFZ.Text;
                p_objRecord.m_strFOOD_VCHR = this.m_cboTNBVisitSHZDFSZS.Text;
                // Mental adjustment and the next group store string codes "1" to "3" rather than
                // integers; with no button checked the field keeps its prior value.
                if (m_rdbTNBVisitSHZDFSXLTZLH.Checked)
                {
                    p_objRecord.m_strMENTALADJUSTMENT_CHR = "1";
                }
                else if (m_rdbTNBVisitSHZDFSXLTZYB.Checked)
                {
                    p_objRecord.m_strMENTALADJUSTMENT_CHR = "2";
                }
                else if (m_rdbTNBVisitSHZDFSXLTZC.Checked)
                {
                    p_objRecord.m_strMENTALADJUSTMENT_CHR = "3";
                }
                if (m_rdbTNBVisitSHZDFSZYXWLH.Checked)
                {
                    p_objRecord.m_strFOLLOWDOC_CHR = "1";
                }
                else if (m_rdbTNBVisitSHZDFSZYXWYB.Checked)
                {
                    p_objRecord.m_strFOLLOWDOC_CHR = "2";
                }
                else if (m_rdbTNBVisitSHFSZDZYXWC.Checked)
                {
                    p_objRecord.m_strFOLLOWDOC_CHR = "3";
                }

                // Fasting glucose is the one required measurement here. An empty box shows a
                // message, switches tabControl7 back to its first page so the field is visible,
                // nulls the record and focuses the box. Everything after this sits in the else
                // branch, so no later field is written when it is empty.
                if (this.m_cboTNBVisitFZJCKFXTZ.Text == "")
                {
                    MessageBox.Show("请输入空腹血糖值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (tabControl7.SelectedIndex != 0) tabControl7.SelectedIndex = 0;
                    p_objRecord = null;
                    this.m_cboTNBVisitFZJCKFXTZ.Focus();

                }
                else
                {
                    if (this.m_cboTNBVisitFZJCKFXTZ.Text != "")
                    {
                        if (this.m_blnIsNUmber(this.m_cboTNBVisitFZJCKFXTZ.Text))
                        {
                            // The fasting glucose bounds and prompt match the older layout: 3.9 to
                            // 6.2 pass silently.
                            float l_KFXT = float.Parse(this.m_cboTNBVisitFZJCKFXTZ.Text);
                            if (l_KFXT > 6.2 || l_KFXT < 3.9)
                            {
                                if (MessageBox.Show("你输入的空腹血糖值超出正常范围3.9-6.2mmol/L，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    p_objRecord.m_strSIGN_FBG_VCHR = l_KFXT.ToString();
                                }
                                else
                                {
                                    p_objRecord = null;
                                    this.m_cboTNBVisitFZJCKFXTZ.Focus();
                                    return;
                                }

                            }
                            else
                            {
                                p_objRecord.m_strSIGN_FBG_VCHR = l_KFXT.ToString();
                            }
                        }
                        else
                        {
                            MessageBox.Show("请输入有效的空腹血糖值！", "提示", MessageBoxButtons.OK);
                            p_objRecord = null;
                            this.m_cboTNBVisitFZJCKFXTZ.Focus();
                            return;
                        }
                    }
                    else
                    {
                        p_objRecord.m_strSIGN_FBG_VCHR = "";
                    }

                    // Glycated haemoglobin is optional here and uses the same 3.9 and 10 bounds as
                    // before.
                    if (this.m_cboTNBVisitFZJCQTJCTHXHDB.Text != "")
                    {
                        if (this.m_blnIsNUmber(this.m_cboTNBVisitFZJCQTJCTHXHDB.Text))
                        {
                            float l_THXHDB = float.Parse(this.m_cboTNBVisitFZJCQTJCTHXHDB.Text);
                            if (l_THXHDB > 10 || l_THXHDB < 3.9)
                            {
                                if (MessageBox.Show("你输入的糖化血红蛋白值超出正常范围4%-9%，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    p_objRecord.m_strSIGN_HBAIC_VCHR = l_THXHDB.ToString();
                                }
                                else
                                {
                                    p_objRecord = null;
                                    this.m_cboTNBVisitFZJCQTJCTHXHDB.Focus();
                                    return;
                                }

                            }
                            else
                            {
                                p_objRecord.m_strSIGN_HBAIC_VCHR = l_THXHDB.ToString();
                            }
                        }
                        else
                        {
                            MessageBox.Show("请输入有效的糖化血红蛋白值！", "提示", MessageBoxButtons.OK);
                            p_objRecord = null;
                            this.m_cboTNBVisitFZJCQTJCTHXHDB.Focus();
                            return;
                        }
                    }
                    else
                    {
                        p_objRecord.m_strSIGN_HBAIC_VCHR = "";
                    }
                    // Systolic pressure goes through the same float parse and Convert.ToInt32
                    // rounding, so 135.5 is stored as "136".
                    if (this.m_cboTNBVisitTZXYG.Text != "")
                    {
                        if (this.m_blnIsNUmber(this.m_cboTNBVisitTZXYG.Text))
                        {
                            int l_SBP = System.Convert.ToInt32(float.Parse(this.m_cboTNBVisitTZXYG.Text));
                            if (l_SBP > 139 || l_SBP < 89)
                            {
                                if (MessageBox.Show("你输入的血压值超出正常范围90-140mmHg，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = l_SBP.ToString();
                                }
                                else
                                {
                                    p_objRecord = null;
                                    this.m_cboTNBVisitTZXYG.Focus();
                                    return;
                                }

                            }
                            else
                            {
                                p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = l_SBP.ToString();
                            }
                        }
                        else
                        {
                            MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                            p_objRecord = null;
                            this.m_cboTNBVisitTZXYG.Focus();
                            return;
                        }
                    }
                    else
                    {
                        p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = "";
                    }
                    // Diastolic pressure uses the same rounding and the 59 to 90 silent band.
                    if (this.m_cboTNBVisitTZXYD.Text != "")
                    {
                        if (this.m_blnIsNUmber(this.m_cboTNBVisitTZXYD.Text))
                        {
                            int l_DBP = System.Convert.ToInt32(float.Parse(this.m_cboTNBVisitTZXYD.Text));
                            if (l_DBP > 90 || l_DBP < 59)
                            {
                                if (MessageBox.Show("你输入的血压值超出正常范围60-90mmHg，是否继续？", "正常值提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = l_DBP.ToString();
                                }
                                else
                                {
                                    p_objRecord = null;
                                    this.m_cboTNBVisitTZXYD.Focus();
                                    return;
                                }

                            }
                            else
                            {
                                p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = l_DBP.ToString();
                            }
                        }
                        else
                        {
                            MessageBox.Show("请输入有效的血压值！", "提示", MessageBoxButtons.OK);
                            p_objRecord = null;
                            this.m_cboTNBVisitTZXYD.Focus();
                            return;
                        }
                    }
                    else
                    {
                        p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = "";
                    }


                    // A blank check date stores the DateTime.MinValue string without asking,
                    // unlike the next-visit date below.
                    if (this.m_dtpTNBVisitFZJCCheckTime.Text == "    年  月  日")
                    {
                        p_objRecord.m_strCheckTime_dat = DateTime.MinValue.ToString();
                    }
                    else
                    {
                        p_objRecord.m_strCheckTime_dat = this.m_dtpTNBVisitFZJCCheckTime.Text;
                    }
                    // Medication compliance codes are 1, 2 and 3 through independent ifs.
                    if (m_rdbTNBVisitFYYCXGL.Checked)
                    {
                        p_objRecord.m_intTAKEMEDICINE_CHR = 1;
                    }
                    if (m_rdbTNBVisitFYYCXJD.Checked)
                    {
                        p_objRecord.m_intTAKEMEDICINE_CHR = 2;
                    }
                    if (m_rdbTNBVisitFYYCXBFY.Checked)
                    {
                        p_objRecord.m_intTAKEMEDICINE_CHR = 3;
                    }
                    // Adverse reaction uses 0 for the first button and 1 for the second, unlike
                    // the groups around it, which start at 1. The description text is copied
                    // whether or not a reaction is marked.
                    if (m_rdbTNBVisitYWBLFYW.Checked)
                    {
                        p_objRecord.m_intAdverseDrugReactions_int = 0;
                    }
                    else if (m_rdbTNBVisitYWBLFYY.Checked)
                    {
                        p_objRecord.m_intAdverseDrugReactions_int = 1;
                    }
                    p_objRecord.m_strAdverseDrugReactionsInfo_vchr = this.m_cboTNBVisitYWBLFYYcbo.Text;
                    // Hypoglycaemic reaction codes are 1 to 3; with no button checked the field is
                    // unchanged.
                    if (m_rdbTNBVisitDXTFYW.Checked)
                    {
                        p_objRecord.m_intHYPOGLYCEMICREACTION_INT = 1;
                    }
                    else if (m_rdbTNBVisitDXTFYOE.Checked)
                    {
                        p_objRecord.m_intHYPOGLYCEMICREACTION_INT = 2;
                    }
                    else if (m_rdbTNBVisitDXTFYPF.Checked)
                    {
                        p_objRecord.m_intHYPOGLYCEMICREACTION_INT = 3;
                    }
                    // Visit classification codes run from 1 to 4 in the order of the four buttons.
                    if (m_rdbTNBVisitCCSFFLKZMY.Checked)
                    {
                        p_objRecord.m_intVISITCLASSIFY_INT = 1;
                    }
                    else if (m_rdbTNBVisitCCSFFLKZBMY.Checked)
                    {
                        p_objRecord.m_intVISITCLASSIFY_INT = 2;
                    }
                    else if (m_rdbTNBVisitCCSFFLBLFY.Checked)
                    {
                        p_objRecord.m_intVISITCLASSIFY_INT = 3;
                    }
                    else if (m_rdbTNBVisitCCSFFLBFZ.Checked)
                    {
                        p_objRecord.m_intVISITCLASSIFY_INT = 4;
                    }

                    // As in the older layout, referral code 2 also collects the reason checkboxes.
                    // This layout stores no purpose group.
                    if (m_rdbTNBVisitSFXYZZS.Checked)
                    {
                        p_objRecord.m_intREFERRALS_INT = 2;
                        StringBuilder l_strReferralsCause = new StringBuilder();
                        Control[] l_strReferralsCause1 = new Control[] { this.m_ckbTNBVisitZZYYFHZZTJ, this.m_ckbTNBVisitZZYYHZYQ };
                        m_mthGetCheck_checkbox(l_strReferralsCause1, ref l_strReferralsCause);
                        p_objRecord.m_strREFERRALSREASON_VCHR = l_strReferralsCause.ToString();
                    }
                    if (m_rdbTNBVisitSFXYZZF.Checked)
                    {
                        p_objRecord.m_intREFERRALS_INT = 1;
                    }
                    // The referral organisation text is copied whether or not a referral was
                    // chosen.
                    p_objRecord.m_strREFERRALSORGANIZ_VCHR = this.m_cboTNBVisitJGJKB.Text;

                    // A blank next-visit date gets the same OK/Cancel prompt and DateTime.MinValue
                    // handling as in the older layout.
                    if (this.m_dtpTNBVisitNextTime.Text == "    年  月  日")
                    {
                        if (MessageBox.Show("下次随访日期为空，是否继续保存？【确定】保存 【取消】返回填写", "高血压随访记录", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            p_objRecord = null;
                            this.m_dtpTNBVisitNextTime.Focus();
                            return;
                        }
                        p_objRecord.m_strNEXTRECORDATE_DAT = DateTime.MinValue.ToString();
                    }
                    else
                    {
                        p_objRecord.m_strNEXTRECORDATE_DAT = this.m_dtpTNBVisitNextTime.Text;
                    }
                    // The follow-up opinion and signature are trimmed before storing. They are the
                    // last writes, so they are set only when every earlier check passed.
                    p_objRecord.m_strFOLLOWUPIDEA_VCHR = this.m_txtTNB_SFYJ.Text.Trim();
                    p_objRecord.m_strFAMILIESSIGNATURE_VCHR = this.m_txtListTNB_FWDXQM.Text.Trim();
                }

            }
        }
        #endregion 
    }
}

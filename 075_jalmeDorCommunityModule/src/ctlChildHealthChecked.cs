/*
 * Moves one kindergarten entry check record between a clsChildKinderCheck_VO and the controls on
 * its tab, checks several tab forms before saving, and sends button, menu and grid actions to
 * m_objController according to the selected tab. Values go into the controls through
 * m_mthSetKinderCheckedView and back out through m_mthGetKinderChecked, and
 * m_mthClearKinderChecked blanks the same controls. Each later tab loads its records through the
 * controller the first time it is selected, tracked by the m_blnIsInitTabPage flags. Leaving the
 * weight or height box grades the value from the child's age in 30-day months and sex. Printing
 * keeps a single print tool object and replaces it only when a different report type is needed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 儿童健康检查
    /// </summary>
    public partial class ctlChildHealthChecked : ctlCSBaseControl, IWorkItem
    {
        #region 数据显示
        /// <summary>
        /// Blanks every field on the kindergarten tab. Combo boxes have both SelectedIndex set to
        /// -1 and Text emptied, because the user can type free text that matches no list item, and
        /// that text must be cleared too.
        /// </summary>
        internal void m_mthClearKinderChecked()
        {
            m_txtKinWeight.Text = "";
            m_txtKinWeiGraded.Text = "";
            m_txtKinStatus.Text = "";
            m_txtKinStaGraded.Text = "";
            m_cboKinRachis.SelectedIndex = -1;
            m_cboKinRachis.Text = "";//脊柱
            m_cboKinAmygdalae.SelectedIndex = -1;
            m_cboKinAmygdalae.Text = "";//扁桃体
            m_cboKinLeftEye.SelectedIndex = -1;
            m_cboKinLeftEye.Text = "";
            m_cboKinRightEye.SelectedIndex = -1;
            m_cboKinRightEye.Text = "";
            m_cboKinLeftEar.SelectedIndex = -1;
            m_cboKinLeftEar.Text = "";//左耳
            m_cboKinRightEar.SelectedIndex = -1;
            m_cboKinRightEar.Text = "";//右耳
            m_cboKinHeart.SelectedIndex = -1;
            m_cboKinHeart.Text = "";//心脏
            m_cboKinLung.SelectedIndex = -1;
            m_cboKinLung.Text = "";//肺部
            m_cboKinToothCount.SelectedIndex = -1;
            m_cboKinToothCount.Text = "";
            m_cboKinDecLeftUp.SelectedIndex = -1;
            m_cboKinDecLeftUp.Text = "";
            m_cboKinDecRightUp.SelectedIndex = -1;
            m_cboKinDecRightUp.Text = "";
            m_cboKinLeftDowm.SelectedIndex = -1;
            m_cboKinLeftDowm.Text = "";
            m_cboKinRightDown.SelectedIndex = -1;
            m_cboKinRightDown.Text = "";
            m_cboKinLiver.SelectedIndex = -1;
            m_cboKinLiver.Text = "";//肝脏
            m_cboSpleen.SelectedIndex = -1;
            m_cboSpleen.Text = "";//脾脏
            m_cboGenitalia.SelectedIndex = -1;
            m_cboGenitalia.Text = "";//外生殖器
            m_cboBodyOther.SelectedIndex = -1;
            m_cboBodyOther.Text = "";//其他
            m_chkKinSweat.Checked = false;
            m_chkNightCry.Checked = false;
            m_chkKinFantod.Checked = false;
            m_cboKinAnterior.SelectedIndex = -1;
            m_cboKinAnterior.Text = "";//前囟
            m_cboKinSkull.SelectedIndex = -1;
            m_cboKinSkull.Text = "";//颅骨
            m_cboKinSkull2.SelectedIndex = -1;
            m_cboKinSkull2.Text = "";//颅骨2
            m_cboKinBoll.SelectedIndex = -1;
            m_cboKinBoll.Text = "";//方颅骨
            m_cboKinRib.SelectedIndex = -1;
            m_cboKinRib.Text = "";//肋骨
            m_cboKinBreast.SelectedIndex = -1;
            m_cboKinBreast.Text = "";//胸
            m_cbospine.SelectedIndex = -1;
            m_cbospine.Text = "";//脊柱
            m_cboKinLimb.SelectedIndex = -1;
            m_cboKinLimb.Text = "";//四肢
            m_cboKinBangle.SelectedIndex = -1;
            m_cboKinBangle.Text = "";//手环
            m_cboKinOther.SelectedIndex = -1;
            m_cboKinOther.Text = "";//其他
            m_cboKinHypochromia.SelectedIndex = -1;
            m_cboKinHypochromia.Text = "";
            m_cboKinVirusLiver.SelectedIndex = -1;
            m_cboKinVirusLiver.Text = "";
            m_cboKinLiverAct.SelectedIndex = -1;
            m_cboKinLiverAct.Text = "";
            m_cboKinOther2.SelectedIndex = -1;
            m_cboKinOther2.Text = "";
            m_cboKinDoctorOpinion.SelectedIndex = -1;
            m_cboKinDoctorOpinion.Text = "";
            m_txtListKinDocSign.Text = "";
            // The list pickers hold a display Text and a separate Value. Both are cleared because
            // m_mthGetKinderChecked saves both, and an old ID left in Value would be saved with an
            // empty name.
            m_txtListKinDocSign.Value = "";
            m_txtListEntryPersonETRT.Text = "";
            m_txtListEntryPersonETRT.Value = "";
            // An empty date shows as "    年  月  日", and that is the text the validation methods
            // below test for.
            m_dtpKinCheckedDat.Text = "";
            m_cbotalkal.SelectedIndex = -1;
            m_cbotalkal.Text = "";
            m_cboBGZAM.Text = "";
        }

        /// <summary>
        /// Fills the kindergarten tab from p_objRecord, which must not be null. Numbers are shown
        /// with ToString and strings are assigned as they are, so a null string simply leaves a
        /// control empty.
        /// </summary>
        internal void m_mthSetKinderCheckedView(clsChildKinderCheck_VO p_objRecord)
        {
            m_txtKinWeight.Text = p_objRecord.m_dblAVOIRDUPOIS_INT.ToString();
            m_txtKinWeiGraded.Text = p_objRecord.m_strAVOIRDUPOISGRADED;
            m_txtKinStatus.Text = p_objRecord.m_intSTATURE_INT.ToString();
            m_txtKinStaGraded.Text = p_objRecord.m_strSTATUREGRADED;
            m_cboKinRachis.Text = p_objRecord.m_strSKIN_VCHR;//脊柱
            m_cboKinAmygdalae.Text = p_objRecord.m_strTONSIL_VCHR;//扁桃体
            // A zero vision value shows as blank rather than "0". The same zero-to-blank rule is
            // used for m_intHEALTHXIMEN_INT, m_fltHEMATIN_INT, m_intALKAL_INT and m_intGBZAM_INT,
            // so a blank entry saved as 0 comes back blank.
            m_cboKinLeftEye.Text = p_objRecord.m_fltLEFTEYE_INT == 0 ? "" : p_objRecord.m_fltLEFTEYE_INT.ToString();
            m_cboKinRightEye.Text = p_objRecord.m_fltRIGHTEYE_INT == 0 ? "" : p_objRecord.m_fltRIGHTEYE_INT.ToString();
            m_cboKinLeftEar.Text = p_objRecord.m_strLEFTEAR_VCHR;//左耳
            m_cboKinRightEar.Text = p_objRecord.m_strRIGHTEAR_VCHR;//右耳
            m_cboKinHeart.Text = p_objRecord.m_strHEART_VCHR;//心脏
            m_cboKinLung.Text = p_objRecord.m_strLUNG_VCHR;//肺部
            // The tooth and caries counts get no zero check, so a record holding 0 shows "0" and
            // not blank.
            m_cboKinToothCount.Text = p_objRecord.m_intTOOTHCOUNT_INT.ToString();
            m_cboKinDecLeftUp.Text = p_objRecord.m_intCARIESTOPLEFT_INT.ToString();
            m_cboKinDecRightUp.Text = p_objRecord.m_intCARIESTOPRIGHT_INT.ToString();
            m_cboKinLeftDowm.Text = p_objRecord.m_intCARIESBOTTOMLEFT_INT.ToString();
            m_cboKinRightDown.Text = p_objRecord.m_intCARIESBOTTOMRIGHT_INT.ToString();
            m_cboKinLiver.Text = p_objRecord.m_strLIVER_VCHR;//肝脏
            m_cboSpleen.Text = p_objRecord.m_strSPLEEN_VCHR;//脾脏
            m_cboGenitalia.Text = p_objRecord.m_strGENITALIA_VCHR;//外生殖器
            m_cboBodyOther.Text = p_objRecord.m_strBODYOTHER_VCHR;//其他
            // Only the exact string "T" ticks the box. "F", null or any other value leaves it
            // unticked, which matches the "T"/"F" written on save.
            m_chkKinSweat.Checked = p_objRecord.m_strSWEAT_CHR == "T" ? true : false;
            m_chkNightCry.Checked = p_objRecord.m_strNIGHTCRY_CHR == "T" ? true : false;
            m_chkKinFantod.Checked = p_objRecord.m_strFANTOD_CHR == "T" ? true : false;
            m_cboKinAnterior.Text = p_objRecord.m_intHEALTHXIMEN_INT == 0 ? "" : p_objRecord.m_intHEALTHXIMEN_INT.ToString();//前囟
            m_cboKinSkull.Text = p_objRecord.m_strSKULL_VCHR;//颅骨
            m_cboKinSkull2.Text = p_objRecord.m_strKINSKULL_VCHR;//颅骨2
            m_cboKinBoll.Text = p_objRecord.m_strBOLL_VCHR;//方颅骨
            m_cboKinRib.Text = p_objRecord.m_strKINRIB_VCHR;//肋骨
            m_cboKinBreast.Text = p_objRecord.m_strKINBREAST;//胸
            m_cbospine.Text = p_objRecord.m_strSPINE;//脊柱
            m_cboKinLimb.Text = p_objRecord.m_strKINLIMB;//四肢
            m_cboKinBangle.Text = p_objRecord.m_strBANGLE;//手环
            m_cboKinOther.Text = p_objRecord.m_strKINOTHER;//其他
            m_cboKinHypochromia.Text = p_objRecord.m_fltHEMATIN_INT == 0 ? "" : p_objRecord.m_fltHEMATIN_INT.ToString();
            m_cboKinVirusLiver.Text = p_objRecord.m_strHBSAG_VCHR;
            m_cboKinLiverAct.Text = p_objRecord.m_strLIVERACTION_VCHR;
            m_cboKinOther2.Text = p_objRecord.m_strKINOTHER2_VCHR;
            m_cboKinDoctorOpinion.Text = p_objRecord.m_strDOCTOROPINION_VCHR;
            m_txtListKinDocSign.Text = p_objRecord.m_strDocName;
            // The doctor name and ID are loaded as a pair, so saving without any change writes the
            // same pair back.
            m_txtListKinDocSign.Value = p_objRecord.m_strDOCID_CHR;
            m_txtListEntryPersonETRT.Text = p_objRecord.m_strEntryPersonName_vchr;
            m_txtListEntryPersonETRT.Value = p_objRecord.m_strEntryPersonID_chr;
            // The check date is assigned as raw text. The picker shows whatever format the record
            // stores.
            m_dtpKinCheckedDat.Text = p_objRecord.m_strCHECKEDDATE_DAT;
            m_cbotalkal.Text = p_objRecord.m_intALKAL_INT == 0 ? "" : p_objRecord.m_intALKAL_INT.ToString();
            m_cboBGZAM.Text = p_objRecord.m_intGBZAM_INT == 0 ? "" : p_objRecord.m_intGBZAM_INT.ToString();
        }
        #endregion

        #region 数据获取

        /// <summary>
        /// The reverse of m_mthSetKinderCheckedView: writes every control into the fields of
        /// p_objRecord. Numbers go through TryParse, so an empty or unreadable entry stores 0 and
        /// never throws. For example, weight "abc" stores 0.0, and because weight has no
        /// zero-to-blank rule it reloads as "0". The operator ID is the only value not read from
        /// the form.
        /// </summary>
        internal void m_mthGetKinderChecked(ref clsChildKinderCheck_VO p_objRecord)
        {
            double.TryParse(m_txtKinWeight.Text, out p_objRecord.m_dblAVOIRDUPOIS_INT);
            p_objRecord.m_strAVOIRDUPOISGRADED = m_txtKinWeiGraded.Text;
            // An out argument must match the field's type exactly, so m_intSTATURE_INT is a
            // double. A height of 98.5 is kept as 98.5 and not cut down to a whole number.
            double.TryParse(m_txtKinStatus.Text, out p_objRecord.m_intSTATURE_INT);
            p_objRecord.m_strSTATUREGRADED = m_txtKinStaGraded.Text;
            p_objRecord.m_strSKIN_VCHR = m_cboKinRachis.Text;//脊柱
            p_objRecord.m_strTONSIL_VCHR = m_cboKinAmygdalae.Text;//扁桃体
            // Vision is parsed as float. A blank box stores 0, which the load method turns back
            // into a blank.
            float.TryParse(m_cboKinLeftEye.Text, out p_objRecord.m_fltLEFTEYE_INT); //左眼
            float.TryParse(m_cboKinRightEye.Text, out p_objRecord.m_fltRIGHTEYE_INT); //右眼
            p_objRecord.m_strLEFTEAR_VCHR = m_cboKinLeftEar.Text;//左耳
            p_objRecord.m_strRIGHTEAR_VCHR = m_cboKinRightEar.Text;//右耳
            p_objRecord.m_strHEART_VCHR = m_cboKinHeart.Text;//心脏
            p_objRecord.m_strLUNG_VCHR = m_cboKinLung.Text;//肺部
            // Tooth and caries counts are parsed as int, so "2.5" fails to parse and stores 0.
            int.TryParse(m_cboKinToothCount.Text, out p_objRecord.m_intTOOTHCOUNT_INT);
            int.TryParse(m_cboKinDecLeftUp.Text, out p_objRecord.m_intCARIESTOPLEFT_INT);
            int.TryParse(m_cboKinDecRightUp.Text, out p_objRecord.m_intCARIESTOPRIGHT_INT);
            int.TryParse(m_cboKinLeftDowm.Text, out p_objRecord.m_intCARIESBOTTOMLEFT_INT);
            int.TryParse(m_cboKinRightDown.Text, out p_objRecord.m_intCARIESBOTTOMRIGHT_INT);
            p_objRecord.m_strLIVER_VCHR = m_cboKinLiver.Text;//肝脏
            p_objRecord.m_strSPLEEN_VCHR = m_cboSpleen.Text;//脾脏
            p_objRecord.m_strGENITALIA_VCHR = m_cboGenitalia.Text;//外生殖器
            p_objRecord.m_strBODYOTHER_VCHR = m_cboBodyOther.Text;//其他
            // Ticked boxes store "T" and unticked ones "F". These are the only two values this
            // method writes.
            p_objRecord.m_strSWEAT_CHR = m_chkKinSweat.Checked ? "T" : "F";
            p_objRecord.m_strNIGHTCRY_CHR = m_chkNightCry.Checked ? "T" : "F";
            p_objRecord.m_strFANTOD_CHR = m_chkKinFantod.Checked ? "T" : "F";
            // A blank fontanel entry becomes 0 here, and the load method shows 0 as blank again,
            // so an empty field stays empty after a save and reload.
            double.TryParse(m_cboKinAnterior.Text, out p_objRecord.m_intHEALTHXIMEN_INT);//前囟
            p_objRecord.m_strSKULL_VCHR = m_cboKinSkull.Text;//颅骨
            p_objRecord.m_strKINSKULL_VCHR = m_cboKinSkull2.Text;//颅骨2
            p_objRecord.m_strBOLL_VCHR = m_cboKinBoll.Text;//方颅骨
            p_objRecord.m_strKINRIB_VCHR = m_cboKinRib.Text;//肋骨
            p_objRecord.m_strKINBREAST = m_cboKinBreast.Text;//胸
            p_objRecord.m_strSPINE = m_cbospine.Text;//脊柱
            p_objRecord.m_strKINLIMB = m_cboKinLimb.Text;//四肢
            p_objRecord.m_strBANGLE = m_cboKinBangle.Text;//手环
            p_objRecord.m_strKINOTHER = m_cboKinOther.Text;//其他
            float.TryParse(m_cboKinHypochromia.Text, out p_objRecord.m_fltHEMATIN_INT);
            p_objRecord.m_strHBSAG_VCHR = m_cboKinVirusLiver.Text;
            p_objRecord.m_strLIVERACTION_VCHR = m_cboKinLiverAct.Text;
            p_objRecord.m_strKINOTHER2_VCHR = m_cboKinOther2.Text;
            p_objRecord.m_strDOCTOROPINION_VCHR = m_cboKinDoctorOpinion.Text;
            p_objRecord.m_strDocName = m_txtListKinDocSign.Text;
            p_objRecord.m_strDOCID_CHR = m_txtListKinDocSign.Value;
            p_objRecord.m_strEntryPersonName_vchr = m_txtListEntryPersonETRT.Text;
            p_objRecord.m_strEntryPersonID_chr = m_txtListEntryPersonETRT.Value;
            // The date is saved as the picker's display text. An unset picker would save "    年  月
            // 日", which m_blnChildKinderNotNull rejects when it is called first.
            p_objRecord.m_strCHECKEDDATE_DAT = m_dtpKinCheckedDat.Text;
            float.TryParse(m_cbotalkal.Text, out p_objRecord.m_intALKAL_INT);
            float.TryParse(m_cboBGZAM.Text, out p_objRecord.m_intGBZAM_INT);
            // The operator ID comes from the global current employee, not from the form, so it
            // records whoever saves and not the doctor or entry person shown.
            p_objRecord.m_strOPERATORID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

        }

        #endregion

        #region 检查记录保存前的检查
        /// <summary>
        /// Each check method here returns true when a problem is found, after showing a message,
        /// and false when the form may be saved. Checks run in order and stop at the first failure.
        /// This method also moves focus to the offending box.
        /// </summary>
        internal bool m_blnChildBaseNotNull()
        {
            if (string.IsNullOrEmpty(m_txtPregnant.Text))
            {
                MessageBox.Show("请输入孕次！"); m_txtPregnant.Focus(); return true;
            }
            if (string.IsNullOrEmpty(m_txtGiveBirthnum.Text))
            {
                MessageBox.Show("请输入产次！"); m_txtGiveBirthnum.Focus(); return true;
            }
            // Only a "+" in the very first position is rejected, after trimming. "+3" fails, while
            // "38+3" passes because its "+" is at index 2.
            if (m_txtFetusAge.Text.Trim().IndexOf("+") == 0)
            {
                MessageBox.Show("胎龄输入有误，请重新输入！");
                m_txtFetusAge.Focus();
                return true;
            }
            return false;
        }

        internal bool m_blnChildLabCheckNotNull()
        {
            // Matching this exact text, spaces included, is the only test for a missing lab check
            // date.
            if (m_dtpLabCheckDat.Text == "    年  月  日")
            {
                MessageBox.Show("请输入检查日期！"); return true;
            }
            return false;
        }

        internal bool m_blnChildValetuNotNull()
        {
            if (m_dtpValCheckedDat.Text == "    年  月  日")
            {
                MessageBox.Show("请输入检查日期！"); return true;
            }
            // A picker passes only when both its display text and its Value are filled. If either
            // is empty the check fails.
            if (string.IsNullOrEmpty(m_txtListValType.Text) || string.IsNullOrEmpty(m_txtListValType.Value))
            {
                MessageBox.Show("请选择体弱儿类型！"); return true;
            }
            if (string.IsNullOrEmpty(m_txtListValDocSign.Text) || string.IsNullOrEmpty(m_txtListValDocSign.Value))
            {
                MessageBox.Show("请选择检查医生！"); return true;
            }
            if (string.IsNullOrEmpty(m_txtListEntryPersonTRE.Text) || string.IsNullOrEmpty(m_txtListEntryPersonTRE.Value))
            {
                MessageBox.Show("请选择录入医生！"); return true;
            }
            return false;
        }

        /// <summary>
        /// Checks the kindergarten tab in this order: weight, height, examining doctor, entry
        /// person, date. Unlike m_blnChildBaseNotNull, it does not move focus to the field that
        /// failed.
        /// </summary>
        internal bool m_blnChildKinderNotNull()
        {
            if (string.IsNullOrEmpty(m_txtKinWeight.Text))
            {
                MessageBox.Show("请输入体重！"); return true;
            }
            if (string.IsNullOrEmpty(m_txtKinStatus.Text))
            {
                MessageBox.Show("请输入身高！"); return true;
            }
            if (string.IsNullOrEmpty(m_txtListKinDocSign.Text) || string.IsNullOrEmpty(m_txtListKinDocSign.Value))
            {
                MessageBox.Show("请选择检查医生！"); return true;
            }
            if (string.IsNullOrEmpty(m_txtListEntryPersonETRT.Text) || string.IsNullOrEmpty(m_txtListEntryPersonETRT.Value))
            {
                MessageBox.Show("请选择录入医生！"); return true;
            }
            if (m_dtpKinCheckedDat.Text == "    年  月  日")
            {
                MessageBox.Show("请输入检查日期！"); return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Without a current resident the click does nothing, so the controller is never asked to
        /// add a record for nobody.
        /// </summary>
        private void m_tsmiAddHealthRecord_Click(object sender, EventArgs e)
        {
            if (M_objInhabitantBase == null) return;
            m_objController.m_mthAddChildHealthRecord();
        }

        /// <summary>
        /// The record ID is read from the m_colSeqid cell of the current row and converted to long
        /// before the controller is called.
        /// </summary>
        private void m_tsmiModifyHealthRecord_Click(object sender, EventArgs e)
        {
            if (m_dgvHealthRecord.CurrentRow == null)
            {
                MessageBox.Show("请选择需要修改的健康检查记录", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                m_objController.m_mthModifyHealthRecord(Convert.ToInt64(m_dgvHealthRecord.CurrentRow.Cells["m_colSeqid"].Value));
        }

        /// <summary>
        /// The record is deleted only if the user answers OK. Cancel, or closing the box, leaves it
        /// in place.
        /// </summary>
        private void m_tsmiDelHealthRecord_Click(object sender, EventArgs e)
        {
            if (m_dgvHealthRecord.CurrentRow == null)
            {
                MessageBox.Show("请选择需要删除的健康检查记录。", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("确定删除该健康检查记录？", "儿童健康检查", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                m_objController.m_mthDelHealthRecord(Convert.ToInt64(m_dgvHealthRecord.CurrentRow.Cells["m_colSeqid"].Value));
            }
        }

        /// <summary>
        /// The New button behaves per tab. Tab 0 goes through the health record add handler,
        /// including its resident check. Tabs 1 and 2 only clear their forms, and any other tab
        /// does nothing. Null sender and args are passed because that handler does not read them.
        /// </summary>
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    m_tsmiAddHealthRecord_Click(null, null);
                    break;
                case 1:
                    m_mthClearLabCheckView();
                    break;
                case 2:
                    m_mthClearValetuView();
                    break;
            }
        }

        /// <summary>
        /// The selected tab index is passed along so the controller decides what to save. Nothing
        /// happens when the controller has no resident.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_objController.m_objInhabitantBase == null)
                return;
            m_objController.m_mthSaveAll(tabControl1.SelectedIndex);
        }

        /// <summary>
        /// Delete works per tab. Each tab has its own grid and ID column: m_colSeqid, m_colLabSeqid
        /// or m_colValetuSeqid. Tab 0 reuses the menu handler, and tabs 1 and 2 repeat the same
        /// select-then-confirm steps inline.
        /// </summary>
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            if (M_objInhabitantBase == null) return;
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    m_tsmiDelHealthRecord_Click(null, null);
                    break;
                case 1:
                    if (m_dgvLabRecord.CurrentRow == null)
                    {
                        MessageBox.Show("请选择需要删除的实验室检查记录。", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (MessageBox.Show("确定删除该实验室检查记录？", "儿童健康检查", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        m_objController.m_mthDelLabCheck(Convert.ToInt64(m_dgvLabRecord.CurrentRow.Cells["m_colLabSeqid"].Value));
                    }
                    break;
                case 2:
                    if (m_dgvVal.CurrentRow == null)
                    {
                        MessageBox.Show("请选择需要删除的体弱儿检查记录。", "儿童健康检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (MessageBox.Show("确定删除该体弱儿检查记录？", "儿童健康检查", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                    {
                        m_objController.m_mthDelValetuRecord(Convert.ToInt64(m_dgvVal.CurrentRow.Cells["m_colValetuSeqid"].Value));
                    }
                    break;
            }
        }

        /// <summary>
        /// Looks up the clicked lab row's index by ID. The index is checked against the
        /// controller's list, so a negative or too-large result leaves the form unchanged.
        /// </summary>
        private void m_dgvLabRecord_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_dgvLabRecord.CurrentRow == null) return;
            int i = m_objController.m_mthFindLabCheckRecord(Convert.ToInt64(m_dgvLabRecord.CurrentRow.Cells["m_colLabSeqid"].Value));
            if (i >= 0 && i < m_objController.m_lstChildHealthLabChecked.Count)
            {
                m_mthSetLabCheckView(m_objController.m_lstChildHealthLabChecked[i]);
            }
        }

        /// <summary>
        /// Same lookup as the lab grid, but for the list of weak-child visit records.
        /// </summary>
        private void m_dgvVal_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_dgvVal.CurrentRow == null) return;
            int i = m_objController.m_intFindValetuRecord(Convert.ToInt64(m_dgvVal.CurrentRow.Cells["m_colValetuSeqid"].Value));
            if (i >= 0 && i < m_objController.m_lstValetuChild.Count)
            {
                m_mthSetValetuView(m_objController.m_lstValetuChild[i]);
            }
        }

        /// <summary>
        /// Loads each tab's records only the first time that tab is selected. The flag index is one
        /// less than the tab index (tab 1 uses flag 0, tab 3 uses flag 2), and tab 0 has no flag.
        /// After a tab's first load, its data is not fetched again from here.
        /// </summary>
        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 1:
                    if (!m_blnIsInitTabPage[0])
                    {
                        m_blnIsInitTabPage[0] = true;
                        m_objController.m_mthGetLabCheckedRecord();
                    }
                    break;
                case 2:
                    if (!m_blnIsInitTabPage[1])
                    {
                        m_blnIsInitTabPage[1] = true;
                        m_objController.m_mthGetValetuRecords();
                    }
                    break;
                case 3:
                    if (!m_blnIsInitTabPage[2])
                    {
                        m_blnIsInitTabPage[2] = true;
                        m_objController.m_mthGetKinderChecked();
                    }
                    break;
            }
            // Printing is enabled only for tabs 0 to 3, the same four that m_mthPrintProcess can
            // print.
            if (tabControl1.SelectedIndex == 0
               || tabControl1.SelectedIndex == 1
               || tabControl1.SelectedIndex == 2
               || tabControl1.SelectedIndex == 3)
                m_cmdPrint.Enabled = true;
            else
                m_cmdPrint.Enabled = false;
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            m_objController.m_mthQuery();
        }

        private void m_cmdArchives_Click(object sender, EventArgs e)
        {
            m_objController.m_mthAddArchives();
        }

        /// <summary>
        /// Editing needs a resident with a non-empty ID. Otherwise the click is ignored.
        /// </summary>
        private void m_cmdModify_Click(object sender, EventArgs e)
        {
            if (M_objInhabitantBase == null || string.IsNullOrEmpty( M_objInhabitantBase.m_strInhabitantID)) return;
            m_objController.m_mthModifyRecord();
        }

        /// <summary>
        /// Runs only once. After setting up the picker controls, the handler removes itself from
        /// Enter, so later focus changes skip the setup.
        /// </summary>
        private void ctlChildHealthChecked_Enter(object sender, EventArgs e)
        {
            m_mthInitTxtListControl();
            this.Enter -= new EventHandler(ctlChildHealthChecked_Enter);
        }

        /// <summary>
        /// One Validating handler shared by several boxes and chosen by control name. Weight and
        /// height boxes are reformatted with m_strAlterDataFloat(text, 3, 2), and m_txtKinAnterior
        /// with (text, 2, 2). A result of "0.00" clears the box, so a zero or unreadable entry ends
        /// up empty rather than showing zeros. Senders that are not TextBox, and unlisted names,
        /// are left as they are.
        /// </summary>
        private void m_txtKinWeight_Validating(object sender, CancelEventArgs e)
        {
            if (sender is System.Windows.Forms.TextBox )
            {
                System.Windows.Forms.TextBox p_txtTemp = sender as TextBox;
                string p_strText = p_txtTemp.Text;
                switch (p_txtTemp.Name)
                {
                    case "m_txtKinWeight":
                    case "m_txtKinStatus":
                    case "m_txtStature":
                    case "m_txtWeight":
                        string p_strData = clsCtl_Public.m_strAlterDataFloat(p_strText, 3, 2);
                        p_txtTemp.Text = p_strData!="0.00"?p_strData:"";
                        break;
                    case "m_txtKinAnterior":
                        string p_strAnterior = clsCtl_Public.m_strAlterDataFloat(p_strText, 2, 2);
                        p_txtTemp.Text = p_strAnterior !="0.00"?p_strAnterior:"";
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Grades the weight when the box loses focus. It needs a resident, a non-empty weight and
        /// a set check date, and returns quietly if any is missing. Age in months is the whole days
        /// between birthday and check date divided by 30 using integer division, so 400 days gives
        /// 13. Sex type is 1 when the sex text contains "女", otherwise 0. Grade kind 0 means
        /// weight, and an unreadable weight is graded as 0.
        /// </summary>
        private void m_txtKinWeight_Leave(object sender, EventArgs e)
        {
            if (M_objInhabitantBase == null) return;
            if (string.IsNullOrEmpty(m_txtKinWeight.Text.Trim())) return;
            if (m_dtpKinCheckedDat.Text == "    年  月  日") return;
            float p_fltWeight = 0;
            float.TryParse(m_txtKinWeight.Text.Trim(), out p_fltWeight);
            // Both the check date text and the stored birthday must convert with
            // Convert.ToDateTime. Otherwise it throws and no grade is set.
            TimeSpan ts = Convert.ToDateTime(m_dtpKinCheckedDat.Text) - Convert.ToDateTime(M_objInhabitantBase.m_strBirthday);
            int p_intDays = ts.Days / 30;
            int p_intSexType = 0;
            if (M_objInhabitantBase.m_strSex.Contains("女"))
            {
                p_intSexType = 1;
            }
            m_txtKinWeiGraded.Text = m_objController.m_strGraded(0, p_intDays, p_intSexType, p_fltWeight, m_objController.m_dtChildAppraise);

        }

        /// <summary>
        /// Same steps as the weight grading, but for height, passing grade kind 1 to m_strGraded.
        /// </summary>
        private void m_txtKinStatus_Leave(object sender, EventArgs e)
        {
            if (M_objInhabitantBase == null) return;
            if (string.IsNullOrEmpty(m_txtKinStatus.Text.Trim())) return;
            if (m_dtpKinCheckedDat.Text == "    年  月  日") return;
            float p_fltStature = 0;
            float.TryParse(m_txtKinStatus.Text.Trim(), out p_fltStature);
            TimeSpan ts = Convert.ToDateTime(m_dtpKinCheckedDat.Text) - Convert.ToDateTime(M_objInhabitantBase.m_strBirthday);
            int p_intDays = ts.Days / 30;
            int p_intSexType = 0;
            if (M_objInhabitantBase.m_strSex.Contains("女"))
            {
                p_intSexType = 1;
            }
            m_txtKinStaGraded.Text = m_objController.m_strGraded(1, p_intDays, p_intSexType, p_fltStature, m_objController.m_dtChildAppraise);
        }
        /// <summary>
        /// 设置回车为TAB
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // The active control and the Return key are handed to the shared helper before the
            // base class runs. The base result is what is returned, so every other key is handled
            // as usual.
            clsCtl_Public.m_mthProcessCmdKey(this.ActiveControl, keyData, System.Windows.Forms.Keys.Return);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            m_mthPrintProcess();
        }

        /// <summary>
        /// 打印过程
        /// </summary>
        private void m_mthPrintProcess()
        {
            // Every report needs a current resident, so the print is refused here before any
            // tab-specific work.
            if (m_objCurrentInhabitantVO == null)
            {
                System.Windows.Forms.MessageBox.Show("请先选择居民！", "提示");
                return;
            }
            if (tabControl1.SelectedIndex == 0)//儿童望诊记录表
            {
                m_mthPrintHealthInspectionRecords();
            }
            else if (tabControl1.SelectedIndex == 1)//实验室检查记录卡
            {
                m_mthPrintLaboratoryRecords();
            }
            else if (tabControl1.SelectedIndex == 2) //体弱儿童访视记录表
            {
                m_mthPrintWeakChildManage();
            }
            else if (tabControl1.SelectedIndex == 3) //儿童入托(幼)健康检查
            {
                // The kindergarten reports print from the controller's loaded record, so they stop
                // here if that record is null.
                if (m_objController.m_objKinderChecked == null)
                {
                    System.Windows.Forms.MessageBox.Show("当期居民尚未填写儿童入托(幼)健康检查记录！", "提示");
                    return;
                }
                // Only a Yes result continues. Print type 1 prints the check form, and any other
                // type prints the proof.
                frmPrintTypeSelect frmSelect = new frmPrintTypeSelect();
                if (frmSelect.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    if (frmSelect.M_intPrintType == 1)//打印入托检查表
                        m_mthPrintKindGartenCheck();
                    else//打印证明
                    {
                        // The same print tool is kept between prints. A new one is created and
                        // initialised with null only when none has been set up yet or the current
                        // one is a different report type. After that, the info is set, the content
                        // is built, and printing starts, in that order.
                        if (!m_blnHasInitPrintTool || !(objPrintTool is clsChildKinderGartenCheckProvePrintTool))
                        {
                            objPrintTool = new clsChildKinderGartenCheckProvePrintTool();
                            objPrintTool.m_mthInitPrintTool(null);
                            m_blnHasInitPrintTool = true;
                        }
                        ((clsChildKinderGartenCheckProvePrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, m_objController.m_objKinderChecked);
                        objPrintTool.m_mthInitPrintContent();
                        m_mthStartPrint();
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选择要打印的报表类型", "儿童健康检查", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 打印儿童望诊记录表
        /// </summary>
        private void m_mthPrintHealthInspectionRecords()
        {
            // Prints only when the grid has a data source. The source must be a
            // clsSortableBindingList<clsChildHealthChecked_VO>, or the cast below throws.
            if (m_dgvHealthRecord.DataSource != null)
            {
                if (!m_blnHasInitPrintTool || !(objPrintTool is clsHealthInspectionRecordsPrintTool))
                {
                    objPrintTool = new clsHealthInspectionRecordsPrintTool();
                    objPrintTool.m_mthInitPrintTool(null);
                    m_blnHasInitPrintTool = true;
                }
                ((clsHealthInspectionRecordsPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, (clsSortableBindingList<clsChildHealthChecked_VO>)m_dgvHealthRecord.DataSource);
                objPrintTool.m_mthInitPrintContent();
                m_mthStartPrint();
            }
        }
        /// <summary>
        /// 打印实验室检查记录卡
        /// </summary>
        private void m_mthPrintLaboratoryRecords()
        {
            // The grid's data source only decides whether to print. The rows printed come from the
            // controller's lab list, not from the grid.
            if (m_dgvLabRecord.DataSource != null)
            {
                if (!m_blnHasInitPrintTool || !(objPrintTool is clsLaboratoryRecordsPrintTool))
                {
                    objPrintTool = new clsLaboratoryRecordsPrintTool();
                    objPrintTool.m_mthInitPrintTool(null);
                    m_blnHasInitPrintTool = true;
                }
                ((clsLaboratoryRecordsPrintTool)objPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitantVO, m_objController.m_lstChildHealthLabChecked);
                objPrintTool.m_mthInitPrintContent();
                m_mthStartPrint();
            }
        }
    }
}

/*
 * Drives the postpartum-visit tab of the pregnant-woman management control. It copies the tab's
 * controls into a clsPostpartuminterviewGB_VO, shows a stored VO back in those controls, and turns
 * detail fields on or off as radio buttons and check boxes change. A record combo's selection
 * handler clears the selected tab, then shows the chosen VO with
 * m_mthSetPostPartumInterviewRecord, which stores that VO in m_dtpCHFS_SFRQ.Tag.
 * m_mthGetPostPartumInterviewRecordVO reads the Tag back to keep the record's SEQID.
 * m_blnValideNotNullPostpartumInterview should pass before the VO is built, because the build
 * parses the dates and the pregnancy count without checking them. Each lookup list reads the
 * controller's shared m_dtbEmployee table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using System.Text.RegularExpressions;

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageSB : CommunitySystem.ctlCSBaseControl, CommunitySystem.IWorkItem
    {
        /// <summary>
        /// 历次复诊记录  下拉事件
        /// </summary>
        private void m_cboLCFZJL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab is cleared first because the set methods only turn controls on. A radio or
            // check box left on from the previously shown record would otherwise stay on.
            m_mthClearAll(tabControl1.SelectedTab);
            // SelectedIndex is used directly as the list position, so the combo items must be in
            // the same order as m_lstAgainInterviewRecord.
            m_mthSetAgainInterviewRecord(m_lstAgainInterviewRecord[this.m_cboLCFZJL.SelectedIndex]);
        }

        /// <summary>
        /// 是否合格产后访视
        /// </summary>
        private bool m_blnValideNotNullPostpartumInterview()
        {
            // The checks run in screen order and stop at the first failure, so the user sees one
            // message at a time. The pregnancy count is checked because the VO builder converts it
            // to a number.
            if (this.m_cmbPregCount.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("孕次不能为空，请先填写产前初诊记录。", "孕产妇管理");

                return false;
            }

            // An empty date picker shows this blank year/month/day mask as its Text. The
            // comparison needs the exact mask, spaces included, to spot a missing date.
            if (this.m_dtpCHFS_SFRQ.Text == "    年  月  日")
            {
                m_objController.m_mthShowMessageDialog("请填写随访日期。", "孕产妇管理");
                this.m_dtpCHFS_SFRQ.Focus();

                return false;
            }
            // The lookup's Text is empty when no doctor has been picked. Its Value, saved later as
            // the interviewer ID, would then be empty too.
            if (this.m_lsvCHFS_SFYS.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("请选择随访医生！", "孕产妇管理");
                this.m_lsvCHFS_SFYS.Focus();
                return false;
            }
            // The next-visit date is required because the VO builder parses it with no mask check.
            // The 42-day follow-up date is not checked here, because the builder handles its blank
            // mask.
            if (this.m_dtpCHFS_XCSFRQ.Text == "    年  月  日")
            {
                m_objController.m_mthShowMessageDialog("请填写下次随访日期！", "孕产妇管理");
                this.m_dtpCHFS_XCSFRQ.Focus();
                return false;
            }

            // True only when all four required fields passed.
            return true;
        }

        /// <summary>
        /// 取随访记录对象。
        /// </summary>
        internal void m_mthGetPostPartumInterviewRecordVO(out jalmeDor.CommunitySystemVO.clsPostpartuminterviewGB_VO p_objVO)
        {
            // Each call builds a new VO and fills every field from the current contents of the
            // controls.
            p_objVO = new jalmeDor.CommunitySystemVO.clsPostpartuminterviewGB_VO();

            // The Tag holds the VO last shown by m_mthSetPostPartumInterviewRecord. When it is
            // null, the form holds a new entry and SEQID is set to -1; otherwise the loaded
            // record's SEQID is kept.
            if (this.m_dtpCHFS_SFRQ.Tag == null)
            {
                p_objVO.m_lngSEQID_INT = -1;
            }
            else
            {
                p_objVO.m_lngSEQID_INT = ((jalmeDor.CommunitySystemVO.clsPostpartuminterviewGB_VO)(this.m_dtpCHFS_SFRQ.Tag)).m_lngSEQID_INT;
            }
            // This needs m_objCurrentInhabitant to be set; with no current inhabitant this line
            // throws.
            p_objVO.m_strINHABITANTCODE_VCHR = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;

            // Convert.ToDateTime throws FormatException when the text cannot be parsed, which
            // includes the blank mask the validation rejects.
            p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(this.m_dtpCHFS_SFRQ.Text);
            // Convert.ToInt16 throws on text that is not a whole number or falls outside the short
            // range.
            p_objVO.m_intYC_INT = Convert.ToInt16(m_cmbPregCount.Text);
            p_objVO.m_strTW_VCHR = m_txtCHFS_TW.Text;
            p_objVO.m_strYBJKZK_VCHR = m_txtCHFS_YBJKZK.Text.Trim();
            p_objVO.m_strYBXLZK_VCHR = m_txtCHFS_YBXLZK.Text.Trim();
            p_objVO.m_strXY_VCHR = m_txtCHFS_XY.Text;

            //乳房
            if (this.m_rdbCHFS_RFZC.Checked)
                p_objVO.m_intRF_INT = 1;
            else if (this.m_rdbCHFS_RFYC.Checked)
                p_objVO.m_intRF_INT = 2;
            else
                p_objVO.m_intRF_INT = 0;
            // Each radio pair is stored as 1 when its first button is checked, 2 when its second
            // is checked, and 0 when neither is. m_mthSetPostPartumInterviewRecord maps 1 and 2
            // back and leaves both buttons alone on 0. The detail text is saved in every case; the
            // second button's handler empties it when that button is unchecked.
            p_objVO.m_strRFYC_VCHR = m_cboCHFS_RFYC.Text.Trim();

            //恶露
            if (this.m_rdbCHFS_ELZC.Checked)
                p_objVO.m_intEL_INT = 1;
            else if (this.m_rdbCHFS_ELYC.Checked)
                p_objVO.m_intEL_INT = 2;
            else
                p_objVO.m_intEL_INT = 0;
            // Same 1/2/0 encoding as above, for the ELZC/ELYC pair.
            p_objVO.m_strELYC_VCHR = m_cboCHFS_ELYC.Text.Trim();

            //子宫
            if (this.m_rdbCHFS_ZGZC.Checked)
                p_objVO.m_intZG_INT = 1;
            else if (this.m_rdbCHFS_ZGYC.Checked)
                p_objVO.m_intZG_INT = 2;
            else
                p_objVO.m_intZG_INT = 0;
            // Same 1/2/0 encoding, for the ZGZC/ZGYC pair.
            p_objVO.m_strZGYC_VCHR = m_cboCHFS_ZGYC.Text.Trim();

            //伤口
            if (this.m_rdbCHFS_SKZC.Checked)
                p_objVO.m_intSK_INT = 1;
            else if (this.m_rdbCHFS_SKYC.Checked)
                p_objVO.m_intSK_INT = 2;
            else
                p_objVO.m_intSK_INT = 0;
            // Same 1/2/0 encoding, for the SKZC/SKYC pair.
            p_objVO.m_strSKYC_VCHR = m_cboCHFS_SKYC.Text.Trim();
            // Free text, saved trimmed and not tied to any radio.
            p_objVO.m_strQT_VCHR = m_txtCHFS_QT.Text.Trim();

            //分乳
            if (this.m_rdbCHFS_FLZC.Checked)
                p_objVO.m_intFL_INT = 1;
            else if (this.m_rdbCHFS_FLYC.Checked)
                p_objVO.m_intFL_INT = 2;
            else
                p_objVO.m_intFL_INT = 0;
            // Same 1/2/0 encoding, for the FLZC/FLYC pair.
            p_objVO.m_strFLYC_VCHR = m_cboCHFS_FLYC.Text.Trim();

            //诊断：6位数顺序： 个人卫生 心理 营养 喂养 合理膳食 其它
            string m_strTemp = String.Empty;
            // The six check boxes become one '0' or '1' each, in a fixed order. For example, only
            // the first and fourth boxes checked gives "100100". m_mthSetPostPartumInterviewRecord
            // reads the characters back by position, so the order here and there must stay the
            // same.
            if (this.m_chkCHFS_ZDGRWS.Checked)
                m_strTemp += "1";
            else m_strTemp += "0";

            if (this.m_chkCHFS_ZDXL.Checked)
                m_strTemp += "1";
            else m_strTemp += "0";

            if (this.m_chkCHFS_ZDYY.Checked)
                m_strTemp += "1";
            else m_strTemp += "0";

            if (this.m_chkCHFS_ZGMRWY.Checked)
                m_strTemp += "1";
            else m_strTemp += "0";

            if (this.m_chkCHFS_XSEHLJWY.Checked)
                m_strTemp += "1";
            else m_strTemp += "0";

            if (this.m_chkCHFS_ZDQT.Checked)
                m_strTemp += "1";
            else m_strTemp += "0";
            // This string always has exactly six characters, which the set method requires before
            // it restores the boxes.
            p_objVO.m_strZD_VCHR = m_strTemp;
            // The ZDQT combo is emptied by its handler when the ZDQT box is unchecked, so this is
            // normally empty unless the sixth flag is '1'.
            p_objVO.m_strZDQT_VCHR = this.m_cboCHFS_ZDQT.Text.Trim();

            //转诊
            if (this.m_rdbCHFS_ZZW.Checked)
                p_objVO.m_intZZ_INT = 1;
            else if (this.m_rdbCHFS_ZZY.Checked)
                p_objVO.m_intZZ_INT = 2;
            else
                p_objVO.m_intZZ_INT = 0;
            // The referral pair uses the same encoding: ZZW checked gives 1 and ZZY checked gives
            // 2. The reason and institution combos are empty unless ZZY is on, because the ZZY
            // handler clears them.
            p_objVO.m_strZZYY_VCHR = m_cboCHFS_ZZYY.Text.Trim();
            p_objVO.m_strZZJG_VCHR = m_cboCHFS_ZZJG.Text.Trim();

            //下次日期 诊断日期
            p_objVO.m_dtmNEXTINTERVIEWDATE_DAT = Convert.ToDateTime(this.m_dtpCHFS_XCSFRQ.Text);
            // Value carries the employee ID and Text the display name; both are saved so the set
            // method can restore the lookup without searching again.
            p_objVO.m_strINTERVIEWERID_CHR = m_lsvCHFS_SFYS.Value;
            p_objVO.m_strINTERVIEWER_CHR = this.m_lsvCHFS_SFYS.Text;

            // Both the creator and last-modifier IDs are set to the logged-in employee on every
            // call, for new and loaded records alike.
            p_objVO.m_strCREATEDOCTORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strLASTMODIFYDOCTORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

            // Free-text follow-up person, saved trimmed.
            p_objVO.m_strFOLLOWUPPEOPLE_VCHR = this.m_lsvCHFS_SFZQM.Text.Trim();

            // The 42-day follow-up date is optional. A blank mask is saved as DateTime.MinValue,
            // and the set method turns MinValue back into the mask, so an empty date survives a
            // save and reload.
            if (m_dtpCH42FS_SFRQ.Text != "    年  月  日")
            {
                p_objVO.m_dtmPP42DAYFOLLOWUPDATE_DAT = Convert.ToDateTime(this.m_dtpCH42FS_SFRQ.Text);
            }
            else
                p_objVO.m_dtmPP42DAYFOLLOWUPDATE_DAT = DateTime.MinValue;

            // Saved trimmed whether or not a 42-day date was entered.
            p_objVO.m_strPP42DAYFOLLOWUPPEOPLE_VCHR = this.m_lsvCH42FS_SFR.Text.Trim();

            // "2" means no 42-day check-up and "1" means yes. Hjalriria and guidance are only
            // copied when yes is checked. With neither radio checked, the three fields keep the
            // VO's defaults.
            if (m_rdbIs42Check_N.Checked)
            {
                p_objVO.m_strIS42DAYTEST_CHR = "2";
            }
            else if (m_rdbIs42Check_Y.Checked)
            {
                p_objVO.m_strIS42DAYTEST_CHR = "1";
                p_objVO.m_strTESTHJALRIRIA_VCHR = m_cboCheckHjalriria.Text.Trim();
                p_objVO.m_strIS42DAYTESTGUIDANCE_VCHR = m_cboCheckGuide.Text.Trim();
            }

        }

        /// <summary>
        /// 显示指定的访视记录。
        /// </summary>
        /// <param name="p_objVO"></param>
        internal void m_mthSetPostPartumInterviewRecord(jalmeDor.CommunitySystemVO.clsPostpartuminterviewGB_VO p_objVO)
        {
            // A null VO leaves the form unchanged; the selection handlers have already cleared the
            // tab by then.
            if (p_objVO == null)
                return;

            //随访日期
            this.m_dtpCHFS_SFRQ.Text = p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"); ;

            // These four texts are restored untrimmed, as stored.
            this.m_txtCHFS_TW.Text = p_objVO.m_strTW_VCHR;
            this.m_txtCHFS_XY.Text = p_objVO.m_strXY_VCHR;
            this.m_txtCHFS_YBJKZK.Text = p_objVO.m_strYBJKZK_VCHR;
            this.m_txtCHFS_YBXLZK.Text = p_objVO.m_strYBXLZK_VCHR;

            //乳房
            if (p_objVO.m_intRF_INT == 1)
                this.m_rdbCHFS_RFZC.Checked = true;
            else if (p_objVO.m_intRF_INT == 2)
                this.m_rdbCHFS_RFYC.Checked = true;
            // Only codes 1 and 2 check a button; 0 leaves both as the caller's clear left them.
            // Checking the RFYC button runs its handler, which enables the detail combo. Checking
            // RFZC unchecks RFYC, and its handler then empties and disables the combo, so the
            // stored text is put back after the radio is set.
            this.m_cboCHFS_RFYC.Text = p_objVO.m_strRFYC_VCHR;

            //恶露
            if (p_objVO.m_intEL_INT == 1)
                this.m_rdbCHFS_ELZC.Checked = true;
            else if (p_objVO.m_intEL_INT == 2)
                this.m_rdbCHFS_ELYC.Checked = true;
            // Same restore order as the pair above, for ELZC/ELYC.
            this.m_cboCHFS_ELYC.Text = p_objVO.m_strELYC_VCHR;

            //子宫
            if (p_objVO.m_intZG_INT == 1)
                this.m_rdbCHFS_ZGZC.Checked = true;
            else if (p_objVO.m_intZG_INT == 2)
                this.m_rdbCHFS_ZGYC.Checked = true;
            // Same restore order, for ZGZC/ZGYC.
            this.m_cboCHFS_ZGYC.Text = p_objVO.m_strZGYC_VCHR;

            //伤口
            if (p_objVO.m_intSK_INT == 1)
                this.m_rdbCHFS_SKZC.Checked = true;
            else if (p_objVO.m_intSK_INT == 2)
                this.m_rdbCHFS_SKYC.Checked = true;
            // Same restore order, for SKZC/SKYC.
            this.m_cboCHFS_SKYC.Text = p_objVO.m_strSKYC_VCHR;
            // Free text, restored as stored.
            this.m_txtCHFS_QT.Text = p_objVO.m_strQT_VCHR;

            //分乳
            if (p_objVO.m_intFL_INT == 1)
                this.m_rdbCHFS_FLZC.Checked = true;
            else if (p_objVO.m_intFL_INT == 2)
                this.m_rdbCHFS_FLYC.Checked = true;
            // Same restore order, for FLZC/FLYC.
            this.m_cboCHFS_FLYC.Text = p_objVO.m_strFLYC_VCHR;

            //管理：6位数顺序：个人卫生 心理 营养 喂养 合理膳食 其它
            if (p_objVO.m_strZD_VCHR.Length == 6)
            {
                // Position 0 maps to m_chkCHFS_ZDGRWS, matching the order the VO builder writes
                // the flags in.
                if (p_objVO.m_strZD_VCHR[0] == '1')
                    this.m_chkCHFS_ZDGRWS.Checked = true;
                if (p_objVO.m_strZD_VCHR[1] == '1')
                    this.m_chkCHFS_ZDXL.Checked = true;
                if (p_objVO.m_strZD_VCHR[2] == '1')
                    this.m_chkCHFS_ZDYY.Checked = true;
                if (p_objVO.m_strZD_VCHR[3] == '1')
                    this.m_chkCHFS_ZGMRWY.Checked = true;
                if (p_objVO.m_strZD_VCHR[4] == '1')
                    this.m_chkCHFS_XSEHLJWY.Checked = true;
                // Checking ZDQT runs its handler, which enables the ZDQT combo before the stored
                // text is placed in it on the next lines.
                if (p_objVO.m_strZD_VCHR[5] == '1')
                    this.m_chkCHFS_ZDQT.Checked = true;
                // The ZDQT text is restored only inside the length check, so a malformed flag
                // string also drops the other-text.
                this.m_cboCHFS_ZDQT.Text = p_objVO.m_strZDQT_VCHR;
            }


            //转诊
            if( p_objVO.m_intZZ_INT == 1 )
                this.m_rdbCHFS_ZZW.Checked = true;
            else if( p_objVO.m_intZZ_INT == 2 )
                this.m_rdbCHFS_ZZY.Checked = true;
            // The reason and institution texts are restored after the radio, for the same
            // handler-order reason as the detail combos above.
            this.m_cboCHFS_ZZYY.Text = p_objVO.m_strZZYY_VCHR;
            // The institution text is restored the same way as the reason text above.
            this.m_cboCHFS_ZZJG.Text = p_objVO.m_strZZJG_VCHR;

            //下次 诊断日期
            this.m_dtpCHFS_XCSFRQ.Text = p_objVO.m_dtmNEXTINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
            // ID and display name are restored separately, mirroring how the VO builder saved
            // them.
            this.m_lsvCHFS_SFYS.Value = p_objVO.m_strINTERVIEWERID_CHR;
            this.m_lsvCHFS_SFYS.Text = p_objVO.m_strINTERVIEWER_CHR;
            // The interviewer of a loaded record is locked; nothing in this method enables the
            // lookup again.
            this.m_lsvCHFS_SFYS.Enabled = false;

            this.m_lsvCHFS_SFZQM.Text = p_objVO.m_strFOLLOWUPPEOPLE_VCHR;
            // MinValue stands for no 42-day date and is shown as the blank mask. Any other date is
            // formatted like the visit date.
            this.m_dtpCH42FS_SFRQ.Text = p_objVO.m_dtmPP42DAYFOLLOWUPDATE_DAT == DateTime.MinValue ? "    年  月  日" : p_objVO.m_dtmPP42DAYFOLLOWUPDATE_DAT.ToString("yyyy年MM月dd日");
            // Restored as stored, whether or not a 42-day date exists.
            this.m_lsvCH42FS_SFR.Text = p_objVO.m_strPP42DAYFOLLOWUPPEOPLE_VCHR;

            // Only "1" and "2" select a radio; any other value leaves both 42-day radios
            // unchanged.
            if (p_objVO.m_strIS42DAYTEST_CHR == "1")
            {
                this.m_rdbIs42Check_Y.Checked = true;
                // Setting m_rdbIs42Check_Y.Checked above runs its CheckedChanged handler, which
                // fills in the hjalriria name and the default guidance text. These two assignments
                // must come after it, so the stored values replace those defaults.
                this.m_cboCheckHjalriria.Text = p_objVO.m_strTESTHJALRIRIA_VCHR;
                this.m_cboCheckGuide.Text = p_objVO.m_strIS42DAYTESTGUIDANCE_VCHR;
            }
            else if (p_objVO.m_strIS42DAYTEST_CHR == "2")
            {
                // Checking N unchecks Y, and the Y handler then empties and disables the two
                // 42-day combos.
                this.m_rdbIs42Check_N.Checked = true;
            }

            // Storing the VO last ties the form to this record, so the next
            // m_mthGetPostPartumInterviewRecordVO call keeps its SEQID instead of using -1.
            m_dtpCHFS_SFRQ.Tag = p_objVO;
        }

        //内部的复选框【其它】的控制
        private void m_chkJWBS_QT_CheckedChanged(object sender, EventArgs e)
        {
            // When the box is checked, the detail combo is enabled and focused so the user can
            // type straight away. When it is unchecked, the combo is emptied before being
            // disabled, so no stale detail text stays behind.
            if (this.m_chkJWBS_QT.Checked)
            {
                this.m_cboJWBS_QT.Enabled = true;
                this.m_cboJWBS_QT.Focus();
            }
            else
            {
                this.m_cboJWBS_QT.Text = "";
                this.m_cboJWBS_QT.Enabled = false;
            }
        }

        //内部的复选框【其他】的控制
        private void m_chkJZS_QT_CheckedChanged(object sender, EventArgs e)
        {
            // Same enable/focus versus empty/disable pattern, for the JZS other-text combo.
            if (this.m_chkJZS_QT.Checked)
            {
                this.m_cboJZSQT.Enabled = true;
                this.m_cboJZSQT.Focus();
            }
            else
            {
                this.m_cboJZSQT.Text = "";
                this.m_cboJZSQT.Enabled = false;
            }
        }

        //内部单选框【是】的控制
        private void m_rdbFKSSS_Y_CheckedChanged(object sender, EventArgs e)
        {
            // A yes radio drives its combo the same way as the check boxes above. A radio's
            // CheckedChanged also runs when it is unchecked, which is how choosing the other
            // button empties the combo.
            if (this.m_rdbFKSSS_Y.Checked)
            {
                this.m_cboSSS.Enabled = true;
                this.m_cboSSS.Focus();
            }
            else
            {
                this.m_cboSSS.Text = "";
                this.m_cboSSS.Enabled = false;
            }
        }

        //内部的复选框【其它】的控制
        private void m_chkYCS_QT_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern, for the YCS other-text combo.
            if (this.m_chkYCS_QT.Checked)
            {
                this.m_cboYCS_QT.Enabled = true;
                this.m_cboYCS_QT.Focus();
            }
            else
            {
                this.m_cboYCS_QT.Text = "";
                this.m_cboYCS_QT.Enabled = false;
            }
        }

        //内部的复选框【其它】的控制
        private void m_chkBYYCQK_QT_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern. Unchecking this box from m_chkBYYCQK_W_CheckedChanged also empties its
            // combo through here.
            if (this.m_chkBYYCQK_QT.Checked)
            {
                this.m_cboBYYCQK_QT.Enabled = true;
                this.m_cboBYYCQK_QT.Focus();
            }
            else
            {
                this.m_cboBYYCQK_QT.Text = "";
                this.m_cboBYYCQK_QT.Enabled = false;
            }
        }

        //内部单选框【异常】的控制
        private void m_rdbXZ_YC_CheckedChanged(object sender, EventArgs e)
        {
            // Abnormal radio: enables its detail combo while checked and empties it otherwise.
            if (this.m_rdbXZ_YC.Checked)
            {
                this.m_cboXZYC.Enabled = true;
                this.m_cboXZYC.Focus();
            }
            else
            {
                this.m_cboXZYC.Text = "";
                this.m_cboXZYC.Enabled = false;
            }
        }


        //内部单选框【异常】的控制
        private void m_rdbFB_YC_CheckedChanged(object sender, EventArgs e)
        {
            // Same abnormal-radio pattern, for m_cboFBYC.
            if (this.m_rdbFB_YC.Checked)
            {
                this.m_cboFBYC.Enabled = true;
                this.m_cboFBYC.Focus();
            }
            else
            {
                this.m_cboFBYC.Text = "";
                this.m_cboFBYC.Enabled = false;
            }
        }

        //内部单选框【异常】的控制
        private void m_rdbWY_YC_CheckedChanged(object sender, EventArgs e)
        {
            // Same abnormal-radio pattern, for m_cboWYYC.
            if (this.m_rdbWY_YC.Checked)
            {
                this.m_cboWYYC.Enabled = true;
                this.m_cboWYYC.Focus();
            }
            else
            {
                this.m_cboWYYC.Text = "";
                this.m_cboWYYC.Enabled = false;
            }
        }

        //内部单选框【异常】的控制
        private void m_rdbYD_YC_CheckedChanged(object sender, EventArgs e)
        {
            // Same abnormal-radio pattern, for m_cboYDYC.
            if (this.m_rdbYD_YC.Checked)
            {
                this.m_cboYDYC.Enabled = true;
                this.m_cboYDYC.Focus();
            }
            else
            {
                this.m_cboYDYC.Text = "";
                this.m_cboYDYC.Enabled = false;
            }
        }

        //内部单选框【异常】的控制
        private void m_rdbGJ_YC_CheckedChanged(object sender, EventArgs e)
        {
            // Same abnormal-radio pattern, for m_cboGJYC.
            if (this.m_rdbGJ_YC.Checked)
            {
                this.m_cboGJYC.Enabled = true;
                this.m_cboGJYC.Focus();
            }
            else
            {
                this.m_cboGJYC.Text = "";
                this.m_cboGJYC.Enabled = false;
            }
        }

        //内部单选框【异常】的控制
        private void m_rdbZG_YC_CheckedChanged(object sender, EventArgs e)
        {
            // Same abnormal-radio pattern, for m_cboZGYC.
            if (this.m_rdbZG_YC.Checked)
            {
                this.m_cboZGYC.Enabled = true;
                this.m_cboZGYC.Focus();
            }
            else
            {
                this.m_cboZGYC.Text = "";
                this.m_cboZGYC.Enabled = false;
            }
        }

        //内部单选框【异常】的控制
        private void m_rdbFJ_YC_CheckedChanged(object sender, EventArgs e)
        {
            // Same abnormal-radio pattern, for m_cboFJYC.
            if (this.m_rdbFJ_YC.Checked)
            {
                this.m_cboFJYC.Enabled = true;
                this.m_cboFJYC.Focus();
            }
            else
            {
                this.m_cboFJYC.Text = "";
                this.m_cboFJYC.Enabled = false;
            }
        }

        //内部单选框【无】的控制
        private void m_rdbJCGW_W_CheckedChanged(object sender, EventArgs e)
        {
            // The reverse of the other handlers: checking the none radio disables and empties
            // m_cboGWYS, and any other choice enables it without focusing it.
            if (this.m_rdbJCGW_W.Checked)
            {
                this.m_cboGWYS.Enabled = false;
                this.m_cboGWYS.Text = "";
            }
            else
            {
                this.m_cboGWYS.Enabled = true;
            }
        }

        //内部单选框【异常】的控制
        private void m_rdbZTPG_YC_CheckedChanged(object sender, EventArgs e)
        {
            // Same abnormal-radio pattern, for m_cboZTPGYC.
            if (this.m_rdbZTPG_YC.Checked)
            {
                this.m_cboZTPGYC.Enabled = true;
                this.m_cboZTPGYC.Focus();
            }
            else
            {
                this.m_cboZTPGYC.Text = "";
                this.m_cboZTPGYC.Enabled = false;
            }
        }

        //内部单选框【是】的控制
        private void m_rdbZZ_Y_CheckedChanged(object sender, EventArgs e)
        {
            // Yes enables both the reason and institution combos but focuses only the reason. No
            // disables and empties both.
            if (this.m_rdbZZ_Y.Checked)
            {
                this.m_cboZZYY.Enabled = true;
                this.m_cboZZYY.Focus();
                this.m_cboZZJGJKS.Enabled = true;
            }
            else
            {
                this.m_cboZZYY.Enabled = false;
                this.m_cboZZYY.Text = "";
                this.m_cboZZJGJKS.Enabled = false;
                this.m_cboZZJGJKS.Text = "";
            }
        }


        //内部的复选框【未】的控制
        private void m_chkJWBS_W_CheckedChanged(object sender, EventArgs e)
        {
            // Checking none unchecks all fifteen history boxes before disabling them. Unchecking
            // m_chkJWBS_QT runs its handler, which also empties the other-text combo. Focus then
            // moves on to m_chkJZS_YCXJBS.
            if (this.m_chkJWBS_W.Checked)
            {
                this.m_chkJWBS_XZB.Checked = false;
                this.m_chkJWBS_SZB.Checked = false;
                this.m_chkJWBS_GZB.Checked = false;
                this.m_chkJWBS_GXY.Checked = false;
                this.m_chkJWBS_PX.Checked = false;
                this.m_chkJWBS_TNB.Checked = false;
                this.m_chkJWBS_FJH.Checked = false;
                this.m_chkJWBS_XYB.Checked = false;
                this.m_chkJWBS_FXB.Checked = false;
                this.m_chkJWBS_JK.Checked = false;
                this.m_chkJWBS_YWGM.Checked = false;
                this.m_chkJWBS_JSB.Checked = false;
                this.m_chkJWBS_XB.Checked = false;
                this.m_chkJWBS_FKZL.Checked = false;
                this.m_chkJWBS_QT.Checked = false;
                this.m_chkJWBS_XZB.Enabled = false;
                this.m_chkJWBS_SZB.Enabled = false;
                this.m_chkJWBS_GZB.Enabled = false;
                this.m_chkJWBS_GXY.Enabled = false;
                this.m_chkJWBS_PX.Enabled = false;
                this.m_chkJWBS_TNB.Enabled = false;
                this.m_chkJWBS_FJH.Enabled = false;
                this.m_chkJWBS_XYB.Enabled = false;
                this.m_chkJWBS_FXB.Enabled = false;
                this.m_chkJWBS_JK.Enabled = false;
                this.m_chkJWBS_YWGM.Enabled = false;
                this.m_chkJWBS_JSB.Enabled = false;
                this.m_chkJWBS_XB.Enabled = false;
                this.m_chkJWBS_FKZL.Enabled = false;
                this.m_chkJWBS_QT.Enabled = false;
                this.m_chkJZS_YCXJBS.Select();
            }
            else
            {
                // Unchecking none only re-enables the fifteen boxes; none of them are checked
                // again.
                this.m_chkJWBS_XZB.Enabled = true;
                this.m_chkJWBS_SZB.Enabled = true;
                this.m_chkJWBS_GZB.Enabled = true;
                this.m_chkJWBS_GXY.Enabled = true;
                this.m_chkJWBS_PX.Enabled = true;
                this.m_chkJWBS_TNB.Enabled = true;
                this.m_chkJWBS_FJH.Enabled = true;
                this.m_chkJWBS_XYB.Enabled = true;
                this.m_chkJWBS_FXB.Enabled = true;
                this.m_chkJWBS_JK.Enabled = true;
                this.m_chkJWBS_YWGM.Enabled = true;
                this.m_chkJWBS_JSB.Enabled = true;
                this.m_chkJWBS_XB.Enabled = true;
                this.m_chkJWBS_FKZL.Enabled = true;
                this.m_chkJWBS_QT.Enabled = true;
            }
        }

        //内部的复选框【无】的控制
        private void m_chkBYYCQK_W_CheckedChanged(object sender, EventArgs e)
        {
            // Same none pattern over four boxes. QT's own handler empties its combo, and focus
            // moves to m_txtSG.
            if (this.m_chkBYYCQK_W.Checked)
            {
                this.m_chkBYYCQK_GR.Checked = false;
                this.m_chkBYYCQK_XZLC.Checked = false;
                this.m_chkBYYCQK_ZJWJCS.Checked = false;
                this.m_chkBYYCQK_QT.Checked = false;
                this.m_chkBYYCQK_GR.Enabled = false;
                this.m_chkBYYCQK_XZLC.Enabled = false;
                this.m_chkBYYCQK_ZJWJCS.Enabled = false;
                this.m_chkBYYCQK_QT.Enabled = false;
                this.m_txtSG.Focus();
            }
            else
            {
                // Re-enables the four boxes without checking any of them.
                this.m_chkBYYCQK_GR.Enabled = true;
                this.m_chkBYYCQK_XZLC.Enabled = true;
                this.m_chkBYYCQK_ZJWJCS.Enabled = true;
                this.m_chkBYYCQK_QT.Enabled = true;
            }
        }

        //内部单选框【异常】的控制
        private void m_rdbCQFZ_FLYC_CheckedChanged(object sender, EventArgs e)
        {
            // Same abnormal-radio pattern, for the CQFZ FLYC combo.
            if (this.m_rdbCQFZ_FLYC.Checked)
            {
                this.m_cboCQFZ_FLYC.Enabled = true;
                this.m_cboCQFZ_FLYC.Focus();
            }
            else
            {
                this.m_cboCQFZ_FLYC.Text = "";
                this.m_cboCQFZ_FLYC.Enabled = false;
            }
        }

        //内部单选框【是】的控制
        private void m_rdbCQFZ_ZZY_CheckedChanged(object sender, EventArgs e)
        {
            // Yes enables the CQFZ reason and institution combos and focuses the reason. Otherwise
            // both are emptied and disabled.
            if (this.m_rdbCQFZ_ZZY.Checked)
            {
                this.m_cboCQFZ_ZZYY.Enabled = true;
                this.m_cboCQFZ_ZZJG.Enabled = true;
                this.m_cboCQFZ_ZZYY.Focus();
            }
            else
            {
                this.m_cboCQFZ_ZZYY.Text = "";
                this.m_cboCQFZ_ZZYY.Enabled = false;
                this.m_cboCQFZ_ZZJG.Text = "";
                this.m_cboCQFZ_ZZJG.Enabled = false;
            }
        }

        //内部单选框【异常】的控制
        private void m_rdbCHFS_RFYC_CheckedChanged(object sender, EventArgs e)
        {
            // These CHFS handlers also run while m_mthSetPostPartumInterviewRecord restores
            // radios. That is why the set method writes each detail text after it has set the
            // radio.
            if (this.m_rdbCHFS_RFYC.Checked)
            {
                this.m_cboCHFS_RFYC.Enabled = true;
                this.m_cboCHFS_RFYC.Focus();
            }
            else
            {
                this.m_cboCHFS_RFYC.Text = "";
                this.m_cboCHFS_RFYC.Enabled = false;
            }
        }
        /// <summary>
        /// 内部单选框【异常】的控制
        /// </summary>
        private void m_rdbCHFS_ELYC_CheckedChanged(object sender, EventArgs e)
        {
            // Same CHFS abnormal-radio pattern, for m_cboCHFS_ELYC.
            if (this.m_rdbCHFS_ELYC.Checked)
            {
                this.m_cboCHFS_ELYC.Enabled = true;
                this.m_cboCHFS_ELYC.Focus();
            }
            else
            {
                this.m_cboCHFS_ELYC.Text = "";
                this.m_cboCHFS_ELYC.Enabled = false;
            }
        }
        /// <summary>
        /// 内部单选框【异常】的控制
        /// </summary>
        private void m_rdbCHFS_ZGYC_CheckedChanged(object sender, EventArgs e)
        {
            // Same CHFS abnormal-radio pattern, for m_cboCHFS_ZGYC.
            if (this.m_rdbCHFS_ZGYC.Checked)
            {
                this.m_cboCHFS_ZGYC.Enabled = true;
                this.m_cboCHFS_ZGYC.Focus();
            }
            else
            {
                this.m_cboCHFS_ZGYC.Text = "";
                this.m_cboCHFS_ZGYC.Enabled = false;
            }
        }

        //内部单选框【异常】的控制
        private void m_rdbCHFS_SKYC_CheckedChanged(object sender, EventArgs e)
        {
            // Same CHFS abnormal-radio pattern, for m_cboCHFS_SKYC.
            if (this.m_rdbCHFS_SKYC.Checked)
            {
                this.m_cboCHFS_SKYC.Enabled = true;
                this.m_cboCHFS_SKYC.Focus();
            }
            else
            {
                this.m_cboCHFS_SKYC.Text = "";
                this.m_cboCHFS_SKYC.Enabled = false;
            }
        }

        //内部单选框【异常】的控制
        private void m_rdbCHFS_FLYC_CheckedChanged(object sender, EventArgs e)
        {
            // Same CHFS abnormal-radio pattern, for m_cboCHFS_FLYC.
            if (this.m_rdbCHFS_FLYC.Checked)
            {
                this.m_cboCHFS_FLYC.Enabled = true;
                this.m_cboCHFS_FLYC.Focus();
            }
            else
            {
                this.m_cboCHFS_FLYC.Text = "";
                this.m_cboCHFS_FLYC.Enabled = false;
            }
        }

        //内部复选框【其它】的控制
        private void m_chkCHFS_ZDQT_CheckedChanged(object sender, EventArgs e)
        {
            // Drives the combo whose text is saved as m_strZDQT_VCHR; unchecking the box empties
            // that value.
            if (this.m_chkCHFS_ZDQT.Checked)
            {
                this.m_cboCHFS_ZDQT.Enabled = true;
                this.m_cboCHFS_ZDQT.Focus();
            }
            else
            {
                this.m_cboCHFS_ZDQT.Text = "";
                this.m_cboCHFS_ZDQT.Enabled = false;
            }
        }

        //内部单选框【是】的控制
        private void m_rdbCHFS_ZZY_CheckedChanged(object sender, EventArgs e)
        {
            // ZZY is the button the VO builder saves as referral code 2. Unchecking it empties
            // both combos, which is why the builder saves empty reason and institution texts
            // unless ZZY is on.
            if (this.m_rdbCHFS_ZZY.Checked)
            {
                this.m_cboCHFS_ZZYY.Enabled = true;
                this.m_cboCHFS_ZZYY.Focus();
                this.m_cboCHFS_ZZJG.Enabled = true;
            }
            else
            {
                this.m_cboCHFS_ZZYY.Enabled = false;
                this.m_cboCHFS_ZZJG.Enabled = false;
                this.m_cboCHFS_ZZYY.Text = "";
                this.m_cboCHFS_ZZJG.Text = "";
            }
        }

        /// <summary>
        /// 是否进行42天复查
        /// </summary>
        private void m_rdbIs42Check_Y_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing yes overwrites whatever is in the two fields with the logged-in hjalriria's
            // name and a fixed guidance text. Choosing no empties and disables them.
            if (this.m_rdbIs42Check_Y.Checked)
            {
                this.m_cboCheckHjalriria.Enabled = true;
                this.m_cboCheckHjalriria.Focus();
                
                this.m_cboCheckGuide.Enabled = true;

                // The hjalriria name comes from the global m_OblGlobalHjalriria object.
                this.m_cboCheckHjalriria.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                // A fixed guidance text replaces whatever the user had typed before.
                this.m_cboCheckGuide.Text = "1 个人卫生；2 心理；3 营养；4 母乳喂养";
            }
            else
            {
                this.m_cboCheckHjalriria.Text = "";
                this.m_cboCheckGuide.Text = "";

                this.m_cboCheckHjalriria.Enabled = false;
                this.m_cboCheckGuide.Enabled = false;
            }
        }

        /// <summary>
        /// 获取随访医生lsv的数据源方法
        /// </summary>
        private DataTable m_lsvSFYS_GetListDataSource()
        {
            // Returns the controller's shared employee table, or null when it has not been loaded;
            // the other three lookup sources below return the same table.
            if (m_objController.m_dtbEmployee == null)
                return null;
            else
                return m_objController.m_dtbEmployee;
        }


        /// <summary>
        /// Matches an optional minus sign, then either digits with an optional dot and up to three
        /// decimals, or a dot with one to three digits. For example, "12", "-3.5", "12." and ".25"
        /// match, while "1.2345", "-" and "" do not. Regex.IsMatch throws ArgumentNullException on
        /// null.
        /// </summary>
        internal bool m_blnIsNUmber(string p_strVaule)
        {
            Regex reg1 = new Regex(@"^-?([0-9]+([.][0-9]{0,3})?|[.][0-9]{1,3})$");
            return reg1.IsMatch(p_strVaule);
        }

        /// <summary>
        /// 获取随访医生lsv的数据源方法
        /// </summary>
        /// <returns></returns>
        private DataTable m_lsvCQSF_SFYS_GetListDataSource()
        {
            // Same shared employee table as the other lookup sources.
            if (m_objController.m_dtbEmployee == null)
                return null;
            else
                return m_objController.m_dtbEmployee;
        }

        /// <summary>
        /// 获取随访医生lsv的数据源方法
        /// </summary>
        private DataTable m_lsvCHFS_SFYS_GetListDataSource()
        {
            // Source for m_lsvCHFS_SFYS, the interviewer lookup whose Value and Text the VO
            // builder saves.
            if (m_objController.m_dtbEmployee == null)
                return null;
            else
                return m_objController.m_dtbEmployee;
        }

        #region 产后访视记录单个随访记录下拉框事件
        /// <summary>
        /// The tab is cleared before the record is shown, because m_mthSetPostPartumInterviewRecord
        /// only turns controls on. SelectedIndex must match the order of
        /// m_lstPostpartumInterviewRecord.
        /// </summary>
        private void m_cboCHFS_LCFZJL_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_mthClearAll(tabControl1.SelectedTab);
            m_mthSetPostPartumInterviewRecord(m_lstPostpartumInterviewRecord[this.m_cboCHFS_LCFZJL.SelectedIndex]);
        }
        #endregion
        #region 获取42天复查随访人lsv的数据源方法
        /// <summary>
        /// Source for m_lsvCH42FS_SFR, the 42-day follow-up person lookup, using the same shared
        /// employee table.
        /// </summary>
        private DataTable m_lsvCH42FS_SFR_GetListDataSource()
        {
            if (m_objController.m_dtbEmployee == null)
                return null;
            else
                return m_objController.m_dtbEmployee;
        }
        #endregion
    }
}

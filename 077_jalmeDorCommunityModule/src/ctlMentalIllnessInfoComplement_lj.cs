/*
 * Event handlers for a multi-tab WinForms control. Radio-button handlers enable a dependent combo
 * box or group of radio buttons while a trigger option is checked, and disable and clear them
 * otherwise. The history combo boxes clear their section through m_objController, then show the
 * selected record and store its sequence id in the combo's Tag. The tab handler wires each tab's
 * Enter-key chain once, tracked in m_blnIsInitTabPage, and sets whether cmdAdd is enabled. The
 * menu and button handlers pass drug deletion, drug editing, adding a member and modifying a
 * record to m_objController.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public partial class ctlMentalIllnessInfoComplement_lj : ctlCSBaseControl
    {
        #region 控件基本事件
        /// <summary>
        /// CheckedChanged fires both when the radio button gains the check and when it loses it, so
        /// both branches run as the user moves between options; the combo is editable only while
        /// rdb_MQGJXW_QTY is checked.
        /// </summary>
        private void rdb_MQGJXW_QTY_CheckedChanged(object sender, EventArgs e)
        {
            if (rdb_MQGJXW_QTY.Checked)
            {
                this.cbo_MQGJXW.Enabled = true;
                // Focus moves into the combo as soon as it is enabled, so the user can type the
                // value straight away.
                this.cbo_MQGJXW.Focus();
            }
            else
            {
                this.cbo_MQGJXW.Enabled = false;
                // Clearing the text on disable means the greyed-out combo never keeps the value
                // typed before the user switched to another option.
                this.cbo_MQGJXW.Text = "";
            }
        }
        /// <summary>
        /// Same enable-and-focus or disable-and-clear rule as above, here pairing rdb_BQSFBLFY_Y
        /// with cbo_BQSF_Y.
        /// </summary>
        private void rdb_BQSFBLFY_Y_CheckedChanged(object sender, EventArgs e)
        {
            if (rdb_BQSFBLFY_Y.Checked)
            {
                this.cbo_BQSF_Y.Enabled = true;
                this.cbo_BQSF_Y.Focus();
            }
            else
            {
                this.cbo_BQSF_Y.Enabled = false;
                this.cbo_BQSF_Y.Text = "";
            }
        }
        //复诊处理：自伤/冲动(有)
       private void rdb_YJCL_ZSZHQXY_CheckedChanged(object sender, EventArgs e)
        {
            // The five rdb_YJCL_WXDFJ* radio buttons can be used only while rdb_YJCL_ZSZHQXY is
            // checked.
            if (rdb_YJCL_ZSZHQXY.Checked)
            {
                this.rdb_YJCL_WXDFJOne.Enabled = true;
                this.rdb_YJCL_WXDFJTwo.Enabled = true;
                this.rdb_YJCL_WXDFJThree.Enabled = true;
                this.rdb_YJCL_WXDFJFour.Enabled = true;
                this.rdb_YJCL_WXDFJFive.Enabled = true;
            }
            else
            {
                // When the parent option is unchecked, the sub-options are first disabled and then
                // unchecked, so none of the five stays selected in a group the user can no longer
                // change.
                this.rdb_YJCL_WXDFJOne.Enabled = false;
                this.rdb_YJCL_WXDFJTwo.Enabled = false;
                this.rdb_YJCL_WXDFJThree.Enabled = false;
                this.rdb_YJCL_WXDFJFour.Enabled = false;
                this.rdb_YJCL_WXDFJFive.Enabled = false;
                
                // All five are set to false, because any one of them may have been the selected
                // one.
                this.rdb_YJCL_WXDFJOne.Checked = false;
                this.rdb_YJCL_WXDFJTwo.Checked = false;
                this.rdb_YJCL_WXDFJThree.Checked = false;
                this.rdb_YJCL_WXDFJFour.Checked = false;
                this.rdb_YJCL_WXDFJFive.Checked = false;
            }
        }
        //复诊处理：有其他方面异常(有)
        private void rdb_YJCL_YWFZYY_CheckedChanged(object sender, EventArgs e)
        {
            // Same parent and sub-option rule as the handler above, for the four rdb_YJCL_YWFZY_*
            // sub-options under rdb_YJCL_YWFZYY.
            if (rdb_YJCL_YWFZYY.Checked)
            {
                this.rdb_YJCL_YWFZY_ZTWXFY.Enabled = true;
                this.rdb_YJCL_YWFZY_EXZHZ.Enabled = true;
                this.rdb_YJCL_YWFZY_TWXDXY.Enabled = true;
                this.rdb_YJCL_YWFZY_YWGLZD.Enabled = true;
            }
            else
            {
                this.rdb_YJCL_YWFZY_ZTWXFY.Enabled = false;
                this.rdb_YJCL_YWFZY_EXZHZ.Enabled = false;
                this.rdb_YJCL_YWFZY_TWXDXY.Enabled = false;
                this.rdb_YJCL_YWFZY_YWGLZD.Enabled = false;

                // Unchecking all four leaves the disabled group with no selection.
                this.rdb_YJCL_YWFZY_ZTWXFY.Checked = false;
                this.rdb_YJCL_YWFZY_EXZHZ.Checked = false;
                this.rdb_YJCL_YWFZY_TWXDXY.Checked = false;
                this.rdb_YJCL_YWFZY_YWGLZD.Checked = false;

            }
           
        }
        //处置/调整措施(其他，有)
        private void rdb_YJCL_CZTCZ_QT_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the "other" measure: cbo_YJCL_CZTCZ_QT is editable and focused only
            // while rdb_YJCL_CZTCZ_QT is checked.
            if (rdb_YJCL_CZTCZ_QT.Checked)
            {
                this.cbo_YJCL_CZTCZ_QT.Enabled = true;
                this.cbo_YJCL_CZTCZ_QT.Focus();
            }
            else
            {
                this.cbo_YJCL_CZTCZ_QT.Enabled = false;
                this.cbo_YJCL_CZTCZ_QT.Text = "";
            }
        }
        /// <summary>
        /// This trigger controls two combos, but only the first, cbo_SFSHGN_SYSJCYCXM, takes focus;
        /// on uncheck both are disabled and both texts are cleared.
        /// </summary>
        private void rdb_SFSHGN_SYSJCYC_CheckedChanged(object sender, EventArgs e)
        {
            if (rdb_SFSHGN_SYSJCYC.Checked)
            {
                this.cbo_SFSHGN_SYSJCYCXM.Enabled = true;
                this.cbo_SFSHGN_SYSJCLCCL.Enabled = true;
                this.cbo_SFSHGN_SYSJCYCXM.Focus();
            }
            else
            {
                this.cbo_SFSHGN_SYSJCYCXM.Enabled = false;
                this.cbo_SFSHGN_SYSJCLCCL.Enabled = false;
                this.cbo_SFSHGN_SYSJCYCXM.Text = "";
                this.cbo_SFSHGN_SYSJCLCCL.Text = "";
            }
        }
        #endregion

        #region 控件其他事件
        //选择就诊记录
        private void cboVisitRecordHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null, for example while the list is empty or being rebound; in
            // that case nothing is cleared or shown.
            if (cboVisitRecordHistory.SelectedValue != null)
            {
                // The 'as' cast gives null when the selected value is not a visit record object,
                // and the else branch then only clears the section.
                clsMentalIllVisitRecordLJ_VO objVR = cboVisitRecordHistory.SelectedValue as clsMentalIllVisitRecordLJ_VO;
                if (objVR != null)
                {
                    // Clearing before displaying stops fields that the new record leaves unset
                    // from keeping values from the previously shown record.
                    m_objController.m_mthClearVisitRecord(0);
                    m_objController.m_mthDisplayVisitRecord(objVR);
                    // The Tag keeps the sequence id of the record now on screen; the else branch
                    // leaves the Tag as it was.
                    cboVisitRecordHistory.Tag = objVR.m_intseqid_int;
                }
                else
                {
                    m_objController.m_mthClearVisitRecord(0);

                }
            }
        }
        //选择病情/异常观察及紧急处理记录
        private void cboHisEmeTreRecord_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The emergency-record flow has one extra step compared with the other two history
            // combos: the record's drug list is loaded and shown in lsv_drugcure.
            if (cboHisEmeTreRecord.SelectedValue != null)
            {
                clsMentalIllEmergencyTreatmentRecordLJ_VO objVR = cboHisEmeTreRecord.SelectedValue as clsMentalIllEmergencyTreatmentRecordLJ_VO;
                if (objVR != null)
                {
                    m_objController.m_mthClearEmergencyTreatmentRecord(0);
                    // The drug rows are fetched by inhabitant code and the record's sequence id,
                    // passed as a string, into m_objController.m_listEmeTreRecordDrug through the
                    // out parameter, replacing whatever list the controller held before.
                    m_objEditDrugCure.m_mthGetEmeTreRecordDrug(objVR.m_strinhabitantcode_chr, objVR.m_intseqid_int.ToString(), this.lsv_drugcure, out m_objController.m_listEmeTreRecordDrug);
                    m_objController.m_mthDisplayEmeTreRecord(objVR);

                    // This call must come after the fetch above, because it reads
                    // m_listEmeTreRecordDrug, which that fetch has just filled.
                    m_objController.m_mthShowToListView(m_objController.m_listEmeTreRecordDrug, this.lsv_drugcure, objVR.m_intseqid_int);

                    cboHisEmeTreRecord.Tag = objVR.m_intseqid_int;
                }
                else
                {
                    m_objController.m_mthClearEmergencyTreatmentRecord(0);

                }
            }
        }
        //选择随访就诊记录
        private void cboVisSocFunHis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same clear-then-display flow as the visit history combo, for follow-up records
            // handled by m_mthClearVisSocFun and m_mthDisplayVisSocFunRecord.
            if (cboVisSocFunHis.SelectedValue != null)
            {
                clsMentalIllVisSocFunLJ_VO objVR = cboVisSocFunHis.SelectedValue as clsMentalIllVisSocFunLJ_VO;
                if (objVR != null)
                {
                    m_objController.m_mthClearVisSocFun(0);
                    m_objController.m_mthDisplayVisSocFunRecord(objVR);
                    cboVisSocFunHis.Tag = objVR.m_intseqid_int;
                }
                else
                {
                    m_objController.m_mthClearVisSocFun(0);

                }
            }
        }
        //删除用药
        private void mniDelete_Click(object sender, EventArgs e)
        {
            // Deletion needs a selected list item whose Tag is set; the Tag is expected to hold a
            // clsMentalIllEmeTreRecordLJ_Drug_VO.
            if (this.lsv_drugcure.SelectedItems != null && this.lsv_drugcure.SelectedItems.Count > 0 && this.lsv_drugcure.SelectedItems[0].Tag != null)
            {
                // Only the first selected item is deleted, even when several rows are selected;
                // the controller gets just the drug's sequence id.
                m_objController.m_mthDelDrugCure((this.lsv_drugcure.SelectedItems[0].Tag as clsMentalIllEmeTreRecordLJ_Drug_VO).m_lngseqdrugid_int);
            }
            else
            {
                // Without a usable selection the user only gets an information box, and nothing is
                // passed to the controller.
                MessageBox.Show("请选择要删除的记录内容！", "用药编辑", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        //修改用药
        private void mniModify_Click(object sender, EventArgs e)
        {
            // Unlike delete, no selection check happens here; m_mthEditDrugUsage is called
            // whatever lsv_drugcure holds.
            m_objController.m_mthEditDrugUsage();
        }
        #endregion
        #region 加载类试控制
        /// <summary>
        /// Each tab from 1 to 3 moves focus to its first input, registers its Enter-key control
        /// chain on the first visit only, and enables cmdAdd; tab 0 only sets its flag and disables
        /// cmdAdd; any other index changes nothing, so cmdAdd keeps its last state.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            switch (this.tabControl1.SelectedIndex)
            { 
                case 0://重性精神疾病补充调查表
                    // Tab 0 registers no control chain, so the flag only records that the tab has
                    // been visited.
                    if (!m_blnIsInitTabPage[0])
                    {
                        m_blnIsInitTabPage[0] = true;
                    }
                    this.cmdAdd.Enabled = false;
                    break;
                case 1://病情/异常观察及紧急处理记录
                    // Focus is set before the first-visit check, so it happens on every visit to
                    // the tab, not only the first.
                    this.tim_BQSF_SFDate.Focus();
                    // m_blnIsInitTabPage stops m_mthJumpControl from being called again for the
                    // same controls each time the user comes back to the tab.
                    if (!m_blnIsInitTabPage[1])
                    {
                        m_blnIsInitTabPage[1] = true;
                        // m_mthJumpControl gets the controls in this array's order, so adding,
                        // removing or moving an entry changes the chain it receives; the list
                        // starts with the date picker focused above and ends with
                        // txtLV_VisitDoctor.
                        Control[] ctlList = new Control[] 
                        {   this.tim_BQSF_SFDate
                          , this.rdb_SFYY_SW
                          , this.rdb_SFYY_QJ
                          , this.rdb_SFYY_JJ
                          , this.rdb_SFYY_SFYYBM
                          , this.rdb_SFYY_ZZ
                          ,this.cbo_BQSF_BL
                          ,this.cbo_BQSF_ZShi
                          ,this.cbo_BQSF_ZHuo
                          ,this.cbo_BQSF_ZSha
                          ,this.cbo_BQSF_ZShang
                          ,this.rdb_JSZLFS_MZ
                          ,this.rdb_JSZLFS_ZY
                          ,this.rdb_JSZLFS_SQZL
                          ,this.rdb_JSZLFS_ZGYW
                          ,this.rdb_JSZLFS_WZ
                          ,this.rdb_BQSFWZYY_JJTJBYX
                          ,this.rdb_BQSFWZYY_JDBYH
                          ,this.rdb_BQSFWZYY_DZLWXX
                          ,this.rdb_BQSFWZYY_YWBLFY
                          ,this.rdb_BQSFWZYY_QT
                          ,this.rdb_BQSFYCX_H
                          ,this.rdb_BQSFYCX_Z
                          ,this.rdb_BQSFYCX_C
                          ,this.rdb_BQSFFYFS_ZXFY
                          ,this.rdb_BQSFFYFS_TRGYZJF
                          ,this.rdb_BQSFFYFS_QZGY
                          ,this.rdb_BQSFFYFS_AZTF
                          ,this.rdb_BQSFFYFS_ZSGY
                          ,this.rdb_BQSFFYFS_DTJ
                          ,this.rdb_BQSFFY_LX
                          ,this.rdb_BQSFFY_JD
                          ,this.rdb_BQSFFY_WF
                          ,this.rdb_BQSFBLFY_N
                          ,this.rdb_BQSFBLFY_Y
                          ,this.cbo_BQSF_Y
                          ,this.rdb_BQSFBQBH_EH
                          ,this.rdb_BQSFBQBH_YZWBH
                          ,this.rdb_BQSFBQBH_WDWBH
                          ,this.rdb_BQSFBQBH_HZ
                          ,this.txt_BQSF_ZLYW
                          ,this.txtLV_VisitDoctor};
                        clsCtl_Public objPublic = new clsCtl_Public();
                        // FindForm returns the form that contains this control, or null while the
                        // control is not yet placed on a form; the same form, array, Keys.Return
                        // and true arguments are used on every tab.
                        objPublic.m_mthJumpControl(this.FindForm(), ctlList, Keys.Return, true);
                    }
                    this.cmdAdd.Enabled = true;

                    break;
                case 2://复诊处理
                    // cbo_YJCL_JSZAZD gets focus on every visit and also comes first in the chain
                    // registered below.
                    this.cbo_YJCL_JSZAZD.Focus();

                    if (!m_blnIsInitTabPage[2])
                    {
                        m_blnIsInitTabPage[2] = true;
                        // The chain includes lsv_drugcure, placed between cbo_YJCZFS_QT and
                        // rdb_YJCZFS_ZYZLY, and ends with txt_YJCZ_TBQKJL.
                        Control[] ctlList = new Control[] 
                        {   
                            this.cbo_YJCL_JSZAZD
                        ,this.tim_YJCL_Date
                        ,this.rdb_YJCL_ZSZHQXN
                        ,this.rdb_YJCL_ZSZHQXY
                        ,this.rdb_YJCL_WXDFJOne
                        ,this.rdb_YJCL_WXDFJTwo
                        ,this.rdb_YJCL_WXDFJThree
                        ,this.rdb_YJCL_WXDFJFour
                        ,this.rdb_YJCL_WXDFJFive
                        ,this.rdb_YJCL_YWFZYN
                        ,this.rdb_YJCL_YWFZYY
                        ,this.rdb_YJCL_YWFZY_ZTWXFY
                        ,this.rdb_YJCL_YWFZY_EXZHZ
                        ,this.rdb_YJCL_YWFZY_TWXDXY
                        ,this.rdb_YJCL_YWFZY_YWGLZD
                        ,this.rdb_YJCL_CZTCZ_JS
                        ,this.rdb_YJCL_CZTCZ_JC
                        ,this.rdb_YJCL_CZTCZ_SQYS
                        ,this.rdb_YJCL_CZTCZ_QT
                        ,this.cbo_YJCL_CZTCZ_QT
                        ,this.rdb_YJCZFS_YYZCY
                        ,this.rdb_YJCZFS_YYZCN
                        ,this.rdb_YJCZFS_AWY
                        ,this.rdb_YJCZFS_AWN
                        ,this.rdb_YJCZFS_QTYSY
                        ,this.rdb_YJCZFS_QTYSN
                        ,this.cbo_YJCZFS_QT
                        ,this.lsv_drugcure
                        ,this.rdb_YJCZFS_ZYZLY
                        ,this.rdb_YJCZFS_ZYZLN
                        ,this.rdb_YJCZFS_LGZLY
                        ,this.rdb_YJCZFS_LGZLN
                        ,this.rdb_YJCZFS_DQLZY
                        ,this.rdb_YJCZFS_DQLZN
                        ,this.rdb_YJCZFS_FJGCY
                        ,this.rdb_YJCZFS_FJGCN
                        ,this.cbo_YJCZFS_QTCLQT
                        ,this.rdb_CZHPD_ZSZHFJZero
                        ,this.rdb_CZHPD_ZSZHFJOne
                        ,this.rdb_CZHPD_ZSZHFJTwo
                        ,this.rdb_CZHPD_ZSZHFJThree
                        ,this.rdb_CZHPD_ZSZHFJFour
                        ,this.rdb_CZHPD_ZSZHFJFive
                        ,this.rdb_CZHPD_YWFZY_ZY
                        ,this.rdb_CZHPD_YWFZY_HZ
                        ,this.rdb_CZHPD_YWFZY_WX
                        ,this.rdb_CZHPD_YWFZY_JZ
                        ,this.rdb_CZHPD_YWFZY_QT
                        ,this.rdb_CZHPD_YWFZY_SW
                        ,this.txtLV_CZHPDDoctor
                        ,this.txt_YJCZ_TBQKJL};
                        clsCtl_Public objPublic = new clsCtl_Public();
                        objPublic.m_mthJumpControl(this.FindForm(), ctlList, Keys.Return, true);
                    }
                    this.cmdAdd.Enabled = true;

                    break;
                case 3://随访及功能评估
                    // tim_SFSHGNDate gets focus on every visit and is the first entry of this
                    // tab's chain.
                    this.tim_SFSHGNDate.Focus();
                    if (!m_blnIsInitTabPage[3])
                    {
                        m_blnIsInitTabPage[3] = true;
                        // Most assessment items appear as Zero, One, Two and Nine radio buttons in
                        // that fixed order, and the array keeps the controls grouped item by item.
                        Control[] ctlList = new Control[] 
                        {   this.tim_SFSHGNDate
                        , this.rdb_SFSHGN_ZJFZ
                        , this.rdb_SFSHGN_JSDTFZ
                        , this.rdb_SFSHGN_ZYGZZero
                        , this.rdb_SFSHGN_ZYGZOne
                        , this.rdb_SFSHGN_ZYGZTwo
                        , this.rdb_SFSHGN_ZYGZNine
                        , this.rdb_SFSHGN_HYZNZero
                        , this.rdb_SFSHGN_HYZNOne
                        , this.rdb_SFSHGN_HYZNTwo
                        , this.rdb_SFSHGN_HYZNNine
                        , this.rdb_SFSHGN_FMZNZero
                        , this.rdb_SFSHGN_FMZNOne
                        , this.rdb_SFSHGN_FMZNTwo
                        , this.rdb_SFSHGN_FMZNNine
                        , this.rdb_SFSHGN_SHXTSZero
                        , this.rdb_SFSHGN_SHXTSOne
                        , this.rdb_SFSHGN_SHXTSTwo
                        , this.rdb_SFSHGN_SHXTSNine
                        , this.rdb_SFSHGN_JTWHDZero
                        , this.rdb_SFSHGN_JTWHDOne
                        , this.rdb_SFSHGN_JTWHDTwo
                        , this.rdb_SFSHGN_JTWHDNine
                        , this.rdb_SFSHGN_JTNHDZero
                        , this.rdb_SFSHGN_JTNHDOne
                        , this.rdb_SFSHGN_JTNHDTwo
                        , this.rdb_SFSHGN_JTNHDNine
                        , this.rdb_SFSHGN_JTZNZero
                        , this.rdb_SFSHGN_JTZNOne
                        , this.rdb_SFSHGN_JTZNTwo
                        , this.rdb_SFSHGN_JTZNNine
                        , this.rdb_SFSHGN_GRSHZLZero
                        , this.rdb_SFSHGN_GRSHZLOne
                        , this.rdb_SFSHGN_GRSHZLTwo
                        , this.rdb_SFSHGN_GRSHZLNine
                        , this.rdb_SFSHGN_DWJXQHGXZero
                        , this.rdb_SFSHGN_DWJXQHGXOne
                        , this.rdb_SFSHGN_DWJXQHGXTwo
                        , this.rdb_SFSHGN_DWJXQHGXNine
                        , this.rdb_SFSHGN_ZRXHJHXZero
                        , this.rdb_SFSHGN_ZRXHJHXOne
                        , this.rdb_SFSHGN_ZRXHJHXTwo
                        , this.rdb_SFSHGN_ZRXHJHXNine
                        , this.rdb_SFSHGN_SDSSZFZero
                        , this.rdb_SFSHGN_SDSSZFOne
                        , this.rdb_SFSHGN_SDSSZFTwo
                        , this.rdb_SFSHGN_SDSSZFNine
                        , this.rdb_SFSHGN_XXQKLH
                        , this.rdb_SFSHGN_XXQKJC
                        , this.rdb_SFSHGN_XXQKJiC
                        , this.rdb_SFSHGN_XXQKBSY
                        , this.rdb_SFSHGN_KFZJ
                        , this.rdb_SFSHGN_KFSQ
                        , this.rdb_SFSHGN_KFGLZ
                        , this.rdb_SFSHGN_KFKHW
                        , this.rdb_SFSHGN_KFWLS
                        , this.rdb_SFSHGN_GSJLWGS
                        , this.rdb_SFSHGN_GSJLGS
                        , this.rdb_SFSHGN_GSJLYJC
                        , this.txtLV_SFSHGN_Doctor
                        , this.cbo_SFSHGN_SYSJCXM
                        , this.tim_SFSHGN_SYSJCDate
                        , this.rdb_SFSHGN_SYSJCZC
                        , this.rdb_SFSHGN_SYSJCYC
                        , this.cbo_SFSHGN_SYSJCYCXM
                        , this.cbo_SFSHGN_SYSJCLCCL
                        , this.rdb_SFSHGN_NDKFPGEH
                        , this.rdb_SFSHGN_NDKFPGYZWBH
                        , this.rdb_SFSHGN_NDKFPGWDWBH
                        , this.rdb_SFSHGN_NDKFPGHZ
                        , this.rdb_SFSHGN_NDKFPGLH
                        , this.rdb_SFSHGN_NDKFPGYB
                        , this.rdb_SFSHGN_NDKFPGJC
                        , this.txt_SFSHGN_NDKFPGYJ
                        , this.cbo_SFSHGN_NDKFPGDW
                        ,this.txtLV_SFSHGN_NDKFPGR
                        , this.tim_SFSHGN_NDKFPGDate};
                        clsCtl_Public objPublic = new clsCtl_Public();
                        objPublic.m_mthJumpControl(this.FindForm(), ctlList, Keys.Return, true);
                    }
                    // cmdAdd is enabled on tabs 1 to 3 and disabled only on tab 0.
                    this.cmdAdd.Enabled = true;
                    break;
                default: break;
            }
        }
        //添加居民
        private void cmdAddMember_Click(object sender, EventArgs e)
        {
            // The handler passes straight to the controller without checking the current
            // inhabitant.
            m_objController.m_mthAddMeMber();
        }
        
        //修改
        private void cmdModify_Click(object sender, EventArgs e)
        {
            // Modifying needs a loaded inhabitant with a non-empty ID; otherwise the user is
            // prompted, focus goes to txtNumber and the controller is not called.
            if (this.M_objInhabitantBase == null || string.IsNullOrEmpty(this.M_objInhabitantBase.m_strInhabitantID))
            {
                MessageBox.Show("请选择居民（快捷键F1）！", "重性精神疾病患者管理(beltanex)", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtNumber.Focus();
                return;
            }
            m_objController.m_mthModifyRecord();
        }
        #endregion

        /// <summary>
        /// Standard designer disposal: the components container is disposed only when disposing is
        /// true, meaning the call came from Dispose and not from the finalizer; the base class is
        /// then given the same flag.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

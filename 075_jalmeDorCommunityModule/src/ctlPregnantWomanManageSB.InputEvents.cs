/*
 * Handles user input for the pregnant-woman management control. Switching tabs loads that
 * pregnancy's visit records through m_objController, date fields derive gestational age, expected
 * birth date and next follow-up date, and vital-sign text boxes are checked as the user types.
 * Loading needs an inhabitant in m_objCurrentInhabitant and an integer pregnancy number in
 * m_cmbPregCount; both search paths (quick query and due-records prompt) end by calling
 * m_mthSetInhabitantInfo and GetPrengnancyno. m_lstAgainInterviewRecord and
 * m_lstPostpartumInterviewRecord are filled in step with the history combo boxes, so a combo
 * item's index matches its record in the list. Shared combo-box handlers keep user-defined
 * drop-down entries in the database, keyed by control names, and paint handlers draw thin
 * light-gray frames.
 */
using System;
using System.Resources;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageSB : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        /// <summary>
        /// On each tab switch, first refreshes the antenatal gestational age (tab 1 only). Then, if
        /// a pregnancy number is chosen, it reloads that tab's records from m_objController for the
        /// current inhabitant and pregnancy. Per the case notes, index 0 is the first visit, 1 the
        /// repeat antenatal visits and 2 the postpartum visits; any other index loads nothing.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedIndex == 1)
            {
                #region 处理产前访视绩效中影响复查时间的事件:距末次月经的时间;m_dtpCQFZ_SFRQ
                // The literal is the text these date pickers show when no date is entered, so the
                // calculation runs only when both the visit date and m_dtpLastYJDate are filled.
                if (this.m_dtpCQFZ_SFRQ.Text != "    年  月  日" && this.m_dtpLastYJDate.Text != "    年  月  日")
                {
                    TimeSpan ts = Convert.ToDateTime(this.m_dtpCQFZ_SFRQ.Text.Trim()) - Convert.ToDateTime(this.m_dtpLastYJDate.Text.Trim());
                    // Whole days between the two dates are split into weeks and leftover days. For
                    // example, 100 days gives 14 and 2, shown as "14+2", while 98 days gives just
                    // "14" with no suffix.
                    int weekCount = ts.Days / 7;
                    int dayCount = ts.Days % 7;

                    if (dayCount != 0)
                    {
                        this.m_txtCQFZ_YZ.Text = weekCount.ToString() + "+" + dayCount.ToString();
                    }
                    else
                    {
                        this.m_txtCQFZ_YZ.Text = weekCount.ToString();
                    }
                }
                #endregion
            }

            // Convert.ToInt32 below requires m_cmbPregCount to hold an integer. An empty box skips
            // loading entirely and leaves the tab as it was.
            if (!string.IsNullOrEmpty(m_cmbPregCount.Text))
            {
                switch (this.tabControl1.SelectedIndex)
                {
                    case 0://产前复查，第一次访视
                        // Clears every page of tabControl2 before filling it from the first-visit
                        // record. When no record exists, tabControl2.Tag is reset to null instead.
                        this.m_mthClearAll(tabControl2);
                        clsFirstInterviewRecord_VO firstRecord;
                        this.m_objController.m_lngGetFirstInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, Convert.ToInt32(this.m_cmbPregCount.Text), out firstRecord);
                        if (firstRecord != null)
                        {
                            this.m_mthSetFirstInterviewRecord(firstRecord);
                        }
                        else
                            tabControl2.Tag = null;
                        break;
                    case 1://产前复查，历次访视
                        // The record list and the history combo are both emptied before the loop,
                        // so combo item i always corresponds to m_lstAgainInterviewRecord[i].
                        this.m_lstAgainInterviewRecord.Clear();
                        this.m_cboLCFZJL.Items.Clear();
                        this.m_mthClearAll(tabControl1.SelectedTab);
                        clsAgainInterviewRecord_VO[] againRecord;
                        this.m_objController.m_lngGetAgainInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, Convert.ToInt32(this.m_cmbPregCount.Text), out againRecord);

                        if (againRecord != null)
                        {
                            for (int i = 0; i < againRecord.Length; i++)
                            {
                                this.m_lstAgainInterviewRecord.Add(againRecord[i]);
                                // Each visit is listed by its interview date, in the same
                                // year-month-day format the date pickers display.
                                this.m_cboLCFZJL.Items.Add(againRecord[i].m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            }
                            // Index 0 shows the first record returned. This assumes a non-null
                            // array has at least one element, since setting SelectedIndex to 0 on
                            // an empty combo throws.
                            this.m_cboLCFZJL.SelectedIndex = 0;
                        }
                        else
                        {
                            // With no saved visits, the page is prepared for a new entry. The date
                            // and doctor fields are unlocked, the doctor defaults to the logged-in
                            // employee (name as text, ID as value), the date is set to today, and
                            // focus goes to the date.
                            this.m_dtpCQFZ_SFRQ.Tag = null;
                            this.m_dtpCQFZ_SFRQ.Enabled = true;
                            this.m_lsvCQSF_SFYS.Enabled = true;
                            this.m_lsvCQSF_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                            this.m_lsvCQSF_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                            this.m_dtpCQFZ_SFRQ.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                            this.m_dtpCQFZ_SFRQ.Focus();
                        }
                        break;
                    case 2://产后访视
                        // Follows the same pattern as case 1 for postpartum visits. The list and
                        // m_cboCHFS_LCFZJL are cleared and refilled in step, or else the page is
                        // prepared for a new visit by the logged-in employee dated today.
                        this.m_lstPostpartumInterviewRecord.Clear();
                        this.m_cboCHFS_LCFZJL.Items.Clear();
                        this.m_mthClearAll(tabControl1.SelectedTab);
                        clsPostpartuminterviewGB_VO[] postpartumRecord;
                        this.m_objController.m_lngGetPostpartumInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, Convert.ToInt32(this.m_cmbPregCount.Text), out postpartumRecord);
                        if (postpartumRecord != null)
                        {
                            for (int i = 0; i < postpartumRecord.Length; i++)
                            {
                                this.m_lstPostpartumInterviewRecord.Add(postpartumRecord[i]);
                                this.m_cboCHFS_LCFZJL.Items.Add(postpartumRecord[i].m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            }
                            this.m_cboCHFS_LCFZJL.SelectedIndex = 0;
                        }
                        else
                        {
                            this.m_dtpCHFS_SFRQ.Tag = null;
                            this.m_dtpCHFS_SFRQ.Enabled = true;
                            this.m_lsvCHFS_SFYS.Enabled = true;
                            this.m_lsvCHFS_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                            this.m_lsvCHFS_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                            this.m_dtpCHFS_SFRQ.Text = System.DateTime.Now.ToString("yyyy年MM月dd日");
                            this.m_dtpCHFS_SFRQ.Focus();
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// 查询到数据后就把控件清空.
        /// </summary>
        private void m_mthClearCboBox()
        {
            // Resets both visit-history combos completely (text, items, data source, Tag), so no
            // dates from the previous inhabitant remain selectable. m_tsmiFolUpDueRecords_Click
            // calls this before loading another inhabitant.
            m_cboLCFZJL.Text = "";
            m_cboLCFZJL.Items.Clear();
            m_cboLCFZJL.DataSource = null;
            m_cboLCFZJL.Tag = null;
            m_cboCHFS_LCFZJL.Text = "";
            m_cboCHFS_LCFZJL.Items.Clear();
            m_cboCHFS_LCFZJL.DataSource = null;
            m_cboCHFS_LCFZJL.Tag = null;
        }
        /// <summary>
        /// 初次访视选项卡默认处理
        /// </summary>
        internal void FirstPreFollowUpDef()
        {
            //健康宣教
            this.m_rdbHLSY_Y.Checked = true;
            // Selects one preset option per question group; checking a radio button unchecks its
            // siblings in the same container. The signature field is then filled from
            // m_objCurrentInhabitant, which must not be null when this runs.
            this.m_chkJWBS_W.Checked = true;
            this.m_rdbFKSSS_W.Checked = true;
            this.m_chkBYYCQK_W.Checked = true;
            this.m_rdbXZ_WJYC.Checked = true;
            this.m_rdbFB_WJYC.Checked = true;
            this.m_rdbWY_WJYC.Checked = true;
            this.m_rdbYD_WJYC.Checked = true;
            this.m_rdbGJ_WJYC.Checked = true;
            this.m_rdbZG_WJYC.Checked = true;
            this.m_rdbFJ_WJYC.Checked = true;
            this.m_rdbHIV_1.Checked = true;
            this.m_rdbJCGW_W.Checked = true;
            this.m_rdbZTPG_WJYC.Checked = true;
            this.m_rdbZZ_W.Checked = true;
            //签名
            this.m_lsvSFDXQM.Text = m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
        }

        /// <summary>
        /// 产前访视选项卡默认处理
        /// </summary>
        private void PreFollowUpDef()
        {
            //健康宣教
            this.m_rdbCQFZ_FLWJYC.Checked = true;
            // Applies the same preset approach to the antenatal visit page. The signature again
            // reads m_objCurrentInhabitant, so an inhabitant must be loaded first.
            m_chkCQFZ_GRWS.Checked = true;
            m_chkCQFZ_SS.Checked = true;
            m_chkCQFZ_XL.Checked = true;
            m_chkCQFZ_YD.Checked = true;
            m_chkCQFZ_ZWJH.Checked = true;
            m_chkCQFZ_MRWY.Checked = true;
            m_chkCQFZ_FMZB.Checked = true;
            this.m_rdbCQFZ_ZZW.Checked = true;

            //签名:
            this.m_txtCQFZ_SFDXQM.Text = m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
        }
        /// <summary>
        /// 产后访视1周选项卡默认处理
        /// </summary>
        private void PostpartumFollowUpDef()
        {
            //健康评估
            this.m_txtCHFS_YBJKZK.Text = "精神可，睡眠胃纳可，一般情况无异常";
            // Writes default assessment texts into these boxes, replacing anything already typed.
            // The signer field filled at the end again requires m_objCurrentInhabitant.
            this.m_txtCHFS_YBXLZK.Text = "良好";

            //健康宣教
            this.m_rdbCHFS_RFZC.Checked = true;
            this.m_rdbCHFS_ELZC.Checked = true;
            this.m_rdbCHFS_ZGZC.Checked = true;
            this.m_rdbCHFS_SKZC.Checked = true;
            this.m_rdbCHFS_FLZC.Checked = true;
            m_chkCHFS_ZDGRWS.Checked = true;
            m_chkCHFS_ZDXL.Checked = true;
            m_chkCHFS_ZDYY.Checked = true;
            m_chkCHFS_ZGMRWY.Checked = true;
            m_chkCHFS_XSEHLJWY.Checked = true;
            this.m_rdbCHFS_ZZW.Checked = true;
            this.m_lsvCHFS_SFZQM.Text = m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
        }

        private void m_cmdSFQuery_Click(object sender, System.EventArgs e)
        {
            // frmQuickQuery is opened with argument 2. Only an OK result with a non-empty
            // m_strInhabitantname_vchr leads to a lookup.
            frmQuickQuery frmQuery = new frmQuickQuery(2);
            if (frmQuery.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(frmQuery.m_strInhabitantname_vchr))
                {
                    // After the controller lookup, M_objCurrentInhabitant is checked. Only when it
                    // is set are the first-visit pages cleared, their Tag reset, the inhabitant
                    // shown and the pregnancy numbers loaded through GetPrengnancyno.
                    this.m_objController.m_mthGetInhabitantInfo2(frmQuery.m_strInhabitantname_vchr);
                    if (this.M_objCurrentInhabitant != null)
                    {
                        this.m_mthClearAll(tabControl2);
                        this.tabControl2.Tag = null;
                        this.m_mthSetInhabitantInfo();
                        GetPrengnancyno();
                    }
                }
            }
            // The dialog is disposed whether or not the user confirmed.
            frmQuery.Dispose();
            frmQuery = null;
        }
        /// <summary>
        /// When m_dtpLastYJDate loses focus, derives the expected birth date and the next follow-up
        /// date from it. If m_dtpTBRQ is also filled, it derives the gestational age at that date
        /// too.
        /// </summary>
        private void m_dtpLastYJDate_Validating(object sender, CancelEventArgs e)
        {

            if (this.m_dtpLastYJDate.Text != "    年  月  日")
            {
                // The expected date is nine months plus seven days after the entered date.
                // AddMonths keeps the day of month but clamps it to the target month's length, so
                // a 31st landing in a 30-day month becomes the 30th before the seven days are
                // added.
                DateTime expBirthDate = Convert.ToDateTime(this.m_dtpLastYJDate.Text.Trim()).AddMonths(9);
                expBirthDate = expBirthDate.AddDays(7);
                this.m_dtpExpChildBirth.Text = expBirthDate.ToString("yyyy年MM月dd日");

                // The next follow-up date is 126 days (exactly 18 weeks) after the same date.
                DateTime XCSFDate = Convert.ToDateTime(this.m_dtpLastYJDate.Text.Trim()).AddDays(126);
                this.m_dtpXCSFRQ.Text = XCSFDate.ToString("yyyy年MM月dd日");
            }

            if (this.m_dtpTBRQ.Text != "    年  月  日" && this.m_dtpLastYJDate.Text != "    年  月  日")
            {
                // Uses the same week/day split as the tab handler, so 75 days gives "10+5". The
                // result is written to m_txtPregWeekCount from code, which does not raise that
                // box's Validating handler.
                TimeSpan ts = Convert.ToDateTime(this.m_dtpTBRQ.Text.Trim()) - Convert.ToDateTime(this.m_dtpLastYJDate.Text.Trim());
                int weekCount = ts.Days / 7;
                int dayCount = ts.Days % 7;

                if (dayCount != 0)
                {
                    this.m_txtPregWeekCount.Text = weekCount.ToString() + "+" + dayCount.ToString();
                }
                else
                {
                    this.m_txtPregWeekCount.Text = weekCount.ToString();
                }
            }
        }

        /// <summary>
        /// Recomputes the antenatal visit's gestational age whenever the visit date loses focus.
        /// The rules match the block in tabControl1_SelectedIndexChanged, so a change to one must
        /// be copied to the other.
        /// </summary>
        private void m_dtpCQFZ_SFRQ_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            #region 处理产前访视绩效中影响复查时间的事件:距末次月经的时间;m_dtpCQFZ_SFRQ
            if (this.m_dtpCQFZ_SFRQ.Text != "    年  月  日" && this.m_dtpLastYJDate.Text != "    年  月  日")
            {
                TimeSpan ts = Convert.ToDateTime(this.m_dtpCQFZ_SFRQ.Text.Trim()) - Convert.ToDateTime(this.m_dtpLastYJDate.Text.Trim());
                int weekCount = ts.Days / 7;
                int dayCount = ts.Days % 7;

                if (dayCount != 0)
                {
                    this.m_txtCQFZ_YZ.Text = weekCount.ToString() + "+" + dayCount.ToString();
                }
                else
                {
                    this.m_txtCQFZ_YZ.Text = weekCount.ToString();
                }
            }
            #endregion
        }

        /// <summary>
        /// 产后访视,打开新生儿访视 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdNewbornFollowUp_Click(object sender, System.EventArgs e)
        {
            clsCtl_Public public1 = new clsCtl_Public();
            // The main form's m_iwiReturnOpenModule is called by reflection on the form hosting
            // this control, and its result is cast to ctlNewbornHomeVisitRecord. A new instance is
            // created when the call returns null.
            ctlNewbornHomeVisitRecord ctlMiddleRecord = (ctlNewbornHomeVisitRecord)public1.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_iwiReturnOpenModule", "ctlNewbornHomeVisitRecord", this.FindForm());
            if (ctlMiddleRecord == null)
                ctlMiddleRecord = new ctlNewbornHomeVisitRecord();
            // Whether found or new, the instance is passed to the main form's m_mthShowIWorkItem,
            // also by reflection, resolved at run time by assembly file and type name.
            public1.m_mthInvokeMethodWithReflection("CommunitySystem_Main.dll", "jalmeDor.CommunitySystem.frmCommunitySystem_Main", "m_mthShowIWorkItem", ctlMiddleRecord, this.FindForm());
        }

        private void m_dtpCH42FS_SFRQ_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty visit date marks the 42-day check as done. It refills the checker,
            // hjalriria and guidance on every text change, overwriting manual edits to those
            // fields.
            if (this.m_dtpCH42FS_SFRQ.Text != "    年  月  日")
            {
                this.m_lsvCH42FS_SFR.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                this.m_lsvCH42FS_SFR.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                this.m_rdbIs42Check_Y.Checked = true;
                this.m_cboCheckHjalriria.Text = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                this.m_cboCheckGuide.Text = "1 个人卫生；2 心理；3 营养；4 母乳喂养";
            }
        }
        /// <summary>
        /// 根据产妇的身高和体重计算产妇的体重指数
        /// </summary>
        private void m_txtSG_Validating(object sender, CancelEventArgs e)
        {
            // Runs only when both height (m_txtSG) and weight (m_txtTZ) are filled. Height is
            // divided by 100, so it is entered in centimetres. The index is weight /
            // (height/100)^2: 60 and 160 give 60 / 2.56 = 23.4375, shown as 23.44.
            if (m_txtSG.Text.Trim() != "" && m_txtTZ.Text.Trim() != "")
            {
                float f_weight_height = Convert.ToSingle(m_txtTZ.Text.Trim()) / ((Convert.ToSingle(m_txtSG.Text.Trim()) / 100) * (Convert.ToSingle(m_txtSG.Text.Trim()) / 100));
                m_txtTZZS.Text = Math.Round(f_weight_height, 2).ToString();
            }

        }
        /// <summary>
        /// 绩效中AFP检查周数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtPregWeekCount_Validating(object sender, CancelEventArgs e)
        {
            // Copies the week count, for example "16+3", into m_cboJCYZ only when the user leaves
            // m_txtPregWeekCount. Values written by m_dtpLastYJDate_Validating are not copied
            // until then.
            if (m_txtPregWeekCount.Text.Trim() != "")
            {
                m_cboJCYZ.Text = m_txtPregWeekCount.Text.Trim();
            }
        }
        private void m_cboFJYC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter jumps to the second page of tabControl2 and ends with focus on m_cboXCG_XHDBZ.
            // tabControl2 receives focus between the page switch and that call, and
            // m_rdbFJ_WJYC_KeyDown does the same.
            if (e.KeyCode == Keys.Enter)
            {
                this.tabControl2.SelectedIndex = 1;
                this.tabControl2.Focus();
                this.m_cboXCG_XHDBZ.Focus();
            }
        }

        private void m_dtpCQFZ_SFRQ_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyPress reports Enter as '\r' and Tab as '\t' (when the control receives Tab).
            // Either one moves input to m_txtFollowUpTime.
            if (e.KeyChar == '\r' || e.KeyChar == '\t')
            {
                this.m_txtFollowUpTime.Select();
            }
        }

        private void m_dtpCJDate_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // PerformClick raises the radio button's Click, which checks it as a mouse click
                // would, so Enter on m_dtpCJDate selects m_rdbHIVSC_3.
                m_rdbHIVSC_3.PerformClick();
            }
        }
        /// <summary>
        ///  内部方法：提示孕产妇的保健事项:
        ///  在点击菜单下的“孕产妇的保健事项”菜单时调用的事项对应方法
        /// </summary>
        private void m_tsmiFolUpDueRecords_Click(object sender, System.EventArgs e)
        {

            DataTable message = null, mess = null, messag = null;
            // The controller fills three tables. The prompt opens if any of them has at least one
            // row; a null table counts as empty.
            m_objController.m_mthPreWomFolUpPrompt(out message, out mess, out messag);

            if ((message == null || message.Rows.Count < 1) && (mess == null || mess.Rows.Count < 1) && (messag == null || messag.Rows.Count < 1))
            {
                MessageBox.Show("没有到期记录可以查看！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                frmPreWomFolUpPrompt frmWomFolUpPrompt = new frmPreWomFolUpPrompt(message, mess, messag);
                if (frmWomFolUpPrompt.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(frmWomFolUpPrompt.M_strInhabitantCode_vchr))
                    {
                        // Before the chosen inhabitant is loaded, the current one is dropped and
                        // every cached record list, form page, Tag and history combo is reset, so
                        // the pages afterwards show only the new inhabitant's data.
                        this.m_objCurrentInhabitant = null;
                        this.m_lstAgainInterviewRecord.Clear();
                        this.m_lstPostpartumInterviewRecord.Clear();
                        this.m_mthClearAll(tabControl1);
                        tabControl2.Tag = null;
                        this.m_mthClearCboBox();
                        // m_strCurrentInhabitantID must be set before the controller call, because
                        // that call is given this value.
                        base.m_strCurrentInhabitantID = frmWomFolUpPrompt.M_strInhabitantCode_vchr;
                        this.m_objController.m_mthGetInhabitantInfo(this.m_strCurrentInhabitantID);
                        this.m_blnNewInhabitant = false;

                        if (this.M_objCurrentInhabitant != null)
                        {
                            m_mthSetInhabitantInfo();
                            GetPrengnancyno();
                        }
                    }
                }
                // Disposal sits inside the else branch because the prompt form is only created
                // there.
                frmWomFolUpPrompt.Dispose();
                frmWomFolUpPrompt = null;
            }
        }

        private void m_rdbFJ_WJYC_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Gives the radio button the same Enter shortcut as m_cboFJYC_KeyDown.
                this.tabControl2.SelectedIndex = 1;
                this.tabControl2.Focus();
                this.m_cboXCG_XHDBZ.Focus();
            }
        }

        #region 检测产后访视中产妇的健康状况
        private void m_txtCHFS_TW_TextChanged(object sender, EventArgs e)
        {
            // Resets the colour to black on every change, then turns it red when the value is
            // above 37.5 or below 36.0. So 38.2 or 35.5 show red while 36.8 stays black; empty
            // text counts as 0 and also sets red, though nothing is visible.
            this.m_txtCHFS_TW.ForeColor = Color.Black;
            string p_strTemperature = this.m_txtCHFS_TW.Text.ToString().Trim();
            try
            {
                double p_intTemperature = p_strTemperature == "" ? 0 : Convert.ToDouble(p_strTemperature);
                if (p_intTemperature > 37.5 || p_intTemperature < 36.0)
                {
                    this.m_txtCHFS_TW.ForeColor = Color.Red;
                }
            }
            catch (Exception)
            {
                // Text that is not a number, such as a lone "-" or "3a", shows this warning on
                // every keystroke and leaves the text as typed.
                MessageBox.Show("该文本框中只能输入数字！");
            }
        }

        private void m_txtCHFS_XY_TextChanged(object sender, EventArgs e)
        {
            // Checks "systolic/diastolic" input as it is typed. Without a slash, the text must
            // parse as an integer; otherwise its last character is removed and a warning is shown.
            // Setting Text here raises TextChanged again, so the shortened text is checked once
            // more.
            this.m_txtCHFS_XY.ForeColor = Color.Black;
            string strPressure = this.m_txtCHFS_XY.Text.ToString().Trim();
            if (strPressure.Length >= 1)
            {
                int index1 = strPressure.IndexOf("/");
                if (index1 == -1)
                {
                    try
                    {
                        int p_intCMLevel = strPressure == "" ? 0 : Convert.ToInt32(strPressure);
                    }
                    catch (Exception)
                    {
                        if (strPressure.Length > 1)
                        {
                            this.m_txtCHFS_XY.Text = strPressure.Substring(0, strPressure.Length - 1);
                        }
                        else
                        {
                            this.m_txtCHFS_XY.Text = "";
                        }
                        MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");
                    }
                }
                // The pair is checked only when the slash is neither first nor last, so partial
                // input like "120/" or "/80" stays uncoloured. "120/80" stays black, while
                // "150/95" or "85/55" turns red (systolic outside 90–139 or diastolic outside
                // 60–89). A second slash, as in "120/80/", makes the diastolic part fail to parse,
                // so the last character is removed.
                if (index1 > 0 && index1 < (strPressure.Length - 1))
                {
                    string p_intCShrink = strPressure.Substring(0, index1);

                    string p_intCShuCe = ((strPressure.Substring(index1 + 1)) == null) ? "" : strPressure.Substring(index1 + 1);
                    try
                    {
                        int p_intShrink = p_intCShrink == "" ? 0 : Convert.ToInt32(p_intCShrink);
                        int p_intShuCe = p_intCShuCe == "" ? 0 : Convert.ToInt32(p_intCShuCe.ToString());
                        if (p_intShrink > 139 || p_intShrink < 90)
                        {
                            this.m_txtCHFS_XY.ForeColor = Color.Red;
                        }
                        if (p_intShuCe > 89 || p_intShuCe < 60)
                        {
                            this.m_txtCHFS_XY.ForeColor = Color.Red;
                        }
                    }
                    catch (Exception)
                    {
                        if (strPressure.Length > 1)
                        {
                            this.m_txtCHFS_XY.Text = strPressure.Substring(0, strPressure.Length - 1);
                        }
                        else
                        {
                            this.m_txtCHFS_XY.Text = "";
                        }
                        MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");
                    }
                }
            }
        }

        private void m_txtXY_TextChanged(object sender, EventArgs e)
        {
            // Applies the same blood-pressure rules as m_txtCHFS_XY_TextChanged to m_txtXY.
            this.m_txtXY.ForeColor = Color.Black;
            string strPressure = this.m_txtXY.Text.ToString().Trim();
            if (strPressure.Length >= 1)
            {
                int index1 = strPressure.IndexOf("/");
                if (index1 == -1)
                {
                    try
                    {
                        int p_intCMLevel = strPressure == "" ? 0 : Convert.ToInt32(strPressure);
                    }
                    catch (Exception)
                    {
                        if (strPressure.Length > 1)
                        {
                            this.m_txtXY.Text = strPressure.Substring(0, strPressure.Length - 1);
                        }
                        else
                        {
                            this.m_txtXY.Text = "";
                        }
                        MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");
                    }
                }
                if (index1 > 0 && index1 < (strPressure.Length - 1))
                {
                    string p_intCShrink = strPressure.Substring(0, index1);

                    string p_intCShuCe = ((strPressure.Substring(index1 + 1)) == null) ? "" : strPressure.Substring(index1 + 1);
                    try
                    {
                        int p_intShrink = p_intCShrink == "" ? 0 : Convert.ToInt32(p_intCShrink);
                        int p_intShuCe = p_intCShuCe == "" ? 0 : Convert.ToInt32(p_intCShuCe.ToString());
                        if (p_intShrink > 139 || p_intShrink < 90)
                        {
                            this.m_txtXY.ForeColor = Color.Red;
                        }
                        if (p_intShuCe > 89 || p_intShuCe < 60)
                        {
                            this.m_txtXY.ForeColor = Color.Red;
                        }
                    }
                    catch (Exception)
                    {
                        if (strPressure.Length > 1)
                        {
                            this.m_txtXY.Text = strPressure.Substring(0, strPressure.Length - 1);
                        }
                        else
                        {
                            this.m_txtXY.Text = "";
                        }
                        MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");
                    }
                }
            }
        }
        #endregion

        private void label27_Click(object sender, EventArgs e)
        {

        }

        private void label71_Click(object sender, EventArgs e)
        {

        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        private void label70_Click(object sender, EventArgs e)
        {

        }

        private void m_chkCQFZ_XL_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void m_chkCQFZ_SS_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void label73_Click(object sender, EventArgs e)
        {

        }

        private void label124_Click(object sender, EventArgs e)
        {

        }

        private void label83_Click(object sender, EventArgs e)
        {

        }

        private void label87_Click(object sender, EventArgs e)
        {

        }

        private void m_txtMindStatus_Click(object sender, EventArgs e)
        {

        }

        private void label128_Click(object sender, EventArgs e)
        {

        }

        private void label203_Click(object sender, EventArgs e)
        {

        }

        private void label86_Click(object sender, EventArgs e)
        {

        }

        private void label84_Click(object sender, EventArgs e)
        {

        }

        private void label122_Click(object sender, EventArgs e)
        {

        }

        private void label65_Click(object sender, EventArgs e)
        {

        }
        private void tabPage4_Click(object sender, EventArgs e)
        {

        }

        private void label42_Click(object sender, EventArgs e)
        {

        }

        private void label51_Click(object sender, EventArgs e)
        {

        }

        private void label48_Click(object sender, EventArgs e)
        {

        }

        private void label49_Click(object sender, EventArgs e)
        {

        }

        private void label50_Click(object sender, EventArgs e)
        {

        }

        private void label139_Click(object sender, EventArgs e)
        {

        }

        private void label112_Click(object sender, EventArgs e)
        {

        }

        private void label145_Click(object sender, EventArgs e)
        {

        }

        private void label159_Click(object sender, EventArgs e)
        {

        }

        private void m_rdbHIV_2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void label67_Click(object sender, EventArgs e)
        {

        }

        #region 修饰面板

        /// <summary>
        /// 修饰受检人整体填报界面
        /// </summary>
        public void m_PaintPanel(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Draws a 1-pixel light-gray frame on the panel. Width and height are reduced by one
            // because DrawRectangle covers width+1 pixels: a 200×100 panel gets 199×99, with edges
            // on pixels 0 and 199 across and 0 and 99 down. The handler casts sender to Panel, so
            // it can only be attached to Panel Paint events.
            Rectangle panelRect = ((Panel)sender).ClientRectangle;
            Rectangle rect = new Rectangle(panelRect.Location, new Size(panelRect.Width - 1, panelRect.Height - 1));
            e.Graphics.DrawRectangle(Pens.LightGray, rect);
        }

        private void tabPage5_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // Frames each RichTextBox placed directly on tabPage5 (not inside nested
                // containers) one pixel outside its bounds. For example, a box at (10,20) with a
                // 100×50 client area gets a 101×51 rectangle from (9,19) to (110,70). Any
                // exception while drawing is ignored.
                foreach (Control c in this.tabPage5.Controls)
                {
                    if (c is RichTextBox)
                    {
                        RichTextBox r = c as RichTextBox;
                        Rectangle panelRect = r.ClientRectangle;
                        Point point = new Point(r.Location.X - 1, r.Location.Y - 1);
                        Rectangle rect = new Rectangle(point, new Size(panelRect.Size.Width + 1, panelRect.Height + 1));
                        e.Graphics.DrawRectangle(Pens.LightGray, rect);
                    }
                }
            }
            catch
            { }
        }
        #endregion
        //##############################以下是公用控件的处理###############################

        #region 公共方法处理中心
        /// <summary>
        /// 构造下拉菜单，公用函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_DropDown(object sender, System.EventArgs e)
        {
            // Each time a combo wired to this handler drops down, its items are reloaded from the
            // database.
            this.m_mthSetComboBoxListItem((ctlComboBox)sender);
        }
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            if (p_cboSender == null)
                return;
            clsComboBoxValue[] p_objResultArr = null;
            // Items are keyed by department "9999", this control's Name and the combo's Name, so
            // renaming either control makes previously stored items unreachable. If the lookup
            // yields null the current items stay; otherwise they are replaced, skipping empty
            // contents.
            new clsDcl_ComboBoxDomain().m_lngGetAllItem("9999", this.Name, p_cboSender.Name, out p_objResultArr);
            if (p_objResultArr == null)
                return;

            //首先取消所有的内容：
            p_cboSender.ClearItem();

            for (int i = 0; i < p_objResultArr.Length; i++)
            {
                if (p_objResultArr[i].m_strItemContent != null && p_objResultArr[i].m_strItemContent != string.Empty)
                    p_cboSender.AddItem(p_objResultArr[i].m_strItemContent);
            }

        }
        /// <summary>
        /// 添加项目菜单，公用函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Additem(object sender, System.EventArgs e)
        {
            // This handler is shared by context-menu items, and the target combo is the menu's
            // SourceControl. Nothing happens unless that control is a ctlComboBox with non-empty
            // text.
            ctlComboBox p_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (p_cboSender == null)
                return;
            if (p_cboSender.Text == "")
                return;

            clsComboBoxValue p_objAddValue = new clsComboBoxValue();
            p_objAddValue.m_strDeptID = "9999";
            p_objAddValue.m_strTypeID = this.Name;
            p_objAddValue.m_strItemID = p_cboSender.Name;
            p_objAddValue.m_strItemContent = p_cboSender.Text;
            // The new entry is shown at the top and selected only when the database call returns 1
            // or more.
            long p_lngResult = new clsDcl_ComboBoxDomain().m_lngAddItemToDB(p_objAddValue);
            if (p_lngResult < 1)
                return;

            p_cboSender.InsertItem(0, p_objAddValue.m_strItemContent);
            p_cboSender.SelectedIndex = 0;
        }
        /// <summary>
        ///  删除项目菜单，公用函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Deleteitem(object sender, System.EventArgs e)
        {
            // Deletes the selected item, not the typed text, using the same key as
            // m_mthSetComboBoxListItem. The list changes only when the call returns 1 or more.
            ctlComboBox p_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (p_cboSender == null)
                return;
            if (p_cboSender.Text == "" || p_cboSender.SelectedItem == null)
                return;

            clsComboBoxValue p_objDeleteValue = new clsComboBoxValue();
            p_objDeleteValue.m_strDeptID = "9999";
            p_objDeleteValue.m_strTypeID = this.Name;
            p_objDeleteValue.m_strItemID = p_cboSender.Name;
            p_objDeleteValue.m_strItemContent = p_cboSender.SelectedItem.ToString();
            long p_lngResult = new clsDcl_ComboBoxDomain().m_lngDeleteItem(p_objDeleteValue);
            if (p_lngResult < 1)
                return;

            p_cboSender.RemoveItem(p_cboSender.SelectedItem);
            p_cboSender.Update();
        }
        /// <summary>
        ///  修改项目菜单，公用函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Modifyitem(object sender, System.EventArgs e)
        {
            ctlComboBox p_cboSender = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (p_cboSender == null)
                return;
            if (p_cboSender.Text == "" || p_cboSender.SelectedItem == null)
                return;

            // p_objDeleteValue carries the selected item's old content, and m_lngModifyItem
            // receives the combo's current text as the new content. On success the old item is
            // removed and the new text is inserted at the top and selected, so the edited entry
            // moves to position 0.
            clsComboBoxValue p_objDeleteValue = new clsComboBoxValue();
            p_objDeleteValue.m_strDeptID = "9999";
            p_objDeleteValue.m_strTypeID = this.Name;
            p_objDeleteValue.m_strItemID = p_cboSender.Name;
            p_objDeleteValue.m_strItemContent = p_cboSender.SelectedItem.ToString();
            long p_lngResult = new clsDcl_ComboBoxDomain().m_lngModifyItem(p_objDeleteValue, p_cboSender.Text);
            if (p_lngResult < 1)
                return;
            string p_strItemContent = p_cboSender.Text;
            p_cboSender.RemoveItem(p_cboSender.SelectedItem);
            p_cboSender.Update();
            p_cboSender.InsertItem(0, p_strItemContent);
            p_cboSender.SelectedIndex = 0;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose
            // (disposing true). After that, the base control releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

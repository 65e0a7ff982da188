/*
 * Part of the pregnant-woman management control. It prints the record shown on the selected tab,
 * reloads the three kinds of record when the pregnancy-count combo changes, and maps function keys
 * to the toolbar handlers. On load it fills the test-result choices and offers a prompt listing
 * residents due for follow-up. It also validates and gathers the first antenatal visit form into a
 * VO. The handlers share state: tabControl2.Tag holds the loaded first-visit VO, the Tags of
 * m_dtpCQFZ_SFRQ and m_dtpCHFS_SFRQ mark whether a revisit or postpartum record is loaded, and two
 * lists hold the records fetched for the chosen pregnancy.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 孕产妇积极管理
    /// </summary>
    public partial class ctlPregnantWomanManageSB : ctlCSBaseControl, IWorkItem
    {
        #region event
        /// <summary>
        /// Picks a print tool from the selected tab of tabControl1, gives it the current resident
        /// and the loaded record, and then prints. A null Tag on the tab's marker control means
        /// nothing is loaded, so a message is shown and nothing prints.
        /// </summary>
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            if (this.m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Set when printing must stop after the switch: either a record is missing or the tab
            // index is not one of the three known ones.
            bool flag = false;
            switch (tabControl1.SelectedIndex)
            {
                case 0: //产前初诊记录
                    if (this.tabControl2.Tag == null)
                    {
                        MessageBox.Show("当前居民无产前初诊记录！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = true;
                        
                    }
                    else
                    {
                        // objPrintTool is replaced on every print so that
                        // m_pdtPintDocument_PrintPage draws the record of the tab that was just
                        // chosen.
                        this.objPrintTool = new clsFirstInterviewRecordPrintTool_SB();
                        ((clsFirstInterviewRecordPrintTool_SB)this.objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, (clsFirstInterviewRecord_VO)this.tabControl2.Tag);
                    }
                    break;
                case 1: //产前复诊记录
                    // The revisit tab checks the date picker's Tag only to see whether a record
                    // exists. The tool is then given the whole m_lstAgainInterviewRecord list, so
                    // every revisit loaded for this pregnancy is handed over, not only the one
                    // shown.
                    if (this.m_dtpCQFZ_SFRQ.Tag == null)
                    {
                        MessageBox.Show("当前居民无产前复诊记录！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = true;
                    }
                    else
                    {
                        this.objPrintTool = new clsAgainInterviewRecordPrintTool_SB();
                        ((clsAgainInterviewRecordPrintTool_SB)this.objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, this.m_lstAgainInterviewRecord);
                    }
                    break;
                case 2: //产后访视记录
                    if (this.m_dtpCHFS_SFRQ.Tag == null)
                    {
                        MessageBox.Show("当前居民无产后访视记录！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        flag = true;
                    }
                    else
                    {
                        // The postpartum tool gets only the single VO stored in the date picker's
                        // Tag, which is the record currently shown.
                        this.objPrintTool = new clsPostpartumInterviewRecordPrintTool_SB();
                        ((clsPostpartumInterviewRecordPrintTool_SB)this.objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, (clsPostpartuminterviewGB_VO)this.m_dtpCHFS_SFRQ.Tag);
                    }
                    break;
                // Any other tab index prints nothing and shows no message.
                default:
                    flag = true;
                    break;
            }

            if (flag)
            {
                return;
            }

            // The tool is set up first and its content is built before m_mthStartPrint, because
            // the page handler below hands every page to this same objPrintTool.
            this.objPrintTool.m_mthInitPrintTool(null);
            this.objPrintTool.m_mthInitPrintContent();
            m_mthStartPrint();


        }

        /// <summary>
        /// Each page is drawn by the print tool chosen in the most recent m_cmdPrint_Click, so this
        /// handler depends on that click having assigned objPrintTool.
        /// </summary>
        protected override void m_pdtPintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            this.objPrintTool.m_mthPrintPage(e);
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Exit();
        }

        /// <summary>
        /// Reloads the selected tab's records for the pregnancy number typed or chosen in
        /// m_cmbPregCount. The text goes through Convert.ToInt32, which throws a FormatException if
        /// the text is not an integer. When the text is empty, nothing is cleared or loaded.
        /// </summary>
        private void m_cmbPregCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.m_cmbPregCount.Text))
            {
                switch (this.tabControl1.SelectedIndex)
                {
                    case 0:  //产前初诊记录
                        clsFirstInterviewRecord_VO vo;
                        // Clears the first-visit fields before the lookup so that values from
                        // another pregnancy cannot stay on the form. When no record is found, the
                        // Tag is reset to null; the collector then sends -1 as the sequence id,
                        // and printing reports that there is no record.
                        this.m_mthClearAll(this.tabControl2);
                        this.m_objController.m_lngGetFirstInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, Convert.ToInt32(this.m_cmbPregCount.Text), out vo);
                        if (vo != null)
                        {
                            this.m_mthSetFirstInterviewRecord(vo);
                        }
                        else
                            this.tabControl2.Tag = null;
                        break;

                    case 1:  //产前复诊记录
                        clsAgainInterviewRecord_VO[] vo2;
                        // The list and the combo are emptied together. Both are then filled in the
                        // same loop, so combo index i always refers to list element i.
                        this.m_lstAgainInterviewRecord.Clear();
                        this.m_cboLCFZJL.Items.Clear();
                        this.m_mthClearAll(this.tabControl1.SelectedTab);
                        this.m_objController.m_lngGetAgainInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, Convert.ToInt32(this.m_cmbPregCount.Text), out vo2);
                        if (vo2 != null)
                        {
                            for (int i = 0; i < vo2.Length; i++)
                            {
                                this.m_lstAgainInterviewRecord.Add(vo2[i]);
                                // Each combo entry is the visit date written as a four-digit year,
                                // a two-digit month and a two-digit day, followed by the 年, 月 and
                                // 日 characters.
                                this.m_cboLCFZJL.Items.Add(vo2[i].m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            }
                            // Selecting the first entry shows the first record returned for this
                            // pregnancy.
                            this.m_cboLCFZJL.SelectedIndex = 0;
                        }
                        else
                        {
                            // With no revisit records, the tab is prepared for a new entry. The
                            // date and doctor controls are enabled, the doctor defaults to the
                            // logged-in employee's name and ID, the date is set to today in the
                            // same format as the combo entries, and focus moves to the date.
                            this.m_dtpCQFZ_SFRQ.Tag = null;
                            this.m_dtpCQFZ_SFRQ.Enabled = true;
                            this.m_lsvCQSF_SFYS.Enabled = true;
                            this.m_lsvCQSF_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                            this.m_lsvCQSF_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;                           
                            this.m_dtpCQFZ_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                            this.m_dtpCQFZ_SFRQ.Focus();
                        }
                        break;
                    case 2:  //产后访视记录
                        clsPostpartuminterviewGB_VO[] vo3;
                        // Follows the same steps as the revisit case, using the postpartum list,
                        // combo, date picker and doctor control.
                        this.m_lstPostpartumInterviewRecord.Clear();
                        this.m_cboCHFS_LCFZJL.Items.Clear();
                        this.m_mthClearAll(this.tabControl1.SelectedTab);
                        this.m_objController.m_lngGetPostpartumInterviewRecord(this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, Convert.ToInt32(this.m_cmbPregCount.Text), out vo3);
                        if (vo3 != null)
                        {
                            for (int i = 0; i < vo3.Length; i++)
                            {
                                this.m_lstPostpartumInterviewRecord.Add(vo3[i]);
                                this.m_cboCHFS_LCFZJL.Items.Add(vo3[i].m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日"));
                            }
                            this.m_cboCHFS_LCFZJL.SelectedIndex = 0;
                        }
                        else
                        {
                            // No postpartum records were found, so the tab gets the same new-entry
                            // defaults as the revisit case: logged-in doctor, today's date and
                            // focus on the date.
                            this.m_dtpCHFS_SFRQ.Tag = null;
                            this.m_dtpCHFS_SFRQ.Enabled = true;
                            this.m_lsvCHFS_SFYS.Enabled = true;
                            this.m_lsvCHFS_SFYS.Text = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                            this.m_lsvCHFS_SFYS.Value = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;                          
                            this.m_dtpCHFS_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                            this.m_dtpCHFS_SFRQ.Focus();
                        }
                        break;

                }
            }


        }

        #endregion

        #region IWorkItem 成员

        /// <summary>
        /// 快捷键的时间
        /// </summary>
        public void onKeyDown(KeyEventArgs e)
        {
            // F1 opens the resident link, F2 adds, F3 saves, F4 deletes, F5 and F6 run the two
            // queries, F7 opens newborn follow-up, F12 prints and Escape exits. Each handler is
            // called with a null sender and null args, so the handlers must not read either one.
            if (e.KeyCode == Keys.F2)
                this.m_cmdAdd_Click(null, null);
            else if (e.KeyCode == Keys.F3)
                this.m_cmdSave_Click(null, null);
            else if (e.KeyCode == Keys.F4)
                this.m_cmdDel_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                this.m_cmdQuery_Click(null, null);
            else if (e.KeyCode == Keys.F6)
                this.m_cmdSFQuery_Click(null, null);
            else if (e.KeyCode == Keys.F12)
                this.m_cmdPrint_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                this.m_cmdExit_Click(null, null);
            else if (e.KeyCode == Keys.F1)
                this.m_lblInhabitantCode_LinkClicked(null, null);
            else if (e.KeyCode == Keys.F7)
                this.m_cmdNewbornFollowUp_Click(null, null);
        }
        #endregion

        #region 复诊随访提示

        /// <summary>
        /// ctlPregnantWomanManageSB_Load
        /// </summary>
        private void ctlPregnantWomanManageSB_Load(object sender, EventArgs e)
        {
            // ToolStripManager.Renderer is static, so this renderer applies to every ToolStrip in
            // the application that uses the manager render mode, not just to this control.
            ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new clsToolStripColorControl());

            // Each of the five urine-routine combos is offered the same three results: "-", "+"
            // and "未测". The collector later stores whatever text is selected.
            m_cboNCG_NDB.AddItem("-");
            m_cboNCG_NDB.AddItem("+");
            m_cboNCG_NDB.AddItem("未测");

            m_cboNCG_NT.AddItem("-");
            m_cboNCG_NT.AddItem("+");
            m_cboNCG_NT.AddItem("未测");


            m_cboNCG_NTT.AddItem("-");
            m_cboNCG_NTT.AddItem("+");
            m_cboNCG_NTT.AddItem("未测");


            m_cboNCG_NQX.AddItem("-");
            m_cboNCG_NQX.AddItem("+");
            m_cboNCG_NQX.AddItem("未测");


            m_cboNCG_QT.AddItem("-");
            m_cboNCG_QT.AddItem("+");
            m_cboNCG_QT.AddItem("未测");

            // The five liver-function combos get only "未测" as a preset choice; any other value is
            // typed in.
            m_cboGGN_XQGBZAM.AddItem("未测");
            m_cboGGN_XQGCZAM.AddItem("未测");
            m_cboGGN_BDB.AddItem("未测");
            m_cboGGN_ZDHS.AddItem("未测");
            m_cboGGN_JHDHS.AddItem("未测");

            // The control-jump setup runs before the follow-up prompt, because the prompt can
            // switch to a resident and fill the form.
            this.m_mthInitFirstFolUpControlJump();
            this.m_mthInit2To5ControlJump();
 
            // Runs last in Load, so the prompt appears only after the combos and jump order are
            // ready.
            this.m_mthGetFolUpDueRecords();

        }

        /// <summary>
        /// 获取所有需要随访的记录
        /// </summary>
        private void m_mthGetFolUpDueRecords()
        {
            // The controller fills three tables: residents due for a first visit, for a revisit
            // and for a postpartum visit. These are then passed unchanged to the prompt form.
            DataTable dt1st = null;

            DataTable dt2nd = null;

            DataTable dtPost = null;

            this.m_objController.m_mthPreWomFolUpPrompt(out dt1st, out dt2nd, out dtPost);

            // 无需要提示的对象
            if ((dt1st == null || dt1st.Rows.Count < 1)
                && (dt2nd == null || dt2nd.Rows.Count < 1)
                && (dtPost == null || dtPost.Rows.Count < 1))
            {
                return;
            }

            // 打开提示窗
            frmPreWomFolUpPrompt objPreWomFolUpPromptForm
                = new frmPreWomFolUpPrompt(dt1st, dt2nd, dtPost);

            // The resident switches only when the dialog returns OK and a resident code was
            // picked. Any other result leaves the current resident and form untouched.
            if (objPreWomFolUpPromptForm.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(objPreWomFolUpPromptForm.M_strInhabitantCode_vchr))
                {
                    // Clears all state tied to the previous resident before the new one is loaded:
                    // the resident object, both record lists, every field under tabControl1, the
                    // first-visit Tag and the combo boxes.
                    this.m_objCurrentInhabitant = null;
                    this.m_lstAgainInterviewRecord.Clear();
                    this.m_lstPostpartumInterviewRecord.Clear();

                    this.m_mthClearAll(this.tabControl1);

                    this.tabControl2.Tag = null;
                    this.m_mthClearCboBox();

                    //设置为当前居民信息
                    this.m_strCurrentInhabitantID
                        = objPreWomFolUpPromptForm.M_strInhabitantCode_vchr;
                    // Loads the picked resident by code. m_blnNewInhabitant is cleared because the
                    // resident already exists.
                    this.m_objController.m_mthGetInhabitantInfo(this.m_strCurrentInhabitantID);
                    this.m_blnNewInhabitant = false;
                    // M_objCurrentInhabitant is checked after the load. If it is still null, the
                    // form stays cleared and no pregnancy numbers are loaded.
                    if (this.M_objCurrentInhabitant != null)
                    {
                        this.m_mthSetInhabitantInfo();
                        this.GetPrengnancyno();
                    }
                }
            }

            // The form is disposed whatever the dialog result was.
            objPreWomFolUpPromptForm.Dispose();
            objPreWomFolUpPromptForm = null;


        }  
        #endregion



        /// <summary>
        /// 验证不为空的产前初诊信息
        /// </summary>
        private bool m_blnValideNotNullFirstInterview()
        {
            // Checks required fields in order and stops at the first failure. For each failure it
            // shows a message, moves focus to the field and returns false. The last three checks
            // also switch tabControl2 to its second page, where those fields are. shtCount is only
            // a target for the parse.
            short shtCount;
            if (this.m_txtPregCount.Text.Trim() == string.Empty)
            {
                this.m_objController.m_mthShowMessageDialog("请填写孕次！", "孕产妇管理");
                this.m_txtPregCount.Focus();

                return false;
            }
            else if (!short.TryParse(this.m_txtPregCount.Text.Trim(), out shtCount))
            {
                this.m_objController.m_mthShowMessageDialog("请填写正确的孕次！", "孕产妇管理");
                this.m_txtPregCount.Focus();

                return false;
            }
            else if (this.m_txtBirthCount.Text.Trim() != string.Empty && !short.TryParse(this.m_txtBirthCount.Text.Trim(), out shtCount))
            {
                this.m_objController.m_mthShowMessageDialog("请填写正确的产次！", "孕产妇管理");
                this.m_txtBirthCount.Focus();

                return false;
            }
            else if (this.m_dtpXCSFRQ.Text == "    年  月  日")
            {
                this.m_objController.m_mthShowMessageDialog("请填写下次随访日期！", "孕产妇管理");
                this.tabControl2.SelectedIndex = 1;
                this.m_dtpXCSFRQ.Focus();

                return false;
            }
            else if (this.m_lsvSFYS.Text == string.Empty)
            {
                this.m_objController.m_mthShowMessageDialog("请选择随访医生！", "孕产妇管理");
                this.tabControl2.SelectedIndex = 1;
                this.m_lsvSFYS.Focus();

                return false;
            }
            else if (this.m_dtpTBRQ.Text == string.Empty || this.m_dtpTBRQ.Text == "    年  月  日")
            {
                this.m_objController.m_mthShowMessageDialog("请填写填表日期！", "孕产妇管理");
                this.tabControl2.SelectedIndex = 1;
                this.m_dtpTBRQ.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// 收集产前初诊信息
        /// </summary>
        internal void m_mthGetFirstInterviewRecordVO(out clsFirstInterviewRecord_VO p_objVO)
        {
            // Builds a new VO on every call. The sequence id is -1 when no first-visit record is
            // loaded, and otherwise it is copied from the VO kept in tabControl2.Tag.
            p_objVO = new clsFirstInterviewRecord_VO();

            if (this.tabControl2.Tag == null)
            {
                p_objVO.m_lngSEQID_INT = -1;
            }
            else
            {
                p_objVO.m_lngSEQID_INT
                    = ((clsFirstInterviewRecord_VO)this.tabControl2.Tag).m_lngSEQID_INT;
            }

            p_objVO.m_strINHABITANTCODE_VCHR = this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            // This assumes m_blnValideNotNullFirstInterview has passed, which rejects empty text
            // and text that is not an Int16.
            p_objVO.m_intYC_INT = Convert.ToInt16(this.m_txtPregCount.Text.Trim());
            p_objVO.m_strYZ_VCHR = this.m_txtPregWeekCount.Text.Trim();          
            p_objVO.m_strZFXM_VCHR = this.m_txtZFXM.Text.Trim();
            // An empty husband's age is stored as 0; any other text goes through Convert.ToInt32.
            p_objVO.m_intZFNL_INT = this.m_txtZFNL.Text.Trim() == string.Empty ? 0 : Convert.ToInt32(this.m_txtZFNL.Text.Trim());
            p_objVO.m_strZFDH_VCHR = this.m_txtZFDH.Text.Trim();
            p_objVO.m_strRESTPLACE_VCHR = this.m_cboCHXYD.Text.Trim();
            // Each radio group is stored as "1", "2" or "3" in the order its buttons are checked
            // here. If none is checked, the field keeps the VO's default value.
            if (this.m_rdbHLSY_Y.Checked)
            {
                p_objVO.m_strREASONABLEGENERATION_CHR = "1";
            }
            else if (this.m_rdbHLSY_N.Checked)
            {
                p_objVO.m_strREASONABLEGENERATION_CHR = "2";
            }
            else if (this.m_rdbHLSY_BX.Checked)
            {
                p_objVO.m_strREASONABLEGENERATION_CHR = "3";
            }
            // An empty birth count becomes "0" before conversion; for example, a blank box gives
            // m_intCC_INT = 0.
            p_objVO.m_intCC_INT = Convert.ToInt16(this.m_txtBirthCount.Text.Trim() == string.Empty ? "0" : this.m_txtBirthCount.Text.Trim());
            if (this.m_rdbYJL_D.Checked)
            {
                p_objVO.m_strAMOUNTOFMENSTRUALBLEEDING_CHR = "1";
            }
            else if (this.m_rdbYJL_Z.Checked)
            {
                p_objVO.m_strAMOUNTOFMENSTRUALBLEEDING_CHR = "2";
            }
            else if (this.m_rdbYJL_S.Checked)
            {
                p_objVO.m_strAMOUNTOFMENSTRUALBLEEDING_CHR = "3";
            }
            if (this.m_rdbTJ_W.Checked)
            {
                p_objVO.m_strALGOMENORRHEA_CHR = "1";
            }
            else if (this.m_rdbTJ_Y.Checked)
            {

                p_objVO.m_strALGOMENORRHEA_CHR = "2";
            }
            
            // This is the first of three checks (cycle, MCV and early-check week) that end early
            // on bad input. They set p_objVO to null and return, so a caller must test the out
            // value for null before using it.
            if (!string.IsNullOrEmpty(this.m_txtYJZQ.Text.Trim()))
            {
                if (!this.m_blnIsNUmber(this.m_txtYJZQ.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的月经周期数！", "月经周期", MessageBoxButtons.OK);
                    p_objVO = null;
                    this.m_txtYJZQ.Focus();
                    return;
                }
                p_objVO.m_intMENSTRUALCYCLE_INT = Convert.ToInt32(this.m_txtYJZQ.Text.Trim());
            }
            // A blank date mask is replaced by DateTime.MinValue.ToShortDateString(), which
            // follows the current culture's date format. Any other text is stored as shown in the
            // control.
            p_objVO.m_strMCYJ_DAT = this.m_dtpLastYJDate.Text == "    年  月  日" ? DateTime.MinValue.ToShortDateString() : this.m_dtpLastYJDate.Text;
            p_objVO.m_strYCQ_DAT = this.m_dtpExpChildBirth.Text == "    年  月  日" ? DateTime.MinValue.ToShortDateString() : this.m_dtpExpChildBirth.Text;
            // The past-history flags are built into a 16-character string with one "1" or "0" per
            // checkbox, in this fixed order. For example, if only the first and the last box are
            // checked, the result is "1000000000000001".
            string strTemp = string.Empty;
            if (this.m_chkJWBS_W.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_XZB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_SZB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_GZB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_GXY.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_PX.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_TNB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_FJH.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_XYB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_FXB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_JK.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_YWGM.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_JSB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_XB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_FKZL.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            // The free text for the other past illness is stored only when its checkbox is ticked.
            if (this.m_chkJWBS_QT.Checked)
            {
                strTemp += "1";
                p_objVO.m_strJWSQT_VCHR = this.m_cboJWBS_QT.Text.Trim();
            }
            else
                strTemp += "0";
            p_objVO.m_strJWS_VCHR = strTemp;

            // The family history uses the same encoding with 3 characters. If only the second box
            // is ticked, the result is "010".
            strTemp = string.Empty;
            if (this.m_chkJZS_YCXJBS.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJZS_JSJBS.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJZS_QT.Checked)
            {
                strTemp += "1";
                p_objVO.m_strJZSQT_VCHR = this.m_cboJZSQT.Text.Trim();
            }
            else
                strTemp += "0";
            p_objVO.m_strJZS_VCHR = strTemp;
            // Radio pairs stored as integers use 1 for the first button and 2 for the second,
            // which also saves its detail text; 0 means neither button is checked.
            if (this.m_rdbFKSSS_W.Checked)
                p_objVO.m_intSSS_INT = 1;
            else if (this.m_rdbFKSSS_Y.Checked)
            {
                p_objVO.m_intSSS_INT = 2;
                p_objVO.m_strSSS_VCHR = this.m_cboSSS.Text.Trim();
            }
            else
                p_objVO.m_intSSS_INT = 0;
            strTemp = string.Empty;

            // The childbearing history is a 6-character flag string. Its last position is the
            // "other" box, which also saves that box's text.
            if (this.m_chkYCS_ZRLC.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkYCS_ST.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkYCS_SC.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkYCS_XSESW.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkYCS_JT.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkYCS_QT.Checked)
            {
                strTemp += "1";
                p_objVO.m_strCHILDBEARINGHISOTRYOTHER_VCHR = this.m_cboYCS_QT.Text.Trim();
            }
            else
                strTemp += "0";
            p_objVO.m_strCHILDBEARINGHISOTRY_CHR = strTemp;

            // The current pregnancy abnormality flags form a 5-character string built the same
            // way.
            strTemp = string.Empty;
            if (this.m_chkBYYCQK_W.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkBYYCQK_GR.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkBYYCQK_XZLC.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkBYYCQK_ZJWJCS.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkBYYCQK_QT.Checked)
            {
                strTemp += "1";
                p_objVO.m_strPREGNANCYABNORMALITYOTHER_VCHR = this.m_cboBYYCQK_QT.Text.Trim();
            }
            else
                strTemp += "0";
            p_objVO.m_strPREGNANCYABNORMALITY_CHR = strTemp;
            p_objVO.m_strSG_VCHR = this.m_txtSG.Text.Trim();
            p_objVO.m_strTZ_VCHR = this.m_txtTZ.Text.Trim();
            p_objVO.m_strTZZS_VCHR = this.m_txtTZZS.Text.Trim();
            p_objVO.m_strXY_VCHR = this.m_txtXY.Text.Trim();
            // The seven physical-exam groups use the 1, 2, 0 pattern. The text describing an
            // abnormal finding is saved only when the abnormal button is checked.
            if (this.m_rdbXZ_WJYC.Checked)
                p_objVO.m_intXZ_INT = 1;
            else if (this.m_rdbXZ_YC.Checked)
            {
                p_objVO.m_intXZ_INT = 2;
                p_objVO.m_strXZYC_VCHR = this.m_cboXZYC.Text.Trim();
            }
            else
                p_objVO.m_intXZ_INT = 0;

            if (this.m_rdbFB_WJYC.Checked)
                p_objVO.m_intFB_INT = 1;
            else if (this.m_rdbFB_YC.Checked)
            {
                p_objVO.m_intFB_INT = 2;
                p_objVO.m_strFBYC_VCHR = this.m_cboFBYC.Text.Trim();
            }
            else
                p_objVO.m_intFB_INT = 0;

            if (this.m_rdbWY_WJYC.Checked)
                p_objVO.m_intWY_INT = 1;
            else if (this.m_rdbWY_YC.Checked)
            {
                p_objVO.m_intWY_INT = 2;
                p_objVO.m_strWYYC_VCHR = this.m_cboWYYC.Text.Trim();
            }
            else
                p_objVO.m_intWY_INT = 0;

            if (this.m_rdbYD_WJYC.Checked)
                p_objVO.m_intYD_INT = 1;
            else if (this.m_rdbYD_YC.Checked)
            {
                p_objVO.m_intYD_INT = 2;
                p_objVO.m_strYDYC_VCHR = this.m_cboYDYC.Text.Trim();
            }
            else
                p_objVO.m_intYD_INT = 0;

            if (this.m_rdbGJ_WJYC.Checked)
                p_objVO.m_intGJ_INT = 1;
            else if (this.m_rdbGJ_YC.Checked)
            {
                p_objVO.m_intGJ_INT = 2;
                p_objVO.m_strGJYC_VCHR = this.m_cboGJYC.Text.Trim();
            }
            else
                p_objVO.m_intGJ_INT = 0;

            if (this.m_rdbZG_WJYC.Checked)
                p_objVO.m_intZG_INT = 1;
            else if (this.m_rdbZG_YC.Checked)
            {
                p_objVO.m_intZG_INT = 2;
                p_objVO.m_strZGYC_VCHR = this.m_cboZGYC.Text.Trim();
            }
            else
                p_objVO.m_intZG_INT = 0;

            if (this.m_rdbFJ_WJYC.Checked)
                p_objVO.m_intFJ_INT = 1;
            else if (this.m_rdbFJ_YC.Checked)
            {
                p_objVO.m_intFJ_INT = 2;
                p_objVO.m_strFJYC_VCHR = this.m_cboFJYC.Text.Trim();
            }
            else
                p_objVO.m_intFJ_INT = 0;

            p_objVO.m_strXHDBZ_VCHR = this.m_cboXCG_XHDBZ.Text.Trim();
            // The MCV value may contain decimals, because it is converted with Convert.ToSingle
            // even though the field name ends in _INT.
            if (!string.IsNullOrEmpty(this.m_cboXCG_MCV.Text.Trim()))
            {
                if (!this.m_blnIsNUmber(this.m_cboXCG_MCV.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的数字！", "MCV", MessageBoxButtons.OK);
                    p_objVO = null;
                    this.m_cboXCG_MCV.Focus();
                    return;
                }
                p_objVO.m_intMEANVOLUMOFREDBLOODCELL_INT = Convert.ToSingle(this.m_cboXCG_MCV.Text.Trim());
            }
            p_objVO.m_strXCGQT_VCHR = this.m_cboXCG_QT.Text.Trim();

            // The urine-routine and liver-function values are saved as the text shown, including
            // "未测".
            p_objVO.m_strNDB_VCHR = this.m_cboNCG_NDB.Text.Trim();
            p_objVO.m_strNT_VCHR = this.m_cboNCG_NT.Text.Trim();
            p_objVO.m_strNTT_VCHR = this.m_cboNCG_NTT.Text.Trim();
            p_objVO.m_strNQX_VCHR = this.m_cboNCG_NQX.Text.Trim();
            p_objVO.m_strNCGQT_VCHR = this.m_cboNCG_QT.Text.Trim();

            p_objVO.m_strXQGBZAM_VCHR = this.m_cboGGN_XQGBZAM.Text.Trim();
            p_objVO.m_strXQGCZAM_VCHR = this.m_cboGGN_XQGCZAM.Text.Trim();
            p_objVO.m_strBDB_VCHR = this.m_cboGGN_BDB.Text.Trim();
            p_objVO.m_strZDHS_VCHR = this.m_cboGGN_ZDHS.Text.Trim();
            p_objVO.m_strJHDHS_VCHR = this.m_cboGGN_JHDHS.Text.Trim();

            // The kidney-function and vaginal-secretion combos are also stored as plain trimmed
            // text, without any numeric check.
            p_objVO.m_strSQJG_VCHR = this.m_cboSGN_XQJG.Text.Trim();
            p_objVO.m_strXNSD_VCHR = this.m_cboSGN_XNSD.Text.Trim();
            p_objVO.m_strXJND_VCHR = this.m_cboSGN_XJND.Text.Trim();
            p_objVO.m_strXNND_VCHR = this.m_cboSGN_XNND.Text.Trim();
            p_objVO.m_strYDFMWQT_VCHR = this.m_cboYDFMW_QT.Text.Trim();
            // Urine HCG is stored as "1" to "3" and blood type as "1" to "4", A, B, AB or O in
            // that order. If no button is checked, the field is left unset.
            if (this.m_rdbNHCG_Negative.Checked)

                p_objVO.m_strURINEHCG_CHR = "1";

            else if (this.m_rdbNHCG_Positive.Checked)

                p_objVO.m_strURINEHCG_CHR = "2";

            else if (this.m_rdbNHCG_WZ.Checked)

                p_objVO.m_strURINEHCG_CHR = "3";


            if (this.m_rdbXX_A.Checked)

                p_objVO.m_strBLOODTYPE_CHR = "1";

            else if (this.m_rdbXX_B.Checked)

                p_objVO.m_strBLOODTYPE_CHR = "2";

            else if (this.m_rdbXX_AB.Checked)

                p_objVO.m_strBLOODTYPE_CHR = "3";

            else if (this.m_rdbXX_O.Checked)

                p_objVO.m_strBLOODTYPE_CHR = "4";

            if (this.m_rdbHBsAg_1.Checked)
                p_objVO.m_strHBSAG_CHR = "1";
            else if (this.m_rdbHBsAg_2.Checked)
                p_objVO.m_strHBSAG_CHR = "2";
            else if (this.m_rdbHBsAg_3.Checked)
                p_objVO.m_strHBSAG_CHR = "3";

            // These two tests are stored as integers from 1 to 3, with an explicit 0 when no
            // button is checked. The string-coded groups above have no such 0.
            if (this.m_rdbMDXQXSY_1.Checked)
                p_objVO.m_intMDXQXSY_INT = 1;
            else if (this.m_rdbMDXQXSY_2.Checked)
                p_objVO.m_intMDXQXSY_INT = 2;
            else if (this.m_rdbMDXQXSY_3.Checked)
                p_objVO.m_intMDXQXSY_INT = 3;
            else
                p_objVO.m_intMDXQXSY_INT = 0;

            if (this.m_rdbHIV_1.Checked)
                p_objVO.m_intHIVKTJC_INT = 1;
            else if (this.m_rdbHIV_2.Checked)
                p_objVO.m_intHIVKTJC_INT = 2;
            else if (this.m_rdbHIV_3.Checked)
                p_objVO.m_intHIVKTJC_INT = 3;
            else
                p_objVO.m_intHIVKTJC_INT = 0;


            // The high-risk level is stored as "1" to "3". The risk-factor text is saved in every
            // case, whichever level is chosen.
            if (this.m_rdbJCGW_W.Checked)
                p_objVO.m_strHIGHRISK_CHR = "1";

            else if (this.m_rdbJCGW_YB.Checked)
                p_objVO.m_strHIGHRISK_CHR = "2";

            else if (this.m_rdbJCGW_YZ.Checked)
                p_objVO.m_strHIGHRISK_CHR = "3";

            p_objVO.m_strHIGHRISKFACTOR_VCHR = this.m_cboGWYS.Text.Trim();
            if (this.m_rdbZTPG_WJYC.Checked)
                p_objVO.m_intZTPG_INT = 1;
            else if (this.m_rdbZTPG_YC.Checked)
            {
                p_objVO.m_intZTPG_INT = 2;
                p_objVO.m_strZTPGYC_VCHR = this.m_cboZTPGYC.Text.Trim();
            }
            else
            {
                p_objVO.m_intZTPG_INT = 0;
            }

            //转诊信息
            if (this.m_rdbZZ_W.Checked)
                p_objVO.m_intZZ_INT = 1;
            else if (this.m_rdbZZ_Y.Checked)
            {
                p_objVO.m_intZZ_INT = 2;
                p_objVO.m_strZZYY_VCHR = this.m_cboZZYY.Text.Trim();
                p_objVO.m_strZZJG_VCHR = this.m_cboZZJGJKS.Text.Trim();

            }
            else
            {
                p_objVO.m_intZZ_INT = 0;
            }

            if (!string.IsNullOrEmpty(this.m_cboZJYZ.Text.Trim()))
            {
                // The early-check week must be a whole number. Text containing "." is rejected
                // even when m_blnIsNUmber accepts it, so "12" is stored as 12 and "12.5" returns a
                // null VO.
                if (!this.m_blnIsNUmber(this.m_cboZJYZ.Text.Trim()) || this.m_cboZJYZ.Text.Trim().Contains("."))
                {
                    MessageBox.Show("请输入有效的数字！", "早检孕周", MessageBoxButtons.OK);
                    p_objVO = null;
                    this.m_cboZJYZ.Focus();
                    return;
                }
                p_objVO.m_intZJYZ_INT = Convert.ToInt32(this.m_cboZJYZ.Text.Trim());
            }
            // The check week is copied as text despite the _INT suffix, so it is not validated
            // here.
            p_objVO.m_strJCYZ_INT = this.m_cboJCYZ.Text.Trim();
            p_objVO.m_strFOLLOWUPPEOPLE_VCHR = this.m_lsvSFDXQM.Text.Trim();
            // These two dates come from the controls' text. The validator rejects the empty mask
            // for both the follow-up date and the form date.
            p_objVO.m_dtmXCSFRQ_DAT = Convert.ToDateTime(this.m_dtpXCSFRQ.Text);
            // The follow-up doctor's ID comes from the control's Value and the name from its Text,
            // so the two must be filled as a pair.
            p_objVO.m_strINTERVIEWDOCTORID_CHR = this.m_lsvSFYS.Value;
            p_objVO.m_strINTERVIEWDOCTORNAME_VCHR = this.m_lsvSFYS.Text;
            p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(this.m_dtpTBRQ.Text);
            // The creator and the last modifier are both set to the logged-in employee, whether
            // the VO carries a new or an existing sequence id.
            p_objVO.m_strCREATEDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strLASTMODIFYDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

        
        }

    }
}

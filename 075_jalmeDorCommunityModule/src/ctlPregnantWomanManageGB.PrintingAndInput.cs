/*
 * Handles input behaviour, printing and small drawing tasks for the maternal-management control.
 * Radio and check handlers enable a detail combo when the abnormal or "other" option is chosen,
 * and clear and disable it when the paired option is chosen. The blood-pressure and temperature
 * boxes re-validate on every text change and turn red outside fixed ranges. Printing picks a print
 * tool by the selected tab and a system setting and fills it from the record held in a control's
 * Tag; the shared objPrintTool field then serves each printed page. Editable combos load their
 * lists from a domain store, and save new entries to it, keyed by this control's Name and the
 * combo's Name.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystem;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 孕产妇管理的摘要说明。
    /// </summary>
    public partial class ctlPregnantWomanManageGB : jalmeDor.CommunitySystem.ctlCSBaseControl,jalmeDor.CommunitySystem.IWorkItem
    {

        //复选框选中事件
        private void m_rdbCHFS_SKYC_CheckedChanged(object sender, EventArgs e)
        {
            // When the abnormal option is checked, the detail combo becomes editable and takes
            // focus so the finding can be typed straight away.
            if (m_rdbCHFS_SKYC.Checked)
            {
                m_cboCHFS_SKYC.Enabled = true;
                m_cboCHFS_SKYC.Focus();
            }
            else if (m_rdbCHFS_SKZC.Checked)
            {
                // The detail is wiped and locked only when the paired normal radio is the one now
                // checked; if neither radio is checked, the combo keeps its current state.
                // Clearing before disabling means switching back to normal leaves no abnormal text
                // in the combo.
                m_cboCHFS_SKYC.Text = string.Empty;
                m_cboCHFS_SKYC.Enabled = false;
            }
        }

        /// <summary>
        /// Same enable-on-abnormal, clear-on-normal pattern as the handler above, for the FLYC/FLZC
        /// pair and m_cboCHFS_FLYC.
        /// </summary>
        private void m_rdbCHFS_FLYC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCHFS_FLYC.Checked)
            {
                m_cboCHFS_FLYC.Enabled = true;
                m_cboCHFS_FLYC.Focus();
            }
            else if (m_rdbCHFS_FLZC.Checked)
            {
                m_cboCHFS_FLYC.Text = string.Empty;
                m_cboCHFS_FLYC.Enabled = false;
            }
        }
        /// <summary>
        /// A check box has no partner option, so a plain else is used: every uncheck clears and
        /// disables the other-detail combo.
        /// </summary>
        private void m_chkCHFS_ZDQT_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkCHFS_ZDQT.Checked)
            {
                this.m_cboCHFS_ZDQT.Enabled = true;
                m_cboCHFS_ZDQT.Focus();
            }
            else 
            {
                m_cboCHFS_ZDQT.Text = string.Empty;
                this.m_cboCHFS_ZDQT.Enabled = false;
            }

        }
        /// <summary>
        /// Checking ZZY enables both the ZZYY and ZZJG combos and focuses ZZYY. Checking ZZW clears
        /// both and disables them, so the two values are always dropped together.
        /// </summary>
        private void m_rdbCHFS_ZZY_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCHFS_ZZY.Checked)
            {
                this.m_cboCHFS_ZZYY.Enabled = true;
                this.m_cboCHFS_ZZJG.Enabled = true;
                m_cboCHFS_ZZYY.Focus();
            }
            else if (m_rdbCHFS_ZZW.Checked)
            {
                this.m_cboCHFS_ZZYY.Text = string.Empty;
                this.m_cboCHFS_ZZJG.Text = string.Empty;
                this.m_cboCHFS_ZZJG.Enabled = false;
                this.m_cboCHFS_ZZYY.Enabled = false;
            }
        }
        /// <summary>
        /// Loads the record at the same position as the selected combo item, so the combo's items
        /// must stay in the same order as m_lstPostpartumInterviewRecord. An index of -1 (no
        /// selection) is ignored, which avoids an out-of-range access into the list.
        /// </summary>
        private void m_cboCHFS_LCFZJL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cboCHFS_LCFZJL.SelectedIndex < 0) return;
            m_mthSetPostPartumInterviewRecord(m_lstPostpartumInterviewRecord[m_cboCHFS_LCFZJL.SelectedIndex]);
        }

        //通过访视医生列表设置数据源
        private DataTable m_lsvCHFS_SFYS_GetListDataSource()
        {
            // Supplies the controller's employee table as the source for the visit-doctor list,
            // and returns null while the controller has no table loaded.
            if (m_objController.m_dtbEmployee == null) return null;
            return m_objController.m_dtbEmployee;
        }

        //产后42天复查事件
        private DataTable m_lsvCH42_SFYS_GetListDataSource()
        {
            // The 42-day visit-doctor list is fed from the same controller employee table, so both
            // lists offer the same staff.
            if (m_objController.m_dtbEmployee == null) return null;
            return m_objController.m_dtbEmployee;
        }

        /// <summary>
        /// The 42-day page repeats the enable-on-abnormal, clear-on-normal pattern for each paired
        /// option below. Each else-if names the partner radio, so a combo is cleared only when that
        /// partner is checked.
        /// </summary>
        private void m_rdbCH42_RFYC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCH42_RFYC.Checked)
            {
                this.m_cboCH42_RFYC.Enabled = true;
                m_cboCH42_RFYC.Focus();
            }
            else if(m_rdbCH42_RFZC.Checked)
            {
                this.m_cboCH42_RFYC.Text = string.Empty;
                this.m_cboCH42_RFYC.Enabled = false;
            }
        }

        private void m_rdbCH42_ELYC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCH42_ELYC.Checked)
            {
                this.m_cboCH42_ELYC.Enabled = true;
                m_cboCH42_ELYC.Focus();
            }
            else if (m_rdbCH42_ELZC.Checked)
            {
                this.m_cboCH42_ELYC.Text = string.Empty;
                this.m_cboCH42_ELYC.Enabled = false;
            }
        }

        private void m_rdbCH42_ZGYC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCH42_ZGYC.Checked)
            {
                this.m_cboCH42_ZGYC.Enabled = true;
                m_cboCH42_ZGYC.Focus();
            }
            else if (m_rdbCH42_ZGZC.Checked)
            {
                this.m_cboCH42_ZGYC.Text = string.Empty;
                this.m_cboCH42_ZGYC.Enabled = false;
            }
        }

        private void m_rdbCH42_SKYC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCH42_SKYC.Checked)
            {
                this.m_cboCH42_SKYC.Enabled = true;
                m_cboCH42_SKYC.Focus();
            }
            else if (m_rdbCH42_SKZC.Checked)
            {
                this.m_cboCH42_SKYC.Text = string.Empty;
                this.m_cboCH42_SKYC.Enabled = false;
            }
        }

        private void m_rdbCH42_FLWHF_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCH42_FLWHF.Checked)
            {
                this.m_cboCH42_FLWHF.Enabled = true;
                m_cboCH42_FLWHF.Focus();
            }
            else if (m_rdbCH42_FLYHF.Checked)
            {
                this.m_cboCH42_FLWHF.Text = string.Empty;
                this.m_cboCH42_FLWHF.Enabled = false;
            }
        }

        /// <summary>
        /// Disables before clearing, the reverse of the postpartum version; both leave the combo
        /// empty and locked once the box is unchecked.
        /// </summary>
        private void m_chkCH42_ZDQT_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkCH42_ZDQT.Checked)
            {
                this.m_cboCH42_ZDQT.Enabled = true;
                m_cboCH42_ZDQT.Focus();
            }
            else 
            {
                this.m_cboCH42_ZDQT.Enabled = false;
                m_cboCH42_ZDQT.Text = string.Empty;
            }
        }

        /// <summary>
        /// CLZZ enables both the ZZYY and ZZJG combos. CLJA clears and disables them together,
        /// matching the postpartum ZZY/ZZW handler.
        /// </summary>
        private void m_rdbCH42_CLZZ_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbCH42_CLZZ.Checked)
            {
                this.m_cboCH42_ZZYY.Enabled = true;
                this.m_cboCH42_ZZJG.Enabled = true;
                m_cboCH42_ZZYY.Focus();
            }
            else if (m_rdbCH42_CLJA.Checked)
            {
                this.m_cboCH42_ZZYY.Text = string.Empty;
                this.m_cboCH42_ZZJG.Text = string.Empty;
                this.m_cboCH42_ZZJG.Enabled = false;
                this.m_cboCH42_ZZYY.Enabled = false;
            }
        }





        //工具栏查询事件
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            // Only forwards the toolbar click; the query itself runs in the controller.
            m_objController.m_mthQuery();
        }

        //工具栏新增居民事件
        private void m_cmdAddMember_Click(object sender, EventArgs e)
        {
        }

        private void m_cmdModify_Click(object sender, EventArgs e)
        {
        }

        //打印事件
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            // Every print path reads m_objCurrentInhabitant, so printing stops here until a
            // resident is selected.
            if (m_objCurrentInhabitant == null)
            {
				MessageBox.Show("请先选择居民！","孕产妇管理",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }
            long _lngPrintAdd = 0;
            // A system function setting read through the controller chooses the print layout. A
            // result of 0 selects the first family of print tools, and any other value selects the
            // _GB variants in the else branch.
            m_objController.m_lngGetSystemFunctionSettingOutStatus("1703", "0017", out _lngPrintAdd);
            if (_lngPrintAdd == 0)
            {
                bool blnExit = false;
                // Each tab of tabControl1 maps to one record type. The record on show is held in a
                // control's Tag, and a null Tag means nothing has been loaded for that tab, so the
                // user is told and nothing is printed.
                switch (tabControl1.SelectedIndex)
                {
                    case 0:
                        {
                            if (tabControl2.Tag==null)
                            {
                                MessageBox.Show("当前居民无产前初诊记录！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                blnExit = true;
                            }
                            else
                            {
                                // objPrintTool is a shared field: the instance created here is the
                                // one m_pdtPintDocument_PrintPage draws from for every page.
                                objPrintTool = new clsFirstInterviewRecordPrintTool();
                                ((clsFirstInterviewRecordPrintTool)objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, (clsFirstInterviewRecord_VO)tabControl2.Tag);
                            }
                        } break;
                    case 1:
                        {
                            if (m_dtpCQFZ_SFRQ.Tag == null)
                            {
                                MessageBox.Show("当前居民无产前复诊记录！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                blnExit = true;
                            }
                            else
                            {
                                objPrintTool = new clsAgainInterviewRecordPrintTool();
                                ((clsAgainInterviewRecordPrintTool)objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, (clsAgainInterviewRecord_VO)m_dtpCQFZ_SFRQ.Tag);
                            }
                        }
                        break;
                    // The postpartum visit record is taken from m_dtpCHFS_SFRQ.Tag and cast to
                    // clsPostpartuminterviewGB_VO; a Tag of any other type would fail the cast.
                    case 2:
                        {
                            if (m_dtpCHFS_SFRQ.Tag == null)
                            {
                                MessageBox.Show("当前居民无产后访视记录！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                blnExit = true;
                            }
                            else
                            {
                                objPrintTool = new clsPostpartumInterviewRecordPrintTool();
                                ((clsPostpartumInterviewRecordPrintTool)objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, (clsPostpartuminterviewGB_VO)m_dtpCHFS_SFRQ.Tag);
                            }
                        } break;
                    case 3:
                        {
                            if (m_dtpCH42_SFRQ.Tag == null)
                            {
                                MessageBox.Show("当前居民无产后42天访视记录！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                blnExit = true;
                            }
                            else
                            {
                                objPrintTool = new clsPostpartum42InterviewRecordPrintTool();
                                ((clsPostpartum42InterviewRecordPrintTool)objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, (clsPostpartuminterview42GB_VO)m_dtpCH42_SFRQ.Tag);
                            }
                        } break;

                    // A tab index outside 0 to 3 has no print tool, so the method exits without
                    // printing.
                    default: blnExit = true;
                        break;
                }

                if (blnExit) return;

                // The tool has to be initialised and its content built before printing starts,
                // because each page event calls straight into objPrintTool.
                objPrintTool.m_mthInitPrintTool(null);
                objPrintTool.m_mthInitPrintContent();
                m_mthStartPrint();
            }
            else
            {
                // Same tab-to-record mapping as above, but using the _GB print tools; only the tab
                // 1 case differs in what it passes.
                bool blnExit = false;
                switch (tabControl1.SelectedIndex)
                {
                    case 0:
                        {
                            if (tabControl2.Tag == null)
                            {
                                MessageBox.Show("当前居民无产前初诊记录！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                blnExit = true;
                            }
                            else
                            {
                                objPrintTool = new clsFirstInterviewRecordPrintTool_GB();
                                ((clsFirstInterviewRecordPrintTool_GB)objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, (clsFirstInterviewRecord_VO)tabControl2.Tag);
                            }
                        } break;
                    case 1:
                        {
                            if (m_dtpCQFZ_SFRQ.Tag == null)
                            {
                                MessageBox.Show("当前居民无产前复诊记录！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                blnExit = true;
                            }
                            else
                            {
                                // Here the Tag is only checked for null; the tool receives the
                                // whole m_lstAgainInterviewRecord list rather than the single
                                // record in the Tag.
                                objPrintTool = new clsAgainInterviewRecordPrintTool_GB();
                                ((clsAgainInterviewRecordPrintTool_GB)objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, m_lstAgainInterviewRecord);
                            }
                        }
                        break;

                    case 2:
                        {
                            if (m_dtpCHFS_SFRQ.Tag == null)
                            {
                                MessageBox.Show("当前居民无产后访视记录！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                blnExit = true;
                            }
                            else
                            {
                                objPrintTool = new clsPostpartumInterviewRecordPrintTool_GB();
                                ((clsPostpartumInterviewRecordPrintTool_GB)objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, (clsPostpartuminterviewGB_VO)m_dtpCHFS_SFRQ.Tag);
                            }
                        } break;
                    case 3:
                        {
                            if (m_dtpCH42_SFRQ.Tag == null)
                            {
                                MessageBox.Show("当前居民无产后42天访视记录！", "孕产妇管理", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                blnExit = true;
                            }
                            else
                            {
                                objPrintTool = new clsPostpartum42InterviewRecordPrintTool_GB();
                                ((clsPostpartum42InterviewRecordPrintTool_GB)objPrintTool).m_mthSetPrintInfo(this.m_objCurrentInhabitant, (clsPostpartuminterview42GB_VO)m_dtpCH42_SFRQ.Tag);
                            }
                        } break;

                    default: blnExit = true;
                        break;
                }

                if (blnExit) return;

                objPrintTool.m_mthInitPrintTool(null);
                objPrintTool.m_mthInitPrintContent();
                m_mthStartPrint();
            }
        }

        /// <summary>
        /// Runs for each page while printing and relies on m_cmdPrint_Click having already set and
        /// initialised objPrintTool.
        /// </summary>
        protected override void m_pdtPintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            objPrintTool.m_mthPrintPage(e);
        }

        /// <summary>
        /// 功能快捷键
        /// </summary>
        /// <param name="e"></param>
        public void onKeyDown(KeyEventArgs e)
        {
            // Each target handler is called with a null sender and null event arguments, so none
            // of them may read either parameter.
            if (e.KeyCode == System.Windows.Forms.Keys.F2)
                this.m_cmdAdd_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F3)
                this.m_cmdSave_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F4)
                this.m_cmdDel_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F5)
                this.m_cmdQuery_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F12)
                this.m_cmdPrint_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.m_cmdExit_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F1)
                this.m_lblInhabitantCode_LinkClicked(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.F6)
                this.m_QueryMaternal_Click(null, null);
        }
        /// <summary>
        /// 跳转控制
        /// </summary>
        private void ctlPregnantWomanManageGB_Load(object sender, EventArgs e)
        {
            this.toolStrip1.BackColor = Color.White;
            // Fields of the postpartum visit page in the order they are handed to the Enter-key
            // jump setup; inserting or reordering an entry here changes that sequence.
            Control[] _arrControl ={ m_dtpCHFS_SFRQ,m_dtpCHFS_XCSFRQ,m_txtCHFS_TW,
										m_txtCHFS_XY,m_txtCHFS_YBJKZK,m_txtCHFS_YBXLZK,
									    m_rdbCHFS_RFZC,m_rdbCHFS_RFYC,m_cboCHFS_RFYC,
										m_rdbCHFS_ELZC,m_rdbCHFS_ELYC,m_cboCHFS_ELYC,
										m_rdbCHFS_ZGZC,m_rdbCHFS_ZGYC,m_cboCHFS_ZGYC,
										m_rdbCHFS_SKZC,m_rdbCHFS_SKYC,m_cboCHFS_SKYC,
										m_txtCHFS_QT,m_rdbCHFS_FLZC,m_rdbCHFS_FLYC,
										m_cboCHFS_FLYC,
                                        m_chkCHFS_ZDGRWS,m_chkCHFS_ZDXL,
                                        m_chkCHFS_ZDYY,m_chkCHFS_ZGMRWY,m_chkCHFS_XSEHLJWY,
                                        m_chkCHFS_ZDQT,m_cboCHFS_ZDQT,m_rdbCHFS_ZZW,
                                        m_rdbCHFS_ZZY,m_cboCHFS_ZZYY,m_cboCHFS_ZZJG,m_lsvCHFS_SFYS};

            clsCtl_Public _objCtl_Public = new clsCtl_Public();
            // FindForm supplies the form that contains this control, which is passed together with
            // the array and Keys.Enter.
            _objCtl_Public.m_mthJumpControl(this.FindForm(), _arrControl, Keys.Enter, true);

            //设置产妇查询工具显示
            long _lngReturnValue = 0;
            // The quick maternal query button and its separator stay visible only when this
            // setting returns exactly 3; any other value hides both.
            m_objController.m_lngGetSystemFunctionSettingOutStatus("1711", "0017", out _lngReturnValue);
            if (_lngReturnValue != 3L)
            {
                this.m_QueryMaternal.Visible = false;
                this.toolStripSeparator5.Visible = false;
            }
        }

        /// <summary>
        /// 快速查找产妇
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_QueryMaternal_Click(object sender, System.EventArgs e)
        {

            // The dialog is shown modally, and the page reloads only after an OK result that
            // carries a non-empty resident name.
            frmQuickQuery _frmQuickQuery = new frmQuickQuery(2);

            if (_frmQuickQuery.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(_frmQuickQuery.m_strInhabitantname_vchr))
                {
                    this.m_objController.m_mthGetInhabitantInfo(_frmQuickQuery.m_strInhabitantname_vchr);
                    // M_objCurrentInhabitant is checked after the controller call; if it is null,
                    // the page is left as it was.
                    if (this.M_objCurrentInhabitant != null)
                    {
                        this.m_mthClearAll(tabControl2);
                        // Resetting tabControl2.Tag drops the previous first-visit record, so
                        // printing tab 0 reports no record until new data is stored there.
                        this.tabControl2.Tag = null;
                        this.m_mthSetInhabitantInfo();
                        this.GetPrengnancyno();
                    }
                }
            }
            // The dialog is disposed whether or not the user confirmed.
            _frmQuickQuery.Dispose();
            _frmQuickQuery = null;
        }
        /// <summary>
        /// Validates a blood-pressure entry written as two integers separated by one slash,
        /// re-checking on every text change. Example: "150/80" gives x=150, which is above 139, so
        /// the text turns red; "120/80" stays black.
        /// </summary>
        private void m_txtXY_TextChanged(object sender, EventArgs e)
        {
            // The colour is reset first, so a value brought back into range loses its red warning.
            this.m_txtXY.ForeColor = Color.Black;
            string _strInput = this.m_txtXY.Text.ToString().Trim();
            if (_strInput.Length < 1) return;
            // An index of -1 means only a single number has been typed so far, and it only has to
            // parse as an integer.
            int _length = _strInput.IndexOf("/");
            if (_length == -1)
            {
                try
                {
                    int x = _strInput == "" ? 0 : Convert.ToInt32(_strInput);
                }
                catch (Exception)
                {
                    if (_strInput.Length > 1)
                    {
                        // Removing the last character undoes the keystroke that broke parsing.
                        // Setting Text raises TextChanged again, so the shortened text is
                        // validated again.
                        this.m_txtXY.Text = _strInput.Substring(0, _strInput.Length - 1);
                    }
                    else
                    {
                        this.m_txtXY.Text = "";
                    }
                    MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");

                }
            }
            else if (_length > 0 && _length < _strInput.Length - 1)
            {
                // Both halves are range-checked only when the slash is neither the first nor the
                // last character, so partial input such as "120/" or "/80" passes with no check
                // and no colour change.
                string _strFirstInput = _strInput.Substring(0, _length);
                string _strSecondInput = _strInput.Substring(_length + 1) == null ? "" : _strInput.Substring(_length + 1);
                try
                {
                    int x = _strFirstInput == "" ? 0 : Convert.ToInt32(_strFirstInput);
                    int y = _strSecondInput == "" ? 0 : Convert.ToInt32(_strSecondInput.ToString());
                    // The accepted range is 90 to 139 for the first value and 60 to 89 for the
                    // second; either value outside its range turns the whole text red.
                    if (x > 139 || x < 90)
                    {
                        this.m_txtXY.ForeColor = Color.Red;
                    }
                    if (y > 89 || y < 60)
                    {
                        this.m_txtXY.ForeColor = Color.Red;
                    }
                }
                catch (Exception)
                {
                    // A non-digit on either side, or a second slash in the right half such as
                    // "120/8/", makes parsing fail, and the last character is removed.
                    if (_strInput.Length > 1)
                    {
                        this.m_txtXY.Text = _strInput.Substring(0, _strInput.Length - 1);
                    }
                    else
                    {
                        this.m_txtXY.Text = "";
                    }
                    MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");
                }
            }
        }
        /// <summary>
        /// Same parsing, trimming and 90–139 / 60–89 limits as m_txtXY_TextChanged, applied to
        /// m_txtCQFZ_XY.
        /// </summary>
        private void m_txtCQFZ_XY_TextChanged(object sender, EventArgs e)
        {
            this.m_txtCQFZ_XY.ForeColor = Color.Black;
            string _strInput = this.m_txtCQFZ_XY.Text.ToString().Trim();
            if (_strInput.Length < 1) return;
            int _length = _strInput.IndexOf("/");
            if (_length == -1)
            {
                try
                {
                    int x = _strInput == "" ? 0 : Convert.ToInt32(_strInput);
                }
                catch (Exception)
                {
                    if (_strInput.Length > 1)
                    {
                        this.m_txtCQFZ_XY.Text = _strInput.Substring(0, _strInput.Length - 1);
                    }
                    else
                    {
                        this.m_txtCQFZ_XY.Text = "";
                    }
                    MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");

                }
            }
            else if (_length > 0 && _length < _strInput.Length - 1)
            {
                string _strFirstInput = _strInput.Substring(0, _length);
                string _strSecondInput = _strInput.Substring(_length + 1) == null ? "" : _strInput.Substring(_length + 1);
                try
                {
                    int x = _strFirstInput == "" ? 0 : Convert.ToInt32(_strFirstInput);
                    int y = _strSecondInput == "" ? 0 : Convert.ToInt32(_strSecondInput.ToString());
                    if (x > 139 || x < 90)
                    {
                        this.m_txtCQFZ_XY.ForeColor = Color.Red;
                    }
                    if (y > 89 || y < 60)
                    {
                        this.m_txtCQFZ_XY.ForeColor = Color.Red;
                    }
                }
                catch (Exception)
                {
                    if (_strInput.Length > 1)
                    {
                        this.m_txtCQFZ_XY.Text = _strInput.Substring(0, _strInput.Length - 1);
                    }
                    else
                    {
                        this.m_txtCQFZ_XY.Text = "";
                    }
                    MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");
                }
            }
        }

        /// <summary>
        /// Accepts a decimal value. Anything from 36.0 to 37.5 inclusive stays black; for example,
        /// 37.8 or 35.9 turns red. There is no early return on empty input: an empty box is read as
        /// 0, which is below 36.0, so it also takes the red colour.
        /// </summary>
        private void m_txtCHFS_TW_TextChanged(object sender, EventArgs e)
        {
            this.m_txtCHFS_TW.ForeColor = Color.Black;
            string _strInput = this.m_txtCHFS_TW.Text.ToString().Trim();
            try
            {
                Double _intInput = _strInput == "" ? 0 : Convert.ToDouble(_strInput);
                if (_intInput > 37.5 || _intInput < 36.0)
                {
                    this.m_txtCHFS_TW.ForeColor = Color.Red;
                }
            }
            catch (Exception)
            {
                // A failed parse removes the last character, and that assignment runs this handler
                // again on the shortened text.
                if (_strInput.Length > 1)
                {
                    this.m_txtCHFS_TW.Text = _strInput.Substring(0, _strInput.Length - 1);
                }
                else
                {
                    this.m_txtCHFS_TW.Text = "";
                }
                MessageBox.Show("该文本框中只能输入数字！");
            }
            
        }

        /// <summary>
        /// Same blood-pressure validation and limits as m_txtXY_TextChanged, applied to
        /// m_txtCHFS_XY on the postpartum visit page.
        /// </summary>
        private void m_txtCHFS_XY_TextChanged(object sender, EventArgs e)
        {
            this.m_txtCHFS_XY.ForeColor = Color.Black;
            string _strInput = this.m_txtCHFS_XY.Text.ToString().Trim();
            if (_strInput.Length < 1) return;
            int _length = _strInput.IndexOf("/");
            if (_length == -1)
            {
                try
                {
                    int x = _strInput == "" ? 0 : Convert.ToInt32(_strInput);
                }
                catch (Exception)
                {
                    if (_strInput.Length > 1)
                    {
                        this.m_txtCHFS_XY.Text = _strInput.Substring(0, _strInput.Length - 1);
                    }
                    else
                    {
                        this.m_txtCHFS_XY.Text = "";
                    }
                    MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");

                }
            }
            else if (_length > 0 && _length < _strInput.Length - 1)
            {
                string _strFirstInput = _strInput.Substring(0, _length);
                string _strSecondInput = _strInput.Substring(_length + 1) == null ? "" : _strInput.Substring(_length + 1);
                try
                {
                    int x = _strFirstInput == "" ? 0 : Convert.ToInt32(_strFirstInput);
                    int y = _strSecondInput == "" ? 0 : Convert.ToInt32(_strSecondInput.ToString());
                    if (x > 139 || x < 90)
                    {
                        this.m_txtCHFS_XY.ForeColor = Color.Red;
                    }
                    if (y > 89 || y < 60)
                    {
                        this.m_txtCHFS_XY.ForeColor = Color.Red;
                    }
                }
                catch (Exception)
                {
                    if (_strInput.Length > 1)
                    {
                        this.m_txtCHFS_XY.Text = _strInput.Substring(0, _strInput.Length - 1);
                    }
                    else
                    {
                        this.m_txtCHFS_XY.Text = "";
                    }
                    MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");
                }
            }
        }

        /// <summary>
        /// Same blood-pressure validation and limits as m_txtXY_TextChanged, applied to
        /// m_txtCH42_XY on the 42-day page.
        /// </summary>
        private void m_txtCH42_XY_TextChanged(object sender, EventArgs e)
        {
            this.m_txtCH42_XY.ForeColor = Color.Black;
            string _strInput = this.m_txtCH42_XY.Text.ToString().Trim();
            if (_strInput.Length < 1) return;
            int _length = _strInput.IndexOf("/");
            if (_length == -1)
            {
                try
                {
                    int x = _strInput == "" ? 0 : Convert.ToInt32(_strInput);
                }
                catch (Exception)
                {
                    if (_strInput.Length > 1)
                    {
                        this.m_txtCH42_XY.Text = _strInput.Substring(0, _strInput.Length - 1);
                    }
                    else
                    {
                         this.m_txtCH42_XY.Text = "";
                    }
                    MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");

                }
            }
            else if (_length > 0 && _length < _strInput.Length - 1)
            {
                string _strFirstInput = _strInput.Substring(0, _length);
                string _strSecondInput = _strInput.Substring(_length + 1) == null ? "" : _strInput.Substring(_length + 1);
                try
                {
                    int x = _strFirstInput == "" ? 0 : Convert.ToInt32(_strFirstInput);
                    int y = _strSecondInput == "" ? 0 : Convert.ToInt32(_strSecondInput.ToString());
                    if (x > 139 || x < 90)
                    {
                        this.m_txtCH42_XY.ForeColor = Color.Red;
                    }
                    if (y > 89 || y < 60)
                    {
                        this.m_txtCH42_XY.ForeColor = Color.Red;
                    }
                }
                catch (Exception)
                {
                    if (_strInput.Length > 1)
                    {
                        this.m_txtCH42_XY.Text = _strInput.Substring(0, _strInput.Length - 1);
                    }
                    else
                    {
                        this.m_txtCH42_XY.Text = "";
                    }
                    MessageBox.Show("该文本框中只能输入数字和“/”,“/”仅在收缩压数值和舒张压数值中间有且仅有一个！");
                }
            }
        }

        /// <summary>
        /// Shared Paint handler that casts its sender to Panel, so it must only be attached to
        /// Panel controls.
        /// </summary>
        public void m_PaintPanel(object sender, PaintEventArgs e)
        {
            Rectangle _rctPanel = ((Panel)sender).ClientRectangle;
            // Width and height are reduced by one because DrawRectangle with a one-pixel pen
            // covers width+1 by height+1 pixels; without this, the right and bottom edges would
            // fall outside the client area.
            Rectangle _rctPanel1 = new Rectangle(_rctPanel.Location, new Size(_rctPanel.Width - 1, _rctPanel.Height - 1));
            e.Graphics.DrawRectangle(Pens.LightGray, _rctPanel1);
        }

        private void m_cboGGN_JHDHS_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Draws a light-grey frame around each RichTextBox on the tab page. Other control types
        /// are skipped.
        /// </summary>
        private void tabPage2_Paint(object sender, PaintEventArgs e)
        {
            // Any exception while painting is discarded, so a failure leaves frames undrawn
            // instead of propagating out of the Paint event.
            try
            {
                foreach (Control ctl in tabPage2.Controls)
                {
                    if (ctl is RichTextBox)
                    {
                        RichTextBox ctlRich = ctl as RichTextBox;
                        Rectangle _rctPanel = ctlRich.ClientRectangle;
                        // Location is in tab-page coordinates, the surface being painted. Starting
                        // one pixel up and left and adding one to the client size puts the line
                        // one pixel outside each edge of the box's client area.
                        Point _pntLU = new Point(ctlRich.Location.X - 1, ctlRich.Location.Y - 1);
                        Rectangle _rctPanel1 = new Rectangle(_pntLU, new Size(_rctPanel.Size.Width + 1, _rctPanel.Size.Height + 1));
                        e.Graphics.DrawRectangle(Pens.LightGray, _rctPanel1);
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Same RichTextBox framing as tabPage2_Paint, applied to the controls on tabPage5.
        /// </summary>
        private void tabPage5_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                foreach (Control ctl in tabPage5.Controls)
                {
                    if (ctl is RichTextBox)
                    {
                        RichTextBox ctlRich = ctl as RichTextBox;
                        Rectangle _rctPanel = ctlRich.ClientRectangle;
                        Point _pntLU = new Point(ctlRich.Location.X - 1, ctlRich.Location.Y - 1);
                        Rectangle _rctPanel1 = new Rectangle(_pntLU, new Size(_rctPanel.Size.Width + 1, _rctPanel.Size.Height + 1));
                        e.Graphics.DrawRectangle(Pens.LightGray, _rctPanel1);
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Same RichTextBox framing as tabPage2_Paint, applied to the controls on tabPage6.
        /// </summary>
        private void tabPage6_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                foreach (Control ctl in tabPage6.Controls)
                {
                    if (ctl is RichTextBox)
                    {
                        RichTextBox ctlRich = ctl as RichTextBox;
                        Rectangle _rctPanel = ctlRich.ClientRectangle;
                        Point _pntLU = new Point(ctlRich.Location.X - 1, ctlRich.Location.Y - 1);
                        Rectangle _rctPanel1 = new Rectangle(_pntLU, new Size(_rctPanel.Size.Width + 1, _rctPanel.Size.Height + 1));
                        e.Graphics.DrawRectangle(Pens.LightGray, _rctPanel1);
                    }
                }

            }
            catch { }
        }

       
        #region 添加ComboBox的自定义功能

        /// <summary>
        /// ComboBox在DropDown之前根据数据域取出为该控件维护的所有列表项,
        /// 并将列表项加入控件的列表中.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            // The cast means this handler may only be attached to ctlComboBox controls. The list
            // is re-read from the store on every drop-down, so items saved since the last opening
            // appear.
            this.m_mthSetComboBoxListItem((jalmeDor.Base.Control.ctlComboBox)sender);
        }
        /// <summary>
        /// 为控件设置数据列表项
        /// </summary>
        /// <param name="p_cboSender"></param>
        private void m_mthSetComboBoxListItem(jalmeDor.Base.Control.ctlComboBox p_cboSender)
        {
            if (p_cboSender == null) return;
            jalmeDor.Base.ValueObject.clsComboBoxValue[] m_dtbItemValue = null;
            clsDcl_ComboBoxDomain m_objDomain = new clsDcl_ComboBoxDomain();
            // Items are looked up by department "9999", this control's Name and the combo's Name.
            // m_mthComboBox_Additem saves with the same three keys, so renaming either control
            // separates it from its saved items.
            m_objDomain.m_lngGetAllItem("9999", this.Name, p_cboSender.Name, out m_dtbItemValue);
            // A null result keeps the current items. The list is cleared only once a result has
            // arrived, and null or empty entries are skipped.
            if (m_dtbItemValue == null) return;
            p_cboSender.ClearItem();
            for (int i = 0; i < m_dtbItemValue.Length; i++)
            {
                if (m_dtbItemValue[i].m_strItemContent != null && m_dtbItemValue[i].m_strItemContent != string.Empty)
                    p_cboSender.AddItem(m_dtbItemValue[i].m_strItemContent);
            }
        }
        /// <summary>
        /// 使用鼠标右键菜单为控件向列表中增加数据项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // The combo is found through the context menu's SourceControl, so one handler serves
            // whichever combo the menu was opened on; a source that is not a ctlComboBox ends the
            // method.
            jalmeDor.Base.Control.ctlComboBox senderCombo = (((MenuItem)sender).GetContextMenu().SourceControl) as jalmeDor.Base.Control.ctlComboBox;
            if (senderCombo == null) return;
            // Empty text is never stored.
            if (senderCombo.Text == "") return;
            jalmeDor.Base.ValueObject.clsComboBoxValue comboValue = new jalmeDor.Base.ValueObject.clsComboBoxValue();
            comboValue.m_strDeptID = "9999";
            comboValue.m_strTypeID = this.Name;
            comboValue.m_strItemID = senderCombo.Name;
            comboValue.m_strItemContent = senderCombo.Text;
            clsDcl_ComboBoxDomain m_objDomain = new clsDcl_ComboBoxDomain();
            // The entry is keyed exactly as m_mthSetComboBoxListItem reads it, so it returns on
            // the next drop-down of the same combo.
            long m_lngResult = m_objDomain.m_lngAddItemToDB(comboValue);
            // A result below 1 is treated as a failed save and leaves the list unchanged.
            if (m_lngResult < 1) return;
            // On success, the new text is inserted at the top and selected directly, without
            // re-reading the store.
            senderCombo.InsertItem(0, comboValue.m_strItemContent);
            senderCombo.SelectedIndex = 0;
            return;
        }

        #endregion
    }
}

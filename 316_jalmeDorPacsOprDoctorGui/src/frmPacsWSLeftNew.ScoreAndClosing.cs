/*
 * Handles the late-registration flow, form closing, score totals and several small UI toggles for
 * the report workstation form. Late registration loads the register module assembly at runtime and
 * shows its registration dialog. Afterwards it either re-queries the patient grid, or clears the
 * filters, queries today's records and opens the first row as if it were double-clicked. Closing
 * the form closes the linked report and image windows, offers to save a changed report, sends
 * window-width rows that the view box added or modified to the booking service, and finally closes
 * the view box. Most button handlers delegate to the controller cast to clsCtl_Pacs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;

using System.Reflection;


using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// 登记报告界面
    /// </summary>
    public partial class frmPacsWSLeftNew : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        //补登记
        private void cmdRepairBooking_Click(object sender, System.EventArgs e)
        {
            // The setting lookup uses the global hjalriria code, while the registration form
            // receives the controller's m_strHjalririaID.
            string strHjalririaCode = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;

            // The permission check uses the logged-in employee ID and the "补登记" right name. A user
            // without that right gets a message and nothing else happens.
            jalmeDor.Pacs.Base.Gui.clsPublic publics = new jalmeDor.Pacs.Base.Gui.clsPublic();
            if (!publics.m_blnCheckPermission(LoginInfo.m_strEmpID, "补登记"))
            {
                MessageBox.Show("补登记功能需要有权限的人员才可以使用");
                return;
            }
            //登记模块三个加上了院区编码
            string p_strHjalririaID = ((clsCtl_Pacs)objController).m_strHjalririaID;
            // The register module DLL must sit next to the executable. If it is missing, the
            // method returns silently with no message.
            string objModulePath = Application.StartupPath + "\\Pacs.Opr.Register.Gui.dll";
            if (!System.IO.File.Exists(objModulePath))
            {
                return;
            }

            Assembly m_objTempAssembly = null;
            // The assembly is loaded outside the try block, so a load failure is not logged by the
            // catch below and propagates to the caller.
            m_objTempAssembly = Assembly.LoadFile(objModulePath);
            try
            {
                // The result is dynamic, so the member names set below are bound only at runtime.
                // A wrong name throws at runtime and is logged by the catch. Of the positional
                // constructor arguments, only the hjalriria ID and this form come from here.
                dynamic frm2 = m_objTempAssembly.CreateInstance("jalmeDor.Pacs.Opr.Register.Gui.frmEnregister", true, BindingFlags.CreateInstance,
                   null, new object[] { 0, "", "", p_strHjalririaID, true, this, "" }, null, null);
                frm2.m_blnCanEditPart = true;
                frm2.m_chkIsWorklist.Visible = true;
                frm2.m_chkIsWorklist.Checked = false;
                // Setting "7007" is read for the global hjalriria code. Only the exact value "1"
                // sets m_blnSetSelectWorkList. Any other value, including an empty string, leaves
                // it untouched.
                string strPatientID = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7007", strHjalririaCode);
                if (strPatientID == "1")
                {
                    frm2.m_blnSetSelectWorkList = true;
                }
                // The follow-up runs only when the registration dialog returns OK. Any other
                // result leaves the grid as it is.
                if (frm2.ShowDialog() == DialogResult.OK)
                {
                    if (MessageBox.Show("是否不送片填写报告单", "jalmeDor", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // Every filter is cleared and the date range is fixed to today, so the
                        // query below should list the record just registered.
                        tbtDiagnoseNo.Text = "";
                        tbtName.Text = "";
                        cboSex.Text = "";
                        tbtInHjalririaNo.Text = "";
                        cboReportState.Text = "";
                        m_txtImageNo.Text = "";
                        m_cboCheckPart.Text = "";
                        m_cboCheckPart.Tag = "";
                        cboImageType.Text = "";
                        m_ctlDept.Text = "";
                        tbDiseaseType.Text = "";
                        m_ctlSendDoctor.Text = "";
                        m_ctlReportDoctor.Text = "";
                        chkCheckDate.Checked = true;
                        dtpFrom.Value = DateTime.Now;
                        dtpTo.Value = DateTime.Now;
                        this.m_cmdQuery_Click(null, null);
                        // The first row is selected, then the click and double-click handlers are
                        // invoked directly to open its report. If the query returned no rows, this
                        // indexer throws and the catch logs the exception.
                        dgvPatientInfo.CurrentCell = dgvPatientInfo[1, 0];
                        dgvPatientInfo_CellClick(null, null);
                        dgvPatientInfo_CellDoubleClick(null, null);
                    }
                    else
                    {
                        // If the user declines, the grid is only refreshed with the current
                        // filters.
                        this.m_cmdQuery_Click(null, null);
                    }
                }
            }
            catch (Exception objEx)
            {
                // Any failure in creating or driving the dialog is logged, and no message is shown
                // to the user.
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(objEx, true);

                return;
            }
        }

        private void frmPacsWSLeftNew_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        //修改记录
        private void m_cmdModifyRecord_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Pacs)this.objController).OnUpdateCurrentPatientRecord();
        }

        //获取报告
        private void m_cmdWriteReport_Click(object sender, System.EventArgs e)
        {
            // Nothing happens unless at least one series is selected in m_lsvSerial.
            if (m_lsvSerial.SelectedItems.Count == 0) return;
            if (this.dgvPatientInfo.CurrentCell.RowIndex >= 0)
            {
                ((clsCtl_Pacs)this.objController).m_blnLoadImageButton = false;
                this.dgvPatientInfo_CellDoubleClick(null, null);
            }
        }

        //显示另一幅影像
        private void cboImageType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ((clsCtl_Pacs)this.objController).mthOnImageTypeSelectChange();
        }

        //对比查看图像
        public void m_cmdCompareLook_Click(object sender, System.EventArgs e)
        {
            ((clsCtl_Pacs)this.objController).m_mthCompareLook();
        }

        //全选
        private void lsvSerial_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Only a click on the header of column 0 selects every item. Clicks on other columns
            // do nothing, and clicking again does not deselect.
            if (e.Column == 0)
            {
                for (int i = 0; i < this.m_lsvSerial.Items.Count; i++)
                {
                    this.m_lsvSerial.Items[i].Selected = true;
                }
            }
        }

        //检查日期启用或禁用日期时间
        private void chkCheckDate_CheckedChanged(object sender, System.EventArgs e)
        {
            // The pickers are usable only while the date filter is checked. When unchecked, their
            // calendar background switches to SystemColors.Control so they look inactive.
            if (chkCheckDate.Checked)
            {
                dtpFrom.Enabled = true;
                dtpFrom.CalendarMonthBackground = SystemColors.Window;
                dtpTo.Enabled = true;
                dtpTo.CalendarMonthBackground = SystemColors.Window;
            }
            else
            {
                dtpFrom.Enabled = false;
                dtpFrom.CalendarMonthBackground = SystemColors.Control;
                dtpTo.Enabled = false;
                dtpTo.CalendarMonthBackground = SystemColors.Control;
            }
        }

        //复制
        private void mun_Reference_Click(object sender, System.EventArgs e)
        {
            // Copy runs only when the focused control is a ctlRichTextBox. Otherwise the menu item
            // does nothing.
            if (this.ActiveControl is jalmeDor.Base.Control.ctlRichTextBox)
            {
                ((jalmeDor.Base.Control.ctlRichTextBox)this.ActiveControl).Copy();
            }
        }

        /// <summary>
        /// Builds a patient query that carries only the inpatient number. It stores the calling
        /// control and sets m_flag to 1 before starting the screen setup with "0".
        /// </summary>
        public void m_mthShow(string strInHjalririaNo, System.Windows.Forms.Control objControl)
        {
            m_objControl = objControl;
            clsPatientInfoQuery infoQuery = new clsPatientInfoQuery();
            infoQuery.m_strInHjalririaNo = strInHjalririaNo;
            this.PatientInfoQuery = infoQuery;
            m_flag = 1;
            StratupClassByScreenControl("0");
        }

        /// <summary>
        /// Unchecking and rechecking raises CheckedChanged twice, so the button's handlers run
        /// again even though its state ends unchanged. A button that is not checked is left alone.
        /// </summary>
        private void RadioBoxCheckChange(RadioButton p_rdb)
        {//从调阅打开界面多选框不选中
            if (p_rdb.Checked)
            {
                p_rdb.Checked = false;
                p_rdb.Checked = true;
            }
        }

        /// <summary>
        /// 字节数组转换为图像，文件名不为空时同时保存
        /// </summary>
        /// <param name="p_bytImage"></param>
        /// <param name="p_strFileName"></param>
        /// <param name="p_imgFormat"></param>
        /// <returns></returns>
        public static Image m_mthConvertByte2Image(byte[] p_bytImage, string p_strFileName, ImageFormat p_imgFormat)
        {
            // Null bytes give a null result, and nothing is saved.
            Image objImage = null;
            if (p_bytImage != null)
            {
                // The stream is left open because a Bitmap built from a stream needs that stream
                // for the whole lifetime of the image.
                MemoryStream ms = new MemoryStream(p_bytImage);
                objImage = new Bitmap(ms);
            }
            // An empty file name skips saving. A null name is not equal to "", so it reaches Save.
            if (p_strFileName != "" && objImage != null) objImage.Save(p_strFileName, p_imgFormat);
            return objImage;
        }

        private void m_rdo1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each branch brings one list view and its matching image list to the front and hides
            // the other pair. When m_rdo1 is checked, the black image list is shown; otherwise the
            // colour list is shown.
            if (m_rdo1.Checked)
            {
                this.m_lvwImage1.BringToFront();
                this.m_lvwImage1.Visible = true;
                m_lvwImage2.Visible = false;
                m_ctlBlackImageList.BringToFront();
                m_ctlBlackImageList.Visible = true;
                m_ctlColorImageList.Visible = false;
            }
            else
            {
                this.m_lvwImage2.BringToFront();
                this.m_lvwImage2.Visible = true;
                m_lvwImage1.Visible = false;
                m_ctlColorImageList.BringToFront();
                m_ctlBlackImageList.Visible = false;
                m_ctlColorImageList.Visible = true;
            }
        }

        /// <summary>
        /// Writes the edit or browse state into panel 3 of the first StatusBar found on the MDI
        /// parent. Without an MDI parent it only forces a collection.
        /// </summary>
        public void m_mthShowTipsSingleOrMore(int p_intType)
        {
            StatusBar sb;
            Form form = MdiParent;
            if (form != null)
            {
                foreach (System.Windows.Forms.Control ctl in form.Controls)
                {
                    if (ctl is StatusBar)
                    {
                        sb = (StatusBar)ctl;
                        if (sb != null)
                        {
                            // The Panels indexer throws rather than returning null when the bar
                            // has fewer than five panels, so these null checks pass whenever the
                            // indexes exist.
                            if ((sb.Panels[3] != null) && (sb.Panels[4] != null))
                            {
                                // The int is widened to long with its sign extended, so bit 31 is
                                // set exactly when p_intType is negative. For example, -5 shows
                                // the edit text, while 0 or 7 shows the browse text.
                                if ((p_intType & 2147483648L) != 0)
                                {
                                    sb.Panels[3].Text = "编辑状态";
                                }
                                else
                                {
                                    sb.Panels[3].Text = "浏览状态(双击进入编辑状态)";
                                }
                                // -1 also passes the sign test above, but its text is overwritten
                                // here with an empty string. This is how closing clears the panel.
                                if (p_intType == -1)
                                { sb.Panels[3].Text = ""; }
                            }
                        }
                        // Only the first StatusBar is updated.
                        break;
                    }
                }
                sb = null;
                form = null;
            }
            // A full garbage collection is forced on every call.
            GC.Collect();
        }

        private void m_cmdCalc_Click(object sender, System.EventArgs e)
        {
            m_mthShowCalc();
        }

        public void m_mthShowCalc()
        {
            try
            {
                // If any process named "calc" is already running, the method returns without
                // starting or activating another one.
                foreach (System.Diagnostics.Process pro in System.Diagnostics.Process.GetProcesses())
                {
                    if (pro.ProcessName.Trim() == "calc")
                    {
                        return;
                    }
                }
                System.Diagnostics.Process.Start("calc.exe");
            }
            catch
            {
                // Any exception, whether from listing processes or from starting calc.exe, shows
                // the same "no calculator" message.
                MessageBox.Show("无可用计算器!", "JalmeDor");
            }
        }

        private void m_btCalc_Click(object sender, System.EventArgs e)
        {
            // This button and m_cmdCalc share the same behaviour.
            m_mthShowCalc();
        }

        private void m_mthTextChange(object sender, System.EventArgs e)
        {
            // Shared TextChanged handler. The flag is checked at closing to decide whether to
            // offer a save, and nothing in this file resets it.
            m_blnIsChange = true;
        }

        public void frmPacsclosingRight(object sender, FormClosingEventArgs e)
        {
            // If the controller's viewing count is positive, the count is decremented; only at
            // zero is m_thUpadteIsWritten2 called.
            if (((clsCtl_Pacs)this.objController).m_thGetviewing() > 0)
            {
                ((clsCtl_Pacs)this.objController).m_thSubtractviewing();

            }
            else
            {
                ((clsCtl_Pacs)this.objController).m_thUpadteIsWritten2();
            }
        }

        private void frmPacsWSLeftNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The report window is closed and the controller updated before the save prompt, so
            // both steps happen even if closing is later cancelled.
            if (m_objWSRight != null) ((Form)m_objWSRight).Close();
            ((clsCtl_Pacs)this.objController).m_thUpadteIsWritten2();

            // The prompt appears only when some text changed and saving is currently enabled.
            // Answering No closes the form without saving.
            if (m_blnIsChange && m_cmdSave.Enabled)
            {
                if (MessageBox.Show("当前打开的影像报告内容已经发生更改，是否要保存？", "警告", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // A save result above zero lets the form close. Zero or less cancels the close
                    // and skips all cleanup below, including the view box close.
                    if (m_lngSave() > 0)
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                        return;
                    }

                }
            }
            // -1 clears the status-bar state text.
            m_mthShowTipsSingleOrMore(-1);

            try
            {
                if (this.IsDoubleScreen)
                {
                    // The loop removes nothing itself, so it moves forward only as each Close
                    // shrinks arrFrmPacsReport. Forms are closed from the last one backwards.
                    while (arrFrmPacsReport.Count > 0)
                    {
                        ((frmPacsWSRightNew)(arrFrmPacsReport[arrFrmPacsReport.Count - 1])).Activate();
                        ((frmPacsWSRightNew)(arrFrmPacsReport[arrFrmPacsReport.Count - 1])).Close();
                    }
                    // The image window is closed, and both it and the right-hand form reference
                    // are cleared, so later checks see null.
                    if (m_frmLookImage != null)
                    {
                        m_frmLookImage.Close();
                        m_frmLookImage = null;
                        m_objWSRight = null;
                    }
                }
                // Only unsaved row states matter here. Column 0 is the key and column 1 is the
                // value, both sent with the global hjalriria code. Each call creates a fresh
                // service proxy, and the return values are ignored.
                if (m_ctlViewBox.WinWidthData != null)
                {
                    foreach (DataRow dr in m_ctlViewBox.WinWidthData.Rows)
                    {
                        switch (dr.RowState)
                        {
                            // Rows the view box added are created on the service.
                            case DataRowState.Added:
                                {
                                    Inf_clsPacsBookingSvc objRisPatientRecordAction;
                                    objRisPatientRecordAction = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();
                                    objRisPatientRecordAction.m_lngAddNewWinWidth(dr[0].ToString(), dr[1].ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                    break;
                                }
                            case DataRowState.Modified:
                                // A modified row whose column 1 was cleared to an empty string is
                                // deleted by its key rather than updated. For example, key "A"
                                // with value "" becomes a delete of "A".
                                if (dr[1].ToString() == string.Empty)
                                {
                                    Inf_clsPacsBookingSvc objRisPatientRecordAction;
                                    objRisPatientRecordAction = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();
                                    objRisPatientRecordAction.m_lngDeleteWinWidth(dr[0].ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                }
                                else
                                {
                                    Inf_clsPacsBookingSvc objRisPatientRecordAction;
                                    objRisPatientRecordAction = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();
                                    objRisPatientRecordAction.m_lngModifyWinWidth(dr[0].ToString(), dr[1].ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                }
                                break;
                            // A row in any other state is skipped. The finally
                            // block still closes the view box.
                            default: break;
                        }
                    }
                }
            }
            finally
            {
                // The view box is closed even if a service call above throws. The exception still
                // propagates after this.
                if (m_ctlViewBox != null)
                {
                    m_ctlViewBox.m_mthClose();
                }
            }
        }


        private void tbScore1_TextChanged(object sender, System.EventArgs e)
        {
            // Any change in the first score box recomputes the total.
            m_mthAddScore();
        }

        /// <summary>
        /// Sums the fourteen score boxes into lblScore. Blank or whitespace-only text counts as
        /// zero. Text that int.Parse rejects, including values too large for an int, shows a
        /// warning and clears that box. For example, "3", "", "x" and "4" give a total of 7, and
        /// the "x" box is emptied. Negative numbers are accepted, and the running sum is not
        /// overflow-checked.
        /// </summary>
        public void m_mthAddScore()
        {
            int intScore = 0;
            try
            {
                if (tbScore1.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore1.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing the box raises its TextChanged event. If that box is wired to this
                // recalculation, the sum runs again, nested, before this call continues.
                this.tbScore1.Text = "";
            }
            try
            {
                if (tbScore2.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore2.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore2.Text = "";
            }
            try
            {
                if (tbScore3.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore3.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore3.Text = "";
            }
            try
            {
                if (tbScore4.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore4.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore4.Text = "";
            }
            try
            {
                if (tbScore5.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore5.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore5.Text = "";
            }
            try
            {
                if (tbScore6.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore6.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore6.Text = "";
            }

            try
            {
                if (tbScore7.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore7.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore7.Text = "";
            }
            try
            {
                if (tbScore8.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore8.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore8.Text = "";
            }
            try
            {
                if (tbScore9.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore9.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore9.Text = "";
            }
            try
            {
                if (tbScore10.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore10.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore10.Text = "";
            }
            try
            {
                if (tbScore11.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore11.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore11.Text = "";
            }
            try
            {
                if (tbScore12.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore12.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore12.Text = "";
            }
            try
            {
                if (tbScore13.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore13.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore13.Text = "";
            }
            try
            {
                if (tbScore14.Text.Trim() != "")
                {
                    intScore += int.Parse(this.tbScore14.Text);
                }
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.tbScore14.Text = "";
            }

            try
            {
                // A total of zero shows an empty label. Entries of "2" and "-2" therefore display
                // nothing, just as all-blank boxes do.
                if (intScore != 0)
                    this.lblScore.Text = intScore.ToString();
                else
                    this.lblScore.Text = "";
            }
            catch
            {
                MessageBox.Show("只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.lblScore.Text = "";
            }
        }

        private void tbLevel1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {//修改批量改写全部修改数据时候回车的问题
            // KeyData equals Keys.Return only for a plain Enter with no modifiers. That key is
            // turned into a Tab so focus moves to the next control; all other keys pass through
            // unchanged.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.Send("{TAB}");
            }
        }
    }
}

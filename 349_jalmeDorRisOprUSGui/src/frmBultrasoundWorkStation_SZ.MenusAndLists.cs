/*
 * These handlers belong to the main workstation form. Editing menu commands go to whichever of the
 * two report text boxes has focus. Selecting a row in any of three list views stores it in one
 * shared current item. Printing runs through the controller object, reset before and after each
 * job. Closing the form stops uploading and the capture device in a fixed order, and the foot
 * switch is released last.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.ValueObject;
using System.Data;
using PrintDocument = System.Drawing.Printing.PrintDocument;

namespace jalmeDor.Ris.Opr.US.Gui
{
    /// <summary>
    /// 超声报告工作站
    /// </summary>
    public partial class frmBultrasoundWorkStation_SZ : frmMDI_Child_Base
    {
        #region 方法
        /// <summary>
        /// Loads an assembly by file name from the entry assembly's folder and creates a type by
        /// name. Because the object is dynamic, m_intHeartType and OpenForm are bound only at run
        /// time. A missing file, a null instance or a missing member all end in the catch, where
        /// the error is logged and nothing is shown to the user.
        /// </summary>
        private void m_cmdApplyForm_Click(object sender, EventArgs e)
        {
            // The outer check accepts whitespace-only text, and the trimmed comparison below
            // rejects it, so "   " opens nothing.
            if (!string.IsNullOrEmpty(m_txtApplyID.Text))
            {
                string m_StrClass = m_txtApplyID.Text.Trim();
                if (m_StrClass != "")
                {
                    try
                    {
                        Assembly asm = Assembly.LoadFile(Path.GetDirectoryName(
                                Assembly.GetEntryAssembly().Location)
                        + "\\Mt.Ris.Gui.dll");

                        dynamic objFom = asm.CreateInstance("jalmeDor.Mt.Ris.Gui.clsApplyForm");
                        // This property is set before OpenForm receives the trimmed ID.
                        objFom.m_intHeartType = 1;
                        objFom.OpenForm(m_StrClass);
                    }
                    catch (Exception exc)
                    {
                        clsLogText objLogError = new clsLogText();
                        objLogError.LogDetailError(exc, false);
                    }
                }
            }
        }

        /// <summary>
        /// 超声设置，与基础设置中相关超声设置合并
        /// </summary>
        private void m_cmdSet_Click(object sender, EventArgs e)
        {
            // Modal, so this handler blocks until the settings dialog is closed.
            jalmeDor.Base.Gui.frmReSet fset = new jalmeDor.Base.Gui.frmReSet();
            fset.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Passing true applies double strike-through to the selection and false removes it. Only
        /// one control can hold input focus, so at most one of the two boxes is changed, and none
        /// if focus is elsewhere.
        /// </summary>
        private void menuItemDelete_Click(object sender, EventArgs e)
        {

            if (m_txtPatholoySaw.Focused)
            {
                this.m_txtPatholoySaw.m_mthSelectionDoubleStrikeThough(true);
            }
            if (m_txtPatholoyDiagnoses.Focused)
            {
                this.m_txtPatholoyDiagnoses.m_mthSelectionDoubleStrikeThough(true);
            }
        }

        private void menuItemundodeleete_Click(object sender, EventArgs e)
        {
            if (m_txtPatholoySaw.Focused)
            {
                this.m_txtPatholoySaw.m_mthSelectionDoubleStrikeThough(false);
            }
            if (m_txtPatholoyDiagnoses.Focused)
            {
                this.m_txtPatholoyDiagnoses.m_mthSelectionDoubleStrikeThough(false);
            }
        }

        /// <summary>
        /// The up command passes 0 and the down command passes 1 to m_mthSetSelectionScript; the
        /// normal command below calls m_mthUndoSuperSubScript instead.
        /// </summary>
        private void menuItemup_Click(object sender, EventArgs e)
        {
            if (m_txtPatholoySaw.Focused)
            {
                this.m_txtPatholoySaw.m_mthSetSelectionScript(0);
            }
            if (m_txtPatholoyDiagnoses.Focused)
            {
                this.m_txtPatholoyDiagnoses.m_mthSetSelectionScript(0);
            }
        }
        private void menuItemdown_Click(object sender, EventArgs e)
        {
            if (m_txtPatholoySaw.Focused)
            {
                this.m_txtPatholoySaw.m_mthSetSelectionScript(1);
            }
            if (m_txtPatholoyDiagnoses.Focused)
            {
                this.m_txtPatholoyDiagnoses.m_mthSetSelectionScript(1);
            }
        }

        private void menuItemnormoal_Click(object sender, EventArgs e)
        {
            if (m_txtPatholoySaw.Focused)
            {
                this.m_txtPatholoySaw.m_mthUndoSuperSubScript();
            }
            if (m_txtPatholoyDiagnoses.Focused)
            {
                this.m_txtPatholoyDiagnoses.m_mthUndoSuperSubScript();
            }
        }

        /// <summary>
        /// Cut, copy, paste and undo follow the same rule: the command goes to the focused report
        /// box's own method, and nothing happens when neither box has focus.
        /// </summary>
        private void menu_Cut_Click(object sender, EventArgs e)
        {
            if (m_txtPatholoySaw.Focused)
            {
                m_txtPatholoySaw.Cut();
            }
            if (m_txtPatholoyDiagnoses.Focused)
            {
                m_txtPatholoyDiagnoses.Cut();
            }
        }

        private void menu_Copy_Click(object sender, EventArgs e)
        {
            if (m_txtPatholoySaw.Focused)
            {
                m_txtPatholoySaw.Copy();
            }
            if (m_txtPatholoyDiagnoses.Focused)
            {
                m_txtPatholoyDiagnoses.Copy();
            }
        }

        private void menuI_Paste_Click(object sender, EventArgs e)
        {
            if (m_txtPatholoySaw.Focused)
            {
                m_txtPatholoySaw.Paste();
            }
            if (m_txtPatholoyDiagnoses.Focused)
            {
                m_txtPatholoyDiagnoses.Paste();
            }
        }

        private void menuI_Undo_Click(object sender, EventArgs e)
        {
            if (m_txtPatholoySaw.Focused)
            {
                m_txtPatholoySaw.Undo();
            }
            if (m_txtPatholoyDiagnoses.Focused)
            {
                m_txtPatholoyDiagnoses.Undo();
            }
        }

        /// <summary>
        /// 窗口定位
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            // i1 selects which list is in use. For 0 the ID comes from the selected apply-list
            // row; for 1 and 2 the selection only gates the action and the ID comes from
            // m_txtApplyID. An empty patient ID skips the update.
            string strPatientId = "";

            if (i1 == 0 && lsvApplyList.SelectedItems.Count > 0)
            {
                // Reads the third column (SubItems[2]) of the first selected row, so each row must
                // have at least three subitems.
                strPatientId = (objController as clsCtlBultrasoundWorkStation_SZ).m_strGetPatientIdByApplyID(lsvApplyList.SelectedItems[0].SubItems[2].Text.ToString().Trim());

                if (strPatientId != "")
                {
                    (objController as clsCtlBultrasoundWorkStation_SZ).m_mthUpdateWinInfection(strPatientId, "");
                }
            }
            else if (i1 == 1 && lsvRegisterList.SelectedItems.Count > 0)
            {
                // A blank ID box does nothing even when a row is selected.
                if (m_txtApplyID.Text.Trim() != "")
                {
                    strPatientId = (objController as clsCtlBultrasoundWorkStation_SZ).m_strGetPatientIdByApplyID(m_txtApplyID.Text.Trim());

                    if (strPatientId != "")
                    {
                        (objController as clsCtlBultrasoundWorkStation_SZ).m_mthUpdateWinInfection(strPatientId, "");
                    }
                }
            }
            else if (i1 == 2 && lsvFinishList.SelectedItems.Count > 0)
            {
                if (m_txtApplyID.Text.Trim() != "")
                {
                    strPatientId = (objController as clsCtlBultrasoundWorkStation_SZ).m_strGetPatientIdByApplyID(m_txtApplyID.Text.Trim());

                    if (strPatientId != "")
                    {
                        (objController as clsCtlBultrasoundWorkStation_SZ).m_mthUpdateWinInfection(strPatientId, "");
                    }
                }
            }

        }


        /// <summary>
        /// 防止抓图窗口异常退出，要发送一条“关闭”消息给抓图窗口
        /// </summary>
        private void frmBultrasoundWorkStation_FormClosing(object sender, FormClosingEventArgs e)
        {
            //最大化窗口，防止在流程中出现抓取窗口超出主界面范围时关闭时会先将主界面缩小的问题
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // Order on close: dispose the query and find windows, stop the upload pool, close the
            // active capture device, then pause. Exceptions are logged and closing continues,
            // because e.Cancel is never set. The finally block releases the foot switch even when
            // an earlier step throws.
            try
            {
                if (this.m_objAppliyListQuery != null)
                {
                    this.m_objAppliyListQuery.Dispose();
                }
                if (frmFind != null)
                {
                    frmFind.Dispose();
                }

                clsLogText objLogError = new clsLogText();
                //关闭图像采集器
                if (m_objThreadPool != null)
                {
                    // Clears IsUpload, then polls IsClosed every 100 ms and logs a counter each
                    // pass. The loop stops once i reaches 51, so the wait is about 5.1 seconds at
                    // most before shutdown goes on.
                    m_objThreadPool.IsUpload = false;
                    int i = 0;
                    bool flag = true;
                    while (m_objThreadPool != null && !m_objThreadPool.IsClosed && flag)
                    {
                        i = i + 1;
                        objLogError.LogError("次数统计-" + i.ToString());
                        System.Threading.Thread.Sleep(100);
                        if (i > 50)
                        {
                            flag = false;
                        }
                    }
                }

                m_mthThreadGarrotraUploadProgressMsg("停止上传");
                // Exactly one capture object is closed. Without the DX card, a 32-bit process
                // stops m_objOKCaptureView. A 64-bit process closes m_objOKImgView, or the USB
                // probe view only when the first is missing or disposed. With the DX card,
                // m_objDXCaptureView is closed.
                if (!m_blnUseDXCaptureCard)
                {
                    if (!m_blnIs64Process)
                    {
                        if (m_objOKCaptureView != null && !m_objOKCaptureView.IsDisposed)
                        {
                            objLogError.LogError("断开采集卡连接");
                            m_objOKCaptureView.m_mthCaptrueStop();
                        }
                    }
                    else
                    {
                        if (m_objOKImgView != null && !m_objOKImgView.IsDisposed)
                        {
                            objLogError.LogError("断开采集卡连接");
                            m_objOKImgView.m_mthCaptureClose();
                        }
                        else if (m_objUSBConvexProbeView != null && !m_objUSBConvexProbeView.IsDisposed)
                        {
                            objLogError.LogError("断开采集卡连接");
                            m_objUSBConvexProbeView.m_mthCaptureClose();
                        }
                    }
                }
                else
                {
                    if (m_objDXCaptureView != null && !m_objDXCaptureView.IsDisposed)
                    {
                        objLogError.LogError("断开采集卡连接");
                        m_objDXCaptureView.m_mthCaptureClose();
                    }
                }

                // Fixed one-second pause after the device is told to close, before the handler
                // returns.
                System.Threading.Thread.Sleep(1000);
            }
            catch (Exception exp)
            {
                new clsLogText().LogError(exp.Message);
            }
            finally
            {
                // The field is set to null after Dispose, so a later close does not dispose the
                // foot switch again.
                if (objFootSwitch != null)
                {
                    objFootSwitch.Dispose();
                    objFootSwitch = null;
                }
            }
        }

        private void m_txtPatholoySaw_m_evtTextChange(object sender, EventArgs e)
        {

        }

        private void outlookBar_CurrentBandChanged(object sender, EventArgs e)
        {

        }

        private void m_txtPatholoyDiagnoses_m_evtMouseEnterInsertText(object sender, EventArgs e)
        {

        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            // Each click creates a new, non-modal template window, placed at the top-left corner
            // of the screen and linked to this form.
            frmCommonTemplate_SZ frm = new frmCommonTemplate_SZ();
            frm.m_mthSetParentForm(this);
            frm.StartPosition = FormStartPosition.Manual;
            frm.SetDesktopLocation(0, 0);
            frm.Show();
        }


        private void menuItem4_Click(object sender, EventArgs e)
        {
        }

        private void menuItem5_Click(object sender, EventArgs e)
        {
            frmCommonTemplate_SZ frm = new frmCommonTemplate_SZ();
            frm.m_mthSetParentForm(this);
            frm.StartPosition = FormStartPosition.Manual;
            frm.SetDesktopLocation(0, 0);
            frm.Show();
        }
        private void contextMenu1_Popup(object sender, EventArgs e)
        {
        }

        private void outlookBar_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The same m_objForm instance is shown or hidden, never recreated. It is placed 50 px
        /// right of horizontal centre, at y 10. Example: this form is 1280 wide and m_objForm is
        /// 600, so x = 50 + (1280 − 600) / 2 = 390.
        /// </summary>
        private void m_chkSet_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkSet.Checked)
            {
                this.m_objForm.StartPosition = FormStartPosition.Manual;
                this.m_objForm.SetDesktopLocation(50 + (this.DesktopBounds.Width - m_objForm.Width) / 2, 10);
                this.m_objForm.Show();
            }
            else
            {
                this.m_objForm.Visible = false;
            }
        }

        private void m_objNumPositive_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reuses the query window unless it is null or disposed. A window opened with Show is
        /// disposed when the user closes it, so the next click creates a new one.
        /// </summary>
        private void m_btnQueryApplyList_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_objAppliyListQuery == null || this.m_objAppliyListQuery.IsDisposed)
                {
                    this.m_objAppliyListQuery = new frmQueryApplyList_SZ();
                    this.m_objAppliyListQuery.m_mthSetParentForm(this);
                    this.m_objAppliyListQuery.Show();
                }
                else
                {
                    this.m_objAppliyListQuery.Show();
                }
            }
            catch (Exception exp)
            {
                new clsLogText().LogError(exp.ToString());
            }
        }

        /// <summary>
        /// m_objCurrentItem is shared with the finish and register list handlers, so it holds
        /// whichever list's row was selected last. Clearing the selection leaves it unchanged. This
        /// list also enables the ID box and resets the modify-role flag.
        /// </summary>
        private void lsvApplyList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lsvApplyList.SelectedItems.Count > 0)
                {
                    this.m_txtBultraSoundID.Enabled = true;
                    this.m_blnHasModifyReportRole = false;
                    this.m_objCurrentItem = lsvApplyList.SelectedItems[0];
                }
            }
            catch (Exception exp)
            {
                new clsLogText().LogError(exp.ToString());
            }
        }

        private void lsvApplyList_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }
        private void m_btnCall_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Makes the check boxes act as single choice: checking one item unchecks every other item.
        /// Those uncheck events re-enter this handler with Checked false, so they do nothing more.
        /// </summary>
        private void lsvApplyList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                foreach (ListViewItem lvi in this.lsvApplyList.CheckedItems)
                {
                    if (lvi != e.Item)
                    {
                        lvi.Checked = false;
                    }
                }
                e.Item.Checked = true;
            }
        }
        private void lblbtn7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Each of the label buttons 4 to 7 passes its own number to m_mthAlterName.
        /// </summary>
        private void lblbtn7_Click(object sender, EventArgs e)
        {
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthAlterName(7);
        }
        private void lblbtn6_Click(object sender, EventArgs e)
        {
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthAlterName(6);
        }
        private void lblbtn5_Click(object sender, EventArgs e)
        {
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthAlterName(5);
        }
        private void lblbtn4_Click(object sender, EventArgs e)
        {
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthAlterName(4);
        }
        /// <summary>
        /// Shared dirty flag. The print and preview handlers read it and offer to save first.
        /// </summary>
        private void m_mthContentChanged(object sender, EventArgs e)
        {
            m_blnIsChanged = true;
        }
        /// <summary>
        /// Only a click on the column at index 1 shows the department combo above the list. Picking
        /// an entry refreshes the apply list by its index, and leaving the combo hides it again.
        /// </summary>
        private void lsvApplyList_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            if (e.Column == 1)
            {
                m_cboDeptType.Visible = true;
                m_cboDeptType.BringToFront();
            }

        }

        private void m_cboDeptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthRefreshApply(m_cboDeptType.SelectedIndex);

        }

        private void m_cboDeptType_Leave(object sender, EventArgs e)
        {
            m_cboDeptType.Hide();
        }

        private void m_mthCapture(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter queues a Tab and then an Enter, so focus moves to the next control in tab order
        /// and that control receives the Enter key.
        /// </summary>
        private void m_txtApplyID_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{Tab}");
                SendKeys.Send("{Enter}");
            }
        }

        /// <summary>
        /// A filter change reruns the refresh button's handler with null arguments.
        /// </summary>
        private void m_cboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_cmdRefresh_Click(null, null);
        }

        /// <summary>
        /// Only nodes whose Tag is a DataRow load templates; other nodes are ignored. The templates
        /// are fetched by the row's Set_ID column.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            DataRow dr = e.Node.Tag as DataRow;
            if (dr == null)
            {
                return;
            }


            clsTemplate[] objTemplateArr = null;

            // Continues only when the fetch returns a positive value and at least one template.
            if (new clsDomain_BultrasoundWorkStation().m_lngGetTemplateArr(dr["Set_ID"].ToString().Trim(), out objTemplateArr) > 0 && objTemplateArr.Length != 0)
            {
                for (int j = 0; j < objTemplateArr.Length; j++)
                {
                    // With radioButton2 checked, each template's content plus a line break is
                    // appended. Otherwise each template overwrites its target box. Example: two
                    // templates A and B for the same box give existing+"A\r\n"+"B\r\n" when
                    // appending, but only "B\r\n" when replacing.
                    if (radioButton2.Checked == true)
                    {
                        // Only the exact ID "m_txtPatholoySaw" targets that box; any other control
                        // ID, blank included, goes to the diagnoses box.
                        if (objTemplateArr[j].m_strControlID.Trim() == "m_txtPatholoySaw")
                        {
                            m_txtPatholoySaw.Text = m_txtPatholoySaw.Text + objTemplateArr[j].m_strContent + "\r\n";
                        }
                        else
                        {
                            m_txtPatholoyDiagnoses.Text = m_txtPatholoyDiagnoses.Text + objTemplateArr[j].m_strContent + "\r\n";
                        }
                    }
                    else
                    {
                        if (objTemplateArr[j].m_strControlID.Trim() == "m_txtPatholoySaw")
                        {
                            m_txtPatholoySaw.Text = objTemplateArr[j].m_strContent + "\r\n";
                        }
                        else
                        {
                            m_txtPatholoyDiagnoses.Text = objTemplateArr[j].m_strContent + "\r\n";
                        }
                    }
                    
                }
            }
        }

        private void lsvFinishList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lsvFinishList.SelectedItems.Count > 0)
                {
                    this.m_objCurrentItem = lsvFinishList.SelectedItems[0];
                }
            }
            catch (Exception exp)
            {
                new clsLogText().LogError(exp.ToString());
            }
        }

        private void lsvRegisterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lsvRegisterList.SelectedItems.Count > 0)
                {
                    this.m_objCurrentItem = lsvRegisterList.SelectedItems[0];
                }
            }
            catch (Exception exp)
            {
                new clsLogText().LogError(exp.ToString());
            }
        }


        /// <summary>
        /// Opens the custom template form for whichever control is active on this form.
        /// </summary>
        private void menu_MinColTemplate_Click(object sender, EventArgs e)
        {
            this.m_mthCustomForm(this.ActiveControl);
        }

        /// <summary>
        /// Without the DX card, the controller starts capture. With it, a box status of 1 shows a
        /// warning tip and stops here. Otherwise capture restarts on CameraPort unless the port is
        /// -1. Nothing happens if the DX view is null.
        /// </summary>
        private void m_cmdSourceSetting_Click(object sender, EventArgs e)
        {
            clsLogText objLogError = new clsLogText();
            try
            {
                if (!m_blnUseDXCaptureCard)
                {
                    (objController as clsCtlBultrasoundWorkStation_SZ).m_mthStartCapture();
                }
                else if (m_blnUseDXCaptureCard && m_objDXCaptureView != null)
                {
                    if (m_objDXCaptureView.BoxStatus == 1)
                    {
                        MessageTip.ShowWarning(this, "已成功启动采集连接", 500);
                        return;
                    }
                    if (CameraPort != -1)
                        m_objDXCaptureView.m_mthCaptrueRestart(CameraPort);
                }
            }
            catch (Exception f)
            {
                objLogError.LogError(f.ToString());
            }
        }




        private void m_cmdFormatSetting_Click(object sender, EventArgs e)
        {
            (objController as clsCtlBultrasoundWorkStation_SZ).m_mthSetBoardParam();
        }

        private void m_cboAge_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_txtArea.Focus();
            }
        }

        private void m_lsvCheckPartList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_txtMedicalRecord.Focus();
            }

        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The sender's Tag must hold integer text naming the image to delete; a null Tag does
        /// nothing.
        /// </summary>
        private void m_lblDelete_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Control lb = sender as System.Windows.Forms.Control;
            if (lb.Tag != null)
            {
                string str_key = lb.Tag.ToString();
                (objController as clsCtlBultrasoundWorkStation_SZ).m_mthDeleteImage(System.Convert.ToInt32(str_key));
            }
        }




        /// <summary>
        /// Like the query button, but an existing window is also activated so it comes to the
        /// front.
        /// </summary>
        private void menuItemQuery_Click(object sender, EventArgs e)
        {
            if (m_objAppliyListQuery == null || m_objAppliyListQuery.IsDisposed)
            {
                m_objAppliyListQuery = new frmQueryApplyList_SZ();
                m_objAppliyListQuery.m_mthSetParentForm(this);

                m_objAppliyListQuery.Show();
            }
            else
            {
                m_objAppliyListQuery.Show();
                m_objAppliyListQuery.Activate();
            }
        }

        /// <summary>
        /// Derives a birth date from the age typed in. Non-numeric text returns silently. An age
        /// above 150 clears the box; that clear raises this handler again with empty text, which
        /// the outer check skips. Month and day come from the current birth picker, so only the
        /// year is recomputed.
        /// </summary>
        private void m_txtAge_TextChanged(object sender, EventArgs e)
        {

            if (m_txtAge.Text.Trim() != string.Empty)
            {
                int old = 0;
                try
                {
                    old = Convert.ToInt32(m_txtAge.Text.Trim());
                    if (old > 150)
                    {
                        this.m_txtAge.Clear();
                        this.m_txtAge.Focus();
                        return;
                    }
                }
                catch
                {
                    return;
                }
                int month = 0;
                int day = 0;
                // An empty picker text falls back to today, which then lands in the same-month,
                // day-not-after branch and gives the current year minus age.
                DateTime tempDate=m_dtpBirth.Text==null||m_dtpBirth.Text==""?DateTime.Now:m_dtpBirth.Value;
                month = tempDate.Month;
                day = tempDate.Day;
                string tempBirth = "";
                // If that month and day have not yet come this year, the birthday has not passed,
                // so one extra year is subtracted. Example: today is in March and the picker holds
                // a July day, so age 30 gives a year 31 years back.
                if (tempDate.Month > DateTime.Now.Month)
                {
                    // Builds a zero-padded year-MM-dd string and assigns it through the picker's
                    // Text property.
                    tempBirth = (DateTime.Now.AddYears(-1 * (old + 1)).Year) + "-" + (month).ToString().PadLeft(2, '0') + "-" + (day).ToString().PadLeft(2, '0');
                    m_dtpBirth.Text = tempBirth; 
                    return;
                }
                if (tempDate.Month == DateTime.Now.Month)
                {
                    if (tempDate.Day > DateTime.Now.Day)
                    {
                        tempBirth = (DateTime.Now.AddYears(-1 * (old + 1)).Year) + "-" + (month).ToString().PadLeft(2, '0') + "-" + (day).ToString().PadLeft(2, '0');
                        m_dtpBirth.Text = tempBirth;
                        return;
                    }
                    else
                    {
                        tempBirth = (DateTime.Now.AddYears(-1 * (old)).Year) + "-" + (month).ToString().PadLeft(2, '0') + "-" + (day).ToString().PadLeft(2, '0');
                        m_dtpBirth.Text = m_dtpBirth.Text = tempBirth;
                        return;
                    }
                }
                tempBirth = (DateTime.Now.AddYears(-1 * (old)).Year) + "-" + (month).ToString().PadLeft(2, '0') + "-" + (day).ToString().PadLeft(2, '0');
                m_dtpBirth.Text = m_dtpBirth.Text = tempBirth;
            }
        }

        /// <summary>
        /// Changing the age unit reruns the same birth-date calculation.
        /// </summary>
        private void m_cboAge_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txtAge_TextChanged(null, null);
        }

        /// <summary>
        /// Before each print job the controller's print state is reset: page 0, total 1, and no
        /// cached report or image list. EndPrint repeats the reset so the next job starts clean.
        /// </summary>
        private void printDocument2_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                (objController as clsCtlBultrasoundWorkStation_SZ).m_intCurrentPrintPage = 0;
                (objController as clsCtlBultrasoundWorkStation_SZ).m_intTotalPrintPages = 1;
                (objController as clsCtlBultrasoundWorkStation_SZ).m_objPrintReport = null;
                (objController as clsCtlBultrasoundWorkStation_SZ).m_lstPrintImageInfo = null;
            }
            catch (System.Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        private void printDocument2_EndPrint(object sender, PrintEventArgs e)
        {
            try
            {
                (objController as clsCtlBultrasoundWorkStation_SZ).m_intCurrentPrintPage = 0;
                (objController as clsCtlBultrasoundWorkStation_SZ).m_intTotalPrintPages = 1;
                (objController as clsCtlBultrasoundWorkStation_SZ).m_objPrintReport = null;
                (objController as clsCtlBultrasoundWorkStation_SZ).m_lstPrintImageInfo = null;
            }
            catch (System.Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// All page drawing is done by the controller, with true as the second argument. Errors are
        /// logged and the page is not retried.
        /// </summary>
        private void printDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {

            try
            {
                (objController as clsCtlBultrasoundWorkStation_SZ).m_mthBUltraSoundReportPrintPage(e, true);
            }
            catch (System.Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }



        /// <summary>
        /// With unsaved changes, OK clears the flag and calls save. If the flag is true again
        /// afterwards, the preview is abandoned; Cancel abandons it at once. A blank report ID
        /// skips printing, but the form is still refreshed.
        /// </summary>
        public void btnSpitPrintPre_Click(object sender, EventArgs e)
        {

            #region 判断报告是否存在修改

            if (this.m_blnIsChanged)
            {
                if (MessageBox.Show("还有新内容未保存，是否先保存报告？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    this.m_blnIsChanged = false;
                    this.m_btnSave_Click(null, null);
                    if (this.m_blnIsChanged)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            #endregion


            if (this.m_txtBultraSoundID.Text.Trim() != string.Empty)
            {
                int fz = 0;
                // Counts the images checked for printing. Twelve are allowed, and a thirteenth
                // blocks the preview with a message.
                if ((objController as clsCtlBultrasoundWorkStation_SZ).m_lstImage != null)
                {
                    foreach (clsRISImageInfo cps2 in (objController as clsCtlBultrasoundWorkStation_SZ).m_lstImage)
                    {
                        if (cps2 != null && cps2.m_blnIsChecked)
                        {
                            fz += 1;
                        }
                    }

                }
                if (fz > 12)
                {
                    MessageBox.Show("打印图片超过了12张，请重新选择需要打印的图片");
                    return;
                }
                // Modal preview of printDocument2, maximized at 100% zoom, so the BeginPrint,
                // PrintPage and EndPrint handlers above run for it.
                this.printPreviewDialog1.Document = this.printDocument2;
                this.printPreviewDialog1.ShowIcon = false;
                this.printPreviewDialog1.PrintPreviewControl.Zoom = 1;
                this.printPreviewDialog1.WindowState = FormWindowState.Maximized;
                this.printPreviewDialog1.ShowDialog();
            }
            this.Refresh();

        }


        /// <summary>
        /// Same save check and 12-image limit as the preview, but sends printDocument2 straight to
        /// its printer with no dialog.
        /// </summary>
        private void btnSpitPrint_Click(object sender, EventArgs e)
        {
            #region 判断报告是否存在修改
            
            if (this.m_blnIsChanged)
            {
                if (MessageBox.Show("还有新内容未保存，是否先保存报告？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    this.m_blnIsChanged = false;
                    this.m_btnSave_Click(null, null);
                    if (this.m_blnIsChanged)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            #endregion


            if (this.m_txtBultraSoundID.Text.Trim() != string.Empty)
            {
                int fz = 0;
                if ((objController as clsCtlBultrasoundWorkStation_SZ).m_lstImage != null)
                {
                    foreach (clsRISImageInfo cps2 in (objController as clsCtlBultrasoundWorkStation_SZ).m_lstImage)
                    {
                        if (cps2 != null && cps2.m_blnIsChecked)
                        {
                            fz += 1;
                        }
                    }

                }
                if (fz > 12)
                {
                    MessageBox.Show("打印图片超过了12张，请重新选择需要打印的图片");
                    return;
                }
                this.printDocument2.Print();
            }
            this.Refresh();
        }

        /// <summary>
        /// Font size comes from the size combo's text. Empty or unparsable text falls back to 12,
        /// and both report boxes get the same size.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            float f = 12;
            try
            {
                if (!string.IsNullOrEmpty(m_cboShowSize.Text))
                {
                    f = float.Parse(m_cboShowSize.Text);
                }
            }
            catch
            {
                f = 12;
            }

            m_txtPatholoySaw.Font = new Font("宋体", f);
           m_txtPatholoyDiagnoses.Font = new Font("宋体", f);
        }
    }
}

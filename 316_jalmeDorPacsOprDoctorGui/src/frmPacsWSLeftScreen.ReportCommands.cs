/*
 * Drives the form's patient grid, image-series grid, report-image loader and report toolbar, and
 * most actions are handed to the controller cast to clsCtl_PacsWSLeftScreen. Clicking a patient
 * row loads that order's report info into CurrentVO. Image series are queried again only when the
 * patient number or study category differs from the cached SeqPatientID and SeqCategory pair. The
 * archive rows are then counted by upload status to build the Tips text. Report images load on a
 * background worker whose completion handler drops results that belong to a report other than the
 * one shown in m_txtRptID. Print and preview refuse to run while there are unsaved report edits.
 */
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    using Base.Gui;
    using Microsoft.CSharp.RuntimeBinder;
    using Pacs.Base.Gui;
    using Pacs.Control.Dicom_Ex.Gui;
    using Pacs.Control.Gui;
    using Pacs.Opr.Doctor.Svc;
    using Pacs.Print.Gui;
    using Pacs.ValueObject;
    using Pub.Utility;
    using System;
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.ObjectGenerator;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class frmPacsWSLeftScreen : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private void m_dgvPatientInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Stays -1 unless the archive query runs, and the finally block counts archive rows
            // only when this is positive.
            long num = -1;
            // The grid, series tabs and select button stay disabled during the query, and the
            // finally block enables them again whether the query succeeds or throws.
            this.Tips = "正在查询影像序列";
            this.m_btnSelect.Enabled = false;
            this.m_dgvPatientInfo.Enabled = false;
            this.m_ctcImagesSerials.Enabled = false;
            try
            {
                // Column 0 is the checkbox column, so a click there only toggles colCheckBox and
                // loads nothing. A null value counts as unchecked, so the first click sets it to
                // true.
                if (e.ColumnIndex == 0)
                {
                    if ((this.m_dgvPatientInfo.Rows[e.RowIndex].Cells["colCheckBox"].Value == null) || !((bool)this.m_dgvPatientInfo.Rows[e.RowIndex].Cells["colCheckBox"].Value))
                    {
                        this.m_dgvPatientInfo.Rows[e.RowIndex].Cells["colCheckBox"].Value = true;
                    }
                    else
                    {
                        this.m_dgvPatientInfo.Rows[e.RowIndex].Cells["colCheckBox"].Value = false;
                    }
                }
                else
                {
                    ((clsCtl_PacsWSLeftScreen)this.objController).m_objTabControlInvoke(this.m_ctcImagesSerials, "m_tbpSerialsData");
                    // From here on the selected row, SelectedRows[0], is read rather than the
                    // clicked row from e.RowIndex.
                    if ((this.m_dgvPatientInfo != null) && (this.m_dgvPatientInfo.SelectedRows.Count > 0))
                    {
                        // The positive and negative marks are cleared when no report is current or
                        // when the selected order differs from CurrentVO's order. Clicking again
                        // on the same order keeps them.
                        if (this.CurrentVO == null)
                        {
                            this.m_chkPositive.Checked = false;
                            this.m_chkNegative.Checked = false;
                        }
                        else if (this.CurrentVO.m_strOrderID != this.m_dgvPatientInfo.SelectedRows[0].Cells["ORDER_ID_CHR"].Value.ToString())
                        {
                            this.m_chkPositive.Checked = false;
                            this.m_chkNegative.Checked = false;
                        }
                        // A DBNull cell becomes an empty string through ToString, while a null
                        // Value throws and is logged by the outer catch.
                        string strOrderID = this.m_dgvPatientInfo.SelectedRows[0].Cells["ORDER_ID_CHR"].Value.ToString();
                        string strStudyName = this.m_dgvPatientInfo.SelectedRows[0].Cells["CATEGORY_NAME_VCHR"].Value.ToString();
                        string strPatientName = this.m_dgvPatientInfo.SelectedRows[0].Cells["PATIENT_NAME_VCHR"].Value.ToString();
                        string strPatientNO = this.m_dgvPatientInfo.SelectedRows[0].Cells["ORDER_NO_VCHR"].Value.ToString();
                        DataTable dtbSerialsData = null;
                        // With an empty order ID nothing is queried, and Tips falls back to
                        // whatever ImageNumber already holds.
                        if (!string.IsNullOrWhiteSpace(strOrderID))
                        {
                            // CurrentVO is replaced before any series query, so it reflects the
                            // clicked order even if that query fails later.
                            this.CurrentVO = ((clsCtl_PacsWSLeftScreen)this.objController).m_objGetReportInfo(strOrderID);
                            // The series are queried again in three cases: no cached patient, a
                            // different patient number, or the same patient with a different study
                            // category. Example: the cache holds ("A","CT"); clicking ("A","CT")
                            // runs no query and dtbSerialsData stays null, while clicking
                            // ("A","MR") queries again. A blank patient number with a cached one
                            // runs no branch.
                            if (string.IsNullOrWhiteSpace(this.SeqPatientID))
                            {
                                this.SeqPatientID = strPatientNO;
                                this.SeqCategory = strStudyName;
                                ((clsCtl_PacsWSLeftScreen)this.objController).m_mthSelectPatientPacsImagesSerials(strPatientName, strPatientNO, strStudyName, out dtbSerialsData);
                            }
                            else if (!string.IsNullOrWhiteSpace(this.SeqPatientID) && (!string.IsNullOrWhiteSpace(strPatientNO) && (this.SeqPatientID != strPatientNO)))
                            {
                                this.SeqPatientID = strPatientNO;
                                this.SeqCategory = strStudyName;
                                ((clsCtl_PacsWSLeftScreen)this.objController).m_mthSelectPatientPacsImagesSerials(strPatientName, strPatientNO, strStudyName, out dtbSerialsData);
                            }
                            else if (!string.IsNullOrWhiteSpace(this.SeqPatientID) && (!string.IsNullOrWhiteSpace(strPatientNO) && (this.SeqPatientID == strPatientNO)) && (this.SeqCategory != strStudyName))
                            {
                                this.SeqPatientID = strPatientNO;
                                this.SeqCategory = strStudyName;
                                ((clsCtl_PacsWSLeftScreen)this.objController).m_mthSelectPatientPacsImagesSerials(strPatientName, strPatientNO, strStudyName, out dtbSerialsData);
                            }
                            // Failures in the count or archive calls are logged here without
                            // undoing the SeqPatientID and SeqCategory update made above.
                            try
                            {
                                // ImageNumber is refreshed on every click with an order ID, even
                                // when the series were not queried again.
                                this.ImageNumber = ((clsCtl_PacsWSLeftScreen)this.objController).m_lngGetPacsDicomImagesNumber(strPatientNO, strStudyName);
                                if ((dtbSerialsData != null) && (dtbSerialsData.Rows.Count > 0))
                                {
                                    // The archive is fetched only for a non-empty series table; it
                                    // fills m_dtbArchive through the out parameter, and its return
                                    // value gates the counting in finally.
                                    num = ((clsCtl_PacsWSLeftScreen)this.objController).m_lngGetPacsDicomImagesArchive(dtbSerialsData, out this.m_dtbArchive);
                                }
                            }
                            catch (Exception exception)
                            {
                                clsLogText text = new clsLogText();
                                text.LogError(exception);
                            }
                        }
                    }
                }
            }
            catch (Exception exception2)
            {
                clsLogText text2 = new clsLogText();
                text2.LogError(exception2);
            }
            finally
            {
                this.m_btnSelect.Enabled = true;
                this.m_dgvPatientInfo.Enabled = true;
                this.m_ctcImagesSerials.Enabled = true;
                int result = 0;
                int.TryParse(this.ImageNumber, out result);
                // num3 is the total archive row count; num4, num5 and num6 count rows whose
                // uploadstatus_int is 0, 1 and 2.
                int num3 = 0,
                    num4 = 0,
                    num5 = 0,
                    num6 = 0;
                // When num is 0 or -1 the counts stay zero, so Tips shows ImageNumber instead of
                // archive figures.
                if (((num > 0L) && (this.m_dtbArchive != null)) && (this.m_dtbArchive.Rows.Count > 0))
                {
                    num3 = this.m_dtbArchive.Rows.Count;
                    num4 = (from row in this.m_dtbArchive.AsEnumerable() where Convert.ToInt32(row["uploadstatus_int"].ToString()) == 0 select row).Count<DataRow>();
                    num5 = (from row in this.m_dtbArchive.AsEnumerable() where Convert.ToInt32(row["uploadstatus_int"].ToString()) == 1 select row).Count<DataRow>();
                    num6 = (from row in this.m_dtbArchive.AsEnumerable() where Convert.ToInt32(row["uploadstatus_int"].ToString()) == 2 select row).Count<DataRow>();
                }
                if (num3 == 0)
                {
                    this.Tips = "总Dicom数:" + this.ImageNumber;
                }
                else
                {
                    // Statuses 0 and 1 are summed as not archived. Example: 10 rows with statuses
                    // 0,0,1 and seven 2s give a total of 10 with 3 not archived.
                    this.Tips = string.Format("总Dicom数:{0},未归档{1}", num3, num4 + num5);
                }
                // The handler is called with null arguments so that checkBox1's effect is applied
                // again after every click, including checkbox toggles and failed queries.
                checkBox1_CheckedChanged(null, null);
            }
        }

        /// <summary>
        /// The controller runs only when there is a current cell and row, the event arguments
        /// exist, the row is not the header (index -1), and a row is selected.
        /// </summary>
        public void m_dgvPatientInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((this.m_dgvPatientInfo.CurrentCell != null
                && this.m_dgvPatientInfo.CurrentRow != null
                && e != null)
                )
            {
                if (e.RowIndex >= 0)
                {
                    if (this.m_dgvPatientInfo.SelectedRows.Count > 0)
                    {
                        ((clsCtl_PacsWSLeftScreen)this.objController).m_mthOnDataGridDoubleClick();
                    }
                }
            }
        }

        /// <summary>
        /// The controller decides which report's pictures to load, and the list is handed to the
        /// completion handler through e.Result.
        /// </summary>
        private void m_bgwLoadReportImages_DoWork(object sender, DoWorkEventArgs e)
        {
            List<clsImageReportPicture> result = null;
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthLoadPicByReportIDThread(out result);
            e.Result = result;
        }

        private void m_bgwLoadReportImages_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The image list is cleared first, so old images disappear even when no result
                // arrives.
                this.m_ctlBlackImageList.m_mthClearImage();
                if (e.Result != null)
                {
                    List<clsImageReportPicture> list = e.Result as List<clsImageReportPicture>;
                    if ((list != null) && (list.Count > 0))
                    {
                        // Only the first picture's report ID is compared with the trimmed report
                        // ID text. A mismatch means the user has moved to another report, so the
                        // images are not shown and the worker is started again.
                        if (list[0].m_strReportID == this.m_txtRptID.Text.Trim())
                        {
                            for (int i = 0; i < list.Count; i++)
                            {
                                // Each picture is added through the controller's invoke helper,
                                // one call per list item.
                                if (this.m_ctlBlackImageList != null)
                                {
                                    ((clsCtl_PacsWSLeftScreen)this.objController).m_objRptImgControlInvoke(this.m_ctlBlackImageList, list[i]);
                                }
                            }
                        }
                        else
                        {
                            // This load again covers the report now shown, and it repeats until a
                            // result matches the text box.
                            this.m_bgwLoadReportImages.RunWorkerAsync();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
            }
        }

        /// <summary>
        /// Row colours are applied again after every data binding, because rebinding creates fresh
        /// rows.
        /// </summary>
        private void m_dgvPatientInfo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthResetDataRowBackColor();
        }

        /// <summary>
        /// The cell's edit is committed as soon as it changes, such as a checkbox tick, rather than
        /// when focus leaves the cell.
        /// </summary>
        private void m_dgvImagesSerials_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.m_dgvImagesSerials.IsCurrentCellDirty)
            {
                this.m_dgvImagesSerials.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void m_dgvImagesSerials_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if ((this.m_dgvImagesSerials != null) && (this.m_dgvImagesSerials.SelectedRows.Count > 0))
                {
                    this.Tips = "正在加载序列缩略图";
                    ((clsCtl_PacsWSLeftScreen)this.objController).m_objTabControlInvoke(this.m_ctcImagesSerials, "m_tbpImagesPreview");
                    // loadstatus is set to 1 before loading starts and stays 1 even if the load
                    // throws.
                    this.m_dgvImagesSerials.SelectedRows[0].Cells["loadstatus"].Value = 1;
                    string modality = this.m_dgvImagesSerials.SelectedRows[0].Cells["modality"].Value.ToString();
                    string seriesInstanceUID = this.m_dgvImagesSerials.SelectedRows[0].Cells["seriesuid"].Value.ToString();
                    string patientID = this.m_dgvImagesSerials.SelectedRows[0].Cells["patientid"].Value.ToString();
                    string studyInstanceUID = this.m_dgvImagesSerials.SelectedRows[0].Cells["studyuid"].Value.ToString();
                    ((clsCtl_PacsWSLeftScreen)this.objController).m_mthLoadSerialsData(modality, patientID, seriesInstanceUID, studyInstanceUID);
                }
            }
            catch (Exception exception)
            {
                clsLogText text = new clsLogText();
                text.LogError(exception);
            }
        }

        private void m_ctcImagesSerials_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The handlers are called directly to bring the three date text boxes back in line with
        /// their pickers.
        /// </summary>
        public void m_mthResetDate()
        {
            this.m_dtpExamineDate_ValueChanged(null, null);
            this.m_dtpRptDate_ValueChanged(null, null);
            this.m_dtpAduitDate_ValueChanged(null, null);
        }

        private void m_dtpExamineDate_ValueChanged(object sender, EventArgs e)
        {
            // The picker's value is copied as year-month-day text; the handlers below do the same
            // for the report and audit dates.
            this.m_txtExamineDate.Text = this.m_dtpExamineDate.Value.ToString("yyyy-MM-dd");
        }

        private void m_dtpRptDate_ValueChanged(object sender, EventArgs e)
        {
            this.m_txtRptDate.Text = this.m_dtpRptDate.Value.ToString("yyyy-MM-dd");
        }

        private void m_dtpAduitDate_ValueChanged(object sender, EventArgs e)
        {
            this.m_txtAduitDate.Text = this.m_dtpAduitDate.Value.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// The audit button starts disabled. It is enabled only for a report with status 1, a
        /// report ID, a non-blank employee ID and an audit role, and any exception leaves it
        /// disabled.
        /// </summary>
        public void m_mthSetAduitEnable(string p_strEmpID)
        {
            this.m_btnRptAudit.Enabled = false;
            try
            {
                if ((((this.CurrentVO != null) && (this.CurrentVO.m_strStatus == 1)) && !string.IsNullOrWhiteSpace(this.CurrentVO.m_strReportID)) && (!string.IsNullOrWhiteSpace(p_strEmpID) && this.m_blnAduitRole(p_strEmpID)))
                {
                    this.m_btnRptAudit.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception);
            }
        }

        private void m_btnRptLogin_Click(object sender, EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthSubmitLogin();
        }

        private void m_btnRptExit_Click(object sender, EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthQuitLogin();
        }

        /// <summary>
        /// Returns true at the first key in AduitRoleKeys that grants the employee permission. An
        /// empty key list, or an exception before a match, returns false.
        /// </summary>
        public bool m_blnAduitRole(string p_strEmpID)
        {
            bool flag = false;
            try
            {
                clsPublic public2 = new clsPublic();
                foreach (string str in this.AduitRoleKeys)
                {
                    if (public2.m_blnCheckPermission(p_strEmpID, str))
                    {
                        flag = true;
                        break;
                    }
                }
            }
            catch (Exception exception)
            {
                clsLogText text = new clsLogText();
                text.LogError(exception);
            }
            return flag;
        }

        private void m_btnRptCalculator_Click(object sender, EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthShowCalculator();
        }

        private void m_btnRptSave_Click(object sender, EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthSaveReport();
        }

        private void m_btnRptSubmit_Click(object sender, EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthSubmitReport();
        }

        private void m_btnRptAudit_Click(object sender, EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthAduitReport();
        }

        private void m_btnRptReject_Click(object sender, EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthRetractReport();
        }

        private void m_btnRptCancel_Click(object sender, EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthCancelReport();
        }

        private void m_btnTechnician_Click(object sender, EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).m_mthSelectTechnician();
        }

        /// <summary>
        /// The date filter is unchecked so the search worker looks up the card without a date
        /// limit. The buttons are disabled before ShowDialog, which blocks until the form closes.
        /// </summary>
        public void m_mthSetPatientInfo(string p_strPatientCard)
        {
            this.m_txtPatientID.Text = p_strPatientCard;
            this.m_chkCheckDate.Checked = false;
            this.m_bgwSelectRecord.RunWorkerAsync();
            this.m_btnSelect.Enabled = false;
            this.m_btnReRegister.Enabled = false;
            this.m_btnEdit.Enabled = false;
            base.ShowDialog();
        }

        /// <summary>
        /// The checkbox state is passed straight to the controller, which shows or hides the
        /// report-image panel.
        /// </summary>
        private void m_chkBoneAgeRpt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_chkBoneAgeRpt.Checked)
            {
                ((clsCtl_PacsWSLeftScreen)this.objController).m_mthUserRTBControlInvoke(this.m_tlpReportImage, true);
            }
            else
            {
                ((clsCtl_PacsWSLeftScreen)this.objController).m_mthUserRTBControlInvoke(this.m_tlpReportImage, false);
            }
        }

        /// <summary>
        /// First tries to open the request report ID in an external form. If that fails, it looks
        /// up an application order ID for the order and opens that instead. It shows a no-data
        /// message when neither opens.
        /// </summary>
        private void m_btnRptRequisition_Click(object sender, EventArgs e)
        {
            clsImageReportInfo p_objVO = null;
            bool flag = false;
            if ((this.m_dgvPatientInfo != null) && (this.m_dgvPatientInfo.SelectedRows.Count > 0))
            {
                ((clsCtl_PacsWSLeftScreen)this.objController).GetSelectedPatientInfo(this.m_dgvPatientInfo.CurrentRow.Index, out p_objVO);
                if (p_objVO != null)
                {
                    if ((p_objVO.m_strRequestReportID != null) && (p_objVO.m_strRequestReportID != ""))
                    {
                        // The client assembly is expected beside the entry assembly. If the file
                        // is missing the method returns silently, without the no-data message.
                        string ConfigPath = Assembly.GetEntryAssembly().Location;
                        string RISConnection = Path.GetDirectoryName(ConfigPath) + "\\Mt.Interface.Client.dll";
                        if (!File.Exists(RISConnection))
                        {
                            return;
                        }
                        else
                        {
                            Assembly objAssembly = null;
                            objAssembly = Assembly.LoadFile(RISConnection);
                            try
                            {
                                // The type is bound at run time by name. If CreateInstance returns
                                // null, the dynamic call throws a binder exception, which is
                                // logged and leaves flag false.
                                dynamic objCtlFormInstance = objAssembly.CreateInstance("jalmeDor.Mt.Interface.Client.clsRisInterface");
                                objCtlFormInstance.m_mthOpenForm(p_objVO.m_strRequestReportID);
                                flag = true;
                            }
                            catch (Exception exception)
                            {
                                new clsLogText().LogDetailError(exception, true);
                            }
                        }
                    }
                    // The fallback also runs when the first attempt threw, because flag is still
                    // false in that case.
                    if (!flag && (p_objVO.m_strOrderID != null)&&(p_objVO.m_strOrderID!=""))
                    {
                        Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                        string p_strApp_order_id = "";
                        // The service signals success with a positive return. The third argument
                        // is the global value held on clsGlobalValueTool.
                        long lngRes = objSvc.m_mthSelectApp_order_id_chrByOrder_id_chr(p_objVO.m_strOrderID, out p_strApp_order_id,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (lngRes>0)
                        {
                            // An empty application order ID opens nothing, so only the no-data
                            // message follows.
                            if (p_strApp_order_id != "")
                            {
                                string ConfigPath = Assembly.GetEntryAssembly().Location;
                                string RISConnection = Path.GetDirectoryName(ConfigPath) + "\\Mt.Interface.Client.dll";
                                if (!File.Exists(RISConnection))
                                {
                                    return;
                                }
                                else
                                {
                                    Assembly objAssembly = null;
                                    objAssembly = Assembly.LoadFile(RISConnection);   
                                    try
                                    {
                                        dynamic objCtlFormInstance = objAssembly.CreateInstance("jalmeDor.Mt.Interface.Client.clsRisInterface");
                                        objCtlFormInstance.m_mthOpenForm(p_strApp_order_id);
                                        flag = true;
                                    }
                                    catch (Exception exception)
                                    {
                                        new clsLogText().LogDetailError(exception, true);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // After this failure message the no-data message below is shown as
                            // well, because flag is still false.
                            MessageBox.Show("取出数据失败!");
                        }
                    }
                }
                if (!flag)
                {
                    MessageBox.Show("没有数据显示!");
                }
            }
        }

        private void m_btnRptClear_Click(object sender, EventArgs e)
        {
            // Both the prompt and the description text boxes are cleared, and only after Yes.
            if (MessageBox.Show("确定是否真的清空?", "确认对话框框", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.m_txtExaminePrompt.Clear();
                this.m_txtExamineDesc.Clear();
            }
        }

        private void m_btnRptPrint_Click(object sender, EventArgs e)
        {
            try
            {
                //开启打印程序之前先检查人数据是否已经保存
                if (this.RptEditStatus && this.m_btnRptSave.Enabled)
                {
                    System.Windows.Forms.MessageBox.Show("影像报告内容已经发生更改，请先保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.m_btnRptSave.Focus();
                    return;
                }
                ((clsCtl_PacsWSLeftScreen)this.objController).m_mthPrintDirect();
            }
            catch
            {
                // Any exception from the controller's direct print ends here with a
                // printer-connection message; the exception itself is not logged.
                MessageBox.Show("打印时出现异常，请检查打印机是否正常连接");
            }


        }

        private void m_btnRptPreview_Click(object sender, EventArgs e)
        {
            try
            {
                //开启打印程序之前先检查人数据是否已经保存
                if (this.RptEditStatus && this.m_btnRptSave.Enabled)
                {
                    System.Windows.Forms.MessageBox.Show("影像报告内容已经发生更改，请先保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.m_btnRptSave.Focus();
                    return;
                }
                ((clsCtl_PacsWSLeftScreen)this.objController).m_mthPrintPre();
            }
            catch (Exception exception)
            {
                ((clsCtl_PacsWSLeftScreen)this.objController).m_mthSetLog(exception.Message);
            }


        }

        /// <summary>
        /// Editing the current patient record is handed entirely to the controller.
        /// </summary>
        private void m_btnEdit_Click(object sender, EventArgs e)
        {
            ((clsCtl_PacsWSLeftScreen)this.objController).OnUpdateCurrentPatientRecord();
        }
    }
}

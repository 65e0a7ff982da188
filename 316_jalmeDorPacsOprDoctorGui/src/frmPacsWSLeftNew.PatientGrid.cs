/*
 * Handles the doctor workstation's patient grid and report editor: selecting, opening or viewing a
 * patient, applying report templates, clearing and saving the report. Most actions go through the
 * shared clsCtl_Pacs controller held in objController, whose flags (m_blnNeedLoadImage,
 * m_blnImageLoadComplete, m_blnDobuleClickSelAllImage) drive image loading. The open paths
 * (double-click, LoadSeries, view-only) share one sequence: stop image loading, set which report
 * controls are enabled, create the right-hand image form on dual-screen setups, then let the
 * controller load the images. On single-screen setups for the HB4A site, each path ends by
 * disabling most report actions. Saving tags the report text boxes with the editing user's
 * identity and a modify colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using jalmeDor.Base.Gui;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Pacs.Print.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Pacs.Control.Gui;
using PinkieControls;
using System.ServiceModel;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Template.Gui;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class frmPacsWSLeftNew : frmMDI_Child_Base
    {
        /// <summary>
        /// A single click resets the image and series state for the newly selected row and asks the
        /// controller how many series it has, which decides whether the image viewing and compare
        /// buttons are usable. Images are not loaded here.
        /// </summary>
        public void dgvPatientInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The handler may be called with a null e; only a real header click, where the row
            // index is below zero, stops it.
            if (e != null)
                if (e.RowIndex < 0)
                    return;

            // Clears the controller's new file path and image UID lists, the series, image and
            // current-image lists and the cached image collections, so nothing from the previous
            // patient stays on screen.
            checks = false;
            ((clsCtl_Pacs)objController).lstFilePathNew.Clear();
            ((clsCtl_Pacs)objController).lstImageUIDNew.Clear();
            m_lsvSerial.Items.Clear();
            m_lsvImages.Items.Clear();
            m_lstCurrentImage.Items.Clear();
            m_lstImage.Clear();
            m_lstSerImage.Clear();
            image.Clear();
            // The right-hand preview form exists only after an open on a dual-screen setup, so its
            // previews are cleared only when it has been created.
            if (m_objWSRight != null)
            {
                m_objWSRight.imagePreview.Images.Clear();
                m_objWSRight.m_imgPreviewImage.Clear();
            }

            // Any patient selection makes record modification available again.
            if (!m_cmdModifyRecord.Enabled)
                m_cmdModifyRecord.Enabled = true;

            //得到病人信息
            ((clsCtl_Pacs)objController).GetSelectedPatientInfo(dgvPatientInfo.CurrentCell.RowIndex, out ((clsCtl_Pacs)objController).m_objCurrentReportDataInfo);
            // The controller fills m_objCurrentReportDataInfo for the row, then returns a series
            // count for that same row; for example, a result of 3 enables the view and compare
            // buttons, while 0 disables them.
            int intRet = ((clsCtl_Pacs)objController).mthQuerySerialInfo(dgvPatientInfo.CurrentCell.RowIndex);
            // A result of zero or less disables the three viewing buttons and also buttonXP4. This
            // method only ever disables buttonXP4 and never enables it.
            if (intRet > 0 && dgvPatientInfo.CurrentCell.RowIndex != -1)
            {
                m_cmdViewImage.Enabled = true;
                m_cmdCompareLook.Enabled = true;
                m_cmdCompareSerial.Enabled = true;
            }
            else
            {
                m_cmdViewImage.Enabled = false;
                m_cmdCompareLook.Enabled = false;
                m_cmdCompareSerial.Enabled = false;
                buttonXP4.Enabled = false;
            }

            #region 项目差异化，隐藏相关操作
            // Site-specific rule: on a single screen at the HB4A site, the report writing,
            // auditing, printing, template and calculator buttons are all turned off after every
            // selection.
            if (!IsDoubleScreen)
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HB4A)
                {
                    m_cmdHandin.Enabled = false;
                    m_cmdUnpass.Enabled = false;
                    buttonXP1.Enabled = false;
                    buttonXP3.Enabled = false;
                    m_cmdSave.Enabled = false;
                    m_cmdAuditing.Enabled = false;
                    m_cmdPrint.Enabled = false;
                    m_cmdPrintPreview.Enabled = false;
                    m_cmdCancellation.Enabled = false;
                    m_cmdClear.Enabled = false;
                    m_cmdRequisition.Enabled = false;
                    m_cmdCalculator.Enabled = false;

                }
            }
            #endregion

        }//end dgvPatientInfo_CellClick

        /// <summary>
        /// Runs on a worker thread started by the open handlers. Under the controller's m_objlock
        /// it turns off further image loading and marks loading as complete.
        /// </summary>
        public void WaitImageLoadCompelete()
        {
            // Both flags are written inside the same lock, so a holder of m_objlock never sees one
            // flag changed without the other.
            lock (((clsCtl_Pacs)objController).m_objlock)
            {
                clsLogText myLog = null;
                myLog = new clsLogText();

                ((clsCtl_Pacs)objController).m_blnNeedLoadImage = false;
                ((clsCtl_Pacs)objController).m_blnImageLoadComplete = true;

            }

            // Busy-waits until m_blnImageLoadComplete reads true, which keeps the caller joined to
            // this thread until then.
            while (((clsCtl_Pacs)objController).m_blnImageLoadComplete == false)
            { }
        }// end WaitImageLoadCompelete


        /// <summary>
        /// 查询病人图像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void dgvPatientInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //得到并填充病人信息
            ((clsCtl_Pacs)objController).GetSelectedPatientInfo(dgvPatientInfo.CurrentCell.RowIndex, out ((clsCtl_Pacs)objController).m_objCurrentReportDataInfo);
            ((clsCtl_Pacs)objController).mthQueryImageInfo();

            ((clsCtl_Pacs)objController).m_blnLoadImageButton = false;

            // The patient info and image query have already run above. This thread stops image
            // loading, and Join blocks the UI thread until it finishes, so the flag changes are in
            // place before the report and image steps below.
            Thread thr = null;
            thr = new Thread(new ThreadStart(WaitImageLoadCompelete));
            thr.IsBackground = true;
            thr.Start();
            thr.Join();

            clsLogText myLog = null;
            myLog = new clsLogText();

            //强制停止收图线程
            ((clsCtl_Pacs)objController).m_blnNeedLoadImage = false;

            // The header-row check comes only after the image query and the loading stop, so those
            // steps run even for a header double-click.
            if (e != null)
                if (e.RowIndex < 0)
                    return;

            //更新报告为浏览，按操作程度进行相化
            ((clsCtl_Pacs)objController).m_thUpadteIsWritten();

            //判断是否实绿通病人，是绿通病人但是没有缴费则不允许进入报告界面
            try
            {
                // A service proxy is created on every open. If the proxy call fails or no row is
                // selected, the catch below logs the error and the image load still goes ahead
                // with the buttons left as they were.
                Inf_clsPACS_QuerySvc daE = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                // The order ID is read from the selected row's order_id_chr cell, trimmed, and
                // sent together with the global m_strHJALRIRIAID_CHR value.
                if (daE.m_blnIsGreenPatient(dgvPatientInfo.SelectedRows[0].Cells["order_id_chr"].Value.ToString().Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR))
                {
                    bool blnGREEN_PAY_FLAG_INT = daE.m_blnIsGreenPatientPay(dgvPatientInfo.SelectedRows[0].Cells["order_id_chr"].Value.ToString().Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    // For a patient flagged by m_blnIsGreenPatient who has not paid, all report
                    // editing, saving and printing is disabled and the report text is wiped. The
                    // method then returns before any images are loaded.
                    if (blnGREEN_PAY_FLAG_INT == false)
                    {
                        m_cmdSave.Enabled = false;
                        m_cmdAuditing.Enabled = false;
                        m_cmdCancellation.Enabled = false;
                        m_cmdPrint.Enabled = false;
                        m_cmdPrintPreview.Enabled = false;
                        m_cmdRequisition.Enabled = false;
                        ctlRichTextBox3.Clear();
                        ctlRichTextBox4.Clear();
                        ctlRichTextBox3.Enabled = false;
                        ctlRichTextBox4.Enabled = false;
                        m_txtExamineDesc.Clear();
                        m_txtExaminePrompt.Clear();
                        m_txtExamineDesc.Enabled = false;
                        m_txtExaminePrompt.Enabled = false;
                        MessageBox.Show("该病人为绿通病人，无法写报告，请让病人缴费之后再重新操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return;
                    }
                    else
                    {
                        // 绿通病人是否审核缴费后改写
                        m_cmdSave.Enabled = true;
                        m_cmdAuditing.Enabled = true;
                        m_cmdCancellation.Enabled = true;
                        m_cmdPrint.Enabled = true;
                        m_cmdPrintPreview.Enabled = true;

                        ctlRichTextBox3.Enabled = true;
                        ctlRichTextBox4.Enabled = true;
                        m_txtExamineDesc.Enabled = true;
                        m_txtExaminePrompt.Enabled = true;

                        m_cmdRequisition.Enabled = true;
                    }
                }
                else
                {
                    // For other patients, reporting and printing are enabled but auditing stays
                    // off here.
                    m_cmdSave.Enabled = true;
                    m_cmdAuditing.Enabled = false;
                    m_cmdCancellation.Enabled = true;
                    m_cmdPrint.Enabled = true;
                    m_cmdPrintPreview.Enabled = true;
                    ctlRichTextBox3.Enabled = true;
                    ctlRichTextBox4.Enabled = true;
                    m_txtExamineDesc.Enabled = true;
                    m_txtExaminePrompt.Enabled = true;

                    m_cmdRequisition.Enabled = true;
                }

                // Whenever auditing ends up disabled, for example in the branch just above, the
                // unpass button is enabled instead.
                if (!m_cmdAuditing.Enabled)
                    m_cmdUnpass.Enabled = true;


            }
            catch (Exception ex)
            {
                // Errors are only logged. They never stop the open.
                string str = ex.Message;
                clsLogText objLog = new clsLogText();
                bool b = objLog.LogError(ex);
            }

            // This flag is true only while the controller load below runs and is set back to false
            // right after it.
            m_isDoubleCellEventRecursion = true;

            // Saves the current cursor so it can be put back once the wait cursor is no longer
            // needed.
            Cursor cs = this.Cursor;

            m_chkNegative.Checked = false;
            m_chkPositive.Checked = false;
            this.Cursor = Cursors.WaitCursor;

            // On dual-screen setups, the right-hand image form is created once and reused. It also
            // becomes m_frmLookImage, so the controller's load has a window to draw into.
            if (IsDoubleScreen)
            {
                //绘图
                if (m_objWSRight == null)
                {
                    this.m_objWSRight = new frmPacsWSRightNew(this);
                    this.m_objWSRight.MainFrmControl = this;
                    m_frmLookImage = m_objWSRight;
                }

            }
            // Both thumbnail lists are emptied before the load. m_blnDobuleClickSelAllImage is
            // true only for the duration of mthOnDataGrid_DoubleClickCell, so only that call sees
            // the select-all-images mode.
            m_strPatient_name = ((clsCtl_Pacs)objController).m_strGetPatientName(dgvPatientInfo);
            m_ctlBlackImageList.m_mthClearImage();
            m_ctlColorImageList.m_mthClearImage();
            ((clsCtl_Pacs)objController).m_blnDobuleClickSelAllImage = true;
            ((clsCtl_Pacs)objController).mthOnDataGrid_DoubleClickCell();
            ((clsCtl_Pacs)objController).m_blnDobuleClickSelAllImage = false;
            this.Cursor = cs;
            m_isDoubleCellEventRecursion = false;

            // After an open, the rich text boxes are shown and the plain report text boxes are
            // hidden. Applying a template reverses this.
            ctlRichTextBox3.Visible = true;
            ctlRichTextBox4.Visible = true;
            m_txtExamineDesc.Visible = false;
            m_txtExaminePrompt.Visible = false;

            #region 项目差异化，隐藏相关操作
            // Same HB4A single-screen rule as on selection, except that the hand-in and unpass
            // buttons are not touched here.
            if (!IsDoubleScreen)
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HB4A)
                {
                    buttonXP1.Enabled = false;
                    buttonXP3.Enabled = false;
                    m_cmdSave.Enabled = false;
                    m_cmdAuditing.Enabled = false;
                    m_cmdPrint.Enabled = false;
                    m_cmdPrintPreview.Enabled = false;
                    m_cmdCancellation.Enabled = false;
                    m_cmdClear.Enabled = false;
                    m_cmdRequisition.Enabled = false;
                    m_cmdCalculator.Enabled = false;

                }
            }
            #endregion

        }//end dgvPatientInfo_CellDoubleClick

        /// <summary>
        /// 查询病人图像
        /// </summary>
        public void LoadSeries()
        {
            // Opens the current patient's report and images without a grid event. It follows the
            // same steps as the double-click but does not query images or join the loading thread
            // first; it only clears m_blnNeedLoadImage.
            clsLogText myLog = new clsLogText();
            ((clsCtl_Pacs)objController).m_blnNeedLoadImage = false;

            if (m_lsvSerial.CheckedItems.Count < 0)
            {
                return;
            }

            //更新报告为浏览，按操作程度进行相化
            ((clsCtl_Pacs)objController).m_thUpadteIsWritten();

            //判断是否实绿通病人，是绿通病人但是没有缴费则不允许进入报告界面
            try
            {
                // Same payment check as in the double-click. An unpaid patient flagged by
                // m_blnIsGreenPatient returns before images load, and failures are logged and
                // passed over.
                Inf_clsPACS_QuerySvc daE = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                if (daE.m_blnIsGreenPatient(dgvPatientInfo.SelectedRows[0].Cells["order_id_chr"].Value.ToString().Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR))
                {
                    bool blnGREEN_PAY_FLAG_INT = daE.m_blnIsGreenPatientPay(dgvPatientInfo.SelectedRows[0].Cells["order_id_chr"].Value.ToString().Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (blnGREEN_PAY_FLAG_INT == false)
                    {
                        m_cmdSave.Enabled = false;
                        m_cmdAuditing.Enabled = false;
                        m_cmdCancellation.Enabled = false;
                        m_cmdPrint.Enabled = false;
                        m_cmdPrintPreview.Enabled = false;
                        m_cmdRequisition.Enabled = false;
                        ctlRichTextBox3.Clear();
                        ctlRichTextBox4.Clear();
                        ctlRichTextBox3.Enabled = false;
                        ctlRichTextBox4.Enabled = false;
                        m_txtExamineDesc.Clear();
                        m_txtExaminePrompt.Clear();
                        m_txtExamineDesc.Enabled = false;
                        m_txtExaminePrompt.Enabled = false;
                        MessageBox.Show("该病人为绿通病人，无法写报告，请让病人缴费之后再重新操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return;
                    }
                    else
                    {
                        // 绿通病人是否审核缴费后改写
                        m_cmdSave.Enabled = true;
                        m_cmdAuditing.Enabled = true;
                        m_cmdCancellation.Enabled = true;
                        m_cmdPrint.Enabled = true;
                        m_cmdPrintPreview.Enabled = true;

                        ctlRichTextBox3.Enabled = true;
                        ctlRichTextBox4.Enabled = true;
                        m_txtExamineDesc.Enabled = true;
                        m_txtExaminePrompt.Enabled = true;

                        m_cmdRequisition.Enabled = true;
                    }
                }
                else
                {
                    // Unlike the double-click path, auditing is enabled here for patients who do
                    // not take the payment check.
                    m_cmdSave.Enabled = true;
                    m_cmdAuditing.Enabled = true;
                    m_cmdCancellation.Enabled = true;
                    m_cmdPrint.Enabled = true;
                    m_cmdPrintPreview.Enabled = true;
                    ctlRichTextBox3.Enabled = true;
                    ctlRichTextBox4.Enabled = true;
                    m_txtExamineDesc.Enabled = true;
                    m_txtExaminePrompt.Enabled = true;

                    m_cmdRequisition.Enabled = true;
                }// end else

            }
            catch (Exception ex)
            {
                string str = ex.Message;
                clsLogText objLog = new clsLogText();
                bool b = objLog.LogError(ex);
            }

            // Only when the link-system version is off and the site is neither SCSH nor HB4A, the
            // order is checked for unsigned check parts and the answer is kept in blnResult.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.IsLinkSystem) != true && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.SCSH && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.HB4A)
            {
                clsDcl_PACS objWs = new clsDcl_PACS();
                bool blnResult = objWs.m_blnIsHaveCheckPartNotSign(dgvPatientInfo.SelectedRows[0].Cells["order_id_chr"].Value.ToString().Trim());
            }

            // From here on the image load matches the double-click: the flag and wait cursor wrap
            // the controller call, and select-all-images is on only during it.
            m_isDoubleCellEventRecursion = true;

            Cursor cs = this.Cursor;

            m_chkNegative.Checked = false;
            m_chkPositive.Checked = false;
            this.Cursor = Cursors.WaitCursor;

            if (IsDoubleScreen)
            {
                //绘图
                if (m_objWSRight == null)
                {
                    this.m_objWSRight = new frmPacsWSRightNew(this);
                    this.m_objWSRight.MainFrmControl = this;
                    m_frmLookImage = m_objWSRight;
                }

            }
            m_strPatient_name = ((clsCtl_Pacs)objController).m_strGetPatientName(dgvPatientInfo);
            m_ctlBlackImageList.m_mthClearImage();
            m_ctlColorImageList.m_mthClearImage();
            ((clsCtl_Pacs)objController).m_blnDobuleClickSelAllImage = true;
            ((clsCtl_Pacs)objController).mthOnDataGrid_DoubleClickCell();
            ((clsCtl_Pacs)objController).m_blnDobuleClickSelAllImage = false;
            this.Cursor = cs;
            m_isDoubleCellEventRecursion = false;

            ctlRichTextBox3.Visible = true;
            ctlRichTextBox4.Visible = true;
            m_txtExamineDesc.Visible = false;
            m_txtExaminePrompt.Visible = false;

            #region 项目差异化，隐藏相关操作
            // The HB4A single-screen rule here also disables the hand-in and unpass buttons.
            if (!IsDoubleScreen)
            {
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HB4A)
                {
                    m_cmdHandin.Enabled = false;
                    m_cmdUnpass.Enabled = false;
                    buttonXP1.Enabled = false;
                    buttonXP3.Enabled = false;
                    m_cmdSave.Enabled = false;
                    m_cmdAuditing.Enabled = false;
                    m_cmdPrint.Enabled = false;
                    m_cmdPrintPreview.Enabled = false;
                    m_cmdCancellation.Enabled = false;
                    m_cmdClear.Enabled = false;
                    m_cmdRequisition.Enabled = false;
                    m_cmdCalculator.Enabled = false;

                }
            }
            #endregion

        }//LoadSeries

        /// <summary>
        /// View-only open: it waits for image loading to stop, locks and empties the whole report
        /// editor, then loads images like the double-click. It skips the payment check and
        /// m_thUpadteIsWritten.
        /// </summary>
        public void dgvPatient_viewing(object sender, DataGridViewCellEventArgs e)
        {
            Thread thr = new Thread(new ThreadStart(WaitImageLoadCompelete));
            thr.IsBackground = true;
            thr.Start();
            thr.Join();
            clsLogText myLog = new clsLogText();

            ((clsCtl_Pacs)objController).m_blnNeedLoadImage = false;

            // As in the other handlers, a null e passes this check and a header row returns, but
            // only after the loading thread has been joined.
            if (e != null)
                if (e.RowIndex < 0)
                    return;

            // All save, audit, cancel, print and requisition actions are disabled and the report
            // text is cleared, so nothing can be written while viewing.
            m_cmdSave.Enabled = false;
            m_cmdAuditing.Enabled = false;
            m_cmdCancellation.Enabled = false;
            m_cmdPrint.Enabled = false;
            m_cmdPrintPreview.Enabled = false;
            m_cmdRequisition.Enabled = false;
            ctlRichTextBox3.Clear();
            ctlRichTextBox4.Clear();
            ctlRichTextBox3.Enabled = false;
            ctlRichTextBox4.Enabled = false;
            m_txtExamineDesc.Clear();
            m_txtExaminePrompt.Clear();
            m_txtExamineDesc.Enabled = false;
            m_txtExaminePrompt.Enabled = false;

            // Same wrapped controller load as the double-click, without the text box visibility
            // and site-specific changes that follow it there.
            m_isDoubleCellEventRecursion = true;

            Cursor cs = this.Cursor;

            m_chkNegative.Checked = false;
            m_chkPositive.Checked = false;
            this.Cursor = Cursors.WaitCursor;

            if (IsDoubleScreen)
            {
                //绘图
                if (m_objWSRight == null)
                {
                    this.m_objWSRight = new frmPacsWSRightNew(this);
                    this.m_objWSRight.MainFrmControl = this;
                    m_frmLookImage = m_objWSRight;
                }

            }

            m_strPatient_name = ((clsCtl_Pacs)objController).m_strGetPatientName(dgvPatientInfo);

            m_ctlBlackImageList.m_mthClearImage();
            m_ctlColorImageList.m_mthClearImage();
            ((clsCtl_Pacs)objController).m_blnDobuleClickSelAllImage = true;
            ((clsCtl_Pacs)objController).mthOnDataGrid_DoubleClickCell();
            ((clsCtl_Pacs)objController).m_blnDobuleClickSelAllImage = false;
            this.Cursor = cs;
            m_isDoubleCellEventRecursion = false;
        }

        /// <summary>
        /// Tracks the Ctrl and Alt (Keys.Menu) keys on the view box, so that it knows which
        /// modifiers are held while the keys are down.
        /// </summary>
        private void m_ctlViewBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
                m_ctlViewBox.IsCtrl = true;
            if (e.KeyCode == Keys.Menu)
                m_ctlViewBox.IsAlt = true;
        }

        /// <summary>
        /// Clears the same modifier flags when each key is released. Other keys leave them
        /// unchanged.
        /// </summary>
        private void m_ctlViewBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
                m_ctlViewBox.IsCtrl = false;
            if (e.KeyCode == Keys.Menu)
                m_ctlViewBox.IsAlt = false;
        }

        /// <summary>
        /// Switches between the findings panel and the bone age panel. Only one is visible at a
        /// time, and the checked state puts the cursor in tbLevel1.
        /// </summary>
        private void chkBoneAgeReport_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoneAgeReport.Checked)
            {
                m_plnFindings.Visible = false;
                BoneAgeReportPanel.BringToFront();
                BoneAgeReportPanel.Visible = true;
                tbLevel1.Focus();

            }
            else
            {
                m_plnFindings.BringToFront();
                m_plnFindings.Visible = true;
                BoneAgeReportPanel.Visible = false;
            }
        }


        /// <summary>
        /// The report tab's index depends on the layout: it is 2 on a single screen and 1 on dual
        /// screens.
        /// </summary>
        private void m_mthChangeToReportPage()
        {
            int intReportPageIndex = 2;
            if (this.IsDoubleScreen)
                intReportPageIndex = 1;
            this.tabControl1.SelectedIndex = intReportPageIndex;
        }

        /// <summary>
        /// 套用模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdPromptDesc_Click(object sender, EventArgs e)
        {
            //使医生对模板修改后，调用模版界面能反映修改结果
            if (isTemplateChanged)
            {
                // Once a template has been created or edited, the cached template form and client
                // are thrown away and rebuilt. Fixed fallback IDs are used when LoginInfo is null,
                // and the logged-in employee and department otherwise.
                frmTemplate = null;
                m_objTemplate = null;
                string strEmpNO = "0000001";
                string strDeptNO = "0000001";
                if (LoginInfo != null)
                {
                    strEmpNO = LoginInfo.m_strEmpID;
                    strDeptNO = LoginInfo.m_strDepartmentID;
                }
                m_objTemplate = new clsTemplateClient(this, strEmpNO, strDeptNO);
            }

            // Template text goes into the plain report text boxes, so they are shown and the rich
            // text boxes are hidden.
            m_txtExamineDesc.Focus();

            m_txtExaminePrompt.Visible = true;
            ctlRichTextBox3.Visible = false;
            m_txtExamineDesc.Visible = true;
            ctlRichTextBox4.Visible = false;
            // Both branches apply the template the same way and then take the client's current
            // frmTemplate.
            if (frmTemplate == null)
            {
                m_objTemplate.m_mthUseTemplate(true);
                frmTemplate = m_objTemplate.frmTemplate;
            }
            else
            {
                m_objTemplate.m_mthUseTemplate(true);
                frmTemplate = m_objTemplate.frmTemplate;
            }

            // Moves to the report tab, then clears isTemplateChanged so later applies reuse the
            // same client until the next create or edit.
            m_mthChangeToReportPage();
            isTemplateChanged = false;
        }

        /// <summary>
        /// 创建模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCreateTemplate_Click(object sender, System.EventArgs e)
        {
            // Marks the templates as changed, so the next template apply rebuilds the template
            // client and sees the new template.
            m_objTemplate.m_mthCreateTemplate();
            isTemplateChanged = true;
        }

        /// <summary>
        /// 编辑模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdEditTemplate_Click(object sender, System.EventArgs e)
        {
            // Marks the templates as changed after managing them, for the same reason as creating
            // one.
            this.m_objTemplate.m_mthManageTemplate();
            isTemplateChanged = true;
        }

        /// <summary>
        /// 清空
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdClear_Click(object sender, System.EventArgs e)
        {
            // Only on Yes are the two plain report text boxes emptied. The rich text boxes are
            // left unchanged.
            if (MessageBox.Show("确定是否真的清空?", "确认对话框框", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                m_txtExaminePrompt.Clear();
                m_txtExamineDesc.Clear();
            }
        }

        /// <summary>
        /// 保存报告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSave_Click(object sender, System.EventArgs e)
        {
            //保存
            int m_Status = ((clsCtl_Pacs)objController).IRInfo_VO.m_strStatus;
            // A status of 1 is kept; any other value, for example 3, is reset to 0 before saving.
            if (m_Status == 1) ((clsCtl_Pacs)objController).IRInfo_VO.m_strStatus = 1;
            else ((clsCtl_Pacs)objController).IRInfo_VO.m_strStatus = 0;

            // After m_lngSave, the report can be handed in and edited further. Cancellation is
            // turned off once a save has happened.
            m_lngSave();

            //写报告
            m_cmdHandin.Enabled = true;
            m_txtExamineDesc.Enabled = true;
            m_txtExaminePrompt.Enabled = true;

            //保存后，作废按钮失效
            m_cmdCancellation.Enabled = false;
            // Focus moves to hand-in as the usual next step after saving.
            m_cmdHandin.Focus();

            // If the logged-in user is the report's own doctor, the text boxes are tagged with the
            // report doctor's stored ID and name, and that user may modify their last entry.
            if (LoginInfo.m_strEmpID == ((clsCtl_Pacs)objController).IRInfo_VO.m_strReportDoctorID)
            {
                // The ID and the name are copied only when not empty, so an empty value leaves the
                // box's earlier user ID or name in place.
                if (!string.IsNullOrEmpty(((clsCtl_Pacs)objController).IRInfo_VO.m_strReportDoctorID))
                {
                    m_txtExamineDesc.m_StrUserID = ((clsCtl_Pacs)objController).IRInfo_VO.m_strReportDoctorID;
                    m_txtExaminePrompt.m_StrUserID = ((clsCtl_Pacs)objController).IRInfo_VO.m_strReportDoctorID;
                }
                if (!string.IsNullOrEmpty(((clsCtl_Pacs)objController).IRInfo_VO.m_strReportDoctorName))
                {
                    m_txtExamineDesc.m_StrUserName = ((clsCtl_Pacs)objController).IRInfo_VO.m_strReportDoctorName;
                    m_txtExaminePrompt.m_StrUserName = ((clsCtl_Pacs)objController).IRInfo_VO.m_strReportDoctorName;
                }
                // m_BlnCanModifyLast is set to true only in this same-doctor branch; the other
                // branch leaves it unchanged.
                m_txtExamineDesc.m_BlnCanModifyLast = true;
                m_txtExaminePrompt.m_BlnCanModifyLast = true;
                ((clsCtl_Pacs)objController).m_mthSetRichTextModifyColor(this, Color.Red);
            }
            else
            {
                // Any other user tags the edits with their own login ID and name. The modify
                // colour is set to red first.
                m_txtExamineDesc.m_StrUserID = LoginInfo.m_strEmpID;
                m_txtExamineDesc.m_StrUserName = LoginInfo.m_strEmpName;
                m_txtExaminePrompt.m_StrUserID = LoginInfo.m_strEmpID;
                m_txtExaminePrompt.m_StrUserName = LoginInfo.m_strEmpName;
                ((clsCtl_Pacs)objController).m_mthSetRichTextModifyColor(this, Color.Red);
                // For the link-system version or the SCSH site, the colour is then set to black,
                // which replaces the red set just above.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.IsLinkSystem) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SCSH)
                {
                    ((clsCtl_Pacs)objController).m_mthSetRichTextModifyColor(this, Color.Black);
                }
            }
        }
    }//end clss
}//end namespace

/*
 * Switches the report editor's paired rich text panes, builds print data from the form, prints or
 * previews it, and tracks edits on the screen's controls. m_mthUserRTBControlInvoke is the single
 * place that decides which column of a TableLayoutPanel is visible: the first column when revision
 * marks are shown, the second otherwise. The switch methods and the show/hide mark handlers all
 * route through it. m_mthGetPrintData copies the viewer's controls and CurrentVO into a
 * clsImageReportPrintValue, which m_mthPrintDirect and m_mthPrintPre pass to
 * clsPacsImagesReportPrint after m_mthGetDataFromControls has run. Change handlers set
 * RptEditStatus, and each rich text box is stamped with the logged-in user and the mark colours.
 */
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    using jalmeDor.Pacs.Print.Gui;
    using jalmeDor.Pacs.ValueObject;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    public partial class clsCtl_PacsWSLeftScreen : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Makes one column of the panel visible by giving its ColumnStyle width 100 and every
        /// other column width 0, then focuses the rich text box in that column with the caret at
        /// the end of its text. For example, with two columns and p_blnShowMarks false, column 0
        /// gets width 0, column 1 gets width 100, and the box at (1, 0) is focused. Exceptions are
        /// logged, never rethrown.
        /// </summary>
        public void m_mthUserRTBControlInvoke(TableLayoutPanel p_objControl, bool p_blnShowMarks)
        {
            // A single log object serves both catch blocks: the inner one logs the exception
            // object, the outer one logs its string form.
            clsLogText _MethodInvokedLog = new clsLogText();
            try
            {
                if (p_objControl != null)
                {
                    // When called from another thread on a control whose handle exists, the method
                    // re-posts itself asynchronously with the same arguments and does nothing else
                    // on this call. If the handle is not yet created, it falls through and works
                    // on the control from the calling thread.
                    if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                    {
                        p_objControl.BeginInvoke(new Action<TableLayoutPanel, bool>(this.m_mthUserRTBControlInvoke), new object[] { p_objControl, p_blnShowMarks });
                    }
                    else
                    {
                        // SuspendLayout is paired with ResumeLayout(true) in the finally block, so
                        // layout is resumed even after the early return below or after an
                        // exception.
                        p_objControl.SuspendLayout();
                        try
                        {
                            // With no report ID (empty or whitespace) or a current record whose
                            // status is -1, column 0 is shown whatever the flag says. Focus moves
                            // only when p_blnShowMarks is true, and the method then returns
                            // without reaching the normal branch.
                            if (string.IsNullOrWhiteSpace(this.m_objViewer.m_txtRptID.Text.Trim()) || ((this.m_objViewer.CurrentVO != null) && (this.m_objViewer.CurrentVO.m_strStatus == -1L)))
                            {
                                int index = 0;
                                while (index < p_objControl.ColumnCount)
                                {
                                    if (index == 0)
                                    {
                                        p_objControl.ColumnStyles[0].Width = 100f;
                                    }
                                    else
                                    {
                                        p_objControl.ColumnStyles[index].Width = 0f;
                                    }
                                    index++;
                                }
                                // Focus and the caret move only when the cell at column 0, row 0
                                // holds a ctlRichTextBox. Any other control there is left alone.
                                if ((p_blnShowMarks && (p_objControl.GetControlFromPosition(0, 0) != null)) && (p_objControl.GetControlFromPosition(0, 0) is jalmeDor.Base.Control.ctlRichTextBox))
                                {
                                    jalmeDor.Base.Control.ctlRichTextBox box = p_objControl.GetControlFromPosition(0, 0) as jalmeDor.Base.Control.ctlRichTextBox;
                                    box.Focus();
                                    box.SelectionStart = box.TextLength;
                                }
                                return;
                            }
                            // A panel with one column is left unchanged in this branch, because
                            // the column index used when marks are hidden would not exist.
                            if (p_objControl.ColumnCount > 1)
                            {
                                // Showing marks selects column 0. The caret goes to the end of the
                                // text so typing continues after the existing content.
                                if (p_blnShowMarks)
                                {
                                    int index = 0;
                                    while (index < p_objControl.ColumnCount)
                                    {
                                        if (index == 0)
                                        {
                                            p_objControl.ColumnStyles[0].Width = 100f;
                                        }
                                        else
                                        {
                                            p_objControl.ColumnStyles[index].Width = 0f;
                                        }
                                        index++;
                                    }
                                    if ((p_objControl.GetControlFromPosition(0, 0) != null) && (p_objControl.GetControlFromPosition(0, 0) is jalmeDor.Base.Control.ctlRichTextBox))
                                    {
                                        jalmeDor.Base.Control.ctlRichTextBox box2 = p_objControl.GetControlFromPosition(0, 0) as jalmeDor.Base.Control.ctlRichTextBox;
                                        box2.Focus();
                                        box2.SelectionStart = box2.TextLength;
                                    }
                                }
                                else
                                {
                                    // Hiding marks selects column 1 and collapses every other
                                    // column. With three columns, for example, columns 0 and 2
                                    // both get width 0.
                                    int index = 0;
                                    while (index < p_objControl.ColumnCount)
                                    {
                                        if (index == 1)
                                        {
                                            p_objControl.ColumnStyles[1].Width = 100f;
                                        }
                                        else
                                        {
                                            p_objControl.ColumnStyles[index].Width = 0f;
                                        }
                                        index++;
                                    }
                                    if ((p_objControl.GetControlFromPosition(1, 0) != null) && (p_objControl.GetControlFromPosition(1, 0) is jalmeDor.Base.Control.ctlRichTextBox))
                                    {
                                        jalmeDor.Base.Control.ctlRichTextBox box3 = p_objControl.GetControlFromPosition(1, 0) as jalmeDor.Base.Control.ctlRichTextBox;
                                        box3.Focus();
                                        box3.SelectionStart = box3.TextLength;
                                    }
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            _MethodInvokedLog.LogError(exception);
                        }
                        finally
                        {
                            p_objControl.ResumeLayout(true);
                        }
                    }
                }
            }
            catch (Exception exception2)
            {
                _MethodInvokedLog.LogError(exception2.ToString());
            }
        }

        /// <summary>
        /// Routes the flag to the image-report panel, m_tlpReportImage.
        /// </summary>
        public void m_mthImagesReportSwitch(bool p_blnValue)
        {
            this.m_mthUserRTBControlInvoke(this.m_objViewer.m_tlpReportImage, p_blnValue);
        }

        /// <summary>
        /// Routes the flag to the examine panel, m_tlpReportExamine.
        /// </summary>
        public void m_mthDiagnosisReportSwitch(bool p_blnValue)
        {
            this.m_mthUserRTBControlInvoke(this.m_objViewer.m_tlpReportExamine, p_blnValue);
        }

        /// <summary>
        /// Both panels are switched, and the call order decides focus. The panel switched last ends
        /// up with the focused box, here the examine panel, provided each call reaches its focus
        /// step.
        /// </summary>
        public void m_mthReportSwitchFocusOnDiagnosis(bool p_blnValue)
        {
            this.m_mthImagesReportSwitch(p_blnValue);
            this.m_mthDiagnosisReportSwitch(p_blnValue);
        }

        /// <summary>
        /// The same as the method above but in reverse order, so the image-report panel keeps focus
        /// last.
        /// </summary>
        public void m_mthReportSwitchFocusOnImagesRpt(bool p_blnValue)
        {
            this.m_mthDiagnosisReportSwitch(p_blnValue);
            this.m_mthImagesReportSwitch(p_blnValue);
        }

        /// <summary>
        /// The bone-age checkbox chooses between the bone-age panel and the main report panel. The
        /// hidden panel is made invisible and the shown one is brought to the front, with focus on
        /// tbLevel1 or on m_txtExamineDesc.
        /// </summary>
        public void m_mthBoneAgeRptChanged()
        {
            if (this.m_objViewer.m_chkBoneAgeRpt.Checked)
            {
                this.m_objViewer.m_pnlRptMain.Visible = false;
                this.m_objViewer.m_pnlBoneAgeReport.Visible = true;
                this.m_objViewer.m_pnlBoneAgeReport.BringToFront();
                this.m_objViewer.tbLevel1.Focus();
            }
            else
            {
                this.m_objViewer.m_pnlBoneAgeReport.Visible = false;
                this.m_objViewer.m_pnlRptMain.Visible = true;
                this.m_objViewer.m_pnlRptMain.BringToFront();
                this.m_objViewer.m_txtExamineDesc.Focus();
            }
        }

        /// <summary>
        /// Sets the output to null at the start. If a step fails after the object is built,
        /// the exception is logged and the output is set back to null. Callers test
        /// only for null.
        /// </summary>
        private void m_mthGetPrintData(out clsImageReportPrintValue p_objData)
        {
            p_objData = null;
            try
            {
                p_objData = new clsImageReportPrintValue();
                // Every value is read straight from the viewer's controls or from CurrentVO. A
                // null CurrentVO throws here, the catch block runs, and the output becomes null.
                p_objData.m_strHjalririaName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                p_objData.m_strOrderNO = this.m_objViewer.CurrentVO.m_strOrderNO;
                p_objData.m_strReportID = this.m_objViewer.m_txtRptID.Text;
                p_objData.m_strPatientName = this.m_objViewer.m_txtName.Text.Trim();
                p_objData.m_strPatientSex = this.m_objViewer.m_txtSex.Text.Trim();
                p_objData.m_strPatientAge = this.m_objViewer.m_txtAge.Text.Trim();
                p_objData.m_strOffice = this.m_objViewer.m_txtDept.Text.Trim();
                p_objData.m_strBedNO = this.m_objViewer.m_txtBed.Text.Trim();
                // Each date is stored twice: as text in year.month.day form with dots, and as the
                // raw DateTime for the print layout.
                p_objData.m_strExamineDate = this.m_objViewer.m_dtpExamineDate.Value.ToString("yyyy.MM.dd");
                p_objData.m_dtmExamineDate = this.m_objViewer.m_dtpExamineDate.Value;
                p_objData.m_strExamineName = this.m_objViewer.m_txtExamineName.Text.Trim();
                // Appends the unit only when there is a value. For example, "5" becomes "5mm",
                // while an empty box gives an empty string instead of a bare "mm". Layer distance
                // below follows the same rule.
                p_objData.m_strLayerThickness = this.m_objViewer.m_txtLayerThickness.Text.Trim() + "mm";
                if (this.m_objViewer.m_txtLayerThickness.Text.Trim() == "")
                {
                    p_objData.m_strLayerThickness = this.m_objViewer.m_txtLayerThickness.Text.Trim();
                }
                p_objData.m_strLayerDistance = this.m_objViewer.m_txtLayerDistance.Text.Trim() + "mm";
                if (this.m_objViewer.m_txtLayerDistance.Text.Trim() == "")
                {
                    p_objData.m_strLayerDistance = this.m_objViewer.m_txtLayerDistance.Text.Trim();
                }
                p_objData.m_strClinicDiagnose = this.m_objViewer.m_txtClinicExamine.Text.Trim();
                p_objData.m_strExamineDesc = this.m_objViewer.m_txtExamineDesc.Text;
                p_objData.m_strExamineDescXML = this.m_objViewer.m_txtExamineDesc.m_strGetXmlText();
                p_objData.m_strExaminePrompt = this.m_objViewer.m_txtExaminePrompt.Text;
                p_objData.m_strExaminePromptXML = this.m_objViewer.m_txtExaminePrompt.m_strGetXmlText();
                p_objData.m_strReportDoctor = this.m_objViewer.m_txtReportDoctor.Text;
                p_objData.m_strReportDate = this.m_objViewer.m_dtpRptDate.Value.ToString("yyyy.MM.dd");
                p_objData.m_dtmReportDate = this.m_objViewer.m_dtpRptDate.Value;
                p_objData.m_strPatientNO = this.m_objViewer.m_txtPatientNo.Text.Trim();
                p_objData.m_strInHjalririaNO = this.m_objViewer.m_txtInHjalririaID.Text.Trim();
                p_objData.m_strConfirmDoctor = this.m_objViewer.m_txtAduitDoctor.Text.Trim();
                p_objData.m_strConfirmDate = this.m_objViewer.m_dtpAduitDate.Value.ToString("yyyy.MM.dd");
                p_objData.m_dtmConfirmDate = this.m_objViewer.m_dtpAduitDate.Value;
                // The PACS number goes into exactly one of the CT, X-ray or MRI fields, chosen by
                // the label text. CT is tested first, so a label containing both "CT" and "MR"
                // counts as CT. A label matching none of the tests leaves all three fields unset.
                if (this.m_objViewer.m_lblPacsNO.Text.Contains("CT"))
                {
                    p_objData.m_strCTNO = this.m_objViewer.m_txtPacsID.Text.Trim();
                }
                else if ((this.m_objViewer.m_lblPacsNO.Text.Contains("X光") || this.m_objViewer.m_lblPacsNO.Text.Contains("CR")) || this.m_objViewer.m_lblPacsNO.Text.Contains("DX"))
                {
                    p_objData.m_strXRayNO = this.m_objViewer.m_txtPacsID.Text.Trim();
                }
                else if (this.m_objViewer.m_lblPacsNO.Text.Contains("MR"))
                {
                    p_objData.m_strMRINO = this.m_objViewer.m_txtPacsID.Text.Trim();
                }
                // Reassigns the report ID in trimmed form, replacing the untrimmed value set
                // earlier.
                p_objData.m_strReportID = this.m_objViewer.m_txtRptID.Text.Trim();
                p_objData.m_strImageSeq = this.m_objViewer.m_txtImageSeq.Text.Trim();
                // A missing or unreadable badge file is ignored, and the report prints without the
                // hjalriria icon.
                try
                {
                    p_objData.m_imageBadges = Image.FromFile(string.Format("{0}\\Picture\\HjalririaIcon.bmp", Application.StartupPath));
                }
                catch
                {
                }
                p_objData.m_strTechnician = this.m_objViewer.CurrentVO.m_strOPRDOCTORNAME_CHR;
                p_objData.m_strSendDoctor = this.m_objViewer.CurrentVO.m_strSendDoctor;
                // Only sub-report type 1 (bone age) copies the fourteen level values, the fourteen
                // score values and the total score. Every other type is stored as 0, and those
                // fields are not set.
                if (this.m_objViewer.CurrentVO.m_intSubReportType == 1)
                {
                    p_objData.m_intSubReportType = this.m_objViewer.CurrentVO.m_intSubReportType;
                    p_objData.m_intLevel01 = this.m_objViewer.CurrentVO.m_intLevel01;
                    p_objData.m_intLevel02 = this.m_objViewer.CurrentVO.m_intLevel02;
                    p_objData.m_intLevel03 = this.m_objViewer.CurrentVO.m_intLevel03;
                    p_objData.m_intLevel04 = this.m_objViewer.CurrentVO.m_intLevel04;
                    p_objData.m_intLevel05 = this.m_objViewer.CurrentVO.m_intLevel05;
                    p_objData.m_intLevel06 = this.m_objViewer.CurrentVO.m_intLevel06;
                    p_objData.m_intLevel07 = this.m_objViewer.CurrentVO.m_intLevel07;
                    p_objData.m_intLevel08 = this.m_objViewer.CurrentVO.m_intLevel08;
                    p_objData.m_intLevel09 = this.m_objViewer.CurrentVO.m_intLevel09;
                    p_objData.m_intLevel10 = this.m_objViewer.CurrentVO.m_intLevel10;
                    p_objData.m_intLevel11 = this.m_objViewer.CurrentVO.m_intLevel11;
                    p_objData.m_intLevel12 = this.m_objViewer.CurrentVO.m_intLevel12;
                    p_objData.m_intLevel13 = this.m_objViewer.CurrentVO.m_intLevel13;
                    p_objData.m_intLevel14 = this.m_objViewer.CurrentVO.m_intLevel14;
                    p_objData.m_intScore01 = this.m_objViewer.CurrentVO.m_intScore01;
                    p_objData.m_intScore02 = this.m_objViewer.CurrentVO.m_intScore02;
                    p_objData.m_intScore03 = this.m_objViewer.CurrentVO.m_intScore03;
                    p_objData.m_intScore04 = this.m_objViewer.CurrentVO.m_intScore04;
                    p_objData.m_intScore05 = this.m_objViewer.CurrentVO.m_intScore05;
                    p_objData.m_intScore06 = this.m_objViewer.CurrentVO.m_intScore06;
                    p_objData.m_intScore07 = this.m_objViewer.CurrentVO.m_intScore07;
                    p_objData.m_intScore08 = this.m_objViewer.CurrentVO.m_intScore08;
                    p_objData.m_intScore09 = this.m_objViewer.CurrentVO.m_intScore09;
                    p_objData.m_intScore10 = this.m_objViewer.CurrentVO.m_intScore10;
                    p_objData.m_intScore11 = this.m_objViewer.CurrentVO.m_intScore11;
                    p_objData.m_intScore12 = this.m_objViewer.CurrentVO.m_intScore12;
                    p_objData.m_intScore13 = this.m_objViewer.CurrentVO.m_intScore13;
                    p_objData.m_intScore14 = this.m_objViewer.CurrentVO.m_intScore14;
                    p_objData.m_intTotalScore = this.m_objViewer.CurrentVO.m_intTotalScore;
                }
                else
                {
                    p_objData.m_intSubReportType = 0;
                }
                // The title is chosen by priority: bone-age type first, then a non-blank CT
                // number, then MR, then X-ray. The fields tested here are the ones filled by the
                // label check above.
                if (p_objData.m_intSubReportType == 1)
                {
                    p_objData.m_strReportTitle = "骨龄测量报告书";
                }
                else if (p_objData.m_strCTNO.Trim() != "")
                {
                    p_objData.m_strReportTitle = "CT诊断报告书";
                }
                else if (p_objData.m_strMRINO.Trim() != "")
                {
                    p_objData.m_strReportTitle = "MR诊断报告书";
                }
                else if (p_objData.m_strXRayNO.Trim() != "")
                {
                    p_objData.m_strReportTitle = "X光诊断报告书";
                }
                // The images are copied into an array, and m_szGetLargestSize over that array
                // gives the image size used for layout.
                p_objData.m_objImages = this.m_objViewer.m_ctlBlackImageList.Pictures.ToArray();
                p_objData.m_szImage = clsImageReportPicture.m_szGetLargestSize(p_objData.m_objImages);
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
                p_objData = null;
            }
        }

        /// <summary>
        /// The order of steps matters. Controls are synced to the model, the print data is built,
        /// the document is printed, the report is marked printed (status 1), and the record list is
        /// refreshed. Null print data skips everything after the build.
        /// </summary>
        public void m_mthPrintDirect()
        {
            try
            {
                this.m_mthGetDataFromControls();
                clsImageReportPrintValue p_objData = null;
                this.m_mthGetPrintData(out p_objData);
                if (p_objData != null)
                {
                    new clsPacsImagesReportPrint(p_objData, false).m_mthPrintDocument();
                    // The refresh happens only when the status update returns a positive result.
                    // It is skipped when intFlat is 1.
                    if (this.m_mthUpdateReportPrintStatus(p_objData.m_strReportID, 1) > 0L)
                    {
                        if (this.intFlat == 1)
                        {
                            return;
                        }
                        // A BackgroundWorker throws if RunWorkerAsync is called while it is still
                        // running, so the refresh is skipped when the worker is busy.
                        if (!this.m_objViewer.m_bgwSelectRecord.IsBusy)
                        {
                            this.m_objViewer.m_bgwSelectRecord.RunWorkerAsync();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
                // Every exception is logged, but a dialog appears only when the message contains
                // this specific phrase. IndexOf with start 0 and count Length searches the whole
                // message.
                if (exception.Message.IndexOf("无效的设置", 0, exception.Message.Length) != -1)
                {
                    MessageBox.Show("错误消息:\"" + exception.Message + "\n\n处理建议: \"请检查您的打印机所在计算机的IP设置是否正确或者打印配置文件是否被意外修改\"", "打印错误");
                }
            }
        }

        /// <summary>
        /// Follows the same data path as direct printing but opens a preview dialog instead. The
        /// print status is not updated and the list is not refreshed.
        /// </summary>
        public void m_mthPrintPre()
        {
            try
            {
                this.m_mthGetDataFromControls();
                clsImageReportPrintValue p_objData = null;
                this.m_mthGetPrintData(out p_objData);
                if (p_objData != null)
                {
                    new clsPacsImagesReportPrint(p_objData, false).m_mthShowPrevPrintDialog();
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
                if (exception.Message.IndexOf("无效的设置", 0, exception.Message.Length) != -1)
                {
                    MessageBox.Show("错误消息:\"" + exception.Message + "\n\n处理建议: \"请检查您的打印机所在计算机的IP设置是否正确或者打印配置文件是否被意外修改\"", "打印错误");
                }
            }
        }

        /// <summary>
        /// Does nothing when any running process is named "calc", so at most one instance is
        /// launched from here. A failure to enumerate processes or to start the calculator is
        /// logged and reported to the user.
        /// </summary>
        public void m_mthShowCalculator()
        {
            try
            {
                foreach (Process process in Process.GetProcesses())
                {
                    if (process.ProcessName.Trim() == "calc")
                    {
                        return;
                    }
                }
                Process.Start("calc.exe");
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
                MessageBox.Show("无法打开可用计算器!");
            }
        }

        /// <summary>
        /// Returns true when the report date is later than the examine date. If it is equal or
        /// earlier (equal dates, for example, count as not later), the user is asked. Yes resets
        /// ReportDate to now and returns true. No, or an exception, returns false.
        /// </summary>
        public bool m_blnCompareReportDate()
        {
            try
            {
                if (this.m_objViewer.ReportDate <= this.m_objViewer.ExamineDate)
                {
                    if (MessageBox.Show("[报告日期]应比[检查日期]迟,现已默认为当前时间.\n\n是否继续[保存]", "报告日期", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        this.m_objViewer.ReportDate = DateTime.Now;
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
            }
            return false;
        }

        /// <summary>
        /// Tooltip handler for inserted-text marks. It reads the user name, time and sequence from
        /// a clsInsertEventArg. A sequence of 1 shows no tooltip. When the args are of another
        /// type, the sequence stays -1, so a tooltip is still shown with an empty name and
        /// placeholder time.
        /// </summary>
        private void m_mthShowReviseMarksTips(object sender, EventArgs e)
        {
            string p_strUserName = "";
            DateTime p_dtmInsertTime = DateTime.MinValue;
            int p_intUserSeq = -1;
            try
            {
                if (((e != null) && (e is jalmeDor.Base.Control.clsInsertEventArg)) && (e is jalmeDor.Base.Control.clsInsertEventArg))
                {
                    jalmeDor.Base.Control.clsInsertEventArg box = e as jalmeDor.Base.Control.clsInsertEventArg;
                    p_strUserName = box.m_strUserName;
                    p_dtmInsertTime = box.m_dtmInsertTime;
                    p_intUserSeq = box.m_intUserSeq;
                }
                if (p_intUserSeq != 1)
                {
                    StringBuilder builder = new StringBuilder();
                    builder.AppendLine(string.Format("用户姓名 : {0}", p_strUserName));
                    // DateTime.MinValue means no time was supplied, so a dashed placeholder is
                    // shown instead of a formatted date.
                    if (p_dtmInsertTime != DateTime.MinValue)
                    {
                        builder.AppendLine(string.Format("修改时间 : {0} {1}", p_dtmInsertTime.ToLongDateString(), p_dtmInsertTime.ToLongTimeString()));
                    }
                    else
                    {
                        builder.AppendLine("修改时间 : ----年--月--日 --:--:--");
                    }
                    // The sender is cast directly. A sender that is not a ctlRichTextBox throws
                    // InvalidCastException, which the catch block logs.
                    this.m_objViewer.m_ttpTextInfo.SetToolTip((jalmeDor.Base.Control.ctlRichTextBox)sender, builder.ToString());
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Tooltip handler for deletion marks. Unlike the insert handler, it has no sequence check,
        /// so a tooltip is set on every call.
        /// </summary>
        private void m_mthShowDeleteMarksTips(object sender, EventArgs e)
        {
            string p_strUserName = "";
            DateTime p_dtmDeleteTime = DateTime.MinValue;
            try
            {
                if (((e != null) && (e is jalmeDor.Base.Control.clsDoubleStrikeThoughEventArg)) && (e is jalmeDor.Base.Control.clsDoubleStrikeThoughEventArg))
                {
                    jalmeDor.Base.Control.clsDoubleStrikeThoughEventArg arg = e as jalmeDor.Base.Control.clsDoubleStrikeThoughEventArg;
                    p_strUserName = arg.m_strUserName;
                    p_dtmDeleteTime = arg.m_dtmDeleteTime;
                }
                StringBuilder builder = new StringBuilder();
                builder.AppendLine(string.Format("用户姓名 : {0}", p_strUserName));
                if (p_dtmDeleteTime != DateTime.MinValue)
                {
                    builder.AppendLine(string.Format("删除时间 : {0} {1}", p_dtmDeleteTime.ToLongDateString(), p_dtmDeleteTime.ToLongTimeString()));
                }
                else
                {
                    builder.AppendLine("删除时间 : ----年--月--日 --:--:--");
                }
                this.m_objViewer.m_ttpTextInfo.SetToolTip((jalmeDor.Base.Control.ctlRichTextBox)sender, builder.ToString());
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
            }
        }

        /// <summary>
        /// For a ctlRichTextBox whose parent is a TableLayoutPanel, shows the marks column of the
        /// image-report panel. The panel is fixed and does not depend on which panel holds the
        /// sender.
        /// </summary>
        private void m_mthShowEditMarksTipsDesc(object sender, EventArgs e)
        {
            try
            {
                if (((sender != null) && (sender is jalmeDor.Base.Control.ctlRichTextBox)) && ((((jalmeDor.Base.Control.ctlRichTextBox)sender).Parent != null) && (((jalmeDor.Base.Control.ctlRichTextBox)sender).Parent is TableLayoutPanel)))
                {
                    this.m_mthUserRTBControlInvoke(this.m_objViewer.m_tlpReportImage, true);
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
            }
        }

        /// <summary>
        /// The same test as the handler above, but it shows the marks column of the examine panel.
        /// </summary>
        private void m_mthShowEditMarksTipsPrompt(object sender, EventArgs e)
        {
            try
            {
                if (((sender != null) && (sender is jalmeDor.Base.Control.ctlRichTextBox)) && ((((jalmeDor.Base.Control.ctlRichTextBox)sender).Parent != null) && (((jalmeDor.Base.Control.ctlRichTextBox)sender).Parent is TableLayoutPanel)))
                {
                    this.m_mthUserRTBControlInvoke(this.m_objViewer.m_tlpReportExamine, true);
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Switches the image-report panel to its second column. ctlRichTextBox3 receives the text
        /// of m_txtExamineDesc only when the description is non-blank and ctlRichTextBox3 is blank,
        /// so existing content there is never overwritten.
        /// </summary>
        private void m_mthHideEditMarksTipsDesc(object sender, EventArgs e)
        {
            try
            {
                if (((sender != null) && (sender is jalmeDor.Base.Control.ctlRichTextBox)) && ((((jalmeDor.Base.Control.ctlRichTextBox)sender).Parent != null) && (((jalmeDor.Base.Control.ctlRichTextBox)sender).Parent is TableLayoutPanel)))
                {
                    this.m_mthUserRTBControlInvoke(this.m_objViewer.m_tlpReportImage, false);
                    if (((this.m_objViewer.m_txtExamineDesc != null) && !string.IsNullOrWhiteSpace(this.m_objViewer.m_txtExamineDesc.Text)) && ((this.m_objViewer.ctlRichTextBox3 != null) && string.IsNullOrWhiteSpace(this.m_objViewer.ctlRichTextBox3.Text.Trim())))
                    {
                        if (!string.IsNullOrWhiteSpace(this.m_objViewer.m_txtExamineDesc.Text) && string.IsNullOrWhiteSpace(this.m_objViewer.ctlRichTextBox3.Text.Trim()))
                        {
                            this.m_objViewer.ctlRichTextBox3.Text = this.m_objViewer.m_txtExamineDesc.Text;
                        }
                        else if (this.m_objViewer.m_txtExamineDesc.Text != this.m_objViewer.ctlRichTextBox3.Text)
                        {
                            this.m_objViewer.ctlRichTextBox3.Text = this.m_objViewer.m_txtExamineDesc.Text;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Switches the examine panel to its second column, then syncs ctlRichTextBox4 from
        /// m_txtExaminePrompt. The first test fills a blank target, and the second overwrites any
        /// difference, so afterwards the two plain texts are always equal. A blank prompt clears a
        /// non-blank target.
        /// </summary>
        private void m_mthHideEditMarksTipsPrompt(object sender, EventArgs e)
        {
            try
            {
                if (((sender != null) && (sender is jalmeDor.Base.Control.ctlRichTextBox)) && ((((jalmeDor.Base.Control.ctlRichTextBox)sender).Parent != null) && (((jalmeDor.Base.Control.ctlRichTextBox)sender).Parent is TableLayoutPanel)))
                {
                    this.m_mthUserRTBControlInvoke(this.m_objViewer.m_tlpReportExamine, false);
                    if ((this.m_objViewer.m_txtExaminePrompt != null) && (this.m_objViewer.ctlRichTextBox4 != null))
                    {
                        if (!string.IsNullOrWhiteSpace(this.m_objViewer.m_txtExaminePrompt.Text) && string.IsNullOrWhiteSpace(this.m_objViewer.ctlRichTextBox4.Text.Trim()))
                        {
                            this.m_objViewer.ctlRichTextBox4.Text = this.m_objViewer.m_txtExaminePrompt.Text;
                        }
                        else if (this.m_objViewer.m_txtExaminePrompt.Text != this.m_objViewer.ctlRichTextBox4.Text)
                        {
                            this.m_objViewer.ctlRichTextBox4.Text = this.m_objViewer.m_txtExaminePrompt.Text;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Hooks only the direct children of the control, not deeper descendants.
        /// </summary>
        private void m_mthSetChangeStatus(Control p_objControl)
        {
            try
            {
                if ((p_objControl != null) && (p_objControl.Controls != null))
                {
                    foreach (Control control in p_objControl.Controls)
                    {
                        this.m_mthSetEditStatusControlInvoke(control);
                    }
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Any change in a hooked text box or checkbox marks the report as edited.
        /// </summary>
        private void m_mthTextChange(object sender, EventArgs e)
        {
            this.m_objViewer.RptEditStatus = true;
        }

        /// <summary>
        /// Each call adds another handler subscription, so hooking the same control twice raises
        /// the edit flag twice per change. Only TextBoxBase and CheckBox controls are hooked; other
        /// control types are ignored.
        /// </summary>
        public void m_mthSetEditStatusControlInvoke(Control p_objControl)
        {
            try
            {
                if (((p_objControl != null) && (p_objControl.InvokeRequired)) && p_objControl.IsHandleCreated)
                {
                    p_objControl.BeginInvoke(new Action<Control>(this.m_mthSetEditStatusControlInvoke), new object[] { p_objControl });
                }
                else if (p_objControl is TextBoxBase)
                {
                    TextBoxBase base2 = p_objControl as TextBoxBase;
                    base2.TextChanged += new EventHandler(this.m_mthTextChange);
                }
                else if (p_objControl is CheckBox)
                {
                    CheckBox box = p_objControl as CheckBox;
                    box.CheckedChanged += new EventHandler(this.m_mthTextChange);
                }
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.ToString());
            }
        }

        /// <summary>
        /// Walks the control tree recursively. The exact full type name must match, so a class
        /// derived from ctlRichTextBox is not stamped here. Controls whose type name is "DataGrid"
        /// are not descended into.
        /// </summary>
        private void m_mthSetRichTextBoxAttribInControl(Control p_ctlControl)
        {
            if (p_ctlControl.GetType().FullName == "jalmeDor.Base.Control.ctlRichTextBox")
            {
                this.m_mthSetRichTextBoxAttrib((jalmeDor.Base.Control.ctlRichTextBox)p_ctlControl);
            }
            if (p_ctlControl.HasChildren && (p_ctlControl.GetType().Name != "DataGrid"))
            {
                foreach (Control control in p_ctlControl.Controls)
                {
                    this.m_mthSetRichTextBoxAttribInControl(control);
                }
            }
        }

        /// <summary>
        /// Stamps the logged-in employee's ID and name on the box and sets its mark colours: black
        /// for m_ClrOldPartInsertText and red for m_ClrDST.
        /// </summary>
        private void m_mthSetRichTextBoxAttrib(Control p_objRichTextBox)
        {
            if (p_objRichTextBox is jalmeDor.Base.Control.ctlRichTextBox)
            {
                jalmeDor.Base.Control.ctlRichTextBox box = p_objRichTextBox as jalmeDor.Base.Control.ctlRichTextBox;
                box.m_StrUserID = this.m_objViewer.LoginInfo.m_strEmpID;
                box.m_StrUserName = this.m_objViewer.LoginInfo.m_strEmpName;
                box.m_ClrOldPartInsertText = Color.Black;
                box.m_ClrDST = Color.Red;
            }
        }

        /// <summary>
        /// Loads Pacs.Opr.File.Gui.dll from the startup folder by path. LoadFile sits outside the
        /// try block, so a missing or unloadable file throws to the caller.
        /// </summary>
        public void m_mthClearDisc()
        {
            string strAssemblyPath = Application.StartupPath + "\\Pacs.Opr.File.Gui.dll";
            Assembly objAssembly = Assembly.LoadFile(strAssemblyPath);
            try
            {
                // The file manager is created by reflection and its method is called late-bound
                // through dynamic. If the type is absent, CreateInstance returns null and the call
                // throws, and only the message is logged.
                dynamic objFileManager = objAssembly.CreateInstance("jalmeDor.Pacs.Opr.File.Gui.clsImageFileManager");
                objFileManager.m_mthClearDisc();
            }
            catch (Exception exception)
            {
                new clsLogText().LogError(exception.Message);
            }
        }
    }
}

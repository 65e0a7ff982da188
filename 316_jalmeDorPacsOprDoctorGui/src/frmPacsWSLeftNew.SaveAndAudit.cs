/*
 * Saves, audits, cancels and prints the imaging report shown in this form, handing validation and
 * persistence to the controller cast to clsCtl_Pacs and then reflecting the result in the patient
 * grid's Status_Msg column and in which command buttons are enabled. The save button path is
 * m_lngSave, and auditing first calls m_lngSave_t. Both share the report date check, the default
 * report doctor and the m_blnCanceled branch into m_mthCancelToSave. The grid row to update is
 * found by matching the first element of the string array in m_cmdCancellation.Tag against the
 * ORDER_ID_CHR cell. The rest of the code handles template insertion, rich text context menu
 * commands, requisition lookup through a dynamically loaded assembly, grid row numbering and
 * coloring, and tooltips for inserted or struck-through text.
 */
using System;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Pacs.Print.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.CustomForm.Gui;
using jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui;
using System.Reflection;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using System.ServiceModel;

using jalmeDor.Pub.Template.Gui;
using System.Data.SqlClient;
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    //影像左侧浏览
    public partial class frmPacsWSLeftNew : frmMDI_Child_Base
    {
        /// <summary>
        /// Returns 0 when the user declines the report date correction or the controller's
        /// validation fails, and 1 otherwise, whether the report was saved or went through the
        /// cancelled-report path.
        /// </summary>
        internal long m_lngSave()
        {
            //[报告日期]应比[检查日期]迟,默认为当前时间
            if (this.dateTimePicker1.Value <= this.m_dtpExamine.Value)
            {
                // An equal date also counts as too early, so a report dated exactly at the examine
                // time also triggers the prompt; answering No aborts with 0 before validation
                // runs.
                if (MessageBox.Show("[报告日期]应比[检查日期]迟,现已默认为当前时间.\n\n是否[保存]", "报告日期", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // The report date is set to the current time rather than derived from the
                    // examine date, so with a past examine date the check is satisfied afterwards.
                    this.dateTimePicker1.Value = DateTime.Now;
                }
                else
                {
                    return 0;
                }
            }

            //(bug号：PRIS-3374)发现当一个报告医生不写诊断也不写检查所见就保存了，这时候，没有给报告医生赋值；以及域名验证通过后，保存摄片的图片数据信息，我给他加入到if里面
            //设置当前报告医生为报告人，如果没有报告医生
            if (string.IsNullOrEmpty(this.txtReportDoctor.SelectedValue))
            {
                // Sets both the display text and the ID, so validation and the save see the
                // logged-in employee as reporter when no report doctor was picked.
                this.txtReportDoctor.Text = this.LoginInfo.m_strEmpName;
                this.txtReportDoctor.SelectedValue = this.LoginInfo.m_strEmpID;
            }

            // Records whether the saved order was found in the grid; only then does the
            // reselection step below run.
            bool blnSelectItem = false;
            // A failed validation returns 0 with no further changes, though the date and doctor
            // set above stay in place.
            if (!((clsCtl_Pacs)this.objController).m_blnValidate())
            {
                return 0;
            }
            else
            {
                // Declared outside the loop so the index of the matched row is still available to
                // the reselection step after the save.
                int intIndex = 0;
                // The rich text editors are shown and the plain text boxes hidden before either
                // branch below runs.
                this.ctlRichTextBox3.Visible = true;
                this.ctlRichTextBox4.Visible = true;
                this.m_txtExamineDesc.Visible = false;
                this.m_txtExaminePrompt.Visible = false;
                // The controller's m_blnCanceled flag chooses between a normal save and the
                // cancelled-report path, which asks whether to rewrite the report.
                if (!((clsCtl_Pacs)this.objController).m_blnCanceled)
                {
                    ((clsCtl_Pacs)this.objController).m_mthSaveData();
                    // Marks the content as saved; the editors' change handlers and template
                    // insertion clear this flag again.
                    bSaved = true;

                    //保存后报告获得结果，更新dataGridView中的结果状态
                    if (this.m_cmdCancellation.Tag != null)
                    {
                        // The Tag holds the order ID at index 0 and the doctor ID at index 1, as
                        // m_mthCancelToSave reads them; only the order ID is needed here.
                        string[] strTags = (string[])this.m_cmdCancellation.Tag;
                        int intRowsCount = this.dgvPatientInfo.RowCount;

                        for (intIndex = 0; intIndex < intRowsCount; intIndex++)
                        {
                            // Both sides are trimmed, so a Tag value " 123 " matches a row whose
                            // ORDER_ID_CHR is "123"; the loop stops at the first match.
                            if (strTags[0].Trim() == this.dgvPatientInfo["ORDER_ID_CHR", intIndex].Value.ToString().Trim())
                            {
                                // A row already waiting for audit keeps "待审"; any other status,
                                // including "审核", is shown as "保存" after the save.
                                if (Convert.ToString(this.dgvPatientInfo["Status_Msg", intIndex].Value) != "待审")
                                    this.dgvPatientInfo["Status_Msg", intIndex].Value = "保存";
                                blnSelectItem = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A cancelled report is not saved here; m_mthCancelToSave either marks the row
                    // and locks the buttons or reopens the report for editing.
                    m_mthCancelToSave();
                }

                //保存报告图像
                ((clsCtl_Pacs)this.objController).m_mthSaveImageData();

                // Report images are saved by the preceding call in both branches before this.
                // Reselection runs only when the save branch found the row, so intIndex still
                // points at it because that loop broke on the match.
                if (blnSelectItem)
                {
                    int intRowsCount = this.dgvPatientInfo.RowCount;
                    string[] strTags = (string[])this.m_cmdCancellation.Tag;

                    for (int intTmpIndex = 0; intTmpIndex < intRowsCount; intTmpIndex++)
                    {
                        if (strTags[0].Trim() == this.dgvPatientInfo["ORDER_ID_CHR", intTmpIndex].Value.ToString().Trim())
                        {
                            // Setting CurrentCell to column 0 of the matched row moves the grid
                            // selection back to the saved order.
                            this.dgvPatientInfo.CurrentCell = this.dgvPatientInfo[0, intIndex];
                            break;
                        }
                    }
                }

                //保存按钮在可用状态
                this.m_cmdSave.Enabled = true;

                //设置更改内容部分标记为否
                m_blnIsChange = false;

                // The save button stays enabled and m_blnIsChange is cleared, so print and preview
                // stop asking for a save until the content changes again.
                return 1;
            }

        }

        /// <summary>
        /// (取消报告时，将控件的状态还原为可编写模式)
        /// </summary>
        private void m_mthCancelToSave()
        {
            string strOrderID = "";
            string strDoctorID = "";
            string strImagedItemClassID = "", strImageClassID = "";

            // Without a Tag nothing happens. With one, the order and doctor IDs are taken trimmed
            // from indexes 0 and 1, and the template buttons for description and prompt are
            // re-enabled in either answer.
            if (this.m_cmdCancellation.Tag != null)
            {
                string[] strTags = (string[])this.m_cmdCancellation.Tag;
                strOrderID = strTags[0].Trim();
                strDoctorID = strTags[1].Trim();

                //设置诊断描述和处理意见可以使用模板
                this.m_cmdDescMenu.Enabled = true;
                this.m_cmdPromptDesc.Enabled = true;

                // Answering No keeps the report closed. The row shows "保存" when the cancel button
                // is already disabled and "作废" when it is enabled, and then the cancel and unpass
                // buttons are both disabled.
                if (MessageBox.Show("是否重新写报告？", "jalmeDor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    int intRowsCount = this.dgvPatientInfo.RowCount;
                    for (int intIndex = 0; intIndex < intRowsCount; intIndex++)
                    {
                        if (strOrderID == this.dgvPatientInfo["ORDER_ID_CHR", intIndex].Value.ToString().Trim())
                        {
                            if (!this.m_cmdCancellation.Enabled)
                            {
                                this.dgvPatientInfo["Status_Msg", intIndex].Value = "保存";
                            }
                            else
                            {
                                this.dgvPatientInfo["Status_Msg", intIndex].Value = "作废";
                            }
                            break;
                        }
                    }
                    this.m_cmdCancellation.Enabled = false;
                    this.m_cmdUnpass.Enabled = false;
                }
                //(状态数据被更改)
                else
                {
                    // The current order and doctor IDs go in, and the order ID comes back through
                    // the first out parameter, so the row search after the reload uses the ID this
                    // call returns.
                    long lngRes = ((clsCtl_Pacs)this.objController).m_lngReuseImageReport(out strOrderID, strOrderID, strDoctorID, out strImagedItemClassID);
                    if (lngRes > 0)
                    {
                        ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strStatus = 1;
                        this.m_cmdSave.Enabled = true;
                        this.m_cmdAuditing.Enabled = true;
                        this.m_cmdCancellation.Enabled = false;
                        this.m_cmdPrint.Enabled = false;
                        this.m_cmdPrintPreview.Enabled = false;
                        // The query reloads the grid, so the reopened order is looked up again by
                        // ID and made the current row in the refreshed list.
                        m_cmdQuery_Click(null, null);
                        int intRowsCount = this.dgvPatientInfo.RowCount;
                        for (int intIndex = 0; intIndex < intRowsCount; intIndex++)
                        {
                            if (strOrderID == this.dgvPatientInfo["ORDER_ID_CHR", intIndex].Value.ToString().Trim())
                            {
                                this.dgvPatientInfo.CurrentCell = this.dgvPatientInfo[0, intIndex];
                                break;
                            }
                        }
                    }
                }
            }
        }


        //影像检查申请单
        private void m_cmdRequisition_Click(object sender, EventArgs e)
        {
            clsImageReportInfo oblPatientInfo = null;
            // Becomes true only when a requisition form actually opened; it decides whether the
            // order ID fallback runs and whether the final message is shown.
            bool blnRet = false;
            ((clsCtl_Pacs)this.objController).GetSelectedPatientInfo(clsCtl_Pacs.intDataGridIndex, out oblPatientInfo);
            if (oblPatientInfo != null)
            {
                //按申请单号打开外部申请单
                if (blnRet == false)
                {
                    // First attempt: the request report ID stored on the report info opens the
                    // form directly; null and empty both skip to the fallback.
                    if (oblPatientInfo.m_strRequestReportID != null)
                    {
                        if (oblPatientInfo.m_strRequestReportID != "")
                        {
                            string strCurrPath = Assembly.GetEntryAssembly().Location;
                            // The interface assembly is expected next to the entry executable; if
                            // the file is absent, the handler returns at once without the final
                            // message.
                            string strFilePath = Path.GetDirectoryName(strCurrPath) + "\\Mt.Interface.Client.dll";
                            if (!File.Exists(strFilePath))
                            {
                                return;
                            }

                            //首先加载外部申请接口
                            Assembly assembly = null;
                            // LoadFile runs before the try, so a load failure is not caught by the
                            // logging handler below.
                            assembly = Assembly.LoadFile(strFilePath);

                            try
                            {
                                // The type is created by name and called through dynamic, so a
                                // missing type or method fails at run time; the exception is
                                // logged, blnRet stays false and the order ID path is tried next.
                                dynamic RisInterface = assembly.CreateInstance("jalmeDor.Mt.Interface.Client.clsRisInterface");
                                RisInterface.m_mthOpenForm(oblPatientInfo.m_strRequestReportID);
                                blnRet = true;
                            }
                            catch (Exception ex)
                            {
                                clsLogText oblGnpLogText = new clsLogText();
                                oblGnpLogText.LogDetailError(ex, true);
                            }
                        }
                    }
                }
                //获取外部申请单信息
                if (blnRet == false)
                {
                    // Second attempt: the query service maps the order ID, for the current
                    // hjalriria, to a report GUID that opens the same form.
                    if (oblPatientInfo.m_strOrderID != null)
                    {
                        if (oblPatientInfo.m_strOrderID != "")
                        {
                            Inf_clsPACS_QuerySvc oblService = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                            string outReportGUID;
                            // A result of 0 or less shows a fetch failure message, and because
                            // blnRet stays false the final message follows as well.
                            long lngRes = oblService.m_mthSelectApp_order_id_chrByOrder_id_chr(oblPatientInfo.m_strOrderID, out outReportGUID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            if (lngRes > 0)
                            {
                                // An empty GUID skips opening and falls through to the final
                                // message.
                                if (outReportGUID != "")
                                {
                                    string strCurrPath = Assembly.GetEntryAssembly().Location;
                                    string strFilePath = Path.GetDirectoryName(strCurrPath) + "\\Mt.Interface.Client.dll";
                                    if (!File.Exists(strFilePath))
                                    {
                                        return;
                                    }

                                    //首先加载外部申请接口
                                    Assembly assembly = null;
                                    assembly = Assembly.LoadFile(strFilePath);

                                    try
                                    {
                                        dynamic RisInterface = assembly.CreateInstance("jalmeDor.Mt.Interface.Client.clsRisInterface");
                                        RisInterface.m_mthOpenForm(outReportGUID);
                                        blnRet = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        clsLogText oblGnpLogText = new clsLogText();
                                        oblGnpLogText.LogDetailError(ex, true);
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("取出数据失败!");                              
                            }
                        }
                    }
                }
            }
            // Shown whenever neither path opened a form, including when no patient is selected.
            if (blnRet == false)
                MessageBox.Show("没有数据显示!");
        }
        /// <summary>
        /// Runs the same date, doctor, validation and save steps as m_lngSave as the first step of
        /// auditing. Differences: the row is marked "审核" even if it was pending, report images are
        /// not saved here, the audit button state is adjusted, and the save button ends disabled.
        /// </summary>
        internal long m_lngSave_t()
        {
            //[报告日期]应比[检查日期]迟,默认为当前时间
            if (this.dateTimePicker1.Value <= this.m_dtpExamine.Value)
            {
                if (MessageBox.Show("[报告日期]应比[检查日期]迟,现已默认为当前时间.\n\n是否[保存]", "报告日期", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    this.dateTimePicker1.Value = DateTime.Now;
                }
                else
                {
                    return 0;
                }
            }

            //(bug号：PRIS-3374)发现当一个报告医生不写诊断也不写检查所见就保存了，这时候，没有给报告医生赋值；以及域名验证通过后，保存摄片的图片数据信息，我给他加入到if里面
            //设置当前报告医生为报告人，如果没有报告医生
            if (string.IsNullOrEmpty(this.txtReportDoctor.SelectedValue))
            {
                this.txtReportDoctor.Text = this.LoginInfo.m_strEmpName;
                this.txtReportDoctor.SelectedValue = this.LoginInfo.m_strEmpID;
            }

            bool blnSelectItem = false;
            if (!((clsCtl_Pacs)this.objController).m_blnValidate())
            {
                return 0;
            }
            else
            {
                int intIndex = 0;
                this.ctlRichTextBox3.Visible = true;
                this.ctlRichTextBox4.Visible = true;
                this.m_txtExamineDesc.Visible = false;
                this.m_txtExaminePrompt.Visible = false;
                if (!((clsCtl_Pacs)this.objController).m_blnCanceled)
                {
                    ((clsCtl_Pacs)this.objController).m_mthSaveData();
                    bSaved = true;

                    //保存后报告获得结果，更新dataGridView中的结果状态
                    if (this.m_cmdCancellation.Tag != null)
                    {
                        string[] strTags = (string[])this.m_cmdCancellation.Tag;
                        int intRowsCount = this.dgvPatientInfo.RowCount;

                        for (intIndex = 0; intIndex < intRowsCount; intIndex++)
                        {
                            if (strTags[0].Trim() == this.dgvPatientInfo["ORDER_ID_CHR", intIndex].Value.ToString().Trim())
                            {
                                // Unlike m_lngSave, the status is set to "审核" whatever the row
                                // showed before.
                                this.dgvPatientInfo["Status_Msg", intIndex].Value = "审核";
                                blnSelectItem = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The cancelled-report path is the same as in m_lngSave, so auditing a
                    // cancelled report can reopen it for editing.
                    m_mthCancelToSave();
                }

                if (blnSelectItem)
                {
                    int intRowsCount = this.dgvPatientInfo.RowCount;
                    string[] strTags = (string[])this.m_cmdCancellation.Tag;

                    for (int intTmpIndex = 0; intTmpIndex < intRowsCount; intTmpIndex++)
                    {
                        if (strTags[0].Trim() == this.dgvPatientInfo["ORDER_ID_CHR", intTmpIndex].Value.ToString().Trim())
                        {
                            this.dgvPatientInfo.CurrentCell = this.dgvPatientInfo[0, intIndex];
                            break;
                        }
                    }
                    // Whether the audit button is enabled depends on the derived-version and
                    // hjalriria settings.
                    if(clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.HBDeriveVersion)||clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria==enmHjalriria.editsoftVersion)
                    {
                        // In this branch the audit button can only be switched on; nothing here
                        // disables it.
                        if(dgvPatientInfo["Status_Msg", intIndex].Value=="待审")
                            this.m_cmdAuditing.Enabled = true;
                    }
                    else
                    {
                        // The other branch can only disable the audit button, and it then moves
                        // focus to that button either way.
                        if (this.dgvPatientInfo["Status_Msg", intIndex].Value != "审核")
                        {
                            this.m_cmdAuditing.Enabled = false;
                        }
                        this.m_cmdAuditing.Focus();
                    }
                }

                //保存按钮在可用状态
                this.m_cmdSave.Enabled = false;

                //设置更改内容部分标记为否
                m_blnIsChange = false;

                // Returns 1 with the save button disabled and m_blnIsChange cleared, so the
                // unsaved-change check in print and preview no longer applies.
                return 1;
            } 
        }
        //审核
        private void m_cmdAuditing_Click(object sender, EventArgs e)
        {
            // Auditing stops without further action when m_lngSave_t returns 0, that is, when the
            // date prompt is declined or validation fails.
            if (m_lngSave_t() <= 0)
            {
                return;
            }
            //[报告日期]应比[检查日期]迟,默认为当前时间
            if (this.dateTimePicker1.Value > DateTime.Now)
            {
                // This second check rejects a report date later than now. Together with the check
                // in m_lngSave_t, the date must be after the examine date and not after the
                // current time.
                if (MessageBox.Show("[报告日期]应比[检查日期]迟,现已默认为当前时间.\n\n是否[保存]", "报告日期", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    this.dateTimePicker1.Value = DateTime.Now;
                }
                else
                {
                    return;
                }
            }
            // Only a result above 0 changes the grid and buttons, but the print focus, clearing
            // m_blnIsChange and the image step below run either way.
            int intResult = ((clsCtl_Pacs)this.objController).m_mthAuditing();
            bool blnSelectItem = false;

            if (intResult > 0)
            {
                if (this.m_cmdCancellation.Tag != null)
                {
                    string[] strTags = (string[])this.m_cmdCancellation.Tag;
                    string strOrderID = strTags[0];
                    int intRowsCount = this.dgvPatientInfo.RowCount;
                    for (int intIndex = 0; intIndex < intRowsCount; intIndex++)
                    {
                        if (strOrderID == this.dgvPatientInfo["ORDER_ID_CHR", intIndex].Value.ToString().Trim())
                        {
                            this.dgvPatientInfo["Status_Msg", intIndex].Value = "审核";
                            blnSelectItem = true;
                            break;
                        }
                    }
                }
                // After a successful audit the report becomes read-only. Save, hand-in and audit
                // are off; printing, preview, unpass and cancellation are on; and the controller's
                // read-only mode, both text boxes and both date pickers are disabled.
                this.m_cmdSave.Enabled = false;
                this.m_cmdHandin.Enabled = false;
                this.m_cmdAuditing.Enabled = false;
                this.m_cmdPrint.Enabled = true;
                this.m_cmdPrintPreview.Enabled = true;
                this.m_cmdUnpass.Enabled = true;
                this.m_cmdCancellation.Enabled = true;
                ((clsCtl_Pacs)this.objController).m_mthSetReadOnly(true);
                this.m_txtExamineDesc.Enabled = false;
                this.m_txtExaminePrompt.Enabled = false;
                this.dateTimePicker1.Enabled = false;
                m_dtpAduitDate.Enabled = false;
            }
            this.m_cmdPrint.Focus();
            m_blnIsChange = false;

            //如果有影像，则异步调用影像处理
            try
            {
                // Background work is queued only when the black image list holds at least one
                // picture; an exception from this check or from queueing is shown to the user.
                if(m_ctlBlackImageList.Pictures.Count > 0)
                {
                    //异步将方法加入到线程池队列
                    Action action = new Action(m_mthToZip);
                    // BeginInvoke runs m_mthToZip on a thread pool thread and returns at once; no
                    // callback or EndInvoke is attached.
                    action.BeginInvoke(null, null);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The finally block first closes the tips form through the controller and then disposes
        /// it, each only when the form reference is not null.
        /// </summary>
        public void m_mthToZip()
        {
            frmTipsForm oblTipsFrm = null;
            try
            {
            }
            catch (Exception ex)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError(ex.ToString());
            }
            finally
            {
                if (oblTipsFrm != null)
                {
                    ((clsCtl_Pacs)this.objController).CloseTipsForm(oblTipsFrm);
                }
                if (oblTipsFrm != null)
                {
                    (oblTipsFrm).Dispose();
                    oblTipsFrm = null;
                }
            }
        }

        /// <summary>
        /// 取消报告
        /// </summary>
        private void m_cmdCancellation_Click(object sender, EventArgs e)
        {
            // Only a positive result from the controller sets the report status to 3 and passes
            // control to m_mthCancelToSave, which asks whether to rewrite the report.
            int intResult = ((clsCtl_Pacs)this.objController).m_mthCancellation();
            if (intResult > 0)
            {
                ((clsCtl_Pacs)this.objController).IRInfo_VO.m_strStatus = 3;
                m_mthCancelToSave();
            }
        }
        /// <summary>
        /// 打印预览
        /// </summary>
        private void m_cmdPrintPre_Click(object sender, EventArgs e)
        {
            try
            {
                // Preview is refused only when content changed and the save button is enabled, and
                // every exception, including one from the preview call, is swallowed.
                if (m_blnIsChange && this.m_cmdSave.Enabled == true)
                {
                    MessageBox.Show("影像报告内容已经发生更改，请先保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.m_cmdSave.Focus();
                    return;
                }
                ((clsCtl_Pacs)this.objController).m_mthPrintPre();
            }
            catch { }
        }
        //直接打印
        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Same unsaved-change rule as preview; any exception from the direct print call
                // shows a message asking to check the printer connection.
                if (m_blnIsChange && this.m_cmdSave.Enabled == true)
                {
                    MessageBox.Show("影像报告内容已经发生更改，请先保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.m_cmdSave.Focus();
                    return;
                }
                ((clsCtl_Pacs)this.objController).m_mthPrintDirect();
            }
            catch
            {
                MessageBox.Show("打印时出现异常，请检查打印机是否正常连接");
            }
        }

        /// <summary>
        /// 调用计算器
        /// </summary>
        private void m_cmdCalculator_Click(object sender, EventArgs e)
        {
            this.m_mthShowCalc();
        }

        /// <summary>
        /// 使用模板
        /// </summary>
        private void m_cmdDescMenu_Click(object sender, EventArgs e)
        {
            var blnOkClick = false;
            // bSaved is passed when the form is constructed, before the business type chosen from
            // the focused editor and the properties below are set.
            var frmTemplate = new frmUseTemplate(GuideTypeList.ParamReport, bSaved);
            //判断光标位置设置焦点
            if (ctlRichTextBox3.Focused == true) { frmTemplate.BusinessType = TemplateBusinessType.IRInspectionSymptom; }
            else if (ctlRichTextBox4.Focused == true) { frmTemplate.BusinessType = TemplateBusinessType.IRDiagnoseDescription; }
            // The template form receives the report aim, order genre, examine class and item,
            // patient sex and age, report date, examine part, examine doctor and report doctor ID;
            // the body part is always passed as an empty string.
            frmTemplate.Reason = txtReportAim.SelectedValue;
            frmTemplate.OrderClassId = m_strOrderGenre;
            frmTemplate.CheckClassId = lblExamineClassId.Text;
            frmTemplate.CheckItemId = m_lblExamineItemID.Text;
            frmTemplate.CheckBodypart = "";
            frmTemplate.Gender = cbxPatientSex.Text;
            frmTemplate.Age = lblPatientAge.Text;
            frmTemplate.CheckDate = this.dateTimePicker1.Text;
            frmTemplate.RadioPosition = this.m_strExaminePart;
            frmTemplate.CheckDoctor = this.m_lblExaminDoctor.Text;
            frmTemplate.RadioDoctor = this.txtReportDoctor.SelectedValue;
            // The callback's sender carries the text. The literal "OnTemplateSelected" only marks
            // a selection, while any other value is inserted as RTF into the editor that matches
            // BusinessType.
            frmTemplate.OnOkClick = ((sender1, e1) =>
            {
                var s = sender1.ToString();
                if (s == "OnTemplateSelected")
                {
                    blnOkClick = true;
                    return;
                }
                // With a business type other than the two editor types, nothing is inserted, but
                // bSaved is still cleared.
                if (frmTemplate.BusinessType.Equals(TemplateBusinessType.IRInspectionSymptom) == true)
                {
                    ctlRichTextBox3.Focus();
                    ctlRichTextBox3.Select();
                    ctlRichTextBox3.m_mthInsertNoItalicRTF(s);
                }
                else if (frmTemplate.BusinessType.Equals(TemplateBusinessType.IRDiagnoseDescription) == true)
                {
                    ctlRichTextBox4.Focus();
                    ctlRichTextBox4.Select();
                    ctlRichTextBox4.m_mthInsertNoItalicRTF(s);
                }
                bSaved = false;
                blnOkClick = true;
            });
            // ShowDialog blocks until the template form closes, so every insertion through the
            // callback happens while it is open.
            frmTemplate.ShowDialog();
        }
        /// <summary>
        /// Treats the number as an address and appends each byte up to the first zero byte as the
        /// char with the same code. For example, bytes 0x41 0x42 0x00 give "AB". Bytes above 127
        /// become Latin-1 code points and are not decoded as a multibyte encoding.
        /// </summary>
        public unsafe string m_mthGetImageIDNew(Int64 p_lngImageID)
        {
            byte* bypImg = (byte*)p_lngImageID;
            string str = "";
            while (*bypImg != 0)
            {
                str = str + ((Char)*(bypImg++)).ToString();
            }
            return str;
        }


        /// <summary>
        /// Selects every item whose trimmed picture ID equals p_strPictureID in one list:
        /// m_lvwImage1 when m_rdo1 is checked and p_blnBlack is true, or m_lvwImage2 when m_rdo2 is
        /// checked and p_blnBlack is false. Items without a Tag are skipped, and existing
        /// selections are not cleared.
        /// </summary>
        private void m_mthSetListItemSelected(string p_strPictureID, bool p_blnBlack)
        {
            clsImageReportPicture oblImageReportPicture;
            if (m_rdo1.Checked && p_blnBlack)
            {
                for (int intCulmn = 0; intCulmn < m_lvwImage1.Items.Count; intCulmn++)
                {
                    if (m_lvwImage1.Items[intCulmn].Tag != null)
                    {
                        oblImageReportPicture = (clsImageReportPicture)m_lvwImage1.Items[intCulmn].Tag;
                        if (oblImageReportPicture.m_strPictureID.Trim() == p_strPictureID)
                        {
                            m_lvwImage1.Items[intCulmn].Selected = true;
                        }
                    }
                }
            }
            if (m_rdo2.Checked && !p_blnBlack)
            {
                for (int intCulmn = 0; intCulmn < m_lvwImage2.Items.Count; intCulmn++)
                {
                    if (m_lvwImage2.Items[intCulmn].Tag != null)
                    {
                        oblImageReportPicture = (clsImageReportPicture)m_lvwImage2.Items[intCulmn].Tag;
                        if (oblImageReportPicture.m_strPictureID.Trim() == p_strPictureID)
                        {
                            m_lvwImage2.Items[intCulmn].Selected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除图像
        /// </summary>
        private void mnuDeleteImage_Click(object sender, EventArgs e)
        {
            ((clsCtl_Pacs)this.objController).m_mthDelImageFromListView();
        }

        /// <summary>
        /// 检查号改变时自动读取基本信息
        /// </summary>
        private void tbtDiagnoseNo_Leave(object sender, EventArgs e)
        {
            // Leaving the field runs the card lookup, so the entry is converted once focus moves
            // away.
            m_mthGetDiagnoseNo();
        }

        private void m_mthGetDiagnoseNo()
        {
            // Empty text is left untouched and nothing is looked up.
            if (!string.IsNullOrEmpty(tbtDiagnoseNo.Text))
            {
                string strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                // When hjalriria setting 1711 is "1", the card lookup runs only with chkPatientCard
                // checked. Otherwise every non-empty entry is converted.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1711", strHjalririaId) == "1")
                {
                    if (chkPatientCard.Checked == false)
                        return;
                }
                // The trimmed entry is replaced by whatever clsPatientCardTool returns for it.
                tbtDiagnoseNo.Text = clsPatientCardTool.m_strGetPatientCard(tbtDiagnoseNo.Text.Trim());
            }
        }

        private void BoneAgeReportPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Parses the sender's ToString text. On the first change it keeps what follows "Text:";
        /// later it keeps the tail with the same length as the first stored entry. For example, if
        /// the first entry was "abc", a later string ending in "xyz" stores "xyz".
        /// </summary>
        private void ctlRichTextBox4_TextChanged(object sender, EventArgs e)
        {
            string strText = sender.ToString();
            if (listText.Count < 1)
            {
                int i = strText.IndexOf("Text:");
                strText = strText.Substring(i + 5);
            }
            else
            {
                int intEndIndex = listText[0].Length;
                strText = strText.Substring(strText.Length - intEndIndex);
            }
            strText = strText.Trim();
            listText.Add(strText);
            //只要内容改变就会提示保存
            bSaved = false;
        }
        /// <summary>
        /// This handler and the two below only clear bSaved, so any change in either editor marks
        /// the report unsaved.
        /// </summary>
        private void ctlRichTextBox4_m_evtTextChange(object sender, EventArgs e)
        {
            bSaved = false;
        }

        private void ctlRichTextBox3_m_evtTextChange(object sender, EventArgs e)
        {
            bSaved = false;
        }

        private void ctlRichTextBox3_TextChanged(object sender, EventArgs e)
        {
            bSaved = false;
        }




        #region 右键菜单处理

        /// <summary>
        /// 删除
        /// </summary>
        private void mnuExamineDescDelete_Click(object sender, EventArgs e)
        {
            // Each context menu command acts on whichever ctlRichTextBox is the form's active
            // control; other controls are ignored and every exception is swallowed.
            try
            {
                // Delete removes no text here; it applies the double strikethrough marking to the
                // selection, and the tooltip handler below shows who struck it and when.
                if (this.ActiveControl is ctlRichTextBox)
                {
                    ((ctlRichTextBox)this.ActiveControl).m_mthSelectionDoubleStrikeThough(true);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 复制
        /// </summary>
        private void mnuExamineDescCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveControl is ctlRichTextBox)
                {
                    ((ctlRichTextBox)this.ActiveControl).Copy();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        private void mnuExamineDescCut_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveControl is ctlRichTextBox)
                {
                    ((ctlRichTextBox)this.ActiveControl).Cut();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void mnuExamineDescPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveControl is ctlRichTextBox)
                {
                    ((ctlRichTextBox)this.ActiveControl).Paste();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 上标
        /// </summary>
        private void mnuUpside_Click(object sender, EventArgs e)
        {
            // The two script menu items differ only in the argument: 0 here and 1 in the subscript
            // item below.
            try
            {
                if (this.ActiveControl is ctlRichTextBox)
                {
                    ((ctlRichTextBox)this.ActiveControl).m_mthSetSelectionScript(0);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 下标
        /// </summary>
        private void mnuDownpside_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ActiveControl is ctlRichTextBox)
                {
                    ((ctlRichTextBox)this.ActiveControl).m_mthSetSelectionScript(1);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The negative and positive boxes exclude each other only when one is checked; unchecking
        /// one leaves the other as it is.
        /// </summary>
        private void m_chkNegative_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_chkNegative.Checked == true)
            {
                this.m_chkPositive.Checked = false;
            }
        }

        private void m_chkPositive_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_chkPositive.Checked == true)
            {
                this.m_chkNegative.Checked = false;
            }
        }

        /// <summary>
        /// Every key press, including keys that change nothing, sets the part-changed flag.
        /// </summary>
        private void txtExamineName_KeyPress(object sender, KeyPressEventArgs e)
        {
            //将诊断名称改变标记改为是
            this.m_blnIsPartChange = true;
        }

        /// <summary>
        /// 双击打开序列影像
        /// </summary>
        private void lsvSerial_DoubleClick(object sender, EventArgs e)
        {
            // Loading needs either a nonzero checknum or checks set; otherwise a reminder to tick
            // a series is shown and nothing is loaded.
            if (checknum == 0 && !checks)
            {
                MessageBox.Show("温馨提示：请勾选您需要加载的序列。");
            }
            else
            {
                ((clsCtl_Pacs)this.objController).m_blnLoadImageButton = true;
                ((clsCtl_Pacs)this.objController).mthQueryImageInfo();
                // The order matters: the controller is flagged for button loading and queries
                // image info before preview mode is turned off, the series are loaded and i is
                // reset to 0.
                m_bolIsPreview = false;
                LoadSeries();
                i = 0;
            }
        }
        /// <summary>
        /// 序列双击
        /// </summary>
        private void lsvImages_DoubleClick(object sender, EventArgs e)
        {
            // Turns preview off and reuses the grid's cell double-click handler, passing null for
            // both sender and arguments.
            m_bolIsPreview = false;
            this.dgvPatientInfo_CellDoubleClick(null, null);
        }
        /// <summary>
        /// After every binding, column 0 is renumbered from 1 in row order, whichever branch runs.
        /// </summary>
        private void dgvPatientInfo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            int intCount = 1;

            // Full status coloring is used unless the HB derive version is on and the hjalriria is
            // not the editsoft version. The general version always gets full coloring, while the
            // other branch colors only audited rows.
            if (!(clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.HBDeriveVersion) && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.editsoftVersion) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GeneralVersion)
            {
                foreach (DataGridViewRow tmpRow in dgvPatientInfo.Rows)
            {
                tmpRow.Cells[0].Value = intCount;

                intCount++;

                // Full coloring: "审核" green, "待审" orange, "保存" silver, "退审" red. The selection
                // color matches only for "保存" and "退审", so those rows keep their color when
                // selected, and the selected text is black on every row.
                switch (tmpRow.Cells["Status_Msg"].Value.ToString())
                {
                    case "审核":
                        tmpRow.DefaultCellStyle.BackColor = Color.LawnGreen;
                        break;
                    case "待审":
                        tmpRow.DefaultCellStyle.BackColor = Color.Orange;
                        break;
                    case "保存":
                        tmpRow.DefaultCellStyle.BackColor = Color.Silver;
                        tmpRow.DefaultCellStyle.SelectionBackColor = Color.Silver;
                        break;
                    case "退审":
                        tmpRow.DefaultCellStyle.BackColor = Color.Red;
                        tmpRow.DefaultCellStyle.SelectionBackColor = Color.Red;
                        break;
                    default:
                        break;
                }
                tmpRow.DefaultCellStyle.SelectionForeColor = Color.Black;
            }

        }
            else
            {
                // Only "审核" rows get a color in this branch, and the selection colors are left
                // unchanged.
                foreach (DataGridViewRow tmpRow in dgvPatientInfo.Rows)
                {
                    tmpRow.Cells[0].Value = intCount;
                    intCount++;
                    switch (tmpRow.Cells["Status_Msg"].Value.ToString())
                    {
                        case "审核":
                            tmpRow.DefaultCellStyle.BackColor = Color.LawnGreen;
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion

        private void panel11_Paint(object sender, PaintEventArgs e)
        {

        }


        #region 议配置处理

        private void ctlRichTextBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse down moves focus to the clicked control, so the context menu commands, which
            // act on ActiveControl, target the editor under the pointer.
            Control ctlSelected = sender as Control;
            if (ctlSelected != null)
            {
                ctlSelected.Select();
            }
        }

        /// <summary>
        /// Builds a tooltip with the inserting user's name and time from a clsInsertEventArg; any
        /// other argument leaves the name empty, the time at MinValue and the sequence at -1.
        /// </summary>
        private void txtDiag_m_evtExaminePromptMouseEnterInsertText(object p_objSender, EventArgs p_objArg)
        {
            string strUserName = "";
            DateTime dtmInsertTime = DateTime.MinValue;
            //添加用户序号
            int intUserSeq = -1;
            if (p_objArg is clsInsertEventArg)
            {
                clsInsertEventArg oEvtArg = (p_objArg as clsInsertEventArg);
                strUserName = oEvtArg.m_strUserName;
                dtmInsertTime = oEvtArg.m_dtmInsertTime;
                intUserSeq = oEvtArg.m_intUserSeq;
            }
            //默认诊断进来的for循环,会添加用户序号为1
            if (intUserSeq != 1)
            {
                string strInfo = "用户姓名 : " + strUserName + "\r\n添加时间 : ";
                // Both m_dtmEmptyDate and MinValue count as no time, and a dashed placeholder is
                // shown instead of a date.
                if ((dtmInsertTime != m_dtmEmptyDate) && (dtmInsertTime != DateTime.MinValue))
                {
                    strInfo += dtmInsertTime.ToLongDateString() + " " + dtmInsertTime.ToLongTimeString();
                }
                else
                {
                    strInfo += "----年--月--日 --:--:--";
                }
                m_ttpTextInfo.SetToolTip((ctlRichTextBox)p_objSender, strInfo);
            }
        }

        /// <summary>
        /// Builds the deletion tooltip from a clsDoubleStrikeThoughEventArg with the same date
        /// placeholder rule, but without the user sequence filter, so it is set for every such
        /// event.
        /// </summary>
        private void txtDiag_m_evtMouseEnterExaminePrompt(object p_objSender, EventArgs p_objArg)
        {
            string strUserName = "";
            DateTime dtmDeleteTime = DateTime.MinValue;
            if (p_objArg is clsDoubleStrikeThoughEventArg)
            {
                clsDoubleStrikeThoughEventArg oEvtArg = (p_objArg as clsDoubleStrikeThoughEventArg);
                strUserName = oEvtArg.m_strUserName;
                dtmDeleteTime = oEvtArg.m_dtmDeleteTime;
            }
            string strInfo = "用户姓名 : " + strUserName + "\r\n删除时间 : ";
            if ((dtmDeleteTime != m_dtmEmptyDate) && (dtmDeleteTime != DateTime.MinValue))
            {
                strInfo += dtmDeleteTime.ToLongDateString() + " " + dtmDeleteTime.ToLongTimeString();
            }
            else
            {
                strInfo += "----年--月--日 --:--:--";
            }
            m_ttpTextInfo.SetToolTip((ctlRichTextBox)p_objSender, strInfo);
        }

  
        #endregion

        private void mniShowEMR_Click(object sender, EventArgs e)
        {
            ((clsCtl_Pacs)this.objController).m_mthShowEMR();

        }

        /// <summary>
        /// After the controller shows the history, both editors are overwritten with the
        /// controller's patient view and advance texts, which replaces what they held.
        /// </summary>
        private void mniShowHistoryReport_Click(object sender, EventArgs e)
        {
            ((clsCtl_Pacs)this.objController).m_mthShowHistory();
            this.ctlRichTextBox3.Text = ((clsCtl_Pacs)this.objController).m_strPatientView;
            this.ctlRichTextBox4.Text = ((clsCtl_Pacs)this.objController).m_strPatientAdvance;
        }
    }
}

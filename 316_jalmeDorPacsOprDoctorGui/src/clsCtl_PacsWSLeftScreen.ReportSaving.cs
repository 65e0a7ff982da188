/*
 * Handles the report-editing side of the PACS doctor workstation: saving a report, auditing it,
 * voiding it, reusing a voided one, picking the technician, and marshalling control updates onto
 * the UI thread. m_mthSaveReportData is the main path. It validates the current report, then
 * either sends a voided report down the reuse path or gathers the form fields and calls the add or
 * edit wrapper. After that it stores any new pictures from the image list. Each domain wrapper
 * turns an m_objDomain result above zero into true, logs exceptions and, in some cases, shows its
 * own failure message. The ...Invoke helpers re-post themselves onto the control's thread when
 * called from another thread.
 */
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
using System;
using System.Collections.Generic;
using jalmeDor;
using Pub.Utility;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Pacs.Base.Gui;
using System.IO;
using Microsoft.CSharp.RuntimeBinder;
using System.Reflection;
using Pacs.Control.Gui;
using System.Drawing;
using static jalmeDor.Base.Gui.clsBasePublicFunc;

    public partial class clsCtl_PacsWSLeftScreen:clsController_Base
    {
        #region "保存报告"
        /// <summary>
        /// 保存报告
        /// </summary>
        /// <returns></returns>
        private bool m_mthSaveReportData()
        {
            // Any exception anywhere in the save is logged and the method falls through to return
            // false, so callers only ever see a bool.
            try
            {
                //保存前先检查实体是否为空
                if (m_objViewer.CurrentVO != null)
                {
                    //时间判断
                    if (!m_blnCompareReportDate())
                    {
                        // The date check is the first gate, before any other validation or dialog,
                        // so a report that fails it is not modified at all.
                        return false;
                    }

                    // A report cannot be saved until the viewer reports that negative or positive
                    // has been ticked.
                    if (!m_objViewer.ValidateNP)
                    {
                        System.Windows.Forms.MessageBox.Show("保存报告前，请先勾选阴性或阳性!");
                        return false;
                    }

                    // When no report doctor is selected, the logged-in employee's name and ID are
                    // filled in, so a saved report always carries a doctor.
                    if (string.IsNullOrWhiteSpace(m_objViewer.m_txtReportDoctor.SelectedValue))
                    {
                        m_objViewer.m_txtReportDoctor.Text = m_objViewer.LoginInfo.m_strEmpName;
                        m_objViewer.m_txtReportDoctor.SelectedValue = m_objViewer.LoginInfo.m_strEmpID;
                    }

                    //已审核提示
                    if (m_objViewer.CurrentVO.m_strStatus == 2)
                    {
                        // Status 2 is treated as audited and is read-only here; the save stops
                        // before any field is read from the controls.
                        System.Windows.Forms.MessageBox.Show("当前病人报告记录已审核，无法继续修改！"
                                                            , "提示"
                                                            , System.Windows.Forms.MessageBoxButtons.OK
                                                            , System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return false;
                    }
                    //如果该病人状态为作废，则复用报告
                    if (m_objViewer.CurrentVO.m_strStatus == 3)
                    {
                        //如果该病人状态为作废则提示操作者是否重写报告
                        if (System.Windows.Forms.MessageBox.Show("当前病人报告记录已作废，是否重写报告", "系统提示"
                                                                , System.Windows.Forms.MessageBoxButtons.YesNo
                                                                , System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
                        {
                            // Status 3 is treated as voided. Answering No cancels the save;
                            // answering Yes reuses the report instead of editing the voided
                            // record.
                            return false;
                        }

                        // Both IDs start empty so that they are defined even if the reuse call
                        // fails before it assigns them.
                        string strNewOrderID = "";//新增病人唯一编号,复用报告中为影像对象OrderID
                        string strNewReportID = "";//新增报告单号
                        clsImageReportInfo objvoImageReport = m_objViewer.CurrentVO;

                        //复用报告操作，写入病历信息表
                        if (m_mthReuseReportData(objvoImageReport, out strNewReportID, out strNewOrderID))
                        {
                            //新增医学影像关联关系成功
                            if (!string.IsNullOrWhiteSpace(strNewReportID))
                            {
                                //重新读取报告信息
                                m_objViewer.CurrentVO = m_objGetReportInfo(strNewReportID);
                                // The viewer's current report is replaced with the record that was
                                // just re-read, so later edits apply to the reused report and not
                                // to the voided one.
                                MessageTip.Show("报告复用成功!", TipIcon.Info);
                                // The list refresh is started only when the background worker is
                                // idle, because RunWorkerAsync on a busy BackgroundWorker throws
                                // InvalidOperationException.
                                if (!m_objViewer.m_bgwSelectRecord.IsBusy)
                                {
                                    m_objViewer.m_bgwSelectRecord.RunWorkerAsync();
                                }
                                return true;
                            }
                        }
                        // Reached when the reuse fails or its returned ID is blank; the voided
                        // report is left as it was.
                        return false;
                    }
                    //读取数据
                    bool blnFlag = false;
                    // The form fields must be copied into CurrentVO before the add or edit call,
                    // otherwise the old values would be written.
                    m_mthGetDataFromControls();
                    //Report_ID IS NULL 新增，反之修改
                    if (string.IsNullOrWhiteSpace(m_objViewer.m_txtRptID.Text.Trim()))
                    {
                        // An empty report-ID box means the report has never been saved. On success
                        // m_mthAddReportData writes the new ID into that box, and on failure it
                        // clears the box.
                        blnFlag = m_mthAddReportData(m_objViewer.CurrentVO);
                       
                    }
                    else
                    {
                        // A non-empty report-ID box means the report already exists, so its
                        // current VO is written over the existing record.
                        blnFlag = m_mthEditReportData(m_objViewer.CurrentVO);
                    }
                    //报告保存成功保存图像
                    if (!string.IsNullOrWhiteSpace(m_objViewer.m_txtRptID.Text.Trim()))
                    {
                        //将控件中图片集合对象的图片信息入库
                        string strPicID = "";
                        // Pictures are stored whenever the report-ID box is non-blank after the
                        // add or edit step. A failed add has already cleared the box, so no
                        // pictures are saved in that case.
                        List<clsImageReportPicture> p_lstPictures = m_objViewer.m_ctlBlackImageList.Pictures;
                        if (p_lstPictures != null && p_lstPictures.Count > 0)
                        {
                            MemoryStream ms = null;
                            try
                            {
                                foreach (var pic in p_lstPictures)
                                {
                                    // Only pictures without a picture ID are new. Each saved
                                    // picture gets its ID written back below, so saving again does
                                    // not insert it twice.
                                    if (pic!=null&&string.IsNullOrWhiteSpace(pic.m_strPictureID))
                                    {
                                        Image pImage = pic.m_objImage;
                                        if (pImage != null)
                                        {
                                            string p_strReportID = m_objViewer.m_txtRptID.Text.Trim();
                                            // The source image is drawn onto a fresh bitmap of the
                                            // same size, and that copy is what gets PNG-encoded
                                            // and converted to Base64.
                                            Image objImage = new Bitmap(pImage.Width, pImage.Height);
                                            Graphics g = Graphics.FromImage(objImage);
                                            g.DrawImage(pImage, 0, 0);
                                            ms = new MemoryStream();
                                            objImage.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                                            // The PNG bytes and the Base64 text of the same bitmap
                                            // both go into the record, and the picture flag is set
                                            // to 0.
                                            byte[] buffer = ms.GetBuffer();

                                            clsImageReportPicture objInfo = new clsImageReportPicture();
                                            objInfo.m_strReportID = m_objViewer.m_txtRptID.Text.Trim();
                                            objInfo.m_objByteArr = buffer;
                                            objInfo.m_strPictureData = m_mthConvertBitmapToBase64(new Bitmap(objImage));
                                            objInfo.m_intPictureFlag = 0;

                                            // The image save hands back the new picture ID through
                                            // strPicID. The DICOM link below then uses that ID
                                            // together with the picture's index and series UID.
                                            m_mthSaveReportImage(p_strReportID, objInfo, out strPicID);
                                            // Storing the ID on the list item marks this picture
                                            // as saved for the check above.
                                            pic.m_strPictureID = strPicID;
                                            m_mthSaveReportDicom(p_strReportID, strPicID, pic.m_intIndex,pic.m_strSeriesuid);
                                        }
                                    }
                                }
                            }
                            catch (Exception objEx)
                            {
                                // An exception stops the loop at the failing picture. Pictures
                                // saved before it keep their IDs, and the method still returns the
                                // add or edit result below.
                                clsLogText objLog = new clsLogText();
                                objLog.LogError(objEx.ToString());
                            }
                            finally
                            {
                                // Only the stream referenced by ms at this point is closed here.
                                if (ms != null)
                                {
                                    ms.Close();
                                }
                            }
                        }
                    }

                    if (blnFlag)
                    {
                        // After a successful add or edit, status -1 becomes 0, which the grid
                        // helper below shows as saved (保存).
                        if (m_objViewer.CurrentVO.m_strStatus == -1)
                        {
                            m_objViewer.CurrentVO.m_strStatus = 0;
                        }
                        return true;
                    }
                }
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and swallowed; control reaches the final return false.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            return false;
        }

        /// <summary>
        /// 新增报告数据
        /// </summary>
        /// <returns></returns>
        private bool m_mthAddReportData(clsImageReportInfo p_objData)
        {
            string p_strReportID = string.Empty;
            bool blnFlag = false;
            long lngRes = -1;
            try
            {
                if (p_objData != null)
                {
                    // The domain call returns the new report ID through an out parameter. If
                    // p_objData is null the call is skipped and lngRes stays -1.
                    lngRes = m_objDomain.m_lngAddReportData(p_objData, out p_strReportID);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            finally
            {
                // Success needs a positive result and a non-blank ID. The ID is then written both
                // to the form box and to the VO, which the caller relies on to decide whether to
                // save pictures.
                if (lngRes > 0 && !string.IsNullOrWhiteSpace(p_strReportID))
                {
                    //将报告单号显示在编辑框中
                    m_objViewer.m_txtRptID.Text = p_strReportID;
                    p_objData.m_strReportID = p_strReportID;
                    blnFlag = true;
                }
                else
                {
                    // On failure, including a logged exception, the box and the VO ID are cleared
                    // and the user gets a message. The next save will therefore try to add again.
                    m_objViewer.m_txtRptID.Text = "";
                    p_objData.m_strReportID = "";
                    blnFlag = false;
                    System.Windows.Forms.MessageBox.Show("新增报告失败，请确认!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return blnFlag;
        }

        /// <summary>
        /// 编辑报告数据
        /// </summary>
        /// <returns></returns>
        private bool m_mthEditReportData(clsImageReportInfo p_objData)
        {
            bool blnFlag = false;
            long lngRes = -1;
            try
            {
                if (p_objData != null)
                {
                    // This wrapper does not report the number of rows affected or the ID; only a
                    // result above zero counts as success.
                    lngRes = m_objDomain.m_lngEditReportData(p_objData);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            finally
            {
                if (lngRes > 0)
                {
                    blnFlag = true;
                }
                else
                {
                    blnFlag = false;
                    // The failure message appears for a domain result of zero or less, for an
                    // exception, and for a null report.
                    System.Windows.Forms.MessageBox.Show("保存报告失败，请确认!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return blnFlag;
        }
        #endregion

        #region "审核报告"
        /// <summary>
        /// 审核报告
        /// </summary>
        /// <param name="p_strReportID"></param>
        /// <param name="p_strOrderID"></param>
        /// <returns></returns>
        private bool m_mthAduitReportData(string p_strReportID, string p_strOrderID,string p_strAduitDocID,string p_strAduitDocName) 
        {
            bool blnFlag = false;
            long lngRes = -1;
            try
            {
                // The domain call is made only when both the report ID and the order ID are
                // non-blank. Otherwise lngRes stays -1 and the failure message below is shown.
                if (!string.IsNullOrWhiteSpace(p_strReportID) && !string.IsNullOrWhiteSpace(p_strOrderID))
                {
                    lngRes = m_objDomain.m_lngAduitReportData(p_strReportID, p_strOrderID, p_strAduitDocID,p_strAduitDocName);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            finally
            {
                if (lngRes > 0)
                {
                    blnFlag = true;
                }
                else
                {
                    blnFlag = false;
                    System.Windows.Forms.MessageBox.Show("审核报告失败，请确认!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            return blnFlag;
        }
        #endregion

        #region "作废报告"
        /// <summary>
        ///作废报告
        /// </summary>
        /// <param name="p_strReportID"></param>
        /// <param name="p_intStatus"></param>
        /// <returns></returns>
        private bool m_mthEditAduitReportStatus(string p_strReportID, int p_intStatus)
        {
            bool blnFlag = false;
            long lngRes = -1;
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strReportID))
                {
                    // The new status is passed straight through; m_mthCancelReport uses 3 to void
                    // the report.
                    lngRes = m_objDomain.m_lngEditAduitedReportStatus(p_strReportID, p_intStatus);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            finally
            {
                if (lngRes > 0)
                {
                    blnFlag = true;
                }
                else
                {
                    // This wrapper shows no message on failure, so the caller must report it.
                    blnFlag = false;
                }
            }
            return blnFlag;
        }

        /// <summary>
        /// 作废
        /// </summary>
        public void m_mthCancelReport()
        {
            // Voiding only does anything for a report whose status is 2 (audited); for any other
            // status the method just reaches the finally block.
            try
            {

                //报告单号为空
                if (string.IsNullOrWhiteSpace(m_objViewer.m_txtRptID.Text.Trim()))
                {
                    // Nothing can be voided until the report has been saved and has a report ID.
                    System.Windows.Forms.MessageBox.Show("报告单号为空，请确认!");
                    return;
                }

                //如果报告记录状态为审核状态则给予提示，审核24小时之后方可作废
                if (m_objViewer.CurrentVO != null)
                {
                    // An audited report can be voided only 24 hours after its audit time. Example:
                    // audited at 10:00 on day one with NowDate at 09:00 on day two gives 10:00 on
                    // day two, which is later than NowDate, so the void is refused.
                    if (m_objViewer.CurrentVO.m_strStatus == 2)
                    {
                        //审核未满一天不允许作废
                        if (m_objViewer.CurrentVO.m_dtAduitDate.AddHours(24) > m_objViewer.NowDate)
                        {
                            System.Windows.Forms.MessageBox.Show("报告在审核24小时之后才可以作废，您的操作已经被系统禁止，请确认!", "作废", MessageBoxButtons.OK);
                            return;
                        }

                        // When an audit doctor is recorded, the confirmation text includes that
                        // doctor's name.
                        string strDoctorName = m_objViewer.CurrentVO.m_strAduitDoctorName;   
                        string strErr = "当前报告为已审核状态，是否作废?";
                        if (!string.IsNullOrWhiteSpace(strDoctorName))
                        {
                            strErr = string.Format("当前报告为已审核状态，审核医师[{0}]，是否作废?", strDoctorName);
                        }
                        if (System.Windows.Forms.MessageBox.Show(strErr, "作废"
                                                                , System.Windows.Forms.MessageBoxButtons.YesNo
                                                                ) == DialogResult.Yes)
                        {
                            bool blnRes = false;
                            //弹出验证界面，用户名和密码，判断是否有权限
                            jalmeDor.Pacs.Base.Gui.clsPublic objPublic = new clsPublic();
                            // A second employee signs in through a password dialog, and that
                            // employee's ID, not the logged-in user's, is checked for the
                            // department-head role (科主任).
                            jalmeDor.Base.Login.frmVerifyEmpByPwd frm = new jalmeDor.Base.Login.frmVerifyEmpByPwd();
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                //判断权限
                                blnRes = objPublic.m_blnCheckPermission(frm.m_StrEmpID, "科主任");
                                if (!blnRes)
                                {
                                    System.Windows.Forms.MessageBox.Show("只有科主任才能作废该报告，您的操作已经被系统禁止！", "作废", MessageBoxButtons.OK);
                                    return;
                                }

                                //编辑报告
                                if (m_mthEditAduitReportStatus(m_objViewer.m_txtRptID.Text.Trim(), 3))
                                {
                                    // The in-memory status is set to 3 only after the database
                                    // update succeeds, so a later save takes the voided-report
                                    // reuse path.
                                    m_objViewer.CurrentVO.m_strStatus = 3;                                   
                                    MessageTip.Show("报告作废成功!",TipIcon.Info);
							
                                }
                                else
                                {
                                    System.Windows.Forms.MessageBox.Show("报告作废失败，请确认!", "作废", MessageBoxButtons.OK);
                                }
                            } 
                        }
                    }
                }
               
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            finally
            {
                // The finally block resets the cancel button colours and refreshes the function
                // buttons even when the method returns early or fails.
                m_objBtnControlInvoke(m_objViewer.m_btnRptCancel, false);
                m_mthSetFunctionBtn();
            }
        }
        #endregion

        #region "复用报告操作"
        /// <summary>
        /// 复用报告操作
        /// </summary>
        /// <param name="p_objData"></param>
        /// <param name="p_strOrderID"></param>
        /// <param name="p_strReportID"></param>
        /// <returns></returns>
        private bool m_mthReuseReportData(clsImageReportInfo p_objData, out string p_strOrderID, out string p_strReportID)
        {
            bool blnFlag = false;
            long lngRes = -1;
            // Both out values are set to empty before the domain call, so they are defined for the
            // caller when it throws or is skipped.
            p_strOrderID = "";
            p_strReportID = "";
            try
            {
                if (p_objData != null)
                {
                    lngRes = m_objDomain.m_lngReuseReportData(p_objData, out p_strOrderID, out p_strReportID);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            finally
            {
                // Success needs a positive domain result and a non-blank second out value, which
                // is the value the domain call returns in p_strReportID.
                if (lngRes > 0 && !string.IsNullOrWhiteSpace(p_strReportID))
                {
                    blnFlag = true;
                }       
                else
                {
                    blnFlag = false;
                }
            }
            return blnFlag;
        }
        #endregion

        #region "选择操作者"
        /// <summary>
        /// 选择操作者
        /// </summary>
        public void m_mthSelectTechnician()
        {
            try
            {
                if (m_objViewer.CurrentVO != null)
                {
                    // The technician dialog comes from an assembly in the application's startup
                    // folder. If that file is missing the method returns silently, and only the
                    // button reset in finally runs.
                    string dllPath = Application.StartupPath + @"\" + "Pacs.Opr.Register.Gui.dll";
                    if (!File.Exists(dllPath))
                    {
                        return;
                    }

                    System.Reflection.Assembly assembly = null;
                    // The form is created by reflection with the order ID as its constructor
                    // argument. Because it is held as dynamic, its members are bound at run time,
                    // and a missing member throws a RuntimeBinderException, which the catch below
                    // logs.
                    assembly = System.Reflection.Assembly.LoadFile(dllPath);
                    //弹出操作员选择窗口
                    dynamic objfrmTechnician = assembly.CreateInstance("jalmeDor.Pacs.Opr.Register.Gui.frmTechnicianSign"
                                                        , true
                                                        , System.Reflection.BindingFlags.CreateInstance
                                                        , null
                                                        , new object[] { m_objViewer.CurrentVO.m_strOrderID }
                                                        , null
                                                        , null);
                    // The logged-in employee ID and the patient name label are set before the
                    // dialog is shown.
                    objfrmTechnician.m_strLoginEmployeeID = m_objViewer.LoginInfo.m_strEmpID;
                    objfrmTechnician.m_lblName.Text = string.Format("病人姓名：{0}",m_objViewer.CurrentVO.m_strPatientName);
                   
                    // The technician name is copied back to the form only when the dialog closes
                    // with OK.
                    if (objfrmTechnician.ShowDialog() == DialogResult.OK)
                    {
                        m_objViewer.m_txtTechnicianName.Text = objfrmTechnician.m_strTechnicianName;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            finally
            {
                m_objBtnControlInvoke(m_objViewer.m_btnTechnician, false);
            }
        }
        #endregion

        #region "委托线程操作"
        /// <summary>
        /// 更改TabControl选中项线程操作
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_strTabPage">选中的页名称</param>
        public void m_objTabControlInvoke(ctlTabControls p_objControl, string p_strTabPage)
        {
            if (!string.IsNullOrWhiteSpace(p_strTabPage) && p_objControl != null)
            {
                // Off the UI thread, with a handle created, the call is re-posted through
                // BeginInvoke, so the caller does not wait for the tab change. Otherwise the tab
                // is selected directly.
                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    p_objControl.BeginInvoke(new Action<ctlTabControls, string>(m_objTabControlInvoke), new object[] { p_objControl, p_strTabPage });
                }
                else
                {
                    p_objControl.SelectTab(p_strTabPage);
                }
            }
        }
        /// <summary>
        /// 病人列表数据行变更行颜色线程操作
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_strOrderID"></param>
        /// <param name="p_intStatus"></param>
        public void m_objDgvControlInvoke(DataGridView p_objControl, string p_strOrderID, int p_intStatus)
        {
            if (p_objControl != null)
            {
                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    // The recolouring is posted asynchronously, so the grid may still show the old
                    // status when this call returns.
                    p_objControl.BeginInvoke(new Action<DataGridView, string, int>(m_objDgvControlInvoke), new object[] { p_objControl, p_strOrderID, p_intStatus });
                }
                else
                {
                    // A blank order ID changes nothing, not even the grid refresh.
                    if (!string.IsNullOrWhiteSpace(p_strOrderID))
                    {
                        string strStatus = "";
                        foreach (DataGridViewRow dgr in p_objControl.Rows)
                        {
                            // Every row whose ORDER_ID_CHR matches is updated, not just the first
                            // one.
                            if (p_strOrderID == dgr.Cells["ORDER_ID_CHR"].Value.ToString())
                            {
                                strStatus = dgr.Cells["Status_Msg"].Value.ToString();
                                // The status code maps to a label and colours: 0 saved (silver), 1
                                // pending audit (orange), 2 audited (lawn green), 3 voided
                                // (white), 4 returned (red). A row whose status text is blank, or
                                // already shows the target label, keeps its colours, and other
                                // codes change nothing.
                                switch (p_intStatus)
                                { 
                                    case 0:
                                        if (!string.IsNullOrWhiteSpace(strStatus) && strStatus != "保存")
                                        {
                                            dgr.Cells["Status_Msg"].Value = "保存";
                                            dgr.DefaultCellStyle.BackColor = Color.Silver;
                                            dgr.DefaultCellStyle.SelectionBackColor = Color.Silver;
                                        }
                                        break;
                                    case 1:
                                        if (!string.IsNullOrWhiteSpace(strStatus) && strStatus != "待审")
                                        {
                                            dgr.Cells["Status_Msg"].Value = "待审";
                                            dgr.DefaultCellStyle.BackColor = Color.Orange;
                                            dgr.DefaultCellStyle.SelectionBackColor = Color.Blue;
                                        }
                                        break;
                                    case 2:
                                        if (!string.IsNullOrWhiteSpace(strStatus) && strStatus != "审核")
                                        {
                                            dgr.Cells["Status_Msg"].Value = "审核";
                                            dgr.DefaultCellStyle.BackColor = Color.LawnGreen;
                                            dgr.DefaultCellStyle.SelectionBackColor = Color.Blue;
                                        }
                                        break;
                                    case 3:
                                        if (!string.IsNullOrWhiteSpace(strStatus) && strStatus != "作废")
                                        {
                                            dgr.Cells["Status_Msg"].Value = "作废";
                                            dgr.DefaultCellStyle.BackColor = Color.White;
                                            dgr.DefaultCellStyle.SelectionBackColor = Color.Blue;
                                        }
                                        break;
                                    case 4:
                                        if (!string.IsNullOrWhiteSpace(strStatus) && strStatus != "退审")
                                        {
                                            dgr.Cells["Status_Msg"].Value = "退审";
                                            dgr.DefaultCellStyle.BackColor = Color.Red;
                                            dgr.DefaultCellStyle.SelectionBackColor = Color.Red;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                // The selection text colour is set to black for every matched row,
                                // including rows whose label did not change.
                                dgr.DefaultCellStyle.SelectionForeColor = Color.Black;
                            }
                        }
                        // The grid is repainted once after all rows are scanned.
                        p_objControl.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// PictureBox控件线程委托
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_objImage"></param>
        public void m_objPicControlInvoke(PictureBox p_objControl, Image p_objImage)
        {
            if (p_objImage != null && p_objControl != null)
            {
                // A null image or control is ignored, so this helper never clears a picture box.
                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    p_objControl.BeginInvoke(new Action<PictureBox, Image>(m_objPicControlInvoke), new object[] { p_objControl, p_objImage });
                }
                else
                {
                    p_objControl.Image = p_objImage;
                }
            }
        }


        /// <summary>
        /// 报告图片列表控件线程委托
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_objInfo"></param>
        public void m_objRptImgControlInvoke(ctlImageList p_objControl, clsImageReportPicture p_objInfo)
        {
            if (p_objInfo != null && p_objControl != null)
            {
                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    // Unlike the other helpers, this one uses the blocking Invoke, so the picture
                    // is already in the list when the call returns to the worker thread.
                    p_objControl.Invoke(new Action<ctlImageList, clsImageReportPicture>(m_objRptImgControlInvoke), new object[] { p_objControl, p_objInfo });
                }
                else
                {
                    p_objControl.Add(p_objInfo);
                }
            }
        }

        /// <summary>
        /// 按钮颜色线程委托
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_blnShow"></param>
        public void m_objBtnControlInvoke(Button p_objControl,bool p_blnShow)
        {
            // True colours the button orange on white text to show it is active; false returns it
            // to white-smoke on black. The finally blocks above pass false once their action ends.
            if (p_objControl != null)
            {
                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    p_objControl.BeginInvoke(new Action<Button, bool>(m_objBtnControlInvoke), new object[] { p_objControl, p_blnShow });
                }
                else
                {
                    if (p_blnShow)
                    {
                        p_objControl.BackColor = Color.Orange;
                        p_objControl.ForeColor = Color.White;
                    }
                    else {
                        p_objControl.BackColor = Color.WhiteSmoke;
                        p_objControl.ForeColor = Color.Black;
                    }
                }
            }
        }
        #endregion
    }
}

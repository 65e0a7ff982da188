/*
 * Prints a fixed-layout breast ultrasound screening report, checks whether a local video card
 * allows AI analysis, audits and looks up reports, and fills the work queues for a registration
 * number. Two print methods share state: m_mthInitialPrintData3 loads the background template into
 * objImage, creates objFontNormal, fills m_objBultraSoundVo and builds lstPath, and
 * m_mthPrintPage3 then draws from those fields, so initialisation has to run first. Queue and
 * label updates go through the Invoke helpers, so they can be called from worker threads.
 * m_mthRefreshPageAfterTask reloads the current list page and report page after a background task.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using jalmeDor;
using System.Drawing.Printing;

using jalmeDor.Base.Gui;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Pacs.Control.Dicom.Gui;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;

using System.ServiceModel;

using jalmeDor.Pub.Utility;
using System.Drawing.Drawing2D;

using jalmeDor.Base.Global.Info;

using System.Threading.Tasks;
using jalmeDor.Pub.FileProcessingLib;
using System.Linq;

namespace jalmeDor.Ris.Opr.US.Gui
{
    public partial class clsCtlBultrasoundWorkStation_SZ : clsController_Base
    {
        #region Static Methods

        /// <summary>
        /// Static, so all controller instances share this one array; it holds the indexed 1, 4 and
        /// 8 bpp formats, Format16bppArgb1555 and Undefined twice.
        /// </summary>
        private static PixelFormat[] indexedPixelFormats = { PixelFormat.Undefined, PixelFormat.Undefined, PixelFormat.Format16bppArgb1555, PixelFormat.Format1bppIndexed, PixelFormat.Format4bppIndexed, PixelFormat.Format8bppIndexed };

        /// <summary>
        /// Static, so one lock object is shared by every instance of the controller.
        /// </summary>
        private static readonly object objCleanLock = new object();

        #endregion //Static Methods

        /// <summary>
        /// 超声检查报告单（新)
        /// </summary>
        /// <param name="e"></param>
        public void m_mthPrintPage3(PrintPageEventArgs e)
        {

            // If m_mthInitialPrintData3 has not run, the VO is null and nothing is drawn on the
            // page.
            if (m_objBultraSoundVo != null)
            {
                // These page-relative values are set first, but m_intY is then replaced by fixed
                // rows (215, 282, 325, 442), so text rows are absolute while text columns scale
                // with page width.
                m_intY = e.PageBounds.Height * 0.03f;
                m_intLeftX = e.PageBounds.Width * 0.045f;
                m_intX = e.PageBounds.Width * 0.1f;
                // The template is stretched over the whole page, and every field below is drawn on
                // top of it.
                e.Graphics.DrawImage(objImage, 0, 0, e.PageBounds.Width, e.PageBounds.Height);
                m_intY = 215;
                // Columns are fractions of page width; for an 827-unit-wide page the check date
                // starts at 827 × 0.788 ≈ 651.7.
                e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckTime, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.788f, m_intY);
                m_intY = 282;
                e.Graphics.DrawString(m_objBultraSoundVo.m_strPatientName, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.258f, m_intY);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strSex, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.488f, m_intY);
                e.Graphics.DrawString(m_objBultraSoundVo.m_strAge, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.731f, m_intY);
                m_intY = 325;
                e.Graphics.DrawString(m_objBultraSoundVo.m_strCheckPart, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.258f, m_intY);

                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundNo, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.731f, m_intY);

                m_intY = 442;
                e.Graphics.DrawString(m_objBultraSoundVo.m_strBultraSoundTip, objFontNormal, Brushes.Black, e.PageBounds.Width * 0.138f, m_intY);

                // Images are drawn only if there is at least one prepared picture and lstPath
                // holds at least that many paths. Images are paired with lstPath entries by
                // position.
                if (m_objBultraSoundVo.m_objPictrueArr.Count > 0 && lstPath != null && lstPath.Count >= m_objBultraSoundVo.m_objPictrueArr.Count)
                {
                    Image objImg = null;

                    // h is passed as the drawn width and w as the drawn height, matching the
                    // 323×182 resize in m_mthInitialPrintData3.
                    var h = 323;
                    var w = 182;

                    // The first image row starts 35 below the tip line, at 442 + 35 = 477.
                    m_intY = m_intY + 35;
                    m_intX = e.PageBounds.Width * 0.0932f;
                    // Up to four images form a 2×2 grid. With an 827-wide page, i=0 sits at
                    // x≈77.1, y=477; i=1 at x≈77.1+323+30≈430.1; i=2 goes back to x≈77.1 with
                    // y=477+182+35=694; i=3 sits at x≈430.1, y=694.
                    for (int i = 0; i < m_objBultraSoundVo.m_objPictrueArr.Count; i++)
                    {
                        if (i == 1)
                        {
                            m_intX = m_intX + h + 30;
                        }
                        if (i == 2)
                        {
                            m_intX = e.PageBounds.Width * 0.0932f;
                            m_intY = m_intY + w + 35;
                        }
                        if (i == 3)
                        {
                            m_intX = m_intX + h + 30;
                        }
                        // The image is reloaded from its file path here rather than taken from
                        // m_objPictrueArr, so the picture array only decides how many images are
                        // drawn.
                        var curKV = lstPath.ElementAt(i);
                        objImg = m_mthGetImageObjRead(curKV.Value.ToString());
                        if (objImg != null)
                        {
                            objImg = clsResizeImage.Apply((Bitmap)objImg, h, w);
                            e.Graphics.DrawImage(objImg, m_intX, m_intY, h, w);

                            // The caption is the image key after its third '.'. For
                            // "1.2.840.10008.5" the searches find indexes 1, 3 and 7, giving
                            // "10008.5". A failed search returns -1, so the next search restarts
                            // from index 0.
                            int intKeyValue = 0;
                            for (int j = 0; j < 3; j++)
                            {
                                intKeyValue = curKV.Key.IndexOf('.', intKeyValue + 1);
                            }
                            string strKeyValues = curKV.Key.Substring(intKeyValue + 1);
                            // The caption is drawn directly below the image, offset by the resized
                            // height (182).
                            e.Graphics.DrawString(strKeyValues, objFontNormal, Brushes.Black, m_intX, m_intY + objImg.Height);
                        }
                    }


                }
            }
        }

        /// <summary>
        /// 初始化(新)
        /// </summary>
        public void m_mthInitialPrintData3()
        {

            // objImage is cleared first so an earlier template is not kept if loading fails.
            objImage = null;
            clsPublic vobjPublic = new clsPublic();
            var strHJALRIRIA_NAME_CHR = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

            objFontNormal = new Font("幼圆", 12);

            // The template is read fully into memory and wrapped in a MemoryStream.
            // Image.FromStream needs its stream for the image's lifetime, so this lets the file
            // handle be closed straight away.
            FileStream objFs = System.IO.File.OpenRead(Application.StartupPath + "//RisImages//超声检查报告单.png");
            int intFileLnegth = (int)objFs.Length;
            byte[] objbytImage = new byte[intFileLnegth];
            objFs.Read(objbytImage, 0, intFileLnegth);
            objImage = Image.FromStream(new MemoryStream(objbytImage));
            objFs.Close();

            m_objBultraSoundVo = new clsBultraSoundVO();

            m_objBultraSoundVo.m_strPatientName = m_objViewer.m_txtName.Text;
            m_objBultraSoundVo.m_strSex = m_objViewer.m_cboSex.Text;
            m_objBultraSoundVo.m_strBultraSoundNo = m_objViewer.m_txtBultraSoundID.Text;
            m_objBultraSoundVo.m_strBihNo = m_objViewer.m_txtInPatientID.Text;
            m_objBultraSoundVo.m_strCheckPart = m_objViewer.m_txtCheckPart.Text;
            // The tip text depends only on whether m_lstImage has any entries, not on whether any
            // of them are checked.
            if (m_lstImage != null && m_lstImage.Count > 0)
            {
                m_objBultraSoundVo.m_strBultraSoundTip = "建议到医院进一步检查。";
            }
            else
            {
                m_objBultraSoundVo.m_strBultraSoundTip = "筛查机器人未发现乳腺癌B超病症。";
            }

            m_objBultraSoundVo.m_strCheckTime = m_objViewer.m_dtpRecordDate.Value.ToString("yyyy-MM-dd");
            m_objBultraSoundVo.m_strCheckDoctor = m_objViewer.m_txtReportDoctor.SelectedText.Trim();
            m_objBultraSoundVo.m_strAge = m_objViewer.m_txtAge.Text;
            m_objBultraSoundVo.m_objPictrueArr = new ArrayList();
            if (m_lstImage != null && m_lstImage.Count > 0)
            {
                // lstPath is rebuilt only when images exist. Otherwise it keeps its earlier
                // contents, but the picture array stays empty, so m_mthPrintPage3 draws no images.
                lstPath = new Dictionary<string, string>();
                foreach (clsRISImageInfo p_objPictrueInfo in m_lstImage)
                {
                    // Only checked images with a file name that exists on disk are kept. The key
                    // is the image UID, and Dictionary.Add throws on a duplicate UID, which ends
                    // initialisation at that point.
                    if (p_objPictrueInfo != null && p_objPictrueInfo.m_blnIsChecked && !string.IsNullOrEmpty(p_objPictrueInfo.m_strFileName))
                    {
                        if (File.Exists(p_objPictrueInfo.m_strFileName))
                        {
                            lstPath.Add(p_objPictrueInfo.m_strImageUID, p_objPictrueInfo.m_strFileName);
                        }
                    }

                }
                Image objImg = null;
                // At most the first four paths are loaded, which matches the four slots of the
                // print grid.
                for (int i = 0; i < lstPath.Count && i < 4; i++)
                {
                    objImg = null;
                    var curKv = lstPath.ElementAt(i);
                    objImg = m_mthGetImageObjRead(curKv.Value.ToString());
                    if (objImg != null)
                    {
                        objImg = clsResizeImage.Apply((Bitmap)objImg, 323, 182);
                        m_objBultraSoundVo.m_objPictrueArr.Add(objImg);
                    }
                }
            }
        }

        /// <summary>
        /// Enables AI analysis only when a local video card's processor is on the database list and
        /// its status is "OK". The finally block runs even on the early return and on exceptions,
        /// so the analysis button is disabled whenever no card has matched.
        /// </summary>
        public void m_mthCheckViedoCard()
        {
            DataTable dtbData = null;
            List<string> lstVideoProcessor = null;
            clsLogText objLog = new clsLogText();
            try
            {
                if(!m_objViewer.ProcessSign)
                {
                    return;
                }
                // The database rows give the list of allowed processor names. Blank and DBNull
                // entries are skipped.
                m_objDomain.m_lngGetVideoCardData(out dtbData);
                if (dtbData != null && dtbData.Rows.Count > 0)
                {
                    lstVideoProcessor = new List<string>();
                    foreach (DataRow dr in dtbData.Rows)
                    {
                        if (dr["videoprocessor_vchr"] != DBNull.Value && !string.IsNullOrWhiteSpace(dr["videoprocessor_vchr"].ToString()))
                        {
                            lstVideoProcessor.Add(dr["videoprocessor_vchr"].ToString());
                            // Each allowed processor name is written to the log through LogError.
                            objLog.LogError(dr["videoprocessor_vchr"].ToString());
                        }
                    }
                }

                if (lstVideoProcessor != null && lstVideoProcessor.Count > 0)
                {
                    // The viewer's card list is refreshed only when the allowed list is non-empty.
                    // Otherwise the finally block uses whatever m_lstVideoCard held before.
                    m_objViewer.m_lstVideoCard = BSCommonTool.GetCurrentVideoCard();
                    if (m_objViewer.m_lstVideoCard != null && m_objViewer.m_lstVideoCard.Count > 0)
                    {
                        foreach (clsVideoCardInfo item in m_objViewer.m_lstVideoCard)
                        {
                            // The loop does not stop at the first match. Every matching card sets
                            // the same flags on the viewer and on any open image or probe views.
                            if (!string.IsNullOrWhiteSpace(item.m_strVideoProcessor) && lstVideoProcessor.Contains(item.m_strVideoProcessor) && item.m_strVideoCardStatus == "OK")
                            {
                                m_objViewer.VideoCardDetection = true;
                                objLog.LogError(string.Format("检测到可用显卡[{0}]", item.m_strVideoProcessor));
                                if (m_objViewer.m_objOKImgView != null)
                                {
                                    m_objViewer.m_objOKImgView.VideoCardDetection = true;
                                }
                                if (m_objViewer.m_objUSBConvexProbeView != null)
                                {
                                    m_objViewer.m_objUSBConvexProbeView.VideoCardDetection = true;
                                }
                            }

                        }
                    }
                    else
                    {
                        objLog.LogError("无法获取显卡数据");
                    }
                }
            }
            catch (Exception ex)
            {
                objLog.LogError(ex.ToString());
                return;
            }
            finally
            {
                if (!m_objViewer.VideoCardDetection)
                {
                    m_objViewer.m_btnAnalysis.Enabled = false;
                }
                // The warning appears only when processing is on, local cards were read, and none
                // matched. It lists each card's name, processor and status.
                if (m_objViewer.ProcessSign && m_objViewer.m_lstVideoCard != null && m_objViewer.m_lstVideoCard.Count > 0 && !m_objViewer.VideoCardDetection)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("当前显卡配置无法启用AI人工智能分析!");
                    sb.AppendLine("显卡配置：");
                    foreach (clsVideoCardInfo item in m_objViewer.m_lstVideoCard)
                    {
                        sb.AppendLine(string.Format("{0} [ {1} ][Status : {2}]", item.m_strVideoCardName, item.m_strVideoProcessor, item.m_strVideoCardStatus));
                    }
                    MessageBox.Show(sb.ToString(), "系统提示", MessageBoxButtons.OK);
                }

            }
        }
        /// <summary>
        /// 审核B超报告
        /// </summary>
        public void m_mthAuditReportByID()
        {
            try
            {
                if (m_objViewer.m_objCurrentItem != null && m_objViewer.m_objCurrentItem.Tag != null)
                {
                    // Only reports with status 1 or 3 can be audited; a Tag of another type makes
                    // the cast yield null and throw, and the catch then logs the error.
                    if ((m_objViewer.m_objCurrentItem.Tag as jalmeDor.Ris.ValueObject.clsUltraSoundReport).m_intStatus == 1 ||
                        (m_objViewer.m_objCurrentItem.Tag as jalmeDor.Ris.ValueObject.clsUltraSoundReport).m_intStatus == 3)
                    {
                        if (!string.IsNullOrWhiteSpace(m_objViewer.m_strReportID))
                        {
                            // The domain result must be greater than 0 for the audit to count as
                            // successful.
                            if (m_objDomain.m_lngAuditBSReport(m_objViewer.m_strReportID) > 0)
                            {
                                if (!string.IsNullOrWhiteSpace(m_objViewer.m_strReportID))
                                {
                                    List<clsUltraSoundReport> lstReport = null;
                                    // The report is re-read so the item's Tag carries the stored
                                    // state. If the first row is null, only the local status is
                                    // set to 2.
                                    m_objDomain.m_lngGetReportInfoByRptID(m_objViewer.m_strReportID, out lstReport);
                                    if (lstReport != null && lstReport.Count > 0)
                                    {
                                        clsUltraSoundReport vo = lstReport[0];
                                        if (vo != null)
                                            m_objViewer.m_objCurrentItem.Tag = vo;
                                        else
                                            (m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport).m_intStatus = 2;
                                        // The button states follow the new status before the item
                                        // is removed from the list.
                                        m_mthResetBtnStatus((m_objViewer.m_objCurrentItem.Tag as clsUltraSoundReport).m_intStatus);
                                        //移除对应的listViewItem
                                        if (m_objViewer.m_objCurrentItem != null)
                                        {
                                            if (m_objViewer.m_objCurrentItem.Tag is clsUltraSoundReport)
                                            {
                                                ListViewItem lsvItem = null;
                                                // The finished-list item is found by its Name
                                                // matching the ultrasound ID text box, so the box
                                                // must still show this report's ID.
                                                if (m_objViewer.lsvFinishList.Items.Count > 0)
                                                    lsvItem = m_objViewer.lsvFinishList.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Name == m_objViewer.m_txtBultraSoundID.Text);
                                                if (lsvItem != null)
                                                {
                                                    m_objViewer.lsvFinishList.BeginUpdate();
                                                    m_objViewer.lsvFinishList.Items.Remove(lsvItem);
                                                    m_objViewer.lsvFinishList.EndUpdate();
                                                }

                                            }
                                        }
                                    }
                                }
                                // Success is shown whenever the audit call succeeded, even if the
                                // reload returned no rows. Exceptions are only logged, with no
                                // message to the user.
                                MessageBox.Show(m_objViewer, "审核记录成功", "系统提示", MessageBoxButtons.OK);
                            }
                            else
                            {
                                MessageBox.Show(m_objViewer, "审核记录失败", "系统提示", MessageBoxButtons.OK);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { new clsLogText().LogError(ex.ToString()); }
        }

        /// <summary>
        /// Shows the retrial tip label when any status-3 items exist. It goes through the Invoke
        /// helper so it can be called off the UI thread.
        /// </summary>
        public void m_mthCheckRetrial()
        {
            try
            {
                ListViewItem[] lsvItems = null;
                m_mthGetListByStatus(3, out lsvItems);
                if (lsvItems != null && lsvItems.Length > 0)
                {
                    m_mthControlVisibleInvoke(m_objViewer.m_lblRetrialTips, true);
                }
                else
                {
                    m_mthControlVisibleInvoke(m_objViewer.m_lblRetrialTips, false);
                }
            }
            catch (Exception ex) { new clsLogText().LogError(ex.ToString()); }

        }

        /// <summary>
        /// Returns the first row's retrial reason. A blank ID, no rows, DBNull or an exception all
        /// give an empty string.
        /// </summary>
        public string m_mthGetRetrialReason(string p_strRetrialReportID)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strRetrialReportID))
                {
                    DataTable dtbResult = null;
                    m_objDomain.m_lngGetRetrialReasonByReportID(p_strRetrialReportID, out dtbResult);
                    if (dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        return dtbResult.Rows[0]["retrialreason_vchr"] == DBNull.Value ? "" : dtbResult.Rows[0]["retrialreason_vchr"].ToString();
                    }
                }
            }
            catch (Exception ex) { new clsLogText().LogError(ex.ToString()); }

            return "";
        }


        public void m_mthControlVisibleInvoke(System.Windows.Forms.Control p_objControl, bool p_blnVisible)
        {
            if (p_objControl != null)
            {
                // When called from another thread on a control whose handle exists, the call is
                // posted to the UI thread with BeginInvoke and then comes back here. It runs
                // asynchronously, so the caller returns before Visible changes.
                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    p_objControl.BeginInvoke(new Action<System.Windows.Forms.Control, bool>(m_mthControlVisibleInvoke), new object[] { p_objControl, p_blnVisible });
                }
                else
                {
                    if (p_objControl != null)
                    {
                        try
                        {
                            p_objControl.Visible = p_blnVisible;
                        }
                        catch (Exception ex)
                        {
                            clsLogText objLog = new clsLogText();
                            objLog.LogError(ex);
                        }
                    }
                }
            }
        }

        public void m_mthQuickSearchByRegNO(string p_strRegNO)
        {
            ListViewItem[] lsvRegisterItems = null;     //登记队列
            ListViewItem[] lsvFinishItems = null;       //完成队列
            ListViewItem[] lsvFinishReportItems = null;
            ListViewItem[] lsvAutitedReportItems = null;
            ListViewItem[] lsvRetrialReportItems = null;
            ListViewItem[] lsvApplyItems = null;        //预约队列
            try
            {
                // The finished tab takes one dictionary with exactly three keys. A null query
                // result becomes an empty array, so each sub-list is cleared rather than left
                // stale.
                Dictionary<string, ListViewItem[]> lsvFinishItemDict = new Dictionary<string, ListViewItem[]>(); //完成队列
                lsvFinishReportItems = m_objGetReportListByRegNO(1, p_strRegNO);
                if (lsvFinishReportItems != null)
                {
                    lsvFinishItemDict.Add("FinishList", lsvFinishReportItems);
                }
                else
                {
                    lsvFinishItemDict.Add("FinishList", new ListViewItem[0]);
                }
                // Status numbers map to lists here: 1 is finished, 2 is audited, 3 is retrial, and
                // 0 below is the register queue.
                lsvAutitedReportItems = m_objGetReportListByRegNO(2, p_strRegNO);
                if (lsvAutitedReportItems != null)
                {
                    lsvFinishItemDict.Add("AuditedList", lsvAutitedReportItems);
                }
                else
                {
                    lsvFinishItemDict.Add("AuditedList", new ListViewItem[0]);
                }
                lsvRetrialReportItems = m_objGetReportListByRegNO(3, p_strRegNO);
                if (lsvRetrialReportItems != null)
                {
                    lsvFinishItemDict.Add("RetrialList", lsvRetrialReportItems);
                }
                else
                {
                    lsvFinishItemDict.Add("RetrialList", new ListViewItem[0]);
                }
                if (lsvFinishItemDict.Keys.Count > 0)
                    m_mthListControlInvoke(m_objViewer.lsvFinishList, lsvFinishItemDict);
                lsvRegisterItems = m_objGetReportListByRegNO(0, p_strRegNO);
                if (lsvRegisterItems != null)
                {
                    m_mthListControlInvoke(m_objViewer.lsvRegisterList, lsvRegisterItems);
                }
                else
                {
                    m_mthListControlInvoke(m_objViewer.lsvRegisterList, new ListViewItem[0]);
                }
                lsvApplyItems = m_objGetApplyListByRegNO(p_strRegNO);
                if (lsvApplyItems != null)
                {
                    m_mthListControlInvoke(m_objViewer.lsvApplyList, lsvApplyItems);
                }
                else
                {
                    m_mthListControlInvoke(m_objViewer.lsvApplyList, new ListViewItem[0]);
                }
                //默认显示
                if (lsvApplyItems != null)
                {
                    m_objViewer.outlookBar.CurrentBand = 0;
                }
                else if (lsvRegisterItems != null)
                {
                    m_objViewer.outlookBar.CurrentBand = 1;
                }
                else
                {
                    m_objViewer.outlookBar.CurrentBand = 2;
                }

            }
            catch (Exception ex) { new clsLogText().LogError(ex.ToString()); }

        }


        /// <summary>
        /// 取消登记项目
        /// </summary>
        public long m_mthCancelRegister(string p_strOtherID, bool p_blnIsAll, out string p_strMsg, out DataTable dtbResult)
        {

            // If the domain call throws, the error is logged and the caller gets -1 with an empty
            // message and a null table.
            long lngRes = -1;
            p_strMsg = "";
            dtbResult = null;
            try
            {
                lngRes = m_objDomain.m_lngCancelRegister(p_strOtherID, p_blnIsAll, out p_strMsg, out dtbResult);

            }
            catch (Exception ex) { new clsLogText().LogError(ex.ToString()); }
            return lngRes;
        }


        /// <summary>
        /// The Task argument is not read; the signature fits a continuation that reloads the
        /// current list page and the report page once a background task ends.
        /// </summary>
        private void m_mthRefreshPageAfterTask(Task t)
        {
            m_mthSetPage(m_objViewer.m_intCurrentPage);
            m_mthSetRptGPage(m_objViewer.RptGPage);
        }
    }


}

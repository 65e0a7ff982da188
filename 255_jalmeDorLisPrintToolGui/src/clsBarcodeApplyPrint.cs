/*
 * Loads a laboratory application form by sample ID or by application ID, then previews or prints
 * it. A lookup through the domain object stores its result in m_objPrintInfo, which the preview
 * and print methods require. Each of those methods calls m_blnInitPrint, which gets a print record
 * from the factory by assembly and type name, builds the PrintDocument with its event handlers,
 * and hands the content to the record. The PrintDocument events then forward to that record, which
 * draws the page. Preview and print failures appear in message boxes, while lookup failures are
 * only logged and leave the content empty.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 报告单打印类
    /// </summary>
    public class clsBarcodeApplyPrint
    {     
        /// <summary>
        /// 打印对象
        /// </summary>
        private infPrintRecord m_objPrintTool; 

        /// <summary>
        /// 打印预览对象
        /// </summary>
        private PrintPreviewDialog m_printPrev;

        /// <summary>
        /// 打印对话框
        /// </summary>
        private PrintDialog m_printDlg;

        /// <summary>
        /// 打印内容详细设置
        /// </summary>
        private PrintDocument m_printDoc;

        /// <summary>
        /// 打印内容
        /// </summary>
        public clsLisApplyReportInfo_VO m_objPrintInfo
        {
            get { return _objPrintInfo; }
            set { _objPrintInfo = value; }
        }
        private clsLisApplyReportInfo_VO _objPrintInfo = null;

        /// <summary>
        /// 域对象
        /// </summary>
        private clsDcl_LisReportPrint m_objDomain = null;


        /// <summary>
        /// 是否预览
        /// </summary>
        private bool m_blnPrintPreView = true;
        /// <summary>
        /// 是否已成功地更新了报告的打印状态
        /// </summary>
        public bool m_blnHasUpdatePrintStatus = false;


        #region 构造函数
        public clsBarcodeApplyPrint()
        {
            // One domain object is created here and used by both lookups.
            m_objDomain = new clsDcl_LisReportPrint();
        }
        #endregion

        #region 公共方法
        #region 打印预览
        /// <summary>
        /// 打印预览
        /// </summary>
        public void m_mthPrintPreview(string p_strPrintName)
        {
            try
            {
                // The preview and print-status flags are reset on each entry.
                m_blnPrintPreView = true;
                m_blnHasUpdatePrintStatus = false;

                // Initialisation must come first: it creates the PrintDocument that the printer
                // name is then set on, and it shows its own message when it fails.
                bool f = m_blnInitPrint();
                if (!f)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(p_strPrintName))
                {
                    // A null or empty name keeps the document's current printer.
                    m_printDoc.PrinterSettings.PrinterName = p_strPrintName;
                }

                if (m_objPrintInfo == null)
                {
                    m_mthShowMsg("构造打印内容失败！");
                    return;
                }

                m_printPrev = new PrintPreviewDialog();
                m_printPrev.Document = this.m_printDoc; //指定需要预览的对象；   
                // Zoom 1.0 shows the page at full size. The dialog is modal, and printing from it
                // raises the same document events.
                m_printPrev.PrintPreviewControl.Zoom = 1.0; //设置预览比例  
                m_printPrev.WindowState = FormWindowState.Maximized;
                m_printPrev.ShowDialog(); //弹出显示窗口 
            }
            catch
            {
                m_mthShowMsg("预览失败！");
            }
        }
        /// <summary>
        /// Same as the overload above, but keeps whichever printer the document already has.
        /// </summary>
        public void m_mthPrintPreview()
        {
            try
            {
                m_blnPrintPreView = true;
                m_blnHasUpdatePrintStatus = false;

                bool f = m_blnInitPrint();
                if (!f)
                {
                    return;
                }

                if (m_objPrintInfo == null)
                {
                    m_mthShowMsg("构造打印内容失败！");
                    return;
                }

                m_printPrev = new PrintPreviewDialog();
                m_printPrev.Document = this.m_printDoc; //指定需要预览的对象；   
                m_printPrev.PrintPreviewControl.Zoom = 1.0; //设置预览比例  
                m_printPrev.WindowState = FormWindowState.Maximized;
                m_printPrev.ShowDialog(); //弹出显示窗口 
            }
            catch
            {
                m_mthShowMsg("预览失败！");
            }
        }
        #endregion

        #region 打印
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="p_strPrintName"></param>
        public void m_mthPrint(string p_strPrintName)
	    {
		        // The document is created here when no earlier preview or print has created it, so
		        // the name is always applied.
		        if (!string.IsNullOrEmpty(p_strPrintName))
		        {
		            if (m_printDoc == null)
		            {
		                m_printDoc = new PrintDocument();
		                m_printDoc.PrintPage += new PrintPageEventHandler(m_printDoc_PrintPage);
		                m_printDoc.BeginPrint += new PrintEventHandler(m_printDoc_BeginPrint);
		                m_printDoc.EndPrint += new PrintEventHandler(m_printDoc_EndPrint);
		            }
			        m_printDoc.PrinterSettings.PrinterName=p_strPrintName;
		        }
            // m_blnInitPrint reuses the document created above, so the printer name set here
            // carries into the job; no dialog is shown.
            m_mthPrint(false);
	    }

        /// <summary>
        /// 打印
        /// </summary>
        public void m_mthPrint()
        {
             // Prints to the document's current printer without a dialog.
             m_mthPrint(false); 
        }
        /// <summary>
        /// 打印(是否需要弹出打印对话框)
        /// </summary>
        /// <param name="p_blnShowPrintDialog"></param>
        public void m_mthPrint(bool p_blnShowPrintDialog)
        {
            try
            {
                m_blnPrintPreView = false;
                m_blnHasUpdatePrintStatus = false;
                bool f = m_blnInitPrint();
                if (!f)
                {
                    return;
                }
                if (m_objPrintInfo == null)
                {
                    m_mthShowMsg("构造打印内容失败！");
                    return;
                }
                // With the dialog, printing happens only on OK; cancelling prints nothing and
                // shows no message.
                if (p_blnShowPrintDialog)
                {
                    m_printDlg = new PrintDialog();
                    m_printDlg.Document = m_printDoc;
                    DialogResult r = m_printDlg.ShowDialog();
                    if (r == DialogResult.OK)
                    {
                        m_printDoc.Print();
                       
                    }
                }
                else
                {
                    // Print raises BeginPrint, PrintPage and EndPrint on this document, and the
                    // handlers forward each of them to the print record.
                    m_printDoc.Print();
                }
            }
            catch
            {
                m_mthShowMsg("打印失败！");
            }
        }
        #endregion
        #endregion

        #region 私有方法
        /// <summary>
        /// 初始化打印内容
        /// </summary>
        private bool m_blnInitPrint()
        {
            bool f = false;
            try
            {
                // Missing content returns false after a message, so the caller stops.
                if (m_objPrintInfo == null)
                {
                    m_mthShowMsg("打印/预览内容为空！");
                    return f;
                }
                // A print record is requested from the factory on every call, by assembly file
                // name and full type name.
                m_objPrintTool = clsPrintToolFactory.Create("Lis.Print.Tool.Gui.dll", "jalmeDor.Lis.Print.Tool.Gui.clsApplyReportPrintDetail");

                

                #region 构造打印文档的详细设置

                // The document and its three handlers are set up only once, so repeated previews
                // or prints do not attach the handlers twice and keep the printer chosen earlier.
                if (m_printDoc == null)
                {
                    m_printDoc = new PrintDocument();
                    m_printDoc.PrintPage += new PrintPageEventHandler(m_printDoc_PrintPage);
                    m_printDoc.BeginPrint += new PrintEventHandler(m_printDoc_BeginPrint);
                    m_printDoc.EndPrint += new PrintEventHandler(m_printDoc_EndPrint);
                }

                #endregion

                #region 向打印内容设置打印内容

                // The content is passed after the record exists; page settings are read later, in
                // BeginPrint.
                m_objPrintTool.m_mthInitPrintContent(m_objPrintInfo);

                #endregion

                f = true;
            }
            catch (Exception ex)
            {
                // The exception text is shown and the exception logged. Returning false makes the
                // caller stop without printing.
                m_mthShowMsg("初始化打印对象失败！\r\n" + ex.Message);
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(ex);
                f = false;
            }
            return f;
        }

        private void m_printDoc_EndPrint(object sender, PrintEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthEndPrint(e);
            }
        }


        private void m_printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // The document is passed so the record reads its page settings at the start of each
            // job, after any printer change, and then resets its cursor.
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthInitPrintTool(m_printDoc);
                m_objPrintTool.m_mthBeginPrint(e);
            }
        }


        private void m_printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Each page event is forwarded to the record, which draws the whole form on that page.
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthPrintPage(e);
            } 
        }



        /// <summary>
        /// 根据SampleID获取打印内容
        /// </summary>
        /// <param name="p_strSampleID"></param>
        public void m_mthGetBarcodePrintContentBySampleID(string p_strSampleID)
        {
            // A new lookup clears the print-status flag and the content whether or not it succeeds.
            m_blnHasUpdatePrintStatus = false;
            this.m_objPrintInfo = null;

            clsLisApplyReportInfo_VO objPrint = null;
            long lngRes = 0;
            try
            {
                // The content is set only when the result is positive and non-null. Otherwise
                // the content stays empty.
                lngRes = m_objDomain.m_lngGetApplicationReportInfoBySampleID(p_strSampleID, out objPrint);
                if (lngRes > 0)
                {
                    if (objPrint != null)
                    {

                        string strBirthday = objPrint.m_strBirthday;
                        if (!string.IsNullOrEmpty(strBirthday))
                        {
                            DateTime dtmNow = DateTime.Now;
                            // Age is calculated at the collection time when there is one,
                            // otherwise at the current time. Convert.ToDateTime throws on
                            // unparsable text; that is caught below and the content stays
                            // empty.
                            if (!string.IsNullOrEmpty(objPrint.m_strCollectDat))
                                dtmNow = Convert.ToDateTime(objPrint.m_strCollectDat);
                            else
                                dtmNow = new clsGetCurrentTime().m_dtmDateTimeNow();
                            // The computed age replaces the age returned by the lookup; with no
                            // birthday, the returned age is kept.
                            string strAge = clsCalculateAge.m_strCalAge(strBirthday, dtmNow, enmHjalriria.FENDEVIO);
                            objPrint.m_strAge = strAge;
                        }
                        this.m_objPrintInfo = objPrint;
                    }
                }
            }
            catch (Exception e)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(e.Message);
            }
        }

        /// <summary>
        /// Same lookup by application ID, except the age is used as returned, with no recalculation
        /// from the birthday.
        /// </summary>
        public void m_mthGetBarcodePrintContentByApplicationID(string p_strApplicationID)
        {
            m_blnHasUpdatePrintStatus = false;
            this.m_objPrintInfo = null;

            clsLisApplyReportInfo_VO objPrint = null;
            long lngRes = 0;
            try
            {
                lngRes = m_objDomain.m_lngGetApplicationReportInfoByApplicationID(p_strApplicationID, out objPrint);
                if (lngRes > 0)
                {
                    if (objPrint != null)
                    {
                        this.m_objPrintInfo = objPrint;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged and nothing is shown. The content stays
                // null, so a later preview or print shows the empty-content message.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(e.Message);
            }
        }


        /// <summary>
        /// Shows a modal information box with a single OK button; this overload supplies a fixed
        /// title.
        /// </summary>
        internal void m_mthShowMsg(string p_strMsg)
        {
            m_mthShowMsg(p_strMsg, "检验报告");
        }
        internal void m_mthShowMsg(string p_strMsg, string p_strTitle)
        {
            MessageBox.Show(p_strMsg, p_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
    }
}

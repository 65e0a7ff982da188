/*
 * Loads a lab report's print data, picks a report layout group for it, and renders it either
 * through a Sybase DataWindow DataStore or through a factory-created print tool that draws onto a
 * System.Drawing PrintDocument. Every public preview, print, PDF-export or patient-record entry
 * point first calls one loader, which stores the fetched clsPrintValuePara and the application ID,
 * sample ID and confirmed flag. It then calls m_blnInitPrint, which rereads results, resolves the
 * group, builds m_objPrintContent and sets paper size and margins. The PrintDocument events
 * forward to the print tool, and EndPrint writes the report's print state unless m_blnPrintPreView
 * is true. Report groups, local printer settings and setting 4030 are static, loaded by the first
 * instance constructed in the process, and shared by all instances.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;

#endregion

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 检验报告打印类
    /// </summary>
    public class clsPrintLisReport
    {
        #region Fields

        #region private Field

        /// <summary>
        /// Document the print tool draws on. m_blnInitPrint creates it with this class's
        /// BeginPrint, PrintPage and EndPrint handlers only when it is null. A document supplied
        /// through M_printDoc or the patient-report entry points gets no handlers attached here.
        /// </summary>
        private PrintDocument _printDoc;
        /// <summary>
        /// When true, m_printDoc_EndPrint does not write the print state. Each loader sets it
        /// first, then m_mthPrintPreview and the PDF exports set it to true and the print methods
        /// set it to false before rendering.
        /// </summary>
        private bool m_blnPrintPreView = true;

        /// <summary>
        /// 报告打印数据访问
        /// </summary>
        private clsDcl_LisReportPrint m_objDomain = null;

        /// <summary>
        /// A new preview dialog is created on each non-DataWindow preview; the field keeps only the
        /// latest one.
        /// </summary>
        private PrintPreviewDialog m_printPrev;
        /// <summary>
        /// A new print dialog is created each time a print asks for the dialog; only the latest is
        /// kept.
        /// </summary>
        private PrintDialog m_printDlg;

        /// <summary>
        /// DataStore built by m_blnInitPrint when the group uses a DataWindow. It is not cleared
        /// when a later report takes the print-tool path; the group flag in m_objPrintContent
        /// decides which output is used.
        /// </summary>
        private Sybase.DataWindow.DataStore dsReport;

        /// <summary>
        /// 打印工具
        /// </summary>
        private infPrintRecord m_objPrintTool;
        /// <summary>
        /// DataWindow printer returned by clsPrintToolFactory.CreateDataWindow; it fills dsReport
        /// from the print data.
        /// </summary>
        private infPrintByDataWindow m_objPrintByDataWindow;

        /// <summary>
        /// Report groups shared by all instances; filled once by the constructor and searched by
        /// m_objGetReportGroupInfo.
        /// </summary>
        private static List<clsLisReportGroupInfo_VO> m_lstReportGroupInfo;
        /// <summary>
        /// Set after the first load attempt, even when the group query throws, so a failed load
        /// leaves an empty group list for the rest of the process.
        /// </summary>
        private static bool m_blnHasInitReportGroupInfo;

        /// <summary>
        /// 本地打印配置
        /// </summary>
        private static clsLocalPrintParams m_objLocalPrintParam;

        /// <summary>
        /// 打印上下文
        /// </summary>
        private clsPrintContentInfo m_objPrintContent;

        /// <summary>
        /// 打印参数
        /// </summary>
        private clsPrintValuePara _objPrintInfo = null;

        //记当前执行操作的参数
        /// <summary>
        /// 申请单ID
        /// </summary>
        private string m_strApplicationID;

        /// <summary>
        /// 样本单ID
        /// </summary>
        private string m_strAppUnitID;

        /// <summary>
        /// 是否报告确认
        /// </summary>
        private bool m_blnConfirmed = true;

        /// <summary>
        /// 是否病历报告打印
        /// </summary>
        private bool _blnPatientReportView = false;

        /// <summary>
        /// 系统参数4030
        /// </summary>
        private static string str4030;
        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Current report data. Each loader sets it to null before fetching, so a failed fetch
        /// leaves it null, and m_blnInitPrint then reports empty content.
        /// </summary>
        public clsPrintValuePara m_ObjPrintInfo
        {
            get { return _objPrintInfo; }
            set { _objPrintInfo = value; }
        }

        /// <summary>
        /// Write-only. Assigning a document means m_blnInitPrint will not attach this class's event
        /// handlers, so the caller must route page events itself, for example through
        /// m_mthPrintPageByPatientReport.
        /// </summary>
        public PrintDocument M_printDoc
        {
            set
            {
                if (_printDoc == null || _printDoc != value)
                {
                    _printDoc = value;
                }
            }
        }

        /// <summary>
        /// When true, non-DataWindow preview and PDF export produce nothing. m_blnInitPrint still
        /// sizes the page on the external document.
        /// </summary>
        public bool M_blnPatientReportView
        {
            set { _blnPatientReportView = value; }
        }

        /// <summary>
        /// 是否已更新报告打印状态
        /// </summary>
        public bool m_blnHasUpdatePrintStatus = false;

        #endregion

        #region public function

        #region 构造函数和初始化

        /// <summary>
        /// clsPrintLisReport
        /// </summary>
        public clsPrintLisReport()
        {
            // m_objDomain is an instance field, so each instance gets its own data-access object.
            // Only the group list and print settings below are shared across instances.
            if (m_objDomain == null)
                m_objDomain = new clsDcl_LisReportPrint();

            // Only the first instance in the process runs this block. Later instances reuse the
            // static group list, local print parameters and setting 4030.
            if (!m_blnHasInitReportGroupInfo)
            {
                clsLisReportGroupInfo_VO[] tmpGroupInfo = null;
                long tmpLng = 0;

                try
                {
                    // The returned code is not checked; only a non-null array is used.
                    tmpLng = m_objDomain.m_lngGetReportGroupList(out tmpGroupInfo);
                }
                catch (Exception exp)
                {
                    // A throwing query is treated like an empty result. The list below is then
                    // created empty and stays that way for the process.
                    tmpLng = 0;
                    tmpGroupInfo = null;
                }

                // The list is always created, even empty, so later lookups never see null after
                // initialisation.
                m_lstReportGroupInfo = new List<clsLisReportGroupInfo_VO>();
                if (tmpGroupInfo != null)
                {
                    m_lstReportGroupInfo.AddRange(tmpGroupInfo);
                }

                clsLocalPrintParams tmpPrintParams = null;
                // Reads the local config file once. Failures there fall back to fixed values
                // inside m_mthGetLocalPrintParams, so this never leaves the parameters null.
                m_mthGetLocalPrintParams(out tmpPrintParams);
                m_objLocalPrintParam = tmpPrintParams;

                m_blnHasInitReportGroupInfo = true;

                // Setting 4030 is read once per process for the logged-in hjalriria. Later calls
                // with another hjalriria ID still use this value.
                str4030 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("4030", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
        }

        #region 取打印内容

        /// <summary>
        /// 获取已确认的报告打印信息
        /// </summary>
        /// <param name="p_strApplicationId"></param>
        internal void m_mthGetPrintContentFromDB(string p_strApplicationId)
        {
            // Resets the flag here, and the overload resets it again. The report is always loaded
            // as confirmed, with the logged-in hjalriria.
            m_blnHasUpdatePrintStatus = false;
            m_mthGetPrintContentFromDB(p_strApplicationId, true);
        }

        /// <summary>
        /// 从数据库获取打印信息
        /// </summary>
        /// <param name="p_strApplicationId"></param>
        /// <param name="p_blnConfirmed"></param>
        internal void m_mthGetPrintContentFromDB(string p_strApplicationId, bool p_blnConfirmed, string p_strHjalririaId = "")
        {
            // An empty hjalriria ID falls back to the logged-in hjalriria.
            if (string.IsNullOrEmpty(p_strHjalririaId))
            {
                p_strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            }

            // Cleared first so stale data from a previous report can never be printed if this
            // fetch fails.
            m_ObjPrintInfo = null;

            //设置记录打印的类型
            m_blnHasUpdatePrintStatus = false;

            //预览/打印或预览才提示打印状态
            m_blnPrintPreView = !p_blnConfirmed;

            //设置记录打印的类型
            m_blnHasUpdatePrintStatus = false;
            // Errors are only logged. The IDs are still recorded afterwards, so m_blnInitPrint
            // later runs with the new IDs but with null print info, and stops with its
            // empty-content message.
            try
            {
                long lngRes = 0;
                clsPrintValuePara objPrintInfo = null;
                // The return code is ignored; success is judged only by a non-null objPrintInfo.
                lngRes = m_objDomain.m_lngGetReportPrintInfo(p_strApplicationId, p_blnConfirmed, p_strHjalririaId, out objPrintInfo);

                if (objPrintInfo != null)
                {
                    m_ObjPrintInfo = objPrintInfo;
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp.Message);
            }

            //记录参数
            m_mthSetCurrentPrintApplID(p_strApplicationId, null, p_blnConfirmed);
        }

        /// <summary>
        /// 从数据库获取打印信息
        /// </summary>
        /// <param name="p_strApplicationID"></param>
        /// <param name="p_strAppUnitID"></param>
        /// <param name="p_blnConfirmed"></param>
        internal void m_mthGetPrintContentFromDBByAppUnitID(string p_strApplicationID, string p_strAppUnitID, bool p_blnConfirmed)
        {
            // Same flow as m_mthGetPrintContentFromDB, but it fetches by sample ID and records
            // that sample ID. m_blnInitPrint then passes the sample ID to the result query.
            m_ObjPrintInfo = null;

            //预览/打印或预览才提示打印状态
            m_blnPrintPreView = !p_blnConfirmed;

            //设置记录打印的类型
            m_blnHasUpdatePrintStatus = false;
            try
            {
                long lngRes = 0;
                clsPrintValuePara objPrintInfo = null;
                // Unlike the application-only loader, this query takes no hjalriria ID.
                lngRes = m_objDomain.m_lngGetReportPrintInfoByAppUnitID(p_strApplicationID, p_strAppUnitID,
                    p_blnConfirmed, out objPrintInfo);

                if (objPrintInfo != null)
                {
                    m_ObjPrintInfo = objPrintInfo;
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp.Message);
            }

            //记录参数
            m_mthSetCurrentPrintApplID(p_strApplicationID, p_strAppUnitID, p_blnConfirmed);
        }


        /// <summary>
        /// 从LIS_MID表中获取打印信息
        /// 只有检验确认时从LIS_Mid获取
        /// </summary>
        /// <param name="p_strApplicationID"></param>
        /// <param name="p_blnConfirmed"></param>
        internal void m_mthGetPrintContentFromMid(string p_strApplicationID, bool p_blnConfirmed)
        {
            // Loads through the domain's Mid query. The preview, PDF and patient-record entry
            // points use it when setting 4030 is "1". It records a null sample ID.
            m_ObjPrintInfo = null;

            //设置记录打印的类型
            m_blnHasUpdatePrintStatus = false;

            //预览/打印或预览才提示打印状态
            m_blnPrintPreView = !p_blnConfirmed;

            //设置记录打印的类型
            m_blnHasUpdatePrintStatus = false;
            try
            {
                long lngRes = 0;
                clsPrintValuePara objPrintInfo = null;
                // The return code is ignored here as well; only a non-null result replaces the
                // cleared print info.
                lngRes = m_objDomain.m_lngGetMidLisReportPrintInfo(p_strApplicationID, p_blnConfirmed, out objPrintInfo);

                if (objPrintInfo != null)
                {
                    m_ObjPrintInfo = objPrintInfo;
                }
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp.Message);
            }

            //记录参数
            m_mthSetCurrentPrintApplID(p_strApplicationID, null, p_blnConfirmed);
        }

        /// <summary>
        /// 设置记录当前打印的参数
        /// </summary>
        /// <param name="p_strApplicationID"></param>
        /// <param name="p_strAppUnitID"></param>
        /// <param name="p_blnConfirmed"></param>
        private void m_mthSetCurrentPrintApplID(string p_strApplicationID, string p_strAppUnitID, bool p_blnConfirmed)
        {
            // These three values drive the result query in m_blnInitPrint. Each loader must call
            // this before any render step.
            m_strApplicationID = p_strApplicationID;
            m_strAppUnitID = p_strAppUnitID;
            m_blnConfirmed = p_blnConfirmed;
        }

        #endregion

        #endregion

        #region 打印预览

        /// <summary>
        /// 打印预览
        /// </summary>
        /// <param name="p_strApplicationId">p_blnConfirmed = true报告确认的申请编号,p_blnConfirmed = false报告初审的申请编号</param>
        public void m_mthPrintPreview(string p_strApplicationId)
        {
            // An empty or null ID does nothing and shows no message.
            if (string.IsNullOrEmpty(p_strApplicationId))
                return;

            // Setting 4030 equal to "1" selects the Mid loader. Any other value, including null
            // when the setting is missing, uses the database loader.
            if (str4030 == "1")
            {
                m_mthGetPrintContentFromMid(p_strApplicationId, true);
            }
            else
            {
                m_mthGetPrintContentFromDB(p_strApplicationId, true);
            }

            m_mthPrintPreview();
        }

        /// <summary>
        /// 报告打印预览
        /// </summary>
        /// <param name="p_strApplicationId">报告申请ID</param>
        /// <param name="p_strAppUnitID">标本ID为空的情况下按报告确认打印</param>
        public void m_mthPrintPreview(string p_strApplicationId, string p_strAppUnitID)
        {
            // With no sample ID, the report loads as confirmed by application ID. Otherwise it
            // loads by that sample. Either way it is confirmed, and setting 4030 is not consulted.
            if (string.IsNullOrEmpty(p_strApplicationId))
                return;

            if (string.IsNullOrEmpty(p_strAppUnitID))
            {
                m_mthGetPrintContentFromDB(p_strApplicationId, true);
            }
            else
            {
                m_mthGetPrintContentFromDBByAppUnitID(p_strApplicationId, p_strAppUnitID, true);
            }

            m_mthPrintPreview();
        }

        /// <summary>
        /// 报告打印预览
        /// </summary>
        /// <param name="p_strApplicationId">报告申请ID</param>
        /// <param name="p_strAppUnitID">标本ID为空的情况下按报告确认打印</param>
        public void m_mthPrintPreview(string p_strApplicationId, string p_strAppUnitID, bool p_blnConfirmed)
        {
            // Same as the two-ID overload, but the caller chooses confirmed or preliminary data.
            if ((string.IsNullOrEmpty(p_strApplicationId)))
                return;

            if (string.IsNullOrEmpty(p_strAppUnitID))
            {
                m_mthGetPrintContentFromDB(p_strApplicationId, p_blnConfirmed);
            }
            else
            {
                m_mthGetPrintContentFromDBByAppUnitID(p_strApplicationId, p_strAppUnitID, p_blnConfirmed);
            }

            m_mthPrintPreview();
        }

        /// <summary>
        /// 报告打印预览
        /// </summary>
        private void m_mthPrintPreview()
        {
            // Shared preview step. It needs m_ObjPrintInfo and the recorded IDs from a loader
            // first. It forces the preview flag on so EndPrint, which the preview dialog raises
            // while rendering pages, writes no print state.
            try
            {
                m_objPrintContent = null;

                ////预览/打印或预览才提示打印状态
                m_blnPrintPreView = true;
                ////设置记录打印的类型
                m_blnHasUpdatePrintStatus = false;

                // m_blnInitPrint shows its own message on failure, so this returns silently.
                bool blnSta = m_blnInitPrint();
                if (!blnSta)
                {
                    return;
                }

                if (m_objPrintContent == null)
                {
                    m_mthShowMsg("构造打印内容失败！");
                    return;
                }

                //报告打印预览/打印标记(更新样本报告状态状态)预览不更新状态,报告类型为空(默认报告类型)预览不更新状态
                if (m_objPrintContent.m_objReportStyle.m_strUSEDDATAWINDOW_CHR == "1")
                {
                    // DataWindow groups open the non-modal frmPrintDialog over dsReport and return
                    // at once. If dsReport is null, nothing is shown.
                    if (dsReport != null)
                    {
                        frmPrintDialog frmDialog = new frmPrintDialog(dsReport);
                        frmDialog.Show();
                        return;
                    }
                }
                else
                {
                    // For patient-record printing the caller owns the document, so no preview
                    // dialog is opened.
                    if (!_blnPatientReportView)
                    {
                        //允许执行PREVIEW打印才执行
                        m_printPrev = new PrintPreviewDialog();

                        m_printPrev.Document = _printDoc;
                        // Zoom 1 shows the page at full size, and the dialog opens maximised and
                        // modal.
                        m_printPrev.PrintPreviewControl.Zoom = 1;
                        m_printPrev.WindowState = FormWindowState.Maximized;

                        m_printPrev.ShowDialog();
                    }
                }
            }
            catch
            {
                m_mthShowMsg("预览失败！");
            }
        }

        /// <summary>
        /// Runs the same load and init steps as the one-ID preview, but hands the rendered report
        /// to clsPrint2PicPDF to write to p_strFilePath instead of showing it. Setting 4030 picks
        /// the loader, and no print state is written.
        /// </summary>
        public void m_mthPrint2PicPDF(string p_strApplicationId, string p_strFilePath)
        {
            if ((string.IsNullOrEmpty(p_strApplicationId)))
                return;

            // Same loader choice as the one-ID preview: Mid when setting 4030 is "1", otherwise
            // the database.
            if (str4030 == "1")
            {
                m_mthGetPrintContentFromMid(p_strApplicationId, true);
            }
            else
            {
                m_mthGetPrintContentFromDB(p_strApplicationId, true);
            }

            try
            {
                m_objPrintContent = null;

                ////预览/打印或预览才提示打印状态
                m_blnPrintPreView = true;
                ////设置记录打印的类型
                m_blnHasUpdatePrintStatus = false;

                bool blnSta = m_blnInitPrint();
                if (!blnSta)
                {
                    return;
                }

                if (m_objPrintContent == null)
                {
                    m_mthShowMsg("构造打印内容失败！");
                    return;
                }

                //报告打印预览/打印标记(更新样本报告状态状态)预览不更新状态,报告类型为空(默认报告类型)预览不更新状态
                if (m_objPrintContent.m_objReportStyle.m_strUSEDDATAWINDOW_CHR == "1")
                {
                    if (dsReport != null)
                    {
                        // DataWindow groups export straight from the DataStore; nothing is written
                        // if it is null.
                        clsPrint2PicPDF.m_mthPrint2PicPDFFromPrintDocument(dsReport, p_strFilePath);
                    }
                }
                else
                {
                    if (!_blnPatientReportView)
                    {
                        // Print-tool groups export from _printDoc. Export is skipped in
                        // patient-report mode.
                        clsPrint2PicPDF.m_mthPrint2PicPDFFromPrintDocument(_printDoc, p_strFilePath);
                    }
                }
            }
            catch
            {
                m_mthShowMsg("预览导出PDF失败！");
            }
        }


        /// <summary>
        /// 报告打印预览
        /// </summary>
        /// <param name="p_strApplicationId">报告申请ID</param>
        /// <param name="p_strAppUnitID">标本ID为空的情况下按报告确认打印</param>
        public void m_mthPrint2PicPDF(string p_strApplicationId, string p_strAppUnitID, string p_strFilePath)
        {
            // Export by application and optional sample ID, always as confirmed. Setting 4030 is
            // not consulted here.
            if ((string.IsNullOrEmpty(p_strApplicationId)))
                return;

            if (string.IsNullOrEmpty(p_strAppUnitID))
            {
                m_mthGetPrintContentFromDB(p_strApplicationId, true);
            }
            else
            {
                m_mthGetPrintContentFromDBByAppUnitID(p_strApplicationId, p_strAppUnitID, true);
            }

            try
            {
                m_objPrintContent = null;

                ////预览/打印或预览才提示打印状态
                m_blnPrintPreView = true;
                ////设置记录打印的类型
                m_blnHasUpdatePrintStatus = false;

                bool blnSta = m_blnInitPrint();
                if (!blnSta)
                {
                    return;
                }

                if (m_objPrintContent == null)
                {
                    m_mthShowMsg("构造打印内容失败！");
                    return;
                }

                //报告打印预览/打印标记(更新样本报告状态状态)预览不更新状态,报告类型为空(默认报告类型)预览不更新状态
                if (m_objPrintContent.m_objReportStyle.m_strUSEDDATAWINDOW_CHR == "1")
                {
                    if (dsReport != null)
                    {
                        clsPrint2PicPDF.m_mthPrint2PicPDFFromPrintDocument(dsReport, p_strFilePath);
                    }
                }
                else
                {
                    if (!_blnPatientReportView)
                    {
                        clsPrint2PicPDF.m_mthPrint2PicPDFFromPrintDocument(_printDoc, p_strFilePath);
                    }
                }
            }
            catch
            {
                m_mthShowMsg("预览导出PDF失败！");
            }
        }


        #endregion

        #region 开始打印病历

        /// <summary>
        /// 开始打印病历
        /// </summary>
        /// <param name="p_printDoc"></param>
        /// <param name="p_strApplicationID"></param>
        public void m_mthBeginPrintByPatientReport(PrintDocument p_printDoc, string p_strApplicationID)
        {
            // Patient-record entry point. The caller's document replaces _printDoc, and the mode
            // flag stays set on this instance for all later calls. The caller then drives printing
            // and must route page events to m_mthPrintPageByPatientReport.
            if ((string.IsNullOrEmpty(p_strApplicationID))) return;

            _printDoc = p_printDoc;
            _blnPatientReportView = true;

            if (str4030 == "1")
            {
                m_mthGetPrintContentFromMid(p_strApplicationID, true);
            }
            else
            {
                m_mthGetPrintContentFromDB(p_strApplicationID, true);
            }

            m_blnInitPrint();

            // If content could not be built, nothing more happens; m_blnInitPrint has already
            // shown its message.
            if (m_objPrintContent == null) { }
            else if (m_objPrintContent.m_objReportStyle.m_strUSEDDATAWINDOW_CHR == "1")
            {
                m_mthPrintPreview();
            }
            else
            {
                // Prepares the print tool at once with null event arguments, because the caller's
                // document does not raise this class's BeginPrint handler.
                m_printDoc_BeginPrint(null, null);
            }
        }

        /// <summary>
        /// 开始打印病历
        /// </summary>
        /// <param name="p_printDoc">打印文档</param>
        /// <param name="p_strApplicationID"></param>
        /// <param name="p_strHjalririaId"></param>
        public void m_mthBeginPrintByPatientReportHjalririaid(PrintDocument p_printDoc, string p_strApplicationID, string p_strHjalririaId)
        {
            // Same flow as m_mthBeginPrintByPatientReport, but the given hjalriria ID goes to the
            // database loader and to the result query. The Mid loader takes no hjalriria ID.
            if ((string.IsNullOrEmpty(p_strApplicationID))) return;

            _printDoc = p_printDoc;
            _blnPatientReportView = true;

            if (str4030 == "1")
            {
                m_mthGetPrintContentFromMid(p_strApplicationID, true);
            }
            else
            {
                m_mthGetPrintContentFromDB(p_strApplicationID, true, p_strHjalririaId);
            }

            // Passing the ID here matters: with an empty string, m_blnInitPrint would query
            // results for the logged-in hjalriria.
            m_blnInitPrint(p_strHjalririaId);

            if (m_objPrintContent == null) { }
            else if (m_objPrintContent.m_objReportStyle.m_strUSEDDATAWINDOW_CHR == "1")
            {
                m_mthPrintPreview();
            }
            else
            {
                m_printDoc_BeginPrint(null, null);
            }
        }

        /// <summary>
        /// 打印病历的页内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_mthPrintPageByPatientReport(object sender, PrintPageEventArgs e)
        {
            // Lets a caller-owned document forward its PrintPage event to the current print tool.
            m_printDoc_PrintPage(sender, e);
        }

        #endregion

        #region 打印报告

        /// <summary>
        /// 打印报告（确认）
        /// </summary>
        /// <param name="p_strApplicationId">报告申请ID</param>
        public void m_mthPrint(string p_strApplicationId)
        {
            // Always loads confirmed data through the database loader. Unlike the one-ID preview,
            // setting 4030 is not consulted. It prints with no dialog.
            if ((string.IsNullOrEmpty(p_strApplicationId)))
                return;

            m_mthGetPrintContentFromDB(p_strApplicationId, true);

            m_mthPrint(false);
        }

        /// <summary>
        /// 打印报告
        /// </summary>
        /// <param name="p_strApplicationId">报告申请ID</param>
        /// <param name="p_strAppUnitID">标本ID为空的情况下按报告确认打印</param>
        public void m_mthPrint(string p_strApplicationId, string p_strAppUnitID)
        {
            if ((string.IsNullOrEmpty(p_strApplicationId)))
                return;

            // An empty sample ID means a confirmed report by application; otherwise the report is
            // loaded by that sample.
            if (string.IsNullOrEmpty(p_strAppUnitID))
            {
                m_mthGetPrintContentFromDB(p_strApplicationId, true);
            }
            else
            {
                m_mthGetPrintContentFromDBByAppUnitID(p_strApplicationId, p_strAppUnitID, true);
            }

            m_mthPrint(false);
        }

        /// <summary>
        /// 打印报告
        /// </summary>
        /// <param name="p_strApplicationId">报告申请ID</param>
        /// <param name="p_strAppUnitID">标本ID为空的情况下按报告确认打印</param>
        /// <param name="p_blnConfirmed">是否报告确认,报告确认=true,报告初审=false</param>
        public void m_mthPrint(string p_strApplicationId, string p_strAppUnitID, bool p_blnConfirmed)
        {
            if ((string.IsNullOrEmpty(p_strApplicationId)))
                return;

            if (string.IsNullOrEmpty(p_strAppUnitID))
            {
                m_mthGetPrintContentFromDB(p_strApplicationId, p_blnConfirmed);
            }
            else
            {
                m_mthGetPrintContentFromDBByAppUnitID(p_strApplicationId, p_strAppUnitID, p_blnConfirmed);
            }

            m_mthPrint(false);
        }

        /// <summary>
        /// The only public print overload that can show the printer dialog first.
        /// </summary>
        public void m_mthPrint(string p_strApplicationId, string p_strAppUnitID, bool p_blnConfirmed, bool p_blnShowPrintDialog)
        {
            if ((string.IsNullOrEmpty(p_strApplicationId)))
                return;

            if (string.IsNullOrEmpty(p_strAppUnitID))
            {
                m_mthGetPrintContentFromDB(p_strApplicationId, p_blnConfirmed);
            }
            else
            {
                m_mthGetPrintContentFromDBByAppUnitID(p_strApplicationId, p_strAppUnitID, p_blnConfirmed);
            }

            m_mthPrint(p_blnShowPrintDialog);
        }

        /// <summary>
        /// 直接打印
        /// </summary>
        /// <param name="p_blnShowPrintDialog">是否显示打印对话框</param>
        private void m_mthPrint(bool p_blnShowPrintDialog)
        {
            // Any exception from init or printing ends in a single "print failed" message. The
            // print state may not have been written.
            try
            {
                m_objPrintContent = null;

                //预览/打印或预览才提示打印状态
                m_blnPrintPreView = false;
                //设置记录打印的类型
                m_blnHasUpdatePrintStatus = false;

                // The preview flag is false before init, so m_printDoc_EndPrint writes the print
                // state once the job finishes.
                bool blnSta = m_blnInitPrint();
                if (!blnSta)
                {
                    return;
                }

                if (m_objPrintContent == null)
                {
                    m_mthShowMsg("构造打印内容失败！");
                    return;
                }

                //报告打印预览/打印标记(更新样本报告状态状态)预览不更新状态,报告类型为空(默认报告类型)预览不更新状态
                if (m_objPrintContent.m_objReportStyle.m_strUSEDDATAWINDOW_CHR == "1")
                {
                    // The DataWindow path prints without a dialog and raises no PrintDocument
                    // events, so it writes the print state itself.
                    if (dsReport != null)
                    {
                        //允许执行PRINT打印才执行
                        dsReport.Print(false);

                        //预览/打印或预览才提示打印状态
                        if (m_ObjPrintInfo != null && m_ObjPrintInfo.m_dtbBaseInfo != null)
                        {
                            // The application ID comes from the first base-info row, not from the
                            // recorded m_strApplicationID. A blank value skips the write.
                            string strApplyID = m_ObjPrintInfo.m_dtbBaseInfo.Rows[0]["application_id_chr"].ToString().Trim();
                            if (!string.IsNullOrEmpty(strApplyID))
                            {
                                long lngRes = m_objDomain.m_lngWriteReportPrintState(strApplyID);
                                if (lngRes > 0)
                                {
                                    m_blnHasUpdatePrintStatus = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    //验证是否执行打印
                    if (p_blnShowPrintDialog)
                    {
                        // If the dialog is cancelled, nothing prints and EndPrint never runs, so
                        // the print state stays unwritten.
                        m_printDlg = new PrintDialog();

                        m_printDlg.Document = _printDoc;

                        DialogResult result = m_printDlg.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            _printDoc.Print();
                        }
                    }
                    else
                    {
                        // With no dialog, the print goes to the printer already set on the
                        // document's page settings by m_blnInitPrint.
                        _printDoc.Print();
                    }
                }
            }
            catch (Exception exp)
            {
                m_mthShowMsg("打印失败！");
            }
        }
        #endregion

        #endregion

        #region private function

        #region 由检验报告数据进行数据处理和条码获取

        /// <summary>
        /// 初始化打印对像
        /// </summary>
        /// <returns></returns>
        private bool m_blnInitPrint(string hjalririaId = "")
        {
            // Runs after a loader. It validates the print data, resolves the group, refreshes
            // results, then builds either dsReport or m_objPrintContent plus page settings. It
            // returns true only when one of them is ready; every failure shows a message and
            // returns false.
            if (string.IsNullOrEmpty(hjalririaId))
            {
                hjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            }

            bool blnRes = false;

            try
            {
                m_objPrintContent = null;

                // Base info is required because the group ID and later the print-state application
                // ID are read from it.
                if (m_ObjPrintInfo == null || m_ObjPrintInfo.m_dtbBaseInfo == null)
                {
                    m_mthShowMsg("打印/预览内容为空！");
                    return blnRes;
                }

                //报告类型ID
                string strReportGroupID = m_strGetReportGroupID();
                //报告类型信息
                clsLisReportGroupInfo_VO objReportGroup = m_objGetReportGroupInfo(strReportGroupID);

                if (objReportGroup == null)
                {
                    m_mthShowMsg("报告类型为空！");
                    return blnRes;
                }

                #region  取最新的检验结果数据

                // Results are fetched again here, separately from the loader. With setting 4030
                // "1" only the application ID is used; otherwise the sample ID, confirmed flag,
                // the group's query text and the hjalriria ID are passed too.
                DataTable dtbResult = null;
                long lngRes = 0;
                if (str4030 == "1")
                {
                    lngRes = m_objDomain.m_lngGetMidLisResultPrintInfo(m_strApplicationID, out dtbResult);
                }
                else
                {
                    lngRes = m_objDomain.m_lngGetLisResultPrintInfo(m_strApplicationID, m_strAppUnitID, m_blnConfirmed, objReportGroup.m_strQueryResultSQL,hjalririaId, out dtbResult);
                }

                // Only a positive return replaces the results. Otherwise any results that came
                // with the loaded print info are kept.
                if (lngRes > 0)
                {
                    m_ObjPrintInfo.m_dtbResult = dtbResult;
                }

                // After the refresh, an empty result table stops the print with the same
                // empty-content message.
                if (m_ObjPrintInfo.m_dtbResult == null || m_ObjPrintInfo.m_dtbResult.Rows.Count == 0)
                {
                    m_mthShowMsg("打印/预览内容为空！");
                    return blnRes;
                }
                #endregion

                // The group's DataWindow flag chooses the rendering path. The same flag is checked
                // later on m_objPrintContent to choose preview and print behaviour.
                if (objReportGroup.m_strUSEDDATAWINDOW_CHR == "1")
                {
                    #region 创建DataWindow与打印数据

                    // A fresh DataStore is created each time, pointed at the group's library and
                    // object before the printer class fills it.
                    dsReport = new Sybase.DataWindow.DataStore();
                    dsReport.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary(objReportGroup.m_strDATAWINDOWLIBRARY_VCHR);
                    dsReport.DataWindowObject = objReportGroup.m_strDATAWINDOWOBJECT_VCHR;

                    m_objPrintByDataWindow = clsPrintToolFactory.CreateDataWindow(objReportGroup.m_strPRINTDLL_VCHR, objReportGroup.m_strPRINTCLASS_VCHR);
                    if (m_objPrintByDataWindow == null)
                    {
                        m_mthShowMsg("创建打印类失败！");
                        return blnRes;
                    }

                    // The group is attached to the print data before the DataWindow printer
                    // receives it by reference.
                    m_ObjPrintInfo.clsLisReportGroupInfo_VO = objReportGroup;
                    m_objPrintByDataWindow.m_mthConstructionPrintContent(ref dsReport, m_ObjPrintInfo);

                    // The DataWindow printer may replace dsReport through ref. A null result
                    // counts as failure with no message.
                    if (dsReport != null)
                    {
                        // Content holds only the group here, with no print data, so later checks
                        // read just its report style.
                        m_objPrintContent = new clsPrintContentInfo(null, objReportGroup);
                        return true;
                    }

                    return false;
                    #endregion
                }
                else
                {
                    #region 创建打印类

                    // Print-tool path: the group names the assembly and class to create. A null
                    // instance stops with a message.
                    m_objPrintTool = clsPrintToolFactory.Create(objReportGroup.m_strPRINTDLL_VCHR, objReportGroup.m_strPRINTCLASS_VCHR);
                    if (m_objPrintTool == null)
                    {
                        m_mthShowMsg("创建打印类失败！");
                        return blnRes;
                    }

                    //删除不打印项目
                    m_mthDelUnPrintItems(objReportGroup.m_strUNPRINTRESULT_VCHRArr);
                    // Filtering can remove every row, so emptiness is checked again after it.
                    if (!(m_ObjPrintInfo.m_dtbResult.Rows.Count > 0))
                    {
                        m_mthShowMsg("打印/预览内容为空！");
                        return blnRes;
                    }

                    // Handlers are attached only to a document created here, which is reused on
                    // later calls by this instance.
                    if (_printDoc == null)
                    {
                        _printDoc = new PrintDocument();
                        _printDoc.PrintPage += m_printDoc_PrintPage;
                        _printDoc.BeginPrint += m_printDoc_BeginPrint;
                        _printDoc.EndPrint += m_printDoc_EndPrint;
                    }

                    // Pairs the filtered print data with the group; the print tool starts from
                    // this content.
                    m_objPrintContent = new clsPrintContentInfo(m_ObjPrintInfo, objReportGroup);

                    #region 1、初始打印内容

                    // Content must be initialised before the size measurement below, which asks
                    // the tool for the height of the printed content.
                    m_objPrintTool.m_mthInitPrintContent(m_objPrintContent);

                    #endregion

                    #region 2、初始纸张大小

                    // The group's local-config flag of "1" takes width, height and bottom margin
                    // from the shared local parameters. Otherwise they come from the group through
                    // clsConvertTools. Left, right and top margins always come from the group.
                    int intPaperWidth = 0;
                    int intPaperHeight = 0;
                    int intMarginButton = 0;
                    //默认打印配置
                    if (objReportGroup.m_strISREADLOCALCONFIG_CHR == "1")
                    {
                        //宽度
                        intPaperWidth = m_objLocalPrintParam.m_intPageWidth;
                        //高度
                        intPaperHeight = m_objLocalPrintParam.m_intPageHigh;
                        intMarginButton = m_objLocalPrintParam.m_intBottomMargin;
                    }
                    else
                    {
                        //宽度
                        intPaperWidth = clsConvertTools.m_intConvertInch(objReportGroup.m_dblPAPERWIDTH_INT);
                        //高度
                        intPaperHeight = clsConvertTools.m_intConvertInch(objReportGroup.m_dblPAPERHEIGHT_INT);
                        intMarginButton = clsConvertTools.m_intConvertInch(objReportGroup.m_dblBOTTOMMARGIN_INT);
                    }

                    int intMarginLeft = clsConvertTools.m_intConvertInch(objReportGroup.m_dblLEFTMARGIN_INT);
                    int intMarginRight = clsConvertTools.m_intConvertInch(objReportGroup.m_dblRIGHTMARGIN_INT);
                    int intMarginTol = clsConvertTools.m_intConvertInch(objReportGroup.m_dblTOLMARGIN_INT);

                    //纸张高度自动构址
                    if (objReportGroup.m_strPAPERSIZEAUTOHEIGHT_CHR == "1")
                    {
                        // Auto-height: the page grows to content height plus top and bottom
                        // margins, capped at base height times the expand factor. Example: base
                        // 550, factor 3, content 1200, margins 20 and 12 give 1232, which is at
                        // most 1650, so the height becomes 1232.
                        SizeF sfRes = m_objPrintTool.m_SFGetPrintSize(intPaperWidth, _printDoc.DefaultPageSettings.PrinterSettings.CreateMeasurementGraphics());
                        int intTemp = Convert.ToInt32(sfRes.Height) + intMarginTol + intMarginButton;

                        // If the measured total exceeds the cap, the height is clamped to base
                        // height times factor, and anything beyond it is left to the print tool.
                        if (intTemp <= intPaperHeight * objReportGroup.m_intPAPERSIZEAUTOEXPAND_INT)
                        {
                            intPaperHeight = intTemp;
                        }
                        else
                        {
                            intPaperHeight = intPaperHeight * objReportGroup.m_intPAPERSIZEAUTOEXPAND_INT;
                        }
                    }
                    else if (objReportGroup.m_intPAPERSIZEAUTOEXPAND_INT > 1)
                    {
                        // Without auto-height but with an expand factor above 1, the height snaps
                        // to a whole multiple of the base height instead of the exact content
                        // height.
                        SizeF sfRes = m_objPrintTool.m_SFGetPrintSize(intPaperWidth, _printDoc.DefaultPageSettings.PrinterSettings.CreateMeasurementGraphics());
                        int intTemp = Convert.ToInt32(sfRes.Height) + intMarginButton + intMarginTol;

                        if (intTemp <= intPaperHeight)
                        {
                            //maintain
                            intPaperHeight = intPaperHeight;
                        }
                        else if (intTemp > intPaperHeight && intTemp < intPaperHeight * objReportGroup.m_intPAPERSIZEAUTOEXPAND_INT)
                        {
                            // Picks the smallest multiple that fits. Example: base 550, factor 3,
                            // total 1232: at i=2, 1100 is too small; at i=3, 1650 fits, so the
                            // height becomes 1650.
                            for (int i = 2; i <= objReportGroup.m_intPAPERSIZEAUTOEXPAND_INT; i++)
                            {
                                if (intTemp <= intPaperHeight * i)
                                {
                                    intPaperHeight = intPaperHeight * i;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Totals at or above the largest multiple get the largest multiple.
                            intPaperHeight = intPaperHeight * objReportGroup.m_intPAPERSIZEAUTOEXPAND_INT;
                        }
                    }

                    //设置纸张大小
                    //设置纸张边距
                    PageSettings objPage = _printDoc.DefaultPageSettings;
                    // This changes the document's DefaultPageSettings in place, so it applies to
                    // the next Print or preview of that document.
                    if (!_blnPatientReportView)
                    {
                        // A configured local printer name selects that printer and keeps its
                        // paper. The computed custom PaperSize, in hundredths of an inch as
                        // PaperSize takes it, is used only when no printer name is configured.
                        if (!string.IsNullOrEmpty(m_objLocalPrintParam.m_strPrinterName))
                        {
                            objPage.PrinterSettings.PrinterName = m_objLocalPrintParam.m_strPrinterName;
                        }
                        else
                        {
                            objPage.PaperSize = new PaperSize("LIS_Report", intPaperWidth, intPaperHeight);
                        }

                        // In landscape with no printer name, the margins rotate a quarter turn:
                        // the top value goes left, bottom goes right, left goes top and right goes
                        // bottom. With a named printer they stay as configured.
                        if (objPage.Landscape)
                        {
                            if (string.IsNullOrEmpty(m_objLocalPrintParam.m_strPrinterName))
                            {
                                objPage.Margins.Left = intMarginTol;
                                objPage.Margins.Right = intMarginButton;
                                objPage.Margins.Top = intMarginLeft;
                                objPage.Margins.Bottom = intMarginRight;
                            }
                            else
                            {
                                objPage.Margins.Left = intMarginLeft;
                                objPage.Margins.Right = intMarginRight;
                                objPage.Margins.Top = intMarginTol;
                                objPage.Margins.Bottom = intMarginButton;
                            }
                        }
                        else
                        {
                            objPage.Margins.Left = intMarginLeft;
                            objPage.Margins.Right = intMarginRight;
                            objPage.Margins.Top = intMarginTol;
                            objPage.Margins.Bottom = intMarginButton;
                        }
                    }
                    else
                    {
                        // Patient-report documents get the same printer, paper and margin rules as
                        // above, applied to the caller's document.
                        if (!string.IsNullOrEmpty(m_objLocalPrintParam.m_strPrinterName))
                        {
                            objPage.PrinterSettings.PrinterName = m_objLocalPrintParam.m_strPrinterName;
                        }
                        else
                        {
                            objPage.PaperSize = new PaperSize("LIS_Report", intPaperWidth, intPaperHeight);
                        }

                        if (objPage.Landscape)
                        {
                            if (string.IsNullOrEmpty(m_objLocalPrintParam.m_strPrinterName))
                            {
                                objPage.Margins.Left = intMarginTol;
                                objPage.Margins.Right = intMarginButton;
                                objPage.Margins.Top = intMarginLeft;
                                objPage.Margins.Bottom = intMarginRight;
                            }
                            else
                            {
                                objPage.Margins.Left = intMarginLeft;
                                objPage.Margins.Right = intMarginRight;
                                objPage.Margins.Top = intMarginTol;
                                objPage.Margins.Bottom = intMarginButton;
                            }
                        }
                        else
                        {
                            objPage.Margins.Left = intMarginLeft;
                            objPage.Margins.Right = intMarginRight;
                            objPage.Margins.Top = intMarginTol;
                            objPage.Margins.Bottom = intMarginButton;
                        }
                    }

                    #endregion

                    // Success is reported only after content, tool and page settings are all in
                    // place.
                    blnRes = true;
                    #endregion
                }

            }
            catch (Exception exp)
            {
                // Any exception during init is shown with its message, logged, and returns false.
                m_mthShowMsg("初始化打印对象失败！" + "\r\n" + exp.Message);
                new clsLogText().LogError(exp);
                blnRes = false;
            }

            return blnRes;
        }

        #region 打印事件

        /// <summary>
        /// SetupPrint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Also called directly with null sender and arguments by the patient-report entry
            // points, so the tool must accept a null PrintEventArgs there.
            if (m_objPrintTool != null)
            {
                // The tool is bound to the current document before every job, because the document
                // can be replaced between calls.
                m_objPrintTool.m_mthInitPrintTool(_printDoc);

                m_objPrintTool.m_mthBeginPrint(e);
            }
        }

        /// <summary>
        /// m_printDoc_PrintPage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (m_objPrintTool != null)
            {
                // Each page is drawn by the print tool; it decides through the event arguments
                // whether more pages follow.
                m_objPrintTool.m_mthPrintPage(e);
            }
        }

        private void m_printDoc_EndPrint(object sender, PrintEventArgs e)
        {
            // Only real prints write the state. Previews, including the pages rendered by
            // PrintPreviewDialog, run with the flag set and skip it.
            if (!m_blnPrintPreView)
            {
                if (m_ObjPrintInfo != null && m_ObjPrintInfo.m_dtbBaseInfo != null)
                {
                    // As on the DataWindow path, the application ID comes from the first base-info
                    // row, and a positive return sets the public status flag.
                    string strApplyID = m_ObjPrintInfo.m_dtbBaseInfo.Rows[0]["application_id_chr"].ToString().Trim();

                    if (!string.IsNullOrEmpty(strApplyID))
                    {
                        long lngRes = m_objDomain.m_lngWriteReportPrintState(strApplyID);
                        if (lngRes > 0)
                        {
                            m_blnHasUpdatePrintStatus = true;
                        }
                    }
                }
            }

            // The tool is always told the job ended, whether or not the print state was written.
            if (m_objPrintTool != null)
            {
                m_objPrintTool.m_mthEndPrint(e);
            }
        }

        #endregion

        /// <summary>
        /// 得到本地打印配置
        /// </summary>
        /// <param name="p_objLocalParam"></param>
        private void m_mthGetLocalPrintParams(out clsLocalPrintParams p_objLocalParam)
        {
            // The parameter object is always created, so callers get a usable value even if the
            // config file cannot be read.
            p_objLocalParam = new clsLocalPrintParams();

            try
            {
                //本地配置文件路径
                string strFilePath = Application.StartupPath + "\\Lis.Opr.ReportPut.Gui.config";

                ConfigXmlDocument objDoc = new ConfigXmlDocument();
                // Reads the config file beside the executable. A missing file, missing key or bad
                // number throws and lands in the catch below.
                objDoc.Load(strFilePath);

                // Each value is the "value" attribute of an appSettings add element with the given
                // key.
                p_objLocalParam.m_strPrinterName = objDoc["configuration"]["appSettings"].SelectSingleNode("add[@key=\"LISReportPrinter\"]").Attributes["value"].Value;
                string strWidth = objDoc["configuration"]["appSettings"].SelectSingleNode("add[@key=\"LISReportPrintPaperWidth\"]").Attributes["value"].Value;
                string strHeight = objDoc["configuration"]["appSettings"].SelectSingleNode("add[@key=\"LISReportPrintPaperHeight\"]").Attributes["value"].Value;
                string strEndY = objDoc["configuration"]["appSettings"].SelectSingleNode("add[@key=\"LISReportPrintPaperEndY\"]").Attributes["value"].Value;

                // A width of zero or less becomes 20 before conversion, and a height of zero or
                // less becomes 14. Double.Parse uses the current culture.
                double dblWidth = Double.Parse(strWidth);
                if (dblWidth <= 0) dblWidth = 20;

                p_objLocalParam.m_intPageWidth = clsConvertTools.m_intConvertInch(dblWidth);

                double dblHeight = Double.Parse(strHeight);
                if (dblHeight <= 0) dblHeight = 14;

                p_objLocalParam.m_intPageHigh = clsConvertTools.m_intConvertInch(dblHeight);

                double dblBottomMargin = Double.Parse(strEndY);
                if (dblBottomMargin < 0.3)
                {
                    //0.3 为打印过程中打印机本身的不可打印区大小
                    dblBottomMargin = 0.3;
                }

                p_objLocalParam.m_intBottomMargin = clsConvertTools.m_intConvertInch(dblBottomMargin);
            }
            catch
            {
                // On any failure, fixed fallbacks replace every value, including a printer name
                // already read, so no printer is selected.
                p_objLocalParam.m_strPrinterName = "";
                p_objLocalParam.m_intPageWidth = 787;
                p_objLocalParam.m_intPageHigh = 550;
                p_objLocalParam.m_intBottomMargin = 12;
            }
        }

        /// <summary>
        /// 获取报告类型
        /// </summary>
        /// <returns></returns>
        private string m_strGetReportGroupID()
        {
            // Returns the group ID only when base info has exactly one row. With zero or several
            // rows it returns an empty string, and the lookup falls back to the default group.
            string strRes = "";

            if (m_ObjPrintInfo != null && m_ObjPrintInfo.m_dtbBaseInfo != null &&
                m_ObjPrintInfo.m_dtbBaseInfo.Rows.Count == 1)
            {
                strRes = m_ObjPrintInfo.m_dtbBaseInfo.Rows[0]["report_group_id_chr"].ToString().Trim();
            }

            return strRes;
        }

        /// <summary>
        /// 检验报告类型
        /// </summary>
        /// <param name="p_strReportGroupID"></param>
        /// <returns></returns>
        private clsLisReportGroupInfo_VO m_objGetReportGroupInfo(string p_strReportGroupID)
        {
            // A null or empty group list yields null, and m_blnInitPrint then shows the missing
            // report type message.
            if (m_lstReportGroupInfo == null || !(m_lstReportGroupInfo.Count > 0))
            {
                return null;
            }

            // An exact, case-sensitive ID match is tried first.
            if (!string.IsNullOrEmpty(p_strReportGroupID))
            {
                foreach (clsLisReportGroupInfo_VO objReportGroupInfo in m_lstReportGroupInfo)
                {
                    if (objReportGroupInfo.m_strREPORT_GROUP_ID_CHR == p_strReportGroupID)
                        return objReportGroupInfo;
                }
            }

            // With no ID or no match, the first group whose default flag is "1" is used. With no
            // default group, the result is null.
            foreach (clsLisReportGroupInfo_VO objReportGroupInfo in m_lstReportGroupInfo)
            {
                if (objReportGroupInfo.m_strISDEFAULT_GROUP_CHR == "1")
                    return objReportGroupInfo;
            }

            return null;
        }

        /// <summary>
        /// 过滤不打印项目
        /// </summary>
        /// <param name="p_strUnPrintResultArr"></param>
        private void m_mthDelUnPrintItems(string[] p_strUnPrintResultArr)
        {
            // Nothing to filter when data or results are missing or empty.
            if (!(m_ObjPrintInfo != null && m_ObjPrintInfo.m_dtbResult != null && m_ObjPrintInfo.m_dtbResult.Rows.Count > 0)) return;
            // A null or empty exclusion list leaves all rows.
            if (p_strUnPrintResultArr == null || p_strUnPrintResultArr.Length == 0) return;

            int intIndex = 0;
            string strTestResult = "";
            bool blnDel = false;
            // The index advances only when a row is kept, because removing a row shifts the next
            // one into the same index. Example: results "A", "-", "B" with exclusion "-": index 0
            // is kept, index 1 is removed and now holds "B", which is kept, and the loop ends.
            while (intIndex < m_ObjPrintInfo.m_dtbResult.Rows.Count)
            {
                DataRow drCurr = m_ObjPrintInfo.m_dtbResult.Rows[intIndex];
                strTestResult = drCurr["result_vchr"].ToString().Trim();
                blnDel = false;

                foreach (string strItem in p_strUnPrintResultArr)
                {
                    if (strTestResult == strItem)
                    {
                        blnDel = true;
                        break;
                    }
                }

                // A row is dropped when its trimmed result text equals any exclusion entry
                // exactly.
                if (blnDel)
                {
                    m_ObjPrintInfo.m_dtbResult.Rows.Remove(drCurr);
                }
                else intIndex++;
            }

            // Commits the removals so the table holds only the remaining rows as unchanged.
            m_ObjPrintInfo.m_dtbResult.AcceptChanges();
        }

        /// <summary>
        /// Default title for every message this class shows.
        /// </summary>
        internal void m_mthShowMsg(string p_strMsg)
        {
            m_mthShowMsg(p_strMsg, "检验报告");
        }

        internal void m_mthShowMsg(string p_strMsg, string p_strTitle)
        {
            // Modal information box on the calling thread; it blocks until the user closes it.
            MessageBox.Show(p_strMsg, p_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #endregion

        /// <summary>
        /// Like m_mthPrint(string), it loads confirmed data through the database loader, but errors
        /// are not caught here.
        /// </summary>
        public void m_mthPrintWithoutMessageBox(string p_strApplicationId)
        {
            if ((string.IsNullOrEmpty(p_strApplicationId))) return;

            // Setting 4030 is not consulted; the database loader is always used.
            m_mthGetPrintContentFromDB(p_strApplicationId, true);
            m_mthPrintWithoutMessageBox(false);
        }

        /// <summary>
        /// Sample-aware variant: an empty sample ID loads by application, otherwise by sample,
        /// always as confirmed.
        /// </summary>
        public void m_mthPrintWithoutMessageBox(string p_strApplicationId, string p_strAppUnitID)
        {
            if ((string.IsNullOrEmpty(p_strApplicationId))) return;

            if (string.IsNullOrEmpty(p_strAppUnitID))
            {
                m_mthGetPrintContentFromDB(p_strApplicationId, true);
            }
            else
            {
                m_mthGetPrintContentFromDBByAppUnitID(p_strApplicationId, p_strAppUnitID, true);
            }

            m_mthPrintWithoutMessageBox(false);
        }

        /// <summary>
        /// Same steps as the private m_mthPrint, without its try/catch and without the
        /// empty-content message here. Exceptions reach the caller, and m_blnInitPrint can still
        /// show its own messages.
        /// </summary>
        private void m_mthPrintWithoutMessageBox(bool p_blnShowPrintDialog)
        {
            m_objPrintContent = null;

            //预览/打印或预览才提示打印状态
            m_blnPrintPreView = false;
            //设置记录打印的类型
            m_blnHasUpdatePrintStatus = false;

            // The preview flag is false before init, so EndPrint on the print-tool path writes the
            // print state.
            bool blnSta = m_blnInitPrint();
            if (!blnSta)
            {
                return;
            }

            // Returns silently when content is missing.
            if (m_objPrintContent == null)
            {
                return;
            }

            //报告打印预览/打印标记(更新样本报告状态状态)预览不更新状态,报告类型为空(默认报告类型)预览不更新状态
            if (m_objPrintContent.m_objReportStyle.m_strUSEDDATAWINDOW_CHR == "1")
            {
                // The DataWindow path prints with no dialog and writes the print state itself, as
                // in m_mthPrint.
                if (dsReport != null)
                {
                    //允许执行PRINT打印才执行
                    dsReport.Print(false);
                    //预览/打印或预览才提示打印状态
                    if (m_ObjPrintInfo != null && m_ObjPrintInfo.m_dtbBaseInfo != null)
                    {
                        string strApplyID = m_ObjPrintInfo.m_dtbBaseInfo.Rows[0]["application_id_chr"].ToString().Trim();
                        if (!string.IsNullOrEmpty(strApplyID))
                        {
                            long lngRes = m_objDomain.m_lngWriteReportPrintState(strApplyID);
                            if (lngRes > 0)
                            {
                                m_blnHasUpdatePrintStatus = true;
                            }
                        }
                    }
                }
            }
            else
            {
                //验证是否执行打印
                if (p_blnShowPrintDialog)
                {
                    // Both public callers pass false, so this dialog branch is reached only if
                    // another caller passes true.
                    m_printDlg = new PrintDialog();

                    m_printDlg.Document = _printDoc;

                    DialogResult result = m_printDlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        _printDoc.Print();
                    }
                }
                else
                {
                    _printDoc.Print();
                }
            }
        }
    }
}

/*
 * Builds the outpatient charge checkout report in a DataWindow and exports it to Excel, with two
 * controllers that each drive their own form. The main controller works in three steps:
 * m_mthInitial loads the layout and header texts, m_mthGetData picks a cashier and date range and
 * queries either the current or the history period through the charge report service, and
 * m_mthLoadReport binds the returned tables to child DataWindows. The header layout depends on the
 * global hjalriria setting. The _SELBEZO controller uses its own layout and a simpler service
 * call. It loads its cashier list once in m_mthInitView and builds the whole report inside
 * m_mthStatReport. In both controllers Set_GUI_Apperance must run first, because it stores the
 * form that every other method reads.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor;

using Sybase.DataWindow;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Class Name:		clsCtl_CheckOutOfServiceCharge
    /// Class Description:	门诊收费
    /// Create Date:		2008-07-22
    /// </summary>
   
    public class clsCtl_CheckOutOfServiceCharge : clsController_Base
    {
        #region Private Fields

        /// <summary>
        /// Set by Set_GUI_Apperance; every method below reads its controls, so calling them before
        /// that throws a null reference.
        /// </summary>
        private frmCheckOutOfServiceCharge m_objViewer;
        /// <summary>
        /// Filled from the hjalriria combo text in m_mthInitial and written into the t_yymc header.
        /// </summary>
        string strHjalririaName;    //医院名称

        //药品处方汇总Dt
        private DataTable dtRecipesumde;
        //药品结算明细Dt
        private DataTable dtCheckOut;
        //药品处方
        private DataTable dtRecipeinv;
        /// <summary>
        /// Bound to the dw_3 child only in the DALVERIO branch of m_mthLoadReport.
        /// </summary>
        private DataTable dtPayType;//支付方式

        #endregion

        #region Function

        #region Private Function

        #region Base Setting

        /// <summary>
        /// 构造函数                 
        /// </summary>
        public clsCtl_CheckOutOfServiceCharge()
        {
        }


        /// <summary>
        /// 获取报表ID
        /// </summary>
        private String strReportID
        {
            get
            {
                // Passed to the service so it knows which report definition to run.
                return m_objViewer._strReportID;
            }
        }
        /// <summary>
        /// 获取报表类型
        /// </summary>
        private int intRptType
        {
            get
            {
                return m_objViewer.rptType;
            }
        }

        #endregion

        #region Business Logic Revalted


        #endregion

        #endregion

        #region Public Function

        #region Base Setting

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The form must be a frmCheckOutOfServiceCharge, or the cast throws.
            m_objViewer = (frmCheckOutOfServiceCharge)frmMDI_Child_Base_in;
        }

        #endregion

        #region Business Logic Revalted

        /* Description:	小窗口预览报表
         */
        public void m_mthPreViewResult()
        {
            // Order matters: m_mthInitial assigns the layout that m_mthLoadReport later fills, and
            // m_mthGetData sets the tables it binds.
            try
            {
                this.m_objViewer.Cursor = Cursors.WaitCursor;
                this.m_mthInitial();
                this.m_mthGetData();
                this.m_mthLoadReport();
            }
            catch (Exception ex)
            {
                // Any exception from the three steps ends up here as a message box, and the cursor
                // is reset on both paths.
                MessageBox.Show(this.m_objViewer,
                    ex.Message,
                    "系统提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                this.m_objViewer.Cursor = Cursors.Default;
            }
            this.m_objViewer.Cursor = Cursors.Default;
        }

        /*
         * Description:	创建该方法
         */
        private void m_mthGetData()
        {
            int historyornochistory = 0;//0:门诊区间，1:历史区间
            string recempid = "";//结账人
            string strStart;
            string strEnd;
            // The start day is widened to 00:00:00 and the end day to 23:59:59, so both chosen
            // days are included whole.
            strStart = m_objViewer.datStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            strEnd = m_objViewer.datEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            this.dtRecipesumde = new DataTable();
            this.dtCheckOut = new DataTable();
            this.dtRecipeinv = new DataTable();
            this.dtPayType = new DataTable();
            string[] datetime = new string[2];
            datetime[0] = strStart;
            datetime[1] = strEnd;

            // The rdbyes radio button chooses the history branch below.
            historyornochistory = m_objViewer.rdbyes.Checked ? 1 : 0;
            // A cashier id is sent only when both the text and the value of the selector are
            // non-empty; otherwise the empty string set above is passed.
            if (m_objViewer.ctbDocList.SelectedText != "" && m_objViewer.ctbDocList.SelectedValue != "")
            {
                recempid = m_objViewer.ctbDocList.SelectedValue;
                // The selector value 0000000 is also turned into an empty id before it is sent.
                if (recempid == "0000000")
                {
                    recempid = "";
                }
            }
            // Only the history branch fills dtPayType. The current-period call leaves it empty,
            // and m_mthLoadReport reads it for the dw_3 child.
            if (historyornochistory == 0)
            {
                Inf_clsSvc_ChargeReport_Query proxy = null;
                try
                {
                    proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                    // Sends the selected hjalriria id, the report id, a constant 1, the period
                    // flag 0, the cashier, the range and the form's blContainGuaHao flag; three
                    // tables come back through out parameters.
                    proxy.m_lngGetCheckOutOfData(objPrincipal, m_objViewer.cbxHjalriria.SelectedValue.ToString(),
                     strReportID, 1, historyornochistory, recempid, datetime
                     , out this.dtRecipesumde, out this.dtCheckOut, out this.dtRecipeinv
                     , m_objViewer.blContainGuaHao);
                }
                catch (Exception ex)
                {
                    // Errors are only logged and not rethrown, so m_mthPreViewResult still goes on
                    // to m_mthLoadReport.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (proxy != null)
                    {
                        proxy = null;
                    }
                }
            }
            else//历史区间
            {
                Inf_clsSvc_ChargeReport_Query proxy = null;
                try
                {
                    proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                    // The history call also passes the global hjalriria enum and returns a fourth,
                    // payment-type table.
                    proxy.m_lngGetPayTypeAndCheckOutDatahistory(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, m_objViewer.cbxHjalriria.SelectedValue.ToString(),
                        strReportID, 1, datetime, recempid
                        , out this.dtRecipesumde, out this.dtCheckOut, out this.dtRecipeinv
                        , m_objViewer.blContainGuaHao
                        , out this.dtPayType);
                }
                catch (Exception ex)
                {
                    // As in the current branch, a failure is logged and the load step still runs.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (proxy != null)
                    {
                        proxy = null;
                    }
                }
            }
        }


        /* Description:	创建该方法
         */
        private void m_mthLoadReport()
        {
            // Clears earlier rows, and turns redraw off so that the children, texts and refresh
            // below repaint only once.
            m_objViewer.DataWindowControl.Reset();
            m_objViewer.DataWindowControl.SetRedrawOff();
            // dw_2 gets the summary table and dw_1 the checkout detail table.
            DataWindowChild dwRpt = m_objViewer.DataWindowControl.GetChild("dw_2");
            DataWindowChild dwCheckOut = m_objViewer.DataWindowControl.GetChild("dw_1");
            dwRpt.RetrieveExt(this.dtRecipesumde);
            dwCheckOut.RetrieveExt(this.dtCheckOut);
            //修改日期
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DALVERIO)
            {
                // DALVERIO shows the range as one text in t_dyrq, matching the t_4 label set in
                // m_mthInitial.
                m_objViewer.DataWindowControl.Modify("t_dyrq.text = '" + m_objViewer.datStart.Value.ToString("yyyy-MM-dd") + " 至 " + m_objViewer.datEnd.Value.ToString("yyyy-MM-dd") + "'");
                DataWindowChild dwPayType = m_objViewer.DataWindowControl.GetChild("dw_3");
                // Fills dw_3 from dtPayType; outside the history branch this table is the empty
                // one created in m_mthGetData.
                dwPayType.RetrieveExt(this.dtPayType);
            }
            else
            {
                // Other hjalriria settings put the start date in t_dyrq and the end date in
                // t_endrq.
                m_objViewer.DataWindowControl.Modify("t_dyrq.text = '" + m_objViewer.datStart.Value.ToString("yyyy-MM-dd") + "'");
                m_objViewer.DataWindowControl.Modify("t_endrq.text = '" + m_objViewer.datEnd.Value.ToString("yyyy-MM-dd") + "'");
            }

            // Turns redraw back on and refreshes, so the view shows the new rows.
            m_objViewer.DataWindowControl.SetRedrawOn();
            m_objViewer.DataWindowControl.Refresh();
        }

        /* Description:	创建该方法
         */
        public void m_mthInitial()
        {
            //医院名称
            strHjalririaName = m_objViewer.cbxHjalriria.Text.Trim();
            // Export stays disabled after each initialisation.
            m_objViewer.ExportButtonEnabled = false;
            // The library list is set before DataWindowObject, so the layout name below can be
            // found in it.
            m_objViewer.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            m_objViewer.DataWindowObject = "d_op_staticicsofsfc";
            // Writes the hospital name into the t_yymc header after the layout has been assigned.
            m_objViewer.DataWindowControl.Modify("t_yymc.text = '" + strHjalririaName + "'");
            // Only DALVERIO blanks t_6 and relabels t_4. This matches the single range text set in
            // m_mthLoadReport.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DALVERIO)
            {
                m_objViewer.DataWindowControl.Modify("t_6.text = ''");//门诊收费员            
                m_objViewer.DataWindowControl.Modify("t_4.text = '结账日期：'");
            }
        }
        /// <summary>
        /// Exports both report children to Excel, summary dw_2 first and then detail dw_1, with the
        /// same title and headers.
        /// </summary>
        public void m_mthExploreData()
        {
            if (m_objViewer.DataWindowControl != null)
            {
                DataWindowControl dwc = m_objViewer.DataWindowControl as DataWindowControl;

                // The title is read from t_1 of the current layout, so it follows whatever the
                // layout shows.
                String title = dwc.Describe("t_1.text");

                string range = "A1, G1";
                int width = 20;
                string headerAlignment = "R";
                // The left header is t_2; the right header joins t_3 and the date text in t_dyrq,
                // so the export shows the range set by the last load.
                string[] header = new string[] { dwc.Describe("t_2.text"), dwc.Describe("t_3.text") + " " + dwc.Describe("t_dyrq.text") };
                // The two header cells split the A1 to G1 title range into A1 to D1 and E1 to G1.
                string[] headerRange = new string[] { "A1, D1", "E1, G1" };

                int columns = 30;
                string[] align = new string[] { "0", "R" };

                // The other layout values are passed unchanged for both children.
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwChildToExcel(m_objViewer.DataWindowControl.GetChild("dw_2"), title, range, width, headerAlignment, header, headerRange, columns, align, null, null, 0, "");
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwChildToExcel(m_objViewer.DataWindowControl.GetChild("dw_1"), title, range, width, headerAlignment, header, headerRange, columns, align, null, null, 0, "");
            }
        }
        /* Description:	2009-5-13 模块整写，改用中间件方式调用SQL
         */
        internal void m_mthGetDoc(string p_strHjalririaID)
        {
            // Stays 0 if the service call throws, which keeps the list unbound by the check below.
            long lngRes = 0;
            // The list is emptied before the fetch, so a hjalriria change never keeps the previous
            // hjalriria's cashiers. If the fetch fails or returns no rows, the list stays empty.
            this.m_objViewer.ctbDocList.Clear();
            this.m_objViewer.ctbDocList.DataSource = null;

            DataTable dtbDoc = new DataTable();
            Inf_clsSvc_ChargeReport_Query proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                lngRes = proxy.m_lngGetRecEmp(
                                                this.objPrincipal,
                                                p_strHjalririaID,
                                                out dtbDoc
                                              );
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            // The list is bound only on a positive result code with at least one row.
            if (lngRes > 0 && dtbDoc != null && dtbDoc.Rows.Count > 0)
            {
                // empid_chr is the value that m_mthGetData reads back as the cashier id; the
                // surname is what the user sees.
                this.m_objViewer.ctbDocList.ValueMember = "empid_chr";
                this.m_objViewer.ctbDocList.DisplayMember = "lastname_vchr";

                ctlTextBoxItemSelected.TextBoxFilterColumn objTBFCppList = null;
                // Four filter columns are added: the id, staff number, name and pinyin code.
                objTBFCppList = new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0);
                this.m_objViewer.ctbDocList.Columns.Add(objTBFCppList);
                objTBFCppList = new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "工号", 80);
                this.m_objViewer.ctbDocList.Columns.Add(objTBFCppList);
                objTBFCppList = new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "姓名", 120);
                this.m_objViewer.ctbDocList.Columns.Add(objTBFCppList);
                objTBFCppList = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);
                this.m_objViewer.ctbDocList.Columns.Add(objTBFCppList);

                // The data source is set last, after the value, display and filter columns.
                this.m_objViewer.ctbDocList.DataSource = dtbDoc;
            }
        }

        /// <summary>
        /// 查询所有子医院
        /// </summary>
        /// <param name="p_strHosParentID">上级医院ID</param>
        /// <returns>DataTable</returns>
        public long m_lngGetSubHjalriria(string p_strHosParentID, out DataTable dtResult)
        {
            // Creates a global data proxy and returns its result code and table directly; with no
            // try block, exceptions reach the caller.
            return clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>().m_lngGetSubHjalriria(p_strHosParentID, out dtResult);
        }
        #endregion

        #endregion

        #endregion
    }

    /// <summary>
    /// 报表
    /// </summary>
    public class clsCtl_CheckOutOfServiceCharge_SELBEZO : clsController_Base
    {
        #region Private Fields

        /// <summary>
        /// Set by Set_GUI_Apperance and read by every method of this controller.
        /// </summary>
        private frmCheckOutOfServiceCharge_SELBEZO m_objViewer;

        //药品处方汇总Dt
        private DataTable dtRecipesumde;
        //药品结算明细Dt
        private DataTable dtCheckOut;
        //药品处方
        private DataTable dtRecipeinv;

        /// <summary>
        /// Starts empty and is filled from the global hjalriria name in m_mthInitView.
        /// </summary>
        private string m_strHjalririaName = string.Empty;
        #endregion

        #region Function

        #region Private Function

        #region Base Setting

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_CheckOutOfServiceCharge_SELBEZO()
        {
        }
        #endregion

        #region Business Logic Revalted

        #endregion

        #endregion

        #region Public Function

        #region Base Setting

        /// <summary>
        /// Stores the form that this controller drives.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The form must be a frmCheckOutOfServiceCharge_SELBEZO, or the cast throws.
            m_objViewer = (frmCheckOutOfServiceCharge_SELBEZO)frmMDI_Child_Base_in;
        }

        #endregion

        #region Business Logic Revalted

        /* Description:	创建该方法
         */
        public void m_mthStatReport()
        {
            // The progress window is shown first, and DoEvents lets it paint before the blocking
            // service call.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据...");
            System.Windows.Forms.Application.DoEvents();
            try
            {
                string strRecempid = "";
                string strStart;
                string strEnd;
                // As in the main controller, the range covers both chosen days whole.
                strStart = this.m_objViewer.datStart.Value.ToString("yyyy-MM-dd")+" 00:00:00";
                strEnd = this.m_objViewer.datEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";

                // Fresh tables are created for each run, so a failed call does not leave the
                // previous run's rows.
                this.dtRecipesumde = new DataTable();
                this.dtCheckOut = new DataTable();
                this.dtRecipeinv = new DataTable();

                // The cashier rule matches the main controller: a non-empty selection is sent, and
                // 0000000 is turned into an empty id.
                if (m_objViewer.ctbDocList.SelectedText != "" && m_objViewer.ctbDocList.SelectedValue != "")
                {
                    strRecempid = this.m_objViewer.ctbDocList.SelectedValue;
                    if (strRecempid == "0000000")
                    {
                        strRecempid = "";
                    }
                }

                Inf_clsSvc_ChargeReport_Query proxy = null;
                try
                {
                    proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                    // This variant sends only the report id, the dates and the cashier. It has no
                    // hjalriria or current/history choice, and it returns no payment-type table.
                    proxy.m_lngGetPayTypeAndCheckOutDatahistory_SELBEZO(
                                            this.m_objViewer.m_strReportID,//报表ID
                                            strStart,
                                            strEnd,
                                            strRecempid,//收费员
                                            out this.dtRecipesumde, //药品处方汇总Dt
                                            out this.dtCheckOut, //药品结算明细Dt
                                            out this.dtRecipeinv //药品处方
                                            );
                }
                catch (Exception ex)
                {
                    // A failed call is logged only, and the steps below still reset and redraw the
                    // report.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (proxy != null)
                    {
                        proxy = null;
                    }
                }

                this.m_objViewer.DataWindowControl.Reset();
                this.m_objViewer.DataWindowControl.SetRedrawOff();
                // One day prints a single date; if the start and end days differ, the text becomes
                // the start date, ∽, then the end date.
                string strDate = this.m_objViewer.datStart.Value.ToString("yyyy-MM-dd");
                if (this.m_objViewer.datStart.Value.Date != this.m_objViewer.datEnd.Value.Date)
                {
                    strDate += "∽" + this.m_objViewer.datEnd.Value.ToString("yyyy-MM-dd");
                }
                this.m_objViewer.DataWindowControl.Modify("t_dyrq.text = '" + strDate + "'");
                // The hjalriria name comes from m_mthInitView, so that method must have run before
                // a report is built.
                this.m_objViewer.DataWindowControl.Modify("t_yymc.text = '" + this.m_strHjalririaName + "'");
                //开始装载主体信息DATAWIDOW
                DataWindowChild dwRpt = m_objViewer.DataWindowControl.GetChild("dw_2");
                DataWindowChild dwCheckOut = m_objViewer.DataWindowControl.GetChild("dw_1");
                // dw_2 gets the summary table and dw_1 the checkout detail table, as in the main
                // controller.
                dwRpt.RetrieveExt(this.dtRecipesumde);
                dwCheckOut.RetrieveExt(this.dtCheckOut);

                // Redraw was turned off after Reset, so this and Refresh make the new data appear
                // in a single repaint.
                this.m_objViewer.DataWindowControl.SetRedrawOn();
                this.m_objViewer.DataWindowControl.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this.m_objViewer,
                    ex.Message,
                    "系统提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                this.m_objViewer.Cursor = Cursors.Default;
            }
            finally
            {
                // The progress window is hidden on every path, including after the error box.
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        /// <summary>
        /// Same Excel export as the main controller, applied to this form's dw_2 and dw_1.
        /// </summary>
        public void m_mthExploreData()
        {
            if (m_objViewer.DataWindowControl != null)
            {
                DataWindowControl dwc = m_objViewer.DataWindowControl as DataWindowControl;

                String title = dwc.Describe("t_1.text");

                string range = "A1, G1";
                int width = 20;
                string headerAlignment = "R";
                // The right header uses the t_dyrq text set in m_mthStatReport, so it shows one
                // date or a range.
                string[] header = new string[] { dwc.Describe("t_2.text"), dwc.Describe("t_3.text") + " " + dwc.Describe("t_dyrq.text") };
                string[] headerRange = new string[] { "A1, D1", "E1, G1" };

                int columns = 30;
                string[] align = new string[] { "0", "R" };

                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwChildToExcel(this.m_objViewer.DataWindowControl.GetChild("dw_2"),
                    title, range, width, headerAlignment, header, headerRange, columns, align, null, null, 0, "");
                jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwChildToExcel(this.m_objViewer.DataWindowControl.GetChild("dw_1"),
                    title, range, width, headerAlignment, header, headerRange, columns, align, null, null, 0, "");
            }
        }
        /* Description:	2009-5-13 模块整写，改用中间件方式调用SQL
         */
        private void m_mthGetDoc()
        {
            // Stays 0 when the call throws, and then the list is not bound.
            long lngRes = 0;

            DataTable dtbDoc = new DataTable();
            Inf_clsSvc_ChargeReport_Query proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                // The login hjalriria id is used, so the cashier list never follows another branch.
                lngRes = proxy.m_lngGetRecEmp(this.objPrincipal,//Login
                                                this.m_objViewer.LoginInfo.m_strHjalririaId,
                                                out dtbDoc);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + ex.Message);
            }
            finally
            {
                if (proxy != null)
                    proxy = null;
            }
            // Binds the list only on a positive result with rows; the columns are the same four as
            // in the main controller.
            if (lngRes > 0 && dtbDoc != null && dtbDoc.Rows.Count > 0)
            {
                this.m_objViewer.ctbDocList.ValueMember = "empid_chr";
                this.m_objViewer.ctbDocList.DisplayMember = "lastname_vchr";

                ctlTextBoxItemSelected.TextBoxFilterColumn objTBFCppList = null;
                objTBFCppList = new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0);
                this.m_objViewer.ctbDocList.Columns.Add(objTBFCppList);
                objTBFCppList = new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "工号", 80);
                this.m_objViewer.ctbDocList.Columns.Add(objTBFCppList);
                objTBFCppList = new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "姓名", 120);
                this.m_objViewer.ctbDocList.Columns.Add(objTBFCppList);
                objTBFCppList = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);
                this.m_objViewer.ctbDocList.Columns.Add(objTBFCppList);

                // Without a Clear, the columns are added on each call; m_mthInitView is the only
                // caller shown.
                this.m_objViewer.ctbDocList.DataSource = dtbDoc;
            }
        }

        internal void m_mthInitView()
        {
            // The name comes from the global hjalriria setting here, not from a selector as in the
            // main variant.
            this.m_strHjalririaName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Sets the library list before the _selbezo layout name, so the layout can be found.
            m_objViewer.ExportButtonEnabled = false;
            m_objViewer.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            m_objViewer.DataWindowObject = "d_op_staticicsofsfc_selbezo";
            // Writes the name into the header right away; m_mthStatReport writes it again after
            // each Reset.
            m_objViewer.DataWindowControl.Modify("t_yymc.text = '" + m_strHjalririaName + "'");
            //查询收费员
            m_mthGetDoc();
        }
        #endregion

        #endregion

        #endregion
    }
}

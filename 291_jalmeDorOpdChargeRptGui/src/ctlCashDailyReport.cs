/*
 * Builds a cash daily report and its summary for a form. It loads a cashier list, queries a charge
 * report service for a date range, and shows the rows either in a DataWindow or, when setting 1152
 * is "1", in a web browser page. The form must be attached through Set_GUI_Apperance first,
 * because every other method reads its date pickers, hjalriria combo box and cashier list. A fetch
 * fills the shared dtResult, a name filter narrows it, and a preview writes it out; export then
 * reads back what the preview left in the DataWindow or in the browser's Tag. A factory picks the
 * base controller or the _CP subclass by the current hjalriria, and the subclass replaces layout
 * setup, fetch and preview.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using Sybase.DataWindow;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsCtl_CashDailyReport : clsController_Base
    {
        #region 定义变量
        #region 窗体对象
        /// <summary>
        /// Set only by Set_GUI_Apperance. Every method below dereferences it, so calling any of
        /// them earlier throws a NullReferenceException.
        /// </summary>
        internal frmCashDailyReport m_objViewer;//报表窗体名称
        private DataTable m_dtbResultExport = null;
        /// <summary>
        /// Created lazily by m_mthExploreData on the first web export and reused afterwards. The
        /// web preview builds its own separate clsWebPrint.
        /// </summary>
        public clsWebPrint m_objWebPrint; //网页打印
        #endregion

        #region 内部变量
        //医院名称
        internal string strHjalririaName = string.Empty;
        //报表数据
        internal System.Data.DataTable dtResult = new System.Data.DataTable();

        /// <summary>
        /// Compared with "1" to choose between DataWindow output and web browser output, in both
        /// preview and export.
        /// </summary>
        internal string m_strParam1152 = string.Empty;
        #endregion
        #endregion
        /// <summary>
        /// 构造方法
        /// </summary>
        public clsCtl_CashDailyReport()
        {
            // Setting 1152 is read once per controller for the current hjalriria. A change takes
            // effect only for a controller created afterwards.
            m_strParam1152 = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1152", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException when the form is not a frmCashDailyReport, so
            // this controller works only with that form.
            m_objViewer = (frmCashDailyReport)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Refills the cashier picker for the given hjalriria. ValueMember empid_chr is what
        /// m_lngGetDate later sends as the cashier ID, and DisplayMember lastname_vchr is the text
        /// dtbSelectChargeNo filters by. When the call throws, fails or returns no rows, the picker
        /// stays cleared with a null data source.
        /// </summary>
        internal void m_mthGetDoc(string p_strHjalririaID)
        {
            //清空控件的内容
            m_objViewer.ctbDocList.Clear();
            // Detaching the old source first keeps the previous cashiers from showing when the new
            // query returns nothing.
            m_objViewer.ctbDocList.DataSource = null;
            //收费员
            long lngRes = 0;
            DataTable dtDoc = new DataTable();
            Inf_clsSvc_ChargeReport_Query myService = null;
            try
            {
                myService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                // A non-positive result, or an exception, leaves lngRes at 0 so the column setup
                // below is skipped.
                lngRes = myService.m_lngFinanceEmp(p_strHjalririaID, objPrincipal, out dtDoc);
            }
            catch (Exception objEx)
            {
                // The exception is only logged, not rethrown, so the caller sees an empty picker
                // rather than an error.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (myService != null)
                {
                    myService = null;
                }
            }
            if (lngRes > 0 && dtDoc != null && dtDoc.Rows.Count > 0)
            {
                m_objViewer.ctbDocList.ValueMember = "empid_chr";
                m_objViewer.ctbDocList.DisplayMember = "lastname_vchr";

                ctlTextBoxItemSelected.TextBoxFilterColumn objColumn = null;
                // The ID column has width 0, so it carries the value without taking visible space
                // in the drop-down.
                objColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr", "ID", 0);
                m_objViewer.ctbDocList.Columns.Add(objColumn);

                objColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr", "工号", 80);
                m_objViewer.ctbDocList.Columns.Add(objColumn);

                objColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr", "姓名", 120);
                m_objViewer.ctbDocList.Columns.Add(objColumn);

                objColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr", "拼音码", 80);
                m_objViewer.ctbDocList.Columns.Add(objColumn);

                m_objViewer.ctbDocList.DataSource = dtDoc;
            }
        }
        /// <summary>
        /// Entry point for the DataWindow view. m_mthInitial must load the layout before
        /// m_mthPreviewReport inserts rows, because the inserts use the column names of
        /// d_op_cashdaily2. Virtual dispatch sends both calls to the _CP versions when the factory
        /// returned that subclass.
        /// </summary>
        public void m_mthStatistics(DataWindowControl dw)
        {
            m_mthInitial(dw);
            m_mthPreviewReport(dw);
        }

        public virtual void m_mthInitial(DataWindowControl dw)
        {
            // The title comes from the hjalriria combo box text. The summary and _CP layouts use
            // the global hjalriria name instead.
            strHjalririaName = m_objViewer.cbxHosptial.Text.Trim();

            // Assigning DataWindowObject loads a fresh layout, so the title and heading changes
            // must come after it; made before, they would apply to the previous layout.
            dw.DataWindowObject = "d_op_cashdaily2";
            dw.Modify("t_title.text = '" + strHjalririaName + "'");
            // These three hjalririas show the acct2 column under a different heading.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria._新疆兵团医院 ||
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.甘谷县人民医院 ||
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.甘肃中医药大学附属医院)
            {
                dw.Modify("acct2_t.text = '优惠金额'");
            }
        }

        /// <summary>
        /// Fetches rows, narrows them by cashier name, then copies each row into the DataWindow
        /// cell by cell. Redraw is switched off during the inserts and turned back on, with a
        /// Refresh, only on success.
        /// </summary>
        public virtual void m_mthPreviewReport(DataWindowControl dw)
        {
            // Fills the shared dtResult field. A result of zero or below means the service failed
            // or the call threw.
            long lngRes = m_lngGetDate(out dtResult);//查询统计方法
            // The name filter runs before the status check, on whatever table the service
            // returned.
            dtResult = dtbSelectChargeNo(dtResult);
            dw.Reset();
            dw.SetRedrawOff();
            // Equal picker values print one date. Otherwise the label reads start~~end, each date
            // in the current culture's short date format.
            if (m_objViewer.datStart.Value == m_objViewer.datEnd.Value)
            {
                dw.Modify("t_recdate.text = '" + m_objViewer.datStart.Value.ToShortDateString() + "'");
            }
            else
            {
                dw.Modify("t_recdate.text = '" + m_objViewer.datStart.Value.ToShortDateString() + "~~" + m_objViewer.datEnd.Value.ToShortDateString() + "'");
            }
            // Same three-value test as in m_mthInitial. Here it also decides below whether
            // loveheartacctsum is added into acct2.
            bool isHeart = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria._新疆兵团医院 ||
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.甘谷县人民医院 ||
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.甘肃中医药大学附属医院;
            if (isHeart)
            {
                dw.Modify("acct2_t.text = '优惠金额'");
            }

            if (lngRes > 0)
            {
                int row = 0;
                foreach (DataRow dr in dtResult.Rows)
                {
                    row = dw.InsertRow();
                    dw.SetItemString(row, "seal", dr["seal"].ToString());
                    dw.SetItemString(row, "lastname_vchr", dr["lastname_vchr"].ToString());
                    // decimal.Parse throws FormatException on an empty cell, since DBNull becomes
                    // an empty string. Every column from totalpiece to zfb must therefore hold a
                    // number; only acct2 and loveheartacctsum fall back to 0.
                    dw.SetItemDecimal(row, "totalpiece", decimal.Parse(dr["totalpiece"].ToString()));
                    dw.SetItemDecimal(row, "retpiece", decimal.Parse(dr["retpiece"].ToString()));
                    dw.SetItemDecimal(row, "canpiece", decimal.Parse(dr["canpiece"].ToString()));
                    dw.SetItemDecimal(row, "reppiece", decimal.Parse(dr["reppiece"].ToString()));

                    dw.SetItemDecimal(row, "totalsum", decimal.Parse(dr["totalsum"].ToString()));
                    dw.SetItemDecimal(row, "cashsum", decimal.Parse(dr["cashsum"].ToString()));
                    dw.SetItemDecimal(row, "possum", decimal.Parse(dr["possum"].ToString()));
                    dw.SetItemDecimal(row, "checksum", decimal.Parse(dr["checksum"].ToString()));
                    dw.SetItemDecimal(row, "railwayic", decimal.Parse(dr["railwayic"].ToString()));
                    dw.SetItemDecimal(row, "ybsum_city", decimal.Parse(dr["ybsum_city"].ToString()));
                    dw.SetItemDecimal(row, "ybsum_railway", decimal.Parse(dr["ybsum_railway"].ToString()));
                    dw.SetItemDecimal(row, "acct1", decimal.Parse(dr["acct1"].ToString()));
                    dw.SetItemDecimal(row, "wxzf", decimal.Parse(dr["wxzf"].ToString()));
                    dw.SetItemDecimal(row, "zfb", decimal.Parse(dr["zfb"].ToString()));
                    decimal acct2 = 0;
                    // TryParse leaves 0 when the cell is empty or not a number, so a missing acct2
                    // contributes nothing.
                    decimal.TryParse(dr["acct2"].ToString(), out acct2);
                    // For the three hjalririas whose column is relabelled, acct2 shows acct2 plus
                    // loveheartacctsum. For example, 10.50 and 2.00 display as 12.50.
                    if (isHeart)
                    {
                        decimal loveheartacctsum = 0;
                        decimal.TryParse(dr["loveheartacctsum"].ToString(), out loveheartacctsum);
                        acct2 += loveheartacctsum;
                    }
                    dw.SetItemDecimal(row, "acct2", acct2);
                }

                dw.SetRedrawOn();
                dw.Refresh();
            }
            else
            {
                // Shown for a zero or negative status, including when the service call threw and
                // was only logged.
                MessageBox.Show(m_objViewer, "统计失败...", "平台提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sends the picked day range and cashier to the service and returns its status; dt stays
        /// null when the call throws. For example, picking the same day in both pickers sends that
        /// day from 00:00:00 to 23:59:59, covering the whole day whatever time part the pickers
        /// hold.
        /// </summary>
        public virtual long m_lngGetDate(out DataTable dt)
        {
            long lngRes = 0;
            dt = null;

            string strStartDateTime = m_objViewer.datStart.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEndDateTime = m_objViewer.datEnd.Value.ToString("yyyy-MM-dd 23:59:59");
            string strCashierID = m_objViewer.ctbDocList.SelectedValue;
            if (strCashierID == "0000000")
            {
                strCashierID = "";
            }
            Inf_clsSvc_ChargeReport_Query myService = null;
            try
            {
                myService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                // The hjalriria comes from the combo box, not from the login hjalriria.
                lngRes = myService.m_lngGetCheckOutDaily(objPrincipal, m_objViewer.cbxHosptial.SelectedValue.ToString(), strStartDateTime, strEndDateTime, strCashierID, out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (myService != null)
                {
                    myService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 过滤收费员
        /// </summary>
        /// <param name="dtbSource"></param>
        /// <returns></returns>
        private DataTable dtbSelectChargeNo(DataTable dtbSource)
        {
            // Returns the input table itself when no filter applies, and a new table from
            // DataView.ToTable when one does, so callers must use the return value.
            DataTable dtbResult = dtbSource;
            if ((null != dtbSource) && (0 < dtbSource.Rows.Count) && (null != m_objViewer.ctbDocList) && (null != m_objViewer.ctbDocList.SelectedText))
            {
                string strChargeNo = m_objViewer.ctbDocList.SelectedText.Trim();
                // The filter is skipped when the table has no lastname_vchr column, when the
                // picked text is blank, or when it reads "全部".
                if (dtbSource.Columns.Contains("lastname_vchr") && (!string.IsNullOrEmpty(strChargeNo)) && ("全部" != strChargeNo))
                {
                    DataView dtView = new DataView(dtbSource);
                    // Matches any name that contains the picked text. Doubling single quotes keeps
                    // text with an apostrophe valid inside the RowFilter literal. Text that
                    // matches no row yields an empty table, not the original one.
                    dtView.RowFilter = string.Format("lastname_vchr like '%{0}%'", m_objViewer.ctbDocList.SelectedText.Trim().Replace("'", "''"));
                    dtbResult = dtView.ToTable();
                }
            }
            return dtbResult;
        }
        /// <summary>
        /// Web variant of the preview, used only when setting 1152 is "1"; otherwise it clears
        /// BlpalyByWebBrowser and returns after a warning. It fetches, filters, renames columns to
        /// display headings, hands the table to the form and to a web print page, and keeps it in
        /// webRep.Tag for export.
        /// </summary>
        public virtual void m_mthPreviewReport(WebBrowser webRep)
        {
            if (m_strParam1152 != "1")
            {
                m_objViewer.BlpalyByWebBrowser = false;
                MessageBox.Show("网页显示开关未打开，请确认!", "系统提示:",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            m_objViewer.BlpalyByWebBrowser = true;

            long lngRes = m_lngGetDate(out dtResult);
            // Unlike the DataWindow preview, this path checks for a null table, because the
            // renames below need one.
            if (lngRes <= 0 || dtResult == null)
            {
                MessageBox.Show(m_objViewer, "统计失败...", "平台提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Filtering must come before the renames. Once lastname_vchr is renamed,
            // dtbSelectChargeNo no longer finds that column and returns every row.
            dtResult = dtbSelectChargeNo(dtResult);
            // Columns[name] returns null for a missing column, so every renamed column must be
            // present in the service result or a NullReferenceException follows. The renames
            // change the table in place, and dtResult keeps the new headings until the next fetch
            // replaces it.
            dtResult.Columns["seal"].ColumnName = "工号";
            dtResult.Columns["lastname_vchr"].ColumnName = "收费员";
            dtResult.Columns["recdate_dat"].ColumnName = "结帐日期";
            dtResult.Columns["totalpiece"].ColumnName = "总数";
            dtResult.Columns["retpiece"].ColumnName = "退费";
            dtResult.Columns["canpiece"].ColumnName = "作废";
            dtResult.Columns["reppiece"].ColumnName = "重打";
            dtResult.Columns["totalsum"].ColumnName = "合计";
            dtResult.Columns["ybsum_city"].ColumnName = "统筹金";
            dtResult.Columns["ybsum_railway"].ColumnName = "铁路记账";
            dtResult.Columns["acct1"].ColumnName = "记帐单";
            dtResult.Columns["acct2"].ColumnName = "医院垫支";
            m_objViewer.m_setWebPage(dtResult);

            clsWebPrint objWebPrint = new clsWebPrint();
            string strHjalririaName = m_objViewer.cbxHosptial.SelectedText;
            objWebPrint.PageJson.Title = strHjalririaName;
            objWebPrint.PageJson.QueryDate = "统计时间：" + m_objViewer.datStart.Text + "~" + m_objViewer.datEnd.Text;

            // The page base address comes from system parameter 9124 for the login hjalriria,
            // while the data came from the hjalriria chosen in the combo box.
            string urlStr = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9124", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objWebPrint.WebUri = urlStr;
            objWebPrint.WebPrintEntrance(webRep, "WebPrint.aspx", dtResult);

            // m_mthExploreData reads this Tag back, so a web export contains the table from the
            // latest web preview.
            webRep.Tag = dtResult;
        }

        #region 导出表格
        /// <summary>
        /// Exports what the current view holds. With setting 1152 not "1", it exports the
        /// DataWindow: the whole report when isCheckOutSum is 0, otherwise the two child reports
        /// dw_1 and dw_2 with the summary title and date header. With 1152 set to "1", it exports
        /// the table kept in webRep.Tag.
        /// </summary>
        public void m_mthExploreData()
        {
            if (m_strParam1152 != "1")
            {
                // With no DataWindow control, nothing is exported and no message is shown.
                if (m_objViewer.DataWindowControl != null)
                {
                    if (m_objViewer.isCheckOutSum == 0)
                    {
                        jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportPtDwToExcel(m_objViewer.DataWindowControl);
                    }
                    else
                    {
                        Sybase.DataWindow.DataWindowControl dwMain = m_objViewer.DataWindowControl;

                        // The header values are read from the loaded summary layout, so they hold
                        // its title and date only after m_mthStatSum has run.
                        string title = dwMain.Describe("t_title.text");
                        string headername1 = "A1, J1";
                        int HeadHeight = 30;
                        string headleft = "R";
                        string[] headcont = { dwMain.Describe("t_date.text"), dwMain.Describe("t_3.text") };
                        string[] headcenter1 = { "A1, F1", "G1, L1" };
                        int conthigth = 20;
                        string[] colright = { "0", "R" };

                        // Both child reports get the same header settings, and each is exported by
                        // its own call.
                        jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwChildToExcel(m_objViewer.DataWindowControl.GetChild("dw_1"), title, headername1, HeadHeight, headleft, headcont, headcenter1, conthigth, colright, null, null, 0, "");
                        jalmeDor.Base.Rpt.Gui.clsExcelExporter.m_mthExportRptDwChildToExcel(m_objViewer.DataWindowControl.GetChild("dw_2"), title, headername1, HeadHeight, headleft, headcont, headcenter1, conthigth, colright, null, null, 0, "");
                        return;
                    }
                }
            }
            else
            {
                if (m_objWebPrint == null)
                {
                    m_objWebPrint = new clsWebPrint();
                }
                // The as cast yields null when Tag is not a DataTable, for example before any web
                // preview has run.
                DataTable dt = m_objViewer.webRep.Tag as DataTable;
                m_objWebPrint.PageExport(m_objViewer.webRep, dt, new string[] { "" }, true);
            }
        }
        #endregion

        #region 得到窗体的相关参数
        /// <summary>
        /// Splits a start parameter on '*'. For example, "a*b*c" gives a, b and c; "a*" gives a and
        /// an empty string; "*a" gives the single item "*a", because the loop needs a separator
        /// after position 0. A null or empty input returns an empty list.
        /// </summary>
        public ArrayList m_arrGetParm(string p_strParm)
        {
            ArrayList arrParm = new ArrayList();
            if (!string.IsNullOrEmpty(p_strParm))
            {
                string strParm = "";
                try
                {
                    int pp = 0;
                    int p = p_strParm.IndexOf("*");
                    while (p > 0)
                    {
                        strParm = p_strParm.Substring(pp, p - pp);
                        arrParm.Add(strParm);
                        pp = p + 1;
                        p = p_strParm.IndexOf("*", pp);
                    }
                    // The piece after the last separator, or the whole string when there is none,
                    // is always added.
                    strParm = p_strParm.Substring(pp, p_strParm.Length - pp);
                    arrParm.Add(strParm);
                }
                catch (Exception)
                {
                    // After an exception, the message appears and any pieces added before it are
                    // still returned.
                    MessageBox.Show(m_objViewer, "启动参数不正确", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return arrParm;
        }
        #endregion

        //院内结帐汇总
        public void m_mthStatSum(ArrayList arrRpt, DataWindowControl dw)
        {
            // Reset clears the rows of the previous layout before m_mthInitSum loads the summary
            // layout.
            dw.Reset();
            m_mthInitSum(dw);
            m_mthPreviewSum(arrRpt, dw);
        }

        public void m_mthInitSum(DataWindowControl dw)
        {
            strHjalririaName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            dw.DataWindowObject = "d_op_checkoutsummain";
            dw.Modify("t_title.text = '" + strHjalririaName + "'");
        }

        /// <summary>
        /// Fills the child reports dw_1 and dw_2 of the summary layout from the two tables the
        /// service returns, and labels the date range in year-month-day form. The wait cursor is
        /// restored in finally, even when the exception is rethrown.
        /// </summary>
        public void m_mthPreviewSum(ArrayList arrRpt, DataWindowControl dw)
        {
            m_objViewer.Cursor = Cursors.WaitCursor;
            DataTable dt = null;
            DataTable dt2 = null;
            try
            {
                long lngRes = m_lngGetDateOfSum(arrRpt, out dt, out dt2);

                if (m_objViewer.datStart.Value == m_objViewer.datEnd.Value)
                {
                    dw.Modify("t_date.text = '" + m_objViewer.datStart.Value.ToString("yyyy年MM月dd日") + "'");
                }
                else
                {
                    dw.Modify("t_date.text = '" + m_objViewer.datStart.Value.ToString("yyyy年MM月dd日") + "~~" + m_objViewer.datEnd.Value.ToString("yyyy年MM月dd日") + "'");
                }

                DataWindowChild dc = null;
                DataWindowChild dc2 = null;
                // GetChild relies on the d_op_checkoutsummain layout loaded by m_mthInitSum, which
                // holds these child names.
                dc = dw.GetChild("dw_1");
                dc2 = dw.GetChild("dw_2");
                if (lngRes > 0)
                {
                    dc.RetrieveExt(dt);
                    dc2.RetrieveExt(dt2);
                }
                else
                {
                    MessageBox.Show(m_objViewer, "统计失败...", "平台提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception objEx)
            {
                throw objEx;
            }
            finally
            {
                m_objViewer.Cursor = Cursors.Default;
            }
            m_objViewer.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Uses the same whole-day range as m_lngGetDate for the hjalriria chosen in the combo box,
        /// and passes arrRpt straight to the service. Both tables stay null and 0 is returned when
        /// the call throws.
        /// </summary>
        public long m_lngGetDateOfSum(ArrayList arrRpt, out DataTable dt1, out DataTable dt2)
        {
            long lngRes = 0;
            string strStartDateTime = m_objViewer.datStart.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEndDateTime = m_objViewer.datEnd.Value.ToString("yyyy-MM-dd 23:59:59");
            dt1 = null;
            dt2 = null;
            Inf_clsSvc_ChargeReport_Query myService = null;
            try
            {
                myService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                lngRes = myService.m_lngGetDateOfSum(objPrincipal, m_objViewer.cbxHosptial.SelectedValue.ToString(), strStartDateTime, strEndDateTime, arrRpt, out dt1, out dt2);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (myService != null)
                {
                    myService = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Unlike the other service calls here, an exception from proxy creation or from the call
        /// reaches the caller.
        /// </summary>
        public long m_lngGetSubHjalriria(string p_strHosParentID, out DataTable dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>().m_lngGetSubHjalriria(p_strHosParentID, out dtResult);
        }
    }
    /// <summary>
    /// 特定医院的打印格式完全不同
    /// </summary>
    public class clsCtl_CashDailyReport_CP : clsCtl_CashDailyReport
    {
        /// <summary>
        /// The _CP layout takes its title from the global hjalriria name and never relabels acct2.
        /// </summary>
        public override void m_mthInitial(DataWindowControl dw)
        {
            strHjalririaName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

            dw.DataWindowObject = "d_op_cashdaily2";
            dw.Modify("t_title.text = '" + strHjalririaName + "'");
        }

        /// <summary>
        /// Skips the cashier name filter, so rows are narrowed only by the cashier ID sent to the
        /// service. It writes acctsum in place of railwayic, ybsum_city, ybsum_railway, wxzf and
        /// zfb, and it parses acct2 strictly, so an empty acct2 cell throws FormatException.
        /// </summary>
        public override void m_mthPreviewReport(DataWindowControl dw)
        {
            //得到所有的记录
            long lngRes = m_lngGetDate(out dtResult);
            dw.Reset();
            dw.SetRedrawOff();
            if (m_objViewer.datStart.Value == m_objViewer.datEnd.Value)
            {
                dw.Modify("t_recdate.text = '" + m_objViewer.datStart.Value.ToShortDateString() + "'");
            }
            else
            {
                dw.Modify("t_recdate.text = '" + m_objViewer.datStart.Value.ToShortDateString() + "~~" + m_objViewer.datEnd.Value.ToShortDateString() + "'");
            }
            if (lngRes > 0)
            {
                int row = 0;
                foreach (DataRow dr in dtResult.Rows)
                {
                    row = dw.InsertRow();
                    dw.SetItemString(row, "seal", dr["seal"].ToString());
                    dw.SetItemString(row, "lastname_vchr", dr["lastname_vchr"].ToString());
                    dw.SetItemDecimal(row, "totalpiece", decimal.Parse(dr["totalpiece"].ToString()));
                    dw.SetItemDecimal(row, "retpiece", decimal.Parse(dr["retpiece"].ToString()));
                    dw.SetItemDecimal(row, "canpiece", decimal.Parse(dr["canpiece"].ToString()));
                    dw.SetItemDecimal(row, "reppiece", decimal.Parse(dr["reppiece"].ToString()));

                    dw.SetItemDecimal(row, "totalsum", decimal.Parse(dr["totalsum"].ToString()));
                    dw.SetItemDecimal(row, "cashsum", decimal.Parse(dr["cashsum"].ToString()));
                    dw.SetItemDecimal(row, "possum", decimal.Parse(dr["possum"].ToString()));
                    dw.SetItemDecimal(row, "checksum", decimal.Parse(dr["checksum"].ToString()));
                    dw.SetItemDecimal(row, "acctsum", decimal.Parse(dr["acctsum"].ToString()));
                    dw.SetItemDecimal(row, "acct1", decimal.Parse(dr["acct1"].ToString()));
                    dw.SetItemDecimal(row, "acct2", decimal.Parse(dr["acct2"].ToString()));
                }

                dw.SetRedrawOn();
                dw.Refresh();
            }
            else
            {
                MessageBox.Show(m_objViewer, "统计失败...", "平台提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The rdbInvoDate radio button selects one of two service queries that take the same
        /// arguments. Both leave dt null and return 0 when the call throws.
        /// </summary>
        public override long m_lngGetDate(out DataTable dt)
        {
            long lngRes = 0;
            dt = null;

            string strStartDateTime = m_objViewer.datStart.Value.ToString("yyyy-MM-dd 00:00:00");
            string strEndDateTime = m_objViewer.datEnd.Value.ToString("yyyy-MM-dd 23:59:59");
            string strCashierID = m_objViewer.ctbDocList.SelectedValue;
            bool blnInvoDate = m_objViewer.rdbInvoDate.Checked;
            if (strCashierID == "0000000")
            {
                strCashierID = "";
            }
            if (blnInvoDate)
            {
                Inf_clsSvc_ChargeReport_Query myService = null;
                try
                {
                    myService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                    // This variant uses the login hjalriria, not the combo box selection.
                    lngRes = myService.m_lngGetCheckOutDailyBYCPInvoDate(objPrincipal, m_objViewer.LoginInfo.m_strHjalririaId, strStartDateTime, strEndDateTime, strCashierID, out dt);
                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (myService != null)
                    {
                        myService = null;
                    }
                }
            }
            else
            {
                Inf_clsSvc_ChargeReport_Query myService = null;
                try
                {
                    myService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                    lngRes = myService.m_lngGetCheckOutDailyBYCP(objPrincipal, m_objViewer.LoginInfo.m_strHjalririaId, strStartDateTime, strEndDateTime, strCashierID, out dt);
                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (myService != null)
                    {
                        myService = null;
                    }
                }
            }
            return lngRes;
        }
    }
    /// <summary>
    /// Picks the controller for the current hjalriria. Only one hjalriria gets the _CP layout.
    /// </summary>
    public class clsGetCashDaily
    {
        /// <summary>
        /// Returns a new controller on each call. It has no form yet, so Set_GUI_Apperance must
        /// attach one before any report method runs.
        /// </summary>
        public static clsCtl_CashDailyReport m_mthGetCashDaily()
        {
            clsCtl_CashDailyReport objCashDaily = null;
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.重庆大学附属城市医院)
            {
                objCashDaily = new clsCtl_CashDailyReport_CP();
            }
            else
            {
                objCashDaily = new clsCtl_CashDailyReport();
            }
            return objCashDaily;
        }
    }
}

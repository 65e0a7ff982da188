/*
 * Builds one month's report in a DataWindow grid, picked by a type code from "1" to "6".
 * m_mthQuery saves the grid, writes a title, turns the year and month into start and end timestamp
 * strings, and hands them to one of six private routines. Each routine calls a service proxy for a
 * DataTable scoped to the current hjalriria ID and clears the grid. It refills the grid only when
 * the call returns a positive code and at least one row. Three routines build fixed labelled rows
 * with one column per day of the month; the other three load the table straight into the grid with
 * Retrieve.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Pacs.Rpt.Gui;
using jalmeDor.Pacs.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.IO;

namespace jalmeDor.Pacs.Rpt.Gui
{
    /// <summary>
    /// Fills a DataWindow grid with one month's workload counts for the current hjalriria, choosing
    /// the report by type code.
    /// </summary>
    public class clsCtl_ReptMonthQuery:IReptMonthQuery
    {
        /// <summary>
        /// Set only by m_mthQuery and used by every private fill routine. It is null until the
        /// first query, so those routines depend on m_mthQuery having run first.
        /// </summary>
        private DataWindowControl m_dwCtlShow;

        /// <summary>
        /// 查询逻辑
        /// </summary>
        /// <param name="p_dwShow"></param>
        public void m_mthQuery(DataWindowControl p_dwShow,string p_strType, string p_strYear, string p_strMonth)
        {
            this.m_dwCtlShow = p_dwShow;

            // Writes the raw strings into the DataWindow's t_date text object, so a month passed
            // as "2" shows as 2月 and "02" shows as 02月, even though both parse to the same number
            // below.
            m_dwCtlShow.Modify("t_date.text = '" + p_strYear + "年" + p_strMonth + "月'");

            // Day 5 is valid in every month, and only the year and month of this value are used
            // later. Non-numeric input makes Convert.ToInt32 throw, and a month outside 1 to 12
            // makes the DateTime constructor throw, both before any service call.
            DateTime firstDay = new DateTime(Convert.ToInt32(p_strYear), Convert.ToInt32(p_strMonth), 5);
            string dtStartDate = ""; string dtEndDate = "";
            
            // In a custom format "-" is a literal, so the text has ten characters; the first eight
            // keep "yyyy-MM-". For month 2, this gives "yyyy-02-01 00:00:00".
            dtStartDate = firstDay.ToString("yyyy-MM-dd").Substring(0, 8) + "01" + " 00:00:00";
            // AddMonths rolls over the year, so month 12 gives January of the next year.
            DateTime firstDayNextMonth = firstDay.AddMonths(1);
            // Starts from the first day of the next month at 23:59:59; subtracting one day below
            // gives the last day of the requested month. For month 2 that is "…-03-01 23:59:59",
            // then "…-02-28 23:59:59", or "-02-29" in a leap year.
            dtEndDate = firstDayNextMonth.ToString("yyyy-MM-dd").Substring(0, 8) + "01" + " 23:59:59";
            DateTime endDate = Convert.ToDateTime(dtEndDate);
            // The fixed invariant format keeps this string in the same "yyyy-MM-dd HH:mm:ss" shape
            // as the start string.
            dtEndDate = endDate.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            // An unmatched code calls no routine, so the grid keeps its earlier rows under the new
            // title. Only the routines call Reset.
            switch (p_strType)
            {
                case "1"://心电图检查统计
                    m_mthHeartImage(dtStartDate, dtEndDate);
                    break;
                case "2"://泌尿科病人检查量统计 
                    m_mthBrokenStones(dtStartDate, dtEndDate);
                    break;
                case "3"://内镜室病人检查工作量统计
                    m_mthMicroscopeRoom(dtStartDate, dtEndDate);
                    break;
                case "4"://核磁室工作量统计
                    m_mthMRIRoom(dtStartDate, dtEndDate);
                    break;
                case "5"://核医学科工作量统计
                    m_mthRadioactiveDeptworkLoad(dtStartDate, dtEndDate);
                    break;
                case "6"://CT室工作量统计
                    m_mthGetCTWorksStatsRpt(dtStartDate, dtEndDate);
                    break;
            }
        }

        /// <summary>
        /// 心电图检查统计
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        private void m_mthHeartImage(string p_strStartDate, string p_strEndDate)
        {
            // A new proxy is created on each call. No proxy is kept between queries.
            Inf_clsReptMonthQuery_Supported_Svc proxy = clsServiceProxyFactory.Create<Inf_clsReptMonthQuery_Supported_Svc>();
            DataTable dtTemp = null;

            long result = proxy.m_lngGetHeartImage(p_strStartDate, p_strEndDate, out dtTemp,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // The grid is cleared before the result is checked, so a failed or empty query leaves
            // a blank grid rather than last month's figures.
            m_dwCtlShow.Reset();
            if (result > 0 && dtTemp.Rows.Count > 0)
            {
                m_dwCtlShow.SetRedrawOff();

                // InsertRow(0) appends at the end, so the four rows come out in declaration order.
                // Only the first row gets daily counts below; the other three receive labels only.
                int iRow1 = m_dwCtlShow.InsertRow(0); //总计
                int iRow2 = m_dwCtlShow.InsertRow(0); //床边
                int iRow3 = m_dwCtlShow.InsertRow(0); //体检
                int iRow4 = m_dwCtlShow.InsertRow(0); //阳性例数

                m_dwCtlShow.SetItemString(iRow1, "item_str", "计数");
                m_dwCtlShow.SetItemString(iRow2, "item_str", "床边");
                m_dwCtlShow.SetItemString(iRow3, "item_str", "体检");
                m_dwCtlShow.SetItemString(iRow4, "item_str", "阳性例数");

                string strDay = string.Empty;
                decimal dTotal = 0;


                // Each row is expected to carry an applydate and a total. The service is expected
                // to supply these fields.
                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    DataRow row = dtTemp.Rows[i];

                    // Maps the date to a day-of-month column, for example the 7th to "days_7". Two
                    // rows for the same day leave the later value in the cell while both add to
                    // the sum.
                    strDay = "days_" + Convert.ToDateTime(row["applydate"].ToString().Trim()).Day.ToString().Trim();

                    m_dwCtlShow.SetItemDecimal(iRow1, strDay, Convert.ToDecimal(row["total"].ToString().Trim()));
                    dTotal += Convert.ToDecimal(row["total"].ToString().Trim());
                }

                // A zero sum leaves days_sum blank instead of showing 0.
                if (dTotal != 0)
                {
                    m_dwCtlShow.SetItemDecimal(iRow1, "days_sum", dTotal);
                }
                
                // The redraw-off/on bracket around the cell writes lets the grid repaint once at
                // the end instead of after each cell.
                m_dwCtlShow.SetRedrawOn();
                m_dwCtlShow.Refresh();
            }
        }


        /// <summary>
        /// 泌尿科病人检查量统计
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        private void m_mthBrokenStones(string p_strStartDate, string p_strEndDate)
        {
            Inf_clsReptMonthQuery_Supported_Svc proxy = clsServiceProxyFactory.Create<Inf_clsReptMonthQuery_Supported_Svc>();
            DataTable dtTemp = null;

            long result = proxy.m_lngGetBrokenStones(p_strStartDate, p_strEndDate, out dtTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            m_dwCtlShow.Reset();
            if (result > 0 && dtTemp.Rows.Count > 0)
            {
                m_dwCtlShow.SetRedrawOff();

                int iRow1 = m_dwCtlShow.InsertRow(0); //总计
                // Both rows receive the same daily values and the same sum below. Only the labels
                // differ.
                int iRow2 = m_dwCtlShow.InsertRow(0); //体外碎石

                m_dwCtlShow.SetItemString(iRow1, "item_str", "人次");
                m_dwCtlShow.SetItemString(iRow2, "item_str", "体外碎石");

                string strDay = string.Empty;
                decimal dTotal = 0;

                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    DataRow row = dtTemp.Rows[i];

                    strDay = "days_" + Convert.ToDateTime(row["applydate"].ToString().Trim()).Day.ToString().Trim();

                    // Same "days_" + day column mapping as the first routine. Here each value is
                    // written to both rows.
                    m_dwCtlShow.SetItemDecimal(iRow1, strDay, Convert.ToDecimal(row["total"].ToString().Trim()));
                    m_dwCtlShow.SetItemDecimal(iRow2, strDay, Convert.ToDecimal(row["total"].ToString().Trim()));

                    dTotal += Convert.ToDecimal(row["total"].ToString().Trim());
                }

                if (dTotal != 0)
                {
                    // Written only when the sum is nonzero, like the first routine.
                    m_dwCtlShow.SetItemDecimal(iRow1, "days_sum", dTotal);
                    m_dwCtlShow.SetItemDecimal(iRow2, "days_sum", dTotal);
                }
                
                m_dwCtlShow.SetRedrawOn();
                m_dwCtlShow.Refresh();
            }
        }


        /// <summary>
        /// 内镜室病人检查工作量统计
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        private void m_mthMicroscopeRoom(string p_strStartDate, string p_strEndDate)
        {
            Inf_clsReptMonthQuery_Supported_Svc proxy = clsServiceProxyFactory.Create<Inf_clsReptMonthQuery_Supported_Svc>();
            DataTable dtTemp = null;

            long result = proxy.m_lngGetMicroscopeRoom(p_strStartDate, p_strEndDate, out dtTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            m_dwCtlShow.Reset();
            if (result > 0 && dtTemp.Rows.Count > 0)
            {
                m_dwCtlShow.SetRedrawOff();

                // Four appended rows, each filled from a different typeid in the loop below.
                int iRow1 = m_dwCtlShow.InsertRow(0); //胃镜
                int iRow2 = m_dwCtlShow.InsertRow(0); //肠镜
                int iRow3 = m_dwCtlShow.InsertRow(0); //纤支镜
                int iRow4 = m_dwCtlShow.InsertRow(0); //脑电图

                m_dwCtlShow.SetItemString(iRow1, "item_str", " 胃镜");
                // Each row also gets fixed label text in its "total" and "inline" columns, besides
                // its item name.
                m_dwCtlShow.SetItemString(iRow1, "total", "合计");
                m_dwCtlShow.SetItemString(iRow1, "inline", "符合数");

                m_dwCtlShow.SetItemString(iRow2, "item_str", " 肠镜");
                m_dwCtlShow.SetItemString(iRow2, "total", "合计");
                m_dwCtlShow.SetItemString(iRow2, "inline", "符合数");

                m_dwCtlShow.SetItemString(iRow3, "item_str", "纤支镜");
                m_dwCtlShow.SetItemString(iRow3, "total", "合计");
                m_dwCtlShow.SetItemString(iRow3, "inline", "符合数");

                m_dwCtlShow.SetItemString(iRow4, "item_str", "脑电图");
                m_dwCtlShow.SetItemString(iRow4, "total", "合计");
                m_dwCtlShow.SetItemString(iRow4, "inline", "符合数");

                string strDay = string.Empty;
                decimal dTotal1 = 0;
                decimal dTotal2 = 0;
                decimal dTotal3 = 0;
                decimal dTotal4 = 0;

                for (int i = 0; i < dtTemp.Rows.Count; i++)
                {
                    DataRow row = dtTemp.Rows[i];
                    // This layout names its day columns "total_" + day, for example "total_15",
                    // not "days_".
                    strDay = "total_" + Convert.ToDateTime(row["applydate"].ToString().Trim()).Day.ToString().Trim();

                    // Rows whose typeid is not one of the four listed values are skipped. They
                    // count toward no row or sum.
                    switch (row["typeid"].ToString().Trim())
                    {
                        // typeid "7" goes to the first row, "8" to the second, "12" to the third
                        // and "10" to the fourth. Each row has its own running sum.
                        case "7": m_dwCtlShow.SetItemDecimal(iRow1, strDay, Convert.ToDecimal(row["total"].ToString().Trim()));
                            dTotal1 += Convert.ToDecimal(row["total"].ToString().Trim());
                            break;
                        case "8": m_dwCtlShow.SetItemDecimal(iRow2, strDay, Convert.ToDecimal(row["total"].ToString().Trim()));
                            dTotal2 += Convert.ToDecimal(row["total"].ToString().Trim());
                            break;
                        case "12": m_dwCtlShow.SetItemDecimal(iRow3, strDay, Convert.ToDecimal(row["total"].ToString().Trim()));
                            dTotal3 += Convert.ToDecimal(row["total"].ToString().Trim());
                            break;
                        case "10": m_dwCtlShow.SetItemDecimal(iRow4, strDay, Convert.ToDecimal(row["total"].ToString().Trim()));
                            dTotal4 += Convert.ToDecimal(row["total"].ToString().Trim());
                            break;
                    }       
                }

                // Each sum is written only when nonzero, so a row with no matching data keeps a
                // blank total_sum.
                if (dTotal1 != 0)
                {
                    m_dwCtlShow.SetItemDecimal(iRow1, "total_sum", dTotal1);
                }

                if (dTotal2 != 0)
                {
                    m_dwCtlShow.SetItemDecimal(iRow2, "total_sum", dTotal2);
                }

                if (dTotal3 != 0)
                {
                    m_dwCtlShow.SetItemDecimal(iRow3, "total_sum", dTotal3);
                }

                if (dTotal4 != 0)
                {
                    m_dwCtlShow.SetItemDecimal(iRow4, "total_sum", dTotal4);
                }

                m_dwCtlShow.SetRedrawOn();
                m_dwCtlShow.Refresh();
            }
        }

        /// <summary>
        /// 核磁室工作量统计
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        private void m_mthMRIRoom(string p_strStartDate, string p_strEndDate)
        {
            Inf_clsReptMonthQuery_Supported_Svc proxy = clsServiceProxyFactory.Create<Inf_clsReptMonthQuery_Supported_Svc>();
            DataTable dtTemp = null;

            long result = proxy.m_lngGetMRIRoom(p_strStartDate, p_strEndDate, out dtTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            m_dwCtlShow.Reset();
            if (result > 0 && dtTemp.Rows.Count > 0)
            {
                m_dwCtlShow.SetRedrawOff();
                // Retrieve loads the DataTable as it stands. The grid's layout decides which of
                // the table's columns are shown.
                m_dwCtlShow.Retrieve(dtTemp);
                m_dwCtlShow.SetRedrawOn();
                m_dwCtlShow.Refresh();
            }
        }


        /// <summary>
        /// 核医学科工作量统计
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        private void m_mthRadioactiveDeptworkLoad(string p_strStartDate, string p_strEndDate)
        {
            Inf_clsReptMonthQuery_Supported_Svc proxy = clsServiceProxyFactory.Create<Inf_clsReptMonthQuery_Supported_Svc>();
            DataTable dtTemp = null;

            long result = proxy.m_lngRadioactiveDeptworkLoad(p_strStartDate, p_strEndDate, out dtTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            m_dwCtlShow.Reset();
            if (result > 0 && dtTemp.Rows.Count > 0)
            {
                m_dwCtlShow.SetRedrawOff();
                // Same direct load as the previous routine, using this service method's table.
                m_dwCtlShow.Retrieve(dtTemp);
                m_dwCtlShow.SetRedrawOn();
                m_dwCtlShow.Refresh();
            }
        }


        /// <summary>
        /// CT室工作量统计
        /// </summary>
        /// <param name="p_strStart"></param>
        /// <param name="p_strEnd"></param>
        private void m_mthGetCTWorksStatsRpt(string p_strStart, string p_strEnd)
        {
            Inf_clsReptMonthQuery_Supported_Svc proxy = clsServiceProxyFactory.Create<Inf_clsReptMonthQuery_Supported_Svc>();
            DataTable dtTemp = null;

            long result = proxy.m_lngGetCTWorksStatsRpt(p_strStart, p_strEnd, out dtTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            m_dwCtlShow.Reset();
            if (result > 0 && dtTemp.Rows.Count > 0)
            {
                m_dwCtlShow.SetRedrawOff();
                // Same direct load again, with the start and end strings passed through unchanged.
                m_dwCtlShow.Retrieve(dtTemp);
                m_dwCtlShow.SetRedrawOn();
                m_dwCtlShow.Refresh();
            }
        }


        /// <summary>
        /// 获取医院信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetHjalririaInfo(out DataTable p_dtResult)
        {
            // Works on its own: it does not touch the grid or the saved field, so it can be called
            // before any query.
            Inf_clsReptMonthQuery_Supported_Svc proxy = clsServiceProxyFactory.Create<Inf_clsReptMonthQuery_Supported_Svc>();
            long result = 0;

            // Returns the service's result code unchanged. p_dtResult is whatever table the
            // service puts out for the current hjalriria ID.
            result = proxy.m_lngGetHjalririaInfo(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return result;
        }



    }
}

/*
 * Builds two social insurance register reports from rows returned by a charge report service for
 * the form's patient pay type and date range. m_mthGetSocialReportByDate groups rows by operation
 * date and person. m_mthGetSocialReportGroupByDate groups by date alone and also carries person
 * and POS counts. Both first create one clsReportObject per group key, then make a second pass
 * that adds each row's total to the POS or cash sum. They finally write one DataWindow row per
 * group, with total equal to POS plus cash. Set_GUI_Apperance must run before either method, since
 * both read the stored form.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base;
using jalmeDor.Base.Global;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Facade;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using DataWindow;
using System.Windows.Forms;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsSocialInsuranceRegisterRep : clsController_Base
    {

        private frmSocialInsuranceRegisterRep m_objViewer;


        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmSocialInsuranceRegisterRep)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 社保登记表
        /// </summary>
        public void m_mthGetSocialReportByDate()
        {
            //获取医院信息
            String hosName = clsOpdPublic.m_strGetHjalririaName(m_objViewer.LoginInfo.m_strHjalririaId);
            //所选时间段
            String startDate = m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd");
            // Dates are passed to the service as yyyy-MM-dd strings with no time part, and the
            // same strings appear in the date header.
            String endDate = m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd");
            //数据集
            DataTable resultDt = null;
            //数据对象集合
            Dictionary<String, clsReportObject> resultMap = null;
            //数据行集合
            DataRow dr = null;

            Inf_clsSvc_ChargeReport_Query proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                // The return code is ignored. A thrown exception is logged and leaves resultDt
                // null, and the method ends after resetting the grid.
                proxy.m_lngGetSocialReportByDate(m_objViewer.m_strPatientPayType, startDate, endDate, out resultDt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            //给报表附上值
            m_objViewer.DataWindowControl.Reset();
            // With no rows, the grid is left empty and the header texts are not updated by this
            // call.
            if (resultDt != null && resultDt.Rows.Count > 0)
            {
                resultMap = new Dictionary<string, clsReportObject>();
                //先附属统计
                for (int i = 0; i < resultDt.Rows.Count; i++)
                {
                    dr = resultDt.Rows[i];
                    //如果该时间，人员为附属统计
                    if (!resultMap.ContainsKey(dr["operdate_dat"].ToString().Trim() + dr["lastname_vchr"].ToString().Trim()))
                    {
                        // The key is the trimmed date text followed directly by the trimmed name,
                        // so date "D" and name "N" give key "DN". A repeated key keeps the
                        // accumulator created for its first row.
                        resultMap.Add(dr["operdate_dat"].ToString().Trim() + dr["lastname_vchr"].ToString().Trim(), new clsReportObject());
                    }
                }
                //再合并统计
                clsReportObject report = null; ;
                for (int i = 0; i < resultDt.Rows.Count; i++)
                {
                    dr = resultDt.Rows[i];
                    //获取该时间，用户的报表对象
                    report = resultMap[dr["operdate_dat"].ToString().Trim() + dr["lastname_vchr"].ToString().Trim()];
                    // Date and name are overwritten by every row of the group, untrimmed, so the
                    // last row's text is what the report shows.
                    report.m_strOperDate = dr["operdate_dat"].ToString();
                    report.m_strName = dr["lastname_vchr"].ToString();
                    //分类统计消费总金额
                    if (dr["paytype_int"].ToString() == "3")
                    {
                        // Rows whose paytype_int text is "3" add to the POS sum, and all others
                        // add to the cash sum. For example, rows of 10 and 2 with type "3" and a
                        // row of 5 with another type give POS 12, cash 5 and a total of 17 at
                        // output.
                        report.m_decPosTotal += Convert.ToDecimal(dr["total"].ToString());
                    }
                    else
                    {
                        report.m_decCashTotal += Convert.ToDecimal(dr["total"].ToString());
                    }
                }

                m_objViewer.DataWindowControl.Reset();
                m_objViewer.DataWindowControl.SetRedrawOff();
                m_objViewer.DataWindowControl.Modify("t_info.text = '医院(盖章):" + hosName + "'");
                m_objViewer.DataWindowControl.Modify("t_date.text = '统计时间:" + startDate + " ～ " + endDate + "'");

                int iRow = 0;
                // Each dictionary entry becomes one grid row, in the dictionary's enumeration
                // order.
                foreach (clsReportObject report2 in resultMap.Values)
                {
                    iRow = m_objViewer.DataWindowControl.InsertRow();
                    m_objViewer.DataWindowControl.SetItemString(iRow, "date", report2.m_strOperDate);
                    m_objViewer.DataWindowControl.SetItemString(iRow, "name", report2.m_strName);
                    // shebaonum is always written as an empty string; no source column feeds it.
                    m_objViewer.DataWindowControl.SetItemString(iRow, "shebaonum", "");
                    m_objViewer.DataWindowControl.SetItemDecimal(iRow, "postotal", report2.m_decPosTotal);
                    m_objViewer.DataWindowControl.SetItemDecimal(iRow, "cashtotal", report2.m_decCashTotal);
                    m_objViewer.DataWindowControl.SetItemDecimal(iRow, "total", report2.m_decPosTotal + report2.m_decCashTotal);
                }
                // 计算后面总和
                m_objViewer.DataWindowControl.CalculateGroups();
                m_objViewer.DataWindowControl.SetRedrawOn();
                m_objViewer.DataWindowControl.Refresh();
            }
        }

        /// <summary>
        /// 社保登记表
        /// </summary>
        public void m_mthGetSocialReportGroupByDate()
        {
            //获取医院信息
            String hosName = clsOpdPublic.m_strGetHjalririaName(m_objViewer.LoginInfo.m_strHjalririaId);
            //所选时间段
            String startDate = m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd");
            String endDate = m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd");
            //数据集
            DataTable resultDt = null;
            //数据对象集合
            Dictionary<String, clsReportObject> resultMap = null;
            //数据行集合
            DataRow dr = null;

            Inf_clsSvc_ChargeReport_Query proxy = null;
            try
            {
                proxy = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                proxy.m_lngGetSocialReportGroupByDate(m_objViewer.m_strPatientPayType, startDate, endDate, out resultDt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (proxy != null)
                {
                    proxy = null;
                }
            }

            //给报表附上值
            m_objViewer.DataWindowControl.Reset();
            if (resultDt != null && resultDt.Rows.Count > 0)
            {
                resultMap = new Dictionary<string, clsReportObject>();
                //先附属统计
                for (int i = 0; i < resultDt.Rows.Count; i++)
                {
                    dr = resultDt.Rows[i];
                    //如果该时间，人员为附属统计
                    if (!resultMap.ContainsKey(dr["operdate_dat"].ToString().Trim()))
                    {
                        // Unlike the per-person report, the key here is the trimmed date alone, so
                        // all people on one date fold into a single row. The person count comes
                        // from the first row seen for each date; countperson on later rows of that
                        // date is not read.
                        resultMap.Add(dr["operdate_dat"].ToString().Trim(), new clsReportObject(dr["countperson"].ToString()));
                    }
                }
                //再合并统计
                clsReportObject report = null; ;
                for (int i = 0; i < resultDt.Rows.Count; i++)
                {
                    dr = resultDt.Rows[i];
                    //获取该时间，用户的报表对象
                    report = resultMap[dr["operdate_dat"].ToString().Trim()];
                    // The date text is overwritten by each row of the date, untrimmed.
                    report.m_strOperDate = dr["operdate_dat"].ToString();
                    //分类统计消费总金额
                    if (dr["paytype_int"].ToString() == "3")
                    {
                        report.m_decPosTotal += Convert.ToDecimal(dr["total"].ToString());
                        // The POS count is taken from the last row of that date whose paytype_int
                        // is "3". A date with no such row keeps the default "0".
                        report.m_strCountPos = dr["paytypecount"].ToString();
                    }
                    else
                    {
                        report.m_decCashTotal += Convert.ToDecimal(dr["total"].ToString());
                    }
                }

                m_objViewer.DataWindowControl.Reset();
                m_objViewer.DataWindowControl.SetRedrawOff();
                m_objViewer.DataWindowControl.Modify("t_info.text = '医院(盖章):" + hosName + "'");
                m_objViewer.DataWindowControl.Modify("t_date.text = '统计时间:" + startDate + " ～ " + endDate + "'");

                int iRow = 0;
                foreach (clsReportObject report2 in resultMap.Values)
                {
                    iRow = m_objViewer.DataWindowControl.InsertRow();
                    m_objViewer.DataWindowControl.SetItemString(iRow, "date", report2.m_strOperDate);
                    m_objViewer.DataWindowControl.SetItemDouble(iRow, "countperson", Convert.ToDouble(report2.m_strCountPerson));
                    m_objViewer.DataWindowControl.SetItemDouble(iRow, "paytypecount", Convert.ToDouble(report2.m_strCountPos));
                    m_objViewer.DataWindowControl.SetItemDecimal(iRow, "postotal", report2.m_decPosTotal);
                    m_objViewer.DataWindowControl.SetItemDecimal(iRow, "cashtotal", report2.m_decCashTotal);
                    m_objViewer.DataWindowControl.SetItemDecimal(iRow, "total", report2.m_decPosTotal + report2.m_decCashTotal);
                }
                // 计算后面总和
                m_objViewer.DataWindowControl.CalculateGroups();
                m_objViewer.DataWindowControl.SetRedrawOn();
                m_objViewer.DataWindowControl.Refresh();
            }
        }

    }

    /// <summary>
    /// 报表对象
    /// </summary>
    public class clsReportObject
    {
        /// <summary>
        /// Person name for the per-person report; the by-date report never sets it.
        /// </summary>
        public string m_strName;

        /// <summary>
        /// Date text of the group, set from each row of the group in turn.
        /// </summary>
        public string m_strOperDate;

        /// <summary>
        /// Person count text, set only by the one-argument constructor, which the by-date report
        /// uses.
        /// </summary>
        public string m_strCountPerson;

        /// <summary>
        /// Defaults to "0" so that a date without POS rows still converts to 0 when written to the
        /// grid.
        /// </summary>
        public string m_strCountPos = "0";

        /// <summary>
        /// Running sum of total over rows whose paytype_int is "3"; it starts at 0.
        /// </summary>
        public decimal m_decPosTotal;

        /// <summary>
        /// Running sum of total over all other rows; it starts at 0.
        /// </summary>
        public decimal m_decCashTotal;

        /// <summary>
        /// Leaves m_strCountPerson null. m_mthGetSocialReportByDate uses this constructor and never
        /// reads the count.
        /// </summary>
        public clsReportObject()
        {
        }

        public clsReportObject(string p_strCountPerson)
        {
            m_strCountPerson = p_strCountPerson;
        }
    }

}

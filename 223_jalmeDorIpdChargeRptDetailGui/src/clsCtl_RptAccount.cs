/*
 * Builds the inpatient period-account report and shows it as a web page inside a WebBrowser. It
 * works only when system setting 1152, read in the constructor, equals "1". m_lngGetCtlZyPay gets
 * rows from clsDcl_Report.m_lngGetDclAccountPay and, when a patient id is given, keeps that
 * patient's rows only. It turns pay types into columns, recomputes two amount columns per row,
 * merges rows per patient and renames the columns to display headers. The table then goes to the
 * viewer, to clsWebPrint and to the export copy used by m_mthExport, which m_mthInitExport hooks
 * up after Set_GUI_Apperance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.Cryptograph;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Login.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Print.Domain;
using Microsoft.Office.Interop;
using Excel = Microsoft.Office.Interop.Excel;
using Sybase.DataWindow;

using System.Web;
using System.Linq;
#pragma warning disable 618 

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    /// <summary>
    /// 期账报表
    /// </summary>
    internal class clsCtl_RptAccount : jalmeDor.Base.Gui.clsController_Base
    {
        #region 成员
        private frmRptAccount m_objViewer;
        private clsDcl_Report objReport = null;
        private int intNumLenght;
        private string SQLParm = "";
        private string YBCity = "001";
        private string m_strDeptID = "";
        /// <summary>
        /// Only the value "1" lets m_lngGetCtlZyPay run; the initial "0" stands until the
        /// constructor overwrites it.
        /// </summary>
        private string m_strParam1152 = "0";//网页显示开关
        /// <summary>
        /// Copy of the last displayed table, read by the export handler.
        /// </summary>
        DataTable m_dtbResultExport = null;//导出
        #endregion

        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_RptAccount()
        {
            objReport = new clsDcl_Report();
            // Read once when the controller is built, keyed by the current hjalriria id.
            m_strParam1152 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1152", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInitExport()
        {
            //设置导出按钮触发事件
            m_objViewer.Export_Click += m_mthExport;
        }
        /// <summary>
        /// 窗体样式设置
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRptAccount)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 根据查询条件加载数据
        /// </summary>
        /// <param name="RptType"></param>
        /// <param name="InPatientID"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public void m_lngGetCtlZyPay(int RptType, string InPatientID, DateTime beginDate, DateTime endDate, System.Windows.Forms.WebBrowser webRep)
        {
            // With the switch off, the browser view is disabled, a warning is shown and the query
            // is skipped.
            if (m_strParam1152 != "1")
            {
                m_objViewer.BlpalyByWebBrowser = false;
                MessageBox.Show("网页显示开关未打开，请确认!", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            m_objViewer.BlpalyByWebBrowser = true;
            webRep.Visible = true;
            string title = m_objViewer.ctlHjalriria.SelectedHjalririaName;

            DataTable dtbResult;
            // Unlike the general charge report, this query takes no report type; RptType is not
            // used anywhere in this method.
            long lngRes = objReport.m_lngGetDclAccountPay(InPatientID, beginDate, endDate, out dtbResult, m_objViewer.cmbInhosStatus.SelectedIndex);
            title += "住院病人期账报表";
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0 && InPatientID != null && InPatientID.Trim() != "")
            {
                // Exact string match on inpatientid_chr; only the emptiness test trims
                // InPatientID. No match gives an empty clone with the same columns, so an empty
                // report is shown.
                DataRow[] drsMatch = dtbResult.AsEnumerable().Where(i => i.Field<string>("inpatientid_chr") == InPatientID).ToArray();
                dtbResult = drsMatch.Length > 0 ? drsMatch.CopyToDataTable() : dtbResult.Clone();
            }
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                List<string> lstFieldName = null;
                jalmeDor.Pub.Utility.clsDataSetHelper objDataSet = new jalmeDor.Pub.Utility.clsDataSetHelper();
                // Pay-type rows become columns; lstFieldName receives the produced column names
                // for the merge.
                dtbResult = objDataSet.m_dtRowConversionColumn(dtbResult, "paytype_int", "paymoney", out lstFieldName,"");
                foreach (DataRow r in dtbResult.Rows)
                {
                    decimal dec2 = Convert.ToDecimal(r["newtotalmny2"]);

                    // The 合计 column is taken off the booked amount, so a newtotalmny2 of 500 with
                    // 合计 of 120 becomes 380.
                    r["newtotalmny2"] = (dec2 - Convert.ToDecimal(r["合计"]));

                    // The unsettled amount is recomputed as total minus settled minus unprocessed:
                    // 1000 − 300 − 200 gives 500.
                    r["newtotalmny1"] = (clsCommon.ConvertObjToDecimal(r["newtotalmny"]) - clsCommon.ConvertObjToDecimal(r["clearaccount"]) - clsCommon.ConvertObjToDecimal(r["accountmny"]));
                }

                lstFieldName.Add("NEWTOTALMNY");
                lstFieldName.Add("NEWTOTALMNY1");
                lstFieldName.Add("NEWTOTALMNY2");
                lstFieldName.Add("CLEARACCOUNT");
                lstFieldName.Add("ACCOUNTMNY");
                // The five amount columns are added to the list so they are aggregated with the
                // pay-type columns when rows are grouped by inpatientid_chr.
                dtbResult = objDataSet.m_dtbMergerGroup(dtbResult, "inpatientid_chr", lstFieldName);

                dtbResult.Columns["inpatientid_chr"].ColumnName = "住院号";
                dtbResult.Columns["lastname_vchr"].ColumnName = "姓名";
                dtbResult.Columns["paytypename_vchr"].ColumnName = "身份类型";
                dtbResult.Columns["newtotalmny"].ColumnName = "合计账款";
                // newtotalmny1 now holds the value computed above, hence the 未结期账 header.
                dtbResult.Columns["newtotalmny1"].ColumnName = "未结期账";
                dtbResult.Columns["clearaccount"].ColumnName = "已结期账";
                dtbResult.Columns["accountmny"].ColumnName = "未处理期账";
                dtbResult.Columns["newtotalmny2"].ColumnName = "记账金额";
                dtbResult.Columns.Remove("registerid_chr");
            }

            m_objViewer.objWebInfo.QueryDate = "统计时间：" + beginDate.ToShortDateString() + "~" + endDate.ToShortDateString();
            // Ensures a non-null table for the export copy, the viewer and the web print.
            if (dtbResult == null)
            {
                dtbResult = new DataTable();
            }
            // Replaced on every query, including one that returned no rows.
            m_dtbResultExport = dtbResult.Copy();//导出用
            m_objViewer.m_setWebPage(dtbResult);
            clsWebPrint webPrint = new clsWebPrint();
            webPrint.PageJson.Title = title;
            webPrint.PageJson.QueryDate = "统计时间：" + beginDate.ToShortDateString() + "~" + endDate.ToShortDateString();
            webPrint.WebUri = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            webPrint.WebPrintEntrance(webRep, "WebPrint.aspx", dtbResult);
            webRep.Tag = dtbResult;
        }

        private void m_mthExport(object sender, EventArgs e)
        {
            // Export does nothing, and shows no message, until a query has produced at least one
            // row.
            if (m_dtbResultExport != null && m_dtbResultExport.Rows.Count > 0)
            {
                DataSet ds = new DataSet();//放入到DataSet中为修改数据服务

                ds.Tables.Add(m_dtbResultExport.Copy());

                clsExcelExporter exporter = new clsExcelExporter(ds);
                if (exporter.m_mthExport())
                {
                    MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion
    }
}
#pragma warning restore 618 

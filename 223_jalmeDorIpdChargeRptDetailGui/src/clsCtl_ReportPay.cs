/*
 * Builds the inpatient charge statistics report and shows it as a web page inside a WebBrowser. It
 * works only when system setting 1152, read once in the constructor, equals "1". m_lngGetCtlZyPay
 * gets rows from clsDcl_Report, turns paytype_int/paymoney rows into columns, adjusts the booked
 * amount and merges rows per patient (RptType 0) or per centre name (any other RptType). It then
 * renames the columns to display headers and hands the table to the viewer and to clsWebPrint. A
 * copy is kept for m_mthExport, which m_mthInitExport hooks to the form's export button once
 * Set_GUI_Apperance has bound m_objViewer.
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

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    /// <summary>
    /// 住院费用统计报表
    /// </summary>
    internal class clsCtl_ReportPay : jalmeDor.Base.Gui.clsController_Base
    {
        #region 成员
        private frmRptChargePay m_objViewer;
        private clsDcl_Report objReport = null;
        private int intNumLenght;
        private string SQLParm = "";
        private string YBCity = "001";
        private string m_strDeptID = "";
        /// <summary>
        /// Compared with "1" in m_lngGetCtlZyPay; any other value, including the initial "0",
        /// blocks the report.
        /// </summary>
        private string m_strParam1152 = "0";//网页显示开关
        /// <summary>
        /// Holds a separate copy of the last displayed table; the export handler works only from
        /// this copy.
        /// </summary>
        DataTable m_dtbResultExport = null;//导出
        #endregion

        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_ReportPay()
        {
            objReport = new clsDcl_Report();
            // Read once per controller, keyed by the current hjalriria id, so a changed setting
            // takes effect only for a new controller.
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
            m_objViewer = (frmRptChargePay)frmMDI_Child_Base_in;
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
            // When the switch is off, the viewer is told not to use the browser, a warning is
            // shown and no query runs.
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
            // The in-hospital status filter is the combo box's SelectedIndex, passed through as a
            // number.
            long lngRes = objReport.m_lngGetDclZyPay(RptType, InPatientID, beginDate, endDate, out dtbResult, m_objViewer.cmbInhosStatus.SelectedIndex);
            if (RptType == 0)
            {
                title += "住院费用统计报表";
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0 && InPatientID != null && InPatientID.Trim() != "")
                {
                    // Keeps only rows whose inpatientid_chr equals InPatientID exactly; the id is
                    // trimmed only for the emptiness test, so stray spaces make nothing match.
                    // With no match, Clone gives an empty table with the same columns, so the
                    // pivot below is skipped and an empty report is shown.
                    DataRow[] arrRows = dtbResult.AsEnumerable().Where(i => i.Field<string>("inpatientid_chr") == InPatientID).ToArray();
                    dtbResult = arrRows.Length > 0 ? arrRows.CopyToDataTable() : dtbResult.Clone();
                }
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    List<string> lstFieldName = null;
                    jalmeDor.Pub.Utility.clsDataSetHelper objDataSet = new jalmeDor.Pub.Utility.clsDataSetHelper();
                    // The helper returns a new table and, through lstFieldName, the names of the
                    // columns it produced; those names are what the merge below aggregates.
                    dtbResult = objDataSet.m_dtRowConversionColumn(dtbResult, "paytype_int", "paymoney", out lstFieldName, "");
                    foreach (DataRow r in dtbResult.Rows)
                    {
                        decimal dec2 = Convert.ToDecimal(r["newtotalmny2"]);

                        // The 合计 column is subtracted from the booked amount: a newtotalmny2 of
                        // 500 with 合计 of 120 is stored as 380.
                        r["newtotalmny2"] = (dec2 - Convert.ToDecimal(r["合计"]));
                    }

                    lstFieldName.Add("NEWTOTALMNY");
                    lstFieldName.Add("NEWTOTALMNY1");
                    lstFieldName.Add("NEWTOTALMNY2");
                    // The three total columns are added to the list so they are merged along with
                    // the pay-type columns when rows are grouped by inpatientid_chr.
                    dtbResult = objDataSet.m_dtbMergerGroup(dtbResult, "inpatientid_chr", lstFieldName);

                    // Renaming must come after the merge, which looks the columns up by their
                    // original names.
                    dtbResult.Columns["inpatientid_chr"].ColumnName = "住院号";
                    dtbResult.Columns["lastname_vchr"].ColumnName = "姓名";
                    dtbResult.Columns["paytypename_vchr"].ColumnName = "身份类型";
                    dtbResult.Columns["newtotalmny"].ColumnName = "合计账款";
                    dtbResult.Columns["newtotalmny1"].ColumnName = "应收账款";
                    dtbResult.Columns["newtotalmny2"].ColumnName = "记账金额";
                    dtbResult.Columns.Remove("registerid_chr");
                }
            }
            else
            {
                title += "住院费用统计报表(中心)";
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    List<string> lstFieldName = null;
                    jalmeDor.Pub.Utility.clsDataSetHelper objDataSet = new jalmeDor.Pub.Utility.clsDataSetHelper();
                    dtbResult = objDataSet.m_dtRowConversionColumn(dtbResult, "paytype_int", "paymoney", out lstFieldName,"");
                    foreach (DataRow r in dtbResult.Rows)
                    {
                        decimal dec2 = Convert.ToDecimal(r["newtotalmny2"]);

                        // In this centre branch lstFieldName holds only the names returned by the
                        // conversion; the three newtotalmny columns are not added to it, unlike in
                        // the per-patient branch.
                        r["newtotalmny2"] = (dec2 - Convert.ToDecimal(r["合计"]));
                    }

                    // Rows are grouped by hjalriria_name_chr, so centres sharing a name end up in
                    // one row. hjalririaid_chr is removed afterwards.
                    dtbResult = objDataSet.m_dtbMergerGroup(dtbResult, "hjalriria_name_chr", lstFieldName);

                    dtbResult.Columns["hjalriria_name_chr"].ColumnName = "中心名称";
                    dtbResult.Columns["newtotalmny"].ColumnName = "合计账款";
                    dtbResult.Columns["newtotalmny1"].ColumnName = "应收账款";
                    dtbResult.Columns["newtotalmny2"].ColumnName = "记账金额";
                    dtbResult.Columns.Remove("hjalririaid_chr");
                }
            }
            m_objViewer.objWebInfo.QueryDate = "统计时间：" + beginDate.ToShortDateString() + "~" + endDate.ToShortDateString();
            // A null result is replaced by an empty table, so the Copy, the viewer and the web
            // print below always get a table.
            if (dtbResult == null)
            {
                dtbResult = new DataTable();
            }
            // Refreshed on every run, so an export always reflects the last query, even one that
            // found no rows.
            m_dtbResultExport = dtbResult.Copy();//导出用
            m_objViewer.m_setWebPage(dtbResult);
            clsWebPrint webPrint = new clsWebPrint();
            webPrint.PageJson.Title = title;
            webPrint.PageJson.QueryDate = "统计时间：" + beginDate.ToShortDateString() + "~" + endDate.ToShortDateString();
            // The web print base address comes from system parameter 9124 for the current
            // hjalriria.
            webPrint.WebUri = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            webPrint.WebPrintEntrance(webRep, "WebPrint.aspx", dtbResult);
            // The browser's Tag keeps the same table object that was sent to the page.
            webRep.Tag = dtbResult;
        }

        private void m_mthExport(object sender, EventArgs e)
        {
            // Nothing happens, and no message appears, when there is no query result yet or it is
            // empty.
            if (m_dtbResultExport != null && m_dtbResultExport.Rows.Count > 0)
            {
                DataSet ds = new DataSet();//放入到DataSet中为修改数据服务

                // A further copy is placed in the DataSet, so the stored export table is left as
                // it was.
                ds.Tables.Add(m_dtbResultExport.Copy());

                clsExcelExporter exporter = new clsExcelExporter(ds);
                // The success message appears only when the exporter reports true.
                if (exporter.m_mthExport())
                {
                    MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        #endregion
    }
}

/*
 * Fills a DataWindow with per-item charge details for a code, date range and department lists.
 * When the global m_strHJALRIRIA_NO_CHR equals one fixed literal, it first adds a subtotal row per
 * department, sorted after that department's detail rows. The class also exposes the global
 * m_strHJALRIRIA_NAME_CHR through HjalririaName. Charge-item lookup is passed to a
 * clsDcl_RptUsedDragStat instance.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Base.Gui;
using System.Collections;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// 描述：个人收费明细表
    /// </summary>
    internal class clsCtl_RptItemDetailStat : clsController_Base
    {
        /// <summary>
        /// This wraps hospname, which the constructor sets from the global value. A caller can
        /// overwrite it afterwards.
        /// </summary>
        public string HjalririaName
        {
            get { return this.hospname; }
            set { this.hospname = value; }
        }
        private string hospname = "";
        private clsDcl_RptItemDetailStat m_objDomain;

        public clsCtl_RptItemDetailStat()
        {
            this.m_objDomain = new clsDcl_RptItemDetailStat();
            hospname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        #region 统计
        public void m_lngRptItemDetailStat(string CodeNo, string BeginDate, string EndDate, ArrayList DeptIDArr
            , ArrayList p_arlExcuteDeptArr, Sybase.DataWindow.DataWindowControl dwRep, int intState)
        {
            // The date range is written into the report's t_date text before the query runs, so
            // the header changes even when the query fails.
            dwRep.Modify("t_date.text = '统计时间: " + BeginDate + " ~ " + EndDate + "'");
            DataTable dataTable;

            long lngRes = this.m_objDomain.m_lngRptItemDetailStat(CodeNo, BeginDate, EndDate, DeptIDArr
                , p_arlExcuteDeptArr, intState, out dataTable);
            // When the result is zero or negative, the DataWindow is left untouched apart from the
            // header text.
            if (lngRes > 0)
            {
                dwRep.SetRedrawOff();
                //病区业务统计报表小计
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NO_CHR == "457228806")
                {
                    System.Collections.ArrayList deptlist = new System.Collections.ArrayList();
                    // rowindex records the original order, so sorting keeps detail rows in order.
                    // Subtotals get 1000000, which places them last in their department.
                    dataTable.Columns.Add("rowindex",typeof(int));
                    // Clone copies only the schema, including rowindex, so subtotal rows have the
                    // same columns as the detail rows.
                    System.Data.DataTable newrow = dataTable.Clone();
                    double amount = 0;
                    double totalmoney = 0;
                    int rowindex = 0;
                    foreach (System.Data.DataRow dr in dataTable.Rows)
                    {
                        dr["rowindex"] = rowindex;
                        rowindex++;
                        // Subtotal sums are computed only the first time a department name
                        // appears. Select then adds up amount_dec and totalmoney_dec over all rows
                        // with that name, wherever they are.
                        if (!deptlist.Contains(dr["deptname_vchr"]))
                        {
                            deptlist.Add(dr["deptname_vchr"]);
                            amount = 0;
                            totalmoney = 0;
                            foreach (System.Data.DataRow dritem in dataTable.Select("deptname_vchr = '" + dr["deptname_vchr"].ToString() + "'"))
                            {
                                amount += Convert.ToDouble(dritem["amount_dec"]);
                                totalmoney += Convert.ToDouble(dritem["totalmoney_dec"]);
                            }
                            System.Data.DataRow subtotal = newrow.NewRow();
                            subtotal["deptname_vchr"] = dr["deptname_vchr"].ToString();
                            subtotal["lastname_vchr"] = "小计";
                            subtotal["amount_dec"] = amount;
                            subtotal["totalmoney_dec"] = totalmoney;
                            subtotal["rowindex"] = 1000000;
                            newrow.Rows.Add(subtotal);
                        }
                    }
                    if (deptlist.Count > 0)
                    {
                        foreach (DataRow dr in newrow.Rows)
                        {
                            // ItemArray copies the values into dataTable, because a row that
                            // belongs to one table cannot be added to another.
                            dataTable.Rows.Add(dr.ItemArray);
                        }
                    }
                    DataView dataView = dataTable.DefaultView;
                    // Sorting by department and then rowindex places each "小计" row directly after
                    // its department's details.
                    dataView.Sort = "deptname_vchr,rowindex";
                    dataTable = dataView.ToTable();
                    // The helper column is dropped, so the table handed to the DataWindow keeps
                    // the domain's original columns.
                    dataTable.Columns.Remove("rowindex");
                }
                dwRep.Retrieve(dataTable);
                // An empty result gets one blank row, so the report still renders.
                if (dwRep.RowCount == 0)
                {
                    dwRep.InsertRow(0);
                }
                dwRep.SetRedrawOn();
            } 
        }
        #endregion

         #region 查找收费项目
        public long m_lngFindChargeItem(string FindStr,string PatType, out DataTable dt)
        {
            return new clsDcl_RptUsedDragStat().m_lngFindChargeItem(FindStr, PatType, out dt);
        }
        #endregion
    }
}

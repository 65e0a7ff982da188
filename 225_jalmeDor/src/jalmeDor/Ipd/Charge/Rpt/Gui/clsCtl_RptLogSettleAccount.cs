/*
 * Controller for a settlement log report. It writes the date range into a DataWindow header,
 * retrieves the domain's table, and inserts a blank row when the result is empty. It also builds
 * an employee picker table whose first row is the "全部" choice with an empty ID, followed by
 * employees from the domain.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using System.Collections;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Gui.Core;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    internal class clsCtl_RptLogSettleAccount : clsController_Base
    {
        private frmRptLogSettleAccount m_objViewer;	
        private clsDcl_RptLogSettleAccount m_objDomain;

        public string HjalririaName
        {
            get { return this.hospname; }
            set { this.hospname = value; }
        }
        private string hospname = "";

        public clsCtl_RptLogSettleAccount()
        {
            this.m_objDomain = new clsDcl_RptLogSettleAccount();
            hospname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            this.m_objViewer = (frmRptLogSettleAccount)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 统计
        /// </summary>
        /// <param name="OperCode">操作员编码</param>
        /// <param name="BeginDate">统计起始日期</param>
        /// <param name="EndDate">统计截止日期</param>
        /// <param name="DeptIDArr">科室列表Arr</param>
        /// <param name="dwRep">显示统计的DataWindow</param>
        public void m_lngRptLogSettleAccount(string OperCode, string BeginDate, string EndDate
            , ArrayList DeptIDArr, Sybase.DataWindow.DataWindowControl dwRep)
        {
            // The header text is set even if the query later fails.
            dwRep.Modify("t_date.text = '统计时间: " + BeginDate + " ~ " + EndDate + "'");
            DataTable dataTable;
            long lngRes = this.m_objDomain.m_lngRptLogSettleAccount(OperCode, BeginDate, EndDate
                , DeptIDArr, out dataTable);
            if (lngRes > 0)
            {
                // Redraw stays off during Retrieve and InsertRow, and is turned back on only on
                // the success path.
                dwRep.SetRedrawOff();
                dwRep.Retrieve(dataTable);
                if (dwRep.RowCount == 0)
                {
                    dwRep.InsertRow(0);
                }
                dwRep.SetRedrawOn();
            } 
        }

        /// <summary>
        /// 获取工号
        /// </summary>
        public long m_lngGetAllEmpInfo(string strHjalririaId, out DataTable p_dtbEmp)
        {
            DataTable p_dtbItem = new DataTable();
            p_dtbItem.Columns.Add("工  号");
            p_dtbItem.Columns.Add("员 工 姓 名");
            p_dtbItem.Columns.Add("拼 音 码");
            p_dtbItem.Columns.Add("ID");
            // The "全部" row is added first with an empty ID, so it always heads the list, even when
            // the query returns no employees.
            p_dtbItem.Rows.Add("0000", "全部", "QB", "");
            p_dtbEmp = p_dtbItem;
            DataTable p_dtbTemp = null;
            long lngRes = this.m_objDomain.m_lngGetAllEmp(strHjalririaId, "", out p_dtbTemp);
            // Employees are appended only when the domain returns a non-null table with rows.
            // lngRes is returned either way.
            if (p_dtbTemp != null && p_dtbTemp.Rows.Count > 0)
            {
                foreach (DataRow row in p_dtbTemp.Rows)
                {
                    p_dtbItem.Rows.Add(row["empno_chr"].ToString().Trim(),
                        row["lastname_vchr"].ToString().Trim(),
                        row["pycode_chr"].ToString().Trim(),
                        row["empid_chr"].ToString().Trim());
                }
                // AcceptChanges marks all rows as unchanged, so the table holds no pending edits.
                p_dtbItem.AcceptChanges();
            }
            return lngRes;
        }
    }
}

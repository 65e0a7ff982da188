/*
 * Lists charge classification totals in a DataWindow. Each of the two methods fetches one table of
 * type names and money totals from clsDcl_ChargeClassifyStat, inserts one row per type, fills the
 * header labels, then sorts and recalculates groups. The methods differ only in the domain call,
 * where the drug variant also passes a list of report group IDs. A failed or empty fetch clears
 * the report before a notice is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using System.Data;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsCtl_ChargeClassifyStat : jalmeDor.Base.Gui.clsController_Base
    {
        private string hospname = "";
        /// <summary>
        /// Defaults to the global hjalriria name. Set it before a run to print another header.
        /// </summary>
        public string HjalririaName { get { return hospname; } set { hospname = value; } }

        /// <summary>
        /// Set by Set_GUI_Apperance; neither report method reads it.
        /// </summary>
        private frmChargeClassifyStat m_objViewer;
        private clsDcl_ChargeClassifyStat m_objDomain;

        public clsCtl_ChargeClassifyStat()
        {
            m_objDomain = new clsDcl_ChargeClassifyStat();
            hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmChargeClassifyStat)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// p_strEmpName and p_strDept are only printed in the header and are not passed to the
        /// query.
        /// </summary>
        public void m_mthChargeClassifySata(string p_strType, string p_strStartdate, string p_strEndDate,
    string p_strEmpName, string p_strDept, string p_strRptID, int p_intFlag, DataWindowControl dwRep)
        {
            DataTable p_dtChargeClassify = null;
            long lngRes = m_objDomain.m_lngChargeClassifySata(p_strType, p_strStartdate,
                p_strEndDate, p_strRptID, p_intFlag,
                out p_dtChargeClassify);

            // The row count is read before lngRes is checked, so the domain call must return a
            // table even when it finds nothing.
            int iCount = p_dtChargeClassify.Rows.Count;
            DataRow dr = null;
            if (lngRes > 0 && iCount > 0)
            {
                dwRep.SetRedrawOff();
                dwRep.Reset();
                for (int i = 0; i < iCount; i++)
                {
                    dr = p_dtChargeClassify.Rows[i];
                    int row = dwRep.InsertRow(0);
                    // Each type name gets a two-digit sequence prefix in fetch order, so row 1
                    // reads "01 " and row 12 reads "12 ". PadLeft does not trim, so row 100 reads
                    // "100 ".
                    dwRep.SetItemString(row, "typename", (i + 1).ToString().PadLeft(2, '0') + " " + dr["typename_vchr"].ToString());
                    // totalmoney_dec must parse as a decimal and is stored as formatted text, for
                    // example 1234.5 as 1,234.50.
                    dwRep.SetItemString(row, "totalmny", Convert.ToDecimal(dr["totalmoney_dec"].ToString()).ToString("###,##0.00"));
                }

                dwRep.Modify("t_hjalriria.text='" + HjalririaName + "'");
                dwRep.Modify("t_dept.text='" + p_strDept + "'");
                dwRep.Modify("t_empname.text='" + p_strEmpName + "'");
                dwRep.Modify("t_startdate.text='" + p_strStartdate + "'");
                dwRep.Modify("t_enddate.text='" + p_strEndDate + "'");
                // Sort and CalculateGroups run after every row is inserted, so ordering and group
                // totals cover the whole set.
                dwRep.Sort();
                dwRep.CalculateGroups();

                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }
            else
            {
                // The empty branch still resets the window, so rows from an earlier run do not
                // stay on screen beside the notice.
                dwRep.SetRedrawOff();
                dwRep.Reset();
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                MessageBox.Show("没有费用信息,请得新选择时间!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
		        /// <summary>
        /// 西药成本费用统计处理
        /// </summary>
        public void m_mthChargeClassifySata_Drug(string p_strType, string p_strStartdate, string p_strEndDate, 
            string p_strEmpName, string p_strDept, string p_strRptID,List<string> p_lstRptGroupID, int p_intFlag, DataWindowControl dwRep)
        {
            DataTable p_dtChargeClassify = null;
            // Same flow as m_mthChargeClassifySata, with p_lstRptGroupID passed through to the
            // domain query.
            long lngRes = m_objDomain.m_lngChargeClassifySata_Drug(p_strType, p_strStartdate, 
                p_strEndDate, p_strRptID, p_lstRptGroupID, p_intFlag,
                out p_dtChargeClassify);

            int iCount = p_dtChargeClassify.Rows.Count;
            DataRow dr = null;
            if (lngRes > 0 && iCount > 0)
            {
                dwRep.SetRedrawOff();
                dwRep.Reset();
                for (int i = 0; i < iCount; i++)
                {
                    dr = p_dtChargeClassify.Rows[i];
                    int row = dwRep.InsertRow(0);
                    dwRep.SetItemString(row, "typename", (i + 1).ToString().PadLeft(2, '0') + " " + dr["typename_vchr"].ToString());
                    dwRep.SetItemString(row, "totalmny", Convert.ToDecimal(dr["totalmoney_dec"].ToString()).ToString("###,##0.00"));
                }

                dwRep.Modify("t_hjalriria.text='" + HjalririaName + "'");
                dwRep.Modify("t_dept.text='" + p_strDept + "'");
                dwRep.Modify("t_empname.text='" + p_strEmpName + "'");
                dwRep.Modify("t_startdate.text='" + p_strStartdate + "'");
                dwRep.Modify("t_enddate.text='" + p_strEndDate + "'");
                dwRep.Sort();
                dwRep.CalculateGroups();

                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }
            else
            {
                dwRep.SetRedrawOff();
                dwRep.Reset();
                dwRep.SetRedrawOn();
                dwRep.Refresh();
                MessageBox.Show("没有费用信息,请重新选择时间!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
    }
}

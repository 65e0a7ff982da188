/*
 * Fills an insurance patient summary grid and a zone picker for the inpatient charge reports.
 * m_mthInsChargeQuery turns the selected department IDs into a quoted SQL list and calls a service
 * created by the proxy factory. It then copies each returned row into the DataWindow, deriving the
 * stay period and the personal-pay amount. m_mthGetYBZone loads the insurance zones for one fixed
 * area code. It always puts an "all" entry first before binding the zones to the viewer's combo
 * box.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Sybase.DataWindow;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using Ipd.Charge.Rpt.Svc;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsCtl_InsChargeCollection_hy : clsController_Base
    {        
        clsDcl_DeptTransfer objReport;
        private frmInsChargeCollection_hy m_objViewer;

        /// <summary>
        /// Code passed to m_lngGetYBZone to pick which zones are listed.
        /// </summary>
        private const string strAAA100 = "AAA027";   //医保地区代码

        public clsCtl_InsChargeCollection_hy()
        {
            objReport = new clsDcl_DeptTransfer();            
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);            
            m_objViewer = frmMDI_Child_Base_in as frmInsChargeCollection_hy;
        }

        /// <summary>
        /// 医保病人汇总统计
        /// </summary>
        public void m_mthInsChargeQuery(string strStart, string strEnd, System.Collections.ArrayList DeptIDArr, string strRptType, string p_strAAA012Value, DataWindowControl dwRep)
        {
            string strWhereCondition = "";
            // Builds a quoted, comma-separated list. For {"A1","B2"}, the loop gives A1','B2','
            // and the prefix makes it 'A1','B2','. Removing the last two characters leaves
            // 'A1','B2'. A null or empty list leaves the condition as an empty string.
            if (DeptIDArr != null && DeptIDArr.Count > 0)
            {
                string str1 = "";
                for (int i = 0; i < DeptIDArr.Count; i++)
                {
                    str1 += DeptIDArr[i].ToString().Replace("'", "''") + "','";
                }
                str1 = "'" + str1.Trim();
                strWhereCondition = str1.Substring(0, str1.Length - 2);
            }
            long lngRes = -1;
            DataTable dt = null;
            Inf_clsHISReportZYNoTransation_Svc objService = null;
            try 
	        {
                objService = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();                
                // The current hospital ID from the global settings is passed along with the
                // filters.
                lngRes = objService.m_lngRptBihInsCharge_hy(objPrincipal, strStart, strEnd, strWhereCondition, strRptType, p_strAAA012Value, out dt,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
	        }
	        catch (Exception Err)
	        {
                // After an exception lngRes stays -1, so the grid below is left untouched.
                MessageBox.Show("错误信息："+Err.Message);
	        }
            finally
            {
                objService = null;
            }
            // When the call fails or returns no rows, the grid is not reset and keeps what it
            // showed before.
            if (lngRes > 0 && dt != null && dt.Rows.Count > 0)   
            {
                dwRep.Reset();
                dwRep.SetRedrawOff();
                int i = -1;
                int j = dt.Rows.Count;
                DataRow datRow = null;
                for (int n = 0; n < j; n++)
                {
                    // InsertRow(0) appends after the last row, so the rows keep the table's order
                    // and xh counts from 1.
                    i = dwRep.InsertRow(0);
                    datRow = dt.Rows[n];
                    dwRep.SetItemString(i, "xh", (n+1).ToString());
                    dwRep.SetItemString(i, "cbrxm", datRow["lastname_vchr"].ToString());
                    dwRep.SetItemString(i, "sfzhm", datRow["idcard_chr"].ToString());
                    dwRep.SetItemString(i, "zyks", datRow["deptname_vchr"].ToString());
                    dwRep.SetItemString(i, "cbdw", datRow["employer_vchr"].ToString());
                    dwRep.SetItemString(i, "zyh", datRow["inpatientid_chr"].ToString());
                    // The stay is shown as admission date, then "-", then discharge date, each in
                    // the short date format.
                    dwRep.SetItemString(i, "zysj", Convert.ToDateTime(datRow["inpatient_dat"].ToString()).ToShortDateString() + "-" + Convert.ToDateTime(datRow["outhjalriria_dat"].ToString()).ToShortDateString());
                    dwRep.SetItemString(i, "zztx", datRow["zztx"].ToString());
                    dwRep.SetItemDecimal(i, "zyzfy", Convert.ToDecimal(datRow["totalmny_int"].ToString()));
                    // For report type "34", personal pay is acctsum_mny minus zfei, for example
                    // 800 - 200 = 600. For other types it is sbsum_mny.
                    if (strRptType == "34")
                    {
                        dwRep.SetItemDecimal(i, "grzfu", Convert.ToDecimal(datRow["acctsum_mny"].ToString()) - Convert.ToDecimal(datRow["zfei"].ToString()));
                    }
                    else
                    {
                        dwRep.SetItemDecimal(i, "grzfu", Convert.ToDecimal(datRow["sbsum_mny"].ToString()));
                    }
                    dwRep.SetItemDecimal(i, "grzfei", Convert.ToDecimal(datRow["zfei"].ToString()));
                    dwRep.SetItemDecimal(i, "ybtc", Convert.ToDecimal(datRow["acctsum_mny"].ToString()));
                    dwRep.SetItemDecimal(i, "bcyl", Convert.ToDecimal(datRow["bcyl"].ToString()));
                    dwRep.SetItemDecimal(i, "gwybx", Convert.ToDecimal(datRow["gwybx"].ToString()));
                }                
                dwRep.SetRedrawOn();
                ((System.Windows.Forms.Control)dwRep).Refresh();
            }
        }

        /// <summary>
        /// 查询医保统筹区
        /// </summary>
        public void m_mthGetYBZone()
        {
            DataTable dt = null;
            // Zone rows are expected to carry the code in aaa102 and the name in aaa103.
            long lngres = objReport.m_lngGetYBZone(strAAA100, out dt);
            if (lngres > 0 && dt != null && dt.Rows.Count >0)
            {
            }
            else
            {
                // When the lookup fails or returns nothing, an empty table with the two bound
                // columns is built so the "all" row can still be added.
                if (dt == null)
                {
                    dt = new DataTable();
                }
                if (!dt.Columns.Contains("aaa102"))
                {
                    DataColumn col2 = new DataColumn("aaa102", typeof(string));
                    dt.Columns.Add(col2);
                }
                if (!dt.Columns.Contains("aaa103"))
                {
                    DataColumn col3 = new DataColumn("aaa103", typeof(string));
                    dt.Columns.Add(col3);
                }
            }
            DataRow dr = dt.NewRow();
            // The "all" entry, with value 000000 and text 全部, goes in at index 0 so it is the
            // first item in the combo box.
            dr["aaa102"] = "000000";
            dr["aaa103"] = "全部";
            dt.Rows.InsertAt(dr, 0);
            m_objViewer.m_cmbZone.DisplayMember = "aaa103";
            m_objViewer.m_cmbZone.ValueMember = "aaa102";
            m_objViewer.m_cmbZone.DataSource = dt;
        }
    }
}

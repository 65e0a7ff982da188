/*
 * Fills a DataWindow report with one numbered line per record returned for the item selected in
 * m_tlvCp over a date range. Each line shows department, doctor, patient id and name, the name of
 * the m_tlvCp item and a date. m_mthGetData reads the range and the selection from the form
 * attached by Set_GUI_Apperance, fetches a DataTable from Inf_clsCpRptSupported_Svc through a
 * service proxy, and copies its rows in. A failed call is only logged, and the report then has its
 * date header and no rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Cp.Opr.Gui
{
    internal class clsCtl_RptCpDropOut : clsController_Base
    {
        public clsCtl_RptCpDropOut()
        {

        }
        frmRptCpDropOut m_objViewer = null;

        #region 设置UI层对象
        /// <summary>
        /// 设置UI层对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">UI层对象</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmRptCpDropOut)frmMDI_Child_Base_in;
        }
        #endregion
        public void m_mthGetData(Sybase.DataWindow.DataWindowControl p_dwRpt)
        {
            // The start date gets 00:00:00 and the end date 23:59:59, so records from both end
            // days are included.
            string strStartDate = m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndDate = m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // A missing selection in m_tlvCp makes ToString throw before the proxy is created.
            string strCpName = m_objViewer.m_tlvCp.SelectedValue.ToString();

            global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc objProxy = null;

            DataTable objRetTable = null;
            try
            {
                objProxy = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>();
                // An exception from the proxy or the call is logged with the method name, and
                // objRetTable stays null.
                objProxy.m_lngGetCpDropOutData(strStartDate, strEndDate, strCpName, out objRetTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsCpRptSupported_Svc操作异常，m_lngGetCpDropOutData" + e.Message);
            }
            finally
            {
                objProxy = null;
            }

            p_dwRpt.SetRedrawOff();
            string strDate = m_objViewer.dtmStart.Value.ToShortDateString() + "至" + m_objViewer.dtmEnd.Value.ToShortDateString();
            // The header text t_date is set before Reset, which clears only data rows, so the date
            // range survives.
            p_dwRpt.Modify("t_date.text='" + strDate + "'");

            p_dwRpt.Reset();

            if (objRetTable != null && objRetTable.Rows.Count > 0)
            {
                int intRow = objRetTable.Rows.Count;
                DataRow dr = null;
                for (int i = 0; i < intRow; i++)
                {
                    dr = objRetTable.Rows[i];
                    // InsertRow(0) appends at the end, so rows stay in table order.
                    int intInserRow = p_dwRpt.InsertRow(0);

                    // xh is the one-based position in the table, so the third row gets 3.
                    p_dwRpt.SetItemString(intInserRow, "xh", (i + 1).ToString());
                    p_dwRpt.SetItemString(intInserRow, "zyks", dr["deptname_vchr"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "zgys", dr["doctorname"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "zyh", dr["inpatientid_chr"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "brxm", dr["patientname"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "lcljmc", dr["cpname_vchr"].ToString());
                    // tcrq takes cpoutdate_dat through ToString, so the date is shown in the
                    // default text form of the returned value.
                    p_dwRpt.SetItemString(intInserRow, "tcrq", dr["cpoutdate_dat"].ToString());
                }
            }

            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();
        }

    }
}

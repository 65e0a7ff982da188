/*
 * Fills a DataWindow report with one line per record returned for the item selected in m_tlvCp
 * over a date range. Each line holds name, gender, two admission values, a date and the type and
 * reason columns. m_mthGetData takes the range and the selection from the form attached by
 * Set_GUI_Apperance, fetches a DataTable from Inf_clsCpRptSupported_Svc through a service proxy,
 * and copies its rows in. A failed call is only logged, and the report then has a date header and
 * no rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Cp.Opr.Gui
{
    public class clsCtl_RptCpChange : clsController_Base
    {
        public clsCtl_RptCpChange()
        {

        }
        frmRptCpChange m_objViewer = null;
        #region 设置UI层对象
        /// <summary>
        /// 设置UI层对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">UI层对象</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmRptCpChange)frmMDI_Child_Base_in;
        }
        #endregion

        public void m_mthGetData(Sybase.DataWindow.DataWindowControl p_dwRpt)
        {
            // Start and end are stretched to 00:00:00 and 23:59:59, so both boundary days count in
            // full.
            string strStartDate = m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndDate = m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // A missing selection in m_tlvCp makes ToString throw before any service call is made.
            string strCpName = m_objViewer.m_tlvCp.SelectedValue.ToString();

            global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc objProxy = null;

            DataTable objRetTable = null;
            try
            {
                objProxy = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>();
                // An exception from the proxy or the call is logged with the method name, and
                // objRetTable stays null, so the loop below is skipped.
                objProxy.m_lngGetCpChangeData(strStartDate, strEndDate, strCpName, out objRetTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsCpRptSupported_Svc操作异常，m_lngGetCpChangeData" + e.Message);
            }
            finally
            {
                objProxy = null;
            }

            p_dwRpt.SetRedrawOff();
            string strDate = m_objViewer.dtmStart.Value.ToShortDateString() + "至" + m_objViewer.dtmEnd.Value.ToShortDateString();
            // The header field t_date gets both short dates joined by 至; it is set before Reset,
            // which clears only data rows.
            p_dwRpt.Modify("t_date.text='" + strDate + "'");

            p_dwRpt.Reset();

            if (objRetTable != null && objRetTable.Rows.Count > 0)
            {
                int intRow = objRetTable.Rows.Count;
                DataRow dr = null;
                for (int i = 0; i < intRow; i++)
                {
                    dr = objRetTable.Rows[i];
                    // InsertRow(0) appends at the end, keeping the DataTable's row order.
                    int intInserRow = p_dwRpt.InsertRow(0);

                    // Report column names differ from the table's: for example, inhjalriria_dat
                    // takes inpatient_dat and datein takes cp_date, so a renamed column on either
                    // side must be changed here.
                    p_dwRpt.SetItemString(intInserRow, "name", dr["lastname_vchr"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "gender", dr["sex_chr"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "inhjalriria_dat", dr["inpatient_dat"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "inhjalriria_id", dr["inpatientid_chr"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "datein", dr["cp_date"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "change", dr["variatype_vchr"].ToString());//类型
                    p_dwRpt.SetItemString(intInserRow, "reason", dr["variation_vchr"].ToString());//原因
                }
            }

            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();
        }

    }
}

/*
 * Fills a report grid with per-medicine quantities and amounts for a department, category id and
 * date range. The form is bound to this controller first, and the query then calls a remote report
 * service and copies each returned row into the grid. It also sets a header with the chosen
 * period.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Sybase.DataWindow;

using jalmeDor;
using jalmeDor.Base;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    public class clsCtl_RptShoushushiMedColl : clsController_Base
    {
        /// <summary>
        /// Assigned in Set_GUI_Apperance, so m_mthQuery must not run before the form is bound.
        /// </summary>
        private frmRptShoushushiMedColl m_objViewer;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The form passed in must be a frmRptShoushushiMedColl, or the cast throws
            // InvalidCastException.
            m_objViewer = (frmRptShoushushiMedColl)frmMDI_Child_Base_in;
        }

        public void m_mthQuery(string strDept, string strInvCatId)
        {
            m_objViewer.dw.DataWindowObject = "d_bih_shoushushimedcol";
            m_objViewer.dw.Reset();
            // Redraw stays off while rows are added; both branches below turn it back on.
            m_objViewer.dw.SetRedrawOff();

            DataTable dtbResult = null;
            long lngRes = -1;
            try
            {
                Inf_clsReport_d_bihSvc svc = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                lngRes = svc.m_lngRptShoushushiMedColl(objPrincipal, out dtbResult, strDept, strInvCatId,
                    m_objViewer.dtmStart.Value, m_objViewer.dtmEnd.Value,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception) { }
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                m_objViewer.dw.Modify("t_date.text = '" + m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd HH:mm:ss")
                    + " 至 " + m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");

                int length = dtbResult.Rows.Count;
                DataRow row = null;
                int irow = -1;
                for (int i = 0; i < length; i++)
                {
                    // InsertRow(0) appends after the last row, so rows keep the source order and
                    // the xh sequence runs 1, 2, 3.
                    irow = m_objViewer.dw.InsertRow(0);
                    row = dtbResult.Rows[i];
                    m_objViewer.dw.SetItemString(irow, "xh", (i + 1).ToString());
                    m_objViewer.dw.SetItemString(irow, "ypdm", row["assistcode_chr"].ToString());
                    m_objViewer.dw.SetItemString(irow, "ypmc", row["medicinename_vchr"].ToString());
                    m_objViewer.dw.SetItemString(irow, "ypgg", row["medspec_vchr"].ToString());
                    // A DBNull field becomes an empty string, which decimal.Parse rejects with a
                    // FormatException that nothing here catches.
                    m_objViewer.dw.SetItemDecimal(irow, "sl", decimal.Parse(row["amount_dec"].ToString()));
                    m_objViewer.dw.SetItemString(irow, "dw", row["unit_vchr"].ToString());
                    m_objViewer.dw.SetItemDecimal(irow, "dj", decimal.Parse(row["unitprice_dec"].ToString()));
                    m_objViewer.dw.SetItemDecimal(irow, "zje", decimal.Parse(row["totalmoney_dec"].ToString()));
                }

                m_objViewer.dw.SetRedrawOn();
                m_objViewer.dw.Refresh();
            }
            else
            {
                m_objViewer.dw.SetRedrawOn();
                m_objViewer.dw.Refresh();
            }
        }
    }
}

/*
 * Runs an order query for a date range and order text, shows the rows in the form's grid, and
 * prints them through a report layout. Set_GUI_Apperance must run first, because both public
 * methods read the form's controls through the viewer it stores. m_mthPrint prints whatever table
 * the last m_mthSelect bound to the grid.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui
{
    /// <summary>
    /// 医嘱查询患者
    /// </summary>
    internal class clsCtl_OrderSelectMedicalServices:clsController_Base
    {

        private frmOrderSelectMedicalServices m_objViewer;
        private clsDcl_Report m_objDcl;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws if the form is of another type. Every later call depends on this
            // field being set.
            m_objViewer = (frmOrderSelectMedicalServices)frmMDI_Child_Base_in;
        }

        public clsCtl_OrderSelectMedicalServices()
        {
            this.m_objDcl = new clsDcl_Report();
        }

        public void m_mthSelect()
        {
            //查询中
            frmQueryProgressBar frgres = new frmQueryProgressBar();
            frgres.m_mthShowWindow("正在查询，请稍等", "");
            // Both dates are widened to whole days, so picking the same day twice covers that day
            // from midnight to its last second.
            string start = m_objViewer.m_dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string end = m_objViewer.m_dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            DataTable dt = new DataTable();
            long lngRes = m_objDcl.m_lngOrderSelectPatientWithCreatDate(start, end, m_objViewer.m_cboOrder.Text, out dt);
            // If the query fails or returns no table, the grid keeps its previous rows.
            if (lngRes > 0 && dt != null)
            {
                m_objViewer.m_dgvResult.DataSource = dt;
            }
            frgres.Close();
        }

        public void m_mthPrint()
        {
            try
            {
                string hosptialname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                // The cast needs the grid's source to be a DataTable, which m_mthSelect sets.
                DataTable Printdt = (DataTable)m_objViewer.m_dgvResult.DataSource;
                m_objViewer.m_dsResult.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.nurse");
                m_objViewer.m_dsResult.DataWindowObject = "d_bih_orderselectwmedicalservices";
                m_objViewer.m_dsResult.Retrieve(Printdt);
                // The header text items are set after Retrieve, and each value is wrapped in
                // single quotes.
                m_objViewer.m_dsResult.Modify("t_hjalririaname.text='" + hosptialname + "'");
                m_objViewer.m_dsResult.Modify("t_date.text='" + m_objViewer.m_dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00"
                + "  至 " + m_objViewer.m_dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59'");
                m_objViewer.m_dsResult.Modify("t_order.text='" + m_objViewer.m_cboOrder.Text + "'");
                frmPrintDialog printdlg = new frmPrintDialog(m_objViewer.m_dsResult);
                printdlg.ShowDialog();
            }
            catch (Exception ee)
            {
                // Any failure, from loading the layout to showing the dialog, ends here as a
                // message box.
                clsMessageBox.Show(ee.Message);
            }
        }

    }
}

/*
 * Shows a clinical-pathway statistics report. After Set_GUI_Apperance binds the form and creates
 * the domain object, m_mthRptClinicalStatistics maps the chosen status to a code and queries the
 * date range. It then sorts the rows by the chosen key with discharge time descending and loads
 * them into the print DataWindow. m_mthPrint previews that DataWindow.
 */
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    public class clsCtl_RptClinicalStatistics : clsController_Base
    {
        private frmRptClinicalStatistics m_objViewer;
        /// <summary>
        /// Created in Set_GUI_Apperance; the query method needs it, so that call must come first.
        /// </summary>
        private clsDcl_RptClinicalStatistics m_objDomain = null;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRptClinicalStatistics)frmMDI_Child_Base_in;
            m_objDomain = new clsDcl_RptClinicalStatistics();

        }
        /// <summary>
        /// 查询临床路径统计
        /// </summary>

        public void m_mthRptClinicalStatistics()
        {
            string strStatus = string.Empty;
            // Maps the visible status text to a code: "已执行" gives "0", "变异退出" "1", "不符合" "2"; any
            // other text leaves the code empty.
            switch (m_objViewer.cboType.Text)
            {
                case "已执行":
                    strStatus = "0";
                    break;
                case "变异退出":
                    strStatus = "1";
                    break;
                case "不符合":
                    strStatus = "2";
                    break;
            }
            Sybase.DataWindow.DataWindowControl objDWRpt = m_objViewer.m_dtwPrint;
            System.Data.DataTable dtResult;
            // A non-positive result leaves the DataWindow untouched, so the last report stays
            // visible.
            long lngRes = m_objDomain.m_lngRptAllClinicalStatistics_Obdatix(m_objViewer.m_dtpStartTime.Value, m_objViewer.m_dtpEndTime.Value, strStatus, out dtResult);
            if (lngRes > 0)
            {
                // Every choice sorts CYSJ descending as the secondary key, e.g. "主治医生" sorts by
                // ZZYS, then newest discharge first within each doctor; unknown text sorts by CYSJ
                // alone.
                switch (m_objViewer.cboSort.Text)
                {
                    case "临床路径疾病名称":
                        dtResult.DefaultView.Sort = "JBMC,CYSJ DESC";
                        // ToTable copies the rows in the view's sorted order, since Retrieve takes
                        // the table and not the view.
                        dtResult = dtResult.DefaultView.ToTable();
                        break;
                    case "主治医生":
                        dtResult.DefaultView.Sort = "ZZYS,CYSJ DESC";
                        dtResult = dtResult.DefaultView.ToTable();
                        break;
                    case "出院科室":
                        dtResult.DefaultView.Sort = "CYKS,CYSJ DESC";
                        dtResult = dtResult.DefaultView.ToTable();
                        break;
                    default:
                        dtResult.DefaultView.Sort = " CYSJ DESC";
                        dtResult = dtResult.DefaultView.ToTable();
                        break;
                }

                objDWRpt.SetRedrawOff();
                objDWRpt.Reset();
                // The date labels use the current culture's short date format, so their look
                // depends on the machine's settings.
                objDWRpt.Modify("t_ksrq.text='" + m_objViewer.m_dtpStartTime.Value.ToShortDateString() + "'");
                objDWRpt.Modify("t_jsrq.text='" + m_objViewer.m_dtpEndTime.Value.ToShortDateString() + "'");

                objDWRpt.Retrieve(dtResult);
                // An empty result still gets one blank row, so the layout appears rather than
                // nothing.
                if (objDWRpt.RowCount == 0)
                {
                    objDWRpt.InsertRow(0);
                }
                objDWRpt.SetRedrawOn();
                objDWRpt.Refresh();
            }
        }
        /// <summary>
        /// 打印临床路径统计表
        /// </summary>
        public void m_mthPrint()
        {
            // Previews the DataWindow as it stands, so it shows the last successful query.
            jalmeDor.Pub.PrintPreview.frmPrintDialog objPreview = new jalmeDor.Pub.PrintPreview.frmPrintDialog(m_objViewer.m_dtwPrint);
            objPreview.ShowDialog();
        }
    }
}

/*
 * Controller that fills a single-item entry report. The constructor creates the clsDcl_Report
 * domain object, and Set_GUI_Apperance binds the form. m_mthQuery then turns the two date pickers
 * into whole-day bounds, queries the domain with the form's report id, group id and status index,
 * copies each result row into the DataWindow, and makes the grid read-only.
 */
using System;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Service;
using jalmeDor.Ipd.Charge.Rpt.Detail.Gui;
using System.Data;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    public class clsCtl_RptSingleItemEntry : clsController_Base
    {
        /// <summary>
        /// Created once in the constructor and reused for every query.
        /// </summary>
        private clsDcl_Report objDomain;
        private frmRptSingleItemEntry m_objViewer;

        public clsCtl_RptSingleItemEntry()
        {
            this.objDomain = new clsDcl_Report();
        }

        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmRptSingleItemEntry)frmMDI_Child_Base_in;
        }

        public void m_mthQuery()
        {
            // The grid is cleared first, so a failed or empty query leaves it empty instead of
            // showing old rows.
            m_objViewer.dwRep.Reset();

            int p_intStatusIndex = m_objViewer.cboStatus.SelectedIndex;
            // The start bound gets " 00:00:00" and the end bound gets " 23:59:59", so both picked
            // days are included in full whatever time the pickers hold.
            string p_strStartTime = m_objViewer.dteRq1.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string p_strEndTime = m_objViewer.dteRq2.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            DataTable dtInfo = null;
            // Rows are copied only when the call returns above 0 and the table is non-null with at
            // least one row.
            if (objDomain.m_lngSingleItemEntry(p_strStartTime, p_strEndTime, m_objViewer.strRptId, m_objViewer.strRptGroupId, p_intStatusIndex, out dtInfo) > 0 && dtInfo != null && dtInfo.Rows.Count > 0)
            {
                m_objViewer.dwRep.SetRedrawOff();

                int rowCount = dtInfo.Rows.Count;
                DataRow dr = null;
                int row = 0;

                for (int i = 0; i < rowCount; i++)
                {
                    dr = dtInfo.Rows[i];

                    row = m_objViewer.dwRep.InsertRow(0);

                    // Column xh gets the 1-based position of the row in dtInfo, for example 1, 2,
                    // 3 for three rows.
                    m_objViewer.dwRep.SetItemString(row, "xh", (i + 1).ToString());
                    m_objViewer.dwRep.SetItemString(row, "kdks", dr["kdks"].ToString());
                    m_objViewer.dwRep.SetItemString(row, "zyh", dr["zyh"].ToString());
                    m_objViewer.dwRep.SetItemString(row, "brxm", dr["brxm"].ToString());
                    m_objViewer.dwRep.SetItemString(row, "sfxm", dr["sfxm"].ToString());
                    // When xmfy is null, the cell is left unset instead of being written as zero.
                    if (dr["xmfy"] != DBNull.Value)
                        m_objViewer.dwRep.SetItemDecimal(row, "xmfy", Convert.ToDecimal(dr["xmfy"].ToString()));
                    m_objViewer.dwRep.SetItemString(row, "zxsj", dr["zxsj"].ToString());
                }

                m_objViewer.dwRep.SetRedrawOn();
                m_objViewer.dwRep.Refresh();

                // The grid is made read-only only after a successful fill, so users cannot edit
                // the copied values.
                m_objViewer.dwRep.Modify("DataWindow.ReadOnly='yes'");
            }
        }
    }
}

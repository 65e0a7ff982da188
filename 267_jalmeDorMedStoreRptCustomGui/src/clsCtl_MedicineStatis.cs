/*
 * Controller for the outbound statistics report. m_mthSetFromText looks up the store name, sets
 * the window title and keeps the name for the report header, so it should run before the query.
 * The query spans whole days, fills a per-row difference column, appends a totals row and loads
 * the data window. Printing happens only when the last query returned rows.
 */
using System;
using System.Windows.Forms;

using jalmeDor.Med.Control;

using jalmeDor.Med.ValueObject;
using jalmeDor.Med.Store.Rpt.Custom.DclServices;
using System.Data;



using jalmeDor.Dao.Eop.RulePublic.VO;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    internal class clsCtl_MedicineStatis : clsController_Base
    {
        private frmMedicineStatis m_objViewer;
        private clsDcl_MedicineStatis m_objDomain;

        /// <summary>
        /// Filled by m_mthSetFromText and written into the report header by the query.
        /// </summary>
        internal string m_strStorageName;

        private DataTable m_dtResult = null;

        public clsCtl_MedicineStatis()
            : base()
        {
            m_objDomain = new clsDcl_MedicineStatis();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmMedicineStatis)frmMDI_Child_Base_in;
        }

        public void m_mthSetFromText()
        {
            m_objDomain.m_lngGetStoreRoomName(m_objViewer.m_strStoregeId, out m_strStorageName);
            m_objViewer.Text = m_strStorageName + "药品出库统计报表";
        }

        public void m_mthQueryMedicineStatis()
        {
            // Times are rebuilt so the range covers whole days: a single chosen day runs from
            // 00:00:00 to 23:59:59.
            DateTime dateBegin = Convert.ToDateTime(m_objViewer.m_dtpBegin.Value.ToString("yyyy-MM-dd 00:00:00"));
            DateTime dateEnd = Convert.ToDateTime(m_objViewer.m_dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59"));
            if (m_objDomain.m_lngQueryMedicineStatis(dateBegin, dateEnd, m_objViewer.m_strStoregeId, m_objViewer.m_strType, out m_dtResult) > 0 && m_dtResult != null && m_dtResult.Rows.Count > 0)
            {
                foreach (DataRow dr in m_dtResult.Rows)
                {
                    dr["callretailsum"] = Convert.ToDouble(dr["retailsum"]) - Convert.ToDouble(dr["callsum"]);
                }
                // The totals row is added after the loop, so its callretailsum is the sum of the
                // row differences.
                DataRow drNews = m_dtResult.NewRow();
                drNews["medicinetypename_vchr"] = "合计";
                drNews["callsum"] = m_dtResult.Compute("sum(callsum)", "");
                drNews["retailsum"] = m_dtResult.Compute("sum(retailsum)", "");
                drNews["callretailsum"] = m_dtResult.Compute("sum(callretailsum)", "");
                m_dtResult.Rows.Add(drNews);
                // Reset comes first so the header Modify calls and Retrieve start from a cleared
                // data window.
                m_objViewer.dwData.Reset();
                m_objViewer.dwData.Modify("t_storagename.text='[" + m_strStorageName + "]'");
                m_objViewer.dwData.Modify("t_datetime.text='" + dateBegin.ToString("yyyy.MM.dd") + "至" + dateEnd.ToString("yyyy.MM.dd") + "'");
                m_objViewer.dwData.Modify("t_printtime.text='" + DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + "'");
                m_objViewer.dwData.Retrieve(m_dtResult);
            }
        }
        public void m_mthPrint()
        {
            // Prints only when the latest query produced rows; nothing happens otherwise.
            if (m_dtResult != null && m_dtResult.Rows.Count > 0)
            {
                m_objViewer.dwData.Print();
            }
        }
    }
}

/*
 * Drives the charge-settings form. It loads charge cards through clsMktDomain into the form's
 * dgvItem grid, turning each row's stop flag into status and action labels and its two validity
 * dates into one range text. It also deletes rows and forwards setting updates. Set_GUI_Apperance
 * must run before m_thInit or m_mthDelRow, because both use the viewer that it stores.
 */
using System.Data;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace Mkt.Tool.Backstage.Gui {
    internal class ctlChargeSetting : clsController_Base {
        private frmChargeSetttings m_objViewer = null;
        override public void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in) {
            // The cast throws if any other form type is passed in, so this controller works only
            // with frmChargeSetttings.
            m_objViewer = (frmChargeSetttings)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        private clsMktDomain m_objDomain;

        public ctlChargeSetting() {
            this.m_objDomain = new clsMktDomain();
        }

        #region 新增方法

        internal void m_thInit() {
            DataTable p_dtResult = null;
            // The result code is ignored. On failure the table is null, so the grid is simply left
            // empty after the Clear below.
            m_objDomain.m_lngChargeCardList(out p_dtResult);
            m_objViewer.dgvItem.Rows.Clear();
            if (p_dtResult != null && p_dtResult.Rows.Count > 0) {
                int indexRow = 0;

                foreach (DataRow dr in p_dtResult.Rows) {
                    indexRow = m_objViewer.dgvItem.Rows.Add(1);
                    // Only the exact string "1" counts as stopped; any other value, including
                    // empty, is shown as enabled. colStop always shows the opposite action to the
                    // current status.
                    if (dr["isdeleted_int"].ToString() == "1") {
                        m_objViewer.dgvItem.Rows[indexRow].Cells["colStop"].Value = "启用";
                        m_objViewer.dgvItem.Rows[indexRow].Cells["colStatus"].Value = "已停用";
                    } else {
                        m_objViewer.dgvItem.Rows[indexRow].Cells["colStop"].Value = "停用";
                        m_objViewer.dgvItem.Rows[indexRow].Cells["colStatus"].Value = "已启用";
                    }
                    m_objViewer.dgvItem.Rows[indexRow].Cells["colDel"].Value = "删除";
                    m_objViewer.dgvItem.Rows[indexRow].Cells["colEdit"].Value = "编辑";
                    m_objViewer.dgvItem.Rows[indexRow].Cells["colName"].Value = dr["title_vchr"].ToString();
                    m_objViewer.dgvItem.Rows[indexRow].Cells["colPrice"].Value = dr["price_dec"].ToString();
                    m_objViewer.dgvItem.Rows[indexRow].Cells["colExplain"].Value = dr["colexplain"].ToString();

                    // Example: a start date with no end date gives "start 至 ~ ", and an end date
                    // alone gives " 至 end". With neither date, colRule is left empty.
                    if (!string.IsNullOrEmpty(dr["validityStarttime_dtm"].ToString()) && !string.IsNullOrEmpty(dr["validityendtime_dtm"].ToString())) {
                        m_objViewer.dgvItem.Rows[indexRow].Cells["colRule"].Value = dr["validityStarttime_dtm"].ToString() + " 至 " + dr["validityEndtime_dtm"].ToString();
                    } else if (!string.IsNullOrEmpty(dr["validityStarttime_dtm"].ToString())) {
                        m_objViewer.dgvItem.Rows[indexRow].Cells["colRule"].Value = dr["validityStarttime_dtm"].ToString() + " 至 ~ ";
                    } else if (!string.IsNullOrEmpty(dr["validityEndtime_dtm"].ToString())) {
                        m_objViewer.dgvItem.Rows[indexRow].Cells["colRule"].Value = " 至 " + dr["validityEndtime_dtm"].ToString();
                    }

                    // The source DataRow is kept in the row's Tag so that later handlers can reach
                    // the full record.
                    m_objViewer.dgvItem.Rows[indexRow].Tag = dr;
                }
            }
        }

        internal void m_mthDelRow(string p_strID, int p_IntStatus) {
            // The grid is rebuilt only after a result above zero; on -1 or zero the old rows stay
            // on screen and a failure message is shown.
            if (m_objDomain.m_lngDeleteType(p_strID, p_IntStatus) > 0) {
                m_thInit();
            } else {
                clsMessageBox.Show(" 操作失败");
            }
        }

        internal void m_mthInitParam() {

        }

        internal void m_lngUpdateSet(string p_strSettID, int status) {
            // The returned code is discarded, so the form gets no feedback on whether the update
            // succeeded.
            m_objDomain.m_lngUpdateSet(p_strSettID, status);
        }

        #endregion

    }
}

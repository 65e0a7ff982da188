/*
 * Connects the centralised dispensing view to its domain object. It writes warning log text only
 * when m_blnIsLogHisInfoPos is set. It opens drug instructions for the current row of the
 * undispensed-detail grid while the auto-refresh timer is paused, and it checks each row's audit
 * flag before dispensing. It maps the selected tab to a grid name and passes that, with the
 * delete-medicine control's condition fields, to the domain's save. Select and delete go straight
 * through to m_objDomain.
 */
using System;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 集中摆药
    /// </summary>
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        #region 日志

        #region 保存日志

        /// <summary>
        /// 保存日志
        /// </summary>
        /// <param name="p_strHipLog"></param>
        private void m_mthSaveHipLog(string p_strHipLog)
        {
            // When the flag is off, the text is discarded, not kept for later.
            if (!m_blnIsLogHisInfoPos) return;
            clsLogText objLog = new clsLogText();
            objLog.Log2FileWarn(p_strHipLog);
            objLog = null;
        }

        #endregion
        #endregion

        #region 药品说明书
        internal void m_mthDrugInstructions()
        {
            // With no current cell there is no row to read, so nothing is opened.
            if (m_objViewer.m_dgvUnPutMedDetail.CurrentCell == null)
            {
                return;
            }
            
            int intRowIndex = m_objViewer.m_dgvUnPutMedDetail.CurrentCell.RowIndex;
            // The bounds check guards Rows[intRowIndex]; each row's Tag must hold a DataRow with a
            // Chargeitemid_Chr column.
            if (this.m_objViewer.m_dgvUnPutMedDetail.Rows.Count > 0 &&
                                intRowIndex > -1 && intRowIndex < m_objViewer.m_dgvUnPutMedDetail.Rows.Count)
            {
                DataRow rowCurrent = (DataRow)m_objViewer.m_dgvUnPutMedDetail.Rows[intRowIndex].Tag;

                bool isRefresh = this.m_objViewer.AutoRefreshTimer.Enabled;
                this.m_objViewer.AutoRefreshTimer.Enabled = false;
                //读取药品说明书
                jalmeDor.Ums.Interface.clsHisInfoPost.runGetPrescription(rowCurrent["Chargeitemid_Chr"].ToString());

                this.m_objViewer.AutoRefreshTimer.Enabled = isRefresh;
            }
            
        }
        #endregion

        #region 检查审核

        private bool m_blnIsCheckMed(bool p_blnIsCheckSelectedOnly)
        {

            // The audit check only runs for this hjalriria when the no-drug-audit derived version
            // is off; in every other case the method returns true and dispensing may go ahead.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.科技信息 &&
                    !clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.聪明派_无药物审核))
            {
                DataGridView dataGridView = this.m_objViewer.m_dgvUnPutMedDetail;
                DataRow dataRow;
                // The loop stops at RowCount - 2, so with 5 rows only indices 0 to 2 are checked.
                for (int i = 0; i < (dataGridView.RowCount - 2); i++)
                {
                    DataGridViewRow dataGridViewRow = dataGridView.Rows[i];
                    // In selected-only mode, unselected rows are skipped only while at least one
                    // row is selected; with no selection every row in range is checked.
                    if (p_blnIsCheckSelectedOnly && dataGridView.SelectedRows.Count > 0 && !dataGridViewRow.Selected) continue;
                    dataRow = dataGridViewRow.Tag as DataRow;
                    string strCheckMed = dataRow["ischeckmed_int"].ToString();
                    // Only the exact text "0" counts as unaudited; a DBNull value becomes an empty
                    // string and passes.
                    if (strCheckMed == "0")
                    {
                        //药品
                        string strDrug = dataRow["medicinename_vchr"].ToString() + "[" + dataRow["medspec_vchr"].ToString() + "]";
                        MessageBox.Show("药品：" + strDrug + " 没有经过审核！请审核后再进行摆药!");
                        // Returns at the first unaudited drug, so at most one message is shown.
                        return false;
                    }
                }
            }
            return true;
        }

        #endregion

        #region 查询,数据保存

        #region 删除集中摆药-查询

        public void m_lngSaveData()
        {
            string strTabPageName = string.Empty;
            //str：设置需要查询数据的条件
            string strColumnName = this.m_objViewer.ctlDeleteMedicine1.strColumnName;
            string str = this.m_objViewer.ctlDeleteMedicine1.str;

            string strTJName = this.m_objViewer.ctlDeleteMedicine1.strTJName;
            // An index outside 0 to 5 leaves strTabPageName empty, and that empty name is still
            // passed to the domain.
            switch (m_objViewer.m_tabTalleRioedStoreManage.SelectedIndex)
            {
                case 0:
                    strTabPageName = "m_dgvUnPutMedDetail";
                    break;
                case 1:
                    strTabPageName = "m_dgvOrderDetail";
                    break;
                case 2:
                    strTabPageName = "m_dgvUnPutMedStat";
                    break;
                case 3:
                    strTabPageName = "m_dgvPutedMedicineDetail";
                    break;
                case 4:
                    strTabPageName = "m_dgvPutedMedStat";
                    break;

                case 5:
                    strTabPageName = "m_dgvReturnMedDetail";
                    break;

                default:
                    break;
            }

            m_objDomain.m_lngSaveData(strTabPageName, strColumnName, str, strTJName);
        }

        #endregion

        #region 集中摆药查询--从数据库中获取数据

        /// <summary>
        /// 集中摆药查询--从数据库中获取数据
        /// </summary>
        /// <param name="dt"></param>
        public void m_lngSelectData(out DataTable dt)
        {
            // dt must be assigned before the call because it is an out parameter; the domain call
            // sets the value the caller receives.
            dt = null;
            m_objDomain.m_lngSelectData(out dt);
        }
        #endregion

        #region 删除数据

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="strDelete"></param>
        public void m_lngDeleteData(string strDelete)
        {
            m_objDomain.m_lngDeleteData(strDelete);
        }
        #endregion

        #endregion

        #region 当前选择状态
        /// <summary>
        /// 当前选择状态
        /// </summary>
        private static string strID = string.Empty;
        #endregion
    }
}

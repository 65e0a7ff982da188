/*
 * Queries surgery consumption for the form's drug id and date range. It binds the result to a grid
 * and loads the same table into a DataWindow report with a name and date-range header. It also
 * exports the grid to Excel when the employee passes a permission check.
 */
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using System.Windows.Forms;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsCtl_ConsumptionStatisticsSurgery : clsController_Base
    {
        #region 定义变量
        private clsDcl_ConsumptionStatisticsSurgery m_objDomain = null;
        private frmConsumptionStatisticsSurgery m_objViewer = null;
        #endregion

        #region 构造函数
        public clsCtl_ConsumptionStatisticsSurgery()
        {
            m_objDomain = new clsDcl_ConsumptionStatisticsSurgery();
        }
        #endregion

        #region 初始化方法
        /// <summary>
        /// 事件委托初始化
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmConsumptionStatisticsSurgery)frmMDI_Child_Base_in;
        }
        #endregion

        #region 查询方法
        /// <summary>
        /// 获取手术消耗统计
        /// </summary>
        public void m_lngGetConsumptionStatisticsSurgery()
        {
            long lngRes = -1;
            DataTable dt = null;
            // A begin date later than the end date does nothing: no query, no message, and the
            // grid keeps its rows.
            if (m_objViewer.m_dtmBegin.Value > m_objViewer.m_dtmEnd.Value) { }
            else
            {
                lngRes = m_objDomain.m_lngGetConsumptionStatisticsSurgery(m_objViewer.p_strDrougsid, m_objViewer.m_dtmBegin.Value, m_objViewer.m_dtmEnd.Value, out dt);
                // A null or empty result clears only the grid; the DataWindow keeps the previous
                // report.
                if (dt != null && dt.Rows.Count> 0)
                {
                    m_objViewer.m_dgvMedicine.DataSource = dt;
                    m_objViewer.dwData.Modify("t_name.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                    // The header shows both picker values as yyyy/MM/dd joined by ' ~ ', dropping
                    // the time of day that is still passed to the query.
                    m_objViewer.dwData.Modify("t_begin.text='" + m_objViewer.m_dtmBegin.Value.ToString("yyyy/MM/dd") + " ~ " + m_objViewer.m_dtmEnd.Value.ToString("yyyy/MM/dd") + "'");
                    m_objViewer.dwData.Retrieve(dt);
                    m_objViewer.dwData.SetRedrawOn();
                    m_objViewer.dwData.Refresh();
                }
                else
                {
                    m_objViewer.m_dgvMedicine.DataSource = null;
                }
            }
        }
        #endregion

        #region 导出方法
        internal void m_mthExport()
        {

            // The permission check comes first. Without permission an error box appears even if
            // the grid is empty, and with permission an empty grid exports nothing.
            if (clsPublic.s_mthExcelPopedom(m_objViewer.LoginInfo.m_strEmpID))
            {
                if (m_objViewer.m_dgvMedicine.Rows.Count > 0)
                {
                    clsPublic.m_mthExportToExcel(m_objViewer.m_dgvMedicine);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("导出失败,权限不足,请与管理员联系!", "系统温馨提示",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}

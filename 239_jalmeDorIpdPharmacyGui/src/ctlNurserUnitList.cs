using System.Windows.Forms;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 病区列表: 序号, 病区, 未摆药数, 部门ID (the order in which clsCtlTalleRioedStoreManage.m_mthInitialNurserUnit fills it).
    /// </summary>
    public class ctlNurserUnitList : UserControl
    {
        internal DataGridView m_dgvNurserUnitList;

        public ctlNurserUnitList()
        {
            m_dgvNurserUnitList = new DataGridView();
            m_dgvNurserUnitList.Name = "m_dgvNurserUnitList";
            m_dgvNurserUnitList.Dock = DockStyle.Fill;
            m_dgvNurserUnitList.AllowUserToAddRows = false;
            m_dgvNurserUnitList.RowHeadersVisible = false;
            m_dgvNurserUnitList.Columns.Add("colNo", "序号");
            m_dgvNurserUnitList.Columns.Add("colNurserUnit", "病区");
            m_dgvNurserUnitList.Columns.Add("colCount", "数量");
            m_dgvNurserUnitList.Columns.Add("colDeptid", "部门ID");
            m_dgvNurserUnitList.Columns[3].Visible = false;
            Controls.Add(m_dgvNurserUnitList);
        }
    }
}

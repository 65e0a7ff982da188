// frmNationalStandard 各表格的列: 按控制器按名所用的列写出.
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmNationalStandard
    {
        private void m_mthAddColumns()
        {
            this.dgvEmpList.Columns.Add("colEmpno", "colEmpno");
            this.dgvEmpList.Columns.Add("colEmpname", "colEmpname");
            this.dgvEmpList.Columns.Add("colDefaultDept", "colDefaultDept");
            this.dgvEmpList.Columns.Add("coltechlevel", "coltechlevel");
            this.dgvEmpList.Columns.Add("colEmpNationalCode", "colEmpNationalCode");
            this.dgvEmpList.Columns.Add("colEmpNationalName", "colEmpNationalName");
            this.dgvEmpList.Columns.Add("colEmpid", "colEmpid");
            this.dgvDeptList.Columns.Add("colDeptId", "colDeptId");
            this.dgvDeptList.Columns.Add("colDeptName", "colDeptName");
            this.dgvDeptList.Columns.Add("colDeptCode", "colDeptCode");
            this.dgvDeptList.Columns.Add("colDeptNationalCode", "colDeptNationalCode");
            this.dgvDeptList.Columns.Add("colDeptNationalName", "colDeptNationalName");
        }
    }
}

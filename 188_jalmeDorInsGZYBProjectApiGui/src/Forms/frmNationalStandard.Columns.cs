// frmNationalStandard 各表格的列: 按控制器按名所用的列写出.
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmNationalStandard
    {
        private void m_mthAddColumns()
        {
            this.dgvEmpList.Columns.Add("colEmpno", "工号");
            this.dgvEmpList.Columns.Add("colEmpname", "姓名");
            this.dgvEmpList.Columns.Add("colDefaultDept", "默认科室");
            this.dgvEmpList.Columns.Add("coltechlevel", "职称");
            this.dgvEmpList.Columns.Add("colEmpNationalCode", "国家编码");
            this.dgvEmpList.Columns.Add("colEmpNationalName", "国家名称");
            this.dgvEmpList.Columns.Add("colEmpid", "员工ID");
            this.dgvEmpList.Columns["colEmpid"].Visible = false;
            this.dgvEmpList.Columns["colEmpNationalCode"].Width = 140;
            this.dgvDeptList.Columns.Add("colDeptId", "科室代码");
            this.dgvDeptList.Columns.Add("colDeptName", "科室名称");
            this.dgvDeptList.Columns.Add("colDeptCode", "科室编码");
            this.dgvDeptList.Columns.Add("colDeptNationalCode", "国家编码");
            this.dgvDeptList.Columns.Add("colDeptNationalName", "国家名称");
        }
    }
}

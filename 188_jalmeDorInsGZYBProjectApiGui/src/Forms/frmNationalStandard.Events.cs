// frmNationalStandard 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_NationalStandard 的方法; 查找框回车或改动时过滤;
// 点国家标准列表的行把其编码与名称填入下方(国家医师: NATIONALCODE/NATIONALNAME, 国家科室: ybdictcode_chr/ybdictname_chr).
using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmNationalStandard
    {
        private clsCtl_NationalStandard Controller
        {
            get { return (clsCtl_NationalStandard)objController; }
        }

        private void m_mthAddEvents()
        {
            btnSaveEmp.Click += (s, e) => Controller.m_mthSaveEmpNationalData();
            btnSaveDept.Click += (s, e) => Controller.m_mthSaveDeptNationalData();
            txtFilter.TextChanged += (s, e) => Controller.m_mthFilterEmpList();
            txtDeptFilter.TextChanged += (s, e) => Controller.m_mthFilterDeptList();
            txtEmpNationalFilter.TextChanged += (s, e) => Controller.m_mthFilterEmpNationalData();
            txtDeptNationalFilter.TextChanged += (s, e) => Controller.m_mthFilterDeptNationalData();
            dgvEmpNationalList.CellClick += (s, e) => m_mthTakeNational(dgvEmpNationalList, e.RowIndex, "NATIONALCODE", "NATIONALNAME", txtEmpNationalCode, txtEmpNationalName);
            dgvDeptNationalList.CellClick += (s, e) => m_mthTakeNational(dgvDeptNationalList, e.RowIndex, "ybdictcode_chr", "ybdictname_chr", txtDeptNationalCode, txtDeptNationalName);
            dgvEmpNationalList.DataBindingComplete += (s, e) => m_mthNationalHeaders(dgvEmpNationalList);
            dgvDeptNationalList.DataBindingComplete += (s, e) => m_mthNationalHeaders(dgvDeptNationalList);
            this.Load += (s, e) =>
            {
                Controller.m_mthLoadEmpData();
                Controller.m_mthLoadEmpNationalData();
                Controller.m_mthLoadDeptData();
                Controller.m_mthLoadDeptNationalData();
            };
        }

        private static void m_mthNationalHeaders(DataGridView p_dgv)
        {
            foreach (DataGridViewColumn col in p_dgv.Columns)
            {
                string strName = col.DataPropertyName.ToLower();
                if (strName == "nationalcode" || strName == "ybdictcode_chr")
                    col.HeaderText = "国家编码";
                else if (strName == "nationalname" || strName == "ybdictname_chr")
                {
                    col.HeaderText = "国家名称";
                    col.Width = 180;
                }
            }
        }

        private static void m_mthTakeNational(DataGridView p_dgv, int p_intRow, string p_strCodeCol, string p_strNameCol, TextBox p_txtCode, TextBox p_txtName)
        {
            if (p_intRow < 0 || p_intRow >= p_dgv.Rows.Count)
                return;
            DataRowView drv = p_dgv.Rows[p_intRow].DataBoundItem as DataRowView;
            if (drv == null || !drv.Row.Table.Columns.Contains(p_strCodeCol) || !drv.Row.Table.Columns.Contains(p_strNameCol))
                return;
            p_txtCode.Text = drv[p_strCodeCol].ToString();
            p_txtName.Text = drv[p_strNameCol].ToString();
        }
    }
}

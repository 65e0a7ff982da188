// frmNationalStandard 的控件与成员: 按控制器所用写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmNationalStandard
    {
        internal TextBox txtFilter = new TextBox();
        internal DataGridView dgvEmpList = new DataGridView();
        internal TextBox txtEmpNationalFilter = new TextBox();
        internal DataGridView dgvEmpNationalList = new DataGridView();
        internal TextBox txtEmpNationalCode = new TextBox();
        internal TextBox txtEmpNationalName = new TextBox();
        internal TextBox txtDeptFilter = new TextBox();
        internal DataGridView dgvDeptList = new DataGridView();
        internal TextBox txtDeptNationalFilter = new TextBox();
        internal DataGridView dgvDeptNationalList = new DataGridView();
        internal TextBox txtDeptNationalCode = new TextBox();
        internal TextBox txtDeptNationalName = new TextBox();

        private void m_mthAddControls()
        {
            FlowLayoutPanel flpTop = new FlowLayoutPanel();
            flpTop.Dock = DockStyle.Top;
            flpTop.AutoSize = true;
            this.txtFilter.Name = "txtFilter";
            this.dgvEmpList.Name = "dgvEmpList";
            this.txtEmpNationalFilter.Name = "txtEmpNationalFilter";
            this.dgvEmpNationalList.Name = "dgvEmpNationalList";
            this.txtEmpNationalCode.Name = "txtEmpNationalCode";
            this.txtEmpNationalName.Name = "txtEmpNationalName";
            this.txtDeptFilter.Name = "txtDeptFilter";
            this.dgvDeptList.Name = "dgvDeptList";
            this.txtDeptNationalFilter.Name = "txtDeptNationalFilter";
            this.dgvDeptNationalList.Name = "dgvDeptNationalList";
            this.txtDeptNationalCode.Name = "txtDeptNationalCode";
            this.txtDeptNationalName.Name = "txtDeptNationalName";
            this.dgvEmpList.Dock = DockStyle.Fill;
            this.Controls.Add(this.dgvEmpList);
            flpTop.Controls.Add(this.txtFilter);
            flpTop.Controls.Add(this.txtEmpNationalFilter);
            flpTop.Controls.Add(this.dgvEmpNationalList);
            flpTop.Controls.Add(this.txtEmpNationalCode);
            flpTop.Controls.Add(this.txtEmpNationalName);
            flpTop.Controls.Add(this.txtDeptFilter);
            flpTop.Controls.Add(this.dgvDeptList);
            flpTop.Controls.Add(this.txtDeptNationalFilter);
            flpTop.Controls.Add(this.dgvDeptNationalList);
            flpTop.Controls.Add(this.txtDeptNationalCode);
            flpTop.Controls.Add(this.txtDeptNationalName);
            this.Controls.Add(flpTop);
        }
    }
}

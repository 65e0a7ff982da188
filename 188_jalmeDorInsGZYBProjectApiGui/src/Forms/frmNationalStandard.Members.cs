// frmNationalStandard 的控件与成员: 按控制器所用写出. 两页: 人员对照 / 科室对照; 每页左为本院列表(可查找), 右为国家标准列表(可查找),
// 右下为所选本院项目要对照的国家编码与名称(点国家标准行填入, 也可直接输入)及保存按钮.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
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
        internal Button btnSaveEmp = new Button() { Text = "保存人员对照", AutoSize = true };
        internal Button btnSaveDept = new Button() { Text = "保存科室对照", AutoSize = true };

        private void m_mthAddControls()
        {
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

            TabControl tab = new TabControl() { Dock = DockStyle.Fill };
            TabPage pgEmp = new TabPage("人员对照");
            TabPage pgDept = new TabPage("科室对照");
            tab.TabPages.Add(pgEmp);
            tab.TabPages.Add(pgDept);
            m_mthLayoutPage(pgEmp, "查找(工号/姓名/拼音):", txtFilter, dgvEmpList, "国家医师查找:", txtEmpNationalFilter, dgvEmpNationalList,
                            txtEmpNationalCode, txtEmpNationalName, btnSaveEmp);
            m_mthLayoutPage(pgDept, "查找(代码/名称/编码):", txtDeptFilter, dgvDeptList, "国家科室查找:", txtDeptNationalFilter, dgvDeptNationalList,
                            txtDeptNationalCode, txtDeptNationalName, btnSaveDept);
            this.Controls.Add(tab);
        }

        private static void m_mthSetGrid(DataGridView p_dgv)
        {
            p_dgv.Dock = DockStyle.Fill;
            p_dgv.ReadOnly = true;
            p_dgv.AllowUserToAddRows = false;
            p_dgv.AllowUserToDeleteRows = false;
            p_dgv.MultiSelect = false;
            p_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            p_dgv.RowHeadersWidth = 24;
            p_dgv.BackgroundColor = SystemColors.Window;
        }

        private static FlowLayoutPanel m_objBar(DockStyle p_enmDock)
        {
            return new FlowLayoutPanel() { Dock = p_enmDock, Height = 32, WrapContents = false, Padding = new Padding(2, 4, 2, 0) };
        }

        private static Label m_objLabel(string p_strText)
        {
            return new Label() { Text = p_strText, AutoSize = true, Margin = new Padding(3, 6, 3, 0) };
        }

        private static void m_mthLayoutPage(TabPage p_pg, string p_strFilter, TextBox p_txtFilter, DataGridView p_dgvList,
                                            string p_strNationalFilter, TextBox p_txtNationalFilter, DataGridView p_dgvNational,
                                            TextBox p_txtCode, TextBox p_txtName, Button p_btnSave)
        {
            TableLayoutPanel split = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 1 };
            split.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            split.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            split.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            Panel pnlList = new Panel() { Dock = DockStyle.Fill };
            Panel pnlNational = new Panel() { Dock = DockStyle.Fill };
            split.Controls.Add(pnlList, 0, 0);
            split.Controls.Add(pnlNational, 1, 0);
            m_mthSetGrid(p_dgvList);
            m_mthSetGrid(p_dgvNational);
            p_txtFilter.Width = 160;
            p_txtNationalFilter.Width = 160;
            p_txtCode.Width = 130;
            p_txtName.Width = 150;

            FlowLayoutPanel barList = m_objBar(DockStyle.Top);
            barList.Controls.Add(m_objLabel(p_strFilter));
            barList.Controls.Add(p_txtFilter);
            pnlList.Controls.Add(p_dgvList);
            pnlList.Controls.Add(barList);

            FlowLayoutPanel barNational = m_objBar(DockStyle.Top);
            barNational.Controls.Add(m_objLabel(p_strNationalFilter));
            barNational.Controls.Add(p_txtNationalFilter);
            FlowLayoutPanel barSave = m_objBar(DockStyle.Bottom);
            barSave.Height = 66;
            barSave.WrapContents = true;
            barSave.Controls.Add(m_objLabel("国家编码:"));
            barSave.Controls.Add(p_txtCode);
            barSave.Controls.Add(m_objLabel("名称:"));
            barSave.Controls.Add(p_txtName);
            barSave.Controls.Add(p_btnSave);
            pnlNational.Controls.Add(p_dgvNational);
            pnlNational.Controls.Add(barNational);
            pnlNational.Controls.Add(barSave);
            p_pg.Controls.Add(split);
        }
    }
}

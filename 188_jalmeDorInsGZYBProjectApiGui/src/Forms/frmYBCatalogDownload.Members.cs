// frmYBCatalogDownload 的控件与成员: 按控制器所用写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBCatalogDownload
    {
        internal DataGridView dgvChargeItem = new DataGridView();
        internal ComboBox cboChkStas = new ComboBox();
        internal ComboBox cboCateType = new ComboBox();
        internal TextBox txtXMBM = new TextBox();
        internal TextBox txtYBBM = new TextBox();

        private void m_mthAddControls()
        {
            FlowLayoutPanel flpTop = new FlowLayoutPanel();
            flpTop.Dock = DockStyle.Top;
            flpTop.AutoSize = true;
            this.dgvChargeItem.Name = "dgvChargeItem";
            this.cboChkStas.Name = "cboChkStas";
            this.cboCateType.Name = "cboCateType";
            this.txtXMBM.Name = "txtXMBM";
            this.txtYBBM.Name = "txtYBBM";
            this.dgvChargeItem.Dock = DockStyle.Fill;
            this.Controls.Add(this.dgvChargeItem);
            foreach (Control ctl in new Control[] { new Label() { Text = "审核状态", AutoSize = true }, this.cboChkStas, new Label() { Text = "目录类别", AutoSize = true }, this.cboCateType,
                                                    new Label() { Text = "医院项目编码", AutoSize = true }, this.txtXMBM, new Label() { Text = "医保目录编码", AutoSize = true }, this.txtYBBM })
                flpTop.Controls.Add(ctl);
            this.Controls.Add(flpTop);
        }
    }
}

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
            flpTop.Controls.Add(this.cboChkStas);
            flpTop.Controls.Add(this.cboCateType);
            flpTop.Controls.Add(this.txtXMBM);
            flpTop.Controls.Add(this.txtYBBM);
            this.Controls.Add(flpTop);
        }
    }
}

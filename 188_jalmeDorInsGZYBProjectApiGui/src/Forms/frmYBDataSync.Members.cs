// frmYBDataSync 的控件与成员: 按控制器所用写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmYBDataSync
    {
        internal DataGridView dgvCharge = new DataGridView();
        internal RadioButton rdoMZ = new RadioButton();
        internal RadioButton rdoZY = new RadioButton();
        internal DateTimePicker dtpBegin = new DateTimePicker();
        internal DateTimePicker dtpEnd = new DateTimePicker();
        internal ToolStripStatusLabel tlsTips = new ToolStripStatusLabel();
        internal CheckBox chkAll = new CheckBox();
        internal ComboBox cboPayStatus = new ComboBox();
        internal TextBox txtCardNo = new TextBox();

        private void m_mthAddControls()
        {
            FlowLayoutPanel flpTop = new FlowLayoutPanel();
            flpTop.Dock = DockStyle.Top;
            flpTop.AutoSize = true;
            this.dgvCharge.Name = "dgvCharge";
            this.rdoMZ.Name = "rdoMZ";
            this.rdoMZ.Text = "rdoMZ";
            this.rdoMZ.AutoSize = true;
            this.rdoZY.Name = "rdoZY";
            this.rdoZY.Text = "rdoZY";
            this.rdoZY.AutoSize = true;
            this.dtpBegin.Name = "dtpBegin";
            this.dtpEnd.Name = "dtpEnd";
            this.chkAll.Name = "chkAll";
            this.chkAll.Text = "chkAll";
            this.chkAll.AutoSize = true;
            this.cboPayStatus.Name = "cboPayStatus";
            this.txtCardNo.Name = "txtCardNo";
            this.dgvCharge.Dock = DockStyle.Fill;
            this.Controls.Add(this.dgvCharge);
            flpTop.Controls.Add(this.rdoMZ);
            flpTop.Controls.Add(this.rdoZY);
            flpTop.Controls.Add(this.dtpBegin);
            flpTop.Controls.Add(this.dtpEnd);
            flpTop.Controls.Add(this.chkAll);
            flpTop.Controls.Add(this.cboPayStatus);
            flpTop.Controls.Add(this.txtCardNo);
            this.Controls.Add(flpTop);
        }
    }
}

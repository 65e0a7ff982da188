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
            this.rdoMZ.Text = "门诊";
            this.rdoMZ.AutoSize = true;
            this.rdoZY.Name = "rdoZY";
            this.rdoZY.Text = "住院";
            this.rdoZY.AutoSize = true;
            this.dtpBegin.Name = "dtpBegin";
            this.dtpEnd.Name = "dtpEnd";
            this.chkAll.Name = "chkAll";
            this.chkAll.Text = "全选";
            this.chkAll.AutoSize = true;
            this.cboPayStatus.Name = "cboPayStatus";
            // 结算状态: the controller filters PSTATUS_INT by the selected value (1 有效, 0 已撤销; any other value: all)
            DataTable dtStatus = new DataTable();
            dtStatus.Columns.Add("code");
            dtStatus.Columns.Add("name");
            dtStatus.Rows.Add("9", "全部");
            dtStatus.Rows.Add("1", "有效");
            dtStatus.Rows.Add("0", "已撤销");
            this.cboPayStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPayStatus.DisplayMember = "name";
            this.cboPayStatus.ValueMember = "code";
            this.cboPayStatus.DataSource = dtStatus;
            this.rdoZY.Checked = true;
            // the controller sends the pickers' values as they are: the day from 00:00:00 to 23:59:59
            this.dtpBegin.Format = DateTimePickerFormat.Custom;
            this.dtpBegin.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBegin.Width = 150;
            this.dtpBegin.Value = DateTime.Today;
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEnd.Width = 150;
            this.dtpEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            this.txtCardNo.Name = "txtCardNo";
            this.dgvCharge.Dock = DockStyle.Fill;
            this.Controls.Add(this.dgvCharge);
            flpTop.Controls.Add(this.rdoMZ);
            flpTop.Controls.Add(this.rdoZY);
            flpTop.Controls.Add(new Label() { Text = "结算时间:", AutoSize = true, Margin = new Padding(8, 6, 0, 0) });
            flpTop.Controls.Add(this.dtpBegin);
            flpTop.Controls.Add(new Label() { Text = "至", AutoSize = true, Margin = new Padding(0, 6, 0, 0) });
            flpTop.Controls.Add(this.dtpEnd);
            flpTop.Controls.Add(this.chkAll);
            flpTop.Controls.Add(new Label() { Text = "状态:", AutoSize = true, Margin = new Padding(8, 6, 0, 0) });
            flpTop.Controls.Add(this.cboPayStatus);
            flpTop.Controls.Add(new Label() { Text = "人员编号:", AutoSize = true, Margin = new Padding(8, 6, 0, 0) });
            flpTop.Controls.Add(this.txtCardNo);
            this.Controls.Add(flpTop);
        }
    }
}

// frmMedicalRecordUpload 的控件与成员: 按控制器所用写出.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmMedicalRecordUpload
    {
        internal DataGridView dgvChargeItem = new DataGridView();
        internal Panel plMain = new Panel();
        internal DateTimePicker dtpBeginTime = new DateTimePicker();
        internal DateTimePicker dtpEndTime = new DateTimePicker();
        internal TextBox txtInPatient = new TextBox();
        internal ComboBox cboUploadType = new ComboBox();
        internal RadioButton rdoAll = new RadioButton();
        internal RadioButton rdoUploadNo = new RadioButton();
        internal RadioButton rdoUploadYes = new RadioButton();

        private void m_mthAddControls()
        {
            FlowLayoutPanel flpTop = new FlowLayoutPanel();
            flpTop.Dock = DockStyle.Top;
            flpTop.Height = 34;
            flpTop.WrapContents = false;
            flpTop.Padding = new Padding(2, 4, 2, 0);
            this.dgvChargeItem.Name = "dgvChargeItem";
            this.plMain.Name = "plMain";
            this.dtpBeginTime.Name = "dtpBeginTime";
            this.dtpEndTime.Name = "dtpEndTime";
            this.txtInPatient.Name = "txtInPatient";
            this.cboUploadType.Name = "cboUploadType";
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Text = "全部";
            this.rdoAll.AutoSize = true;
            this.rdoUploadNo.Name = "rdoUploadNo";
            this.rdoUploadNo.Text = "未上传";
            this.rdoUploadNo.AutoSize = true;
            this.rdoUploadNo.Checked = true;
            this.rdoUploadYes.Name = "rdoUploadYes";
            this.rdoUploadYes.Text = "已上传";
            this.rdoUploadYes.AutoSize = true;
            // the controller sends the pickers' values as they are: 结算日期 from 00:00:00 to 23:59:59
            this.dtpBeginTime.Format = DateTimePickerFormat.Custom;
            this.dtpBeginTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpBeginTime.Width = 150;
            this.dtpBeginTime.Value = DateTime.Today;
            this.dtpEndTime.Format = DateTimePickerFormat.Custom;
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEndTime.Width = 150;
            this.dtpEndTime.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            // 上传类型: index 0 病案首页 (4401), 1 电子病历 (4701), as the controller reads SelectedIndex
            this.cboUploadType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboUploadType.Items.AddRange(new object[] { "病案首页", "电子病历" });
            this.cboUploadType.SelectedIndex = 0;
            this.dgvChargeItem.Dock = DockStyle.Fill;
            this.dgvChargeItem.AllowUserToAddRows = false;
            this.dgvChargeItem.RowHeadersWidth = 24;
            this.dgvChargeItem.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 双击一行时其病案明细显示在右边
            this.plMain.Dock = DockStyle.Right;
            this.plMain.Width = 480;
            this.plMain.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.dgvChargeItem);
            this.Controls.Add(this.plMain);
            flpTop.Controls.Add(m_objLabel("结算日期:"));
            flpTop.Controls.Add(this.dtpBeginTime);
            flpTop.Controls.Add(m_objLabel("至"));
            flpTop.Controls.Add(this.dtpEndTime);
            flpTop.Controls.Add(m_objLabel("住院号:"));
            flpTop.Controls.Add(this.txtInPatient);
            flpTop.Controls.Add(m_objLabel("上传类型:"));
            flpTop.Controls.Add(this.cboUploadType);
            flpTop.Controls.Add(this.rdoAll);
            flpTop.Controls.Add(this.rdoUploadNo);
            flpTop.Controls.Add(this.rdoUploadYes);
            this.Controls.Add(flpTop);
        }

        private static Label m_objLabel(string p_strText)
        {
            return new Label() { Text = p_strText, AutoSize = true, Margin = new Padding(6, 6, 0, 0) };
        }
    }
}

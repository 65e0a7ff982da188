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
            flpTop.AutoSize = true;
            this.dgvChargeItem.Name = "dgvChargeItem";
            this.plMain.Name = "plMain";
            this.dtpBeginTime.Name = "dtpBeginTime";
            this.dtpEndTime.Name = "dtpEndTime";
            this.txtInPatient.Name = "txtInPatient";
            this.cboUploadType.Name = "cboUploadType";
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Text = "rdoAll";
            this.rdoAll.AutoSize = true;
            this.rdoUploadNo.Name = "rdoUploadNo";
            this.rdoUploadNo.Text = "rdoUploadNo";
            this.rdoUploadNo.AutoSize = true;
            this.rdoUploadYes.Name = "rdoUploadYes";
            this.rdoUploadYes.Text = "rdoUploadYes";
            this.rdoUploadYes.AutoSize = true;
            this.dgvChargeItem.Dock = DockStyle.Fill;
            this.Controls.Add(this.dgvChargeItem);
            flpTop.Controls.Add(this.plMain);
            flpTop.Controls.Add(this.dtpBeginTime);
            flpTop.Controls.Add(this.dtpEndTime);
            flpTop.Controls.Add(this.txtInPatient);
            flpTop.Controls.Add(this.cboUploadType);
            flpTop.Controls.Add(this.rdoAll);
            flpTop.Controls.Add(this.rdoUploadNo);
            flpTop.Controls.Add(this.rdoUploadYes);
            this.Controls.Add(flpTop);
        }
    }
}

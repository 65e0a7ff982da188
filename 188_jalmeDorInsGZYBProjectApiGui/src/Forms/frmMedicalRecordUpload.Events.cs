// frmMedicalRecordUpload 的按钮与事件: 载入时与各按钮调用控制器 clsCtl_MedicalRecordUpload 的方法.
using System;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    partial class frmMedicalRecordUpload
    {
        private clsCtl_MedicalRecordUpload Controller
        {
            get { return (clsCtl_MedicalRecordUpload)objController; }
        }

        private FlowLayoutPanel flpButtons = new FlowLayoutPanel();

        private void m_mthAddEvents()
        {
            flpButtons.Dock = DockStyle.Bottom;
            flpButtons.AutoSize = true;
            Button btn0 = new Button() { Text = "查询", AutoSize = true };
            btn0.Click += (s, e) => Controller.QueryData();
            flpButtons.Controls.Add(btn0);
            Button btn1 = new Button() { Text = "上传", AutoSize = true };
            btn1.Click += (s, e) => Controller.UploadData();
            flpButtons.Controls.Add(btn1);
            dgvChargeItem.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Controller.DisplayDetail(dgvChargeItem.Rows[e.RowIndex]); };
            this.Controls.Add(flpButtons);
        }
    }
}

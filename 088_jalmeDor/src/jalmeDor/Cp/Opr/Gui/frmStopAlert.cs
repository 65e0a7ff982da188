using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 停止医嘱确认：选择停止时间(dateTimePicker1, 默认当前时间)，"确定"返回 DialogResult.OK。
    /// clsCtl_NodeOrderGenerate_Dalvaria.m_mthStopOrder 以 dateTimePicker1.Text 作为停止时间。
    /// </summary>
    public class frmStopAlert : Form
    {
        public DateTimePicker dateTimePicker1;
        private Label label1;
        private Button btnOK;
        private Button btnCancel;

        public frmStopAlert()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 22);
            this.label1.Text = "停止时间：";

            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker1.Location = new Point(86, 18);
            this.dateTimePicker1.Size = new Size(160, 21);
            this.dateTimePicker1.Value = DateTime.Now;

            this.btnOK.Text = "确定(&O)";
            this.btnOK.Location = new Point(86, 56);
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.DialogResult = DialogResult.OK;

            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Location = new Point(171, 56);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(270, 96);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "停止医嘱";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

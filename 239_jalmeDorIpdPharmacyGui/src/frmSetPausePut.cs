using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 暂停配药: asks for the pause reason.
    /// </summary>
    public class frmSetPausePut : Form
    {
        internal TextBox m_txtPauseReason;

        public frmSetPausePut()
        {
            Label lbl = new Label { Text = "暂停原因", Location = new Point(10, 14), Size = new Size(60, 20) };
            m_txtPauseReason = new TextBox { Name = "m_txtPauseReason", Location = new Point(75, 10), Size = new Size(230, 21) };
            Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(149, 45), Size = new Size(75, 25) };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(230, 45), Size = new Size(75, 25) };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lbl, m_txtPauseReason, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(315, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "暂停配药";
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 摆药人确认: shows the dispenser (工号/姓名) that the bottle marks are saved under.
    /// </summary>
    public class frmSaveBottleConfirm : Form
    {
        internal TextBox m_txtSendMedID;
        /// <summary>摆药人ID</summary>
        internal string m_strSendMedEMPID = string.Empty;
        /// <summary>摆药人姓名</summary>
        internal string m_strSendMedName = string.Empty;
        private Label m_lblSendMedName;

        public frmSaveBottleConfirm()
        {
            Label lbl = new Label { Text = "摆药人工号", Location = new Point(10, 14), Size = new Size(70, 20) };
            m_txtSendMedID = new TextBox { Name = "m_txtSendMedID", Location = new Point(85, 10), Size = new Size(100, 21), ReadOnly = true };
            m_lblSendMedName = new Label { Location = new Point(195, 14), Size = new Size(110, 20) };
            Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(149, 45), Size = new Size(75, 25) };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(230, 45), Size = new Size(75, 25) };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lbl, m_txtSendMedID, m_lblSendMedName, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(315, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "摆药人确认";
            this.Shown += delegate { m_lblSendMedName.Text = m_strSendMedName; };
        }
    }
}

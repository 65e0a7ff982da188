using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱操作确认(作废、删除、停止、重整): 显示病人与医嘱名称, 确认后 m_intResult 为 1, 取消为 0.
    /// </summary>
    public class frmConfirmOrderOperate : Form
    {
        /// <summary>0 取消, 1 确认</summary>
        public int m_intResult = 0;
        public TextBox m_txbPatientName;
        public TextBox m_txbOrderName;
        private string m_strOperate;
        private string m_strOrderID;

        public frmConfirmOrderOperate(string p_strOperate, string p_strOrderID)
        {
            m_strOperate = p_strOperate;
            m_strOrderID = p_strOrderID;
            this.Text = "确认" + p_strOperate + "医嘱";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(360, 130);
            Label lblPatient = new Label(); lblPatient.Text = "病人"; lblPatient.AutoSize = true; lblPatient.Location = new Point(12, 16);
            m_txbPatientName = new TextBox(); m_txbPatientName.ReadOnly = true; m_txbPatientName.Location = new Point(60, 12); m_txbPatientName.Width = 280;
            Label lblOrder = new Label(); lblOrder.Text = "医嘱"; lblOrder.AutoSize = true; lblOrder.Location = new Point(12, 48);
            m_txbOrderName = new TextBox(); m_txbOrderName.ReadOnly = true; m_txbOrderName.Location = new Point(60, 44); m_txbOrderName.Width = 280;
            Button cmdOK = new Button(); cmdOK.Text = p_strOperate + "(&O)"; cmdOK.Location = new Point(176, 90);
            cmdOK.Click += delegate { m_intResult = 1; this.DialogResult = DialogResult.OK; this.Close(); };
            Button cmdCancel = new Button(); cmdCancel.Text = "取消(&C)"; cmdCancel.Location = new Point(264, 90);
            cmdCancel.Click += delegate { m_intResult = 0; this.DialogResult = DialogResult.Cancel; this.Close(); };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lblPatient, m_txbPatientName, lblOrder, m_txbOrderName, cmdOK, cmdCancel });
            this.AcceptButton = cmdOK;
            this.CancelButton = cmdCancel;
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 摆药单据打印选择: which bills to print after putting medicine, and which orders
    /// (m_intPrintType: 0 全部, 1 只打临时, 2 只打长期).
    /// </summary>
    public class frmBillChoosePrint : Form
    {
        internal bool blnPrintSpinalTotalBill = false;
        internal bool blnPrintDrinkTotalBill = false;
        internal bool blnPrintSuccessDetailBill = false;
        internal bool blnPrintFailureDetailBill = false;
        internal bool blnPrintLeaveHjalriria = false;
        internal bool blnPrintEinnehmenLabel = false;
        internal bool m_blnPrintBYJ = false;
        internal bool m_blnPrintCQG = false;
        internal int m_intPrintType = 0;
        /// <summary>出院带药单独打印 ("1")</summary>
        internal string m_strLeaveHjalririaWithMedicine = "0";

        internal Label label4;
        private CheckBox m_chkSpinalTotal;
        private CheckBox m_chkDrinkTotal;
        private CheckBox m_chkSuccessDetail;
        private CheckBox m_chkFailureDetail;
        private CheckBox m_chkLeaveHjalriria;
        private CheckBox m_chkEinnehmenLabel;
        private CheckBox m_chkBYJ;
        private CheckBox m_chkCQG;
        private ComboBox m_cboPrintType;

        public frmBillChoosePrint()
        {
            label4 = new Label { Name = "label4", Text = "中心药房针剂汇总单", Location = new Point(30, 12), Size = new Size(260, 18) };
            m_chkSpinalTotal = new CheckBox { Location = new Point(12, 10), Size = new Size(18, 18) };
            m_chkDrinkTotal = new CheckBox { Text = "口服药汇总单", Location = new Point(12, 34), Size = new Size(260, 20) };
            m_chkSuccessDetail = new CheckBox { Text = "摆药明细单", Location = new Point(12, 58), Size = new Size(260, 20) };
            m_chkFailureDetail = new CheckBox { Text = "摆药失败明细单", Location = new Point(12, 82), Size = new Size(260, 20) };
            m_chkLeaveHjalriria = new CheckBox { Text = "出院带药单", Location = new Point(12, 106), Size = new Size(260, 20) };
            m_chkEinnehmenLabel = new CheckBox { Text = "口服药标签", Location = new Point(12, 130), Size = new Size(260, 20) };
            m_chkBYJ = new CheckBox { Text = "摆药机汇总单", Location = new Point(12, 154), Size = new Size(260, 20) };
            m_chkCQG = new CheckBox { Text = "存取柜汇总单", Location = new Point(12, 178), Size = new Size(260, 20) };
            Label lblType = new Label { Text = "医嘱", Location = new Point(12, 208), Size = new Size(40, 20) };
            m_cboPrintType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(55, 204), Size = new Size(120, 22) };
            m_cboPrintType.Items.AddRange(new object[] { "全部", "只打临时", "只打长期" });
            Button btnOk = new Button { Text = "打印", DialogResult = DialogResult.OK, Location = new Point(110, 238), Size = new Size(75, 25) };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(195, 238), Size = new Size(75, 25) };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_chkSpinalTotal, label4, m_chkDrinkTotal, m_chkSuccessDetail, m_chkFailureDetail,
                m_chkLeaveHjalriria, m_chkEinnehmenLabel, m_chkBYJ, m_chkCQG, lblType, m_cboPrintType, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.ClientSize = new Size(285, 275);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "打印单据选择";
            this.Load += new EventHandler(frmBillChoosePrint_Load);
            this.FormClosing += new FormClosingEventHandler(frmBillChoosePrint_FormClosing);
        }

        private void frmBillChoosePrint_Load(object sender, EventArgs e)
        {
            m_chkSpinalTotal.Checked = blnPrintSpinalTotalBill;
            m_chkDrinkTotal.Checked = blnPrintDrinkTotalBill;
            m_chkSuccessDetail.Checked = blnPrintSuccessDetailBill;
            m_chkFailureDetail.Checked = blnPrintFailureDetailBill;
            m_chkLeaveHjalriria.Checked = blnPrintLeaveHjalriria;
            m_chkLeaveHjalriria.Enabled = m_strLeaveHjalririaWithMedicine == "1";
            m_chkEinnehmenLabel.Checked = blnPrintEinnehmenLabel;
            m_chkBYJ.Checked = m_blnPrintBYJ;
            m_chkCQG.Checked = m_blnPrintCQG;
            m_cboPrintType.SelectedIndex = m_intPrintType;
        }

        private void frmBillChoosePrint_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                return;
            }
            blnPrintSpinalTotalBill = m_chkSpinalTotal.Checked;
            blnPrintDrinkTotalBill = m_chkDrinkTotal.Checked;
            blnPrintSuccessDetailBill = m_chkSuccessDetail.Checked;
            blnPrintFailureDetailBill = m_chkFailureDetail.Checked;
            blnPrintLeaveHjalriria = m_chkLeaveHjalriria.Checked;
            blnPrintEinnehmenLabel = m_chkEinnehmenLabel.Checked;
            m_blnPrintBYJ = m_chkBYJ.Checked;
            m_blnPrintCQG = m_chkCQG.Checked;
            m_intPrintType = m_cboPrintType.SelectedIndex;
        }
    }
}

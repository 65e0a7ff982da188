/*
 * Computes a discount on the self-pay amount and lets the user edit and save the ranges of total
 * and self-pay amounts that qualify for it. The caller sets nTotal and nZF before showing the
 * form. Load reads the stored ranges through clsDcl_Charge and locks the percentage picker when
 * either amount falls outside its range. Picking a percentage fills nYH, which the caller reads
 * after the dialog closes with DialogResult.OK. Ranges are only written back when the 设置 box is
 * ticked.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Pub.Utility;
using System.Drawing.Drawing2D;

namespace jalmeDor.Ipd.Charge.Assist
{
    public partial class frmScaleSetting : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// Load compares nTotal and nZF against the ranges only once, so both must be assigned
        /// before the form is shown.
        /// </summary>
        public decimal nTotal = 0;   //结算金额
        public decimal nZF = 0;  //自付金额
        public decimal nYH = 0;  //优惠金额
        public frmScaleSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting SelectedIndex to 0 fires cmbScale_SelectedIndexChanged, so 20% is applied at
        /// once. For example, nZF = 1000 gives nYH = 200.00 before the range checks run.
        /// </summary>
        private void frmScaleSetting_Load(object sender, EventArgs e)
        {
            cmbScale.Items.Add(20);
            cmbScale.Items.Add(10);
            cmbScale.Items.Add(30);
            cmbScale.Items.Add(40);
            cmbScale.Items.Add(50);
            cmbScale.Items.Add(60);
            cmbScale.Items.Add(70);
            cmbScale.Items.Add(80);
            cmbScale.Items.Add(90);
            cmbScale.Items.Add(100);
            cmbScale.SelectedIndex = 0;
            clsDcl_Charge daocharge = new clsDcl_Charge();
            DataTable dt;
            daocharge.m_lngQueryScale(out  dt);
            // Stored ranges are used only when exactly two rows come back. The row whose CODE_VCHR
            // is "TotalSum" holds the total range and the other row holds the self-pay range. Each
            // VALUE_VCHR is split on ';' into low and high.
            if (dt.Rows.Count > 0 && dt.Rows.Count == 2)
            {
                string[] str_Total;
                string[] str_SelfPay;
                if (dt.Rows[0]["CODE_VCHR"].ToString() == "TotalSum")
                {
                    str_Total = dt.Rows[0]["VALUE_VCHR"].ToString().Split(new char[] { ';' });
                    str_SelfPay = dt.Rows[1]["VALUE_VCHR"].ToString().Split(new char[] { ';' });
                }
                else
                {
                    str_Total = dt.Rows[1]["VALUE_VCHR"].ToString().Split(new char[] { ';' });
                    str_SelfPay = dt.Rows[0]["VALUE_VCHR"].ToString().Split(new char[] { ';' });
                }
                textLow.Text = str_Total[0];
                textTop.Text = str_Total[1];
                textLow_zf.Text = str_SelfPay[0];
                textTop_zf.Text = str_SelfPay[1];

            }
            else
            {
                // When the stored ranges can't be used, the defaults are a total of 0 to 5000 and
                // a self-pay minimum of 200. textTop_zf stays empty, which the checks below treat
                // as having no upper limit.
                textLow.Text = "0";
                textTop.Text = "5000";
                textLow_zf.Text = "200";
            }

            //判断结算金额是否在范围之内
            if (nTotal < clsCommon.ConvertObjToDecimal(textLow.Text) || nTotal > clsCommon.ConvertObjToDecimal(textTop.Text))
            {
                label7.Visible = true;
                cmbScale.Enabled = false;
                nYH = 0;
                textYH.Text = "0";
            }
            //判断自付金额是否在范围之内
            if (nZF < clsCommon.ConvertObjToDecimal(textLow_zf.Text) || (nZF > clsCommon.ConvertObjToDecimal(textTop_zf.Text) && !string.IsNullOrEmpty(textTop_zf.Text)))
            {
                label7.Visible = true;
                label7.Text = "当前自付金额为：" + nZF.ToString() + ",不在可优惠的范围内";
                // Clearing the selection fires SelectedIndexChanged with empty Text, so nYH is not
                // recomputed there. That is why it is zeroed explicitly below.
                cmbScale.SelectedIndex = -1;
                cmbScale.Enabled = false;
                nYH = 0;
                textYH.Text = "0";
            }
        }

        /// <summary>
        /// Ranges are saved as "low;high", the same format Load splits. A low value above the high
        /// value aborts before saving, and an empty self-pay upper bound is stored as is.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            clsDcl_Charge daocharge = new clsDcl_Charge();
            if(checkBox1.Checked)
            {
                string strTotal = string.Empty;
                string strSelfPay = string.Empty;
                strTotal = textLow.Text + ";" + textTop.Text;
                strSelfPay = textLow_zf.Text + ";" + textTop_zf.Text;
                if (clsCommon.ConvertObjToDecimal(textLow.Text) > clsCommon.ConvertObjToDecimal(textTop.Text))
                {
                    MessageBox.Show("最小值大于最大值，请重新输入");
                    return;
                }
                if (clsCommon.ConvertObjToDecimal(textLow_zf.Text) > clsCommon.ConvertObjToDecimal(textTop_zf.Text) && !string.IsNullOrEmpty(textTop_zf.Text))
                {
                    MessageBox.Show("最小值大于最大值，请重新输入");
                    return;
                }
                daocharge.m_lngUpdateScale(strTotal, strSelfPay);
            }
            // Setting DialogResult closes the dialog, and it does so whether or not the ranges
            // were edited.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Range labels and text boxes are editable only while the checkbox is ticked. Otherwise
        /// they stay disabled, as the designer left them.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                label1.Enabled = true;
                label2.Enabled = true;
                label3.Enabled = true;
                label4.Enabled = true;
                textLow.Enabled = true;
                textTop.Enabled = true;
                textLow_zf.Enabled = true;
                textTop_zf.Enabled = true;
            }
            else
            {
                label1.Enabled = false;
                label2.Enabled = false;
                label3.Enabled = false;
                label4.Enabled = false;
                textLow.Enabled = false;
                textTop.Enabled = false;
                textLow_zf.Enabled = false;
                textTop_zf.Enabled = false;
            }
        }

        /// <summary>
        /// The parsed value is discarded because the parse only validates the text. On a
        /// FormatException the user is warned and focus returns to the box.
        /// </summary>
        private void textLow_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal.Parse(textLow.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("输入数字的格式不正确！");
                textLow.Focus();
            }
        }

        private void textTop_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal.Parse(textTop.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("输入数字的格式不正确！");
                textTop.Focus();
            }
        }

        private void textLow_zf_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal.Parse(textLow_zf.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("输入数字的格式不正确！");
                textLow_zf.Focus();
            }
        }

        /// <summary>
        /// Unlike the other three boxes, an empty value is accepted here because it means the
        /// self-pay range has no upper limit.
        /// </summary>
        private void textTop_zf_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(textTop_zf.Text))
                    decimal.Parse(textTop_zf.Text);
            }
            catch (FormatException)
            {
                MessageBox.Show("输入数字的格式不正确！");
                textTop_zf.Focus();
            }
        }

        /// <summary>
        /// nYH is nZF times the percentage over 100. For example, nZF = 1234.50 at 30 gives 370.35,
        /// shown with two decimals.
        /// </summary>
        private void cmbScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(cmbScale.Text))
            {
                nYH = nZF * (clsCommon.ConvertObjToDecimal(cmbScale.Text) / 100);
                textYH.Text = nYH.ToString("0.00");
            }
        }

        /// <summary>
        /// Pressing Enter recomputes nYH from the combo's current text, so a percentage typed in
        /// rather than picked also takes effect.
        /// </summary>
        private void cmbScale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbScale_SelectedIndexChanged(null, null);
            }
        }
    }
}

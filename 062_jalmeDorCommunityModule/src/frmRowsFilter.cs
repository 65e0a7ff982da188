using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 按行号过滤体检居民：[0] 起始行, [1] 终止行(从1开始, 传入值为默认范围)
    /// </summary>
    public class frmRowsFilter : Form
    {
        private int[] m_intRowsArr;
        internal NumericUpDown m_nudStart;
        internal NumericUpDown m_nudEnd;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmRowsFilter(ref int[] p_intRowsArr)
        {
            m_intRowsArr = p_intRowsArr;
            int intMax = Math.Max(1, p_intRowsArr[1]);

            this.Text = "过滤";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(260, 110);

            Label lblStart = new Label();
            lblStart.Text = "起始行";
            lblStart.Location = new Point(12, 15);
            lblStart.AutoSize = true;
            m_nudStart = new NumericUpDown();
            m_nudStart.Minimum = 1;
            m_nudStart.Maximum = intMax;
            m_nudStart.Value = Math.Min(intMax, Math.Max(1, p_intRowsArr[0]));
            m_nudStart.Location = new Point(80, 12);
            m_nudStart.Width = 160;

            Label lblEnd = new Label();
            lblEnd.Text = "终止行";
            lblEnd.Location = new Point(12, 45);
            lblEnd.AutoSize = true;
            m_nudEnd = new NumericUpDown();
            m_nudEnd.Minimum = 1;
            m_nudEnd.Maximum = intMax;
            m_nudEnd.Value = intMax;
            m_nudEnd.Location = new Point(80, 42);
            m_nudEnd.Width = 160;

            m_cmdOK = new Button();
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(84, 75);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel = new Button();
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(165, 75);
            m_cmdCancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { lblStart, m_nudStart, lblEnd, m_nudEnd, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_intRowsArr[0] = (int)m_nudStart.Value;
            m_intRowsArr[1] = (int)m_nudEnd.Value;
            this.DialogResult = DialogResult.OK;
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 出院(死亡)时间选择: 类型 0/1 出院, 2 其它出院, -1 死亡时间.
    /// 给了最后执行时间时, 出院时间不能早于它. 确定返回 DialogResult.OK, m_DtmOutDate/m_StrWeek 为所选时间及星期.
    /// </summary>
    public class frmOutDate : Form
    {
        /// <summary>所选时间</summary>
        public DateTime m_DtmOutDate = DateTime.Now;
        /// <summary>所选时间的星期</summary>
        public string m_StrWeek = "";

        private int m_intType;
        private DateTime m_dtmLastExeDate = DateTime.MinValue;
        private DateTimePicker m_dtpOutDate;

        public frmOutDate(int p_intType)
        {
            m_intType = p_intType;
            m_mthInit();
        }

        public frmOutDate(int p_intType, DateTime p_dtmLastExeDate)
            : this(p_intType)
        {
            m_dtmLastExeDate = p_dtmLastExeDate;
        }

        private void m_mthInit()
        {
            this.Text = m_intType == -1 ? "死亡时间" : "出院时间";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(300, 90);
            Label lbl = new Label();
            lbl.Text = m_intType == -1 ? "死亡时间:" : "出院时间:";
            lbl.AutoSize = true;
            lbl.Location = new Point(12, 16);
            m_dtpOutDate = new DateTimePicker();
            m_dtpOutDate.Format = DateTimePickerFormat.Custom;
            m_dtpOutDate.CustomFormat = "yyyy-MM-dd HH:mm";
            m_dtpOutDate.Location = new Point(90, 12);
            m_dtpOutDate.Width = 190;
            m_dtpOutDate.Value = DateTime.Now;
            Button cmdOK = new Button();
            cmdOK.Text = "确定(&O)";
            cmdOK.Location = new Point(120, 54);
            cmdOK.Click += new EventHandler(m_cmdOK_Click);
            Button cmdCancel = new Button();
            cmdCancel.Text = "取消(&C)";
            cmdCancel.Location = new Point(208, 54);
            cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lbl, m_dtpOutDate, cmdOK, cmdCancel });
            this.AcceptButton = cmdOK;
            this.CancelButton = cmdCancel;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            DateTime dtmValue = DateTime.Parse(m_dtpOutDate.Value.ToString("yyyy-MM-dd HH:mm"));
            if (m_dtmLastExeDate > DateTime.MinValue && dtmValue < m_dtmLastExeDate)
            {
                MessageBox.Show("出院时间不能早于医嘱最后执行时间 " + m_dtmLastExeDate.ToString("yyyy-MM-dd HH:mm") + " !", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_DtmOutDate = dtmValue;
            string[] arrWeek = new string[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            m_StrWeek = arrWeek[(int)dtmValue.DayOfWeek];
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

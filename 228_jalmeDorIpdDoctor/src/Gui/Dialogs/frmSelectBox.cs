using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱录入的小输入框: 修改开始/停止时间(日期时间), 修改数量/附加次数(整数), 查看退回原因(文本).
    /// 类型见 enmBihOrderSelectBoxType; 确定返回 DialogResult.Yes.
    /// </summary>
    public class frmSelectBox : Form
    {
        /// <summary>选择的时间</summary>
        public DateTime m_datValue = DateTime.Now;
        /// <summary>输入的数量(次数)</summary>
        public int m_intATTACHTIMES_INT = 0;

        private int m_intType;
        private clsBIHOrder m_objOrder = null;
        private DateTimePicker m_dtpValue;
        private NumericUpDown m_nudValue;
        private TextBox m_txtValue;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        /// <summary>
        /// 修改开始(0)或停止(1)时间
        /// </summary>
        public frmSelectBox(clsBIHOrder p_objOrder, int p_intType, DateTime p_dtmValue)
        {
            m_objOrder = p_objOrder;
            m_intType = p_intType;
            m_mthInit();
            m_dtpValue.Value = (p_dtmValue < m_dtpValue.MinDate || p_dtmValue > m_dtpValue.MaxDate) ? DateTime.Now : p_dtmValue;
        }

        /// <summary>
        /// 修改数量(2)或附加次数(3)
        /// </summary>
        public frmSelectBox(int p_intValue, int p_intType)
        {
            m_intType = p_intType;
            m_mthInit();
            m_nudValue.Value = Math.Max(m_nudValue.Minimum, Math.Min(m_nudValue.Maximum, p_intValue));
        }

        /// <summary>
        /// 查看文本(退回原因, 5)
        /// </summary>
        public frmSelectBox(string p_strText, int p_intType)
        {
            m_intType = p_intType;
            m_mthInit();
            m_txtValue.Text = p_strText;
        }

        private void m_mthInit()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(300, 110);
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(12, 16);
            this.Controls.Add(lbl);

            m_dtpValue = new DateTimePicker();
            m_dtpValue.Format = DateTimePickerFormat.Custom;
            m_dtpValue.CustomFormat = "yyyy-MM-dd HH:mm";
            m_dtpValue.Location = new Point(100, 12);
            m_dtpValue.Width = 180;
            m_nudValue = new NumericUpDown();
            m_nudValue.Location = new Point(100, 12);
            m_nudValue.Width = 100;
            m_nudValue.Maximum = 100000;
            m_txtValue = new TextBox();
            m_txtValue.Location = new Point(12, 12);
            m_txtValue.Size = new Size(276, 56);
            m_txtValue.Multiline = true;
            m_txtValue.ReadOnly = true;

            switch (m_intType)
            {
                case (int)enmBihOrderSelectBoxType.StartTime:
                    this.Text = "修改下嘱时间";
                    lbl.Text = "开始时间:";
                    this.Controls.Add(m_dtpValue);
                    break;
                case (int)enmBihOrderSelectBoxType.StopTime:
                    this.Text = "修改停止时间";
                    lbl.Text = "停止时间:";
                    this.Controls.Add(m_dtpValue);
                    break;
                case (int)enmBihOrderSelectBoxType.Amount:
                    this.Text = "修改数量";
                    lbl.Text = "数量:";
                    this.Controls.Add(m_nudValue);
                    break;
                case (int)enmBihOrderSelectBoxType.AttachTimes:
                    this.Text = "修改附加次数";
                    lbl.Text = "次数:";
                    this.Controls.Add(m_nudValue);
                    break;
                default:
                    this.Text = "退回原因";
                    lbl.Visible = false;
                    this.Controls.Add(m_txtValue);
                    break;
            }
            if (m_objOrder != null)
            {
                this.Text += " - " + m_objOrder.m_strName;
            }

            m_cmdOK = new Button();
            m_cmdOK.Text = "确定(&O)";
            m_cmdOK.Location = new Point(120, 76);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel = new Button();
            m_cmdCancel.Text = "取消(&C)";
            m_cmdCancel.Location = new Point(208, 76);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(m_cmdOK);
            this.Controls.Add(m_cmdCancel);
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_datValue = m_dtpValue.Value;
            m_intATTACHTIMES_INT = (int)m_nudValue.Value;
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Register.Rpt.Gui
{
    /// <summary>
    /// 选择未结帐的截止时间(按时段未结)：确定后 CustomTime 为所选时间，格式 yyyy-MM-dd HH:mm:ss
    /// </summary>
    public class frmAidChooseRecTime2 : Form
    {
        private DateTimePicker m_dtpRecTime;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmAidChooseRecTime2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 所选的截止时间
        /// </summary>
        public string CustomTime
        {
            get { return m_dtpRecTime.Value.ToString("yyyy-MM-dd HH:mm:ss"); }
        }

        private void InitializeComponent()
        {
            Label lblTime = new Label { Text = "截止时间", Location = new Point(12, 18), Size = new Size(70, 20) };
            m_dtpRecTime = new DateTimePicker
            {
                Format = DateTimePickerFormat.Custom,
                CustomFormat = "yyyy-MM-dd HH:mm:ss",
                Location = new Point(84, 14),
                Size = new Size(180, 23),
                Value = DateTime.Now
            };
            m_cmdOK = new Button { Text = "确定(&O)", Location = new Point(108, 52), Size = new Size(75, 26), DialogResult = DialogResult.OK };
            m_cmdCancel = new Button { Text = "取消(&C)", Location = new Point(189, 52), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lblTime, m_dtpRecTime, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new Size(280, 90);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "按时段未结";
        }
    }
}

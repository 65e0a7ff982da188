using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ana.Requisition.Gui
{
    /// <summary>
    /// 手术申请查询条件：按手术日期段查询。确定后 m_strSql 为以 and 开头、用 ? 占位的条件片段，
    /// m_lstParam 依次为各占位的值（与 frmRequisitionManager 按日查询的写法相同）
    /// </summary>
    public class frmRequisitionQuery : Form
    {
        /// <summary>条件片段</summary>
        public string m_strSql = string.Empty;
        /// <summary>条件参数</summary>
        public List<object> m_lstParam = new List<object>();
        /// <summary>是否可按科室查询（导入申请界面不可）</summary>
        public bool m_blnDeptSearchAvailable = true;

        private Label m_lblFrom;
        private DateTimePicker m_dtpFrom;
        private Label m_lblTo;
        private DateTimePicker m_dtpTo;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmRequisitionQuery()
        {
            InitializeComponent();
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            DateTime dtmStart = m_dtpFrom.Value.Date;
            DateTime dtmEnd = m_dtpTo.Value.Date.AddDays(1).AddSeconds(-1);
            if (dtmEnd < dtmStart)
            {
                MessageBox.Show(this, "结束日期不能早于开始日期", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_strSql = " and [operationdate] between ? and ? ";
            m_lstParam = new List<object>(2);
            m_lstParam.Add(dtmStart);
            m_lstParam.Add(dtmEnd);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.m_lblFrom = new Label();
            this.m_dtpFrom = new DateTimePicker();
            this.m_lblTo = new Label();
            this.m_dtpTo = new DateTimePicker();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            this.m_lblFrom.Text = "手术日期从";
            this.m_lblFrom.AutoSize = true;
            this.m_lblFrom.Location = new Point(12, 16);
            this.m_dtpFrom.Format = DateTimePickerFormat.Short;
            this.m_dtpFrom.Location = new Point(90, 12);
            this.m_dtpFrom.Size = new Size(130, 23);
            this.m_lblTo.Text = "到";
            this.m_lblTo.AutoSize = true;
            this.m_lblTo.Location = new Point(226, 16);
            this.m_dtpTo.Format = DateTimePickerFormat.Short;
            this.m_dtpTo.Location = new Point(250, 12);
            this.m_dtpTo.Size = new Size(130, 23);
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Location = new Point(224, 52);
            this.m_cmdOK.Size = new Size(75, 26);
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.m_cmdCancel.Location = new Point(305, 52);
            this.m_cmdCancel.Size = new Size(75, 26);
            this.AcceptButton = this.m_cmdOK;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(392, 90);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lblFrom, m_dtpFrom, m_lblTo, m_dtpTo, m_cmdOK, m_cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查询手术申请";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

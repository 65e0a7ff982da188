// 本窗体不在树中, 按其控制器 clsCtl_NoChargeOfGZYB 写出: 广州市医保已在医保中心结算、HIS 未结算的住院病人.
// 按出院日期范围查询 (m_mthQuery), 列入 m_dgvPatientInfo, "保存" 把医保结算信息记入 HIS (m_mthSave).
// 载入时先读医保参数 (clsInsGZYBPublic.m_mthGetYBConnectPara, t_sys_config), 再 m_mthInit.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 广州市医保未结算病人
    /// </summary>
    public class frmNoChargeOfGZYB : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal DateTimePicker dtpStart;
        internal DateTimePicker dtpEnd;
        internal Button btnQuery;
        internal Button btnSave;
        internal Button btnClose;
        internal DataGridView m_dgvPatientInfo;

        public frmNoChargeOfGZYB()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_NoChargeOfGZYB();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_NoChargeOfGZYB m_objCtl
        {
            get { return (clsCtl_NoChargeOfGZYB)objController; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label lblStart = new Label();
            lblStart.Text = "结算日期:";
            lblStart.Location = new Point(12, 16);
            lblStart.Size = new Size(70, 20);
            this.Controls.Add(lblStart);
            this.dtpStart = new DateTimePicker();
            this.dtpStart.Format = DateTimePickerFormat.Short;
            this.dtpStart.Location = new Point(82, 12);
            this.dtpStart.Size = new Size(120, 23);
            this.dtpStart.Value = DateTime.Today.AddDays(-7);
            this.Controls.Add(this.dtpStart);
            Label lblTo = new Label();
            lblTo.Text = "至";
            lblTo.Location = new Point(208, 16);
            lblTo.Size = new Size(20, 20);
            this.Controls.Add(lblTo);
            this.dtpEnd = new DateTimePicker();
            this.dtpEnd.Format = DateTimePickerFormat.Short;
            this.dtpEnd.Location = new Point(230, 12);
            this.dtpEnd.Size = new Size(120, 23);
            this.dtpEnd.Value = DateTime.Today;
            this.Controls.Add(this.dtpEnd);
            this.btnQuery = new Button();
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.Location = new Point(370, 10);
            this.btnQuery.Size = new Size(80, 28);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.Controls.Add(this.btnQuery);
            this.btnSave = new Button();
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Location = new Point(456, 10);
            this.btnSave.Size = new Size(80, 28);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.Controls.Add(this.btnSave);
            this.btnClose = new Button();
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Location = new Point(542, 10);
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnClose);

            this.m_dgvPatientInfo = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPatientInfo)).BeginInit();
            this.m_dgvPatientInfo.Location = new Point(12, 46);
            this.m_dgvPatientInfo.Size = new Size(960, 500);
            this.m_dgvPatientInfo.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.m_dgvPatientInfo.AllowUserToAddRows = false;
            this.m_dgvPatientInfo.AllowUserToDeleteRows = false;
            this.m_dgvPatientInfo.ReadOnly = true;
            this.m_dgvPatientInfo.RowHeadersVisible = false;
            this.m_dgvPatientInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvPatientInfo.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.m_dgvPatientInfo_DataBindingComplete);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvPatientInfo)).EndInit();
            this.Controls.Add(this.m_dgvPatientInfo);

            this.ClientSize = new Size(984, 558);
            this.Text = "广州市医保未结算病人";
            this.Load += new EventHandler(this.frmNoChargeOfGZYB_Load);
            this.ResumeLayout(false);
        }

        private void frmNoChargeOfGZYB_Load(object sender, EventArgs e)
        {
            try
            {
                new clsInsGZYBPublic().m_mthGetYBConnectPara();
                m_objCtl.m_mthInit();
            }
            catch (Exception ex)
            {
                btnQuery.Enabled = false;
                btnSave.Enabled = false;
                MessageBox.Show("读取广州市医保参数失败(t_sys_config): " + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 列标题 (控制器按列名给出数据)
        /// </summary>
        private void m_dgvPatientInfo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            string[,] arrHeader = new string[,] { { "select", "选择" }, { "patientname", "姓名" }, { "registerid", "住院登记号" }, { "patientid", "住院号" },
                { "sex", "性别" }, { "age", "年龄" }, { "deptname", "科室" }, { "chargedate", "结算日期" }, { "totalmny", "总金额" },
                { "acctsum_mny", "社保支付" }, { "accountpay_mny", "账户支付" }, { "partitempay_mny", "不符项目" }, { "startpay_mny", "欠费" },
                { "oneselftpay_mny", "个人自付" }, { "oneselftburden_mny", "个人支付3" }, { "overplan_mny", "超限支付" }, { "partake_mny", "医院负担" },
                { "oneselftexpenses", "个人支付1" } };
            for (int i = 0; i < arrHeader.GetLength(0); i++)
            {
                if (m_dgvPatientInfo.Columns.Contains(arrHeader[i, 0]))
                {
                    m_dgvPatientInfo.Columns[arrHeader[i, 0]].HeaderText = arrHeader[i, 1];
                }
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (dtpStart.Value.Date > dtpEnd.Value.Date)
            {
                MessageBox.Show("开始日期不能大于结束日期!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            try
            {
                m_objCtl.m_mthQuery(dtpStart.Value.ToString("yyyy-MM-dd 00:00:00"), dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59"));
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthSave();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

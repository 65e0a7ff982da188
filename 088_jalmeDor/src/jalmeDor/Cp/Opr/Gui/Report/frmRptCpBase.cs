using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Cp.Opr.Gui
{
    /// <summary>
    /// 临床路径统计报表界面的公共部分: 开始/结束日期 dtmStart/dtmEnd, 路径选择 m_tlvCp(值为路径ID),
    /// "统计"按钮和报表 DataWindow dwRpt. 各报表界面(frmRptCp*, frmSingleDiseaseRptMonth)由此派生,
    /// 只指定标题和"统计"时调用的控制器方法 m_mthQuery.
    /// </summary>
    public class frmRptCpBase : frmMDI_Child_Base
    {
        internal DateTimePicker dtmStart;
        internal DateTimePicker dtmEnd;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_tlvCp;
        internal Sybase.DataWindow.DataWindowControl dwRpt;
        private Button btnQuery;
        private Button btnClose;
        private Panel pnlTop;

        public frmRptCpBase()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.dtmStart = new DateTimePicker();
            this.dtmEnd = new DateTimePicker();
            this.m_tlvCp = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.btnQuery = new Button();
            this.btnClose = new Button();
            this.dwRpt = new Sybase.DataWindow.DataWindowControl();

            Label lblStart = new Label();
            lblStart.Text = "统计时间";
            lblStart.AutoSize = true;
            lblStart.Location = new Point(10, 14);
            Label lblTo = new Label();
            lblTo.Text = "至";
            lblTo.AutoSize = true;
            lblTo.Location = new Point(196, 14);
            Label lblCp = new Label();
            lblCp.Text = "临床路径";
            lblCp.AutoSize = true;
            lblCp.Location = new Point(348, 14);

            this.dtmStart.Format = DateTimePickerFormat.Short;
            this.dtmStart.Location = new Point(70, 10);
            this.dtmStart.Size = new Size(120, 21);
            this.dtmStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            this.dtmEnd.Format = DateTimePickerFormat.Short;
            this.dtmEnd.Location = new Point(218, 10);
            this.dtmEnd.Size = new Size(120, 21);
            this.m_tlvCp.Location = new Point(408, 10);
            this.m_tlvCp.Size = new Size(200, 21);
            this.m_tlvCp.IsEnterShow = true;
            this.btnQuery.Text = "统计(&S)";
            this.btnQuery.Location = new Point(620, 8);
            this.btnQuery.Size = new Size(75, 25);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Location = new Point(700, 8);
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Click += delegate { this.Close(); };

            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 42;
            this.pnlTop.Controls.Add(lblStart);
            this.pnlTop.Controls.Add(this.dtmStart);
            this.pnlTop.Controls.Add(lblTo);
            this.pnlTop.Controls.Add(this.dtmEnd);
            this.pnlTop.Controls.Add(lblCp);
            this.pnlTop.Controls.Add(this.m_tlvCp);
            this.pnlTop.Controls.Add(this.btnQuery);
            this.pnlTop.Controls.Add(this.btnClose);
            this.dwRpt.Dock = DockStyle.Fill;

            this.ClientSize = new Size(900, 560);
            this.Controls.Add(this.dwRpt);
            this.Controls.Add(this.pnlTop);
            this.Load += new EventHandler(this.frmRptCpBase_Load);
        }

        /// <summary>
        /// 载入全部临床路径供选择(值: 路径ID, 显示: 路径名称)
        /// </summary>
        private void frmRptCpBase_Load(object sender, EventArgs e)
        {
            DataTable dtCp = null;
            try
            {
                global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc objSvc = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
                //2: 按项目名称查询, 空串为全部
                objSvc.m_lngSeachCp(string.Empty, out dtCp, 2, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Cp.Dict.Svc.clsCpDictQuerySvc操作异常，m_lngSeachCp" + objEx.Message);
            }
            if (dtCp != null)
            {
                // The list keys its items by its first column: the pathway id, so that the chosen one is the value.
                this.m_tlvCp.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("cpid_vchr", "编号", 80));
                this.m_tlvCp.Columns.Add(new jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn("cpname_vchr", "临床路径", 200));
                this.m_tlvCp.ValueMember = "cpid_vchr";
                this.m_tlvCp.DisplayMember = "cpname_vchr";
                this.m_tlvCp.DataSource = dtCp;
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.m_tlvCp.SelectedValue))
            {
                MessageBox.Show("请选择临床路径！", "提示");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            try
            {
                m_mthQuery();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 统计: 派生界面调用各自控制器的 m_mthGetData(dwRpt)
        /// </summary>
        protected virtual void m_mthQuery()
        {
        }
    }
}

using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    /// <summary>
    /// 报表查询: 左侧按报表配置生成查询条件, 查询结果在表格中, 可打印预览。
    /// 由 frmReportManage 按接口嵌入分页打开(ShowByInterfaceId)。业务在 clsCtl_ReportQuery
    /// </summary>
    public class frmReportPreview : frmMDI_Child_Base
    {
        /// <summary>
        /// 报表(接口)ID
        /// </summary>
        public string interfaceId = string.Empty;

        internal Panel plQuery;
        internal Button btnQuery;
        internal DataGridView dgvData;
        internal PrintDocument printDocument1;
        internal ToolStripStatusLabel tlsTips;

        public frmReportPreview()
        {
            FormCommon.m_mthInitHjalririaId();
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_ReportQuery();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_ReportQuery Controller
        {
            get { return (clsCtl_ReportQuery)this.objController; }
        }

        /// <summary>
        /// 打开指定报表
        /// </summary>
        public void ShowByInterfaceId(string p_strInterfaceId)
        {
            this.interfaceId = p_strInterfaceId;
            this.Show();
        }

        private void InitializeComponent()
        {
            this.Text = "报表查询";
            this.Size = new System.Drawing.Size(1000, 650);

            plQuery = new Panel();
            plQuery.Dock = DockStyle.Left;
            plQuery.Width = 250;
            plQuery.AutoScroll = true;
            btnQuery = FormCommon.m_btnCreate("查询", delegate { FormCommon.m_mthRun(Controller.m_mthQueryData); });
            btnQuery.Location = new System.Drawing.Point(4, 4);
            Button btnPrint = FormCommon.m_btnCreate("打印", delegate { FormCommon.m_mthRun(Controller.m_mthPrintView); });
            btnPrint.Location = new System.Drawing.Point(90, 4);
            btnQuery.LocationChanged += delegate { btnPrint.Top = btnQuery.Top; };
            plQuery.Controls.Add(btnQuery);
            plQuery.Controls.Add(btnPrint);

            dgvData = new DataGridView();
            dgvData.Dock = DockStyle.Fill;
            dgvData.ReadOnly = true;
            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;
            dgvData.AutoGenerateColumns = false;
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            printDocument1 = new PrintDocument();
            printDocument1.PrintPage += (s, e) => Controller.printDocument1_PrintPage(e);

            StatusStrip ssMain = new StatusStrip();
            tlsTips = new ToolStripStatusLabel();
            ssMain.Items.Add(tlsTips);

            this.Controls.Add(dgvData);
            this.Controls.Add(plQuery);
            this.Controls.Add(ssMain);
            this.Load += delegate { FormCommon.m_mthRun(Controller.m_mthInit); };
        }
    }
}

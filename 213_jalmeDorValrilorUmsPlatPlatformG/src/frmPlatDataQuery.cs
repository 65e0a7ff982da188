using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Valrilor.UmsPlatPlatform.Gui.Common;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{
    /// <summary>
    /// 平台数据查询: 按接口配置的 SQL 查询一段时间的数据, 按平台类型导出 CSV / Excel / DBF 或上传到平台库(MySql)。
    /// 业务在 clsCtl_PlatDataQuery
    /// </summary>
    public class frmPlatDataQuery : frmMDI_Child_Base
    {
        /// <summary>
        /// 接口ID
        /// </summary>
        public string interfaceId = string.Empty;

        internal DateTimePicker dtpStart;
        internal DateTimePicker dtpEnd;
        internal CheckBox chkContainZH;
        internal CheckBox chkAll;
        internal Button btnQuery;
        internal Button btnClearCache;
        internal Button btnExportCSV;
        internal Button btnExportExcel;
        internal Button btnExprotDBF;
        internal Button btnReadDBF;
        internal Button btnUpload;
        internal DataGridView dgvData;
        internal ToolStripStatusLabel tlsMsg;

        public frmPlatDataQuery()
        {
            FormCommon.m_mthInitHjalririaId();
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_PlatDataQuery();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_PlatDataQuery Controller
        {
            get { return (clsCtl_PlatDataQuery)this.objController; }
        }

        /// <summary>
        /// 打开指定接口的数据查询
        /// </summary>
        public void ShowByInterfaceId(string p_strInterfaceId)
        {
            this.interfaceId = p_strInterfaceId;
            this.Show();
        }

        private void InitializeComponent()
        {
            this.Text = "平台数据查询";
            this.Size = new System.Drawing.Size(1100, 700);

            FlowLayoutPanel plTop = new FlowLayoutPanel();
            plTop.Dock = DockStyle.Top;
            plTop.Height = 40;
            plTop.WrapContents = false;

            dtpStart = new DateTimePicker();
            dtpStart.Format = DateTimePickerFormat.Custom;
            dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtpStart.Width = 160;
            dtpEnd = new DateTimePicker();
            dtpEnd.Format = DateTimePickerFormat.Custom;
            dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            dtpEnd.Width = 160;
            chkContainZH = new CheckBox();
            chkContainZH.Text = "包含中文列名";
            chkContainZH.AutoSize = true;
            chkAll = new CheckBox();
            chkAll.Text = "全选";
            chkAll.AutoSize = true;
            chkAll.Visible = false;
            chkAll.Click += delegate
            {
                dgvData.EndEdit();
                foreach (DataGridViewRow row in dgvData.Rows)
                {
                    row.Cells["colCheck"].Value = chkAll.Checked ? "T" : "F";
                }
            };

            btnQuery = FormCommon.m_btnCreate("查询", delegate { FormCommon.m_mthRun(Controller.m_mthQueryData); });
            btnClearCache = FormCommon.m_btnCreate("清除缓存", delegate { FormCommon.m_mthRun(Controller.m_mthClearCache); });
            btnExportCSV = FormCommon.m_btnCreate("导出CSV", delegate { FormCommon.m_mthRun(Controller.m_mthExportCSV); });
            btnExportCSV.Visible = false;
            btnExportExcel = FormCommon.m_btnCreate("导出Excel", delegate { FormCommon.m_mthRun(Controller.m_mthExportExcel); });
            btnExportExcel.Visible = false;
            btnExprotDBF = FormCommon.m_btnCreate("导出DBF", delegate { FormCommon.m_mthRun(Controller.m_mthExportDBF); });
            btnExprotDBF.Visible = false;
            btnExprotDBF.VisibleChanged += delegate { btnReadDBF.Visible = btnExprotDBF.Visible; };
            btnReadDBF = FormCommon.m_btnCreate("读取DBF", delegate { FormCommon.m_mthRun(Controller.m_mthReadDBF); });
            btnReadDBF.Visible = false;
            btnUpload = FormCommon.m_btnCreate("上传", delegate { FormCommon.m_mthRun(Controller.m_mthUploadData); });
            btnUpload.Visible = false;

            Label lblStart = new Label();
            lblStart.Text = "时间：";
            lblStart.AutoSize = true;
            lblStart.Margin = new Padding(4, 10, 0, 0);
            Label lblTo = new Label();
            lblTo.Text = "至";
            lblTo.AutoSize = true;
            lblTo.Margin = new Padding(4, 10, 0, 0);
            dtpStart.Margin = new Padding(4, 8, 4, 0);
            dtpEnd.Margin = new Padding(4, 8, 4, 0);
            chkContainZH.Margin = new Padding(8, 10, 0, 0);
            chkAll.Margin = new Padding(8, 10, 0, 0);
            plTop.Controls.AddRange(new Control[] { lblStart, dtpStart, lblTo, dtpEnd, btnQuery, btnClearCache, chkContainZH, chkAll, btnExportCSV, btnExportExcel, btnExprotDBF, btnReadDBF, btnUpload });

            dgvData = new DataGridView();
            dgvData.Dock = DockStyle.Fill;
            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;
            dgvData.AutoGenerateColumns = false;
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            DataGridViewCheckBoxColumn colCheck = new DataGridViewCheckBoxColumn();
            colCheck.Name = "colCheck";
            colCheck.HeaderText = "选择";
            colCheck.TrueValue = "T";
            colCheck.FalseValue = "F";
            colCheck.Width = 40;
            colCheck.Visible = false;
            dgvData.Columns.Add(colCheck);
            dgvData.CurrentCellDirtyStateChanged += delegate
            {
                if (dgvData.IsCurrentCellDirty) dgvData.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };

            StatusStrip ssMain = new StatusStrip();
            tlsMsg = new ToolStripStatusLabel();
            ssMain.Items.Add(tlsMsg);

            this.Controls.Add(dgvData);
            this.Controls.Add(plTop);
            this.Controls.Add(ssMain);
            this.Load += delegate { FormCommon.m_mthRun(Controller.m_mthInit); };
        }
    }
}

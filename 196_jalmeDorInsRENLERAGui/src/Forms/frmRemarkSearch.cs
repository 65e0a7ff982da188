using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.RENLERA.Gui.Controller;

namespace jalmeDor.Ins.RENLERA.Gui
{
    /// <summary>
    /// 医保备案信息查询：按类别（药品/诊疗项目/材料/辅助器具项目）和编码查询医保中心的备案信息（逐页取回），
    /// 按编码或名称筛选、选页查看、导出 Excel，撤销所选备案。由 clsCtrl_RemarkInfoController 驱动。
    /// </summary>
    public class frmRemarkSearch : frmMDI_Child_Base
    {
        internal ComboBox cbbAke003;
        internal TextBox txtAke005;
        internal ComboBox cmbPage;
        internal DataGridView dataGridView1;
        private Button btnQuery;
        private Button btnFilter;
        private Button btnCancelRemark;
        private Button btnExport;
        private Button btnClose;

        public frmRemarkSearch()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtrl_RemarkInfoController();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtrl_RemarkInfoController m_objCtl
        {
            get { return (clsCtrl_RemarkInfoController)this.objController; }
        }

        private void InitializeComponent()
        {
            Label lblType = new Label { Text = "类别", Left = 10, Top = 14, Width = 40 };
            cbbAke003 = new ComboBox { Left = 52, Top = 10, Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
            cbbAke003.Items.AddRange(new object[] { "", "药品", "诊疗项目", "材料", "辅助器具项目" });
            cbbAke003.SelectedIndex = 0;
            Label lblCode = new Label { Text = "编码/名称", Left = 184, Top = 14, Width = 64 };
            txtAke005 = new TextBox { Left = 250, Top = 10, Width = 150 };
            btnQuery = new Button { Text = "查询", Left = 410, Top = 8, Width = 70 };
            btnFilter = new Button { Text = "筛选", Left = 484, Top = 8, Width = 70 };
            Label lblPage = new Label { Text = "页", Left = 566, Top = 14, Width = 24 };
            cmbPage = new ComboBox { Left = 590, Top = 10, Width = 60, DropDownStyle = ComboBoxStyle.DropDownList };
            btnCancelRemark = new Button { Text = "撤销备案", Left = 660, Top = 8, Width = 80 };
            btnExport = new Button { Text = "导出", Left = 744, Top = 8, Width = 70 };
            btnClose = new Button { Text = "关闭", Left = 818, Top = 8, Width = 70 };

            dataGridView1 = new DataGridView
            {
                Left = 10,
                Top = 42,
                Width = 880,
                Height = 500,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect
            };
            string[,] arrCols = {
                { "ake001", "医保目录编码" }, { "ake002", "医保目录名称" }, { "ake003", "类别" }, { "ake005", "医院项目编码" },
                { "ake006", "医院项目名称" }, { "bka505", "规格" }, { "bka506", "剂型" }, { "aka064", "收费类别" },
                { "aae030", "开始日期" }, { "aae127", "备案日期" }, { "baa201", "备案状态" }, { "aae015", "审核日期" },
                { "aae016", "审核标志" }, { "aae013", "备注" } };
            for (int i = 0; i < arrCols.GetLength(0); i++)
            {
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = arrCols[i, 0],
                    DataPropertyName = arrCols[i, 0],
                    HeaderText = arrCols[i, 1]
                });
            }

            btnQuery.Click += new EventHandler(btnQuery_Click);
            btnFilter.Click += new EventHandler(btnFilter_Click);
            btnCancelRemark.Click += new EventHandler(btnCancelRemark_Click);
            btnExport.Click += new EventHandler(btnExport_Click);
            btnClose.Click += delegate { this.Close(); };
            cmbPage.SelectedIndexChanged += new EventHandler(cmbPage_SelectedIndexChanged);

            this.Controls.AddRange(new Control[] { lblType, cbbAke003, lblCode, txtAke005, btnQuery, btnFilter, lblPage, cmbPage,
                btnCancelRemark, btnExport, btnClose, dataGridView1 });
            this.ClientSize = new System.Drawing.Size(900, 552);
            this.Text = "医保备案信息查询";
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // 重新查询：从第一页取起
            m_objCtl.pageno = 1;
            m_objCtl.dtShowResult.Clear();
            cmbPage.Items.Clear();
            m_objCtl.m_mthRemarkInfo();
            if (cmbPage.Items.Count == 0)
            {
                dataGridView1.DataSource = m_objCtl.dt_outputlist;
            }
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthRemarkInfoByCon();
        }

        private void btnCancelRemark_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择要撤销的备案信息！");
                return;
            }
            m_objCtl.m_mthCancelRemark();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            m_objCtl.ExportInfo();
        }

        private void cmbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            int intIndex = cmbPage.SelectedIndex;
            if (intIndex >= 0 && intIndex < m_objCtl.dtShowResult.Count)
            {
                dataGridView1.DataSource = m_objCtl.dtShowResult[intIndex];
            }
        }
    }
}

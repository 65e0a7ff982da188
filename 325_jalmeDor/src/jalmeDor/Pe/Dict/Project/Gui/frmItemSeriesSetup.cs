using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Project.Gui
{
    /// <summary>
    /// 体检套餐明细设置: 为套餐 (m_pe_clscode / m_pe_sercode / m_pe_sername) 添加或删除组合 (m_intFlag 为 0,
    /// 左边 dgItemGroup, 明细在 dgShow) 或检查单元 (m_intFlag 为 1, 左边 dgvUnit, 明细在 dgvShowUnitAndSeries,
    /// 列由查询结果生成, DicSerData / DicUnitData 给出要显示的列及其标题)。由体检套餐一览 (frmItemSeriesList) 打开。
    /// </summary>
    public class frmItemSeriesSetup : frmMDI_Ixdelio_lorbeTo
    {
        private IContainer components = null;
        /// <summary>
        /// 套餐体检类别 (1 门诊, 2 职业, 3 团体, 4 个人)
        /// </summary>
        internal string m_pe_clscode = string.Empty;
        /// <summary>
        /// 套餐编码
        /// </summary>
        internal string m_pe_sercode = string.Empty;
        /// <summary>
        /// 套餐名称
        /// </summary>
        internal string m_pe_sername = string.Empty;
        /// <summary>
        /// 0 按组合设置, 1 按检查单元设置 (调价)
        /// </summary>
        internal int m_intFlag = 0;
        /// <summary>
        /// 套餐价格是否按明细自动合计: "1" 是, "0" 否
        /// </summary>
        internal string m_strAutoSum = "1";
        /// <summary>
        /// 套餐明细 (单元方式) 要显示的列: 字段名 -> 标题
        /// </summary>
        internal Dictionary<string, string> DicSerData = new Dictionary<string, string>();
        /// <summary>
        /// 检查单元列表要显示的列: 字段名 -> 标题
        /// </summary>
        internal Dictionary<string, string> DicUnitData = new Dictionary<string, string>();
        internal DataGridView dgItemGroup;
        internal DataGridView dgvUnit;
        internal DataGridView dgShow;
        internal DataGridView dgvShowUnitAndSeries;
        internal Label m_lblSerName;
        internal Label m_lblTotalMny;
        private Label lblSerNameValue;
        private Label lblTotal;
        private CheckBox chkUnit;
        private CheckBox chkAutoSum;
        private Label lblSearch;
        private TextBox txtSearch;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnExport;
        private Button btnClose;
        private SplitContainer splitContainer1;
        private Panel pnlLeftTop;
        private Panel pnlRightTop;
        private Panel pnlButton;
        /// <summary>
        /// 查找从此行继续
        /// </summary>
        private int m_intSearchRow = 0;

        public frmItemSeriesSetup(string p_strClsCode, string p_strSerCode, string p_strSerName)
        {
            InitializeComponent();
            this.m_pe_clscode = p_strClsCode;
            this.m_pe_sercode = p_strSerCode;
            this.m_pe_sername = p_strSerName;
            this.lblSerNameValue.Text = p_strSerName;
            this.DicUnitData.Add("unitcode_chr", "单元编码");
            this.DicUnitData.Add("unitname_vchr", "单元名称");
            this.DicUnitData.Add("price", "价格");
            this.DicSerData.Add("unitcode_chr", "单元编码");
            this.DicSerData.Add("unitname_vchr", "单元名称");
            this.DicSerData.Add("price", "价格");
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_ItemSeriesSetup();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private clsCtl_ItemSeriesSetup Controller
        {
            get { return (clsCtl_ItemSeriesSetup)this.objController; }
        }

        private void frmItemSeriesSetup_Load(object sender, EventArgs e)
        {
            this.Controller.m_lngGetItemGroup();
            this.Controller.m_GetItemunit();
            this.m_mthSetMode();
        }

        /// <summary>
        /// 按 m_intFlag 切换组合/单元的列表并重新取套餐明细
        /// </summary>
        private void m_mthSetMode()
        {
            this.dgItemGroup.Visible = this.m_intFlag == 0;
            this.dgvUnit.Visible = this.m_intFlag != 0;
            this.dgShow.Visible = this.m_intFlag == 0;
            this.dgvShowUnitAndSeries.Visible = this.m_intFlag != 0;
            this.m_lblTotalMny.Text = string.Empty;
            this.m_intSearchRow = 0;
            this.Controller.m_GetItemseries_entry();
        }

        private void chkUnit_CheckedChanged(object sender, EventArgs e)
        {
            this.m_intFlag = this.chkUnit.Checked ? 1 : 0;
            this.m_mthSetMode();
        }

        private void chkAutoSum_CheckedChanged(object sender, EventArgs e)
        {
            this.m_strAutoSum = this.chkAutoSum.Checked ? "1" : "0";
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            string strText = this.txtSearch.Text.Trim();
            long lngRes = this.m_intFlag == 0 ? this.Controller.m_lngSearchGroup(strText, ref this.m_intSearchRow) : this.Controller.m_lngSearchUnit(strText, ref this.m_intSearchRow);
            if (lngRes == -1)
            {
                MessageBox.Show(this, "没有找到相应的信息项！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (lngRes == 0 || lngRes == -2)
            {
                // 已查到末尾, 下次从头开始
                this.m_intSearchRow = 0;
                MessageBox.Show(this, "已经查找到列表的最后！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Controller.m_SaveItemseries_entry();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.Controller.m_DeleteItemseries_entry();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthGroupItemsExport();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static void s_mthSetupGrid(DataGridView p_dgv, string p_strName, bool p_blnMultiSelect)
        {
            p_dgv.AllowUserToAddRows = false;
            p_dgv.AllowUserToDeleteRows = false;
            p_dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            p_dgv.BackgroundColor = SystemColors.Window;
            p_dgv.Dock = DockStyle.Fill;
            p_dgv.MultiSelect = p_blnMultiSelect;
            p_dgv.Name = p_strName;
            p_dgv.ReadOnly = true;
            p_dgv.RowHeadersWidth = 24;
            p_dgv.RowTemplate.Height = 23;
            p_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        private static DataGridViewTextBoxColumn s_colNew(string p_strName, string p_strHeader, string p_strProperty)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = p_strName;
            col.HeaderText = p_strHeader;
            col.DataPropertyName = p_strProperty;
            col.ReadOnly = true;
            return col;
        }

        private void InitializeComponent()
        {
            this.dgItemGroup = new DataGridView();
            this.dgvUnit = new DataGridView();
            this.dgShow = new DataGridView();
            this.dgvShowUnitAndSeries = new DataGridView();
            this.m_lblSerName = new Label();
            this.lblSerNameValue = new Label();
            this.lblTotal = new Label();
            this.m_lblTotalMny = new Label();
            this.chkUnit = new CheckBox();
            this.chkAutoSum = new CheckBox();
            this.lblSearch = new Label();
            this.txtSearch = new TextBox();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.btnExport = new Button();
            this.btnClose = new Button();
            this.splitContainer1 = new SplitContainer();
            this.pnlLeftTop = new Panel();
            this.pnlRightTop = new Panel();
            this.pnlButton = new Panel();
            ((ISupportInitialize)(this.dgItemGroup)).BeginInit();
            ((ISupportInitialize)(this.dgvUnit)).BeginInit();
            ((ISupportInitialize)(this.dgShow)).BeginInit();
            ((ISupportInitialize)(this.dgvShowUnitAndSeries)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlLeftTop.SuspendLayout();
            this.pnlRightTop.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgItemGroup: 组合 (0 组合编码, 1 组合名称)
            // 
            s_mthSetupGrid(this.dgItemGroup, "dgItemGroup", true);
            this.dgItemGroup.AutoGenerateColumns = false;
            this.dgItemGroup.Columns.Add(s_colNew("groupcode_chr", "组合编码", "groupcode_chr"));
            this.dgItemGroup.Columns.Add(s_colNew("groupname_vchr", "组合名称", "groupname_vchr"));
            // 
            // dgvUnit: 检查单元 (列由查询结果生成)
            // 
            s_mthSetupGrid(this.dgvUnit, "dgvUnit", true);
            // 
            // dgShow: 套餐明细 (体检类别、套餐编码、套餐名称、组合编码、组合名称)
            // 
            s_mthSetupGrid(this.dgShow, "dgShow", false);
            this.dgShow.Columns.Add(s_colNew("colClass", "体检类别", null));
            this.dgShow.Columns.Add(s_colNew("colSerCode", "套餐编码", null));
            this.dgShow.Columns.Add(s_colNew("colSerName", "套餐名称", null));
            this.dgShow.Columns.Add(s_colNew("colGroupCode", "组合编码", null));
            this.dgShow.Columns.Add(s_colNew("colGroupName", "组合名称", null));
            // 
            // dgvShowUnitAndSeries: 套餐明细 (单元方式, 列由查询结果生成)
            // 
            s_mthSetupGrid(this.dgvShowUnitAndSeries, "dgvShowUnitAndSeries", false);
            // 
            // pnlLeftTop: 查找与方式
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new Point(6, 10);
            this.lblSearch.Text = "查找";
            this.txtSearch.Location = new Point(40, 6);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(160, 21);
            this.txtSearch.KeyDown += new KeyEventHandler(this.txtSearch_KeyDown);
            this.chkUnit.AutoSize = true;
            this.chkUnit.Location = new Point(212, 8);
            this.chkUnit.Name = "chkUnit";
            this.chkUnit.Text = "按检查单元(调价)";
            this.chkUnit.CheckedChanged += new EventHandler(this.chkUnit_CheckedChanged);
            this.pnlLeftTop.Controls.AddRange(new Control[] { this.lblSearch, this.txtSearch, this.chkUnit });
            this.pnlLeftTop.Dock = DockStyle.Top;
            this.pnlLeftTop.Size = new Size(360, 34);
            // 
            // pnlRightTop: 套餐名称与合计
            // 
            this.m_lblSerName.AutoSize = true;
            this.m_lblSerName.Location = new Point(6, 10);
            this.m_lblSerName.Text = "套餐名称";
            this.lblSerNameValue.AutoSize = true;
            this.lblSerNameValue.ForeColor = Color.Blue;
            this.lblSerNameValue.Location = new Point(110, 10);
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new Point(300, 10);
            this.lblTotal.Text = "合计金额";
            this.m_lblTotalMny.AutoSize = true;
            this.m_lblTotalMny.ForeColor = Color.Red;
            this.m_lblTotalMny.Location = new Point(360, 10);
            this.chkAutoSum.AutoSize = true;
            this.chkAutoSum.Checked = true;
            this.chkAutoSum.Location = new Point(430, 8);
            this.chkAutoSum.Name = "chkAutoSum";
            this.chkAutoSum.Text = "自动合计套餐价格";
            this.chkAutoSum.CheckedChanged += new EventHandler(this.chkAutoSum_CheckedChanged);
            this.pnlRightTop.Controls.AddRange(new Control[] { this.m_lblSerName, this.lblSerNameValue, this.lblTotal, this.m_lblTotalMny, this.chkAutoSum });
            this.pnlRightTop.Dock = DockStyle.Top;
            this.pnlRightTop.Size = new Size(560, 34);
            // 
            // pnlButton
            // 
            Button[] arrButton = new Button[] { this.btnAdd, this.btnDelete, this.btnExport, this.btnClose };
            string[] arrText = new string[] { "添加(&A)", "删除(&D)", "导出(&E)", "关闭(&X)" };
            EventHandler[] arrClick = new EventHandler[] { this.btnAdd_Click, this.btnDelete_Click, this.btnExport_Click, this.btnClose_Click };
            for (int i = 0; i < arrButton.Length; i++)
            {
                arrButton[i].Location = new Point(10 + i * 96, 7);
                arrButton[i].Size = new Size(90, 27);
                arrButton[i].Text = arrText[i];
                arrButton[i].Click += arrClick[i];
                this.pnlButton.Controls.Add(arrButton[i]);
            }
            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Size = new Size(920, 42);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.dgItemGroup);
            this.splitContainer1.Panel1.Controls.Add(this.dgvUnit);
            this.splitContainer1.Panel1.Controls.Add(this.pnlLeftTop);
            this.splitContainer1.Panel2.Controls.Add(this.dgShow);
            this.splitContainer1.Panel2.Controls.Add(this.dgvShowUnitAndSeries);
            this.splitContainer1.Panel2.Controls.Add(this.pnlRightTop);
            this.splitContainer1.Size = new Size(920, 520);
            this.splitContainer1.SplitterDistance = 360;
            // 
            // frmItemSeriesSetup
            // 
            this.ClientSize = new Size(920, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlButton);
            this.Name = "frmItemSeriesSetup";
            this.Text = "体检套餐明细设置";
            this.Load += new EventHandler(this.frmItemSeriesSetup_Load);
            ((ISupportInitialize)(this.dgItemGroup)).EndInit();
            ((ISupportInitialize)(this.dgvUnit)).EndInit();
            ((ISupportInitialize)(this.dgShow)).EndInit();
            ((ISupportInitialize)(this.dgvShowUnitAndSeries)).EndInit();
            this.pnlLeftTop.ResumeLayout(false);
            this.pnlLeftTop.PerformLayout();
            this.pnlRightTop.ResumeLayout(false);
            this.pnlRightTop.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Dict.Project.Gui
{
    /// <summary>
    /// 体检套餐一览: 左边为套餐树 (门诊/职业/团体/个人体检, 团体套餐挂在单位下, 套餐节点 Name 为套餐编码、Tag 为套餐),
    /// 右边为所选套餐的组合及项目 (lvw_Mainitem: 科室、组合ID、组合名称、项目代码、项目名称)。
    /// OperType 为 0 时按部位显示 (隐藏科室列), 其它值按科室显示 (clsCtl_ItemSeriesList)。
    /// 可导出所选套餐的组合项目, 或打开套餐明细设置 (frmItemSeriesSetup)。
    /// </summary>
    public class frmItemSeriesList : frmMDI_Child_Base
    {
        private IContainer components = null;
        /// <summary>
        /// 显示方式: 0 按部位, 其它按科室
        /// </summary>
        internal int OperType = 1;
        /// <summary>
        /// 所选套餐的体检类别
        /// </summary>
        internal string clsCode = string.Empty;
        /// <summary>
        /// 所选套餐编码
        /// </summary>
        internal string serCode = string.Empty;
        /// <summary>
        /// 所选套餐名称
        /// </summary>
        internal string serName = string.Empty;
        internal TreeView tvw_ItemSeriesSerName;
        internal ListView lvw_Mainitem;
        internal ctlTextBoxItemSelected m_ctlSeries;
        internal ImageList ArrowImageList;
        private ColumnHeader colUnit;
        private ColumnHeader colGroupCode;
        private ColumnHeader colGroupName;
        private ColumnHeader colItemCode;
        private ColumnHeader colItemName;
        private SplitContainer splitContainer1;
        private Panel pnlSearch;
        private Label lblSearch;
        private Panel pnlButton;
        private Button btnSetup;
        private Button btnExport;
        private Button btnClose;

        public frmItemSeriesList()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_ItemSeriesList();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_ItemSeriesList Controller
        {
            get { return (clsCtl_ItemSeriesList)this.objController; }
        }

        private void frmItemSeriesList_Load(object sender, EventArgs e)
        {
            this.Controller.m_mthInit();
        }

        private void tvw_ItemSeriesSerName_AfterSelect(object sender, TreeViewEventArgs e)
        {
            clsItemSeries_VO objSeries = e.Node.Tag as clsItemSeries_VO;
            if (objSeries == null)
            {
                return;
            }
            this.clsCode = objSeries.str_ClaassCode;
            this.serCode = objSeries.str_SerCode;
            this.serName = objSeries.str_SerName;
            this.Controller.TreeView_Afterselect(objSeries);
        }

        private void tvw_ItemSeriesSerName_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            this.Controller.TreeViewDrawNode(sender, e);
        }

        private void tvw_ItemSeriesSerName_AfterExpandCollapse(object sender, TreeViewEventArgs e)
        {
            this.Controller.m_mthSetImage();
        }

        private void m_ctlSeries_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            this.Controller.m_mthQuickSelectSeries();
        }

        private void lvw_Mainitem_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            this.Controller.m_mthMainitemItemSelectionChanged();
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.serCode))
            {
                MessageBox.Show("请先选择体检套餐！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            frmItemSeriesSetup frmSetup = new frmItemSeriesSetup(this.clsCode, this.serCode, this.serName);
            frmSetup.ShowDialog(this);
            TreeNode objNode = this.tvw_ItemSeriesSerName.SelectedNode;
            if (objNode != null && objNode.Tag is clsItemSeries_VO)
            {
                this.Controller.TreeView_Afterselect((clsItemSeries_VO)objNode.Tag);
            }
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

        private static Bitmap s_bmpBlank()
        {
            // 箭头图片不在源码树中: 空白占位
            Bitmap bmp = new Bitmap(10, 10);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
            }
            return bmp;
        }

        private Button m_btnNew(string p_strName, string p_strText, int p_intIndex, EventHandler p_evtClick)
        {
            Button btn = new Button();
            btn.Name = p_strName;
            btn.Location = new Point(10 + p_intIndex * 96, 7);
            btn.Size = new Size(90, 27);
            btn.Text = p_strText;
            btn.Click += p_evtClick;
            this.pnlButton.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.splitContainer1 = new SplitContainer();
            this.pnlSearch = new Panel();
            this.lblSearch = new Label();
            this.m_ctlSeries = new ctlTextBoxItemSelected();
            this.tvw_ItemSeriesSerName = new TreeView();
            this.ArrowImageList = new ImageList(this.components);
            this.lvw_Mainitem = new ListView();
            this.colUnit = new ColumnHeader();
            this.colGroupCode = new ColumnHeader();
            this.colGroupName = new ColumnHeader();
            this.colItemCode = new ColumnHeader();
            this.colItemName = new ColumnHeader();
            this.pnlButton = new Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // ArrowImageList: 0 展开, 1 收起
            // 
            this.ArrowImageList.ImageSize = new Size(10, 10);
            this.ArrowImageList.Images.Add(s_bmpBlank());
            this.ArrowImageList.Images.Add(s_bmpBlank());
            // 
            // pnlSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new Point(4, 10);
            this.lblSearch.Text = "套餐";
            this.m_ctlSeries.Location = new Point(36, 6);
            this.m_ctlSeries.Name = "m_ctlSeries";
            this.m_ctlSeries.Size = new Size(200, 21);
            this.m_ctlSeries.ItemSelectedChanged += new ItemSelectedEventHandler(this.m_ctlSeries_ItemSelectedChanged);
            this.pnlSearch.Controls.Add(this.lblSearch);
            this.pnlSearch.Controls.Add(this.m_ctlSeries);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Size = new Size(250, 34);
            // 
            // tvw_ItemSeriesSerName
            // 
            this.tvw_ItemSeriesSerName.CheckBoxes = false;
            this.tvw_ItemSeriesSerName.Dock = DockStyle.Fill;
            this.tvw_ItemSeriesSerName.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.tvw_ItemSeriesSerName.HideSelection = false;
            this.tvw_ItemSeriesSerName.Name = "tvw_ItemSeriesSerName";
            this.tvw_ItemSeriesSerName.AfterSelect += new TreeViewEventHandler(this.tvw_ItemSeriesSerName_AfterSelect);
            this.tvw_ItemSeriesSerName.DrawNode += new DrawTreeNodeEventHandler(this.tvw_ItemSeriesSerName_DrawNode);
            this.tvw_ItemSeriesSerName.AfterExpand += new TreeViewEventHandler(this.tvw_ItemSeriesSerName_AfterExpandCollapse);
            this.tvw_ItemSeriesSerName.AfterCollapse += new TreeViewEventHandler(this.tvw_ItemSeriesSerName_AfterExpandCollapse);
            // 
            // lvw_Mainitem
            // 
            this.colUnit.Text = "科室";
            this.colUnit.Width = 120;
            this.colGroupCode.Text = "组合ID";
            this.colGroupCode.Width = 90;
            this.colGroupName.Text = "组合名称";
            this.colGroupName.Width = 160;
            this.colItemCode.Text = "项目代码";
            this.colItemCode.Width = 90;
            this.colItemName.Text = "项目名称";
            this.colItemName.Width = 270;
            this.lvw_Mainitem.Columns.AddRange(new ColumnHeader[] { this.colUnit, this.colGroupCode, this.colGroupName, this.colItemCode, this.colItemName });
            this.lvw_Mainitem.Dock = DockStyle.Fill;
            this.lvw_Mainitem.FullRowSelect = true;
            this.lvw_Mainitem.GridLines = true;
            this.lvw_Mainitem.Name = "lvw_Mainitem";
            this.lvw_Mainitem.View = View.Details;
            this.lvw_Mainitem.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lvw_Mainitem_ItemSelectionChanged);
            // 
            // pnlButton
            // 
            this.btnSetup = this.m_btnNew("btnSetup", "明细设置(&S)", 0, new EventHandler(this.btnSetup_Click));
            this.btnExport = this.m_btnNew("btnExport", "导出(&E)", 1, new EventHandler(this.btnExport_Click));
            this.btnClose = this.m_btnNew("btnClose", "关闭(&X)", 2, new EventHandler(this.btnClose_Click));
            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Size = new Size(560, 42);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.tvw_ItemSeriesSerName);
            this.splitContainer1.Panel1.Controls.Add(this.pnlSearch);
            this.splitContainer1.Panel2.Controls.Add(this.lvw_Mainitem);
            this.splitContainer1.Panel2.Controls.Add(this.pnlButton);
            this.splitContainer1.Size = new Size(884, 561);
            this.splitContainer1.SplitterDistance = 250;
            // 
            // frmItemSeriesList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(884, 561);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmItemSeriesList";
            this.Text = "体检套餐一览";
            this.Load += new EventHandler(this.frmItemSeriesList_Load);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Project.Item.Gui
{
    /// <summary>
    /// 体检项目与 LIS 检验参数对照: 左上为体检项目 (dtgItemList: 科室、项目代码、项目名称、项目ID),
    /// 右上为检验参数 (dtgCheckList: 参数ID、名称、单位、报告序号、拼音码、五笔码、标本类型、临床意义),
    /// 下方为已定义的对照 (dtgDefLisItem: 科室、项目代码、体检项目、检验参数ID、检验参数、体检项目ID)。
    /// 两个查找框回车从当前行之后查找 (clsCtl_DefLisItem)。
    /// </summary>
    public class frmDefLisItem : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal DataGridView dtgItemList;
        internal DataGridView dtgCheckList;
        internal DataGridView dtgDefLisItem;
        internal TextBox txtPEItem;
        internal TextBox txtCheckList;
        private SplitContainer splitMain;
        private SplitContainer splitTop;
        private Panel pnlItemFind;
        private Panel pnlCheckFind;
        private Panel pnlButton;
        private Label lblPEItem;
        private Label lblCheckList;
        private Button btnAdd;
        private Button btnDelete;
        private Button btnClose;

        public frmDefLisItem()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_DefLisItem();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_DefLisItem Controller
        {
            get { return (clsCtl_DefLisItem)this.objController; }
        }

        private void frmDefLisItem_Load(object sender, EventArgs e)
        {
            this.Controller.m_mthInit();
        }

        private void txtPEItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && this.txtPEItem.Text.Trim().Length > 0 && this.dtgItemList.Rows.Count > 0)
            {
                int intStart = this.dtgItemList.CurrentRow == null ? 0 : this.dtgItemList.CurrentRow.Index + 1;
                this.Controller.m_mthFindPEItem(intStart >= this.dtgItemList.Rows.Count ? 0 : intStart);
            }
        }

        private void txtCheckList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && this.txtCheckList.Text.Trim().Length > 0 && this.dtgCheckList.Rows.Count > 0)
            {
                int intStart = this.dtgCheckList.CurrentRow == null ? 0 : this.dtgCheckList.CurrentRow.Index + 1;
                this.Controller.m_mthFindCheckList(intStart >= this.dtgCheckList.Rows.Count ? 0 : intStart);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthAddDefLisItem();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dtgDefLisItem.SelectedRows.Count > 0
                && MessageBox.Show("确定删除选中的对照？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Controller.m_mthDelDefLisItem();
            }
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

        private static void s_mthSetupGrid(DataGridView p_dgv, string p_strName, bool p_blnMultiSelect, string[] p_strHeaders, int[] p_intWidths)
        {
            p_dgv.AllowUserToAddRows = false;
            p_dgv.AllowUserToDeleteRows = false;
            p_dgv.BackgroundColor = SystemColors.Window;
            p_dgv.Dock = DockStyle.Fill;
            p_dgv.MultiSelect = p_blnMultiSelect;
            p_dgv.Name = p_strName;
            p_dgv.ReadOnly = true;
            p_dgv.RowHeadersWidth = 24;
            p_dgv.RowTemplate.Height = 23;
            p_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            for (int i = 0; i < p_strHeaders.Length; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = p_strHeaders[i];
                // 宽度为 0 的列 (项目ID) 隐藏
                if (p_intWidths[i] > 0)
                {
                    col.Width = p_intWidths[i];
                }
                else
                {
                    col.Visible = false;
                }
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                p_dgv.Columns.Add(col);
            }
        }

        private static Panel s_pnlFind(Label p_lbl, string p_strText, TextBox p_txt, string p_strName)
        {
            Panel pnl = new Panel();
            p_lbl.AutoSize = true;
            p_lbl.Location = new Point(6, 9);
            p_lbl.Text = p_strText;
            p_txt.Location = new Point(66, 5);
            p_txt.Name = p_strName;
            p_txt.Size = new Size(200, 21);
            pnl.Controls.Add(p_lbl);
            pnl.Controls.Add(p_txt);
            pnl.Dock = DockStyle.Top;
            pnl.Size = new Size(300, 32);
            return pnl;
        }

        private void InitializeComponent()
        {
            this.splitMain = new SplitContainer();
            this.splitTop = new SplitContainer();
            this.dtgItemList = new DataGridView();
            this.dtgCheckList = new DataGridView();
            this.dtgDefLisItem = new DataGridView();
            this.lblPEItem = new Label();
            this.txtPEItem = new TextBox();
            this.lblCheckList = new Label();
            this.txtCheckList = new TextBox();
            this.pnlButton = new Panel();
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            ((ISupportInitialize)(this.dtgItemList)).BeginInit();
            ((ISupportInitialize)(this.dtgCheckList)).BeginInit();
            ((ISupportInitialize)(this.dtgDefLisItem)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.splitTop.Panel1.SuspendLayout();
            this.splitTop.Panel2.SuspendLayout();
            this.splitTop.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // grids
            // 
            s_mthSetupGrid(this.dtgItemList, "dtgItemList", false,
                new string[] { "科室", "项目代码", "项目名称", "项目ID" }, new int[] { 100, 90, 160, 0 });
            s_mthSetupGrid(this.dtgCheckList, "dtgCheckList", true,
                new string[] { "参数ID", "检验参数", "单位", "报告序号", "拼音码", "五笔码", "标本类型", "临床意义" },
                new int[] { 80, 150, 60, 60, 60, 60, 80, 150 });
            s_mthSetupGrid(this.dtgDefLisItem, "dtgDefLisItem", true,
                new string[] { "科室", "项目代码", "体检项目", "检验参数ID", "检验参数", "体检项目ID" },
                new int[] { 100, 90, 160, 90, 160, 0 });
            // 
            // find panels
            // 
            this.pnlItemFind = s_pnlFind(this.lblPEItem, "体检项目", this.txtPEItem, "txtPEItem");
            this.txtPEItem.KeyDown += new KeyEventHandler(this.txtPEItem_KeyDown);
            this.pnlCheckFind = s_pnlFind(this.lblCheckList, "检验参数", this.txtCheckList, "txtCheckList");
            this.txtCheckList.KeyDown += new KeyEventHandler(this.txtCheckList_KeyDown);
            // 
            // splitTop
            // 
            this.splitTop.Dock = DockStyle.Fill;
            this.splitTop.Panel1.Controls.Add(this.dtgItemList);
            this.splitTop.Panel1.Controls.Add(this.pnlItemFind);
            this.splitTop.Panel2.Controls.Add(this.dtgCheckList);
            this.splitTop.Panel2.Controls.Add(this.pnlCheckFind);
            this.splitTop.Size = new Size(884, 300);
            this.splitTop.SplitterDistance = 380;
            // 
            // pnlButton
            // 
            this.btnAdd.Location = new Point(10, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(90, 27);
            this.btnAdd.Text = "添加对照(&A)";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnDelete.Location = new Point(106, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(90, 27);
            this.btnDelete.Text = "删除对照(&D)";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.Location = new Point(202, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(90, 27);
            this.btnClose.Text = "关闭(&X)";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlButton.Controls.Add(this.btnAdd);
            this.pnlButton.Controls.Add(this.btnDelete);
            this.pnlButton.Controls.Add(this.btnClose);
            this.pnlButton.Dock = DockStyle.Top;
            this.pnlButton.Size = new Size(884, 40);
            // 
            // splitMain
            // 
            this.splitMain.Dock = DockStyle.Fill;
            this.splitMain.Orientation = Orientation.Horizontal;
            this.splitMain.Panel1.Controls.Add(this.splitTop);
            this.splitMain.Panel2.Controls.Add(this.dtgDefLisItem);
            this.splitMain.Panel2.Controls.Add(this.pnlButton);
            this.splitMain.Size = new Size(884, 561);
            this.splitMain.SplitterDistance = 300;
            // 
            // frmDefLisItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(884, 561);
            this.Controls.Add(this.splitMain);
            this.Name = "frmDefLisItem";
            this.Text = "体检项目与检验参数对照";
            this.Load += new EventHandler(this.frmDefLisItem_Load);
            ((ISupportInitialize)(this.dtgItemList)).EndInit();
            ((ISupportInitialize)(this.dtgCheckList)).EndInit();
            ((ISupportInitialize)(this.dtgDefLisItem)).EndInit();
            this.pnlButton.ResumeLayout(false);
            this.splitTop.Panel1.ResumeLayout(false);
            this.splitTop.Panel2.ResumeLayout(false);
            this.splitTop.ResumeLayout(false);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

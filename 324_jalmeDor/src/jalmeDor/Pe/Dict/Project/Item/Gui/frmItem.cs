using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Project.Item.Gui
{
    /// <summary>
    /// 体检项目维护: 左边为科室/项目树 (lsvDepartName, 节点 Tag 为 {编码, 根|部门|项目}, 科室展开时加载其项目),
    /// 右边为项目资料。新增时在项目名称处回车, 按名称/编码/拼音/五笔在收费项目中查找 (dgShow), 选中后带入;
    /// OperType 为 1 (从收费项目添加) 时必须选到收费项目, 为 2 (自定义项目) 时找不到则自动生成项目编码 (clsCtl_Item)。
    /// </summary>
    public class frmItem : frmMDI_Child_Base
    {
        private IContainer components = null;
        /// <summary>
        /// 添加方式: 1 从收费项目添加, 2 自定义项目
        /// </summary>
        internal int OperType = 1;
        /// <summary>
        /// dgShow 中选中的行
        /// </summary>
        internal int index = 0;
        internal TreeView lsvDepartName;
        internal ctlTextBoxItemSelected m_ctlItems;
        internal TextBox txtDepartName;
        internal TextBox txtDisporder;
        internal TextBox txtItemName;
        internal TextBox txtItemCode;
        internal TextBox txtCommName;
        internal ComboBox cboSex;
        internal TextBox txtItemUnit;
        internal TextBox txtPrice;
        internal ComboBox cboResultType;
        internal TextBox txtRefLower;
        internal TextBox txtRefUpper;
        internal TextBox txtRefResult;
        internal ComboBox cboHintLower;
        internal ComboBox cboHintUpper;
        internal TextBox txtPyCode;
        internal TextBox txtWmCode;
        internal TextBox txtSefdefcode;
        internal ComboBox cboRecflag;
        internal ComboBox cboInstFlag;
        internal ComboBox cboPFlag;
        internal ComboBox cboRecClusFlag;
        internal ComboBox cboImage;
        internal TextBox txtImageName;
        internal CheckBox cboBoldFlag;
        internal CheckBox chkCharge;
        internal CheckBox chkPeflag;
        internal DataGridView dgShow;
        private SplitContainer splitContainer1;
        private Panel pnlSearch;
        private Label lblSearch;
        private Panel pnlInfo;
        private Panel pnlButton;
        private Button btnAdd;
        private Button btnSave;
        private Button btnDelete;
        private Button btnAbandon;
        private Button btnClose;
        private ContextMenuStrip cmsTree;
        private ToolStripMenuItem mnuAddCharge;
        private ToolStripMenuItem mnuAddCustom;

        public frmItem()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_Item();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_Item Controller
        {
            get { return (clsCtl_Item)this.objController; }
        }

        private void frmItem_Load(object sender, EventArgs e)
        {
            // 收费项目 (供项目名称处回车查找)
            DataTable dtbCharge = new DataTable();
            new clsDcl_Item().m_lngGetChargeitem(ref dtbCharge);
            this.Controller.dtvChargeItem = new DataView(dtbCharge ?? new DataTable());
            this.Controller.m_mthInit();
        }

        private void lsvDepartName_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Controller.m_ChangeText();
        }

        private void lsvDepartName_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            this.Controller.m_mthExpand(this.lsvDepartName, e.Node);
        }

        private void m_ctlItems_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            this.Controller.m_mthItemSelectedChanged();
        }

        private void txtItemName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && this.txtItemName.Text.Trim().Length > 0)
            {
                this.Controller.m_GetChargeitem();
            }
        }

        private void m_mthSelectCharge()
        {
            if (this.dgShow.CurrentRow != null)
            {
                this.index = this.dgShow.CurrentRow.Index;
                this.Controller.m_SelectdgShow();
            }
        }

        private void dgShow_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.m_mthSelectCharge();
            }
        }

        private void dgShow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                this.m_mthSelectCharge();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.dgShow.Height = 0;
                this.txtItemName.Focus();
            }
        }

        private void m_mthAdd(int p_intOperType)
        {
            this.OperType = p_intOperType;
            this.txtPrice.Enabled = p_intOperType != 1;
            this.Controller.m_AddInfos();
            this.txtItemName.Focus();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.m_mthAdd(1);
        }

        private void mnuAddCharge_Click(object sender, EventArgs e)
        {
            this.m_mthAdd(1);
        }

        private void mnuAddCustom_Click(object sender, EventArgs e)
        {
            this.m_mthAdd(2);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Controller.m_SaveItemInfos();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.Controller.m_DeleteItem();
        }

        private void btnAbandon_Click(object sender, EventArgs e)
        {
            this.Controller.m_Adandon();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Controller.m_Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void m_mthAddField(string p_strText, Control p_ctlInput, int p_intCol, int p_intRow)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(10 + p_intCol * 250, 14 + p_intRow * 30);
            lbl.Text = p_strText;
            p_ctlInput.Location = new Point(90 + p_intCol * 250, 10 + p_intRow * 30);
            if (!(p_ctlInput is CheckBox))
            {
                p_ctlInput.Size = new Size(150, 21);
            }
            p_ctlInput.TabIndex = p_intRow * 2 + p_intCol;
            this.pnlInfo.Controls.Add(lbl);
            this.pnlInfo.Controls.Add(p_ctlInput);
        }

        private static ComboBox s_cboNew(string p_strName, bool p_blnList, params object[] p_objItems)
        {
            ComboBox cbo = new ComboBox();
            cbo.Name = p_strName;
            cbo.DropDownStyle = p_blnList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            cbo.Items.AddRange(p_objItems);
            return cbo;
        }

        private static TextBox s_txtNew(string p_strName)
        {
            TextBox txt = new TextBox();
            txt.Name = p_strName;
            return txt;
        }

        private static DataGridViewTextBoxColumn s_colNew(string p_strHeader, string p_strProperty, int p_intWidth)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = p_strHeader;
            col.DataPropertyName = p_strProperty;
            col.Width = p_intWidth;
            col.ReadOnly = true;
            return col;
        }

        private Button m_btnNew(string p_strName, string p_strText, int p_intIndex, EventHandler p_evtClick)
        {
            Button btn = new Button();
            btn.Name = p_strName;
            btn.Location = new Point(10 + p_intIndex * 86, 8);
            btn.Size = new Size(80, 27);
            btn.TabIndex = 60 + p_intIndex;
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
            this.m_ctlItems = new ctlTextBoxItemSelected();
            this.lsvDepartName = new TreeView();
            this.cmsTree = new ContextMenuStrip(this.components);
            this.mnuAddCharge = new ToolStripMenuItem();
            this.mnuAddCustom = new ToolStripMenuItem();
            this.pnlInfo = new Panel();
            this.pnlButton = new Panel();
            this.dgShow = new DataGridView();
            this.txtDepartName = s_txtNew("txtDepartName");
            this.txtDisporder = s_txtNew("txtDisporder");
            this.txtItemName = s_txtNew("txtItemName");
            this.txtItemCode = s_txtNew("txtItemCode");
            this.txtCommName = s_txtNew("txtCommName");
            this.txtItemUnit = s_txtNew("txtItemUnit");
            this.txtPrice = s_txtNew("txtPrice");
            this.txtRefLower = s_txtNew("txtRefLower");
            this.txtRefUpper = s_txtNew("txtRefUpper");
            this.txtRefResult = s_txtNew("txtRefResult");
            this.txtPyCode = s_txtNew("txtPyCode");
            this.txtWmCode = s_txtNew("txtWmCode");
            this.txtSefdefcode = s_txtNew("txtSefdefcode");
            this.txtImageName = s_txtNew("txtImageName");
            this.cboSex = s_cboNew("cboSex", true, "全部", "男", "女");
            this.cboResultType = s_cboNew("cboResultType", true, "文本型", "数值型");
            this.cboHintLower = s_cboNew("cboHintLower", false, "↓", "L");
            this.cboHintUpper = s_cboNew("cboHintUpper", false, "↑", "H");
            this.cboRecflag = s_cboNew("cboRecflag", true, "接收", "不接收");
            this.cboInstFlag = s_cboNew("cboInstFlag", true, "启用", "禁用");
            this.cboPFlag = s_cboNew("cboPFlag", true, "打印", "不打印");
            this.cboRecClusFlag = s_cboNew("cboRecClusFlag", false, "天", "周", "月", "年");
            this.cboImage = s_cboNew("cboImage", true, "有", "无");
            this.cboBoldFlag = new CheckBox();
            this.chkCharge = new CheckBox();
            this.chkPeflag = new CheckBox();
            ((ISupportInitialize)(this.dgShow)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSearch: 项目查找
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new Point(4, 10);
            this.lblSearch.Text = "查找";
            this.m_ctlItems.Location = new Point(36, 6);
            this.m_ctlItems.Name = "m_ctlItems";
            this.m_ctlItems.Size = new Size(190, 21);
            this.m_ctlItems.ItemSelectedChanged += new ItemSelectedEventHandler(this.m_ctlItems_ItemSelectedChanged);
            this.pnlSearch.Controls.Add(this.lblSearch);
            this.pnlSearch.Controls.Add(this.m_ctlItems);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Size = new Size(240, 34);
            // 
            // lsvDepartName
            // 
            this.mnuAddCharge.Text = "从收费项目添加";
            this.mnuAddCharge.Click += new EventHandler(this.mnuAddCharge_Click);
            this.mnuAddCustom.Text = "添加自定义项目";
            this.mnuAddCustom.Click += new EventHandler(this.mnuAddCustom_Click);
            this.cmsTree.Items.AddRange(new ToolStripItem[] { this.mnuAddCharge, this.mnuAddCustom });
            this.lsvDepartName.ContextMenuStrip = this.cmsTree;
            this.lsvDepartName.Dock = DockStyle.Fill;
            this.lsvDepartName.HideSelection = false;
            this.lsvDepartName.Name = "lsvDepartName";
            this.lsvDepartName.AfterSelect += new TreeViewEventHandler(this.lsvDepartName_AfterSelect);
            this.lsvDepartName.BeforeExpand += new TreeViewCancelEventHandler(this.lsvDepartName_BeforeExpand);
            // 
            // pnlInfo: 项目资料
            // 
            this.txtDepartName.ReadOnly = true;
            this.txtItemName.KeyDown += new KeyEventHandler(this.txtItemName_KeyDown);
            this.cboBoldFlag.AutoSize = true;
            this.cboBoldFlag.Name = "cboBoldFlag";
            this.cboBoldFlag.Text = "报告粗体";
            this.chkCharge.AutoSize = true;
            this.chkCharge.Name = "chkCharge";
            this.chkCharge.Text = "收费项目";
            this.chkPeflag.AutoSize = true;
            this.chkPeflag.Name = "chkPeflag";
            this.chkPeflag.Text = "体检项目";
            this.m_mthAddField("所属科室", this.txtDepartName, 0, 0);
            this.m_mthAddField("顺 序 号", this.txtDisporder, 1, 0);
            this.m_mthAddField("项目名称", this.txtItemName, 0, 1);
            this.m_mthAddField("项目代码", this.txtItemCode, 1, 1);
            this.m_mthAddField("通用名称", this.txtCommName, 0, 2);
            this.m_mthAddField("性    别", this.cboSex, 1, 2);
            this.m_mthAddField("单    位", this.txtItemUnit, 0, 3);
            this.m_mthAddField("价    格", this.txtPrice, 1, 3);
            this.m_mthAddField("结果类型", this.cboResultType, 0, 4);
            this.m_mthAddField("参考结果", this.txtRefResult, 1, 4);
            this.m_mthAddField("参考下限", this.txtRefLower, 0, 5);
            this.m_mthAddField("参考上限", this.txtRefUpper, 1, 5);
            this.m_mthAddField("下限提示", this.cboHintLower, 0, 6);
            this.m_mthAddField("上限提示", this.cboHintUpper, 1, 6);
            this.m_mthAddField("拼音简码", this.txtPyCode, 0, 7);
            this.m_mthAddField("五 笔 码", this.txtWmCode, 1, 7);
            this.m_mthAddField("自定义码", this.txtSefdefcode, 0, 8);
            this.m_mthAddField("结果录入", this.cboRecflag, 1, 8);
            this.m_mthAddField("启用标志", this.cboInstFlag, 0, 9);
            this.m_mthAddField("打印标志", this.cboPFlag, 1, 9);
            this.m_mthAddField("复诊间隔", this.cboRecClusFlag, 0, 10);
            this.m_mthAddField("相关图片", this.cboImage, 1, 10);
            this.m_mthAddField("图片名称", this.txtImageName, 0, 11);
            this.m_mthAddField("", this.cboBoldFlag, 1, 11);
            this.m_mthAddField("", this.chkCharge, 0, 12);
            this.m_mthAddField("", this.chkPeflag, 1, 12);
            this.cboSex.SelectedIndex = 0;
            this.cboImage.SelectedIndex = 0;
            this.cboInstFlag.SelectedIndex = 0;
            this.cboPFlag.SelectedIndex = 0;
            this.cboRecflag.SelectedIndex = 0;
            // 
            // dgShow: 收费项目 (列序: 0 名称, 1 编码, 2 拼音码, 3 五笔码, 4 规格, 5 价格, 6 项目ID, 7 通用名)
            // 
            this.dgShow.AllowUserToAddRows = false;
            this.dgShow.AllowUserToDeleteRows = false;
            this.dgShow.AutoGenerateColumns = false;
            this.dgShow.BackgroundColor = SystemColors.Window;
            this.dgShow.Columns.AddRange(new DataGridViewColumn[] {
                s_colNew("项目名称", "itemname_vchr", 160), s_colNew("项目编码", "itemcode_vchr", 90),
                s_colNew("拼音码", "itempycode_chr", 70), s_colNew("五笔码", "itemwbcode_chr", 70),
                s_colNew("规格", "itemspec_vchr", 80), s_colNew("价格", "itemprice_mny", 60),
                s_colNew("项目ID", "itemid_chr", 90), s_colNew("通用名", "itemcommname_vchr", 120) });
            this.dgShow.Location = new Point(90, 71);
            this.dgShow.MultiSelect = false;
            this.dgShow.Name = "dgShow";
            this.dgShow.ReadOnly = true;
            this.dgShow.RowHeadersVisible = false;
            this.dgShow.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgShow.Size = new Size(500, 0);
            this.dgShow.CellDoubleClick += new DataGridViewCellEventHandler(this.dgShow_CellDoubleClick);
            this.dgShow.KeyDown += new KeyEventHandler(this.dgShow_KeyDown);
            this.pnlInfo.Controls.Add(this.dgShow);
            this.dgShow.BringToFront();
            this.pnlInfo.Dock = DockStyle.Fill;
            this.pnlInfo.Name = "pnlInfo";
            // 
            // pnlButton
            // 
            this.btnAdd = this.m_btnNew("btnAdd", "新增(&A)", 0, new EventHandler(this.btnAdd_Click));
            this.btnSave = this.m_btnNew("btnSave", "保存(&S)", 1, new EventHandler(this.btnSave_Click));
            this.btnDelete = this.m_btnNew("btnDelete", "删除(&D)", 2, new EventHandler(this.btnDelete_Click));
            this.btnAbandon = this.m_btnNew("btnAbandon", "放弃(&Z)", 3, new EventHandler(this.btnAbandon_Click));
            this.btnClose = this.m_btnNew("btnClose", "关闭(&X)", 4, new EventHandler(this.btnClose_Click));
            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new Size(520, 44);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.lsvDepartName);
            this.splitContainer1.Panel1.Controls.Add(this.pnlSearch);
            this.splitContainer1.Panel2.Controls.Add(this.pnlInfo);
            this.splitContainer1.Panel2.Controls.Add(this.pnlButton);
            this.splitContainer1.Size = new Size(784, 500);
            this.splitContainer1.SplitterDistance = 240;
            // 
            // frmItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 500);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmItem";
            this.Text = "体检项目维护";
            this.Load += new EventHandler(this.frmItem_Load);
            ((ISupportInitialize)(this.dgShow)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

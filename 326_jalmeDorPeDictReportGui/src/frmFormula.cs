using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 诊断公式维护: 左边为公式树 (节点 Tag 为公式代码, Name 为公式名称) 及名称查找 (dgvQuery 第二列为名称),
    /// 中间为公式资料与公式内容, 右边为体检项目 (lsvItem) 和 LIS 检验项目 (lsvListItems), 双击插入到公式内容
    /// (体检项目按结果类型插入 s_/i_/c_ 加项目ID, 检验项目插入 'lis_编号max|min') (clsCtl_Formula)。
    /// </summary>
    public class frmFormula : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal TreeView trvFormula;
        internal TextBox txtQuickQuery;
        internal DataGridView dgvQuery;
        internal TextBox txtForcode;
        internal TextBox txtFormulaName;
        internal TextBox txtPycode;
        internal TextBox txtWbcode;
        internal ComboBox cboFlag;
        internal ctlTextBoxItemSelected txtDisease;
        internal TextBox txtDescription;
        internal TextBox txtContent;
        internal TextBox txtNote;
        internal ListView lsvItem;
        internal ListView lsvListItems;
        private Label lblQuickQuery;
        private Button cmdNew;
        private Button cmdSave;
        private Button cmdDelete;
        private Button cmdExit;
        private SplitContainer splitLeft;
        private SplitContainer splitRight;
        private Panel pnlQuery;
        private Panel pnlInfo;
        private Panel pnlButton;
        private TabControl tabItems;
        private TabPage tpItem;
        private TabPage tpLisItem;

        public frmFormula()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_Formula();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_Formula Controller
        {
            get { return (clsCtl_Formula)this.objController; }
        }

        private void frmFormula_Load(object sender, EventArgs e)
        {
            this.Controller.m_mthInit();
            this.Controller.m_mthClearAll();
        }

        private void trvFormula_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Controller.m_mthTreeNodeSelected();
        }

        private void txtQuickQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Controller.m_QuickQuery();
            }
        }

        private void dgvQuery_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.Controller.m_QuerySelected(e.RowIndex);
            }
        }

        private void lsvItem_DoubleClick(object sender, EventArgs e)
        {
            if (this.lsvItem.SelectedItems.Count > 0)
            {
                this.Controller.m_mthAddItmeToFor();
            }
        }

        private void lsvListItems_DoubleClick(object sender, EventArgs e)
        {
            if (this.lsvListItems.SelectedItems.Count > 0)
            {
                this.Controller.m_mthAddLisItemTofor();
            }
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthClearAll();
            this.Controller.m_GetNewFormulaNO();
            this.txtFormulaName.Focus();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthSave();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthDelFormula();
        }

        private void cmdExit_Click(object sender, EventArgs e)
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

        private void m_mthAddField(string p_strText, Control p_ctlInput, int p_intCol, int p_intRow, int p_intWidth, int p_intHeight)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(10 + p_intCol * 220, 14 + p_intRow * 30);
            lbl.Text = p_strText;
            p_ctlInput.Location = new Point(80 + p_intCol * 220, 10 + p_intRow * 30);
            p_ctlInput.Size = new Size(p_intWidth, p_intHeight);
            this.pnlInfo.Controls.Add(lbl);
            this.pnlInfo.Controls.Add(p_ctlInput);
        }

        private static ListView s_lsvNew(string p_strName, string[] p_strHeaders, int[] p_intWidths)
        {
            ListView lsv = new ListView();
            for (int i = 0; i < p_strHeaders.Length; i++)
            {
                lsv.Columns.Add(p_strHeaders[i], p_intWidths[i]);
            }
            lsv.Dock = DockStyle.Fill;
            lsv.FullRowSelect = true;
            lsv.GridLines = true;
            lsv.HideSelection = false;
            lsv.MultiSelect = false;
            lsv.Name = p_strName;
            lsv.View = View.Details;
            return lsv;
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

        private Button m_cmdNew(string p_strName, string p_strText, int p_intIndex, EventHandler p_evtClick)
        {
            Button cmd = new Button();
            cmd.Name = p_strName;
            cmd.Location = new Point(10 + p_intIndex * 96, 7);
            cmd.Size = new Size(90, 27);
            cmd.Text = p_strText;
            cmd.Click += p_evtClick;
            this.pnlButton.Controls.Add(cmd);
            return cmd;
        }

        private void InitializeComponent()
        {
            this.splitLeft = new SplitContainer();
            this.splitRight = new SplitContainer();
            this.trvFormula = new TreeView();
            this.pnlQuery = new Panel();
            this.lblQuickQuery = new Label();
            this.txtQuickQuery = new TextBox();
            this.dgvQuery = new DataGridView();
            this.pnlInfo = new Panel();
            this.pnlButton = new Panel();
            this.txtForcode = new TextBox();
            this.txtFormulaName = new TextBox();
            this.txtPycode = new TextBox();
            this.txtWbcode = new TextBox();
            this.cboFlag = new ComboBox();
            this.txtDisease = new ctlTextBoxItemSelected();
            this.txtDescription = new TextBox();
            this.txtContent = new TextBox();
            this.txtNote = new TextBox();
            this.tabItems = new TabControl();
            this.tpItem = new TabPage();
            this.tpLisItem = new TabPage();
            ((ISupportInitialize)(this.dgvQuery)).BeginInit();
            this.splitLeft.Panel1.SuspendLayout();
            this.splitLeft.Panel2.SuspendLayout();
            this.splitLeft.SuspendLayout();
            this.splitRight.Panel1.SuspendLayout();
            this.splitRight.Panel2.SuspendLayout();
            this.splitRight.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.tabItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQuery / dgvQuery: 公式名称查找
            // 
            this.lblQuickQuery.AutoSize = true;
            this.lblQuickQuery.Location = new Point(4, 10);
            this.lblQuickQuery.Text = "查找";
            this.txtQuickQuery.Location = new Point(36, 6);
            this.txtQuickQuery.Name = "txtQuickQuery";
            this.txtQuickQuery.Size = new Size(180, 21);
            this.txtQuickQuery.KeyDown += new KeyEventHandler(this.txtQuickQuery_KeyDown);
            this.pnlQuery.Controls.Add(this.lblQuickQuery);
            this.pnlQuery.Controls.Add(this.txtQuickQuery);
            this.pnlQuery.Dock = DockStyle.Top;
            this.pnlQuery.Size = new Size(230, 34);
            this.dgvQuery.AllowUserToAddRows = false;
            this.dgvQuery.AllowUserToDeleteRows = false;
            this.dgvQuery.AutoGenerateColumns = false;
            this.dgvQuery.BackgroundColor = SystemColors.Window;
            this.dgvQuery.Columns.Add(s_colNew("公式代码", "forcode_vchr", 70));
            this.dgvQuery.Columns.Add(s_colNew("公式名称", "forname_vchr", 140));
            this.dgvQuery.Dock = DockStyle.Bottom;
            this.dgvQuery.Name = "dgvQuery";
            this.dgvQuery.ReadOnly = true;
            this.dgvQuery.RowHeadersVisible = false;
            this.dgvQuery.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvQuery.Size = new Size(230, 160);
            this.dgvQuery.Visible = false;
            this.dgvQuery.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvQuery_CellDoubleClick);
            this.trvFormula.Dock = DockStyle.Fill;
            this.trvFormula.HideSelection = false;
            this.trvFormula.Name = "trvFormula";
            this.trvFormula.AfterSelect += new TreeViewEventHandler(this.trvFormula_AfterSelect);
            // 
            // pnlInfo: 公式资料
            // 
            this.txtForcode.Name = "txtForcode";
            this.txtFormulaName.Name = "txtFormulaName";
            this.txtPycode.Name = "txtPycode";
            this.txtWbcode.Name = "txtWbcode";
            this.cboFlag.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFlag.Items.AddRange(new object[] { "是", "否" });
            this.cboFlag.Name = "cboFlag";
            this.txtDisease.Name = "txtDisease";
            this.txtDescription.Name = "txtDescription";
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = ScrollBars.Vertical;
            this.txtNote.Name = "txtNote";
            this.m_mthAddField("公式代码", this.txtForcode, 0, 0, 130, 21);
            this.m_mthAddField("公式名称", this.txtFormulaName, 1, 0, 130, 21);
            this.m_mthAddField("拼 音 码", this.txtPycode, 0, 1, 130, 21);
            this.m_mthAddField("五 笔 码", this.txtWbcode, 1, 1, 130, 21);
            this.m_mthAddField("是否启用", this.cboFlag, 0, 2, 130, 21);
            this.m_mthAddField("对应疾病", this.txtDisease, 1, 2, 130, 21);
            this.m_mthAddField("公式描述", this.txtDescription, 0, 3, 350, 21);
            this.m_mthAddField("公式内容", this.txtContent, 0, 4, 350, 140);
            this.m_mthAddField("备    注", this.txtNote, 0, 9, 350, 21);
            this.cboFlag.SelectedIndex = 0;
            this.pnlInfo.Dock = DockStyle.Fill;
            // 
            // pnlButton
            // 
            this.cmdNew = this.m_cmdNew("cmdNew", "新增(&N)", 0, new EventHandler(this.cmdNew_Click));
            this.cmdSave = this.m_cmdNew("cmdSave", "保存(&S)", 1, new EventHandler(this.cmdSave_Click));
            this.cmdDelete = this.m_cmdNew("cmdDelete", "删除(&D)", 2, new EventHandler(this.cmdDelete_Click));
            this.cmdExit = this.m_cmdNew("cmdExit", "退出(&X)", 3, new EventHandler(this.cmdExit_Click));
            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Size = new Size(450, 42);
            // 
            // tabItems: 体检项目与检验项目
            // 
            this.lsvItem = s_lsvNew("lsvItem", new string[] { "项目ID", "项目名称", "结果类型", "拼音码", "五笔码" }, new int[] { 90, 120, 60, 60, 60 });
            this.lsvItem.DoubleClick += new EventHandler(this.lsvItem_DoubleClick);
            this.lsvListItems = s_lsvNew("lsvListItems", new string[] { "检验编号", "检验项目" }, new int[] { 90, 160 });
            this.lsvListItems.DoubleClick += new EventHandler(this.lsvListItems_DoubleClick);
            this.tpItem.Controls.Add(this.lsvItem);
            this.tpItem.Text = "体检项目";
            this.tpLisItem.Controls.Add(this.lsvListItems);
            this.tpLisItem.Text = "检验项目";
            this.tabItems.Controls.Add(this.tpItem);
            this.tabItems.Controls.Add(this.tpLisItem);
            this.tabItems.Dock = DockStyle.Fill;
            // 
            // splitRight
            // 
            this.splitRight.Dock = DockStyle.Fill;
            this.splitRight.Panel1.Controls.Add(this.pnlInfo);
            this.splitRight.Panel1.Controls.Add(this.pnlButton);
            this.splitRight.Panel2.Controls.Add(this.tabItems);
            this.splitRight.Size = new Size(750, 561);
            this.splitRight.SplitterDistance = 450;
            // 
            // splitLeft
            // 
            this.splitLeft.Dock = DockStyle.Fill;
            this.splitLeft.Panel1.Controls.Add(this.trvFormula);
            this.splitLeft.Panel1.Controls.Add(this.dgvQuery);
            this.splitLeft.Panel1.Controls.Add(this.pnlQuery);
            this.splitLeft.Panel2.Controls.Add(this.splitRight);
            this.splitLeft.Size = new Size(984, 561);
            this.splitLeft.SplitterDistance = 230;
            // 
            // frmFormula
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 561);
            this.Controls.Add(this.splitLeft);
            this.Name = "frmFormula";
            this.Text = "诊断公式维护";
            this.Load += new EventHandler(this.frmFormula_Load);
            ((ISupportInitialize)(this.dgvQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.tabItems.ResumeLayout(false);
            this.splitRight.Panel1.ResumeLayout(false);
            this.splitRight.Panel2.ResumeLayout(false);
            this.splitRight.ResumeLayout(false);
            this.splitLeft.Panel1.ResumeLayout(false);
            this.splitLeft.Panel2.ResumeLayout(false);
            this.splitLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

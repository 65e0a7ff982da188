using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 体检疾病字典: 左边为按类别分组的疾病树 (类别节点 ToolTipText 为类别编号, 疾病节点 Tag/Name 为疾病编号),
    /// 右边为疾病资料、疾病建议 (txtSuggestionQuery 查找后带入 txtSuggestion, Tag 为建议编号) 及诊断公式。
    /// 疾病名称查找结果列在 dgvQuery (第一列为疾病编号), 双击定位到树 (clsCtl_PEDisease)。
    /// </summary>
    public class frmPeDisease : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal TreeView trvDisease;
        internal TextBox txtDeaQuery;
        internal DataGridView dgvQuery;
        internal TextBox txtDeaID;
        internal TextBox txtDeaName;
        internal TextBox txtDisporder;
        internal TextBox txtPycode;
        internal TextBox txtWbcode;
        internal ComboBox cboFlag;
        internal TextBox txtDescription;
        internal ctlTextBoxFind txtSuggestionQuery;
        internal TextBox txtSuggestion;
        internal TextBox txtNote;
        internal DataGridView dgvDiseaseFormula;
        internal Button cmdNew;
        private Button cmdSave;
        private Button cmdDelete;
        private Button cmdExit;
        private SplitContainer splitContainer1;
        private Panel pnlQuery;
        private Panel pnlInfo;
        private Panel pnlButton;
        private Label lblDeaQuery;

        public frmPeDisease()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_PEDisease();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_PEDisease Controller
        {
            get { return (clsCtl_PEDisease)this.objController; }
        }

        private void frmPeDisease_Load(object sender, EventArgs e)
        {
            this.Controller.m_mthInit();
        }

        private void trvDisease_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Controller.m_mthTreeNodeSelected();
        }

        private void txtDeaQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.Controller.DeaQuery();
            }
        }

        private void dgvQuery_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.Controller.m_QuerySelected(e.RowIndex);
            }
        }

        private void dgvQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && this.dgvQuery.CurrentRow != null)
            {
                e.Handled = true;
                this.Controller.m_QuerySelected(this.dgvQuery.CurrentRow.Index);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.dgvQuery.Visible = false;
            }
        }

        private void txtSuggestionQuery_ItemSelected(object sender, EventArgs e)
        {
            this.Controller.m_mthGetSuggestion();
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            if (this.cmdNew.Tag == null)
            {
                MessageBox.Show(this, "请先选择疾病类别！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.Controller.m_mthClearAll();
            this.txtDeaName.Focus();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            if (this.cmdNew.Tag == null)
            {
                MessageBox.Show(this, "请先选择疾病类别！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.Controller.m_mthSave();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthDelete();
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
            lbl.Location = new Point(10 + p_intCol * 250, 14 + p_intRow * 30);
            lbl.Text = p_strText;
            p_ctlInput.Location = new Point(80 + p_intCol * 250, 10 + p_intRow * 30);
            p_ctlInput.Size = new Size(p_intWidth, p_intHeight);
            this.pnlInfo.Controls.Add(lbl);
            this.pnlInfo.Controls.Add(p_ctlInput);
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
            this.splitContainer1 = new SplitContainer();
            this.trvDisease = new TreeView();
            this.pnlQuery = new Panel();
            this.lblDeaQuery = new Label();
            this.txtDeaQuery = new TextBox();
            this.dgvQuery = new DataGridView();
            this.pnlInfo = new Panel();
            this.pnlButton = new Panel();
            this.txtDeaID = new TextBox();
            this.txtDeaName = new TextBox();
            this.txtDisporder = new TextBox();
            this.txtPycode = new TextBox();
            this.txtWbcode = new TextBox();
            this.cboFlag = new ComboBox();
            this.txtDescription = new TextBox();
            this.txtSuggestionQuery = new ctlTextBoxFind();
            this.txtSuggestion = new TextBox();
            this.txtNote = new TextBox();
            this.dgvDiseaseFormula = new DataGridView();
            ((ISupportInitialize)(this.dgvQuery)).BeginInit();
            ((ISupportInitialize)(this.dgvDiseaseFormula)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQuery: 疾病名称查找
            // 
            this.lblDeaQuery.AutoSize = true;
            this.lblDeaQuery.Location = new Point(4, 10);
            this.lblDeaQuery.Text = "查找";
            this.txtDeaQuery.Location = new Point(36, 6);
            this.txtDeaQuery.Name = "txtDeaQuery";
            this.txtDeaQuery.Size = new Size(200, 21);
            this.txtDeaQuery.KeyDown += new KeyEventHandler(this.txtDeaQuery_KeyDown);
            this.pnlQuery.Controls.Add(this.lblDeaQuery);
            this.pnlQuery.Controls.Add(this.txtDeaQuery);
            this.pnlQuery.Dock = DockStyle.Top;
            this.pnlQuery.Size = new Size(250, 34);
            // 
            // dgvQuery: 查找结果 (第一列为疾病编号)
            // 
            this.dgvQuery.AllowUserToAddRows = false;
            this.dgvQuery.AllowUserToDeleteRows = false;
            this.dgvQuery.AutoGenerateColumns = false;
            this.dgvQuery.BackgroundColor = SystemColors.Window;
            this.dgvQuery.Columns.Add(s_colNew("编号", "deacode_vchr", 70));
            this.dgvQuery.Columns.Add(s_colNew("疾病名称", "deaname_vchr", 150));
            this.dgvQuery.Dock = DockStyle.Bottom;
            this.dgvQuery.Name = "dgvQuery";
            this.dgvQuery.ReadOnly = true;
            this.dgvQuery.RowHeadersVisible = false;
            this.dgvQuery.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvQuery.Size = new Size(250, 160);
            this.dgvQuery.Visible = false;
            this.dgvQuery.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvQuery_CellDoubleClick);
            this.dgvQuery.KeyDown += new KeyEventHandler(this.dgvQuery_KeyDown);
            // 
            // trvDisease
            // 
            this.trvDisease.Dock = DockStyle.Fill;
            this.trvDisease.HideSelection = false;
            this.trvDisease.Name = "trvDisease";
            this.trvDisease.ShowNodeToolTips = false;
            this.trvDisease.AfterSelect += new TreeViewEventHandler(this.trvDisease_AfterSelect);
            // 
            // pnlInfo: 疾病资料
            // 
            this.txtDeaID.Name = "txtDeaID";
            this.txtDeaID.ReadOnly = true;
            this.txtDeaName.Name = "txtDeaName";
            this.txtDisporder.Name = "txtDisporder";
            this.txtPycode.Name = "txtPycode";
            this.txtWbcode.Name = "txtWbcode";
            this.cboFlag.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFlag.Items.AddRange(new object[] { "是", "否" });
            this.cboFlag.Name = "cboFlag";
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtSuggestionQuery.Name = "txtSuggestionQuery";
            this.txtSuggestionQuery.ItemSelected += new EventHandler(this.txtSuggestionQuery_ItemSelected);
            this.txtSuggestion.Multiline = true;
            this.txtSuggestion.Name = "txtSuggestion";
            this.txtSuggestion.ScrollBars = ScrollBars.Vertical;
            this.txtNote.Name = "txtNote";
            this.m_mthAddField("疾病编号", this.txtDeaID, 0, 0, 160, 21);
            this.m_mthAddField("疾病名称", this.txtDeaName, 1, 0, 160, 21);
            this.m_mthAddField("显示顺序", this.txtDisporder, 0, 1, 160, 21);
            this.m_mthAddField("是否启用", this.cboFlag, 1, 1, 160, 21);
            this.m_mthAddField("拼 音 码", this.txtPycode, 0, 2, 160, 21);
            this.m_mthAddField("五 笔 码", this.txtWbcode, 1, 2, 160, 21);
            this.m_mthAddField("疾病描述", this.txtDescription, 0, 3, 410, 48);
            this.m_mthAddField("建议查找", this.txtSuggestionQuery, 0, 5, 410, 21);
            this.m_mthAddField("疾病建议", this.txtSuggestion, 0, 6, 410, 78);
            this.m_mthAddField("备    注", this.txtNote, 0, 9, 410, 21);
            this.cboFlag.SelectedIndex = 0;
            this.pnlInfo.Dock = DockStyle.Top;
            this.pnlInfo.Size = new Size(520, 310);
            // 
            // dgvDiseaseFormula: 诊断公式 (序号、公式名称、公式内容、描述、备注)
            // 
            this.dgvDiseaseFormula.AllowUserToAddRows = false;
            this.dgvDiseaseFormula.AllowUserToDeleteRows = false;
            this.dgvDiseaseFormula.BackgroundColor = SystemColors.Window;
            this.dgvDiseaseFormula.Columns.Add(s_colNew("序号", null, 40));
            this.dgvDiseaseFormula.Columns.Add(s_colNew("公式名称", null, 120));
            this.dgvDiseaseFormula.Columns.Add(s_colNew("公式内容", null, 160));
            this.dgvDiseaseFormula.Columns.Add(s_colNew("公式描述", null, 120));
            this.dgvDiseaseFormula.Columns.Add(s_colNew("备注", null, 80));
            this.dgvDiseaseFormula.Dock = DockStyle.Fill;
            this.dgvDiseaseFormula.Name = "dgvDiseaseFormula";
            this.dgvDiseaseFormula.ReadOnly = true;
            this.dgvDiseaseFormula.RowHeadersVisible = false;
            // 
            // pnlButton
            // 
            this.cmdNew = this.m_cmdNew("cmdNew", "新增(&N)", 0, new EventHandler(this.cmdNew_Click));
            this.cmdSave = this.m_cmdNew("cmdSave", "保存(&S)", 1, new EventHandler(this.cmdSave_Click));
            this.cmdDelete = this.m_cmdNew("cmdDelete", "删除(&D)", 2, new EventHandler(this.cmdDelete_Click));
            this.cmdExit = this.m_cmdNew("cmdExit", "退出(&X)", 3, new EventHandler(this.cmdExit_Click));
            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Size = new Size(520, 42);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.trvDisease);
            this.splitContainer1.Panel1.Controls.Add(this.dgvQuery);
            this.splitContainer1.Panel1.Controls.Add(this.pnlQuery);
            this.splitContainer1.Panel2.Controls.Add(this.dgvDiseaseFormula);
            this.splitContainer1.Panel2.Controls.Add(this.pnlButton);
            this.splitContainer1.Panel2.Controls.Add(this.pnlInfo);
            this.splitContainer1.Size = new Size(884, 600);
            this.splitContainer1.SplitterDistance = 250;
            // 
            // frmPeDisease
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(884, 600);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmPeDisease";
            this.Text = "体检疾病字典";
            this.Load += new EventHandler(this.frmPeDisease_Load);
            ((ISupportInitialize)(this.dgvQuery)).EndInit();
            ((ISupportInitialize)(this.dgvDiseaseFormula)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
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

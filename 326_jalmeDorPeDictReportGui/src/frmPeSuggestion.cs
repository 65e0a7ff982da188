using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 疾病建议字典: 左边为建议列表 (节点 Name 为建议编号, tvSuggestion.Tag 为正在修改的编号, null 为新增),
    /// 右边为建议编号、内容和是否启用; 查找框回车按编号或内容查找, 结果在 dgvQuery (第一列为编号) (clsCtl_PESuggestion)。
    /// </summary>
    public class frmPeSuggestion : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal TreeView tvSuggestion;
        internal DataGridView dgvQuery;
        internal TextBox txtSuggestioncode;
        internal TextBox txtSuggestion;
        internal ComboBox cbStatus;
        private TextBox txtQuery;
        private Label lblQuery;
        private Label lblCode;
        private Label lblSuggestion;
        private Label lblStatus;
        private Button cmdNew;
        private Button cmdSave;
        private Button cmdDelete;
        private Button cmdExit;
        private SplitContainer splitContainer1;
        private Panel pnlQuery;
        private Panel pnlInfo;

        public frmPeSuggestion()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_PESuggestion();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_PESuggestion Controller
        {
            get { return (clsCtl_PESuggestion)this.objController; }
        }

        private void frmPeSuggestion_Load(object sender, EventArgs e)
        {
            this.Controller.m_mthInit();
            this.Controller.m_ClearAll();
        }

        private void tvSuggestion_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Controller.m_tvSelect(sender, e);
        }

        private void txtQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && this.txtQuery.Text.Trim().Length > 0)
            {
                this.Controller.m_Quickquery(this.txtQuery.Text.Trim());
            }
        }

        private void dgvQuery_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.Controller.m_dgvSelect(sender, e);
        }

        private void dgvQuery_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                this.Controller.m_Query_KeyDown();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.dgvQuery.Visible = false;
            }
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            this.Controller.m_CreateNew();
            this.txtSuggestion.Focus();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            this.Controller.m_Save();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            this.Controller.m_Delete();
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

        private static DataGridViewTextBoxColumn s_colNew(string p_strHeader, string p_strProperty, int p_intWidth)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.HeaderText = p_strHeader;
            col.DataPropertyName = p_strProperty;
            col.Width = p_intWidth;
            col.ReadOnly = true;
            return col;
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.tvSuggestion = new TreeView();
            this.pnlQuery = new Panel();
            this.lblQuery = new Label();
            this.txtQuery = new TextBox();
            this.dgvQuery = new DataGridView();
            this.pnlInfo = new Panel();
            this.lblCode = new Label();
            this.txtSuggestioncode = new TextBox();
            this.lblSuggestion = new Label();
            this.txtSuggestion = new TextBox();
            this.lblStatus = new Label();
            this.cbStatus = new ComboBox();
            this.cmdNew = new Button();
            this.cmdSave = new Button();
            this.cmdDelete = new Button();
            this.cmdExit = new Button();
            ((ISupportInitialize)(this.dgvQuery)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQuery
            // 
            this.lblQuery.AutoSize = true;
            this.lblQuery.Location = new Point(4, 10);
            this.lblQuery.Text = "查找";
            this.txtQuery.Location = new Point(36, 6);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new Size(200, 21);
            this.txtQuery.KeyDown += new KeyEventHandler(this.txtQuery_KeyDown);
            this.pnlQuery.Controls.Add(this.lblQuery);
            this.pnlQuery.Controls.Add(this.txtQuery);
            this.pnlQuery.Dock = DockStyle.Top;
            this.pnlQuery.Size = new Size(250, 34);
            // 
            // dgvQuery (第一列为建议编号)
            // 
            this.dgvQuery.AllowUserToAddRows = false;
            this.dgvQuery.AllowUserToDeleteRows = false;
            this.dgvQuery.AutoGenerateColumns = false;
            this.dgvQuery.BackgroundColor = SystemColors.Window;
            this.dgvQuery.Columns.Add(s_colNew("编号", "deasuggestioncode_vchr", 70));
            this.dgvQuery.Columns.Add(s_colNew("建议内容", "deasuggestion_vchr", 160));
            this.dgvQuery.Dock = DockStyle.Bottom;
            this.dgvQuery.MultiSelect = false;
            this.dgvQuery.Name = "dgvQuery";
            this.dgvQuery.ReadOnly = true;
            this.dgvQuery.RowHeadersVisible = false;
            this.dgvQuery.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvQuery.Size = new Size(250, 180);
            this.dgvQuery.Visible = false;
            this.dgvQuery.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvQuery_CellDoubleClick);
            this.dgvQuery.KeyDown += new KeyEventHandler(this.dgvQuery_KeyDown);
            // 
            // tvSuggestion
            // 
            this.tvSuggestion.Dock = DockStyle.Fill;
            this.tvSuggestion.HideSelection = false;
            this.tvSuggestion.Name = "tvSuggestion";
            this.tvSuggestion.AfterSelect += new TreeViewEventHandler(this.tvSuggestion_AfterSelect);
            // 
            // pnlInfo
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(12, 20);
            this.lblCode.Text = "建议编号";
            this.txtSuggestioncode.Location = new Point(80, 16);
            this.txtSuggestioncode.Name = "txtSuggestioncode";
            this.txtSuggestioncode.ReadOnly = true;
            this.txtSuggestioncode.Size = new Size(160, 21);
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(260, 20);
            this.lblStatus.Text = "是否启用";
            this.cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStatus.Items.AddRange(new object[] { "是", "否" });
            this.cbStatus.Location = new Point(320, 16);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new Size(100, 20);
            this.lblSuggestion.AutoSize = true;
            this.lblSuggestion.Location = new Point(12, 52);
            this.lblSuggestion.Text = "建议内容";
            this.txtSuggestion.Location = new Point(80, 48);
            this.txtSuggestion.Multiline = true;
            this.txtSuggestion.Name = "txtSuggestion";
            this.txtSuggestion.ScrollBars = ScrollBars.Vertical;
            this.txtSuggestion.Size = new Size(440, 240);
            Button[] arrButton = new Button[] { this.cmdNew, this.cmdSave, this.cmdDelete, this.cmdExit };
            string[] arrText = new string[] { "新增(&N)", "保存(&S)", "删除(&D)", "退出(&X)" };
            EventHandler[] arrClick = new EventHandler[] { this.cmdNew_Click, this.cmdSave_Click, this.cmdDelete_Click, this.cmdExit_Click };
            for (int i = 0; i < arrButton.Length; i++)
            {
                arrButton[i].Location = new Point(80 + i * 96, 304);
                arrButton[i].Size = new Size(90, 27);
                arrButton[i].Text = arrText[i];
                arrButton[i].Click += arrClick[i];
                this.pnlInfo.Controls.Add(arrButton[i]);
            }
            this.pnlInfo.Controls.AddRange(new Control[] { this.lblCode, this.txtSuggestioncode, this.lblStatus, this.cbStatus, this.lblSuggestion, this.txtSuggestion });
            this.pnlInfo.Dock = DockStyle.Fill;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.tvSuggestion);
            this.splitContainer1.Panel1.Controls.Add(this.dgvQuery);
            this.splitContainer1.Panel1.Controls.Add(this.pnlQuery);
            this.splitContainer1.Panel2.Controls.Add(this.pnlInfo);
            this.splitContainer1.Size = new Size(834, 461);
            this.splitContainer1.SplitterDistance = 250;
            // 
            // frmPeSuggestion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(834, 461);
            this.Controls.Add(this.splitContainer1);
            this.Name = "frmPeSuggestion";
            this.Text = "疾病建议字典";
            this.Load += new EventHandler(this.frmPeSuggestion_Load);
            ((ISupportInitialize)(this.dgvQuery)).EndInit();
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

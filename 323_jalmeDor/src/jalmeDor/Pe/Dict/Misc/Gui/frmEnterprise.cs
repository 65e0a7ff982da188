namespace jalmeDor.Pe.Dict.Misc.Gui
{
    using jalmeDor.Base.Gui;
    using PinkieControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 体检单位维护: 左边为单位树 (根节点"体检单位", 子节点 Name 为单位编码), 右上为单位资料,
    /// 右下为可选的体检套餐 (dgvSeries: 套餐内、默认、套餐编码、套餐名称、类别编码; 勾选值为 "T"/"F")。
    /// 由此打开单位分组设置 (frmEntGroup) 和专家测试空表导出 (frmExpertEmptyExcel)。
    /// </summary>
    public class frmEnterprise : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal TreeView treeView1;
        internal DataGridView dgvSeries;
        private DataGridViewCheckBoxColumn colInSeries;
        private DataGridViewCheckBoxColumn colDefault;
        private DataGridViewTextBoxColumn colSerCode;
        private DataGridViewTextBoxColumn colSerName;
        private DataGridViewTextBoxColumn colClassCode;
        private SplitContainer splitContainer1;
        private Panel pnlInfo;
        private Panel pnlButton;
        internal TextBox m_txtEntCode;
        internal TextBox m_txtEntName;
        internal TextBox m_txtPYCode;
        internal TextBox m_txtWBCode;
        internal TextBox m_txtDutyOper;
        internal TextBox m_txtTel;
        internal TextBox m_txtFax;
        internal TextBox m_txtPostCode;
        internal TextBox m_txtAddress;
        internal ComboBox m_cboLncClass;
        internal TextBox m_txtWorkOpers;
        internal TextBox m_txtOperBank;
        internal TextBox m_txtBankAccount;
        internal TextBox m_txtPatientCardID;
        internal TextBox m_txtNote;
        private ButtonXP cmdNew;
        private ButtonXP cmdSave;
        private ButtonXP cmdDelete;
        private ButtonXP cmdEntGroup;
        private ButtonXP cmdExpert;
        private ButtonXP cmdExit;

        public frmEnterprise()
        {
            this.InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_Enterprise();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_Enterprise Controller
        {
            get { return (clsCtl_Enterprise)this.objController; }
        }

        private void frmEnterprise_Load(object sender, EventArgs e)
        {
            this.Controller.FillSeries();
            this.Controller.fillTreeview();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Controller.TreeSelect();
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            this.Controller.ClearAll();
            this.Controller.Maxitem();
            this.m_txtEntName.Focus();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            this.dgvSeries.EndEdit();
            if (this.Controller.m_intSaveData() > 0)
            {
                this.Controller.fillTreeview();
                this.Controller.m_FindNewnodes();
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            this.Controller.Delete();
        }

        private void cmdEntGroup_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthSettingEntGroup();
        }

        private void cmdExpert_Click(object sender, EventArgs e)
        {
            this.Controller.m_mthExpertEmptyTable();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.Controller.TextBox_KeyPress(sender, e);
        }

        private void dgvSeries_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // 勾选立即提交, 保存时读到的是当前勾选
            if (e.RowIndex >= 0 && e.ColumnIndex <= 1)
            {
                this.dgvSeries.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvSeries_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // 勾选格的值为 "T"/"F" (Mono 的勾选格提交的是 bool, 不换成 TrueValue/FalseValue)
            if (e.RowIndex >= 0 && e.ColumnIndex <= 1 && this.dgvSeries.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is bool)
            {
                this.dgvSeries.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = (bool)this.dgvSeries.Rows[e.RowIndex].Cells[e.ColumnIndex].Value ? "T" : "F";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void m_mthAddField(string p_strText, Control p_ctlInput, int p_intCol, int p_intRow, int p_intWidth)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Location = new Point(10 + p_intCol * 250, 14 + p_intRow * 30);
            lbl.Text = p_strText;
            p_ctlInput.Location = new Point(80 + p_intCol * 250, 10 + p_intRow * 30);
            p_ctlInput.Size = new Size(p_intWidth, 21);
            p_ctlInput.TabIndex = p_intRow * 2 + p_intCol;
            this.pnlInfo.Controls.Add(lbl);
            this.pnlInfo.Controls.Add(p_ctlInput);
        }

        private DataGridViewTextBoxColumn m_colText(string p_strName, string p_strHeader, int p_intWidth)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = p_strName;
            col.HeaderText = p_strHeader;
            col.Width = p_intWidth;
            col.ReadOnly = true;
            return col;
        }

        private DataGridViewCheckBoxColumn m_colCheck(string p_strName, string p_strHeader)
        {
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
            col.Name = p_strName;
            col.HeaderText = p_strHeader;
            col.Width = 60;
            col.TrueValue = "T";
            col.FalseValue = "F";
            return col;
        }

        private ButtonXP m_cmdNew(string p_strName, string p_strText, int p_intIndex, EventHandler p_evtClick)
        {
            ButtonXP cmd = new ButtonXP();
            cmd.Name = p_strName;
            cmd.Location = new Point(10 + p_intIndex * 96, 8);
            cmd.Size = new Size(90, 28);
            cmd.TabIndex = 40 + p_intIndex;
            cmd.Text = p_strText;
            cmd.Click += p_evtClick;
            this.pnlButton.Controls.Add(cmd);
            return cmd;
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.treeView1 = new TreeView();
            this.pnlInfo = new Panel();
            this.pnlButton = new Panel();
            this.dgvSeries = new DataGridView();
            this.m_txtEntCode = new TextBox();
            this.m_txtEntName = new TextBox();
            this.m_txtPYCode = new TextBox();
            this.m_txtWBCode = new TextBox();
            this.m_txtDutyOper = new TextBox();
            this.m_txtTel = new TextBox();
            this.m_txtFax = new TextBox();
            this.m_txtPostCode = new TextBox();
            this.m_txtAddress = new TextBox();
            this.m_cboLncClass = new ComboBox();
            this.m_txtWorkOpers = new TextBox();
            this.m_txtOperBank = new TextBox();
            this.m_txtBankAccount = new TextBox();
            this.m_txtPatientCardID = new TextBox();
            this.m_txtNote = new TextBox();
            ((ISupportInitialize)(this.dgvSeries)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.pnlButton.SuspendLayout();
            base.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // pnlInfo: 单位资料
            // 
            this.m_txtEntCode.MaxLength = 4;
            this.m_txtEntCode.Name = "m_txtEntCode";
            this.m_txtEntName.Name = "m_txtEntName";
            this.m_txtPYCode.Name = "m_txtPYCode";
            this.m_txtWBCode.Name = "m_txtWBCode";
            this.m_txtDutyOper.Name = "m_txtDutyOper";
            this.m_txtTel.Name = "m_txtTel";
            this.m_txtTel.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            this.m_txtFax.Name = "m_txtFax";
            this.m_txtPostCode.MaxLength = 6;
            this.m_txtPostCode.Name = "m_txtPostCode";
            this.m_txtPostCode.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            this.m_txtAddress.Name = "m_txtAddress";
            this.m_cboLncClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboLncClass.Items.AddRange(new object[] { "国有", "集体", "私营", "外资", "其他" });
            this.m_cboLncClass.Name = "m_cboLncClass";
            this.m_txtWorkOpers.Name = "m_txtWorkOpers";
            this.m_txtWorkOpers.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            this.m_txtOperBank.Name = "m_txtOperBank";
            this.m_txtBankAccount.Name = "m_txtBankAccount";
            this.m_txtPatientCardID.Name = "m_txtPatientCardID";
            this.m_txtNote.Name = "m_txtNote";
            this.m_mthAddField("单位编号", this.m_txtEntCode, 0, 0, 160);
            this.m_mthAddField("单位名称", this.m_txtEntName, 1, 0, 160);
            this.m_mthAddField("拼 音 码", this.m_txtPYCode, 0, 1, 160);
            this.m_mthAddField("五 笔 码", this.m_txtWBCode, 1, 1, 160);
            this.m_mthAddField("负 责 人", this.m_txtDutyOper, 0, 2, 160);
            this.m_mthAddField("经济类型", this.m_cboLncClass, 1, 2, 160);
            this.m_mthAddField("电    话", this.m_txtTel, 0, 3, 160);
            this.m_mthAddField("传    真", this.m_txtFax, 1, 3, 160);
            this.m_mthAddField("邮    编", this.m_txtPostCode, 0, 4, 160);
            this.m_mthAddField("职工人数", this.m_txtWorkOpers, 1, 4, 160);
            this.m_mthAddField("开户银行", this.m_txtOperBank, 0, 5, 160);
            this.m_mthAddField("银行账号", this.m_txtBankAccount, 1, 5, 160);
            this.m_mthAddField("就诊卡号", this.m_txtPatientCardID, 0, 6, 160);
            this.m_mthAddField("地    址", this.m_txtAddress, 1, 6, 160);
            this.m_mthAddField("备    注", this.m_txtNote, 0, 7, 410);
            this.pnlInfo.Dock = DockStyle.Top;
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new Size(560, 250);
            // 
            // pnlButton
            // 
            this.cmdNew = this.m_cmdNew("cmdNew", "新增(&N)", 0, new EventHandler(this.cmdNew_Click));
            this.cmdSave = this.m_cmdNew("cmdSave", "保存(&S)", 1, new EventHandler(this.cmdSave_Click));
            this.cmdDelete = this.m_cmdNew("cmdDelete", "删除(&D)", 2, new EventHandler(this.cmdDelete_Click));
            this.cmdEntGroup = this.m_cmdNew("cmdEntGroup", "单位分组(&G)", 3, new EventHandler(this.cmdEntGroup_Click));
            this.cmdExpert = this.m_cmdNew("cmdExpert", "导出空表(&E)", 4, new EventHandler(this.cmdExpert_Click));
            this.cmdExit = this.m_cmdNew("cmdExit", "退出(&X)", 5, new EventHandler(this.cmdExit_Click));
            this.pnlButton.Dock = DockStyle.Bottom;
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new Size(560, 44);
            // 
            // dgvSeries
            // 
            this.colInSeries = this.m_colCheck("colInSeries", "套餐内");
            this.colDefault = this.m_colCheck("colDefault", "默认");
            this.colSerCode = this.m_colText("colSerCode", "套餐编码", 90);
            this.colSerName = this.m_colText("colSerName", "套餐名称", 220);
            this.colClassCode = this.m_colText("colClassCode", "类别", 60);
            this.dgvSeries.AllowUserToAddRows = false;
            this.dgvSeries.AllowUserToDeleteRows = false;
            this.dgvSeries.BackgroundColor = SystemColors.Window;
            this.dgvSeries.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSeries.Columns.AddRange(new DataGridViewColumn[] { this.colInSeries, this.colDefault, this.colSerCode, this.colSerName, this.colClassCode });
            this.dgvSeries.Dock = DockStyle.Fill;
            this.dgvSeries.Name = "dgvSeries";
            this.dgvSeries.RowHeadersWidth = 24;
            this.dgvSeries.RowTemplate.Height = 23;
            this.dgvSeries.TabIndex = 30;
            this.dgvSeries.CellContentClick += new DataGridViewCellEventHandler(this.dgvSeries_CellContentClick);
            this.dgvSeries.CellValueChanged += new DataGridViewCellEventHandler(this.dgvSeries_CellValueChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel2.Controls.Add(this.dgvSeries);
            this.splitContainer1.Panel2.Controls.Add(this.pnlButton);
            this.splitContainer1.Panel2.Controls.Add(this.pnlInfo);
            this.splitContainer1.Size = new Size(784, 561);
            this.splitContainer1.SplitterDistance = 200;
            // 
            // frmEnterprise
            // 
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(784, 561);
            base.Controls.Add(this.splitContainer1);
            base.Name = "frmEnterprise";
            this.Text = "体检单位";
            base.Load += new EventHandler(this.frmEnterprise_Load);
            ((ISupportInitialize)(this.dgvSeries)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}

namespace jalmeDor.Pe.Dict.Misc.Gui
{
    using jalmeDor.Base.Gui;
    using PinkieControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 职业工种维护: 左边为工种列表 (编码、名称、拼音码、五笔码), 右边为所选工种。
    /// 编码框只读表示修改所选工种, 可编辑表示新增 (clsCtl_WorkType)。
    /// </summary>
    public class frmWorkType : frmMDI_Child_Base
    {
        private IContainer components = null;
        internal ListView lsvWorkInfo;
        private ColumnHeader colCode;
        private ColumnHeader colName;
        private ColumnHeader colPY;
        private ColumnHeader colWB;
        private Panel panel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        internal TextBox txtWorkId;
        internal TextBox txtWorkName;
        internal TextBox m_txtPYCode;
        internal TextBox m_txtWBCode;
        private ButtonXP cmdNew;
        private ButtonXP cmdSave;
        private ButtonXP cmdDelete;
        private ButtonXP cmdExit;

        public frmWorkType()
        {
            this.InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_WorkType();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmWorkType_Load(object sender, EventArgs e)
        {
            this.lsvWorkInfo.Items.Clear();
            ((clsCtl_WorkType)this.objController).m_mthInitListView();
        }

        private void lsvWorkInfo_Click(object sender, EventArgs e)
        {
            ((clsCtl_WorkType)this.objController).m_mthGetbyId();
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            ((clsCtl_WorkType)this.objController).m_mthAddNew();
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            ((clsCtl_WorkType)this.objController).m_mthSave();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            ((clsCtl_WorkType)this.objController).m_mthDelete();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lsvWorkInfo = new ListView();
            this.colCode = new ColumnHeader();
            this.colName = new ColumnHeader();
            this.colPY = new ColumnHeader();
            this.colWB = new ColumnHeader();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtWorkId = new TextBox();
            this.txtWorkName = new TextBox();
            this.m_txtPYCode = new TextBox();
            this.m_txtWBCode = new TextBox();
            this.cmdNew = new ButtonXP();
            this.cmdSave = new ButtonXP();
            this.cmdDelete = new ButtonXP();
            this.cmdExit = new ButtonXP();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            // 
            // lsvWorkInfo
            // 
            this.colCode.Text = "编码";
            this.colCode.Width = 80;
            this.colName.Text = "职业工种名称";
            this.colName.Width = 220;
            this.colPY.Text = "拼音码";
            this.colPY.Width = 90;
            this.colWB.Text = "五笔码";
            this.colWB.Width = 90;
            this.lsvWorkInfo.Columns.AddRange(new ColumnHeader[] { this.colCode, this.colName, this.colPY, this.colWB });
            this.lsvWorkInfo.Dock = DockStyle.Fill;
            this.lsvWorkInfo.FullRowSelect = true;
            this.lsvWorkInfo.GridLines = true;
            this.lsvWorkInfo.HideSelection = false;
            this.lsvWorkInfo.MultiSelect = false;
            this.lsvWorkInfo.Name = "lsvWorkInfo";
            this.lsvWorkInfo.TabIndex = 0;
            this.lsvWorkInfo.View = View.Details;
            this.lsvWorkInfo.Click += new EventHandler(this.lsvWorkInfo_Click);
            // 
            // panel1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 24);
            this.label1.Text = "编    码";
            this.txtWorkId.Location = new Point(80, 20);
            this.txtWorkId.MaxLength = 10;
            this.txtWorkId.Name = "txtWorkId";
            this.txtWorkId.ReadOnly = true;
            this.txtWorkId.Size = new Size(170, 21);
            this.txtWorkId.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(14, 58);
            this.label2.Text = "工种名称";
            this.txtWorkName.Location = new Point(80, 54);
            this.txtWorkName.MaxLength = 50;
            this.txtWorkName.Name = "txtWorkName";
            this.txtWorkName.Size = new Size(170, 21);
            this.txtWorkName.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(14, 92);
            this.label3.Text = "拼 音 码";
            this.m_txtPYCode.Location = new Point(80, 88);
            this.m_txtPYCode.MaxLength = 20;
            this.m_txtPYCode.Name = "m_txtPYCode";
            this.m_txtPYCode.Size = new Size(170, 21);
            this.m_txtPYCode.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(14, 126);
            this.label4.Text = "五 笔 码";
            this.m_txtWBCode.Location = new Point(80, 122);
            this.m_txtWBCode.MaxLength = 20;
            this.m_txtWBCode.Name = "m_txtWBCode";
            this.m_txtWBCode.Size = new Size(170, 21);
            this.m_txtWBCode.TabIndex = 4;
            this.cmdNew.Location = new Point(16, 170);
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.Size = new Size(110, 28);
            this.cmdNew.TabIndex = 5;
            this.cmdNew.Text = "新增(&N)";
            this.cmdNew.Click += new EventHandler(this.cmdNew_Click);
            this.cmdSave.Location = new Point(140, 170);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new Size(110, 28);
            this.cmdSave.TabIndex = 6;
            this.cmdSave.Text = "保存(&S)";
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdDelete.Location = new Point(16, 208);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new Size(110, 28);
            this.cmdDelete.TabIndex = 7;
            this.cmdDelete.Text = "删除(&D)";
            this.cmdDelete.Click += new EventHandler(this.cmdDelete_Click);
            this.cmdExit.Location = new Point(140, 208);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new Size(110, 28);
            this.cmdExit.TabIndex = 8;
            this.cmdExit.Text = "退出(&X)";
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.txtWorkId, this.label2, this.txtWorkName, this.label3,
                this.m_txtPYCode, this.label4, this.m_txtWBCode, this.cmdNew, this.cmdSave, this.cmdDelete, this.cmdExit });
            this.panel1.Dock = DockStyle.Right;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(270, 461);
            this.panel1.TabIndex = 1;
            // 
            // frmWorkType
            // 
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(784, 461);
            base.Controls.Add(this.lsvWorkInfo);
            base.Controls.Add(this.panel1);
            base.Name = "frmWorkType";
            this.Text = "职业工种";
            base.Load += new EventHandler(this.frmWorkType_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}

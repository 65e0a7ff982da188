namespace jalmeDor.CommunityModule
{
    partial class frmEditSign
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_lsvEidtSign = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_cmdDelete = new System.Windows.Forms.Button();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtSign = new System.Windows.Forms.TextBox();
            this.m_lsvView = new System.Windows.Forms.ListView();
            this.m_txtName = new System.Windows.Forms.ColumnHeader();
            this.m_txtSex = new System.Windows.Forms.ColumnHeader();
            this.m_txtBirth = new System.Windows.Forms.ColumnHeader();
            this.m_txtAddr = new System.Windows.Forms.ColumnHeader();
            this.m_txtPatientID = new System.Windows.Forms.ColumnHeader();
            this.inhabitantcode_chr = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_txtIDCard = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lsvEidtSign
            // 
            this.m_lsvEidtSign.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_lsvEidtSign.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.m_lsvEidtSign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvEidtSign.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvEidtSign.ForeColor = System.Drawing.Color.Black;
            this.m_lsvEidtSign.FullRowSelect = true;
            this.m_lsvEidtSign.GridLines = true;
            this.m_lsvEidtSign.HideSelection = false;
            this.m_lsvEidtSign.Location = new System.Drawing.Point(0, 35);
            this.m_lsvEidtSign.MultiSelect = false;
            this.m_lsvEidtSign.Name = "m_lsvEidtSign";
            this.m_lsvEidtSign.Size = new System.Drawing.Size(581, 303);
            this.m_lsvEidtSign.TabIndex = 195;
            this.m_lsvEidtSign.UseCompatibleStateImageBehavior = false;
            this.m_lsvEidtSign.View = System.Windows.Forms.View.Details;
            this.m_lsvEidtSign.SelectedIndexChanged += new System.EventHandler(this.m_lsvEidtType_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 43;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "姓名";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "健康档案号";
            this.columnHeader3.Width = 400;
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.Location = new System.Drawing.Point(91, 11);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(87, 35);
            this.m_cmdAdd.TabIndex = 199;
            this.m_cmdAdd.Text = "新增(&N)";
            this.m_cmdAdd.UseVisualStyleBackColor = true;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Location = new System.Drawing.Point(195, 11);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(87, 35);
            this.m_cmdSave.TabIndex = 16;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.Location = new System.Drawing.Point(299, 11);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(87, 35);
            this.m_cmdDelete.TabIndex = 201;
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.UseVisualStyleBackColor = true;
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Location = new System.Drawing.Point(403, 11);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(87, 35);
            this.m_cmdExit.TabIndex = 202;
            this.m_cmdExit.Text = "关闭(&E)";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "参与人:";
            // 
            // m_txtSign
            // 
            this.m_txtSign.Location = new System.Drawing.Point(71, 8);
            this.m_txtSign.Name = "m_txtSign";
            this.m_txtSign.Size = new System.Drawing.Size(131, 23);
            this.m_txtSign.TabIndex = 0;
            this.m_txtSign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtSign_KeyDown);
            // 
            // m_lsvView
            // 
            this.m_lsvView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_txtName,
            this.m_txtSex,
            this.m_txtBirth,
            this.m_txtIDCard,
            this.m_txtAddr,
            this.m_txtPatientID,
            this.inhabitantcode_chr});
            this.m_lsvView.FullRowSelect = true;
            this.m_lsvView.GridLines = true;
            this.m_lsvView.HideSelection = false;
            this.m_lsvView.Location = new System.Drawing.Point(9, 35);
            this.m_lsvView.Name = "m_lsvView";
            this.m_lsvView.Size = new System.Drawing.Size(561, 203);
            this.m_lsvView.TabIndex = 451;
            this.m_lsvView.UseCompatibleStateImageBehavior = false;
            this.m_lsvView.View = System.Windows.Forms.View.Details;
            this.m_lsvView.Visible = false;
            this.m_lsvView.DoubleClick += new System.EventHandler(this.m_lsvView_DoubleClick);
            this.m_lsvView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_lsvView_KeyDown);
            // 
            // m_txtName
            // 
            this.m_txtName.Text = "姓名";
            this.m_txtName.Width = 70;
            // 
            // m_txtSex
            // 
            this.m_txtSex.Text = "性别";
            this.m_txtSex.Width = 50;
            // 
            // m_txtBirth
            // 
            this.m_txtBirth.Text = "出生日期";
            this.m_txtBirth.Width = 90;
            // 
            // m_txtAddr
            // 
            this.m_txtAddr.Text = "家庭住址";
            this.m_txtAddr.Width = 190;
            // 
            // m_txtPatientID
            // 
            this.m_txtPatientID.Text = "PatientID";
            this.m_txtPatientID.Width = 0;
            // 
            // inhabitantcode_chr
            // 
            this.inhabitantcode_chr.Text = "健康档案号";
            this.inhabitantcode_chr.Width = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_lsvView);
            this.panel1.Controls.Add(this.m_lsvEidtSign);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(581, 338);
            this.panel1.TabIndex = 452;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.m_txtSign);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(581, 35);
            this.panel3.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_cmdAdd);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_cmdExit);
            this.panel2.Controls.Add(this.m_cmdDelete);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 280);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(581, 58);
            this.panel2.TabIndex = 453;
            // 
            // m_txtIDCard
            // 
            this.m_txtIDCard.Text = "身份证号";
            this.m_txtIDCard.Width = 140;
            // 
            // frmEditSign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(207)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(581, 338);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.MinimumSize = new System.Drawing.Size(478, 372);
            this.Name = "frmEditSign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑签名";
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.ListView m_lsvEidtSign;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Button m_cmdDelete;
        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView m_lsvView;
        private System.Windows.Forms.ColumnHeader m_txtName;
        private System.Windows.Forms.ColumnHeader m_txtSex;
        private System.Windows.Forms.ColumnHeader m_txtBirth;
        private System.Windows.Forms.ColumnHeader m_txtAddr;
        private System.Windows.Forms.ColumnHeader m_txtPatientID;
        private System.Windows.Forms.ColumnHeader inhabitantcode_chr;
        internal System.Windows.Forms.TextBox m_txtSign;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ColumnHeader m_txtIDCard;
    }
}

namespace jalmeDor.CommunityModule
{
    partial class frmInhabitantTransferInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.m_lvResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtMarriage = new System.Windows.Forms.TextBox();
            this.m_txtSex = new System.Windows.Forms.TextBox();
            this.m_txtName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtWorkUnit = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.m_txtBirthDate = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.m_txtIDCard = new System.Windows.Forms.TextBox();
            this.m_txtInhabitantCode = new System.Windows.Forms.TextBox();
            this.m_txtTreatCode = new System.Windows.Forms.TextBox();
            this.m_cmdClose = new System.Windows.Forms.Button();
            this.m_cmdQuery = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lvResult
            // 
            this.m_lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader7,
            this.columnHeader4,
            this.columnHeader8,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader9});
            this.m_lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lvResult.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lvResult.FullRowSelect = true;
            this.m_lvResult.GridLines = true;
            this.m_lvResult.HideSelection = false;
            this.m_lvResult.Location = new System.Drawing.Point(0, 118);
            this.m_lvResult.MultiSelect = false;
            this.m_lvResult.Name = "m_lvResult";
            this.m_lvResult.OwnerDraw = true;
            this.m_lvResult.Size = new System.Drawing.Size(763, 357);
            this.m_lvResult.TabIndex = 1;
            this.m_lvResult.UseCompatibleStateImageBehavior = false;
            this.m_lvResult.View = System.Windows.Forms.View.Details;
            this.m_lvResult.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lvResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lvResult.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lvResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lvResult.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "变动日期";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "变动类型";
            this.columnHeader2.Width = 110;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "原社区";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "新社区";
            this.columnHeader7.Width = 161;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "原家庭编号";
            this.columnHeader4.Width = 110;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "新家庭编号";
            this.columnHeader8.Width = 110;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "原户主关系";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "新户主关系";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "变动原因";
            this.columnHeader9.Width = 200;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_txtMarriage);
            this.panel1.Controls.Add(this.m_txtSex);
            this.panel1.Controls.Add(this.m_txtName);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.m_txtWorkUnit);
            this.panel1.Controls.Add(this.label48);
            this.panel1.Controls.Add(this.m_txtBirthDate);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.m_txtIDCard);
            this.panel1.Controls.Add(this.m_txtInhabitantCode);
            this.panel1.Controls.Add(this.m_txtTreatCode);
            this.panel1.Controls.Add(this.m_cmdClose);
            this.panel1.Controls.Add(this.m_cmdQuery);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(763, 118);
            this.panel1.TabIndex = 0;
            // 
            // m_txtMarriage
            // 
            this.m_txtMarriage.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtMarriage.ForeColor = System.Drawing.Color.Black;
            this.m_txtMarriage.Location = new System.Drawing.Point(80, 80);
            this.m_txtMarriage.Name = "m_txtMarriage";
            this.m_txtMarriage.ReadOnly = true;
            this.m_txtMarriage.Size = new System.Drawing.Size(132, 26);
            this.m_txtMarriage.TabIndex = 6;
            // 
            // m_txtSex
            // 
            this.m_txtSex.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtSex.ForeColor = System.Drawing.Color.Black;
            this.m_txtSex.Location = new System.Drawing.Point(80, 45);
            this.m_txtSex.Name = "m_txtSex";
            this.m_txtSex.ReadOnly = true;
            this.m_txtSex.Size = new System.Drawing.Size(132, 26);
            this.m_txtSex.TabIndex = 3;
            // 
            // m_txtName
            // 
            this.m_txtName.BackColor = System.Drawing.SystemColors.Control;
            this.m_txtName.ForeColor = System.Drawing.Color.Black;
            this.m_txtName.Location = new System.Drawing.Point(80, 10);
            this.m_txtName.Name = "m_txtName";
            this.m_txtName.ReadOnly = true;
            this.m_txtName.Size = new System.Drawing.Size(132, 26);
            this.m_txtName.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 69;
            this.label6.Text = "婚姻状况:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(224, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 20);
            this.label5.TabIndex = 71;
            this.label5.Text = "工作单位:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 20);
            this.label4.TabIndex = 70;
            this.label4.Text = "性    别:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(224, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 72;
            this.label3.Text = "出生日期:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 74;
            this.label1.Text = "居民姓名:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(431, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 68;
            this.label2.Text = "身份证号:";
            // 
            // m_txtWorkUnit
            // 
            this.m_txtWorkUnit.Location = new System.Drawing.Point(294, 80);
            this.m_txtWorkUnit.MaxLength = 10;
            this.m_txtWorkUnit.Name = "m_txtWorkUnit";
            this.m_txtWorkUnit.ReadOnly = true;
            this.m_txtWorkUnit.Size = new System.Drawing.Size(339, 26);
            this.m_txtWorkUnit.TabIndex = 7;
            this.m_txtWorkUnit.TabStop = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(224, 13);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(68, 20);
            this.label48.TabIndex = 73;
            this.label48.Text = "居民编号:";
            // 
            // m_txtBirthDate
            // 
            this.m_txtBirthDate.Location = new System.Drawing.Point(294, 45);
            this.m_txtBirthDate.MaxLength = 10;
            this.m_txtBirthDate.Name = "m_txtBirthDate";
            this.m_txtBirthDate.ReadOnly = true;
            this.m_txtBirthDate.Size = new System.Drawing.Size(125, 26);
            this.m_txtBirthDate.TabIndex = 4;
            this.m_txtBirthDate.TabStop = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(431, 13);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(68, 20);
            this.label32.TabIndex = 67;
            this.label32.Text = "诊疗卡号:";
            // 
            // m_txtIDCard
            // 
            this.m_txtIDCard.Location = new System.Drawing.Point(501, 45);
            this.m_txtIDCard.MaxLength = 10;
            this.m_txtIDCard.Name = "m_txtIDCard";
            this.m_txtIDCard.ReadOnly = true;
            this.m_txtIDCard.Size = new System.Drawing.Size(132, 26);
            this.m_txtIDCard.TabIndex = 5;
            this.m_txtIDCard.TabStop = false;
            // 
            // m_txtInhabitantCode
            // 
            this.m_txtInhabitantCode.Location = new System.Drawing.Point(294, 10);
            this.m_txtInhabitantCode.MaxLength = 10;
            this.m_txtInhabitantCode.Name = "m_txtInhabitantCode";
            this.m_txtInhabitantCode.ReadOnly = true;
            this.m_txtInhabitantCode.Size = new System.Drawing.Size(125, 26);
            this.m_txtInhabitantCode.TabIndex = 1;
            this.m_txtInhabitantCode.TabStop = false;
            // 
            // m_txtTreatCode
            // 
            this.m_txtTreatCode.Location = new System.Drawing.Point(501, 10);
            this.m_txtTreatCode.MaxLength = 10;
            this.m_txtTreatCode.Name = "m_txtTreatCode";
            this.m_txtTreatCode.ReadOnly = true;
            this.m_txtTreatCode.Size = new System.Drawing.Size(132, 26);
            this.m_txtTreatCode.TabIndex = 2;
            this.m_txtTreatCode.TabStop = false;
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.BackColor = System.Drawing.Color.White;
            this.m_cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdClose.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdClose.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdClose.Location = new System.Drawing.Point(644, 77);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Size = new System.Drawing.Size(104, 30);
            this.m_cmdClose.TabIndex = 9;
            this.m_cmdClose.Text = "返回(Esc)";
            this.m_cmdClose.UseVisualStyleBackColor = false;
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            this.m_cmdClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdClose.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdQuery
            // 
            this.m_cmdQuery.BackColor = System.Drawing.Color.White;
            this.m_cmdQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdQuery.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdQuery.Location = new System.Drawing.Point(644, 39);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Size = new System.Drawing.Size(104, 30);
            this.m_cmdQuery.TabIndex = 8;
            this.m_cmdQuery.Text = "检索(F5)";
            this.m_cmdQuery.UseVisualStyleBackColor = false;
            this.m_cmdQuery.Click += new System.EventHandler(this.m_cmdQuery_Click);
            this.m_cmdQuery.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdQuery.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdQuery.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // frmInhabitantTransferInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_cmdClose;
            this.ClientSize = new System.Drawing.Size(763, 475);
            this.ControlBox = false;
            this.Controls.Add(this.m_lvResult);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmInhabitantTransferInfo";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "居民变动信息";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInhabitantTransferInfo_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ListView m_lvResult;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.TextBox m_txtMarriage;
        internal System.Windows.Forms.TextBox m_txtSex;
        internal System.Windows.Forms.TextBox m_txtName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtWorkUnit;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox m_txtBirthDate;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox m_txtIDCard;
        private System.Windows.Forms.TextBox m_txtInhabitantCode;
        private System.Windows.Forms.TextBox m_txtTreatCode;
        private System.Windows.Forms.Button m_cmdClose;
        private System.Windows.Forms.Button m_cmdQuery;
    }
}

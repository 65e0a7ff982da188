namespace jalmeDor.CommunityModule
{
    partial class frmAddAllergic
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddAllergic));
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.m_dtpAllergicTime = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_listAllergic = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_cmdDelete = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_txtRemark = new jalmeDor.Base.Control.ctlComboBox();
            this.m_txtAllergicName = new jalmeDor.Base.Control.ctlComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdExit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdExit.Location = new System.Drawing.Point(361, 15);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(94, 32);
            this.m_cmdExit.TabIndex = 3;
            this.m_cmdExit.Text = "退出(&E)";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            this.m_cmdExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdExit.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdExit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdAdd.Location = new System.Drawing.Point(13, 15);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(94, 32);
            this.m_cmdAdd.TabIndex = 1;
            this.m_cmdAdd.Text = "新增(&A)";
            this.m_cmdAdd.UseVisualStyleBackColor = true;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            this.m_cmdAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdAdd.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSave.Location = new System.Drawing.Point(129, 15);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(94, 32);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_dtpAllergicTime
            // 
            this.m_dtpAllergicTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_dtpAllergicTime.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.m_dtpAllergicTime.Location = new System.Drawing.Point(315, 11);
            this.m_dtpAllergicTime.m_EnmDateTimeFormat = jalmeDor.Base.Control.EnmDateTimeFormat.YearMonthDay;
            this.m_dtpAllergicTime.Mask = "0000年90月90日";
            this.m_dtpAllergicTime.Name = "m_dtpAllergicTime";
            this.m_dtpAllergicTime.Size = new System.Drawing.Size(134, 26);
            this.m_dtpAllergicTime.TabIndex = 1;
            this.m_dtpAllergicTime.ValidatingType = typeof(System.DateTime);
            this.m_dtpAllergicTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label3.Location = new System.Drawing.Point(243, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 286;
            this.label3.Text = "过敏时间:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.Location = new System.Drawing.Point(14, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 287;
            this.label1.Text = "过敏药物:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label5.Location = new System.Drawing.Point(17, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 20);
            this.label5.TabIndex = 287;
            this.label5.Text = "备      注:";
            // 
            // m_listAllergic
            // 
            this.m_listAllergic.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader10});
            this.m_listAllergic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listAllergic.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_listAllergic.FullRowSelect = true;
            this.m_listAllergic.GridLines = true;
            this.m_listAllergic.HideSelection = false;
            this.m_listAllergic.Location = new System.Drawing.Point(0, 83);
            this.m_listAllergic.MultiSelect = false;
            this.m_listAllergic.Name = "m_listAllergic";
            this.m_listAllergic.OwnerDraw = true;
            this.m_listAllergic.Size = new System.Drawing.Size(468, 202);
            this.m_listAllergic.TabIndex = 2;
            this.m_listAllergic.TabStop = false;
            this.m_listAllergic.UseCompatibleStateImageBehavior = false;
            this.m_listAllergic.View = System.Windows.Forms.View.Details;
            this.m_listAllergic.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_listAllergic.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_listAllergic.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_listAllergic.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_listAllergic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_listAllergic_MouseClick);
            this.m_listAllergic.StyleChanged += new System.EventHandler(this.listView_SizeChanged);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "过敏药物名称";
            this.columnHeader6.Width = 180;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "过敏时间";
            this.columnHeader7.Width = 130;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "备注";
            this.columnHeader10.Width = 130;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_cmdAdd);
            this.panel1.Controls.Add(this.m_cmdExit);
            this.panel1.Controls.Add(this.m_cmdDelete);
            this.panel1.Controls.Add(this.m_cmdSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 285);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 63);
            this.panel1.TabIndex = 1;
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDelete.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdDelete.Location = new System.Drawing.Point(245, 15);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Size = new System.Drawing.Size(94, 32);
            this.m_cmdDelete.TabIndex = 2;
            this.m_cmdDelete.Text = "删除(&D)";
            this.m_cmdDelete.UseVisualStyleBackColor = true;
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            this.m_cmdDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdDelete.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdDelete.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_txtRemark);
            this.panel2.Controls.Add(this.m_txtAllergicName);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.m_dtpAllergicTime);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(468, 83);
            this.panel2.TabIndex = 0;
            // 
            // m_txtRemark
            // 
            this.m_txtRemark.AccessibleDescription = "";
            this.m_txtRemark.BorderColor = System.Drawing.Color.Silver;
            this.m_txtRemark.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtRemark.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtRemark.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtRemark.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtRemark.ListBackColor = System.Drawing.Color.White;
            this.m_txtRemark.ListForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtRemark.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtRemark.Location = new System.Drawing.Point(85, 45);
            this.m_txtRemark.m_BlnEnableItemEventMenu = true;
            this.m_txtRemark.MaxLength = 200;
            this.m_txtRemark.Name = "m_txtRemark";
            this.m_txtRemark.SelectedIndex = -1;
            this.m_txtRemark.SelectedItem = null;
            this.m_txtRemark.SelectionStart = 0;
            this.m_txtRemark.Size = new System.Drawing.Size(364, 26);
            this.m_txtRemark.TabIndex = 2;
            this.m_txtRemark.TextBackColor = System.Drawing.Color.White;
            this.m_txtRemark.TextForeColor = System.Drawing.Color.Black;
            this.m_txtRemark.DropDown += new System.EventHandler(this.m_mthComboBox_DropDown);
            this.m_txtRemark.evtAddItem += new System.EventHandler(this.m_mthComboBox_Additem);
            this.m_txtRemark.evtModifyItem += new System.EventHandler(this.m_mthComboBox_Modifyitem);
            this.m_txtRemark.evtDelItem += new System.EventHandler(this.m_mthComboBox_Deleteitem);
            this.m_txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // m_txtAllergicName
            // 
            this.m_txtAllergicName.AccessibleDescription = "";
            this.m_txtAllergicName.BorderColor = System.Drawing.Color.Silver;
            this.m_txtAllergicName.DropButtonBackColor = System.Drawing.Color.White;
            this.m_txtAllergicName.DropButtonCursor = System.Windows.Forms.Cursors.Default;
            this.m_txtAllergicName.DropButtonForeColor = System.Drawing.Color.Black;
            this.m_txtAllergicName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_txtAllergicName.flatFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtAllergicName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtAllergicName.ListBackColor = System.Drawing.Color.White;
            this.m_txtAllergicName.ListForeColor = System.Drawing.Color.Black;
            this.m_txtAllergicName.ListSelectedBackColor = System.Drawing.Color.Blue;
            this.m_txtAllergicName.ListSelectedForeColor = System.Drawing.Color.White;
            this.m_txtAllergicName.Location = new System.Drawing.Point(85, 12);
            this.m_txtAllergicName.m_BlnEnableItemEventMenu = true;
            this.m_txtAllergicName.MaxLength = 200;
            this.m_txtAllergicName.Name = "m_txtAllergicName";
            this.m_txtAllergicName.SelectedIndex = -1;
            this.m_txtAllergicName.SelectedItem = null;
            this.m_txtAllergicName.SelectionStart = 0;
            this.m_txtAllergicName.Size = new System.Drawing.Size(138, 26);
            this.m_txtAllergicName.TabIndex = 0;
            this.m_txtAllergicName.TextBackColor = System.Drawing.Color.White;
            this.m_txtAllergicName.TextForeColor = System.Drawing.Color.Black;
            this.m_txtAllergicName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_Controls_KeyDown);
            // 
            // frmAddAllergic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.m_cmdExit;
            this.ClientSize = new System.Drawing.Size(468, 348);
            this.Controls.Add(this.m_listAllergic);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.Name = "frmAddAllergic";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑过敏史";
            this.Load += new System.EventHandler(this.frmAddAllergic_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Button m_cmdSave;
        internal System.Windows.Forms.ListView m_listAllergic;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpAllergicTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button m_cmdDelete;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal jalmeDor.Base.Control.ctlComboBox m_txtRemark;
        internal jalmeDor.Base.Control.ctlComboBox m_txtAllergicName;
    }
}

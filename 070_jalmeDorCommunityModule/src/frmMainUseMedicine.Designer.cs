namespace jalmeDor.CommunityModule
{
    partial class frmMainUseMedicine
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_txtDosage = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtUsage = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.m_txtMedicineName = new jalmeDor.Ehr.Control.txtListView(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_rdbBFY = new System.Windows.Forms.RadioButton();
            this.m_rdbJD = new System.Windows.Forms.RadioButton();
            this.m_rdbGL = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.m_lblTitle1 = new System.Windows.Forms.Label();
            this.m_txtTime = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_lblTitle2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.m_lsvMainUseMedicine = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdDel = new System.Windows.Forms.Button();
            this.m_cmdCancel = new System.Windows.Forms.Button();
            this.m_cmdAdd = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_cmdSave = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.m_txtDosage);
            this.panel1.Controls.Add(this.m_txtUsage);
            this.panel1.Controls.Add(this.m_txtMedicineName);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.m_lblTitle1);
            this.panel1.Controls.Add(this.m_txtTime);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.m_lblTitle2);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(724, 95);
            this.panel1.TabIndex = 0;
            // 
            // m_txtDosage
            // 
            this.m_txtDosage.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSource;
            this.m_txtDosage.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtDosage.Location = new System.Drawing.Point(604, 15);
            this.m_txtDosage.m_blnFocuseShow = true;
            this.m_txtDosage.m_blnIsReGetData = true;
            this.m_txtDosage.m_blnPagination = true;
            this.m_txtDosage.m_BlnSendTabSelectOK = true;
            this.m_txtDosage.m_dtbDataSourse = null;
            this.m_txtDosage.m_intDelayTime = 100;
            this.m_txtDosage.m_intPageRows = 10;
            this.m_txtDosage.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtDosage.m_listViewSize = new System.Drawing.Point(611, 170);
            this.m_txtDosage.m_strFieldsArr = new string[] {
                "itemid_chr",
                "itemname_vchr",
                "itempycode_chr",
                "itemwbcode_chr"};
            this.m_txtDosage.m_strSaveField = "itemid_chr";
            this.m_txtDosage.m_strShowField = "itemname_vchr";
            this.m_txtDosage.m_strSQL = null;
            this.m_txtDosage.Name = "m_txtDosage";
            this.m_txtDosage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtDosage.Size = new System.Drawing.Size(96, 26);
            this.m_txtDosage.TabIndex = 2;
            this.m_txtDosage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_txtUsage
            // 
            this.m_txtUsage.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSource;
            this.m_txtUsage.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtUsage.Location = new System.Drawing.Point(425, 15);
            this.m_txtUsage.m_blnFocuseShow = true;
            this.m_txtUsage.m_blnIsReGetData = true;
            this.m_txtUsage.m_blnPagination = true;
            this.m_txtUsage.m_BlnSendTabSelectOK = true;
            this.m_txtUsage.m_dtbDataSourse = null;
            this.m_txtUsage.m_intDelayTime = 100;
            this.m_txtUsage.m_intPageRows = 10;
            this.m_txtUsage.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtUsage.m_listViewSize = new System.Drawing.Point(200, 140);
            this.m_txtUsage.m_strFieldsArr = new string[] {
                "itemid_chr",
                "itemname_vchr",
                "itempycode_chr",
                "itemwbcode_chr"};
            this.m_txtUsage.m_strSaveField = "usageid_chr";
            this.m_txtUsage.m_strShowField = "usagename_vchr";
            this.m_txtUsage.m_strSQL = null;
            this.m_txtUsage.Name = "m_txtUsage";
            this.m_txtUsage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtUsage.Size = new System.Drawing.Size(123, 26);
            this.m_txtUsage.TabIndex = 1;
            this.m_txtUsage.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtUsage_GetListDataSource);
            // 
            // m_txtMedicineName
            // 
            this.m_txtMedicineName.findDataMode = jalmeDor.Ehr.Control.txtListView.findMode.fromDataSource;
            this.m_txtMedicineName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtMedicineName.Location = new System.Drawing.Point(88, 15);
            this.m_txtMedicineName.m_blnFocuseShow = true;
            this.m_txtMedicineName.m_blnIsReGetData = true;
            this.m_txtMedicineName.m_blnPagination = true;
            this.m_txtMedicineName.m_BlnSendTabSelectOK = true;
            this.m_txtMedicineName.m_dtbDataSourse = null;
            this.m_txtMedicineName.m_intDelayTime = 100;
            this.m_txtMedicineName.m_intPageRows = 10;
            this.m_txtMedicineName.m_ListViewAlign = jalmeDor.Ehr.Control.txtListView.ListViewAlign.Left;
            this.m_txtMedicineName.m_listViewSize = new System.Drawing.Point(611, 170);
            this.m_txtMedicineName.m_strFieldsArr = new string[] {
                "itemid_chr",
                "itemname_vchr",
                "itempycode_chr",
                "itemwbcode_chr"};
            this.m_txtMedicineName.m_strSaveField = "itemid_chr";
            this.m_txtMedicineName.m_strShowField = "itemname_vchr";
            this.m_txtMedicineName.m_strSQL = null;
            this.m_txtMedicineName.Name = "m_txtMedicineName";
            this.m_txtMedicineName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_txtMedicineName.Size = new System.Drawing.Size(281, 26);
            this.m_txtMedicineName.TabIndex = 0;
            this.m_txtMedicineName.ItemSelectedOK += new jalmeDor.Ehr.Control.txtListView.EventItemSelectedOK(this.m_txtMedicineName_ItemSelectedOK);
            this.m_txtMedicineName.GetListDataSource += new jalmeDor.Ehr.Control.txtListView.EventExecuteGetDataMethod(this.m_txtMedicineName_GetListDataSource);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.m_rdbBFY);
            this.panel3.Controls.Add(this.m_rdbJD);
            this.panel3.Controls.Add(this.m_rdbGL);
            this.panel3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.panel3.Location = new System.Drawing.Point(466, 51);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 28);
            this.panel3.TabIndex = 4;
            // 
            // m_rdbBFY
            // 
            this.m_rdbBFY.AutoSize = true;
            this.m_rdbBFY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbBFY.Location = new System.Drawing.Point(128, 2);
            this.m_rdbBFY.Name = "m_rdbBFY";
            this.m_rdbBFY.Size = new System.Drawing.Size(68, 24);
            this.m_rdbBFY.TabIndex = 2;
            this.m_rdbBFY.TabStop = true;
            this.m_rdbBFY.Text = "不服药";
            this.m_rdbBFY.UseVisualStyleBackColor = true;
            this.m_rdbBFY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_rdbJD
            // 
            this.m_rdbJD.AutoSize = true;
            this.m_rdbJD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbJD.Location = new System.Drawing.Point(69, 2);
            this.m_rdbJD.Name = "m_rdbJD";
            this.m_rdbJD.Size = new System.Drawing.Size(54, 24);
            this.m_rdbJD.TabIndex = 1;
            this.m_rdbJD.TabStop = true;
            this.m_rdbJD.Text = "间断";
            this.m_rdbJD.UseVisualStyleBackColor = true;
            this.m_rdbJD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // m_rdbGL
            // 
            this.m_rdbGL.AutoSize = true;
            this.m_rdbGL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_rdbGL.Location = new System.Drawing.Point(9, 2);
            this.m_rdbGL.Name = "m_rdbGL";
            this.m_rdbGL.Size = new System.Drawing.Size(54, 24);
            this.m_rdbGL.TabIndex = 0;
            this.m_rdbGL.TabStop = true;
            this.m_rdbGL.Text = "规律";
            this.m_rdbGL.UseVisualStyleBackColor = true;
            this.m_rdbGL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.Location = new System.Drawing.Point(380, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "药物依从性:";
            // 
            // m_lblTitle1
            // 
            this.m_lblTitle1.AutoSize = true;
            this.m_lblTitle1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lblTitle1.Location = new System.Drawing.Point(16, 18);
            this.m_lblTitle1.Name = "m_lblTitle1";
            this.m_lblTitle1.Size = new System.Drawing.Size(68, 20);
            this.m_lblTitle1.TabIndex = 2;
            this.m_lblTitle1.Text = "药物名称:";
            // 
            // m_txtTime
            // 
            this.m_txtTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_txtTime.Location = new System.Drawing.Point(88, 53);
            this.m_txtTime.Name = "m_txtTime";
            this.m_txtTime.Size = new System.Drawing.Size(281, 26);
            this.m_txtTime.TabIndex = 3;
            this.m_txtTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_mthTxtEnter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label3.Location = new System.Drawing.Point(560, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "用量:";
            // 
            // m_lblTitle2
            // 
            this.m_lblTitle2.AutoSize = true;
            this.m_lblTitle2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lblTitle2.Location = new System.Drawing.Point(381, 18);
            this.m_lblTitle2.Name = "m_lblTitle2";
            this.m_lblTitle2.Size = new System.Drawing.Size(40, 20);
            this.m_lblTitle2.TabIndex = 2;
            this.m_lblTitle2.Text = "用法:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label10.Location = new System.Drawing.Point(16, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 2;
            this.label10.Text = "用药时间:";
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "用法";
            this.columnHeader27.Width = 100;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "药物名称";
            this.columnHeader29.Width = 300;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "用量";
            this.columnHeader30.Width = 100;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "用药时间";
            this.columnHeader1.Width = 100;
            // 
            // m_lsvMainUseMedicine
            // 
            this.m_lsvMainUseMedicine.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader27,
            this.columnHeader30,
            this.columnHeader1,
            this.columnHeader2});
            this.m_lsvMainUseMedicine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvMainUseMedicine.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_lsvMainUseMedicine.FullRowSelect = true;
            this.m_lsvMainUseMedicine.GridLines = true;
            this.m_lsvMainUseMedicine.Location = new System.Drawing.Point(0, 95);
            this.m_lsvMainUseMedicine.MultiSelect = false;
            this.m_lsvMainUseMedicine.Name = "m_lsvMainUseMedicine";
            this.m_lsvMainUseMedicine.OwnerDraw = true;
            this.m_lsvMainUseMedicine.Size = new System.Drawing.Size(724, 271);
            this.m_lsvMainUseMedicine.TabIndex = 1;
            this.m_lsvMainUseMedicine.UseCompatibleStateImageBehavior = false;
            this.m_lsvMainUseMedicine.View = System.Windows.Forms.View.Details;
            this.m_lsvMainUseMedicine.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView_ColumnWidthChanged);
            this.m_lsvMainUseMedicine.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_DrawColumnHeader);
            this.m_lsvMainUseMedicine.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_DrawItem);
            this.m_lsvMainUseMedicine.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_DrawSubItem);
            this.m_lsvMainUseMedicine.SizeChanged += new System.EventHandler(this.listView_SizeChanged);
            this.m_lsvMainUseMedicine.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_lsvMainUseMedicine_MouseClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "药物依从性";
            this.columnHeader2.Width = 100;
            // 
            // m_cmdDel
            // 
            this.m_cmdDel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdDel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdDel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdDel.Location = new System.Drawing.Point(366, 25);
            this.m_cmdDel.Name = "m_cmdDel";
            this.m_cmdDel.Size = new System.Drawing.Size(110, 35);
            this.m_cmdDel.TabIndex = 2;
            this.m_cmdDel.Text = "删除(&D)";
            this.m_cmdDel.UseVisualStyleBackColor = true;
            this.m_cmdDel.Click += new System.EventHandler(this.m_cmdDel_Click);
            this.m_cmdDel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdDel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdDel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdCancel.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdCancel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdCancel.Location = new System.Drawing.Point(508, 25);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new System.Drawing.Size(110, 35);
            this.m_cmdCancel.TabIndex = 3;
            this.m_cmdCancel.Text = "返回(&C)";
            this.m_cmdCancel.UseVisualStyleBackColor = true;
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            this.m_cmdCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdCancel.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_cmdAdd
            // 
            this.m_cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdAdd.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdAdd.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdAdd.Location = new System.Drawing.Point(84, 25);
            this.m_cmdAdd.Name = "m_cmdAdd";
            this.m_cmdAdd.Size = new System.Drawing.Size(110, 35);
            this.m_cmdAdd.TabIndex = 1;
            this.m_cmdAdd.Text = "新加(&A)";
            this.m_cmdAdd.UseVisualStyleBackColor = true;
            this.m_cmdAdd.Click += new System.EventHandler(this.m_cmdAdd_Click);
            this.m_cmdAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdAdd.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.m_cmdAdd);
            this.panel2.Controls.Add(this.m_cmdSave);
            this.panel2.Controls.Add(this.m_cmdCancel);
            this.panel2.Controls.Add(this.m_cmdDel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 366);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(724, 85);
            this.panel2.TabIndex = 2;
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.m_cmdSave.Location = new System.Drawing.Point(225, 25);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new System.Drawing.Size(110, 35);
            this.m_cmdSave.TabIndex = 0;
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.UseVisualStyleBackColor = true;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_cmdSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // frmMainUseMedicine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(724, 451);
            this.Controls.Add(this.m_lsvMainUseMedicine);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmMainUseMedicine";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "主要用药情况";
            this.Load += new System.EventHandler(this.frmMainUseMedicine_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMainUseMedicine_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_lblTitle1;
        internal System.Windows.Forms.TextBox m_txtTime;
        private System.Windows.Forms.Label m_lblTitle2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        internal System.Windows.Forms.ListView m_lsvMainUseMedicine;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button m_cmdDel;
        private System.Windows.Forms.Button m_cmdCancel;
        private System.Windows.Forms.Button m_cmdAdd;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_cmdSave;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton m_rdbBFY;
        private System.Windows.Forms.RadioButton m_rdbJD;
        private System.Windows.Forms.RadioButton m_rdbGL;
        private System.Windows.Forms.Label label3;
        internal jalmeDor.Ehr.Control.txtListView m_txtDosage;
        internal jalmeDor.Ehr.Control.txtListView m_txtUsage;
        internal jalmeDor.Ehr.Control.txtListView m_txtMedicineName;
    }
}

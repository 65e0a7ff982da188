namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class frmAnaRecordDataList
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gpbLifeDataList = new System.Windows.Forms.GroupBox();
            this.dgvLifeDataList = new System.Windows.Forms.DataGridView();
            this.btnMaximize_LifeData = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.gpbEventList = new System.Windows.Forms.GroupBox();
            this.dgvEventList = new System.Windows.Forms.DataGridView();
            this.colEvent_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvent_Image = new System.Windows.Forms.DataGridViewImageColumn();
            this.colEvent_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEvent_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMaximize_Event = new System.Windows.Forms.Button();
            this.gpbUseMedList = new System.Windows.Forms.GroupBox();
            this.dgvUseMedList = new System.Windows.Forms.DataGridView();
            this.colDrug_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrug_UseType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrug_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrug_Usage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrug_UseTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrug_Dosage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrug_DosageUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDrug_StopTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMaximize_UseMed = new System.Windows.Forms.Button();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.gpbLifeDataList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLifeDataList)).BeginInit();
            this.gpbEventList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEventList)).BeginInit();
            this.gpbUseMedList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUseMedList)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbLifeDataList
            // 
            this.gpbLifeDataList.Controls.Add(this.dgvLifeDataList);
            this.gpbLifeDataList.Controls.Add(this.btnMaximize_LifeData);
            this.gpbLifeDataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbLifeDataList.Location = new System.Drawing.Point(0, 0);
            this.gpbLifeDataList.Name = "gpbLifeDataList";
            this.gpbLifeDataList.Size = new System.Drawing.Size(544, 350);
            this.gpbLifeDataList.TabIndex = 0;
            this.gpbLifeDataList.TabStop = false;
            this.gpbLifeDataList.Text = "体征数据一览表";
            // 
            // dgvLifeDataList
            // 
            this.dgvLifeDataList.AllowUserToAddRows = false;
            this.dgvLifeDataList.AllowUserToDeleteRows = false;
            this.dgvLifeDataList.AllowUserToResizeColumns = false;
            this.dgvLifeDataList.AllowUserToResizeRows = false;
            this.dgvLifeDataList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLifeDataList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvLifeDataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLifeDataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLifeDataList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvLifeDataList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(254)))));
            this.dgvLifeDataList.Location = new System.Drawing.Point(3, 22);
            this.dgvLifeDataList.MultiSelect = false;
            this.dgvLifeDataList.Name = "dgvLifeDataList";
            this.dgvLifeDataList.ReadOnly = true;
            this.dgvLifeDataList.RowHeadersVisible = false;
            this.dgvLifeDataList.RowTemplate.Height = 23;
            this.dgvLifeDataList.Size = new System.Drawing.Size(538, 325);
            this.dgvLifeDataList.TabIndex = 1;
            this.dgvLifeDataList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvLifeDataList_CellPainting);
            // 
            // btnMaximize_LifeData
            // 
            this.btnMaximize_LifeData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaximize_LifeData.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMaximize_LifeData.Location = new System.Drawing.Point(492, 0);
            this.btnMaximize_LifeData.Name = "btnMaximize_LifeData";
            this.btnMaximize_LifeData.Size = new System.Drawing.Size(46, 22);
            this.btnMaximize_LifeData.TabIndex = 0;
            this.btnMaximize_LifeData.Tag = "LifeData";
            this.btnMaximize_LifeData.Text = "最大化";
            this.btnMaximize_LifeData.UseVisualStyleBackColor = true;
            this.btnMaximize_LifeData.Click += new System.EventHandler(this.btnMaximize_LifeData_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(156, -4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(222, 26);
            this.textBox1.TabIndex = 2;
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // gpbEventList
            // 
            this.gpbEventList.Controls.Add(this.dgvEventList);
            this.gpbEventList.Controls.Add(this.btnMaximize_Event);
            this.gpbEventList.Dock = System.Windows.Forms.DockStyle.Right;
            this.gpbEventList.Location = new System.Drawing.Point(544, 0);
            this.gpbEventList.Name = "gpbEventList";
            this.gpbEventList.Size = new System.Drawing.Size(460, 350);
            this.gpbEventList.TabIndex = 1;
            this.gpbEventList.TabStop = false;
            this.gpbEventList.Text = "术中事件一览表";
            // 
            // dgvEventList
            // 
            this.dgvEventList.AllowUserToAddRows = false;
            this.dgvEventList.AllowUserToDeleteRows = false;
            this.dgvEventList.AllowUserToResizeColumns = false;
            this.dgvEventList.AllowUserToResizeRows = false;
            this.dgvEventList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEventList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvEventList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEventList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEvent_No,
            this.colEvent_Image,
            this.colEvent_Name,
            this.colEvent_Date});
            this.dgvEventList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEventList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvEventList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(254)))));
            this.dgvEventList.Location = new System.Drawing.Point(3, 22);
            this.dgvEventList.MultiSelect = false;
            this.dgvEventList.Name = "dgvEventList";
            this.dgvEventList.ReadOnly = true;
            this.dgvEventList.RowHeadersVisible = false;
            this.dgvEventList.RowTemplate.Height = 23;
            this.dgvEventList.Size = new System.Drawing.Size(454, 325);
            this.dgvEventList.TabIndex = 1;
            this.dgvEventList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvEventList_CellPainting);
            // 
            // colEvent_No
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colEvent_No.DefaultCellStyle = dataGridViewCellStyle15;
            this.colEvent_No.HeaderText = "";
            this.colEvent_No.Name = "colEvent_No";
            this.colEvent_No.ReadOnly = true;
            this.colEvent_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEvent_No.Width = 35;
            // 
            // colEvent_Image
            // 
            this.colEvent_Image.HeaderText = "图标";
            this.colEvent_Image.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colEvent_Image.Name = "colEvent_Image";
            this.colEvent_Image.ReadOnly = true;
            this.colEvent_Image.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEvent_Image.Width = 45;
            // 
            // colEvent_Name
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colEvent_Name.DefaultCellStyle = dataGridViewCellStyle16;
            this.colEvent_Name.HeaderText = "事件名称";
            this.colEvent_Name.Name = "colEvent_Name";
            this.colEvent_Name.ReadOnly = true;
            this.colEvent_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEvent_Name.Width = 200;
            // 
            // colEvent_Date
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colEvent_Date.DefaultCellStyle = dataGridViewCellStyle17;
            this.colEvent_Date.HeaderText = "事件时间";
            this.colEvent_Date.Name = "colEvent_Date";
            this.colEvent_Date.ReadOnly = true;
            this.colEvent_Date.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEvent_Date.Width = 150;
            // 
            // btnMaximize_Event
            // 
            this.btnMaximize_Event.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaximize_Event.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMaximize_Event.Location = new System.Drawing.Point(408, -1);
            this.btnMaximize_Event.Name = "btnMaximize_Event";
            this.btnMaximize_Event.Size = new System.Drawing.Size(47, 22);
            this.btnMaximize_Event.TabIndex = 0;
            this.btnMaximize_Event.Tag = "Event";
            this.btnMaximize_Event.Text = "最大化";
            this.btnMaximize_Event.UseVisualStyleBackColor = true;
            this.btnMaximize_Event.Click += new System.EventHandler(this.btnMaximize_Event_Click);
            // 
            // gpbUseMedList
            // 
            this.gpbUseMedList.Controls.Add(this.dgvUseMedList);
            this.gpbUseMedList.Controls.Add(this.textBox1);
            this.gpbUseMedList.Controls.Add(this.btnMaximize_UseMed);
            this.gpbUseMedList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbUseMedList.Location = new System.Drawing.Point(0, 0);
            this.gpbUseMedList.Name = "gpbUseMedList";
            this.gpbUseMedList.Size = new System.Drawing.Size(1004, 371);
            this.gpbUseMedList.TabIndex = 0;
            this.gpbUseMedList.TabStop = false;
            this.gpbUseMedList.Text = "术中用药一览表";
            // 
            // dgvUseMedList
            // 
            this.dgvUseMedList.AllowUserToAddRows = false;
            this.dgvUseMedList.AllowUserToDeleteRows = false;
            this.dgvUseMedList.AllowUserToResizeColumns = false;
            this.dgvUseMedList.AllowUserToResizeRows = false;
            this.dgvUseMedList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(254)))), ((int)(((byte)(238)))));
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            dataGridViewCellStyle18.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUseMedList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvUseMedList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUseMedList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDrug_No,
            this.colDrug_UseType,
            this.colDrug_Name,
            this.colDrug_Usage,
            this.colDrug_UseTime,
            this.colDrug_Dosage,
            this.colDrug_DosageUnit,
            this.colDrug_StopTime});
            this.dgvUseMedList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUseMedList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvUseMedList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(230)))), ((int)(((byte)(254)))));
            this.dgvUseMedList.Location = new System.Drawing.Point(3, 17);
            this.dgvUseMedList.MultiSelect = false;
            this.dgvUseMedList.Name = "dgvUseMedList";
            this.dgvUseMedList.ReadOnly = true;
            this.dgvUseMedList.RowHeadersVisible = false;
            this.dgvUseMedList.RowTemplate.Height = 23;
            this.dgvUseMedList.Size = new System.Drawing.Size(998, 351);
            this.dgvUseMedList.TabIndex = 1;
            this.dgvUseMedList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvUseMedList_CellPainting);
            // 
            // colDrug_No
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDrug_No.DefaultCellStyle = dataGridViewCellStyle19;
            this.colDrug_No.HeaderText = "";
            this.colDrug_No.Name = "colDrug_No";
            this.colDrug_No.ReadOnly = true;
            this.colDrug_No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDrug_No.Width = 35;
            // 
            // colDrug_UseType
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDrug_UseType.DefaultCellStyle = dataGridViewCellStyle20;
            this.colDrug_UseType.HeaderText = "类型";
            this.colDrug_UseType.Name = "colDrug_UseType";
            this.colDrug_UseType.ReadOnly = true;
            this.colDrug_UseType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDrug_Name
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colDrug_Name.DefaultCellStyle = dataGridViewCellStyle21;
            this.colDrug_Name.HeaderText = "用药名称";
            this.colDrug_Name.Name = "colDrug_Name";
            this.colDrug_Name.ReadOnly = true;
            this.colDrug_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDrug_Name.Width = 400;
            // 
            // colDrug_Usage
            // 
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDrug_Usage.DefaultCellStyle = dataGridViewCellStyle22;
            this.colDrug_Usage.HeaderText = "用法";
            this.colDrug_Usage.Name = "colDrug_Usage";
            this.colDrug_Usage.ReadOnly = true;
            this.colDrug_Usage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDrug_UseTime
            // 
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDrug_UseTime.DefaultCellStyle = dataGridViewCellStyle23;
            this.colDrug_UseTime.HeaderText = "用药时间";
            this.colDrug_UseTime.Name = "colDrug_UseTime";
            this.colDrug_UseTime.ReadOnly = true;
            this.colDrug_UseTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDrug_UseTime.Width = 150;
            // 
            // colDrug_Dosage
            // 
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDrug_Dosage.DefaultCellStyle = dataGridViewCellStyle24;
            this.colDrug_Dosage.HeaderText = "速率";
            this.colDrug_Dosage.Name = "colDrug_Dosage";
            this.colDrug_Dosage.ReadOnly = true;
            this.colDrug_Dosage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDrug_Dosage.Width = 60;
            // 
            // colDrug_DosageUnit
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colDrug_DosageUnit.DefaultCellStyle = dataGridViewCellStyle25;
            this.colDrug_DosageUnit.HeaderText = "速率单位";
            this.colDrug_DosageUnit.Name = "colDrug_DosageUnit";
            this.colDrug_DosageUnit.ReadOnly = true;
            this.colDrug_DosageUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDrug_StopTime
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDrug_StopTime.DefaultCellStyle = dataGridViewCellStyle26;
            this.colDrug_StopTime.HeaderText = "用药停止时间";
            this.colDrug_StopTime.Name = "colDrug_StopTime";
            this.colDrug_StopTime.ReadOnly = true;
            this.colDrug_StopTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDrug_StopTime.Width = 150;
            // 
            // btnMaximize_UseMed
            // 
            this.btnMaximize_UseMed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaximize_UseMed.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMaximize_UseMed.Location = new System.Drawing.Point(952, -1);
            this.btnMaximize_UseMed.Name = "btnMaximize_UseMed";
            this.btnMaximize_UseMed.Size = new System.Drawing.Size(47, 22);
            this.btnMaximize_UseMed.TabIndex = 0;
            this.btnMaximize_UseMed.Tag = "UseMed";
            this.btnMaximize_UseMed.Text = "最大化";
            this.btnMaximize_UseMed.UseVisualStyleBackColor = true;
            this.btnMaximize_UseMed.Click += new System.EventHandler(this.btnMaximize_UseMed_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.gpbLifeDataList);
            this.pnlBottom.Controls.Add(this.gpbEventList);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 371);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1004, 350);
            this.pnlBottom.TabIndex = 1;
            // 
            // frmAnaRecordDataList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 721);
            this.Controls.Add(this.gpbUseMedList);
            this.Controls.Add(this.pnlBottom);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAnaRecordDataList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "麻醉记录单数据一览表";
            this.Load += new System.EventHandler(this.frmAnaRecordDataList_Load);
            this.gpbLifeDataList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLifeDataList)).EndInit();
            this.gpbEventList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEventList)).EndInit();
            this.gpbUseMedList.ResumeLayout(false);
            this.gpbUseMedList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUseMedList)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbLifeDataList;
        private System.Windows.Forms.Button btnMaximize_LifeData;
        private System.Windows.Forms.GroupBox gpbEventList;
        private System.Windows.Forms.Button btnMaximize_Event;
        private System.Windows.Forms.GroupBox gpbUseMedList;
        private System.Windows.Forms.Button btnMaximize_UseMed;
        private System.Windows.Forms.TextBox textBox1;
        internal System.Windows.Forms.DataGridView dgvUseMedList;
        internal System.Windows.Forms.DataGridView dgvEventList;
        internal System.Windows.Forms.DataGridView dgvLifeDataList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrug_No;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrug_UseType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrug_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrug_Usage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrug_UseTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrug_Dosage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrug_DosageUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrug_StopTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEvent_No;
        private System.Windows.Forms.DataGridViewImageColumn colEvent_Image;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEvent_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEvent_Date;
        private System.Windows.Forms.Panel pnlBottom;

    }
}

namespace jalmeDor.CommunityModule
{
    partial class frmQuery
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_chkByActivityTime = new System.Windows.Forms.CheckBox();
            this.m_dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.m_dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.m_chkByRecordDate = new System.Windows.Forms.CheckBox();
            this.m_dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.m_dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.m_chkByTheme = new System.Windows.Forms.CheckBox();
            this.m_txtTheme = new System.Windows.Forms.TextBox();
            this.m_chkByRecordName = new System.Windows.Forms.CheckBox();
            this.m_txtRecordName = new System.Windows.Forms.TextBox();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_chkAll = new System.Windows.Forms.CheckBox();
            this.m_chkHDXS = new System.Windows.Forms.CheckBox();
            this.m_txtHDXS = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_chkByActivityTime
            // 
            this.m_chkByActivityTime.AutoSize = true;
            this.m_chkByActivityTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkByActivityTime.Location = new System.Drawing.Point(14, 13);
            this.m_chkByActivityTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkByActivityTime.Name = "m_chkByActivityTime";
            this.m_chkByActivityTime.Size = new System.Drawing.Size(113, 24);
            this.m_chkByActivityTime.TabIndex = 0;
            this.m_chkByActivityTime.Text = "按活动时间 从";
            this.m_chkByActivityTime.UseVisualStyleBackColor = true;
            this.m_chkByActivityTime.CheckedChanged += new System.EventHandler(this.m_chkByActivityTime_CheckedChanged);
            // 
            // m_dtpStartTime
            // 
            this.m_dtpStartTime.Enabled = false;
            this.m_dtpStartTime.Location = new System.Drawing.Point(138, 12);
            this.m_dtpStartTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpStartTime.Name = "m_dtpStartTime";
            this.m_dtpStartTime.Size = new System.Drawing.Size(139, 26);
            this.m_dtpStartTime.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(284, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "至";
            // 
            // m_dtpEndTime
            // 
            this.m_dtpEndTime.Enabled = false;
            this.m_dtpEndTime.Location = new System.Drawing.Point(314, 12);
            this.m_dtpEndTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpEndTime.Name = "m_dtpEndTime";
            this.m_dtpEndTime.Size = new System.Drawing.Size(143, 26);
            this.m_dtpEndTime.TabIndex = 3;
            // 
            // m_chkByRecordDate
            // 
            this.m_chkByRecordDate.AutoSize = true;
            this.m_chkByRecordDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkByRecordDate.Location = new System.Drawing.Point(14, 50);
            this.m_chkByRecordDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkByRecordDate.Name = "m_chkByRecordDate";
            this.m_chkByRecordDate.Size = new System.Drawing.Size(113, 24);
            this.m_chkByRecordDate.TabIndex = 4;
            this.m_chkByRecordDate.Text = "按填表日期 从";
            this.m_chkByRecordDate.UseVisualStyleBackColor = true;
            this.m_chkByRecordDate.CheckedChanged += new System.EventHandler(this.m_chkByRecordDate_CheckedChanged);
            // 
            // m_dtpEndDate
            // 
            this.m_dtpEndDate.Enabled = false;
            this.m_dtpEndDate.Location = new System.Drawing.Point(313, 49);
            this.m_dtpEndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_dtpEndDate.Size = new System.Drawing.Size(143, 26);
            this.m_dtpEndDate.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(283, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "至";
            // 
            // m_dtpStartDate
            // 
            this.m_dtpStartDate.Enabled = false;
            this.m_dtpStartDate.Location = new System.Drawing.Point(137, 49);
            this.m_dtpStartDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dtpStartDate.Name = "m_dtpStartDate";
            this.m_dtpStartDate.Size = new System.Drawing.Size(139, 26);
            this.m_dtpStartDate.TabIndex = 5;
            // 
            // m_chkByTheme
            // 
            this.m_chkByTheme.AutoSize = true;
            this.m_chkByTheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkByTheme.Location = new System.Drawing.Point(14, 86);
            this.m_chkByTheme.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkByTheme.Name = "m_chkByTheme";
            this.m_chkByTheme.Size = new System.Drawing.Size(119, 24);
            this.m_chkByTheme.TabIndex = 8;
            this.m_chkByTheme.Text = "活动主题(包含)";
            this.m_chkByTheme.UseVisualStyleBackColor = true;
            this.m_chkByTheme.CheckedChanged += new System.EventHandler(this.m_chkByTheme_CheckedChanged);
            // 
            // m_txtTheme
            // 
            this.m_txtTheme.Enabled = false;
            this.m_txtTheme.Location = new System.Drawing.Point(137, 86);
            this.m_txtTheme.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtTheme.Name = "m_txtTheme";
            this.m_txtTheme.Size = new System.Drawing.Size(321, 26);
            this.m_txtTheme.TabIndex = 9;
            // 
            // m_chkByRecordName
            // 
            this.m_chkByRecordName.AutoSize = true;
            this.m_chkByRecordName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkByRecordName.Location = new System.Drawing.Point(14, 163);
            this.m_chkByRecordName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkByRecordName.Name = "m_chkByRecordName";
            this.m_chkByRecordName.Size = new System.Drawing.Size(95, 24);
            this.m_chkByRecordName.TabIndex = 12;
            this.m_chkByRecordName.Text = "负责人姓名";
            this.m_chkByRecordName.UseVisualStyleBackColor = true;
            this.m_chkByRecordName.CheckedChanged += new System.EventHandler(this.m_chkByRecordName_CheckedChanged);
            // 
            // m_txtRecordName
            // 
            this.m_txtRecordName.Enabled = false;
            this.m_txtRecordName.Location = new System.Drawing.Point(136, 162);
            this.m_txtRecordName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtRecordName.Name = "m_txtRecordName";
            this.m_txtRecordName.Size = new System.Drawing.Size(321, 26);
            this.m_txtRecordName.TabIndex = 13;
            // 
            // m_btnOK
            // 
            this.m_btnOK.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.m_btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_btnOK.Location = new System.Drawing.Point(370, 200);
            this.m_btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(86, 34);
            this.m_btnOK.TabIndex = 14;
            this.m_btnOK.Text = "查询";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            this.m_btnOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_button_MouseDown);
            this.m_btnOK.MouseLeave += new System.EventHandler(this.m_button_setMouseLeave);
            this.m_btnOK.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_button_setMouseMove);
            // 
            // m_chkAll
            // 
            this.m_chkAll.AutoSize = true;
            this.m_chkAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkAll.Location = new System.Drawing.Point(14, 205);
            this.m_chkAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkAll.Name = "m_chkAll";
            this.m_chkAll.Size = new System.Drawing.Size(53, 24);
            this.m_chkAll.TabIndex = 15;
            this.m_chkAll.Text = "全部";
            this.m_chkAll.UseVisualStyleBackColor = true;
            this.m_chkAll.CheckedChanged += new System.EventHandler(this.m_chkAll_CheckedChanged);
            // 
            // m_chkHDXS
            // 
            this.m_chkHDXS.AutoSize = true;
            this.m_chkHDXS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkHDXS.Location = new System.Drawing.Point(14, 124);
            this.m_chkHDXS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_chkHDXS.Name = "m_chkHDXS";
            this.m_chkHDXS.Size = new System.Drawing.Size(119, 24);
            this.m_chkHDXS.TabIndex = 10;
            this.m_chkHDXS.Text = "活动形式(包含)";
            this.m_chkHDXS.UseVisualStyleBackColor = true;
            this.m_chkHDXS.CheckedChanged += new System.EventHandler(this.m_chkHDXS_CheckedChanged);
            // 
            // m_txtHDXS
            // 
            this.m_txtHDXS.Enabled = false;
            this.m_txtHDXS.Location = new System.Drawing.Point(137, 123);
            this.m_txtHDXS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtHDXS.Name = "m_txtHDXS";
            this.m_txtHDXS.Size = new System.Drawing.Size(321, 26);
            this.m_txtHDXS.TabIndex = 11;
            // 
            // frmQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(472, 243);
            this.ControlBox = false;
            this.Controls.Add(this.m_chkAll);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_txtRecordName);
            this.Controls.Add(this.m_chkByRecordName);
            this.Controls.Add(this.m_txtHDXS);
            this.Controls.Add(this.m_chkHDXS);
            this.Controls.Add(this.m_txtTheme);
            this.Controls.Add(this.m_chkByTheme);
            this.Controls.Add(this.m_dtpEndDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_dtpStartDate);
            this.Controls.Add(this.m_chkByRecordDate);
            this.Controls.Add(this.m_dtpEndTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_dtpStartTime);
            this.Controls.Add(this.m_chkByActivityTime);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(488, 281);
            this.Name = "frmQuery";
            this.NeedTitle = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级查询";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button m_btnOK;
        public System.Windows.Forms.CheckBox m_chkByActivityTime;
        public System.Windows.Forms.CheckBox m_chkByRecordDate;
        public System.Windows.Forms.CheckBox m_chkByTheme;
        public System.Windows.Forms.CheckBox m_chkByRecordName;
        public System.Windows.Forms.CheckBox m_chkAll;
        public System.Windows.Forms.DateTimePicker m_dtpStartTime;
        public System.Windows.Forms.DateTimePicker m_dtpEndTime;
        public System.Windows.Forms.DateTimePicker m_dtpEndDate;
        public System.Windows.Forms.DateTimePicker m_dtpStartDate;
        public System.Windows.Forms.TextBox m_txtTheme;
        public System.Windows.Forms.TextBox m_txtRecordName;
        public System.Windows.Forms.CheckBox m_chkHDXS;
        public System.Windows.Forms.TextBox m_txtHDXS;


    }
}

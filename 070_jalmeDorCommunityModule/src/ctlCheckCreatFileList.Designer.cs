namespace jalmeDor.CommunityModule
{
    partial class ctlCheckCreatFileList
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlCheckCreatFileList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkIsShowHIS = new System.Windows.Forms.CheckBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.txtHomeAddress = new System.Windows.Forms.TextBox();
            this.lblHomeAddress = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnCreatFile = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txtHomeName = new System.Windows.Forms.TextBox();
            this.lblHomeName = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_dvgChecInfo = new ControlLibrary.ctlRowMergeView(this.components);
            this.patientid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastname_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nationality_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.race_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idcard_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sex_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birth_dat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.homephone_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.homeaddress_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.infer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pressure_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.suger_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dvgChecInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.panel1.Controls.Add(this.chkIsShowHIS);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.txtHomeAddress);
            this.panel1.Controls.Add(this.lblHomeAddress);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnCreatFile);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.txtHomeName);
            this.panel1.Controls.Add(this.lblHomeName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1007, 94);
            this.panel1.TabIndex = 4;
            // 
            // chkIsShowHIS
            // 
            this.chkIsShowHIS.AutoSize = true;
            this.chkIsShowHIS.Location = new System.Drawing.Point(327, 21);
            this.chkIsShowHIS.Name = "chkIsShowHIS";
            this.chkIsShowHIS.Size = new System.Drawing.Size(138, 18);
            this.chkIsShowHIS.TabIndex = 8;
            this.chkIsShowHIS.Text = "是否显示门诊推送";
            this.chkIsShowHIS.UseVisualStyleBackColor = true;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(469, 50);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(108, 31);
            this.btnRemove.TabIndex = 7;
            this.btnRemove.Text = "去除档案显示";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // txtHomeAddress
            // 
            this.txtHomeAddress.Location = new System.Drawing.Point(131, 54);
            this.txtHomeAddress.Name = "txtHomeAddress";
            this.txtHomeAddress.Size = new System.Drawing.Size(214, 23);
            this.txtHomeAddress.TabIndex = 6;
            // 
            // lblHomeAddress
            // 
            this.lblHomeAddress.AutoSize = true;
            this.lblHomeAddress.Location = new System.Drawing.Point(59, 58);
            this.lblHomeAddress.Name = "lblHomeAddress";
            this.lblHomeAddress.Size = new System.Drawing.Size(77, 14);
            this.lblHomeAddress.TabIndex = 5;
            this.lblHomeAddress.Text = "家庭住址：";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(585, 15);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(108, 31);
            this.button2.TabIndex = 4;
            this.button2.Text = "未建档人数";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(585, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 31);
            this.button1.TabIndex = 3;
            this.button1.Text = "关闭";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnCreatFile
            // 
            this.btnCreatFile.Location = new System.Drawing.Point(469, 15);
            this.btnCreatFile.Name = "btnCreatFile";
            this.btnCreatFile.Size = new System.Drawing.Size(108, 31);
            this.btnCreatFile.TabIndex = 2;
            this.btnCreatFile.Text = "快速建档";
            this.btnCreatFile.UseVisualStyleBackColor = true;
            this.btnCreatFile.Click += new System.EventHandler(this.btnCreatFile_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(353, 50);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(108, 31);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtHomeName
            // 
            this.txtHomeName.Location = new System.Drawing.Point(131, 19);
            this.txtHomeName.Name = "txtHomeName";
            this.txtHomeName.Size = new System.Drawing.Size(158, 23);
            this.txtHomeName.TabIndex = 1;
            // 
            // lblHomeName
            // 
            this.lblHomeName.AutoSize = true;
            this.lblHomeName.Location = new System.Drawing.Point(59, 23);
            this.lblHomeName.Name = "lblHomeName";
            this.lblHomeName.Size = new System.Drawing.Size(77, 14);
            this.lblHomeName.TabIndex = 0;
            this.lblHomeName.Text = "居民姓名：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_dvgChecInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 94);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1007, 524);
            this.panel2.TabIndex = 5;
            // 
            // m_dvgChecInfo
            // 
            this.m_dvgChecInfo.AccessibleDescription = "未建健康档案居民信息";
            this.m_dvgChecInfo.AllowUserToAddRows = false;
            this.m_dvgChecInfo.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.m_dvgChecInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dvgChecInfo.BackgroundColor = System.Drawing.Color.Beige;
            this.m_dvgChecInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dvgChecInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dvgChecInfo.ColumnHeadersHeight = 35;
            this.m_dvgChecInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dvgChecInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.patientid_chr,
            this.lastname_vchr,
            this.nationality_vchr,
            this.race_vchr,
            this.idcard_chr,
            this.sex_chr,
            this.birth_dat,
            this.homephone_vchr,
            this.homeaddress_vchr,
            this.infer,
            this.pressure_chr,
            this.suger_chr});
            this.m_dvgChecInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dvgChecInfo.Location = new System.Drawing.Point(0, 0);
            this.m_dvgChecInfo.m_mthMergeColumnHeaderBackColor = System.Drawing.SystemColors.Control;
            this.m_dvgChecInfo.m_mthMergeColumnNames = ((System.Collections.Generic.List<string>)(resources.GetObject("m_dvgChecInfo.m_mthMergeColumnNames")));
            this.m_dvgChecInfo.MultiSelect = false;
            this.m_dvgChecInfo.Name = "m_dvgChecInfo";
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dvgChecInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dvgChecInfo.RowHeadersVisible = false;
            this.m_dvgChecInfo.RowHeadersWidth = 15;
            this.m_dvgChecInfo.RowTemplate.Height = 23;
            this.m_dvgChecInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dvgChecInfo.Size = new System.Drawing.Size(1007, 524);
            this.m_dvgChecInfo.TabIndex = 4;
            this.m_dvgChecInfo.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.m_dvgChecInfo_DataBindingComplete);
            // 
            // patientid_chr
            // 
            this.patientid_chr.DataPropertyName = "patientid_chr";
            this.patientid_chr.HeaderText = "病人ID";
            this.patientid_chr.Name = "patientid_chr";
            // 
            // lastname_vchr
            // 
            this.lastname_vchr.DataPropertyName = "lastname_vchr";
            this.lastname_vchr.HeaderText = "病人姓名";
            this.lastname_vchr.Name = "lastname_vchr";
            // 
            // nationality_vchr
            // 
            this.nationality_vchr.DataPropertyName = "nationality_vchr";
            this.nationality_vchr.HeaderText = "国籍";
            this.nationality_vchr.Name = "nationality_vchr";
            // 
            // race_vchr
            // 
            this.race_vchr.DataPropertyName = "race_vchr";
            this.race_vchr.HeaderText = "民族";
            this.race_vchr.Name = "race_vchr";
            // 
            // idcard_chr
            // 
            this.idcard_chr.DataPropertyName = "idcard_chr";
            this.idcard_chr.HeaderText = "身份证号码";
            this.idcard_chr.Name = "idcard_chr";
            // 
            // sex_chr
            // 
            this.sex_chr.DataPropertyName = "sex_chr";
            this.sex_chr.HeaderText = "性别";
            this.sex_chr.Name = "sex_chr";
            // 
            // birth_dat
            // 
            this.birth_dat.DataPropertyName = "birth_dat";
            this.birth_dat.HeaderText = "出生日期";
            this.birth_dat.Name = "birth_dat";
            // 
            // homephone_vchr
            // 
            this.homephone_vchr.DataPropertyName = "homephone_vchr";
            this.homephone_vchr.HeaderText = "联系电话";
            this.homephone_vchr.Name = "homephone_vchr";
            // 
            // homeaddress_vchr
            // 
            this.homeaddress_vchr.DataPropertyName = "homeaddress_vchr";
            this.homeaddress_vchr.FillWeight = 200F;
            this.homeaddress_vchr.HeaderText = "家庭地址";
            this.homeaddress_vchr.Name = "homeaddress_vchr";
            this.homeaddress_vchr.Width = 200;
            // 
            // infer
            // 
            this.infer.DataPropertyName = "infer_int";
            this.infer.HeaderText = "门诊推送";
            this.infer.Name = "infer";
            // 
            // pressure_chr
            // 
            this.pressure_chr.DataPropertyName = "pressure_chr";
            this.pressure_chr.HeaderText = "血压";
            this.pressure_chr.Name = "pressure_chr";
            // 
            // suger_chr
            // 
            this.suger_chr.DataPropertyName = "suger_chr";
            this.suger_chr.HeaderText = "血糖";
            this.suger_chr.Name = "suger_chr";
            // 
            // ctlCheckCreatFileList
            // 
            this.AccessibleDescription = "门诊就诊公卫未建档病人";
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ctlCheckCreatFileList";
            this.Size = new System.Drawing.Size(1007, 618);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dvgChecInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal ControlLibrary.ctlRowMergeView m_dvgChecInfo;
        private System.Windows.Forms.TextBox txtHomeName;
        private System.Windows.Forms.Label lblHomeName;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnCreatFile;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.CheckBox chkIsShowHIS;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.TextBox txtHomeAddress;
        private System.Windows.Forms.Label lblHomeAddress;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn patientid_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastname_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn nationality_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn race_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn idcard_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn sex_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn birth_dat;
        private System.Windows.Forms.DataGridViewTextBoxColumn homephone_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn homeaddress_vchr;
        private System.Windows.Forms.DataGridViewTextBoxColumn infer;
        private System.Windows.Forms.DataGridViewTextBoxColumn pressure_chr;
        private System.Windows.Forms.DataGridViewTextBoxColumn suger_chr;
    }
}

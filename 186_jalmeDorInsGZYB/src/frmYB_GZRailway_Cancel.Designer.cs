namespace jalmeDor.Ins.GZYB
{
    partial class frmYB_GZRailway_Cancel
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmYB_GZRailway_Cancel));
            this.lblAcctSum = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.lblDiag = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblRylb = new System.Windows.Forms.Label();
            this.dtItem = new System.Windows.Forms.DataGridView();
            this.colXmxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colXmmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJe = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblRyjb = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtSerial = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblPersonNo = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnTake = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtICNo = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.cboDease = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLnc = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtIDCardNo = new System.Windows.Forms.TextBox();
            this.btnReadCard = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSerial)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAcctSum
            // 
            this.lblAcctSum.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAcctSum.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcctSum.ForeColor = System.Drawing.Color.Blue;
            this.lblAcctSum.Location = new System.Drawing.Point(692, 87);
            this.lblAcctSum.Name = "lblAcctSum";
            this.lblAcctSum.Size = new System.Drawing.Size(125, 25);
            this.lblAcctSum.TabIndex = 29;
            this.lblAcctSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Location = new System.Drawing.Point(606, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(152, 35);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "关闭 Esc";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(619, 92);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 14);
            this.label15.TabIndex = 28;
            this.label15.Text = "账户余额：";
            // 
            // lblDiag
            // 
            this.lblDiag.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDiag.Location = new System.Drawing.Point(402, 87);
            this.lblDiag.Name = "lblDiag";
            this.lblDiag.Size = new System.Drawing.Size(209, 25);
            this.lblDiag.TabIndex = 27;
            this.lblDiag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(331, 92);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 14);
            this.label13.TabIndex = 26;
            this.label13.Text = "诊断：";
            // 
            // lblRylb
            // 
            this.lblRylb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRylb.Location = new System.Drawing.Point(692, 49);
            this.lblRylb.Name = "lblRylb";
            this.lblRylb.Size = new System.Drawing.Size(125, 25);
            this.lblRylb.TabIndex = 25;
            this.lblRylb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtItem
            // 
            this.dtItem.AllowUserToAddRows = false;
            this.dtItem.AllowUserToDeleteRows = false;
            this.dtItem.AllowUserToResizeRows = false;
            this.dtItem.BackgroundColor = System.Drawing.Color.White;
            this.dtItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtItem.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dtItem.ColumnHeadersHeight = 26;
            this.dtItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colXmxh,
            this.colXmmc,
            this.colSl,
            this.colJe});
            this.dtItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtItem.Location = new System.Drawing.Point(224, 121);
            this.dtItem.Name = "dtItem";
            this.dtItem.ReadOnly = true;
            this.dtItem.RowHeadersVisible = false;
            this.dtItem.RowTemplate.Height = 23;
            this.dtItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtItem.Size = new System.Drawing.Size(610, 502);
            this.dtItem.TabIndex = 7;
            // 
            // colXmxh
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colXmxh.DefaultCellStyle = dataGridViewCellStyle1;
            this.colXmxh.HeaderText = "NO";
            this.colXmxh.Name = "colXmxh";
            this.colXmxh.ReadOnly = true;
            this.colXmxh.Width = 35;
            // 
            // colXmmc
            // 
            this.colXmmc.HeaderText = "项目名称";
            this.colXmmc.Name = "colXmmc";
            this.colXmmc.ReadOnly = true;
            this.colXmmc.Width = 310;
            // 
            // colSl
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colSl.DefaultCellStyle = dataGridViewCellStyle2;
            this.colSl.HeaderText = "数量";
            this.colSl.Name = "colSl";
            this.colSl.ReadOnly = true;
            this.colSl.Width = 120;
            // 
            // colJe
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colJe.DefaultCellStyle = dataGridViewCellStyle3;
            this.colJe.HeaderText = "金额";
            this.colJe.Name = "colJe";
            this.colJe.ReadOnly = true;
            this.colJe.Width = 120;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(619, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 14);
            this.label11.TabIndex = 24;
            this.label11.Text = "人员类别：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 14);
            this.label9.TabIndex = 22;
            this.label9.Text = "个人编号：";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // lblRyjb
            // 
            this.lblRyjb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRyjb.Location = new System.Drawing.Point(691, 12);
            this.lblRyjb.Name = "lblRyjb";
            this.lblRyjb.Size = new System.Drawing.Size(125, 25);
            this.lblRyjb.TabIndex = 21;
            this.lblRyjb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "业务序列号";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Visible = false;
            // 
            // dtSerial
            // 
            this.dtSerial.AllowUserToAddRows = false;
            this.dtSerial.AllowUserToDeleteRows = false;
            this.dtSerial.AllowUserToResizeRows = false;
            this.dtSerial.BackgroundColor = System.Drawing.Color.White;
            this.dtSerial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtSerial.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dtSerial.ColumnHeadersHeight = 26;
            this.dtSerial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.Column1,
            this.Column2,
            this.dataGridViewTextBoxColumn3});
            this.dtSerial.Dock = System.Windows.Forms.DockStyle.Left;
            this.dtSerial.Location = new System.Drawing.Point(0, 121);
            this.dtSerial.MultiSelect = false;
            this.dtSerial.Name = "dtSerial";
            this.dtSerial.ReadOnly = true;
            this.dtSerial.RowHeadersVisible = false;
            this.dtSerial.RowTemplate.Height = 23;
            this.dtSerial.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtSerial.Size = new System.Drawing.Size(224, 502);
            this.dtSerial.TabIndex = 10;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "登记人";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // lblPersonNo
            // 
            this.lblPersonNo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPersonNo.Location = new System.Drawing.Point(78, 49);
            this.lblPersonNo.Name = "lblPersonNo";
            this.lblPersonNo.Size = new System.Drawing.Size(250, 25);
            this.lblPersonNo.TabIndex = 23;
            this.lblPersonNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnTake);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 623);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(834, 48);
            this.panel2.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(414, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(152, 35);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "取消业务 F3";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // btnTake
            // 
            this.btnTake.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTake.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnTake.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTake.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTake.Location = new System.Drawing.Point(222, 8);
            this.btnTake.Name = "btnTake";
            this.btnTake.Size = new System.Drawing.Size(152, 35);
            this.btnTake.TabIndex = 17;
            this.btnTake.Text = "提取业务 F2";
            this.btnTake.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(619, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 14);
            this.label7.TabIndex = 20;
            this.label7.Text = "人员级别：";
            // 
            // txtICNo
            // 
            this.txtICNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtICNo.Location = new System.Drawing.Point(78, 12);
            this.txtICNo.MaxLength = 18;
            this.txtICNo.Name = "txtICNo";
            this.txtICNo.Size = new System.Drawing.Size(250, 26);
            this.txtICNo.TabIndex = 19;
            // 
            // lblSex
            // 
            this.lblSex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSex.Location = new System.Drawing.Point(570, 12);
            this.lblSex.Name = "lblSex";
            this.lblSex.Size = new System.Drawing.Size(41, 25);
            this.lblSex.TabIndex = 14;
            this.lblSex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboDease
            // 
            this.cboDease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDease.Enabled = false;
            this.cboDease.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.cboDease.FormattingEnabled = true;
            this.cboDease.Location = new System.Drawing.Point(402, 87);
            this.cboDease.Name = "cboDease";
            this.cboDease.Size = new System.Drawing.Size(209, 24);
            this.cboDease.TabIndex = 30;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboDease);
            this.panel1.Controls.Add(this.lblLnc);
            this.panel1.Controls.Add(this.lblPersonNo);
            this.panel1.Controls.Add(this.lblAcctSum);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.lblDiag);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.lblRylb);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lblRyjb);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtICNo);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.lblSex);
            this.panel1.Controls.Add(this.txtIDCardNo);
            this.panel1.Controls.Add(this.btnReadCard);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(834, 121);
            this.panel1.TabIndex = 8;
            // 
            // lblLnc
            // 
            this.lblLnc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLnc.Location = new System.Drawing.Point(78, 87);
            this.lblLnc.Name = "lblLnc";
            this.lblLnc.Size = new System.Drawing.Size(250, 25);
            this.lblLnc.TabIndex = 16;
            this.lblLnc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblName.Location = new System.Drawing.Point(445, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(78, 25);
            this.lblName.TabIndex = 13;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtIDCardNo
            // 
            this.txtIDCardNo.Enabled = false;
            this.txtIDCardNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtIDCardNo.Location = new System.Drawing.Point(402, 49);
            this.txtIDCardNo.MaxLength = 18;
            this.txtIDCardNo.Name = "txtIDCardNo";
            this.txtIDCardNo.Size = new System.Drawing.Size(209, 26);
            this.txtIDCardNo.TabIndex = 11;
            // 
            // btnReadCard
            // 
            this.btnReadCard.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnReadCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReadCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReadCard.Location = new System.Drawing.Point(332, 8);
            this.btnReadCard.Name = "btnReadCard";
            this.btnReadCard.Size = new System.Drawing.Size(59, 34);
            this.btnReadCard.TabIndex = 9;
            this.btnReadCard.Text = "读卡";
            this.btnReadCard.UseVisualStyleBackColor = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(331, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 14);
            this.label6.TabIndex = 5;
            this.label6.Text = "身份证号：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 14);
            this.label5.TabIndex = 4;
            this.label5.Text = "ＩＣ卡号：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "单位名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(528, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "性别：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(399, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "姓名：";
            // 
            // frmYB_GZRailway_Cancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 671);
            this.Controls.Add(this.dtItem);
            this.Controls.Add(this.dtSerial);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmYB_GZRailway_Cancel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "铁路医保取消业务管理窗口";
            ((System.ComponentModel.ISupportInitialize)(this.dtItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtSerial)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Label lblAcctSum;
        internal System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label lblDiag;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label lblRylb;
        internal System.Windows.Forms.DataGridView dtItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXmxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXmmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJe;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        internal System.Windows.Forms.Label lblRyjb;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        internal System.Windows.Forms.DataGridView dtSerial;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        internal System.Windows.Forms.Label lblPersonNo;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnTake;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox txtICNo;
        internal System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.ComboBox cboDease;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label lblLnc;
        internal System.Windows.Forms.Label lblName;
        internal System.Windows.Forms.TextBox txtIDCardNo;
        internal System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}

using jalmeDor.Ins.GZYB;
namespace jalmeDor.Ins.GZYB
{
	#region Windows Form Designer generated code

    public partial class frmYB_GZRailway : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        internal System.Windows.Forms.Label lblPersonNo;
        internal System.Windows.Forms.TextBox txtRailPay;
        private System.Windows.Forms.ComboBox cboDease;
        private System.Windows.Forms.Label lblICSum;
        internal System.Windows.Forms.Button btnDir;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label lblLnc;
        internal System.Windows.Forms.Label lblAcctSum;
        internal System.Windows.Forms.Button btnDetail;
        internal System.Windows.Forms.Button btnCharge;
        internal System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.DataGridView dtItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXmxh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXmbh;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXmmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJx;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJe;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYbCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYBCateCode;
        private System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label lblDiag;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.Label lblRylb;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label lblRyjb;
        internal System.Windows.Forms.TextBox txtICNo;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox txtICSum;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Button btnCompute;
        internal System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtIDCardNo;
        internal System.Windows.Forms.Button btnReadCard;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label lblSex;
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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmYB_GZRailway));
			this.lblPersonNo = new System.Windows.Forms.Label();
			this.txtRailPay = new System.Windows.Forms.TextBox();
			this.cboDease = new System.Windows.Forms.ComboBox();
			this.lblICSum = new System.Windows.Forms.Label();
			this.btnDir = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.lblLnc = new System.Windows.Forms.Label();
			this.lblAcctSum = new System.Windows.Forms.Label();
			this.btnDetail = new System.Windows.Forms.Button();
			this.btnCharge = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.dtItem = new System.Windows.Forms.DataGridView();
			this.colXmxh = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colXmbh = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colXmmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colGg = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colJx = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDj = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colJe = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colYbCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colYBCateCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label15 = new System.Windows.Forms.Label();
			this.lblDiag = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.lblRylb = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblRyjb = new System.Windows.Forms.Label();
			this.txtICNo = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtICSum = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnCompute = new System.Windows.Forms.Button();
			this.lblName = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtIDCardNo = new System.Windows.Forms.TextBox();
			this.btnReadCard = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblSex = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dtItem)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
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
			// txtRailPay
			// 
			this.txtRailPay.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtRailPay.ForeColor = System.Drawing.Color.Red;
			this.txtRailPay.Location = new System.Drawing.Point(79, 9);
			this.txtRailPay.Name = "txtRailPay";
			this.txtRailPay.Size = new System.Drawing.Size(89, 32);
			this.txtRailPay.TabIndex = 42;
			this.txtRailPay.TextChanged += new System.EventHandler(this.txtRailPay_TextChanged);
			// 
			// cboDease
			// 
			this.cboDease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDease.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
			this.cboDease.FormattingEnabled = true;
			this.cboDease.Location = new System.Drawing.Point(402, 87);
			this.cboDease.Name = "cboDease";
			this.cboDease.Size = new System.Drawing.Size(209, 24);
			this.cboDease.TabIndex = 30;
			// 
			// lblICSum
			// 
			this.lblICSum.AutoSize = true;
			this.lblICSum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblICSum.ForeColor = System.Drawing.Color.Black;
			this.lblICSum.Location = new System.Drawing.Point(173, 18);
			this.lblICSum.Name = "lblICSum";
			this.lblICSum.Size = new System.Drawing.Size(83, 14);
			this.lblICSum.TabIndex = 44;
			this.lblICSum.Text = "IC卡金额：";
			// 
			// btnDir
			// 
			this.btnDir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnDir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.btnDir.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDir.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnDir.Location = new System.Drawing.Point(345, 7);
			this.btnDir.Name = "btnDir";
			this.btnDir.Size = new System.Drawing.Size(85, 35);
			this.btnDir.TabIndex = 43;
			this.btnDir.Text = "取手工金额";
			this.btnDir.UseVisualStyleBackColor = false;
			this.btnDir.Click += new System.EventHandler(this.btnDir_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(5, 18);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(82, 14);
			this.label3.TabIndex = 20;
			this.label3.Text = "统筹金额：";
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
			// btnDetail
			// 
			this.btnDetail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.btnDetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnDetail.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnDetail.Location = new System.Drawing.Point(658, 7);
			this.btnDetail.Name = "btnDetail";
			this.btnDetail.Size = new System.Drawing.Size(85, 35);
			this.btnDetail.TabIndex = 15;
			this.btnDetail.Text = "明细 F3";
			this.btnDetail.UseVisualStyleBackColor = false;
			this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
			// 
			// btnCharge
			// 
			this.btnCharge.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnCharge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.btnCharge.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCharge.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnCharge.Location = new System.Drawing.Point(574, 7);
			this.btnCharge.Name = "btnCharge";
			this.btnCharge.Size = new System.Drawing.Size(85, 35);
			this.btnCharge.TabIndex = 13;
			this.btnCharge.Text = "收费 F2";
			this.btnCharge.UseVisualStyleBackColor = false;
			this.btnCharge.Click += new System.EventHandler(this.btnCharge_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnClose.Location = new System.Drawing.Point(746, 7);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 35);
			this.btnClose.TabIndex = 12;
			this.btnClose.Text = "关闭Esc";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
            this.colXmbh,
            this.colXmmc,
            this.colGg,
            this.colJx,
            this.colDj,
            this.colSl,
            this.colJe,
            this.colYbCode,
            this.colYBCateCode});
			this.dtItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dtItem.Location = new System.Drawing.Point(0, 121);
			this.dtItem.Name = "dtItem";
			this.dtItem.ReadOnly = true;
			this.dtItem.RowHeadersVisible = false;
			this.dtItem.RowTemplate.Height = 23;
			this.dtItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtItem.Size = new System.Drawing.Size(834, 502);
			this.dtItem.TabIndex = 6;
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
			// colXmbh
			// 
			this.colXmbh.HeaderText = "项目编号";
			this.colXmbh.Name = "colXmbh";
			this.colXmbh.ReadOnly = true;
			// 
			// colXmmc
			// 
			this.colXmmc.HeaderText = "项目名称";
			this.colXmmc.Name = "colXmmc";
			this.colXmmc.ReadOnly = true;
			this.colXmmc.Width = 200;
			// 
			// colGg
			// 
			this.colGg.HeaderText = "规格";
			this.colGg.Name = "colGg";
			this.colGg.ReadOnly = true;
			this.colGg.Width = 120;
			// 
			// colJx
			// 
			this.colJx.HeaderText = "剂型";
			this.colJx.Name = "colJx";
			this.colJx.ReadOnly = true;
			this.colJx.Width = 80;
			// 
			// colDj
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colDj.DefaultCellStyle = dataGridViewCellStyle2;
			this.colDj.HeaderText = "单价";
			this.colDj.Name = "colDj";
			this.colDj.ReadOnly = true;
			// 
			// colSl
			// 
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colSl.DefaultCellStyle = dataGridViewCellStyle3;
			this.colSl.HeaderText = "数量";
			this.colSl.Name = "colSl";
			this.colSl.ReadOnly = true;
			this.colSl.Width = 80;
			// 
			// colJe
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.colJe.DefaultCellStyle = dataGridViewCellStyle4;
			this.colJe.HeaderText = "金额";
			this.colJe.Name = "colJe";
			this.colJe.ReadOnly = true;
			// 
			// colYbCode
			// 
			this.colYbCode.HeaderText = "ITEMCODE";
			this.colYbCode.Name = "colYbCode";
			this.colYbCode.ReadOnly = true;
			this.colYbCode.Visible = false;
			// 
			// colYBCateCode
			// 
			this.colYBCateCode.HeaderText = "YBCATECODE";
			this.colYBCateCode.Name = "colYBCateCode";
			this.colYBCateCode.ReadOnly = true;
			this.colYBCateCode.Visible = false;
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
			// lblRyjb
			// 
			this.lblRyjb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblRyjb.Location = new System.Drawing.Point(691, 12);
			this.lblRyjb.Name = "lblRyjb";
			this.lblRyjb.Size = new System.Drawing.Size(125, 25);
			this.lblRyjb.TabIndex = 21;
			this.lblRyjb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(619, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(77, 14);
			this.label7.TabIndex = 20;
			this.label7.Text = "人员级别：";
			// 
			// txtICSum
			// 
			this.txtICSum.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
			this.txtICSum.ForeColor = System.Drawing.Color.Red;
			this.txtICSum.Location = new System.Drawing.Point(249, 9);
			this.txtICSum.Name = "txtICSum";
			this.txtICSum.Size = new System.Drawing.Size(89, 32);
			this.txtICSum.TabIndex = 45;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.txtICSum);
			this.panel2.Controls.Add(this.txtRailPay);
			this.panel2.Controls.Add(this.lblICSum);
			this.panel2.Controls.Add(this.btnDir);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.btnDetail);
			this.panel2.Controls.Add(this.btnCharge);
			this.panel2.Controls.Add(this.btnClose);
			this.panel2.Controls.Add(this.btnCompute);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 623);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(834, 48);
			this.panel2.TabIndex = 8;
			// 
			// btnCompute
			// 
			this.btnCompute.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnCompute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.btnCompute.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCompute.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnCompute.Location = new System.Drawing.Point(486, 7);
			this.btnCompute.Name = "btnCompute";
			this.btnCompute.Size = new System.Drawing.Size(85, 35);
			this.btnCompute.TabIndex = 10;
			this.btnCompute.Text = "试算 F1";
			this.btnCompute.UseVisualStyleBackColor = false;
			this.btnCompute.Click += new System.EventHandler(this.btnCompute_Click);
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
			// txtIDCardNo
			// 
			this.txtIDCardNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.txtIDCardNo.Location = new System.Drawing.Point(402, 49);
			this.txtIDCardNo.MaxLength = 18;
			this.txtIDCardNo.Name = "txtIDCardNo";
			this.txtIDCardNo.Size = new System.Drawing.Size(209, 26);
			this.txtIDCardNo.TabIndex = 11;
			// 
			// btnReadCard
			// 
			this.btnReadCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.btnReadCard.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnReadCard.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnReadCard.Location = new System.Drawing.Point(332, 8);
			this.btnReadCard.Name = "btnReadCard";
			this.btnReadCard.Size = new System.Drawing.Size(59, 34);
			this.btnReadCard.TabIndex = 9;
			this.btnReadCard.Text = "读卡";
			this.btnReadCard.UseVisualStyleBackColor = false;
			this.btnReadCard.Click += new System.EventHandler(this.btnReadCard_Click);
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
			this.panel1.TabIndex = 7;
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
			// frmYB_GZRailway
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(834, 671);
			this.Controls.Add(this.dtItem);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmYB_GZRailway";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "铁路医保数据上传";
			this.Load += new System.EventHandler(this.frmYB_GZRailway_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmYB_GZRailway_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dtItem)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

namespace jalmeDor.Ins.SDJNYB.Gui
{
    partial class frmYBChargeDetail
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
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.txtGZ = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUnCharge = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txt_cash_pay = new System.Windows.Forms.Label();
            this.wb = new System.Windows.Forms.WebBrowser();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.groupBox1.Controls.Add(this.txtGZ);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnUnCharge);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.txt_cash_pay);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 562);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 8);
            this.groupBox1.Size = new System.Drawing.Size(634, 59);
            this.groupBox1.TabIndex = 0;
            // 
            // txtGZ
            // 
            this.txtGZ.Location = new System.Drawing.Point(274, 18);
            this.txtGZ.Name = "txtGZ";
            this.txtGZ.Size = new System.Drawing.Size(82, 29);
            this.txtGZ.TabIndex = 6;
            this.txtGZ.TextChanged += new System.EventHandler(this.txtGZ_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(164, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "个人账户支付";
            // 
            // btnUnCharge
            // 
            this.btnUnCharge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnCharge.Location = new System.Drawing.Point(383, 13);
            this.btnUnCharge.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUnCharge.Name = "btnUnCharge";
            this.btnUnCharge.Size = new System.Drawing.Size(106, 36);
            this.btnUnCharge.TabIndex = 4;
            this.btnUnCharge.Text = "取消结算";
            this.btnUnCharge.UseVisualStyleBackColor = true;
            this.btnUnCharge.Visible = false;
            this.btnUnCharge.Click += new System.EventHandler(this.btnUnCharge_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(1, 22);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(78, 23);
            this.label17.TabIndex = 0;
            this.label17.Text = "现金支付";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(415, 13);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(106, 36);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "结算(&F5)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(532, 13);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 36);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txt_cash_pay
            // 
            this.txt_cash_pay.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_cash_pay.ForeColor = System.Drawing.Color.Red;
            this.txt_cash_pay.Location = new System.Drawing.Point(66, 18);
            this.txt_cash_pay.Name = "txt_cash_pay";
            this.txt_cash_pay.Size = new System.Drawing.Size(110, 27);
            this.txt_cash_pay.TabIndex = 3;
            this.txt_cash_pay.Text = "0.00";
            this.txt_cash_pay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wb
            // 
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.Location = new System.Drawing.Point(0, 0);
            this.wb.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wb.MinimumSize = new System.Drawing.Size(23, 27);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(634, 562);
            this.wb.TabIndex = 1;
            // 
            // frmYBChargeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(634, 621);
            this.Controls.Add(this.wb);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmYBChargeDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "结算费用信息";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmYB_GZCity_PJ3API_ChargeDetail_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label txt_cash_pay;
        private System.Windows.Forms.WebBrowser wb;
        private System.Windows.Forms.Button btnUnCharge;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtGZ;
    }
}

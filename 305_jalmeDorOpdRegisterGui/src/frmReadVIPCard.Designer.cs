namespace jalmeDor.Opd.Register.Gui
{
    partial class frmReadVIPCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReadVIPCard));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVIPCard = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHealthpsw = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(112, 126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 43);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(265, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 43);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(20, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "VIP卡号:";
            // 
            // txtVIPCard
            // 
            this.txtVIPCard.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtVIPCard.Location = new System.Drawing.Point(157, 32);
            this.txtVIPCard.MaxLength = 20;
            this.txtVIPCard.Name = "txtVIPCard";
            this.txtVIPCard.Size = new System.Drawing.Size(238, 41);
            this.txtVIPCard.TabIndex = 1;
            this.txtVIPCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtVIPCard.TextChanged += new System.EventHandler(this.txtVIPCard_TextChanged);
            this.txtVIPCard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVIPCard_KeyDown);
            this.txtVIPCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVIPCard_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(35, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 29);
            this.label2.TabIndex = 0;
            this.label2.Text = "密  码:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.label2.Visible = false;
            // 
            // txtHealthpsw
            // 
            this.txtHealthpsw.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtHealthpsw.Location = new System.Drawing.Point(157, 79);
            this.txtHealthpsw.MaxLength = 20;
            this.txtHealthpsw.Name = "txtHealthpsw";
            this.txtHealthpsw.Size = new System.Drawing.Size(238, 41);
            this.txtHealthpsw.TabIndex = 1;
            this.txtHealthpsw.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHealthpsw.Visible = false;
            this.txtHealthpsw.TextChanged += new System.EventHandler(this.txtVIPCard_TextChanged);
            this.txtHealthpsw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVIPCard_KeyDown);
            this.txtHealthpsw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHealthpsw_KeyPress);
            // 
            // frmReadVIPCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 186);
            this.Controls.Add(this.txtHealthpsw);
            this.Controls.Add(this.txtVIPCard);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReadVIPCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "读取VIP卡";
            this.Shown += new System.EventHandler(this.frmReadVIPCard_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtVIPCard;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHealthpsw;
    }
}

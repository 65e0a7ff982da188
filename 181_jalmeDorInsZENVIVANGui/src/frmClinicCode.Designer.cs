namespace jalmeDor.Ins.ZENVIVAN.Gui {
    partial class frmClinicCode {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblClinicName = new System.Windows.Forms.Label();
            this.lblClinicCode = new System.Windows.Forms.Label();
            this.lblCYClinicCode = new System.Windows.Forms.Label();
            this.lblCYClinicName = new System.Windows.Forms.Label();
            this.txtClinicName = new System.Windows.Forms.TextBox();
            this.txtClinicCode = new System.Windows.Forms.TextBox();
            this.txtCYClinicName = new System.Windows.Forms.TextBox();
            this.txtCYClinicCode = new System.Windows.Forms.TextBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblClinicName
            // 
            this.lblClinicName.AutoSize = true;
            this.lblClinicName.Location = new System.Drawing.Point(129, 33);
            this.lblClinicName.Name = "lblClinicName";
            this.lblClinicName.Size = new System.Drawing.Size(67, 15);
            this.lblClinicName.TabIndex = 0;
            this.lblClinicName.Text = "入院诊断";
            this.lblClinicName.Click += new System.EventHandler(this.lblClinicName_Click);
            // 
            // lblClinicCode
            // 
            this.lblClinicCode.AutoSize = true;
            this.lblClinicCode.Location = new System.Drawing.Point(99, 86);
            this.lblClinicCode.Name = "lblClinicCode";
            this.lblClinicCode.Size = new System.Drawing.Size(97, 15);
            this.lblClinicCode.TabIndex = 1;
            this.lblClinicCode.Text = "入院诊断编码";
            this.lblClinicCode.Click += new System.EventHandler(this.lblClinicCode_Click);
            // 
            // lblCYClinicCode
            // 
            this.lblCYClinicCode.AutoSize = true;
            this.lblCYClinicCode.Location = new System.Drawing.Point(99, 187);
            this.lblCYClinicCode.Name = "lblCYClinicCode";
            this.lblCYClinicCode.Size = new System.Drawing.Size(97, 15);
            this.lblCYClinicCode.TabIndex = 3;
            this.lblCYClinicCode.Text = "出院诊断编码";
            this.lblCYClinicCode.Click += new System.EventHandler(this.lblCYClinicCode_Click);
            // 
            // lblCYClinicName
            // 
            this.lblCYClinicName.AutoSize = true;
            this.lblCYClinicName.Location = new System.Drawing.Point(129, 134);
            this.lblCYClinicName.Name = "lblCYClinicName";
            this.lblCYClinicName.Size = new System.Drawing.Size(67, 15);
            this.lblCYClinicName.TabIndex = 2;
            this.lblCYClinicName.Text = "出院诊断";
            this.lblCYClinicName.Click += new System.EventHandler(this.lblCYClinicName_Click);
            // 
            // txtClinicName
            // 
            this.txtClinicName.Location = new System.Drawing.Point(202, 23);
            this.txtClinicName.Name = "txtClinicName";
            this.txtClinicName.Size = new System.Drawing.Size(158, 25);
            this.txtClinicName.TabIndex = 4;
            // 
            // txtClinicCode
            // 
            this.txtClinicCode.Location = new System.Drawing.Point(202, 76);
            this.txtClinicCode.Name = "txtClinicCode";
            this.txtClinicCode.Size = new System.Drawing.Size(158, 25);
            this.txtClinicCode.TabIndex = 5;
            // 
            // txtCYClinicName
            // 
            this.txtCYClinicName.Location = new System.Drawing.Point(202, 124);
            this.txtCYClinicName.Name = "txtCYClinicName";
            this.txtCYClinicName.Size = new System.Drawing.Size(158, 25);
            this.txtCYClinicName.TabIndex = 6;
            // 
            // txtCYClinicCode
            // 
            this.txtCYClinicCode.Location = new System.Drawing.Point(202, 177);
            this.txtCYClinicCode.Name = "txtCYClinicCode";
            this.txtCYClinicCode.Size = new System.Drawing.Size(158, 25);
            this.txtCYClinicCode.TabIndex = 7;
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.SystemColors.Control;
            this.btnConfirm.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnConfirm.Location = new System.Drawing.Point(309, 235);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(93, 34);
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "确定";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancle.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnCancle.Location = new System.Drawing.Point(432, 235);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(93, 34);
            this.btnCancle.TabIndex = 10;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = false;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.btnUpdate.Location = new System.Drawing.Point(309, 235);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(93, 34);
            this.btnUpdate.TabIndex = 11;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // frmClinicCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 281);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.txtCYClinicCode);
            this.Controls.Add(this.txtCYClinicName);
            this.Controls.Add(this.txtClinicCode);
            this.Controls.Add(this.txtClinicName);
            this.Controls.Add(this.lblCYClinicCode);
            this.Controls.Add(this.lblCYClinicName);
            this.Controls.Add(this.lblClinicCode);
            this.Controls.Add(this.lblClinicName);
            this.Name = "frmClinicCode";
            this.Text = "诊断代码";
            this.Load += new System.EventHandler(this.frmClinicCode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblClinicName;
        private System.Windows.Forms.Label lblClinicCode;
        private System.Windows.Forms.Label lblCYClinicCode;
        private System.Windows.Forms.Label lblCYClinicName;
        private System.Windows.Forms.TextBox txtClinicName;
        private System.Windows.Forms.TextBox txtClinicCode;
        private System.Windows.Forms.TextBox txtCYClinicName;
        private System.Windows.Forms.TextBox txtCYClinicCode;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancle;
        private System.Windows.Forms.Button btnUpdate;
    }
}

namespace jalmeDor.Base.Login
{
    partial class frmChangePassWord
    {
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.ctlTextBoxPassword m_txNewPassWord2;
        private jalmeDor.Base.Control.ctlTextBoxPassword m_txNewPassWord;
        private jalmeDor.Base.Control.ctlTextBoxPassword m_txOldPassWord;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox m_txUserName;
        private System.Windows.Forms.Button btn_changePassword;
        private System.Windows.Forms.Button btn_cancle;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pic_Close;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangePassWord));
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.m_txUserName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_txNewPassWord2 = new jalmeDor.Base.Control.ctlTextBoxPassword();
            this.m_txNewPassWord = new jalmeDor.Base.Control.ctlTextBoxPassword();
            this.m_txOldPassWord = new jalmeDor.Base.Control.ctlTextBoxPassword();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_changePassword = new System.Windows.Forms.Button();
            this.btn_cancle = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pic_Close = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label2.Location = new System.Drawing.Point(155, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "旧  密  码：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(24, 78);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(128, 128);
            this.pictureBox2.TabIndex = 26;
            this.pictureBox2.TabStop = false;
            // 
            // m_txUserName
            // 
            this.m_txUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txUserName.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_txUserName.Location = new System.Drawing.Point(251, 86);
            this.m_txUserName.MaxLength = 100;
            this.m_txUserName.Name = "m_txUserName";
            this.m_txUserName.Size = new System.Drawing.Size(168, 22);
            this.m_txUserName.TabIndex = 25;
            this.m_txUserName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txUserName_KeyDown);
            this.m_txUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txUserName_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label5.Location = new System.Drawing.Point(152, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "用  户  名：";
            // 
            // m_txNewPassWord2
            // 
            this.m_txNewPassWord2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txNewPassWord2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_txNewPassWord2.Location = new System.Drawing.Point(251, 188);
            this.m_txNewPassWord2.MaxLength = 8;
            this.m_txNewPassWord2.Name = "m_txNewPassWord2";
            this.m_txNewPassWord2.PasswordChar = '*';
            this.m_txNewPassWord2.PasswordValue = "";
            this.m_txNewPassWord2.Size = new System.Drawing.Size(168, 22);
            this.m_txNewPassWord2.TabIndex = 10;
            this.m_txNewPassWord2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txUserName_KeyDown);
            // 
            // m_txNewPassWord
            // 
            this.m_txNewPassWord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txNewPassWord.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_txNewPassWord.Location = new System.Drawing.Point(251, 154);
            this.m_txNewPassWord.MaxLength = 8;
            this.m_txNewPassWord.Name = "m_txNewPassWord";
            this.m_txNewPassWord.PasswordChar = '*';
            this.m_txNewPassWord.PasswordValue = "";
            this.m_txNewPassWord.Size = new System.Drawing.Size(168, 22);
            this.m_txNewPassWord.TabIndex = 5;
            this.m_txNewPassWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txUserName_KeyDown);
            // 
            // m_txOldPassWord
            // 
            this.m_txOldPassWord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txOldPassWord.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_txOldPassWord.Location = new System.Drawing.Point(251, 120);
            this.m_txOldPassWord.MaxLength = 8;
            this.m_txOldPassWord.Name = "m_txOldPassWord";
            this.m_txOldPassWord.PasswordChar = '*';
            this.m_txOldPassWord.PasswordValue = "";
            this.m_txOldPassWord.Size = new System.Drawing.Size(168, 22);
            this.m_txOldPassWord.TabIndex = 0;
            this.m_txOldPassWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txUserName_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label1.Location = new System.Drawing.Point(155, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "新  密  码：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label3.Location = new System.Drawing.Point(155, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "确认新密码：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_changePassword
            // 
            this.btn_changePassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_changePassword.ForeColor = System.Drawing.Color.White;
            this.btn_changePassword.Image = ((System.Drawing.Image)(resources.GetObject("btn_changePassword.Image")));
            this.btn_changePassword.Location = new System.Drawing.Point(121, 229);
            this.btn_changePassword.Name = "btn_changePassword";
            this.btn_changePassword.Size = new System.Drawing.Size(105, 34);
            this.btn_changePassword.TabIndex = 17;
            this.btn_changePassword.UseVisualStyleBackColor = true;
            this.btn_changePassword.Click += new System.EventHandler(this.btn_changePassword_Click);
            // 
            // btn_cancle
            // 
            this.btn_cancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cancle.ForeColor = System.Drawing.Color.White;
            this.btn_cancle.Image = ((System.Drawing.Image)(resources.GetObject("btn_cancle.Image")));
            this.btn_cancle.Location = new System.Drawing.Point(253, 229);
            this.btn_cancle.Name = "btn_cancle";
            this.btn_cancle.Size = new System.Drawing.Size(105, 34);
            this.btn_cancle.TabIndex = 17;
            this.btn_cancle.UseVisualStyleBackColor = true;
            this.btn_cancle.Click += new System.EventHandler(this.btn_cancle_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(450, 56);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            // 
            // pic_Close
            // 
            this.pic_Close.Image = ((System.Drawing.Image)(resources.GetObject("pic_Close.Image")));
            this.pic_Close.Location = new System.Drawing.Point(423, 25);
            this.pic_Close.Name = "pic_Close";
            this.pic_Close.Size = new System.Drawing.Size(15, 15);
            this.pic_Close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Close.TabIndex = 27;
            this.pic_Close.TabStop = false;
            this.pic_Close.Click += new System.EventHandler(this.pic_Close_Click);
            // 
            // frmChangePassWord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 284);
            this.ControlBox = false;
            this.Controls.Add(this.pic_Close);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.m_txUserName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_cancle);
            this.Controls.Add(this.m_txNewPassWord2);
            this.Controls.Add(this.btn_changePassword);
            this.Controls.Add(this.m_txNewPassWord);
            this.Controls.Add(this.m_txOldPassWord);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmChangePassWord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改密码";
            this.Activated += new System.EventHandler(this.frmChangePassWord_Activated);
            this.Load += new System.EventHandler(this.frmChangePassWord_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

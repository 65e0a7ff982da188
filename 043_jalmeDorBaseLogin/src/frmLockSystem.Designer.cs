namespace jalmeDor.Base.Login
{
    partial class frmLockSystem
    {
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox m_txtUserName;
        private jalmeDor.Base.Control.ctlTextBoxPassword m_txtPassWord;
        private System.Windows.Forms.Button btn_UnLock;
        private System.Windows.Forms.Button btn_Exit;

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
            this.lbl_Title = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_txtUserName = new System.Windows.Forms.TextBox();
            this.m_txtPassWord = new jalmeDor.Base.Control.ctlTextBoxPassword();
            this.btn_UnLock = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.lbl_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(0, 0);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(380, 48);
            this.lbl_Title.TabIndex = 20;
            this.lbl_Title.Text = "系统已锁定, 请输入密码解锁";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label5.Location = new System.Drawing.Point(48, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 21;
            this.label5.Text = "用  户  名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9.5F);
            this.label2.Location = new System.Drawing.Point(48, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "密      码：";
            // 
            // m_txtUserName
            // 
            this.m_txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtUserName.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_txtUserName.Location = new System.Drawing.Point(144, 76);
            this.m_txtUserName.Name = "m_txtUserName";
            this.m_txtUserName.ReadOnly = true;
            this.m_txtUserName.Size = new System.Drawing.Size(168, 22);
            this.m_txtUserName.TabIndex = 5;
            this.m_txtUserName.TabStop = false;
            // 
            // m_txtPassWord
            // 
            this.m_txtPassWord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtPassWord.Font = new System.Drawing.Font("宋体", 9.5F);
            this.m_txtPassWord.Location = new System.Drawing.Point(144, 110);
            this.m_txtPassWord.MaxLength = 100;
            this.m_txtPassWord.Name = "m_txtPassWord";
            this.m_txtPassWord.PasswordChar = '*';
            this.m_txtPassWord.PasswordValue = "";
            this.m_txtPassWord.Size = new System.Drawing.Size(168, 22);
            this.m_txtPassWord.TabIndex = 0;
            this.m_txtPassWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtPassWord_KeyDown);
            // 
            // btn_UnLock
            // 
            this.btn_UnLock.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btn_UnLock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_UnLock.ForeColor = System.Drawing.Color.White;
            this.btn_UnLock.Location = new System.Drawing.Point(72, 156);
            this.btn_UnLock.Name = "btn_UnLock";
            this.btn_UnLock.Size = new System.Drawing.Size(105, 34);
            this.btn_UnLock.TabIndex = 1;
            this.btn_UnLock.Text = "解  锁";
            this.btn_UnLock.UseVisualStyleBackColor = false;
            this.btn_UnLock.Click += new System.EventHandler(this.btn_UnLock_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btn_Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Exit.ForeColor = System.Drawing.Color.White;
            this.btn_Exit.Location = new System.Drawing.Point(204, 156);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(105, 34);
            this.btn_Exit.TabIndex = 2;
            this.btn_Exit.Text = "退出系统";
            this.btn_Exit.UseVisualStyleBackColor = false;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // frmLockSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 214);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.btn_UnLock);
            this.Controls.Add(this.m_txtPassWord);
            this.Controls.Add(this.m_txtUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbl_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLockSystem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "锁定系统";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.frmLockSystem_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLockSystem_FormClosing);
            this.Load += new System.EventHandler(this.frmLockSystem_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

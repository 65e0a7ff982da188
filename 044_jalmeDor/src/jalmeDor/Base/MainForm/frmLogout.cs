using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.MainForm
{
    /// <summary>
    /// 关闭主窗口时的选择: m_intSelectResult为 0 取消, 1 退出系统, 2 注销Windows, 3 关机, 4 重新登录.
    /// 关闭本窗口而不选择等于取消.
    /// </summary>
    public class frmLogout : Form
    {
        /// <summary>
        /// 选择结果
        /// </summary>
        public int m_intSelectResult = 0;

        private Label lbl_Title;
        private Button btn_Exit;
        private Button btn_ReLogin;
        private Button btn_LogoffWindows;
        private Button btn_Shutdown;
        private Button btn_Cancel;

        /// <summary>
        /// p_blnDisableButton为true时(主菜单已清空, 如重新登录失败之后)不能取消, 只能离开系统.
        /// </summary>
        public frmLogout(bool p_blnDisableButton)
        {
            InitializeComponent();
            if (p_blnDisableButton)
            {
                this.btn_Cancel.Enabled = false;
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            this.m_intSelectResult = (int)((Button)sender).Tag;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_Title = new Label();
            this.btn_Exit = new Button();
            this.btn_ReLogin = new Button();
            this.btn_LogoffWindows = new Button();
            this.btn_Shutdown = new Button();
            this.btn_Cancel = new Button();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new Font("宋体", 10.5F);
            this.lbl_Title.Location = new Point(12, 12);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new Size(296, 24);
            this.lbl_Title.Text = "请选择要执行的操作：";
            // 
            // btn_Exit
            // 
            this.btn_Exit.Location = new Point(24, 44);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new Size(130, 30);
            this.btn_Exit.TabIndex = 0;
            this.btn_Exit.Tag = 1;
            this.btn_Exit.Text = "退出系统";
            this.btn_Exit.Click += new EventHandler(this.btn_Click);
            // 
            // btn_ReLogin
            // 
            this.btn_ReLogin.Location = new Point(166, 44);
            this.btn_ReLogin.Name = "btn_ReLogin";
            this.btn_ReLogin.Size = new Size(130, 30);
            this.btn_ReLogin.TabIndex = 1;
            this.btn_ReLogin.Tag = 4;
            this.btn_ReLogin.Text = "重新登录";
            this.btn_ReLogin.Click += new EventHandler(this.btn_Click);
            // 
            // btn_LogoffWindows
            // 
            this.btn_LogoffWindows.Location = new Point(24, 84);
            this.btn_LogoffWindows.Name = "btn_LogoffWindows";
            this.btn_LogoffWindows.Size = new Size(130, 30);
            this.btn_LogoffWindows.TabIndex = 2;
            this.btn_LogoffWindows.Tag = 2;
            this.btn_LogoffWindows.Text = "注销Windows";
            this.btn_LogoffWindows.Click += new EventHandler(this.btn_Click);
            // 
            // btn_Shutdown
            // 
            this.btn_Shutdown.Location = new Point(166, 84);
            this.btn_Shutdown.Name = "btn_Shutdown";
            this.btn_Shutdown.Size = new Size(130, 30);
            this.btn_Shutdown.TabIndex = 3;
            this.btn_Shutdown.Tag = 3;
            this.btn_Shutdown.Text = "关闭计算机";
            this.btn_Shutdown.Click += new EventHandler(this.btn_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new Point(95, 128);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(130, 30);
            this.btn_Cancel.TabIndex = 4;
            this.btn_Cancel.Tag = 0;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.Click += new EventHandler(this.btn_Click);
            // 
            // frmLogout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(320, 172);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Shutdown);
            this.Controls.Add(this.btn_LogoffWindows);
            this.Controls.Add(this.btn_ReLogin);
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.lbl_Title);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关闭系统";
            this.ResumeLayout(false);
        }
    }
}

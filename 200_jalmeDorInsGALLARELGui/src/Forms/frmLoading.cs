using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GALLAREL.Gui.Controller;

namespace jalmeDor.Ins.GALLAREL.Gui
{
    /// <summary>
    /// 医保登录（取得会话号并保存）
    /// </summary>
    public class frmLoading : frmMDI_Child_Base
    {
        internal TextBox textID;
        internal TextBox textPassWord;
        private Button btnLogin;

        public frmLoading()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_Loading();
            objController.Set_GUI_Apperance(this);
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel plTop = new FlowLayoutPanel();
            textID = new TextBox();
            textPassWord = new TextBox();
            btnLogin = new Button();
            SuspendLayout();
            textID.Width = 150;
            textPassWord.Width = 150;
            textPassWord.UseSystemPasswordChar = true;
            btnLogin.Text = "登录";
            btnLogin.Click += new EventHandler(btnLogin_Click);
            plTop.Dock = DockStyle.Fill;
            plTop.Controls.Add(clsFormLayout.Label("用户名"));
            plTop.Controls.Add(textID);
            plTop.Controls.Add(clsFormLayout.Label("密码"));
            plTop.Controls.Add(textPassWord);
            plTop.Controls.Add(btnLogin);
            Controls.Add(plTop);
            ClientSize = new System.Drawing.Size(600, 80);
            Text = "医保登录";
            ResumeLayout(false);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            ((clsCtl_Loading)objController).m_mthLoading();
        }
    }
}

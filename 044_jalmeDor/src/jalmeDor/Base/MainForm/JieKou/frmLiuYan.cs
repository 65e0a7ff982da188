using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.MainForm.JieKou
{
    /// <summary>
    /// 留言窗口: 由悬浮按钮(frmXuanFu)单击或双击以模态方式打开.
    /// 留言的接收服务不在本系统中, 这里是一个只供书写的简单窗口, 关闭即结束.
    /// </summary>
    public class frmLiuYan : Form
    {
        private Label lbl_Title;
        private TextBox m_txtMessage;
        private Button btn_Close;

        public frmLiuYan()
        {
            InitializeComponent();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbl_Title = new Label();
            this.m_txtMessage = new TextBox();
            this.btn_Close = new Button();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new Font("宋体", 10.5F);
            this.lbl_Title.Location = new Point(12, 12);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new Size(360, 20);
            this.lbl_Title.Text = "留言：";
            // 
            // m_txtMessage
            // 
            this.m_txtMessage.Location = new Point(12, 36);
            this.m_txtMessage.Multiline = true;
            this.m_txtMessage.Name = "m_txtMessage";
            this.m_txtMessage.ScrollBars = ScrollBars.Vertical;
            this.m_txtMessage.Size = new Size(360, 160);
            this.m_txtMessage.TabIndex = 0;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new Point(297, 206);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new Size(75, 28);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "关闭";
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            // 
            // frmLiuYan
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new Size(384, 246);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.m_txtMessage);
            this.Controls.Add(this.lbl_Title);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLiuYan";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "留言";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 三维重建面板的按钮: a flat button filling the control, whose click is handed on as
    /// UserControlBtnClick (this control as sender).
    /// </summary>
    public class clsUcl_3DButtom : UserControl
    {
        private readonly Button m_btnMain = new Button();

        public delegate void BtnClickHandle(object sender, EventArgs e);
        public event BtnClickHandle UserControlBtnClick;

        public clsUcl_3DButtom()
        {
            this.m_btnMain.Dock = DockStyle.Fill;
            this.m_btnMain.FlatStyle = FlatStyle.Flat;
            this.m_btnMain.BackColor = Color.FromArgb(88, 88, 88);
            this.m_btnMain.ForeColor = Color.White;
            this.m_btnMain.Click += new EventHandler(m_btnMain_Click);
            this.Controls.Add(this.m_btnMain);
        }

        [Description("按钮文字"), Category("Appearance")]
        public string BtnText
        {
            get { return this.m_btnMain.Text; }
            set { this.m_btnMain.Text = value; }
        }

        [Description("按钮字体"), Category("Appearance")]
        public Font BtnFontStyle
        {
            get { return this.m_btnMain.Font; }
            set { this.m_btnMain.Font = value; }
        }

        [Description("按钮文字对齐"), Category("Appearance")]
        public ContentAlignment BtnTextAlian
        {
            get { return this.m_btnMain.TextAlign; }
            set { this.m_btnMain.TextAlign = value; }
        }

        private void m_btnMain_Click(object sender, EventArgs e)
        {
            if (UserControlBtnClick != null)
            {
                UserControlBtnClick(this, e);
            }
        }
    }
}

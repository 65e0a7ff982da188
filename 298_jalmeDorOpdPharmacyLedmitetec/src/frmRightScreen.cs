using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Pharmacy.Led._mitetec
{
    /// <summary>
    /// 右屏:八个发药窗口的叫号/暂停信息(clsControllMedStoreLED 从左屏同步文字)
    /// </summary>
    public class frmRightScreen : Form
    {
        public Label m_lblSendwindow1;
        public Label m_lblSendwindow2;
        public Label m_lblSendwindow3;
        public Label m_lblSendwindow4;
        public Label m_lblSendwindow5;
        public Label m_lblSendwindow6;
        public Label m_lblSendwindow7;
        public Label m_lblSendwindow8;
        private TableLayoutPanel m_pnlScreen;

        public frmRightScreen()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.m_pnlScreen = new TableLayoutPanel();
            this.m_pnlScreen.Dock = DockStyle.Fill;
            this.m_pnlScreen.ColumnCount = 1;
            this.m_pnlScreen.RowCount = 8;
            this.m_pnlScreen.BackColor = Color.Black;
            this.m_pnlScreen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Label[] lblArr = new Label[8];
            for (int i = 0; i < 8; i++)
            {
                this.m_pnlScreen.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
                Label lbl = new Label();
                lbl.Name = "m_lblSendwindow" + (i + 1);
                lbl.Dock = DockStyle.Fill;
                lbl.ForeColor = Color.Red;
                lbl.BackColor = Color.Black;
                lbl.Font = new Font("宋体", 20F, FontStyle.Bold);
                lbl.TextAlign = ContentAlignment.MiddleLeft;
                this.m_pnlScreen.Controls.Add(lbl, 0, i);
                lblArr[i] = lbl;
            }
            this.m_lblSendwindow1 = lblArr[0];
            this.m_lblSendwindow2 = lblArr[1];
            this.m_lblSendwindow3 = lblArr[2];
            this.m_lblSendwindow4 = lblArr[3];
            this.m_lblSendwindow5 = lblArr[4];
            this.m_lblSendwindow6 = lblArr[5];
            this.m_lblSendwindow7 = lblArr[6];
            this.m_lblSendwindow8 = lblArr[7];
            this.Controls.Add(this.m_pnlScreen);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(400, 480);
            this.Text = "发药叫号右屏";
        }
    }
}

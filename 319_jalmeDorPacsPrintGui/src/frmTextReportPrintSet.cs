using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Print.Gui
{
    /// <summary>
    /// 无图报告的检查描述字体设置: 字号和描述前的回车数(行距), 确定后刷新预览.
    /// (opened by clsImageReportPrint's 字体 button in the preview)
    /// </summary>
    public class frmTextReportPrintSet : Form
    {
        private clsImageReportPrint m_objReportPrint;
        private clsImageReportPrintSet m_objPrintSet;

        private Label m_lblFontSize;
        private NumericUpDown m_nudFontSize;
        private Label m_lblStanza;
        private NumericUpDown m_nudStanza;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        /// <param name="p_objReportPrint">报告打印对象</param>
        /// <param name="p_objPrintSet">图像排版(无图时为null)</param>
        /// <param name="p_intFontSize">当前字号</param>
        /// <param name="p_intStanza">当前回车数</param>
        public frmTextReportPrintSet(clsImageReportPrint p_objReportPrint, clsImageReportPrintSet p_objPrintSet, int p_intFontSize, int p_intStanza)
        {
            InitializeComponent();
            m_objReportPrint = p_objReportPrint;
            m_objPrintSet = p_objPrintSet;
            m_nudFontSize.Value = Math.Max(m_nudFontSize.Minimum, Math.Min(m_nudFontSize.Maximum, p_intFontSize));
            m_nudStanza.Value = Math.Max(m_nudStanza.Minimum, Math.Min(m_nudStanza.Maximum, p_intStanza));
        }

        private void InitializeComponent()
        {
            this.m_lblFontSize = new Label();
            this.m_nudFontSize = new NumericUpDown();
            this.m_lblStanza = new Label();
            this.m_nudStanza = new NumericUpDown();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudStanza)).BeginInit();
            this.SuspendLayout();

            this.m_lblFontSize.AutoSize = true;
            this.m_lblFontSize.Location = new Point(20, 22);
            this.m_lblFontSize.Text = "描述字号:";
            this.m_nudFontSize.Location = new Point(110, 18);
            this.m_nudFontSize.Size = new Size(80, 21);
            this.m_nudFontSize.Minimum = 6;
            this.m_nudFontSize.Maximum = 40;

            this.m_lblStanza.AutoSize = true;
            this.m_lblStanza.Location = new Point(20, 56);
            this.m_lblStanza.Text = "段落间距:";
            this.m_nudStanza.Location = new Point(110, 52);
            this.m_nudStanza.Size = new Size(80, 21);
            this.m_nudStanza.Minimum = 0;
            this.m_nudStanza.Maximum = 20;

            this.m_cmdOK.Location = new Point(30, 95);
            this.m_cmdOK.Size = new Size(75, 25);
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Location = new Point(125, 95);
            this.m_cmdCancel.Size = new Size(75, 25);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.m_cmdOK;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(230, 135);
            this.Controls.Add(this.m_lblFontSize);
            this.Controls.Add(this.m_nudFontSize);
            this.Controls.Add(this.m_lblStanza);
            this.Controls.Add(this.m_nudStanza);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "字体设置";
            ((System.ComponentModel.ISupportInitialize)(this.m_nudFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudStanza)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            Font fntOld = m_objReportPrint.m_TextContextFont;
            m_objReportPrint.m_TextContextFont = new Font(fntOld.FontFamily, (float)m_nudFontSize.Value, fntOld.Style);
            m_objReportPrint.m_clsTextContextStanza = (int)m_nudStanza.Value;
            m_objReportPrint.m_blnPrintSetChange = true;
            if (m_objPrintSet != null)
                m_objPrintSet.m_mthFireRefreshReportEvent();
            else
                m_objReportPrint.m_mthRefreshReport(this, EventArgs.Empty);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

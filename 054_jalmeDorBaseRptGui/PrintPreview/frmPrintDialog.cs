using System;
using System.Drawing;
using System.Windows.Forms;
using Sybase.DataWindow;

namespace jalmeDor.Pub.PrintPreview
{
    /// <summary>
    /// 数据窗打印预览对话框：显示数据窗(DataWindowControl或DataStore)的内容，
    /// 可选打印机、调整显示比例、打印或关闭
    /// </summary>
    public class frmPrintDialog : Form
    {
        /// <summary>
        /// 要打印的数据窗控件(与 m_dsSource 二者之一)
        /// </summary>
        private readonly DataWindowControl m_dwcSource;
        /// <summary>
        /// 要打印的DataStore(与 m_dwcSource 二者之一)
        /// </summary>
        private readonly DataStore m_dsSource;

        protected DataWindowControl m_dwcPreview;
        protected Panel m_pnlTool;
        protected Button m_cmdPrint;
        protected Button m_cmdPrintSetup;
        protected Button m_cmdClose;
        protected ComboBox m_cboZoom;

        /// <summary>
        /// 是否已打印(点了打印且打印成功)
        /// </summary>
        public bool blnPrint = false;

        /// <summary>
        /// 打印数据窗控件
        /// </summary>
        public frmPrintDialog(DataWindowControl p_dwcSource)
        {
            m_dwcSource = p_dwcSource;
            InitializeComponent();
            m_dwcPreview.SetFullState(p_dwcSource.GetFullState());
        }

        /// <summary>
        /// 打印DataStore(含DataWindowChild)
        /// </summary>
        public frmPrintDialog(DataStore p_dsSource)
        {
            m_dsSource = p_dsSource;
            InitializeComponent();
            m_dwcPreview.SetFullState(p_dsSource.GetFullState());
        }

        /// <summary>
        /// 打印DataStore，带调用者的打印参数(调用者传false和空的参数列表，预览与上一构造函数相同)
        /// </summary>
        public frmPrintDialog(DataStore p_dsSource, bool p_blnOption, System.Collections.ArrayList p_arlPrintArgument)
            : this(p_dsSource)
        {
        }

        private void InitializeComponent()
        {
            m_pnlTool = new Panel { Dock = DockStyle.Top, Height = 40 };
            m_cmdPrint = new Button { Text = "打印(&P)", Location = new Point(8, 7), Size = new Size(85, 26) };
            m_cmdPrintSetup = new Button { Text = "打印设置(&S)", Location = new Point(99, 7), Size = new Size(95, 26) };
            Label lblZoom = new Label { Text = "显示比例", Location = new Point(204, 12), Size = new Size(60, 20) };
            m_cboZoom = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(266, 8), Size = new Size(70, 22) };
            m_cboZoom.Items.AddRange(new object[] { "50", "75", "100", "125", "150", "200" });
            m_cboZoom.SelectedItem = "100";
            m_cmdClose = new Button { Text = "关闭(&C)", Location = new Point(346, 7), Size = new Size(85, 26), DialogResult = DialogResult.Cancel };
            m_pnlTool.Controls.AddRange(new System.Windows.Forms.Control[] { m_cmdPrint, m_cmdPrintSetup, lblZoom, m_cboZoom, m_cmdClose });
            m_dwcPreview = new DataWindowControl { Dock = DockStyle.Fill, Name = "m_dwcPreview" };
            m_cmdPrint.Click += new EventHandler(m_cmdPrint_Click);
            m_cmdPrintSetup.Click += new EventHandler(m_cmdPrintSetup_Click);
            m_cboZoom.SelectedIndexChanged += new EventHandler(m_cboZoom_SelectedIndexChanged);
            this.Controls.Add(m_dwcPreview);
            this.Controls.Add(m_pnlTool);
            this.CancelButton = m_cmdClose;
            this.ClientSize = new Size(800, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Text = "打印预览";
        }

        /// <summary>
        /// 显示比例写入预览数据窗的 PreviewZoom
        /// </summary>
        private void m_cboZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_dwcPreview.PrintProperties.PreviewZoom = int.Parse(m_cboZoom.SelectedItem.ToString());
        }

        /// <summary>
        /// 选择打印机：写入源数据窗的打印属性
        /// </summary>
        private void m_cmdPrintSetup_Click(object sender, EventArgs e)
        {
            using (PrintDialog dlgPrint = new PrintDialog())
            {
                dlgPrint.UseEXDialog = true;
                if (dlgPrint.ShowDialog(this) == DialogResult.OK)
                {
                    PrintProperties objProperties = m_dwcSource != null ? m_dwcSource.PrintProperties : m_dsSource.PrintProperties;
                    objProperties.PrinterName = dlgPrint.PrinterSettings.PrinterName;
                    objProperties.Copies = dlgPrint.PrinterSettings.Copies;
                    objProperties.Collate = dlgPrint.PrinterSettings.Collate;
                }
            }
        }

        /// <summary>
        /// 打印源数据窗
        /// </summary>
        protected virtual void m_mthPrint()
        {
            if (m_dwcSource != null)
            {
                m_dwcSource.Print(false);
            }
            else
            {
                m_dsSource.Print(false);
            }
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            try
            {
                m_mthPrint();
                blnPrint = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception objEx)
            {
                MessageBox.Show(objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}

using System;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;

namespace jalmeDor.Opd.Print.Bill.Gui
{
    /// <summary>
    /// 开单信息选择:勾选的项目逐项打印(clsBillPrinter.m_mthPrintTreatmentDirect 在非全部打印时打开)
    /// 每行的 Tag 是该项目的开单数据行
    /// </summary>
    public class frmPrintDetail : Form
    {
        /// <summary>
        /// 打印机名称
        /// </summary>
        public string strPrinterName = string.Empty;
        public DataGridView dataGridView1;
        private DataWindowControl m_dwcPrint;
        private Button m_cmdPrint;
        private Button m_cmdClose;

        public frmPrintDetail()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.m_dwcPrint = new DataWindowControl();
            this.m_cmdPrint = new Button();
            this.m_cmdClose = new Button();
            DataGridViewCheckBoxColumn colSel = new DataGridViewCheckBoxColumn();
            colSel.HeaderText = "选择";
            colSel.TrueValue = "T";
            colSel.FalseValue = "F";
            colSel.Width = 50;
            DataGridViewTextBoxColumn colItem = new DataGridViewTextBoxColumn();
            colItem.HeaderText = "项目名称";
            colItem.ReadOnly = true;
            colItem.Width = 260;
            DataGridViewTextBoxColumn colDept = new DataGridViewTextBoxColumn();
            colDept.HeaderText = "执行科室";
            colDept.ReadOnly = true;
            colDept.Width = 150;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { colSel, colItem, colDept });
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Location = new System.Drawing.Point(8, 8);
            this.dataGridView1.Size = new System.Drawing.Size(480, 300);
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_dwcPrint.Visible = false;
            this.m_cmdPrint.Text = "打印(&P)";
            this.m_cmdPrint.Location = new System.Drawing.Point(312, 318);
            this.m_cmdPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_cmdPrint.Click += new EventHandler(m_cmdPrint_Click);
            this.m_cmdClose.Text = "关闭(&C)";
            this.m_cmdClose.Location = new System.Drawing.Point(400, 318);
            this.m_cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_cmdClose.Click += new EventHandler(m_cmdClose_Click);
            this.ClientSize = new System.Drawing.Size(496, 352);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.m_dwcPrint);
            this.Controls.Add(this.m_cmdPrint);
            this.Controls.Add(this.m_cmdClose);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "开单信息选择";
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvr in this.dataGridView1.Rows)
            {
                if (dgvr.Cells[0].Value != null && dgvr.Cells[0].Value.ToString() == "T" && dgvr.Tag is DataRow)
                {
                    clsBillPrinter.m_mthPrintTreatmentDirect_YxeySingle(this.m_dwcPrint, (DataRow)dgvr.Tag, strPrinterName);
                }
            }
            this.Close();
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

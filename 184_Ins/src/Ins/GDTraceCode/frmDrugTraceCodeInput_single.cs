using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Ins.GDTraceCode
{
    /// <summary>
    /// 单个药品的追溯码录入(出入库)：clsTraceCodeInterface.OpenTraceCodeInput_InOutStorage 填入药品名称/规格/数量/单位
    /// 和已有追溯码(txtInput 一行一个)，确定(DialogResult.OK)后由调用方读取 txtInput 保存；查看模式下调用方禁用录入。
    /// </summary>
    public class frmDrugTraceCodeInput_single : Form
    {
        public Label labMedName;
        public Label labSpec;
        public Label labAmount;
        public Label labUnit;
        public Button btnOK;
        public Button btnCancel;
        public ToolStrip toolStrip1;
        public TextBox txtInput;
        private ToolStripButton tsbClear;
        private ToolStripLabel tslCount;

        public frmDrugTraceCodeInput_single()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            labMedName = new Label();
            labSpec = new Label();
            labAmount = new Label();
            labUnit = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            toolStrip1 = new ToolStrip();
            txtInput = new TextBox();
            tsbClear = new ToolStripButton();
            tslCount = new ToolStripLabel();
            Panel pnlInfo = new Panel();
            Panel pnlBottom = new Panel();

            tsbClear.Text = "清空";
            tsbClear.Click += delegate { txtInput.Clear(); };
            toolStrip1.Items.Add(tsbClear);
            toolStrip1.Items.Add(new ToolStripSeparator());
            toolStrip1.Items.Add(tslCount);
            toolStrip1.Dock = DockStyle.Top;

            pnlInfo.Dock = DockStyle.Top;
            pnlInfo.Height = 52;
            m_mthAddInfo(pnlInfo, "药品：", labMedName, 8, 6, 300);
            m_mthAddInfo(pnlInfo, "规格：", labSpec, 8, 28, 150);
            m_mthAddInfo(pnlInfo, "数量：", labAmount, 210, 28, 60);
            m_mthAddInfo(pnlInfo, "单位：", labUnit, 320, 28, 60);

            txtInput.Multiline = true;
            txtInput.ScrollBars = ScrollBars.Vertical;
            txtInput.Dock = DockStyle.Fill;
            txtInput.TextChanged += delegate { m_mthRefreshCount(); };

            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Height = 40;
            btnOK.Text = "确定(&O)";
            btnOK.SetBounds(200, 8, 80, 26);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = "取消(&C)";
            btnCancel.SetBounds(290, 8, 80, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            pnlBottom.Controls.AddRange(new System.Windows.Forms.Control[] { btnOK, btnCancel });

            this.Text = "药品追溯码录入";
            this.ClientSize = new Size(390, 420);
            this.Controls.Add(txtInput);
            this.Controls.Add(pnlBottom);
            this.Controls.Add(pnlInfo);
            this.Controls.Add(toolStrip1);
            this.AcceptButton = null;
            this.CancelButton = btnCancel;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        private static void m_mthAddInfo(Panel p_pnl, string p_strCaption, Label p_lab, int p_intX, int p_intY, int p_intWidth)
        {
            Label labCaption = new Label();
            labCaption.Text = p_strCaption;
            labCaption.AutoSize = true;
            labCaption.Location = new Point(p_intX, p_intY);
            p_lab.AutoSize = false;
            p_lab.SetBounds(p_intX + 42, p_intY, p_intWidth, 18);
            p_lab.ForeColor = Color.Blue;
            p_pnl.Controls.Add(labCaption);
            p_pnl.Controls.Add(p_lab);
        }

        /// <summary>
        /// 工具栏显示已录入的行数(20位数字的行)
        /// </summary>
        private void m_mthRefreshCount()
        {
            int intCount = 0;
            foreach (string strLine in Regex.Split(txtInput.Text, @"\r?\n"))
            {
                if (Regex.IsMatch(strLine, @"^\d{20}$"))
                    intCount++;
            }
            tslCount.Text = "已录入 " + intCount + " 个";
        }
    }
}

// 自定义表格(ctlSourceGrid)右键菜单打开的几个小窗体: 单元格设置 SetGrid(计算变量/公式/分组/类型与字体),
// 引入三测表数据 frmAdduceTempCharData, 特殊字符 frmSpecialCharacter, 段落模板选择 frmSourceGridParagraphTemplateManage.
// 树中本程序集没有这些类; 按 ctlSourceGrid(.cs/.2/.3/.6) 的调用写成.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>单元格内容写入的共用方法</summary>
    internal static class clsGridCellTool
    {
        /// <summary>把文字接在单元格原文之后写入</summary>
        internal static void s_mthAppendText(ctlSourceGrid.REsizableCell p_objCell, string p_strText)
        {
            if (p_objCell == null || string.IsNullOrEmpty(p_strText)) return;
            System.Windows.Forms.RichTextBox ctb = new System.Windows.Forms.RichTextBox();
            ctb.Text = (p_objCell.DisplayText ?? string.Empty) + p_strText;
            p_objCell.Value = new DevAge.Windows.Forms.RichText(ctb.Rtf, false);
            if (p_objCell.Grid != null) ((Control)p_objCell.Grid).Invalidate();
        }
    }

    /// <summary>
    /// 表格单元格设置: 自动计算的变量名、公式、分组、计算值、控件类型, 以及字体
    /// </summary>
    public class SetGrid : Form
    {
        private ctlSourceGrid m_objGrid;
        public TextBox txtCalBianLiang = new TextBox();
        public TextBox txtCalCalculateEx = new TextBox();
        public TextBox txtCalgroup = new TextBox();
        public TextBox txtCalValue = new TextBox();
        public ComboBox cboLblCalType = new ComboBox();
        public ComboBox cboSelectFont = new ComboBox();
        public ComboBox cboSelectFontSize = new ComboBox();
        /// <summary>当前单元格位置 "行:r__列:c"</summary>
        public Label ForIndex = new Label();
        private Button m_cmdApply = new Button();
        private Button m_cmdClose = new Button();

        public SetGrid(ctlSourceGrid p_objGrid)
        {
            m_objGrid = p_objGrid;
            this.Text = "表格设置";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(300, 290);
            string[] strLabels = { "变量名", "计算公式", "分组", "计算值", "控件类型", "字体", "字号" };
            Control[] ctls = { txtCalBianLiang, txtCalCalculateEx, txtCalgroup, txtCalValue, cboLblCalType, cboSelectFont, cboSelectFontSize };
            for (int i = 0; i < ctls.Length; i++)
            {
                Label lbl = new Label();
                lbl.Text = strLabels[i];
                lbl.Location = new Point(10, 40 + i * 30);
                lbl.AutoSize = true;
                ctls[i].Location = new Point(80, 36 + i * 30);
                ctls[i].Width = 200;
                this.Controls.Add(lbl);
                this.Controls.Add(ctls[i]);
            }
            ForIndex.Location = new Point(10, 10);
            ForIndex.AutoSize = true;
            this.Controls.Add(ForIndex);
            cboLblCalType.Items.AddRange(new object[] { "", "数值", "结果" });
            foreach (FontFamily ff in FontFamily.Families) cboSelectFont.Items.Add(ff.Name);
            cboSelectFontSize.Items.AddRange(new object[] { "8", "9", "10", "10.5", "11", "12", "14", "16", "18", "20" });
            m_cmdApply.Text = "应用";
            m_cmdApply.Location = new Point(120, 252);
            m_cmdApply.Click += new EventHandler(m_cmdApply_Click);
            m_cmdClose.Text = "关闭";
            m_cmdClose.Location = new Point(205, 252);
            m_cmdClose.Click += delegate { this.Close(); };
            this.Controls.Add(m_cmdApply);
            this.Controls.Add(m_cmdClose);
        }

        /// <summary>设置写入表格中选中的各单元格</summary>
        private void m_cmdApply_Click(object sender, EventArgs e)
        {
            SourceGrid.PositionCollection poss = m_objGrid.Selection.GetSelectionRegion().GetCellsPositions();
            if (poss.Count == 0)
            {
                MessageBox.Show("请选中要操作的格子");
                return;
            }
            float fltSize;
            bool blnSize = float.TryParse(cboSelectFontSize.Text, out fltSize) && fltSize > 0;
            foreach (SourceGrid.Position pos in poss)
            {
                ctlSourceGrid.REsizableCell cell = m_objGrid[pos] as ctlSourceGrid.REsizableCell;
                if (cell == null) continue;
                cell.变量名 = txtCalBianLiang.Text;
                cell.计算公式 = txtCalCalculateEx.Text;
                cell.分组 = txtCalgroup.Text;
                cell.控件计算值 = txtCalValue.Text;
                cell.控件类型 = cboLblCalType.Text;
                if (blnSize && cboSelectFont.Text.Length > 0)
                    cell.SelectionFont = new Font(cboSelectFont.Text, fltSize);
            }
            m_objGrid.Invalidate();
        }
    }

    /// <summary>
    /// 引入三测表数据: 列出病人(登记号)的体温单数据, 双击一个值写入当前单元格
    /// </summary>
    public class frmAdduceTempCharData : Form
    {
        private ctlSourceGrid m_objGrid;
        private DataGridView m_dgvData = new DataGridView();
        /// <summary>病人登记号</summary>
        public string RegisterId { get; set; }
        /// <summary>写入的目标单元格</summary>
        public ctlSourceGrid.REsizableCell CurrentCell { get; set; }
        /// <summary>当前单元格位置 "行:r__列:c"</summary>
        public Label ForIndex = new Label();

        public frmAdduceTempCharData(ctlSourceGrid p_objGrid)
        {
            m_objGrid = p_objGrid;
            this.Text = "引入三测表数据";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(600, 400);
            ForIndex.Dock = DockStyle.Top;
            ForIndex.Height = 22;
            m_dgvData.Dock = DockStyle.Fill;
            m_dgvData.ReadOnly = true;
            m_dgvData.AllowUserToAddRows = false;
            m_dgvData.CellDoubleClick += new DataGridViewCellEventHandler(m_dgvData_CellDoubleClick);
            this.Controls.Add(m_dgvData);
            this.Controls.Add(ForIndex);
            this.Load += new EventHandler(frmAdduceTempCharData_Load);
        }

        private void frmAdduceTempCharData_Load(object sender, EventArgs e)
        {
            DataTable dtbData = null;
            Inf_clsTempCharSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsTempCharSvc>();
                objSvc.m_lngGetTempCharDataByPatientSequence(RegisterId, out dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_clsTempCharSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            m_dgvData.DataSource = dtbData;
        }

        private void m_dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || CurrentCell == null) return;
            object objValue = m_dgvData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (objValue == null || objValue == DBNull.Value) return;
            clsGridCellTool.s_mthAppendText(CurrentCell, objValue.ToString());
        }
    }

    /// <summary>
    /// 特殊字符: 点击一个字符, 字符放在 m_strSplChatrValue, 由单元格(RXDSplchar)接在原文后写入并关闭本窗体
    /// </summary>
    public class frmSpecialCharacter : Form
    {
        private const string c_strChars = "±×÷≤≥≠≈∞℃‰°′″①②③④⑤⑥⑦⑧⑨⑩ⅠⅡⅢⅣⅤⅥⅦⅧⅨⅩαβγδεθλμπσφωΩ√∑∏∫∠⊥∥△○●□■◇◆☆★→←↑↓※§№";
        /// <summary>选中的字符, 未选为空串</summary>
        public string m_strSplChatrValue = string.Empty;
        private ctlSourceGrid.REsizableCell m_objCell;

        public frmSpecialCharacter(ctlSourceGrid.REsizableCell p_objCell)
        {
            m_objCell = p_objCell;
            this.Text = "特殊字符";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            FlowLayoutPanel pnl = new FlowLayoutPanel();
            pnl.Dock = DockStyle.Fill;
            foreach (char chr in c_strChars)
            {
                Button cmd = new Button();
                cmd.Text = chr.ToString();
                cmd.Size = new Size(32, 28);
                cmd.Click += new EventHandler(cmdChar_Click);
                pnl.Controls.Add(cmd);
            }
            this.Controls.Add(pnl);
            this.ClientSize = new Size(372, 230);
        }

        private void cmdChar_Click(object sender, EventArgs e)
        {
            m_strSplChatrValue = ((Button)sender).Text;
            m_objCell.RXDSplchar();
        }
    }

    /// <summary>
    /// 表格段落模板选择: 列出本文档类型的段落模板, 选定后其内容放在 m_strCONTENT_VCHR, 由单元格(RXDInsertParagraph)写入并关闭本窗体
    /// </summary>
    public class frmSourceGridParagraphTemplateManage : Form
    {
        /// <summary>选中模板的内容, 未选为空串</summary>
        public string m_strCONTENT_VCHR = string.Empty;
        private ctlSourceGrid.REsizableCell m_objCell;
        private string m_strClsFormname;
        private ListBox m_lstTemplate = new ListBox();
        private TextBox m_txtContent = new TextBox();
        private Button m_cmdOK = new Button();
        private DataTable m_dtbTemplate;

        public frmSourceGridParagraphTemplateManage(ctlSourceGrid.REsizableCell p_objCell, string p_strClsFormname)
        {
            m_objCell = p_objCell;
            m_strClsFormname = p_strClsFormname;
            this.Text = "段落模板";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(520, 320);
            m_lstTemplate.Dock = DockStyle.Left;
            m_lstTemplate.Width = 180;
            m_lstTemplate.SelectedIndexChanged += delegate { m_txtContent.Text = m_strContentAt(m_lstTemplate.SelectedIndex); };
            m_lstTemplate.DoubleClick += delegate { m_mthChoose(); };
            m_txtContent.Multiline = true;
            m_txtContent.ReadOnly = true;
            m_txtContent.Dock = DockStyle.Fill;
            m_cmdOK.Text = "确定";
            m_cmdOK.Dock = DockStyle.Bottom;
            m_cmdOK.Click += delegate { m_mthChoose(); };
            this.Controls.Add(m_txtContent);
            this.Controls.Add(m_lstTemplate);
            this.Controls.Add(m_cmdOK);
            this.Load += new EventHandler(frmSourceGridParagraphTemplateManage_Load);
        }

        private void frmSourceGridParagraphTemplateManage_Load(object sender, EventArgs e)
        {
            Inf_clsDefaultValueService2 objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsDefaultValueService2>();
                objSvc.m_lngGetParagraphManageSG(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, m_strClsFormname, out m_dtbTemplate);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_clsDefaultValueService2)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            m_lstTemplate.Items.Clear();
            if (m_dtbTemplate == null) return;
            foreach (DataRow dr in m_dtbTemplate.Rows)
                m_lstTemplate.Items.Add(m_dtbTemplate.Columns.Contains("PARAGRAPHNAME_VCHR") ? Convert.ToString(dr["PARAGRAPHNAME_VCHR"]) : string.Empty);
        }

        private string m_strContentAt(int p_intIndex)
        {
            if (m_dtbTemplate == null || p_intIndex < 0 || p_intIndex >= m_dtbTemplate.Rows.Count || !m_dtbTemplate.Columns.Contains("CONTENT_VCHR"))
                return string.Empty;
            return Convert.ToString(m_dtbTemplate.Rows[p_intIndex]["CONTENT_VCHR"]);
        }

        private void m_mthChoose()
        {
            m_strCONTENT_VCHR = m_strContentAt(m_lstTemplate.SelectedIndex);
            m_objCell.RXDInsertParagraph();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SourceGrid;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// 格子类型（DrawCell.Type）中用到的常量
    /// </summary>
    public static class enmTempCellType
    {
        /// <summary>
        /// 事件（入院、手术等）文字格子
        /// </summary>
        public const int ThingCell = 20;
    }

    /// <summary>
    /// 阿拉伯数字转中文数字（用于事件的时分：14 -> 十四）
    /// </summary>
    public class NumFormat
    {
        private static readonly string[] s_arrDigit = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

        public string NumToChn(string p_strNum)
        {
            int n;
            if (!int.TryParse((p_strNum ?? "").Trim(), out n) || n < 0) return p_strNum;
            if (n < 10) return s_arrDigit[n];
            if (n < 100)
            {
                int ten = n / 10, one = n % 10;
                return (ten == 1 ? "" : s_arrDigit[ten]) + "十" + (one == 0 ? "" : s_arrDigit[one]);
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in n.ToString()) sb.Append(s_arrDigit[c - '0']);
            return sb.ToString();
        }
    }

    /// <summary>
    /// 等待提示：显示一个提示窗，在界面线程上执行工作，完成后关闭
    /// </summary>
    public static class Waitting
    {
        public delegate void WaittingForWorkHandler(WaittingForWorkObject o);

        /// <summary>
        /// 工作中用来更新提示文字的对象
        /// </summary>
        public class WaittingForWorkObject
        {
            private Form m_frmWait;
            private Label m_lblMessage;

            internal WaittingForWorkObject(Form frm, Label lbl) { m_frmWait = frm; m_lblMessage = lbl; }

            public void UpdateMessage(string p_strMessage)
            {
                m_lblMessage.Text = p_strMessage;
                m_frmWait.Refresh();
                Application.DoEvents();
            }
        }

        public static void WaittingForWork(WaittingForWorkHandler work)
        {
            WaittingForWork(work, null, "正在处理，请稍候...", null);
        }

        /// <param name="work">要执行的工作</param>
        /// <param name="finished">工作完成后执行（可为 null）</param>
        /// <param name="message">开始时的提示文字</param>
        /// <param name="owner">提示窗居中的窗体（可为 null）</param>
        public static void WaittingForWork(WaittingForWorkHandler work, Action finished, string message, Form owner)
        {
            using (Form frm = new Form())
            {
                frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ControlBox = false;
                frm.ShowInTaskbar = false;
                frm.Size = new Size(360, 110);
                frm.Text = "请稍候";
                Label lbl = new Label();
                lbl.Dock = DockStyle.Fill;
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lbl.Text = message;
                frm.Controls.Add(lbl);
                if (owner != null) { frm.StartPosition = FormStartPosition.CenterParent; frm.Show(owner); }
                else frm.Show();
                frm.Refresh();
                try
                {
                    work(new WaittingForWorkObject(frm, lbl));
                    if (finished != null) finished();
                }
                finally
                {
                    frm.Close();
                }
            }
        }
    }

    /// <summary>
    /// 对话框的公共布局：一行提示 + 输入控件 + 确定/取消
    /// </summary>
    public class frmSmallDialogBase : Form
    {
        protected FlowLayoutPanel m_pnlBody = new FlowLayoutPanel();
        protected Button m_btnOK = new Button();
        protected Button m_btnCancel = new Button();

        public frmSmallDialogBase()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 140);
            m_pnlBody.Dock = DockStyle.Fill;
            m_pnlBody.Padding = new Padding(10);
            m_pnlBody.FlowDirection = FlowDirection.TopDown;
            m_pnlBody.WrapContents = false;
            FlowLayoutPanel bottom = new FlowLayoutPanel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Height = 36;
            bottom.FlowDirection = FlowDirection.RightToLeft;
            m_btnCancel.Text = "取消";
            m_btnCancel.DialogResult = DialogResult.Cancel;
            m_btnOK.Text = "确定";
            m_btnOK.Click += delegate { if (m_blnApply()) { DialogResult = DialogResult.OK; Close(); } };
            bottom.Controls.Add(m_btnCancel);
            bottom.Controls.Add(m_btnOK);
            Controls.Add(m_pnlBody);
            Controls.Add(bottom);
            AcceptButton = m_btnOK;
            CancelButton = m_btnCancel;
        }

        /// <summary>
        /// 确定时执行，返回 false 则不关闭
        /// </summary>
        protected virtual bool m_blnApply() { return true; }

        protected Label m_lblAdd(string text)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Text = text;
            m_pnlBody.Controls.Add(lbl);
            return lbl;
        }
    }

    /// <summary>
    /// 输入一个数字：type 0 在表格末尾增加这么多行，1 增加这么多列
    /// </summary>
    public class frmRetrunNumberForm : frmSmallDialogBase
    {
        private TestGrid m_grid;
        private int m_intType;
        private NumericUpDown m_numValue = new NumericUpDown();

        public int ReturnNumber { get { return (int)m_numValue.Value; } }

        public frmRetrunNumberForm(string p_strTitle, TestGrid grid, int type)
        {
            m_grid = grid;
            m_intType = type;
            Text = p_strTitle;
            m_lblAdd(p_strTitle);
            m_numValue.Minimum = 1;
            m_numValue.Maximum = 500;
            m_numValue.Value = 1;
            m_pnlBody.Controls.Add(m_numValue);
        }

        protected override bool m_blnApply()
        {
            if (m_grid == null) return true;
            if (m_intType == 0) m_grid.addRows(ReturnNumber);
            else m_grid.addColumns(ReturnNumber);
            m_grid.Width = m_grid.getWidth();
            m_grid.Height = m_grid.getHeight();
            m_grid.Invalidate();
            return true;
        }
    }

    /// <summary>
    /// 合并格子：把当前选中格子合并为指定的行数×列数
    /// </summary>
    public class frmSpanForm : frmSmallDialogBase
    {
        private TestGrid m_grid;
        private NumericUpDown m_numRows = new NumericUpDown();
        private NumericUpDown m_numColumns = new NumericUpDown();

        public frmSpanForm(TestGrid grid)
        {
            m_grid = grid;
            Text = "合并单元格";
            ClientSize = new Size(320, 180);
            m_lblAdd("合并行数");
            m_numRows.Minimum = 1; m_numRows.Maximum = 500;
            m_pnlBody.Controls.Add(m_numRows);
            m_lblAdd("合并列数");
            m_numColumns.Minimum = 1; m_numColumns.Maximum = 500;
            m_pnlBody.Controls.Add(m_numColumns);
            if (grid != null && !grid.Selection.ActivePosition.IsEmpty())
            {
                Range r = grid.PositionToCellRange(grid.Selection.ActivePosition);
                m_numRows.Value = Math.Max(1, r.RowsCount);
                m_numColumns.Value = Math.Max(1, r.ColumnsCount);
            }
        }

        protected override bool m_blnApply()
        {
            if (m_grid == null || m_grid.Selection.ActivePosition.IsEmpty()) return true;
            Position p = m_grid.PositionToCellRange(m_grid.Selection.ActivePosition).Start;
            SourceGrid.Cells.ICell cell = m_grid[p];
            if (cell == null) return true;
            cell.RowSpan = Math.Min((int)m_numRows.Value, m_grid.RowsCount - p.Row);
            cell.ColumnSpan = Math.Min((int)m_numColumns.Value, m_grid.ColumnsCount - p.Column);
            m_grid.Invalidate();
            return true;
        }
    }

    /// <summary>
    /// 三测表名称：改写设计面板的标题
    /// </summary>
    public class frmSetFormName : frmSmallDialogBase
    {
        private ctlCustomPanel m_pnlGrid;
        private TextBox m_txtName = new TextBox();

        public frmSetFormName(ctlCustomPanel pnlGrid, Form owner)
        {
            m_pnlGrid = pnlGrid;
            Text = "三测表名称";
            m_lblAdd("请输入三测表名称");
            m_txtName.Width = 280;
            m_txtName.Text = pnlGrid == null ? "" : pnlGrid.TitleText;
            m_pnlBody.Controls.Add(m_txtName);
        }

        protected override bool m_blnApply()
        {
            if (m_txtName.Text.Trim() == "")
            {
                MessageBox.Show("名称不能为空!");
                return false;
            }
            if (m_pnlGrid != null)
            {
                m_pnlGrid.TitleText = m_txtName.Text.Trim();
                m_pnlGrid.Invalidate();
            }
            return true;
        }
    }

    /// <summary>
    /// 选择一种颜色
    /// </summary>
    public class SelcectColor : frmSmallDialogBase
    {
        protected Panel m_pnlColor = new Panel();
        private Color m_clrSelect = Color.Black;

        public Color SelectColor { get { return m_clrSelect; } set { m_clrSelect = value; m_pnlColor.BackColor = value; } }

        public SelcectColor()
        {
            Text = "选择颜色";
            m_lblAdd("单击色块选择颜色");
            m_pnlColor.Size = new Size(280, 24);
            m_pnlColor.BorderStyle = BorderStyle.FixedSingle;
            m_pnlColor.BackColor = m_clrSelect;
            m_pnlColor.Cursor = Cursors.Hand;
            m_pnlColor.Click += delegate
            {
                using (ColorDialog dlg = new ColorDialog())
                {
                    dlg.Color = m_clrSelect;
                    if (dlg.ShowDialog(this) == DialogResult.OK) SelectColor = dlg.Color;
                }
            };
            m_pnlBody.Controls.Add(m_pnlColor);
        }
    }

    /// <summary>
    /// 设置选中格子的边框：颜色、粗细与要画的边
    /// </summary>
    public class SelectBorderColor : SelcectColor
    {
        private TestGrid m_grid;
        private CheckBox m_chkLeft = new CheckBox(), m_chkRight = new CheckBox(), m_chkTop = new CheckBox(), m_chkDown = new CheckBox();
        private NumericUpDown m_numBoth = new NumericUpDown();

        public SelectBorderColor(TestGrid grid)
        {
            m_grid = grid;
            Text = "边框颜色";
            ClientSize = new Size(320, 230);
            m_chkLeft.Text = "左边"; m_chkRight.Text = "右边"; m_chkTop.Text = "上边"; m_chkDown.Text = "下边";
            FlowLayoutPanel sides = new FlowLayoutPanel();
            sides.Size = new Size(290, 30);
            foreach (CheckBox c in new CheckBox[] { m_chkLeft, m_chkRight, m_chkTop, m_chkDown }) { c.Width = 64; c.Checked = true; sides.Controls.Add(c); }
            m_pnlBody.Controls.Add(sides);
            m_lblAdd("线宽");
            m_numBoth.Minimum = 1; m_numBoth.Maximum = 5; m_numBoth.Value = 1;
            m_pnlBody.Controls.Add(m_numBoth);
        }

        protected override bool m_blnApply()
        {
            if (m_grid == null) return true;
            RangeRegion region = m_grid.Selection.GetSelectionRegion();
            int both = (int)m_numBoth.Value;
            for (int i = 0; i < region.Count; i++)
                foreach (Position pos in region[i].GetCellsPositions())
                {
                    DrawCell cell = m_grid[pos] as DrawCell;
                    if (cell == null) continue;
                    if (m_chkLeft.Checked) { cell.DrawLeft = true; cell.DrawLeftColor = SelectColor; cell.LeftBoth = both; }
                    if (m_chkRight.Checked) { cell.DrawRight = true; cell.DrawRightColor = SelectColor; cell.RightBoth = both; }
                    if (m_chkTop.Checked) { cell.DrawTop = true; cell.DrawTopColor = SelectColor; cell.TopBoth = both; }
                    if (m_chkDown.Checked) { cell.DrawDown = true; cell.DrawDownColor = SelectColor; cell.BotBoth = both; }
                }
            m_grid.Invalidate();
            return true;
        }
    }
}

// ctlSourceGrid 缺少的操作: 在指定位置添加一列, 追加多行/多列(粘贴时), 单元格矩形, 超出单元格的文字
// (模式2: 在下一行同格子显示)的同步绘制与其开关 OpenRender, 签名目标单元格信息, 以及"结果"单元格的自动计算.
// 树中没有这些成员; 按 ctlSourceGrid.*.cs 与 ctlSourceGridOpr 的调用写成.
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevAge.Drawing;
using SourceGrid;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlSourceGrid
    {
        private bool m_blnOpenRender = true;
        /// <summary>为 false 时不绘制超出单元格的文字(批量修改单元格期间)</summary>
        public bool OpenRender { get { return m_blnOpenRender; } set { m_blnOpenRender = value; if (value) Invalidate(); } }

        /// <summary>在选中列的位置插入一列</summary>
        private void AddAtColumn(object sender, EventArgs e)
        {
            int[] columns = Selection.GetSelectionRegion().GetColumnsIndex();
            if (columns.Length == 0)
                return;
            this.Columns.Insert(columns[0]);
            this.Columns[columns[0]].Width = Columns[columns[0] + 1].Width;
            for (int i = 0; i < this.RowsCount; i++)
            {
                if (this[i, columns[0]] == null || this[i, columns[0]].Range.Start == new Position(i, columns[0]))
                    this[i, columns[0]] = new REsizableCell(richText, this, true);
            }
            this.Width = getWidth();
        }

        /// <summary>在末尾追加 p_intCount 行(行高同原最后一行)</summary>
        private void addRows(int p_intCount)
        {
            for (int n = 0; n < p_intCount; n++)
            {
                int intRow = this.RowsCount;
                this.Rows.Insert(intRow);
                if (intRow > 0) this.Rows[intRow].Height = this.Rows[intRow - 1].Height;
                for (int c = 0; c < this.ColumnsCount; c++)
                    this[intRow, c] = new REsizableCell(richText, this, true);
            }
            this.Height = getHeight();
        }

        /// <summary>在末尾追加 p_intCount 列(列宽同原最后一列)</summary>
        private void addColumns(int p_intCount)
        {
            for (int n = 0; n < p_intCount; n++)
            {
                int intColumn = this.ColumnsCount;
                this.Columns.Insert(intColumn);
                if (intColumn > 0) this.Columns[intColumn].Width = this.Columns[intColumn - 1].Width;
                for (int r = 0; r < this.RowsCount; r++)
                    this[r, intColumn] = new REsizableCell(richText, this, true);
            }
            this.Width = getWidth();
        }

        /// <summary>单元格(含合并范围)在表格中的矩形</summary>
        public Rectangle getRectangle(REsizableCell p_objCell)
        {
            return PositionToRectangle(p_objCell.Range);
        }

        /// <summary>单元格画完时, 把它超出的文字画在记下的矩形里</summary>
        private void ctlSourceGrid_drawCellAtSameTime(object sender, CellContext cellContext, GraphicsCache graphics, RectangleF drawRectangle)
        {
            if (!m_blnOpenRender) return;
            REsizableCell cell = cellContext.Cell as REsizableCell;
            if (cell == null || cell.RectForPaint.IsEmpty || string.IsNullOrEmpty(cell.stringForPaint)) return;
            string strText = cell.stringForPaint;
            if (strText.StartsWith(@"{\rtf"))
            {
                rtbForDisPlayText.Rtf = strText;
                strText = rtbForDisPlayText.Text;
            }
            graphics.Graphics.DrawString(strText, this.Font, Brushes.Black, cell.RectForPaint);
        }

        /// <summary>单元格的位置与计算信息</summary>
        private EveryCell turntoCalCellInfo(REsizableCell p_objCell)
        {
            EveryCell objInfo = new EveryCell();
            objInfo.rowIndex = p_objCell.Range.Start.Row;
            objInfo.columnIndex = p_objCell.Range.Start.Column;
            objInfo.控件类型 = p_objCell.控件类型 ?? string.Empty;
            objInfo.控件计算值 = p_objCell.控件计算值 ?? string.Empty;
            objInfo.变量名 = p_objCell.变量名 ?? string.Empty;
            objInfo.分组 = p_objCell.分组 ?? string.Empty;
            objInfo.计算公式 = p_objCell.计算公式 ?? string.Empty;
            return objInfo;
        }

        /// <summary>
        /// 计算"结果"单元格: 公式中的变量名换成同行(按行计算时)或同列(按列计算时)、同分组的单元格的数值
        /// (非数值为0), 结果写入该单元格
        /// </summary>
        public static void autoCaculate(REsizableCell p_objCell, bool p_blnForColumn, bool p_blnForRow, ctlSourceGrid p_objGrid)
        {
            if (p_objCell == null || string.IsNullOrEmpty(p_objCell.计算公式)) return;
            string strFormula = p_objCell.计算公式;
            int intRow = p_objCell.Range.Start.Row, intColumn = p_objCell.Range.Start.Column;
            for (int r = 0; r < p_objGrid.RowsCount; r++)
            {
                for (int c = 0; c < p_objGrid.ColumnsCount; c++)
                {
                    REsizableCell cell = p_objGrid[r, c] as REsizableCell;
                    if (cell == null || cell == p_objCell || string.IsNullOrEmpty(cell.变量名)) continue;
                    bool blnSameLine = (p_blnForRow && r == intRow) || (p_blnForColumn && c == intColumn) || (!p_blnForRow && !p_blnForColumn);
                    if (!blnSameLine || (cell.分组 ?? string.Empty) != (p_objCell.分组 ?? string.Empty)) continue;
                    double dblValue;
                    if (!double.TryParse((cell.DisplayText ?? string.Empty).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue))
                        dblValue = 0;
                    strFormula = Regex.Replace(strFormula, @"(?<![\w\u4e00-\u9fa5])" + Regex.Escape(cell.变量名) + @"(?![\w\u4e00-\u9fa5])", dblValue.ToString(CultureInfo.InvariantCulture));
                }
            }
            object objResult;
            try
            {
                objResult = new DataTable().Compute(strFormula, string.Empty);
            }
            catch (Exception)
            {
                return;
            }
            double dblResult = Convert.ToDouble(objResult, CultureInfo.InvariantCulture);
            System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox();
            rtb.Text = Math.Round(dblResult, 2).ToString(CultureInfo.InvariantCulture);
            p_objCell.Value = new DevAge.Windows.Forms.RichText(rtb.Rtf, false);
            p_objGrid.InvalidateRange(p_objCell.Range);
        }

        /// <summary>横向滚动条是否显示</summary>
        public bool HScrollBarVisible { get { return this.HorizontalScroll.Visible; } }
        /// <summary>纵向滚动条是否显示</summary>
        public bool VScrollBarVisible { get { return this.VerticalScroll.Visible; } }

        /// <summary>表格的单元格都是 REsizableCell: 按行列取出</summary>
        public new REsizableCell this[int row, int column]
        {
            get { return base[row, column] as REsizableCell; }
            set { base[row, column] = value; }
        }

        /// <summary>表格的单元格都是 REsizableCell: 按位置取出</summary>
        public new REsizableCell this[Position position]
        {
            get { return base[position] as REsizableCell; }
            set { base[position] = value; }
        }

        public partial class REsizableCell
        {
            /// <summary>单元格(含合并范围)的宽度</summary>
            public int CellWidth { get { return this.Grid == null ? 0 : this.Grid.PositionToRectangle(this.Range).Width; } }
            /// <summary>单元格(含合并范围)的高度</summary>
            public int CellHeight { get { return this.Grid == null ? 0 : this.Grid.PositionToRectangle(this.Range).Height; } }

            /// <summary>设置合并的行数与列数</summary>
            public void SetSpan(int p_intRowSpan, int p_intColumnSpan)
            {
                this.RowSpan = p_intRowSpan;
                this.ColumnSpan = p_intColumnSpan;
            }

            /// <summary>超出单元格、要画在下一行同格子里的文字(RTF)</summary>
            public string stringForPaint = string.Empty;
            /// <summary>超出文字的绘制矩形</summary>
            public Rectangle RectForPaint = Rectangle.Empty;

            /// <summary>本单元格的上下文</summary>
            public CellContext GetContext()
            {
                return new CellContext(this.Grid, this.Range.Start, this);
            }
        }
    }
}

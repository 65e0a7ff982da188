/*
 * Paints the grid's cells itself on top of a background image. Cells in columns named in
 * MergeColumnNames are drawn as vertical blocks: each row of a run of equal values scans up and
 * down to measure the run, then draws the shared text relative to the run's top, so every row puts
 * it at the same spot. Other body cells split a comma-separated value into a photo loaded from
 * disk and three text fields, with row fills and hand-drawn grid lines. Header cells are filled;
 * column 0 gets a logo, and the other headers turn a date into a weekday name. OnCellPainting is
 * the single entry point and swallows any exception thrown while drawing.
 */
#region using...

using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

#endregion

public class RowMergeView : DataGridView
{
    #region Inner Variables

    /// <summary>
    /// Centered in both directions; used for the weekday text in header cells other than column 0.
    /// </summary>
    StringFormat headersf = new StringFormat();
    /// <summary>
    /// leftsf and rightsf are both set to Near/Center in the constructor, so text in either half of
    /// a body cell starts at the left edge of its rectangle.
    /// </summary>
    StringFormat leftsf = new StringFormat();
    StringFormat rightsf = new StringFormat();
    /// <summary>
    /// Half-transparent fill for merged cells and column 0. DrawCell can overwrite its Color with
    /// the selection colour, and that change stays in place for later cells.
    /// </summary>
    private SolidBrush backBrush = new SolidBrush(Color.FromArgb(128, 39, 55, 102));
    /// <summary>
    /// Fill for body rows with an even index (0, 2, 4 ...) outside column 0. Odd rows get no fill,
    /// so the background image shows through them.
    /// </summary>
    private SolidBrush jishuRow = new SolidBrush(Color.FromArgb(128, 59, 129, 181));
    /// <summary>
    /// Colour for the third text field, which is drawn in the lower half of a body cell.
    /// </summary>
    private SolidBrush zhichengBrush = new SolidBrush(Color.FromArgb(0, 255, 252));
    /// <summary>
    /// imgwidth and imgLeft push the text to the right of the 40 px photo. Text starts at X + 40 +
    /// 5 + 5 = X + 50.
    /// </summary>
    private int imgwidth = 40;
    private int imgLeft = 5;
    /// <summary>
    /// Vertical space taken from the text rectangles. Each text row is (height - 16) / 2 tall, and
    /// the upper row starts 8 px down.
    /// </summary>
    private int diffHeight = 16;
    private SolidBrush EvenColumnBackColor;
    /// <summary>
    /// Names compared against Columns[i].Name. Cells in these columns are drawn as merged vertical
    /// blocks.
    /// </summary>
    private List<string> _mergecolumnname = new List<string>();
    private Color _evenColoumnBackColor = Color.FromArgb(128, 8, 111, 231);
    /// <summary>
    /// Created in InitializeComponent with a 20 ms interval. The scroll handler restarts it and its
    /// tick stops it again.
    /// </summary>
    private Timer timer1;
    private Font _headerFont = new Font("微软雅黑", 16, FontStyle.Bold);
    private Color _mergecolumnheaderbackcolor = Color.FromArgb(0, 52, 65);

    #endregion

    #region Construct
    /// <summary>
    /// 构造函数
    /// </summary>
    public RowMergeView()
    {
        // Must run first: it sets RowTemplate.Height to 23, and the later assignment of 40
        // replaces that value.
        InitializeComponent();
        // All painting goes through WM_PAINT with double buffering, and the whole control repaints
        // on resize.
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        //设置样式
        this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        // PaintBackground draws this image directly, so it has to be set before the grid paints
        // its background.
        this.BackgroundImage = jalmeDor.Opd.Register.Led.Gui.Properties.Resources.背景;
        this.DefaultCellStyle.BackColor = Color.FromArgb(128, Color.White);
        this.DefaultCellStyle.SelectionBackColor = Color.FromArgb(128, Color.Blue);
        this.GridColor = Color.FromArgb(24, 170, 245);
        this.RowHeadersDefaultCellStyle.BackColor = Color.Transparent;
        // Disabled, so the grid takes no user input and works as a display only.
        this.Enabled = false;
        // No built-in borders. DrawCell draws its own lines in GridColor instead.
        this.CellBorderStyle = DataGridViewCellBorderStyle.None;
        // Stays at 60 px because the DisableResizing mode set above keeps the user from dragging
        // the header height.
        this.ColumnHeadersHeight = 60;
        this.RowTemplate.Height = 40;
        this.AllowUserToAddRows = false;
        this.RowHeadersVisible = false;
        ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
        headersf.Alignment = StringAlignment.Center;
        headersf.LineAlignment = StringAlignment.Center;
        leftsf.Alignment = StringAlignment.Near;
        leftsf.LineAlignment = StringAlignment.Center;
        rightsf.Alignment = StringAlignment.Near;
        rightsf.LineAlignment = StringAlignment.Center;
        // This brush follows _evenColoumnBackColor. The property setter replaces it whenever that
        // colour changes.
        EvenColumnBackColor = new SolidBrush(_evenColoumnBackColor);
    }
    #endregion

    #region OnPaint方法
    protected override void OnPaint(PaintEventArgs pe)
    {
        base.OnPaint(pe);
    }
    /// <summary>
    /// Replaces the default background painting. The image is drawn at its own size, with its
    /// top-left corner at the clip rectangle's corner, and cut to that rectangle.
    /// </summary>
    protected override void PaintBackground(Graphics graphics, Rectangle clipBounds, Rectangle gridBounds)
    {
        graphics.DrawImageUnscaledAndClipped(this.BackgroundImage, clipBounds);
    }
    protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
    {
        // Any exception while drawing is swallowed, for example a body value with too few comma
        // fields or a non-string merged value. The cell is left as far as it was drawn.
        try
        {
            // Body cells go to DrawCell. It sets Handled itself, except for one-row merge runs,
            // where the default painting still runs afterward.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DrawCell(e);
            }
            else if (e.RowIndex == -1)
            {
                // Header cells (row -1) get a semi-transparent blue fill before their content and
                // are always marked handled.
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(135, 44, 196, 245)), e.CellBounds);
                DrawHeaderCell(e);
                e.Handled = true;   //重绘后是否进行界面的更新
            }
            // Raises the CellPainting event for outside handlers after the custom drawing, so
            // those handlers see Handled already set.
            base.OnCellPainting(e);
        }
        catch { }
    }

    protected override void OnCellClick(DataGridViewCellEventArgs e)
    {
        base.OnCellClick(e);
    }

    #endregion

    #region 绘制方法
    /// <summary>
    /// 绘制单元格
    /// </summary>
    /// <param name="e"></param>
    private void DrawCell(DataGridViewCellPaintingEventArgs e)
    {
        // PaintingFont places merged text according to this alignment. NotSet becomes
        // MiddleCenter, so the text of a block is centered by default.
        if (e.CellStyle.Alignment == DataGridViewContentAlignment.NotSet)
        {
            e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        // Forced to white on the style object on every paint, so the text brushes built from it
        // are white.
        e.CellStyle.ForeColor = Color.White;

        Brush gridBrush = new SolidBrush(this.GridColor);
        // Despite its name, this brush carries the text colour: white, or SelectionForeColor when
        // a merged row is selected.
        SolidBrush backColorBrush = new SolidBrush(e.CellStyle.ForeColor);
        // Merged path: measures the run of equal values around this row, then draws this row's
        // slice of the shared block.
        if (MergeColumnNames.Contains(this.Columns[e.ColumnIndex].Name) && e.RowIndex != -1) //处于要合并列内
        {
            // UpRows and DownRows both include the current row, and count is the run length.
            // Example: rows 3 to 5 hold the same value and row 4 paints: DownRows 2, UpRows 2,
            // count 2 + 2 - 1 = 3.
            int cellwidth = e.CellBounds.Width; int UpRows = 0, DownRows = 0;
            int count = 0; //要合并的行数
            Pen gridLinePen = new Pen(gridBrush, 1);
            //要合并列的所有单元格值
            string cellValue = e.Value == null ? "" : e.Value.ToString().Trim();
            //当前行本列的单元格值
            string leftColValue =
                this.CurrentRow.Cells[e.ColumnIndex].Value == null ?
                "" :
                this.CurrentRow.Cells[e.ColumnIndex].Value.ToString().Trim();

            // An empty or whitespace-only value skips both scans and the single-row case, leaving
            // UpRows, DownRows and count at 0.
            if (!String.IsNullOrEmpty(cellValue))
            {
                //当前行的下面相同的行数
                for (int downi = e.RowIndex; downi < this.Rows.Count; downi++)
                {
                    // Untrimmed neighbour text is compared with the trimmed cellValue, so a
                    // neighbour differing only in surrounding spaces ends the run. The scan stops
                    // at the first mismatch.
                    if (this.Rows[downi].Cells[e.ColumnIndex].Value.ToString().Equals(cellValue))
                    {
                        DownRows++;
                        if (e.RowIndex != downi)
                        {
                            // cellwidth keeps the narrowest width in the run. PaintingFont uses it
                            // for horizontal placement.
                            cellwidth = cellwidth < this.Rows[downi].Cells[e.ColumnIndex].Size.Width ? cellwidth : this.Rows[downi].Cells[e.ColumnIndex].Size.Width;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                //当前行的上面相同的行数
                for (int upi = e.RowIndex; upi >= 0; upi--)
                {
                    // The same scan going upward. Both loops start at the current row, which is
                    // why that row is counted twice and count subtracts 1.
                    if (this.Rows[upi].Cells[e.ColumnIndex].Value.ToString().Equals(cellValue))
                    {
                        UpRows++;
                        if (e.RowIndex != upi)
                        {
                            cellwidth = cellwidth < this.Rows[upi].Cells[e.ColumnIndex].Size.Width ? cellwidth : this.Rows[upi].Cells[e.ColumnIndex].Size.Width;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                count = DownRows + UpRows - 1;
                // A one-row run is painted as a plain filled cell with a bottom line. It returns
                // without setting Handled, so the grid's default painting then draws the value
                // over it.
                if (count < 2)//如果相同的行小于2，直接画下边框
                {
                    e.Graphics.FillRectangle(backBrush, e.CellBounds);
                    Rectangle re = e.CellBounds;
                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom,
                        e.CellBounds.Right, e.CellBounds.Bottom);
                    return;
                }
            }

            //这段代码用于控制选中时的颜色显示
            if (this.Rows[e.RowIndex].Selected)
            {
                // Writes into the shared field brush, not a copy. The selection background
                // therefore stays for every later fill that uses backBrush.
                this.backBrush.Color = e.CellStyle.SelectionBackColor;
                backColorBrush.Color = e.CellStyle.SelectionForeColor;
            }

            e.Graphics.FillRectangle(backBrush, e.CellBounds);
            // Every row of the run draws the same text at the same place relative to the run, so
            // together the rows show it once across the block.
            PaintingFont(e, cellwidth, UpRows, DownRows, count); //绘制字体
            //最后一行也要画边框
            if (DownRows == 1)
            {
                // Only the last row of a run (DownRows 1) draws the line, 1 px up so it stays
                // inside the cell. The rows above draw none, which makes the block look like one
                // cell.
                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1,
                    e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                count = 0;
            }
            e.Handled = true;
        }
        else
        {
            Rectangle re = e.CellBounds;

            #region 绘制网格线
            // Non-merged body cells draw their left and right edges every time, and the bottom
            // edge only on the last row.
            Pen p = new Pen(gridBrush, 1);
            if (e.ColumnIndex == ColumnCount - 1)
            {
                e.Graphics.DrawLine(p, re.Right + 1, re.Top, re.Right + 1, re.Top + re.Height);
            }
            else
            {
                e.Graphics.DrawLine(p, re.Right, re.Top, re.Right, re.Top + re.Height);
            }
            e.Graphics.DrawLine(p, re.Left, re.Top, re.Left, re.Top + re.Height);
            if (e.RowIndex == RowCount - 1)
            {
                e.Graphics.DrawLine(p, re.Left, re.Bottom, re.Right, re.Bottom);
            }
            #endregion

            // Column 0 uses the same fill as merged cells. Other columns are filled only on even
            // row indexes.
            if (e.ColumnIndex == 0)
            {
                e.Graphics.FillRectangle(backBrush, re);
            }
            else if (e.RowIndex % 2 == 0)
            {
                e.Graphics.FillRectangle(jishuRow, re);
            }


            //绘制值
            if (e.Value != null && !string.IsNullOrWhiteSpace(e.Value.ToString()))
            {
                //姓名     科室
                //职称     医生照片路径
                string[] rets = e.Value.ToString().Split(',');
                // The value must split on commas into at least five fields, and field 4 names the
                // photo file. An index past the end throws, and OnCellPainting swallows the
                // exception.
                string ret = rets[0] + "     " + rets[1] + "\r\n" + rets[2] + "     " + rets[3].PadRight(rets[1].Length, ' ');
                //1.照片
                if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory.ToString() + "Doctor_FaceImages/" + rets[4].ToString() + ".bmp"))
                {
                    // Loads <base directory>Doctor_FaceImages/<field 4>.bmp. The using block
                    // disposes the image, so the file is read again on every paint of the cell.
                    using (Image faceImage = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "Doctor_FaceImages/" + rets[4].ToString() + ".bmp"))
                    {
                        // Drawn at 40 x 60 px, 5 px in from the left. It is centered vertically
                        // when the cell is taller than 60 (height 80 gives top Y + 10); otherwise
                        // it sits flush with the top.
                        e.Graphics.DrawImage(faceImage,
                            e.CellBounds.X + imgLeft, e.CellBounds.Height > 60 ?
                            (e.CellBounds.Height - 60) / 2 + e.CellBounds.Y : e.CellBounds.Y, 40, 60);
                    }
                }
                else
                {
                    // 没有头像
                    e.Graphics.DrawImage(jalmeDor.Opd.Register.Led.Gui.Properties.Resources._default,
                        e.CellBounds.X + imgLeft, e.CellBounds.Height > 60 ?
                        (e.CellBounds.Height - 60) / 2 + e.CellBounds.Y : e.CellBounds.Y, 40, 60);
                }
                //2.姓名
                e.Graphics.DrawString(rets[0],
                    e.CellStyle.Font, backColorBrush, new RectangleF(
                        e.CellBounds.X + imgwidth + imgLeft + 5, e.CellBounds.Y + diffHeight / 2,
                        (e.CellBounds.Width / 2), ((e.CellBounds.Height - diffHeight) / 2)), leftsf);
                //3.科室
                e.Graphics.DrawString(rets[1],
                    e.CellStyle.Font, backColorBrush, new RectangleF(
                        e.CellBounds.X + imgwidth + imgLeft + e.CellBounds.Width / 2 - 10, e.CellBounds.Y + diffHeight / 2,
                        (e.CellBounds.Width / 2), ((e.CellBounds.Height - diffHeight) / 2)), rightsf);
                //4.职称
                e.Graphics.DrawString(rets[2],
                    e.CellStyle.Font, zhichengBrush, new RectangleF(
                        e.CellBounds.X + imgwidth + imgLeft + 5, e.CellBounds.Y + e.CellBounds.Height / 2,
                        (e.CellBounds.Width), ((e.CellBounds.Height - diffHeight) / 2)), leftsf);

            }

            // Marked handled even when the value is empty, so an empty cell shows only its lines
            // and fill.
            e.Handled = true;
        }
    }
    /// <summary>
    /// 绘制合并列，合并行的字体
    /// </summary>
    /// <param name="e">事件参数</param>
    /// <param name="cellwidth">单元格宽度</param>
    /// <param name="UpRows">同一单元格值的上行数</param>
    /// <param name="DownRows">同一单元格值的下行数</param>
    private void PaintingFont(DataGridViewCellPaintingEventArgs e, int cellwidth, int UpRows, int DownRows, int count)
    {
        // Always white here, because DrawCell set CellStyle.ForeColor before calling. Text is
        // measured with ToString but drawn as (string)e.Value, so a non-string value throws.
        SolidBrush brush = new SolidBrush(e.CellStyle.ForeColor);
        //合并列第一个字必须从字的左下角开始绘制
        int fontheight = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Height; //获取字体高度
        // Horizontal placement uses cellwidth, the narrowest cell in the run. For example, the
        // centered X is X + (cellwidth - fontwidth) / 2.
        int fontwidth = (int)e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Width; //获取字体宽度
        int cellheight = e.CellBounds.Height; //获取单元格高度
        // Bottom alignments measure from Y + cellheight * DownRows, the bottom of the run's last
        // row. With height 40 and DownRows 2, the text top is Y + 80 - fontheight.
        if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomCenter)
        {
            //对齐方式底部居中
            e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, brush,
                e.CellBounds.X + (cellwidth - fontwidth) / 2, e.CellBounds.Y + cellheight * DownRows - fontheight);
        }
        else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomLeft)
        {
            //对齐方式底部左对齐
            e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, brush,
                e.CellBounds.X, e.CellBounds.Y + cellheight * DownRows - fontheight);
        }
        else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomRight)
        {
            //对齐方式底部右对齐
            e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, brush,
                e.CellBounds.X + cellwidth - fontwidth, e.CellBounds.Y + cellheight * DownRows - fontheight);
        }
        else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
        {
            //对齐方式垂直中间居中
            e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, brush,
                e.CellBounds.X + (cellwidth - fontwidth) / 2, e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - fontheight) / 2);
        }
        else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleLeft)
        {
            //对齐方式垂直中间左对齐
            e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, brush,
                e.CellBounds.X, e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - fontheight) / 2);
        }
        else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
        {
            //对齐方式垂直中间右对齐
            e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, brush,
                e.CellBounds.X + cellwidth - fontwidth, e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - fontheight) / 2);
        }
        else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopCenter)
        {
            //对齐方式顶部居中
            e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, brush,
                e.CellBounds.X + (cellwidth - fontwidth) / 2, e.CellBounds.Y - cellheight * (UpRows - 1));
        }
        else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopLeft)
        {
            //对齐方式顶部左对齐
            e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, brush,
                e.CellBounds.X, e.CellBounds.Y - cellheight * (UpRows - 1));
        }
        else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopRight)
        {
            //对齐方式顶部右对齐
            e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, brush,
                e.CellBounds.X + cellwidth - fontwidth, e.CellBounds.Y - cellheight * (UpRows - 1));
        }
        else
        {
            // Unlisted alignments fall back to MiddleCenter placement. The run's top is Y -
            // cellheight * (UpRows - 1), and the text is centered in cellheight * count below it.
            // Example: height 40, UpRows 2, count 3, font height 20 gives Y - 40 + (120 - 20) / 2
            // = Y + 10.
            e.Graphics.DrawString((string)e.Value, e.CellStyle.Font, brush,
                e.CellBounds.X + (cellwidth - fontwidth) / 2, e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - fontheight) / 2);
        }
    }

    private void DrawHeaderCell(DataGridViewCellPaintingEventArgs e)
    {


        // Text area for the other headers, inset 5 px at left and right and 2 px short at the
        // bottom.
        RectangleF hrectf = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y,
            e.CellBounds.Width - 10, e.CellBounds.Height - 2);
        // Column 0 gets a solid fill, a 31 x 38 logo at (4, 8) and its header text left-aligned
        // beside the logo. Other headers pass their text through CaculateWeekDay, so a date header
        // shows as a weekday name.
        if (e.ColumnIndex == 0)
        {
            e.CellBounds.Offset(0, -10);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 38, 60, 102)), e.CellBounds);

            //logo
            e.Graphics.DrawImage(jalmeDor.Opd.Register.Led.Gui.Properties.Resources.图标,
                e.CellBounds.Left + 4, e.CellBounds.Top + 8, 31, 38);
            //word
            e.Graphics.DrawString(
                e.Value.ToString(),
                _headerFont,
                Brushes.White,
                new RectangleF(e.CellBounds.Left + 31 + 4, e.CellBounds.Top,
                    e.CellBounds.Width - 31 - 4, e.CellBounds.Height),
                leftsf);

        }
        else
            e.Graphics.DrawString(
                CaculateWeekDay((string)e.Value),
                _headerFont,
                Brushes.White,
                hrectf, headersf);
    }
    /// <summary>
    /// Returns the weekday name for a date string, or returns the string unchanged when
    /// Convert.ToDateTime rejects it.
    /// </summary>
    private string CaculateWeekDay(string strdat)
    {
        string strret = "";

        try
        {
            DateTime dat = Convert.ToDateTime(strdat);
            int y = dat.Year;
            int m = dat.Month;
            int d = dat.Day;
            // January and February count as months 13 and 14 of the previous year, as the month
            // term of the formula requires.
            if (m == 1) { m = 13; y--; }
            if (m == 2) { m = 14; y--; }
            // Integer arithmetic throughout; 3 * (m + 1) is taken before dividing by 5, so m 13
            // gives 42 / 5 = 8. The % 7 yields 0 to 6 with 0 for Monday, and + 1 maps the result
            // onto 1 (周一) through 7 (周日), so the switch covers every result.
            int week = (d + 2 * m + 3 * (m + 1) / 5 + y + y / 4 - y / 100 + y / 400) % 7 + 1;




            switch (week)
            {
                case 1:
                    strret = "周一";
                    break;
                case 2:
                    strret = "周二";
                    break;
                case 3:
                    strret = "周三";
                    break;
                case 4:
                    strret = "周四";
                    break;
                case 5:
                    strret = "周五";
                    break;
                case 6:
                    strret = "周六";
                    break;
                case 7:
                    strret = "周日";
                    break;
            }
        }
        catch
        {
            // Any parse failure returns the input, so headers that are not dates display as given.
            strret = strdat;
        }
        return strret;
    }
    /// <summary>
    /// Builds a closed rounded-rectangle path with 5 px corners. The rectangle is first shrunk by
    /// the radius in width and height, then arcs and edges are added clockwise from the top-left
    /// corner.
    /// </summary>
    private GraphicsPath GetRoundedRectPath(Rectangle headerRect)
    {
        int radius = 5;
        Rectangle r = new Rectangle(
            headerRect.X, headerRect.Y,
            headerRect.Width - radius,
            headerRect.Height - radius);

        GraphicsPath graphPath = new GraphicsPath();
        graphPath.StartFigure();
        graphPath.AddArc(new Rectangle(new Point(r.X, r.Y), new Size(2 * radius, 2 * radius)), 180, 90);
        graphPath.AddLine(new Point(r.X + radius, r.Y), new Point(r.Right - radius, r.Y));
        graphPath.AddArc(new Rectangle(new Point(r.Right - 2 * radius, r.Y), new Size(2 * radius, 2 * radius)), 270, 90);
        graphPath.AddLine(new Point(r.Right, r.Y + radius), new Point(r.Right, r.Bottom - radius));
        graphPath.AddArc(new Rectangle(new Point(r.Right - 2 * radius, r.Bottom - 2 * radius), new Size(2 * radius, 2 * radius)), 0, 90);
        graphPath.AddLine(new Point(r.Right - radius, r.Bottom), new Point(r.X + radius, r.Bottom));
        graphPath.AddArc(new Rectangle(new Point(r.X, r.Bottom - 2 * radius), new Size(2 * radius, 2 * radius)), 90, 90);
        graphPath.AddLine(new Point(r.X, r.Bottom - radius), new Point(r.X, r.Y + radius));
        graphPath.CloseFigure();
        return graphPath;
    }

    #endregion

    #region 属性

    /// <summary>
    /// 设置或获取合并列的集合
    /// </summary>
    [Description("设置或获取合并列的集合"), Category("自定义"), Browsable(true)]
    [Localizable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
    [MergableProperty(false)]
    public List<string> MergeColumnNames
    {
        get
        {
            return _mergecolumnname;
        }
        set
        {
            // Replaces the list outright. DrawCell reads it for every body cell, and no repaint is
            // requested here.
            _mergecolumnname = value;
        }
    }

    /// <summary>
    /// 设置偶数列的背景色
    /// </summary>
    [Description("偶数列背景色"), Category("自定义"), Browsable(true)]
    public Color EvenColoumnBackColor
    {
        get { return _evenColoumnBackColor; }
        set
        {
            // Rebuilds the brush and repaints only when the colour actually changes.
            if (_evenColoumnBackColor != value)
            {
                _evenColoumnBackColor = value;
                EvenColumnBackColor = new SolidBrush(value);
                Invalidate();
            }
        }
    }

    [Description("列头字体"), Category("自定义"), Browsable(true)]
    public Font HeaderFont
    {
        get
        {
            return _headerFont;
        }
        set
        {
            // Font has no == operator, so this compares references. Assigning the same Font object
            // again does not repaint.
            if (_headerFont != value)
            {
                _headerFont = value;
                Invalidate();
            }
        }
    }
    #endregion

    #region 私有方法

    /// <summary>
    /// On a horizontal scroll, switching Enabled off and on restarts the 20 ms countdown, so the
    /// tick comes 20 ms after the last scroll event.
    /// </summary>
    void DataGridViewEx_Scroll(object sender, ScrollEventArgs e)
    {
        if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
        {
            timer1.Enabled = false;
            timer1.Enabled = true;
        }

    }
    /// <summary>
    /// Stops the timer, so each burst of scrolling produces a single tick.
    /// </summary>
    private void timer1_Tick(object sender, EventArgs e)
    {
        timer1.Enabled = false;
    }

    #endregion

    [Description("二维表头的背景颜色"), Category("二维表头"), Browsable(true)]
    public Color MergeColumnHeaderBackColor
    {
        get
        {
            return _mergecolumnheaderbackcolor;
        }
        set
        {
            // Only stores the value; nothing here repaints.
            _mergecolumnheaderbackcolor = value;
        }
    }

    /// <summary>
    /// Disposing components also disposes timer1, which InitializeComponent registered with that
    /// container.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private IContainer components = null;
    /// <summary>
    /// Called first from the constructor. The settings made here can be replaced by the
    /// constructor's own assignments afterward.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.timer1 = new System.Windows.Forms.Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // timer1
        // 
        this.timer1.Interval = 20;
        // 
        // RowMergeView
        // 
        this.RowTemplate.Height = 23;
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Value type whose constructor copies its four arguments into the matching public fields.
    /// </summary>
    private struct SpanInfo
    {
        public SpanInfo(string Text, int Position, int Left, int Right)
        {
            this.Text = Text;
            this.Position = Position;
            this.Left = Left;
            this.Right = Right;
        }

        public string Text;
        public int Position;
        public int Left;
        public int Right;
    }
}

/*
 * Prints one page of a SourceGrid-based control onto the page graphics of a PrintPage callback, at
 * the control's own position and size on the form rather than inside the margins. Paging state is
 * kept in fields, so each call carries on from where the last page stopped. A call that gets past
 * its early checks draws the header band, the title on the first page, then four passes that share
 * one record of merged ranges already placed: the fixed corner block, the column-header rows, the
 * row-header columns and the body cells. Only REsizableCell cells are painted; slash and backslash
 * headers are drawn by hand from comma-separated labels, and all others go through DrawCell. After
 * the footer, the next row and column are stored, and HasMorePages, a ref flag and the grid's name
 * tell the caller whether more pages follow; the fields are cleared once no rows are left.
 */
using System;
using System.Collections.Generic;
using DevAge.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlSourceGrid : SourceGrid.Grid, infPublicFuntion
    {
        /// <summary>
        /// Draws one printed page of this grid. e supplies the page graphics, the margin bounds and
        /// HasMorePages. p_blnNeedTurnPage and GridName are outputs through ref: they become true
        /// and this control's Name when a first call leaves rows for later pages, and
        /// p_blnNeedTurnPage is set false when the page-count precalculation returns -3. Progress
        /// lives in fields (m_PageCount, m_PageNo, m_NextRowToPrint, m_NextColumnToPrint,
        /// starSecondPrint), so calls must come in page order on the same instance.
        /// </summary>
        public void Draw(PrintPageEventArgs e, ref bool p_blnNeedTurnPage, ref string GridName)
        {
            List<int> RowList = new List<int>();
            // Every call stores a new SourceGrid RichTextBox view, built with this control as its
            // argument, in m_CellPrintView, replacing any view kept from an earlier page before
            // drawing starts.
            m_CellPrintView = new SourceGrid.Cells.Views.RichTextBox(this);
            GridPrintDocument(this);//这个函数就是把打印文档的相关属性根据 Grid 控件的配置赋值到打印文档.
            float lwidth = GetColumnWidth(e.Graphics, 0);
            float lHeight = GetRowHeight(e.Graphics, 0);
            // lnum begins as the index of the last row of m_Grid; with 31 rows it is 30. It
            // becomes the last row of the print range set just below.
            int lnum = m_Grid.Rows.Count - 1;
            // Walks RowList backwards from its last entry. Each entry equal to the current lnum
            // pulls lnum back by one row, and the first entry that does not match stops the walk,
            // so only a run of listed rows at the very end of the grid is cut from the range. With
            // 31 rows and entries 29 and 30, lnum ends at 28.
            for(int I = RowList.Count - 1; I>= 0; I--)
            {
                if (lnum == RowList[I])
                   lnum--;
                else
                   break;

            }
            //Set the range to print (by default all)
            RangeToPrint = new SourceGrid.Range(0, 0, lnum, m_Grid.Columns.Count - 1);

            // A page count of zero marks the first page of a print run, either on the very first
            // call or after the reset at the end of a finished run. Only then are the header,
            // title and footer heights measured and the page count worked out; every later page of
            // the run reuses those stored values unchanged.
            if (m_PageCount == 0)
            {
                //Calculate the header height
                this.m_HeaderHeight = GetHeaderHeight(e.Graphics);

                //Calculate the title height
                this.m_TitleHeight = GetTitleHeight(e.Graphics);

                //Calculate the footer height
                this.m_FooterHeight = GetFooterHeight(e.Graphics);

                //Precalculate the total pages
                this.m_PageCount = PrecalculatePageCount(e);

                 // When PrecalculatePageCount returns -3, the page is abandoned before anything is
                 // drawn: p_blnNeedTurnPage is cleared and the method returns. Because m_PageCount
                 // then holds -3 rather than zero, a later call skips this measuring block and
                 // goes straight on to drawing.
                 if (m_PageCount == -3)
                {
                    p_blnNeedTurnPage = false;
                    return;
                }

                // Page numbering starts at 1 for the run. The number is advanced after each page
                // further down and is passed, with m_PageCount, to the header, title and footer
                // drawers.
                m_PageNo = 1;
            }
           
            // With an empty range nothing is drawn, and neither HasMorePages nor the ref outputs
            // are touched. This test reads the m_RangeToPrint field, not the RangeToPrint property
            // assigned above.
            if (m_RangeToPrint.IsEmpty())
                return;
            // The border pen is created once, black and one unit wide, and is kept in the field
            // for every later page and call.
            if (m_BorderPen == null)
                m_BorderPen = new Pen(Color.Black);
           

            //Draw the grid into the graphics
            int lAreaWidth = this.Width;
            // The area the grid may fill on paper is the control's own Width and Height as laid
            // out on the form, not the page margins, so the printout mirrors the control's
            // on-screen footprint.
            int lAreaHeight = this.Height;
            // Each visible scrollbar takes 18 units off the area: a 400 by 300 control showing
            // both bars gets 382 by 282, so the strips the bars occupy are not used for cells.
            if (this.HScroll == true)
            { 
                lAreaHeight = lAreaHeight -18;
            }
            if (this.VScroll == true)
            {
                lAreaWidth = lAreaWidth -18;
            }
                // The grid is placed at the control's Left and Top, moved down by the header
                // height and, while the next row to print is the first row of the range, by the
                // title height too. With Top 20, header 30 and title 15 the first page's grid
                // starts at 65; a page resuming at row 40 starts at 50.
                RectangleF lpageArea = new RectangleF(this.Left,
                   this.Top + this.m_HeaderHeight + (this.m_NextRowToPrint == this.RangeToPrint.Start.Row ? this.m_TitleHeight : 0),
                   lAreaWidth,
                   lAreaHeight 
                   );

                // The header band spans the whole margin width at the top margin on every page and
                // receives the current page number and the total page count.
                DrawHeader(e.Graphics,
                    new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, m_HeaderHeight),
                    m_PageNo,
                    m_PageCount
                    );

                // Only the first page of a run draws the title, placed directly beneath the header
                // band inside the margins with the measured title height.
                if (m_PageNo == 1)
                {
                    DrawTitle(e.Graphics,
                         new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top + m_HeaderHeight, e.MarginBounds.Width, m_TitleHeight),
                         m_PageNo,
                         m_PageCount
                         );
                    lpageArea = new RectangleF(this.Left,
                   this.Top + this.m_HeaderHeight + (this.m_NextRowToPrint == this.RangeToPrint.Start.Row ? this.m_TitleHeight : 0),
                   lAreaWidth,
                   lAreaHeight
                   );
                }


                List<int> lprinted = new List<int>();
                List<int> childview = new List<int>();
                // printedRanges records each merged range once it has been given a rectangle on
                // this page. All four drawing passes share it, so a range met again at another of
                // its positions, in the same pass or a later one, is not painted twice. It starts
                // empty on every page.
                RangeCollection printedRanges = new RangeCollection();
                // x1 keeps the row this page started from and is used by the fixed-row repeat test
                // in the body pass. y1 keeps the starting column; the body pass uses it to reset
                // the column at each new row and to decide whether an over-wide column is cut or
                // deferred.
                int x1 = m_NextRowToPrint;
                int y1 = m_NextColumnToPrint;
                // maxColumn starts as the last column of the range. The body pass lowers it to the
                // first column that will not fit across the page, and a value different from the
                // range end afterwards means this page covered only one strip of columns.
                int maxColumn = RangeToPrint.End.Column;
                float all = 0;
                //确定打印范围
                for (int i = m_NextColumnToPrint; i <= RangeToPrint.End.Column; i++)
                {
                    float columnWidth = GetColumnWidth(e.Graphics, i);
                    if (i == m_NextColumnToPrint && columnWidth > lpageArea.Width)
                        columnWidth = lpageArea.Width;
                    if (all + columnWidth <= lpageArea.Right - lpageArea.Left)
                    {
                        all += columnWidth;
                    }
                    else break;
                }
                // The widths of the first _headColumns columns and the heights of the first
                // _headRow rows are summed so the column headers and body can be offset from the
                // page corner. With header columns of 50 and 60 units the body starts 110 units
                // right of the area's left edge; header rows of 25 and 20 push row headers and
                // body 45 units down.
                float columnWidthAll = 0;
                float rowHeightAll = 0;
                for (int i = 0; i < _headColumns; i++)
                {
                    columnWidthAll += GetColumnWidth(e.Graphics, i);
                }
                for (int i = 0; i < _headRow; i++)
                {
                    rowHeightAll += GetRowHeight(e.Graphics, i);
                }
                //Draw all rows
                float lymax = lpageArea.Top;
                // First pass: the fixed corner block made of the first _headRow rows and first
                // _headColumns columns. It is drawn at the page area's top-left on each page whose
                // current row has reached printRowStart, whichever rows and columns the body shows
                // beside it.
                for (int r = 0; r < _headRow; r++)
                {
                    //Draw all columns
                    float lxmax = lpageArea.Left;
                    for (int c = 0; c < _headColumns; c++)
                    {
                        // Each cell's own width and height are read fresh for every position. A
                        // plain cell's rectangle uses them, while a merged cell takes its size
                        // from the whole range instead.
                        float lwidth1 = GetColumnWidth(e.Graphics, c);
                        float lHeight1 = GetRowHeight(e.Graphics, r);
                        RectangleF lcellRect;
                        Position Pos = new Position(r, c);
                        // PositionToCellRange gives the merged range that contains the position,
                        // or a one-cell range for a plain cell. More than one row or column means
                        // the cell is spanned and must be drawn once at the range's full size.
                        Range range = m_Grid.PositionToCellRange(Pos);
                        if (range.ColumnsCount > 1 || range.RowsCount > 1)
                        {
                            Size size = m_Grid.RangeToSize(range);
                            // At the range's own top-left position, the rectangle starts at the
                            // current pen position with the range's full pixel size, and the range
                            // is recorded so that its other positions are skipped.
                            if (range.Start == Pos)
                            {
                                lcellRect = new RectangleF(lxmax, lymax, size.Width, size.Height);
                                printedRanges.Add(range);
                            }
                            else
                            {
                                // A position inside a range not yet recorded: the origin is moved
                                // back by the widths of the columns and the heights of the rows
                                // between the range start and this position. For a range starting
                                // at column 0 and reached at column 2, with widths 40 and 30, the
                                // rectangle starts 70 units left of the current x. Once recorded,
                                // later positions get an empty rectangle.
                                if (printedRanges.ContainsCell(Pos) == false)
                                {
                                    float l1 = lxmax;
                                    for (int i = Pos.Column - 1; i >= range.Start.Column; i--)
                                    {
                                        float width1 = GetColumnWidth(e.Graphics, i);
                                        l1 -= width1;
                                    }
                                    float l2 = lymax;
                                    for (int i = Pos.Row - 1; i >= range.Start.Row; i--)
                                    {
                                        float Height1 = GetRowHeight(e.Graphics, i);
                                        l2 -= Height1;
                                    }

                                    lcellRect = new RectangleF(l1, l2, size.Width, size.Height);
                                    printedRanges.Add(range);
                                }
                                else lcellRect = RectangleF.Empty;
                            }
                        }
                        else
                        {
                            // A plain cell fills exactly its own column width and row height at
                            // the current pen position.
                            lcellRect = new RectangleF(lxmax, lymax, lwidth1, lHeight1);
                        }
                        // An empty rectangle marks a position of a range already drawn. It is
                        // skipped, but the pen position still advances past it at the end of the
                        // loop body, keeping later cells in place.
                        if (lcellRect.IsEmpty == false)
                        {
                            // A null cell at the position is skipped and leaves a blank spot on
                            // paper.
                            ICellVirtual lCell = m_Grid.GetCell(r, c);

                            if (lCell != null)
                            {
                                CellContext lCellContext = new CellContext(m_Grid, new Position(r, c), lCell);

                                // The clip starts at whichever is later of the cell's and the page
                                // area's left and top edges and runs for the page area's width and
                                // height. A merged cell moved back before the page area therefore
                                // has that part cut off instead of being drawn outside the area's
                                // top and left.
                                RectangleF lVisibleArea = new RectangleF(
                                    Math.Max(lcellRect.Left, lpageArea.Left),
                                    Math.Max(lcellRect.Top, lpageArea.Top),
                                    lpageArea.Width,
                                    lpageArea.Height);

                                // The page's clip region is saved here and put back in the finally
                                // block below, so the clip set for one cell never leaks into the
                                // next cell or into the other bands.
                                Region lOld = e.Graphics.Clip;

                                // Corner cells are painted only once the page's current row has
                                // reached printRowStart; on earlier pages the block stays blank,
                                // although its space is still reserved by the offsets computed
                                // above.
                                if (printRowStart <= m_NextRowToPrint)
                                {
                                    try
                                    {
                                        e.Graphics.Clip = new Region(lVisibleArea);
                                        // Only REsizableCell instances are painted in this pass; a
                                        // cell of any other type gets no fill, text or border on
                                        // paper.
                                        if (lCell is REsizableCell)
                                        {
                                            // The paint rectangle is the cell rectangle moved one
                                            // unit in on the top and left and made one unit
                                            // narrower and shorter, so its right and bottom edges
                                            // still meet the cell's.
                                            RectangleF lvalue = new RectangleF(lcellRect.Left + 1, lcellRect.Top + 1,
    lcellRect.Width - 1, lcellRect.Height - 1);
                                            // A slash header holds two or three labels in one
                                            // comma-separated value and is drawn by hand with
                                            // diagonal lines instead of through DrawCell.
                                            if (((REsizableCell)lCell).isSlashHeader)
                                            {
                                                REsizableCell cell = lCell as REsizableCell;
                                                // Any exception in this block, including a null cell
                                                // value failing at ToString, falls into the empty
                                                // catch; the cell keeps whatever had been drawn
                                                // before the failure and printing moves on to the
                                                // next cell.
                                                try
                                                {
                                                    // A further unit comes off the width and height, so
                                                    // the slash drawing sits one unit inside every edge
                                                    // of the cell rectangle.
                                                    lvalue.Width -= 1;
                                                    lvalue.Height -= 1;

                                                    // The cell value is turned into text, wrapped as
                                                    // RichText and loaded into a temporary RichTextBox,
                                                    // whose Text supplies the plain characters the code
                                                    // splits; the box is disposed right after it is
                                                    // read.
                                                    RichText r1 = new RichText(lCellContext.Value.ToString(), false);
                                                    System.Windows.Forms.RichTextBox box1 = new System.Windows.Forms.RichTextBox();
                                                    Font f = cell.HeadFont;
                                                    Brush B = cell.HeadBrush;
                                                    box1.Rtf = r1.Rtf;
                                                    string textsc = box1.Text;
                                                    box1.Dispose();
                                                    try
                                                    {
                                                        // Labels are split on commas. Two parts give a
                                                        // single diagonal and three give two diagonals; any
                                                        // other count, such as a value with no comma or one
                                                        // with four parts, draws nothing at all here, not
                                                        // even the background fill.
                                                        string[] TxtSc = textsc.Split(',');
                                                        if (TxtSc.Length == 2)
                                                        {
                                                            // The split labels are written back into the cell's
                                                            // Str1 and Str2 before drawing, so the cell keeps
                                                            // the text of its most recent printed split.
                                                            cell.Str1 = TxtSc[0];
                                                            cell.Str2 = TxtSc[1];
                                                            // The background is filled over the inset rectangle
                                                            // first, then antialiasing and the high-quality
                                                            // interpolation and compositing modes are switched
                                                            // on. They are not reset afterwards, so they stay in
                                                            // force on this page's Graphics for every later
                                                            // drawing call.
                                                            e.Graphics.FillRectangle(new SolidBrush(cell.View.BackColor), lvalue);
                                                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                                                            Pen pen = new Pen(System.Drawing.Color.Black, 1.5f);
                                                            PointF F1 = lvalue.Location;
                                                            // The single diagonal runs from the inset
                                                            // rectangle's top-left to its bottom-right with a
                                                            // 1.5-unit black pen. For a 102 by 42 cell at the
                                                            // origin the inset is (1,1) sized 100 by 40, so the
                                                            // line goes from (1,1) to (101,41).
                                                            PointF F2 = new PointF(lvalue.X + lvalue.Width, lvalue.Y + lvalue.Height);

                                                            //绘制斜着的直线
                                                            e.Graphics.DrawLine(pen, F1, F2);
                                                            // The first label's box starts a quarter of the way
                                                            // across and is three quarters wide and half as
                                                            // high, putting it in the upper-right triangle. With
                                                            // the 100 by 40 inset at (1,1) it is (26,1) sized 75
                                                            // by 20, cut to whole units by the Rectangle
                                                            // conversion.
                                                            float X = lvalue.X + lvalue.Width / 4;
                                                            float Y = lvalue.Y;

                                                            //绘制2行字
                                                            RectangleF lvalue1 = new Rectangle((int)X, (int)Y, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                            // The second label's box sits at the left edge in
                                                            // the lower half with the same size, inside the
                                                            // lower-left triangle: (1,21) sized 75 by 20 in the
                                                            // same example.
                                                            float X2 = lvalue.X;
                                                            float Y2 = lvalue.Y + lvalue.Height / 2;
                                                            RectangleF lvalue2 = new Rectangle((int)X2, (int)Y2, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));


                                                            // Both labels are centred horizontally and
                                                            // vertically in their boxes and are drawn with the
                                                            // cell's HeadFont and HeadBrush rather than its
                                                            // view's font.
                                                            StringFormat sf1 = new StringFormat();
                                                            sf1.Alignment = StringAlignment.Center;
                                                            sf1.LineAlignment = StringAlignment.Center;
                                                            StringFormat sf2 = new StringFormat();
                                                            sf2.Alignment = StringAlignment.Center;
                                                            sf2.LineAlignment = StringAlignment.Center;
                                                            e.Graphics.DrawString(cell.Str1, f, B, lvalue1, sf1);
                                                            e.Graphics.DrawString(cell.Str2, f, B, lvalue2, sf2);
                                                        }

                                                        //斜切割3行表头
                                                        if (TxtSc.Length == 3)
                                                        {
                                                            // Three labels: Str3 is stored as well, and the same
                                                            // background fill and quality settings are applied
                                                            // before two diagonals are drawn.
                                                            cell.Str1 = TxtSc[0];
                                                            cell.Str2 = TxtSc[1];
                                                            cell.Str3 = TxtSc[2];
                                                            e.Graphics.FillRectangle(new SolidBrush(cell.View.BackColor), lvalue);
                                                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                                            Pen pen = new Pen(System.Drawing.Color.Black, 1.5f);

                                                            // Both diagonals end at the bottom-right corner; one
                                                            // starts a third of the way along the top edge and
                                                            // the other halfway down the left edge. For a 90 by
                                                            // 60 inset at (1,1) they run from (31,1) and from
                                                            // (1,31) to (91,61), splitting the cell into three
                                                            // regions.
                                                            float ldX = lvalue.Width;
                                                            float ldy = lvalue.Height;
                                                            PointF F1 = lvalue.Location;
                                                            PointF F1s = F1;
                                                            PointF F2 = new PointF(F1.X + ldX / 3, F1.Y);
                                                            PointF F3 = new PointF(F1.X, F1.Y + ldy / 2);
                                                            PointF F22 = new PointF(F1.X + ldX, F1.Y + ldy);
                                                            e.Graphics.DrawLine(pen, F2, F22);
                                                            e.Graphics.DrawLine(pen, F3, F22);

                                                            StringFormat sf1 = new StringFormat();
                                                            sf1.Alignment = StringAlignment.Center;
                                                            sf1.LineAlignment = StringAlignment.Center;
                                                            SizeF charSize1 = e.Graphics.MeasureString(TxtSc[0], f, System.Drawing.Point.Empty, sf1);

                                                            float r2;
                                                            float enlongate = charSize1.Height / 2f+2;
                                                            r2 = (float)Math.Sqrt((ldX / 3 * 2 * (ldX / 3 * 2) * ldy * ldy / (ldX / 3 * 2 * (ldX / 3 * 2) + ldy * ldy)));
                                                            PointF C1 = new PointF(F1.X + ldX / 3 * 2, F1.Y + ldy / 2);
                                                            PointF DArrow = new PointF((int)(C1.X + C1.X * (enlongate / r2)), (int)(C1.Y - C1.Y * (enlongate / r2)));


                                                            PointF akk = new PointF(F1.X + ldX / 4, F1.Y + ldy / 2);
                                                            Point cArrow = new Point((int)(akk.X + akk.X * (enlongate / r2)), (int)(akk.Y - akk.Y * (enlongate / r2)));

                                                            RectangleF lvalue11 = new RectangleF(F2, new SizeF(ldX / 4, ldy / 3 * 2));
                                                            float angle1 = forAngle(ldy, (Math.Sqrt(ldX / 3 * 2 * (ldX / 3 * 2) + ldy * ldy)), ldX / 3 * 2);
                                                            float angle2 = forAngle(ldy, Math.Sqrt(ldy * ldy + 2 * ldX * 2 * ldX), 2 * ldX);

                                                            StringFormat sf2 = new StringFormat();
                                                            sf2.Alignment = StringAlignment.Center;
                                                            sf2.LineAlignment = StringAlignment.Far;
                                                            // The first label sits in the top-right box, two
                                                            // thirds across, a third wide and half high, aligned
                                                            // to the box's bottom edge: (61,1) sized 30 by 30 in
                                                            // the 90 by 60 example.
                                                            RectangleF lvgale1 = new RectangleF(F1.X + ldX / 3 * 2, F1.Y, ldX / 3, ldy / 2);
                                                            e.Graphics.DrawString(cell.Str1, f, B, lvgale1, sf2);
                                                            StringFormat sf3 = new StringFormat();
                                                            sf3.Alignment = StringAlignment.Center;
                                                            sf3.LineAlignment = StringAlignment.Far;
                                                            // The second label takes the top-left box of the
                                                            // same size, (1,1) sized 30 by 30, also
                                                            // bottom-aligned, in the region above the diagonal
                                                            // that starts on the left edge.
                                                            RectangleF lvgale2 = new RectangleF(F1.X, F1.Y, ldX / 3, ldy / 2);
                                                            e.Graphics.DrawString(cell.Str2, f, B, lvgale2, sf3);


                                                            StringFormat sf4 = new StringFormat();
                                                            sf4.Alignment = StringAlignment.Center;
                                                            sf4.LineAlignment = StringAlignment.Far;
                                                            // The third label fills the bottom quarter of the
                                                            // left half, (1,46) sized 45 by 15 in the example,
                                                            // below both diagonals.
                                                            RectangleF lvgale3 = new RectangleF(F1.X, F1.Y + ldy / 4 * 3, ldX / 2, ldy / 4);
                                                            e.Graphics.DrawString(cell.Str3, f, B, lvgale3, sf4);
                                                        }
                                                    }
                                                    catch { }
                                                }
                                                catch { }
                                            }
                                            //倒斜
                                            else if (((REsizableCell)lCell).IsBackSlash)
                                            {
                                                // A backslash cell draws one diagonal the other way,
                                                // from top-right to bottom-left, using the same
                                                // one-unit-inside rectangle and the same quality
                                                // settings as the slash case.
                                                lvalue.Width -= 1;
                                                lvalue.Height -= 1;
                                                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                                // For a 122 by 42 cell at the origin the inset
                                                // rectangle is (1,1) sized 120 by 40, so the line
                                                // runs from (121,1) to (1,41).
                                                PointF point1 = new PointF(lvalue.Right, lvalue.Top);
                                                PointF point2 = new PointF(lvalue.Left, lvalue.Bottom);


                                                try
                                                {
                                                    // Here the fill and the one-unit black line are
                                                    // drawn before the value is read, so a value that
                                                    // does not split into exactly two parts, or a null
                                                    // value whose ToString throws into the empty catch,
                                                    // still leaves a filled cell with its diagonal, only
                                                    // without labels.
                                                    e.Graphics.FillRectangle(new SolidBrush(((REsizableCell)lCell).View.BackColor), lvalue);

                                                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), point1, point2);

                                                    RichText r1 = new RichText(lCellContext.Value.ToString(), false);
                                                    System.Windows.Forms.RichTextBox box1 = new System.Windows.Forms.RichTextBox();
                                                    Font f = ((REsizableCell)lCell).HeadFont;
                                                    Brush B = ((REsizableCell)lCell).HeadBrush;
                                                    box1.Rtf = r1.Rtf;
                                                    string textsc = box1.Text;
                                                    string[] TxtSc = textsc.Split(',');
                                                    if (TxtSc.Length == 2)
                                                    {
                                                        ((REsizableCell)lCell).Str1 = TxtSc[0];
                                                        ((REsizableCell)lCell).Str2 = TxtSc[1];
                                                        // The first label sits top-left, three quarters wide
                                                        // and half high, above the diagonal: (1,1) sized 90
                                                        // by 20 in the 120 by 40 example.
                                                        float X = lvalue.X;
                                                        float Y = lvalue.Y;
                                                        RectangleF lvalue1 = new Rectangle((int)X, (int)Y, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                        // The second label starts a third of the way across
                                                        // in the lower half, below the diagonal: (41,21)
                                                        // sized 90 by 20 in the same example.
                                                        float X2 = lvalue.X + lvalue.Width / 3;
                                                        float Y2 = lvalue.Y + lvalue.Height / 2;
                                                        RectangleF lvalue2 = new Rectangle((int)X2, (int)Y2, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                        StringFormat sf1 = new StringFormat();
                                                        sf1.Alignment = StringAlignment.Center;
                                                        sf1.LineAlignment = StringAlignment.Center;
                                                        StringFormat sf2 = new StringFormat();
                                                        sf2.Alignment = StringAlignment.Center;
                                                        sf2.LineAlignment = StringAlignment.Center;
                                                        e.Graphics.DrawString(((REsizableCell)lCell).Str1, f, B, lvalue1, sf1);
                                                        e.Graphics.DrawString(((REsizableCell)lCell).Str2, f, B, lvalue2, sf2);
                                                    }
                                                }
                                                catch { }
                                                // The border follows the full cell rectangle, not
                                                // the inset one, and is drawn only when printBorder
                                                // is set.
                                                if (printBorder == true)
                                                    e.Graphics.DrawRectangle(m_BorderPen, new System.Drawing.Rectangle(
                                                       (int)lcellRect.Left,
                                                       (int)lcellRect.Top,
                                                       (int)lcellRect.Width,
                                                       (int)lcellRect.Height));
                                            }
                                            else
                                            {
                                                // All other REsizableCell cells are drawn by the
                                                // grid's usual cell drawing into the full cell
                                                // rectangle.
                                                DrawCell(e.Graphics, lCellContext, lcellRect);
                                                if (printBorder == true)
                                                    e.Graphics.DrawRectangle(m_BorderPen, new System.Drawing.Rectangle(
                                                        (int)lcellRect.Left,
                                                        (int)lcellRect.Top,
                                                        (int)lcellRect.Width,
                                                        (int)lcellRect.Height));
                                            }
                                            // Every REsizableCell in the corner block, the slash
                                            // case included, receives its border here when
                                            // printBorder is set.
                                            if (printBorder == true)
                                                e.Graphics.DrawRectangle(m_BorderPen, new System.Drawing.Rectangle(
                                                    (int)lcellRect.Left,
                                                    (int)lcellRect.Top,
                                                    (int)lcellRect.Width,
                                                    (int)lcellRect.Height));
                                        }
                                    }
                                    finally
                                    {
                                        // Restoring the saved clip runs even when drawing throws,
                                        // so the next cell starts from the page's own clip.
                                        e.Graphics.Clip = lOld;
                                    }
                                }
                            }
                        }

                        // The pen moves right by the column's width even for skipped, empty or
                        // merged positions, so each column keeps a fixed x across all corner rows.
                        lxmax += GetColumnWidth(e.Graphics, c);
                    }
                    // After each corner row the y position drops by that row's height, and the
                    // next row starts again at the page area's left edge.
                    lymax += GetRowHeight(e.Graphics, r);
                }
                
                //打印出来行表头和列表头
                int col = m_NextColumnToPrint + _headColumns;
                // Second pass: the column-header rows. They use the same header rows as the corner
                // block but only the columns of this page's strip, beginning at the page's current
                // column plus _headColumns.
                float ll = lpageArea.Y;
                // For each header row, columns are drawn left to right from just right of the
                // corner block until maxColumn or the page area's right edge is reached.
                for (int r = 0; r < _headRow; r++)
                {
                    float lHeight3 = GetRowHeight(e.Graphics, r);   //真正高度行

                    // x starts after the corner block: with lpageArea.X at 10 and columnWidthAll
                    // 110, the first column header sits at 120.
                    float l1 = lpageArea.X + columnWidthAll;
                    //Draw all columns
                    while (col <= maxColumn)
                    {
                        float width3 = GetColumnWidth(e.Graphics, col);
                        // A column that would run past the page area's right edge ends the row.
                        // Nothing is cut here, so a header column wider than the remaining space
                        // is not drawn on this page.
                        if (l1 + width3 > lpageArea.Right)
                        {
                            break;
                        }
                        RectangleF lcellRect;
                        Position Pos = new Position(r, col);
                        // Merged header cells follow the corner-pass rules and share
                        // printedRanges, so a range already placed by the corner pass is not drawn
                        // again here.
                        Range range = m_Grid.PositionToCellRange(Pos);
                        if (range.ColumnsCount > 1 || range.RowsCount > 1)
                        {
                            Size size = m_Grid.RangeToSize(range);
                            if (range.Start == Pos)
                            {
                                lcellRect = new RectangleF(l1, ll, size.Width, size.Height);
                                printedRanges.Add(range);
                            }
                            else
                            {
                                if (printedRanges.ContainsCell(Pos) == false)
                                {
                                    // A merged header whose start lies in a column printed on an
                                    // earlier page is moved back by the widths of those columns. A
                                    // range starting at column 4 and met first at column 6, with
                                    // widths 40 and 30, starts 70 units left of the strip's first
                                    // column; the clip hides any part left of the page area.
                                    float l2 = l1;
                                    for (int i = Pos.Column - 1; i >= range.Start.Column; i--)
                                    {
                                        float width4 = GetColumnWidth(e.Graphics, i);
                                        l2 -= width4;
                                    }
                                    float l3 = ll;
                                    for (int i = Pos.Row - 1; i >= range.Start.Row; i--)
                                    {
                                        float height = GetRowHeight(e.Graphics, i);
                                        l3 -= height;
                                    }

                                    lcellRect = new RectangleF(l2, l3, size.Width, size.Height);
                                    printedRanges.Add(range);
                                }
                                else lcellRect = RectangleF.Empty;
                            }
                        }
                        else
                        {
                            // A plain header cell uses this column's width and this header row's
                            // height at the running position.
                            lcellRect = new RectangleF(l1, ll, width3, lHeight3);
                        }

                        if (lcellRect.IsEmpty == false)
                        {
                            // The Position overload of GetCell is used here; a null result leaves
                            // the spot blank.
                            ICellVirtual lCell = m_Grid.GetCell(Pos);

                            if (lCell != null)
                            {
                                CellContext lCellContext = new CellContext(m_Grid, Pos, lCell);

                                // Unlike the corner and body passes, this clip is sized by the
                                // control's Width and Height rather than by the page area, still
                                // starting at the later of the cell's and the area's top-left
                                // edges.
                                RectangleF lVisibleArea = new RectangleF(
                                    Math.Max(lcellRect.Left, lpageArea.Left),
                                    Math.Max(lcellRect.Top, lpageArea.Top),
                                    this.Width,
                                    this.Height);

                                Region lOld = e.Graphics.Clip;

                                // Column headers use the same printRowStart test as the corner
                                // block, keyed on the page's current row.
                                if (printRowStart <= m_NextRowToPrint)
                                {
                                    try
                                    {
                                        e.Graphics.Clip = new Region(lVisibleArea);
                                        // Painting repeats the corner pass: only REsizableCell
                                        // instances are drawn, slash and backslash cells by hand
                                        // from their comma-separated labels, and all others
                                        // through DrawCell.
                                        if (lCell is REsizableCell)
                                        {
                                            RectangleF lvalue = new RectangleF(lcellRect.Left + 1, lcellRect.Top + 1,
                                                lcellRect.Width - 1, lcellRect.Height - 1);
                                            if (((REsizableCell)lCell).isSlashHeader)
                                            {
                                                // The same empty catches apply: a failure while
                                                // reading or splitting the value leaves the header
                                                // partly drawn, and printing carries on with the
                                                // next cell.
                                                REsizableCell cell = lCell as REsizableCell;
                                                try
                                                {
                                                    lvalue.Width -= 1;
                                                    lvalue.Height -= 1;

                                                    // Label text comes from the cell value through a
                                                    // temporary RichTextBox, exactly as in the corner
                                                    // pass, and is split on commas.
                                                    RichText r1 = new RichText(lCellContext.Value.ToString(), false);
                                                    System.Windows.Forms.RichTextBox box1 = new System.Windows.Forms.RichTextBox();
                                                    Font f = cell.HeadFont;
                                                    Brush B = cell.HeadBrush;
                                                    box1.Rtf = r1.Rtf;
                                                    string textsc = box1.Text;
                                                    box1.Dispose();
                                                    try
                                                    {
                                                        string[] TxtSc = textsc.Split(',');
                                                        // Two labels: with a 70 by 30 inset at the origin,
                                                        // the diagonal runs from (0,0) to (70,30), the first
                                                        // box is (17,0) sized 52 by 15 and the second (0,15)
                                                        // sized 52 by 15 after truncation to whole units.
                                                        if (TxtSc.Length == 2)
                                                        {
                                                            cell.Str1 = TxtSc[0];
                                                            cell.Str2 = TxtSc[1];
                                                            // The fill and quality modes are set as in the
                                                            // corner pass, and the modes again remain on the
                                                            // page's Graphics afterwards.
                                                            e.Graphics.FillRectangle(new SolidBrush(cell.View.BackColor), lvalue);
                                                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                                                            Pen pen = new Pen(System.Drawing.Color.Black, 1.5f);
                                                            PointF F1 = lvalue.Location;
                                                            PointF F2 = new PointF(lvalue.X + lvalue.Width, lvalue.Y + lvalue.Height);

                                                            //绘制斜着的直线
                                                            e.Graphics.DrawLine(pen, F1, F2);
                                                            float X = lvalue.X + lvalue.Width / 4;
                                                            float Y = lvalue.Y;

                                                            //绘制2行字
                                                            RectangleF lvalue1 = new Rectangle((int)X, (int)Y, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                            float X2 = lvalue.X;
                                                            float Y2 = lvalue.Y + lvalue.Height / 2;
                                                            RectangleF lvalue2 = new Rectangle((int)X2, (int)Y2, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));


                                                            StringFormat sf1 = new StringFormat();
                                                            sf1.Alignment = StringAlignment.Center;
                                                            sf1.LineAlignment = StringAlignment.Center;
                                                            StringFormat sf2 = new StringFormat();
                                                            sf2.Alignment = StringAlignment.Center;
                                                            sf2.LineAlignment = StringAlignment.Center;
                                                            e.Graphics.DrawString(cell.Str1, f, B, lvalue1, sf1);
                                                            e.Graphics.DrawString(cell.Str2, f, B, lvalue2, sf2);
                                                        }

                                                        //斜切割3行表头
                                                        if (TxtSc.Length == 3)
                                                        {
                                                            // Three labels: for a 60 by 48 inset at the origin,
                                                            // the diagonals run from (20,0) and from (0,24) to
                                                            // (60,48).
                                                            cell.Str1 = TxtSc[0];
                                                            cell.Str2 = TxtSc[1];
                                                            cell.Str3 = TxtSc[2];
                                                            e.Graphics.FillRectangle(new SolidBrush(cell.View.BackColor), lvalue);
                                                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                                            Pen pen = new Pen(System.Drawing.Color.Black, 1.5f);

                                                            float ldX = lvalue.Width;
                                                            float ldy = lvalue.Height;
                                                            PointF F1 = lvalue.Location;
                                                            PointF F1s = F1;
                                                            PointF F2 = new PointF(F1.X + ldX / 3, F1.Y);
                                                            PointF F3 = new PointF(F1.X, F1.Y + ldy / 2);
                                                            PointF F22 = new PointF(F1.X + ldX, F1.Y + ldy);
                                                            e.Graphics.DrawLine(pen, F2, F22);
                                                            e.Graphics.DrawLine(pen, F3, F22);

                                                            StringFormat sf1 = new StringFormat();
                                                            sf1.Alignment = StringAlignment.Center;
                                                            sf1.LineAlignment = StringAlignment.Center;
                                                            SizeF charSize1 = e.Graphics.MeasureString(TxtSc[0], f, System.Drawing.Point.Empty, sf1);

                                                            float r2;
                                                            float enlongate = charSize1.Height / 2f + 2;
                                                            r2 = (float)Math.Sqrt((ldX / 3 * 2 * (ldX / 3 * 2) * ldy * ldy / (ldX / 3 * 2 * (ldX / 3 * 2) + ldy * ldy)));
                                                            PointF C1 = new PointF(F1.X + ldX / 3 * 2, F1.Y + ldy / 2);
                                                            PointF DArrow = new PointF((int)(C1.X + C1.X * (enlongate / r2)), (int)(C1.Y - C1.Y * (enlongate / r2)));


                                                            PointF akk = new PointF(F1.X + ldX / 4, F1.Y + ldy / 2);
                                                            Point cArrow = new Point((int)(akk.X + akk.X * (enlongate / r2)), (int)(akk.Y - akk.Y * (enlongate / r2)));

                                                            RectangleF lvalue11 = new RectangleF(F2, new SizeF(ldX / 4, ldy / 3 * 2));
                                                            float angle1 = forAngle(ldy, (Math.Sqrt(ldX / 3 * 2 * (ldX / 3 * 2) + ldy * ldy)), ldX / 3 * 2);
                                                            float angle2 = forAngle(ldy, Math.Sqrt(ldy * ldy + 2 * ldX * 2 * ldX), 2 * ldX);

                                                            StringFormat sf2 = new StringFormat();
                                                            sf2.Alignment = StringAlignment.Center;
                                                            sf2.LineAlignment = StringAlignment.Far;
                                                            // Label boxes in the 60 by 48 example: the first
                                                            // (40,0) sized 20 by 24, the second (0,0) sized 20
                                                            // by 24, the third (0,36) sized 30 by 12, each
                                                            // centred across and aligned to its bottom edge.
                                                            RectangleF lvgale1 = new RectangleF(F1.X + ldX / 3 * 2, F1.Y, ldX / 3, ldy / 2);
                                                            e.Graphics.DrawString(cell.Str1, f, B, lvgale1, sf2);
                                                            StringFormat sf3 = new StringFormat();
                                                            sf3.Alignment = StringAlignment.Center;
                                                            sf3.LineAlignment = StringAlignment.Far;
                                                            RectangleF lvgale2 = new RectangleF(F1.X, F1.Y, ldX / 3, ldy / 2);
                                                            e.Graphics.DrawString(cell.Str2, f, B, lvgale2, sf3);


                                                            StringFormat sf4 = new StringFormat();
                                                            sf4.Alignment = StringAlignment.Center;
                                                            sf4.LineAlignment = StringAlignment.Far;
                                                            RectangleF lvgale3 = new RectangleF(F1.X, F1.Y + ldy / 4 * 3, ldX / 2, ldy / 4);
                                                            e.Graphics.DrawString(cell.Str3, f, B, lvgale3, sf4);
                                                        }
                                                    }
                                                    catch { }
                                                }
                                                catch { }
                                            }
                                            //倒斜
                                            else if (((REsizableCell)lCell).IsBackSlash)
                                            {
                                                // A backslash header in the column band gets the
                                                // same top-right to bottom-left diagonal and
                                                // two-label layout as in the corner pass.
                                                lvalue.Width -= 1;
                                                lvalue.Height -= 1;
                                                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                                PointF point1 = new PointF(lvalue.Right, lvalue.Top);
                                                PointF point2 = new PointF(lvalue.Left, lvalue.Bottom);


                                                try
                                                {
                                                    e.Graphics.FillRectangle(new SolidBrush(((REsizableCell)lCell).View.BackColor), lvalue);

                                                    // The line and fill come before the text is read, so
                                                    // they appear even when the labels cannot be split
                                                    // into two.
                                                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), point1, point2);

                                                    RichText r1 = new RichText(lCellContext.Value.ToString(), false);
                                                    System.Windows.Forms.RichTextBox box1 = new System.Windows.Forms.RichTextBox();
                                                    Font f = ((REsizableCell)lCell).HeadFont;
                                                    Brush B = ((REsizableCell)lCell).HeadBrush;
                                                    box1.Rtf = r1.Rtf;
                                                    string textsc = box1.Text;
                                                    string[] TxtSc = textsc.Split(',');
                                                    if (TxtSc.Length == 2)
                                                    {
                                                        ((REsizableCell)lCell).Str1 = TxtSc[0];
                                                        ((REsizableCell)lCell).Str2 = TxtSc[1];
                                                        float X = lvalue.X;
                                                        float Y = lvalue.Y;
                                                        // With an 80 by 24 inset at the origin the label
                                                        // boxes are (0,0) sized 60 by 12 and (26,12) sized
                                                        // 60 by 12.
                                                        RectangleF lvalue1 = new Rectangle((int)X, (int)Y, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                        float X2 = lvalue.X + lvalue.Width / 3;
                                                        float Y2 = lvalue.Y + lvalue.Height / 2;
                                                        RectangleF lvalue2 = new Rectangle((int)X2, (int)Y2, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                        StringFormat sf1 = new StringFormat();
                                                        sf1.Alignment = StringAlignment.Center;
                                                        sf1.LineAlignment = StringAlignment.Center;
                                                        StringFormat sf2 = new StringFormat();
                                                        sf2.Alignment = StringAlignment.Center;
                                                        sf2.LineAlignment = StringAlignment.Center;
                                                        e.Graphics.DrawString(((REsizableCell)lCell).Str1, f, B, lvalue1, sf1);
                                                        e.Graphics.DrawString(((REsizableCell)lCell).Str2, f, B, lvalue2, sf2);
                                                    }
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                // Other REsizableCell headers go through DrawCell
                                                // into the full rectangle; their border is drawn
                                                // once, after the rectangle adjustments below,
                                                // rather than right after DrawCell.
                                                DrawCell(e.Graphics, lCellContext, lcellRect);
                                            }
                                            if (lcellRect.Top < lpageArea.Top + lpageArea.Height
                                                && lcellRect.Top + lcellRect.Height > lpageArea.Top + lpageArea.Height)
                                            {
                                                float top = lcellRect.Top;
                                                for (int j = 0; j < ((REsizableCell)lCell).RowSpan; j++)
                                                {
                                                    if (top + Rows[col + j].Height > lpageArea.Top + lpageArea.Height)
                                                    {
                                                        lcellRect.Height = top - lcellRect.Top;
                                                        if (lcellRect.Height == 0)
                                                        {
                                                            lcellRect.Height = lpageArea.Bottom - lcellRect.Top;
                                                        }
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        top += Rows[col + j].Height;
                                                    }
                                                }
                                            }
                                            if (Pos != ((REsizableCell)lCell).Range.Start)
                                            {
                                                if (lcellRect.Top < lpageArea.Top)
                                                {
                                                    e.Graphics.Clip = lOld;
                                                    float top = lcellRect.Top;
                                                    for (int j = 0; j < ((REsizableCell)lCell).RowSpan; j++)
                                                    {
                                                        if (top + Rows[col + j].Height >= lpageArea.Top)
                                                        {
                                                            RectangleF fill = new RectangleF(lcellRect.Location, new SizeF(lcellRect.Width, top + Rows[col + j].Height - lcellRect.Y));
                                                            e.Graphics.FillRectangle(System.Drawing.Brushes.White, fill);
                                                            lcellRect.Height = lcellRect.Height - (top + Rows[col + j].Height - lcellRect.Y);
                                                            lcellRect.Y = top + Rows[col + j].Height;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            top += Rows[col + j].Height;
                                                        }
                                                    }
                                                }
                                            }
                                            // The border uses lcellRect as adjusted just above,
                                            // which may differ from the rectangle the cell was
                                            // painted into.
                                            if (printBorder == true)
                                                e.Graphics.DrawRectangle(m_BorderPen, new System.Drawing.Rectangle(
                                                    (int)lcellRect.Left,
                                                    (int)lcellRect.Top,
                                                    (int)lcellRect.Width,
                                                    (int)lcellRect.Height));
                                        }
                                    }
                                    finally
                                    {
                                        // The saved clip is restored for the next header cell even
                                        // if drawing failed.
                                        e.Graphics.Clip = lOld;
                                    }
                                }
                            }
                        }
                        // The pen advances by the column's width whether or not anything was drawn
                        // there, so later headers stay in line with their body columns.
                        l1 += width3;
                        col++;
                    }
                    // After each header row, y moves down by that row's height and the column
                    // counter returns to the strip's first column for the next row.
                    ll += lHeight3;
                    col = m_NextColumnToPrint + _headColumns;
                }
                // Third pass: the row-header columns, that is the first _headColumns columns for
                // the body rows shown on this page, starting at the page's current row plus
                // _headRow.
                int row1 = m_NextRowToPrint + _headRow;
                float c1 = lpageArea.Left;
                // Columns form the outer loop here: each header column is filled top to bottom
                // before moving right, with y starting again below the column-header rows every
                // time.
                for (int c = 0; c < _headColumns; c++)
                {
                    float width1 = GetColumnWidth(e.Graphics, c);
                    // y starts below the column-header rows: with lpageArea.Y at 50 and
                    // rowHeightAll 45, the first row header sits at 95.
                    float l1 = lpageArea.Y + rowHeightAll;
                    //Draw all rows
                    while (row1 <= RangeToPrint.End.Row)
                    {
                        float height = GetRowHeight(e.Graphics, row1);
                        // A row that would cross the page area's bottom ends this column; that row
                        // and those after it are left for a later page.
                        if (l1 + height > lpageArea.Bottom)
                        {
                            break;
                        }
                        RectangleF lcellRect;
                        Position Pos = new Position(row1, c);
                        Range range = m_Grid.PositionToCellRange(Pos);
                        // Merged row-header cells follow the same start, move-back and skip rules
                        // as the other passes and share printedRanges.
                        if (range.ColumnsCount > 1 || range.RowsCount > 1)
                        {
                            Size size = m_Grid.RangeToSize(range);
                            if (range.Start == Pos)
                            {
                                lcellRect = new RectangleF(c1, l1, size.Width, size.Height);
                                printedRanges.Add(range);
                            }
                            else
                            {
                                if (printedRanges.ContainsCell(Pos) == false)
                                {
                                    // A merged row header whose start lies on an earlier page is
                                    // moved up by the heights of the rows between its start and
                                    // here. A range starting at row 8 and met first at row 10,
                                    // with row heights 20 and 25, starts 45 units above this
                                    // position; the clip hides any part above the page area's top.
                                    float l2 = c1;
                                    for (int i = Pos.Column - 1; i >= range.Start.Column; i--)
                                    {
                                        float width2 = GetColumnWidth(e.Graphics, i);
                                        l2 -= width2;
                                    }
                                    float l3 = l1;
                                    for (int i = Pos.Row - 1; i >= range.Start.Row; i--)
                                    {
                                        float height5 = GetRowHeight(e.Graphics, i);
                                        l3 -= height5;
                                    }

                                    lcellRect = new RectangleF(l2, l3, size.Width, size.Height);
                                    printedRanges.Add(range);
                                }
                                else lcellRect = RectangleF.Empty;
                            }
                        }
                        else
                        {
                            // A plain row header uses this header column's width and the body
                            // row's height, so it lines up with that row's body cells.
                            lcellRect = new RectangleF(c1, l1, width1, height);
                        }
                        
                        if (lcellRect.IsEmpty == false)
                        {
                            ICellVirtual lCell = m_Grid.GetCell(Pos);

                            if (lCell != null)
                            {
                                CellContext lCellContext = new CellContext(m_Grid, Pos, lCell);

                                // The clip is sized by the control's Width and Height, as in the
                                // column-header pass.
                                RectangleF lVisibleArea = new RectangleF(
                                    Math.Max(lcellRect.Left, lpageArea.Left),
                                    Math.Max(lcellRect.Top, lpageArea.Top),
                                    this.Width,
                                    this.Height);

                                Region lOld = e.Graphics.Clip;

                                // Same printRowStart gate as the other header passes, keyed on the
                                // page's current row.
                                if (printRowStart <= m_NextRowToPrint)
                                {
                                    try
                                    {
                                        e.Graphics.Clip = new Region(lVisibleArea);
                                        // Painting repeats the rules of the earlier passes; only
                                        // REsizableCell headers are drawn.
                                        if (lCell is REsizableCell)
                                        {
                                            RectangleF lvalue = new RectangleF(lcellRect.Left + 1, lcellRect.Top + 1,
                                                lcellRect.Width - 1, lcellRect.Height - 1);
                                            if (((REsizableCell)lCell).isSlashHeader)
                                            {
                                                REsizableCell cell = lCell as REsizableCell;
                                                try
                                                {
                                                    lvalue.Width -= 1;
                                                    lvalue.Height -= 1;

                                                    // Labels come from the cell value through a
                                                    // temporary RichTextBox; a null value makes ToString
                                                    // throw into the empty catch, and the header stays
                                                    // blank apart from any border.
                                                    RichText r1 = new RichText(lCellContext.Value.ToString(), false);
                                                    System.Windows.Forms.RichTextBox box1 = new System.Windows.Forms.RichTextBox();
                                                    Font f = cell.HeadFont;
                                                    Brush B = cell.HeadBrush;
                                                    box1.Rtf = r1.Rtf;
                                                    string textsc = box1.Text;
                                                    box1.Dispose();
                                                    try
                                                    {
                                                        string[] TxtSc = textsc.Split(',');
                                                        // Two-label layout as before: with a 120 by 36 inset
                                                        // at the origin the boxes are (30,0) and (0,18),
                                                        // each 90 by 18.
                                                        if (TxtSc.Length == 2)
                                                        {
                                                            cell.Str1 = TxtSc[0];
                                                            cell.Str2 = TxtSc[1];
                                                            e.Graphics.FillRectangle(new SolidBrush(cell.View.BackColor), lvalue);
                                                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                                                            Pen pen = new Pen(System.Drawing.Color.Black, 1.5f);
                                                            PointF F1 = lvalue.Location;
                                                            PointF F2 = new PointF(lvalue.X + lvalue.Width, lvalue.Y + lvalue.Height);

                                                            //绘制斜着的直线
                                                            e.Graphics.DrawLine(pen, F1, F2);
                                                            float X = lvalue.X + lvalue.Width / 4;
                                                            float Y = lvalue.Y;

                                                            //绘制2行字
                                                            RectangleF lvalue1 = new Rectangle((int)X, (int)Y, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                            float X2 = lvalue.X;
                                                            float Y2 = lvalue.Y + lvalue.Height / 2;
                                                            RectangleF lvalue2 = new Rectangle((int)X2, (int)Y2, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));


                                                            StringFormat sf1 = new StringFormat();
                                                            sf1.Alignment = StringAlignment.Center;
                                                            sf1.LineAlignment = StringAlignment.Center;
                                                            StringFormat sf2 = new StringFormat();
                                                            sf2.Alignment = StringAlignment.Center;
                                                            sf2.LineAlignment = StringAlignment.Center;
                                                            e.Graphics.DrawString(cell.Str1, f, B, lvalue1, sf1);
                                                            e.Graphics.DrawString(cell.Str2, f, B, lvalue2, sf2);
                                                        }

                                                        //斜切割3行表头
                                                        if (TxtSc.Length == 3)
                                                        {
                                                            // Three-label layout: for a 150 by 60 inset at the
                                                            // origin the diagonals start at (50,0) and (0,30)
                                                            // and meet at (150,60).
                                                            cell.Str1 = TxtSc[0];
                                                            cell.Str2 = TxtSc[1];
                                                            cell.Str3 = TxtSc[2];
                                                            e.Graphics.FillRectangle(new SolidBrush(cell.View.BackColor), lvalue);
                                                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                                            Pen pen = new Pen(System.Drawing.Color.Black, 1.5f);

                                                            float ldX = lvalue.Width;
                                                            float ldy = lvalue.Height;
                                                            PointF F1 = lvalue.Location;
                                                            PointF F1s = F1;
                                                            PointF F2 = new PointF(F1.X + ldX / 3, F1.Y);
                                                            PointF F3 = new PointF(F1.X, F1.Y + ldy / 2);
                                                            PointF F22 = new PointF(F1.X + ldX, F1.Y + ldy);
                                                            e.Graphics.DrawLine(pen, F2, F22);
                                                            e.Graphics.DrawLine(pen, F3, F22);

                                                            StringFormat sf1 = new StringFormat();
                                                            sf1.Alignment = StringAlignment.Center;
                                                            sf1.LineAlignment = StringAlignment.Center;
                                                            SizeF charSize1 = e.Graphics.MeasureString(TxtSc[0], f, System.Drawing.Point.Empty, sf1);

                                                            float r2;
                                                            float enlongate = charSize1.Height / 2f + 2;
                                                            r2 = (float)Math.Sqrt((ldX / 3 * 2 * (ldX / 3 * 2) * ldy * ldy / (ldX / 3 * 2 * (ldX / 3 * 2) + ldy * ldy)));
                                                            PointF C1 = new PointF(F1.X + ldX / 3 * 2, F1.Y + ldy / 2);
                                                            PointF DArrow = new PointF((int)(C1.X + C1.X * (enlongate / r2)), (int)(C1.Y - C1.Y * (enlongate / r2)));


                                                            PointF akk = new PointF(F1.X + ldX / 4, F1.Y + ldy / 2);
                                                            Point cArrow = new Point((int)(akk.X + akk.X * (enlongate / r2)), (int)(akk.Y - akk.Y * (enlongate / r2)));

                                                            RectangleF lvalue11 = new RectangleF(F2, new SizeF(ldX / 4, ldy / 3 * 2));
                                                            float angle1 = forAngle(ldy, (Math.Sqrt(ldX / 3 * 2 * (ldX / 3 * 2) + ldy * ldy)), ldX / 3 * 2);
                                                            float angle2 = forAngle(ldy, Math.Sqrt(ldy * ldy + 2 * ldX * 2 * ldX), 2 * ldX);

                                                            StringFormat sf2 = new StringFormat();
                                                            sf2.Alignment = StringAlignment.Center;
                                                            sf2.LineAlignment = StringAlignment.Far;
                                                            // In that example the label boxes are (100,0) and
                                                            // (0,0), each 50 by 30, and (0,45) sized 75 by 15.
                                                            RectangleF lvgale1 = new RectangleF(F1.X + ldX / 3 * 2, F1.Y, ldX / 3, ldy / 2);
                                                            e.Graphics.DrawString(cell.Str1, f, B, lvgale1, sf2);
                                                            StringFormat sf3 = new StringFormat();
                                                            sf3.Alignment = StringAlignment.Center;
                                                            sf3.LineAlignment = StringAlignment.Far;
                                                            RectangleF lvgale2 = new RectangleF(F1.X, F1.Y, ldX / 3, ldy / 2);
                                                            e.Graphics.DrawString(cell.Str2, f, B, lvgale2, sf3);


                                                            StringFormat sf4 = new StringFormat();
                                                            sf4.Alignment = StringAlignment.Center;
                                                            sf4.LineAlignment = StringAlignment.Far;
                                                            RectangleF lvgale3 = new RectangleF(F1.X, F1.Y + ldy / 4 * 3, ldX / 2, ldy / 4);
                                                            e.Graphics.DrawString(cell.Str3, f, B, lvgale3, sf4);
                                                        }
                                                    }
                                                    catch { }
                                                }
                                                catch { }
                                            }
                                            //倒斜
                                            else if (((REsizableCell)lCell).IsBackSlash)
                                            {
                                                // Backslash row header: fill, a one-unit diagonal
                                                // from top-right to bottom-left, then two labels
                                                // when the value splits into two.
                                                lvalue.Width -= 1;
                                                lvalue.Height -= 1;
                                                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                                PointF point1 = new PointF(lvalue.Right, lvalue.Top);
                                                PointF point2 = new PointF(lvalue.Left, lvalue.Bottom);


                                                try
                                                {
                                                    e.Graphics.FillRectangle(new SolidBrush(((REsizableCell)lCell).View.BackColor), lvalue);

                                                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), point1, point2);

                                                    RichText r1 = new RichText(lCellContext.Value.ToString(), false);
                                                    System.Windows.Forms.RichTextBox box1 = new System.Windows.Forms.RichTextBox();
                                                    Font f = ((REsizableCell)lCell).HeadFont;
                                                    Brush B = ((REsizableCell)lCell).HeadBrush;
                                                    box1.Rtf = r1.Rtf;
                                                    string textsc = box1.Text;
                                                    string[] TxtSc = textsc.Split(',');
                                                    if (TxtSc.Length == 2)
                                                    {
                                                        ((REsizableCell)lCell).Str1 = TxtSc[0];
                                                        ((REsizableCell)lCell).Str2 = TxtSc[1];
                                                        float X = lvalue.X;
                                                        float Y = lvalue.Y;
                                                        // With a 90 by 30 inset at the origin the label
                                                        // boxes are (0,0) sized 67 by 15 and (30,15) sized
                                                        // 67 by 15.
                                                        RectangleF lvalue1 = new Rectangle((int)X, (int)Y, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                        float X2 = lvalue.X + lvalue.Width / 3;
                                                        float Y2 = lvalue.Y + lvalue.Height / 2;
                                                        RectangleF lvalue2 = new Rectangle((int)X2, (int)Y2, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                        StringFormat sf1 = new StringFormat();
                                                        sf1.Alignment = StringAlignment.Center;
                                                        sf1.LineAlignment = StringAlignment.Center;
                                                        StringFormat sf2 = new StringFormat();
                                                        sf2.Alignment = StringAlignment.Center;
                                                        sf2.LineAlignment = StringAlignment.Center;
                                                        e.Graphics.DrawString(((REsizableCell)lCell).Str1, f, B, lvalue1, sf1);
                                                        e.Graphics.DrawString(((REsizableCell)lCell).Str2, f, B, lvalue2, sf2);
                                                    }
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                // Other row headers use DrawCell; their border is
                                                // drawn after the adjustments below.
                                                DrawCell(e.Graphics, lCellContext, lcellRect);
                                            }
                                            //解决行表头需要打印多页的情况下 边界线的问题
                                            if (lcellRect.Top < lpageArea.Top + lpageArea.Height
                                                && lcellRect.Top + lcellRect.Height > lpageArea.Top + lpageArea.Height)
                                            {
                                                // Cuts a spanned row header that crosses the page
                                                // bottom back to a row boundary that fits, walking
                                                // RowSpan entries of Rows from the current row. With
                                                // the bottom at 500, the cell top at 460 and rows of
                                                // 20 and 30, the first row ends at 480 and the
                                                // second would reach 510, so the height becomes 20.
                                                // If the first row already crosses, the height would
                                                // be 0 and is widened to reach the bottom.
                                                float top = lcellRect.Top;
                                                for (int j = 0; j < ((REsizableCell)lCell).RowSpan; j++)
                                                {
                                                    if (top + Rows[row1 + j].Height > lpageArea.Top + lpageArea.Height)
                                                    {
                                                        lcellRect.Height = top - lcellRect.Top;
                                                        if (lcellRect.Height == 0)
                                                        {
                                                            lcellRect.Height = lpageArea.Bottom - lcellRect.Top;
                                                        }
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        top += Rows[row1 + j].Height;
                                                    }
                                                }
                                            }
                                            if (Pos != ((REsizableCell)lCell).Range.Start)
                                            {//解决行表头需要打印多页的情况下 打印过的部分盖住
                                                if (lcellRect.Top < lpageArea.Top)
                                                {
                                                    // For a spanned header whose rectangle begins above
                                                    // the page area, the saved clip is put back and the
                                                    // part above is painted white. With the cell top at
                                                    // 80, area top at 100 and rows of 15 and 15, the
                                                    // first ends at 95 and the second at 110, so white
                                                    // covers 80 to 110 and the rectangle moves to 110
                                                    // with 30 units less height.
                                                    e.Graphics.Clip = lOld;
                                                    float top = lcellRect.Top;
                                                    for (int j = 0; j < ((REsizableCell)lCell).RowSpan; j++)
                                                    {
                                                        if (top + Rows[row1 + j].Height >= lpageArea.Top)
                                                        {
                                                            RectangleF fill = new RectangleF(lcellRect.Location, new SizeF(lcellRect.Width, top + Rows[row1 + j].Height - lcellRect.Y));
                                                            e.Graphics.FillRectangle(System.Drawing.Brushes.White, fill);
                                                            lcellRect.Height = lcellRect.Height - (top + Rows[row1 + j].Height - lcellRect.Y);
                                                            lcellRect.Y = top + Rows[row1 + j].Height;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            top += Rows[row1 + j].Height;
                                                        }
                                                    }
                                                }
                                            }

                                            // The border follows lcellRect after the cut and shift
                                            // above, so a header continued from an earlier page is
                                            // outlined only below the whited-out part.
                                            if (printBorder == true)
                                                e.Graphics.DrawRectangle(m_BorderPen, new System.Drawing.Rectangle(
                                                    (int)lcellRect.Left,
                                                    (int)lcellRect.Top,
                                                    (int)lcellRect.Width,
                                                    (int)lcellRect.Height));
                                        }
                                    }
                                    finally
                                    {
                                        e.Graphics.Clip = lOld;
                                    }
                                }
                            }
                        }
                        // y advances by the row's height; after each header column row1 goes back
                        // to the page's first body row so the next column covers the same rows.
                        l1 += height;
                        row1++;
                    }
                    c1 += width1;
                    row1 = m_NextRowToPrint + _headRow;
                }




                // The page's starting row is kept so that, if columns are left over, the next page
                // can print the same rows again for the remaining columns.
                int nextRowToSkipp = m_NextRowToPrint;//store it for nextpage
                int nextColumnToSkip = m_NextColumnToPrint;//store it for nextpage

                // Fourth pass, the body. printRow and printColumn are grid indexes, the page's
                // current row and column shifted past the header rows and columns, while
                // m_NextRowToPrint and m_NextColumnToPrint advance alongside them as paging state.
                // With m_NextRowToPrint 12 and _headRow 2, the first body row drawn is grid row
                // 14.
                int printRow = m_NextRowToPrint + _headRow;
                int printColumn = m_NextColumnToPrint + _headColumns;
                // Body rows start below the column-header rows, at the page area's top plus
                // rowHeightAll.
                float ly = lpageArea.Top +rowHeightAll;
                // rowIndex counts in the same units as m_NextRowToPrint and is compared with the
                // range's last row to end the body.
                int rowIndex = printRow - _headRow;
                //Draw all rows
                while (rowIndex <=  RangeToPrint.End.Row)
                {
                    // With RepeatFixedRows set, a printRow lying past the grid's fixed rows but
                    // before the page's starting row x1 jumps forward to x1.
                    if (RepeatFixedRows && printRow >= m_Grid.ActualFixedRows
                        && printRow < x1)
                        printRow = x1;
                    float lHeight2 = 0;
                    // A failure reading the row height ends the body rows for this page rather
                    // than aborting the whole print call.
                    try
                    {
                        lHeight2 = GetRowHeight(e.Graphics, printRow);
                    }
                    catch { break; }
                    // Only rows shorter than the page area are checked against its bottom. A row
                    // taller than the whole area is drawn anyway and clipped, so paging cannot
                    // stall on a row that would never fit: with an area 282 high, a 300-unit row
                    // still prints.
                    if (lHeight2 < lpageArea.Height)
                    {
                        if (ly + lHeight2 > lpageArea.Bottom)
                            break;
                    }
                    //Draw all columns
                    float lx = lpageArea.Left + columnWidthAll;
                    // c counts columns from the page's starting column, in the same units as
                    // maxColumn and m_NextColumnToPrint.
                    int c = printColumn - _headColumns;
                    while (c <= maxColumn)
                    {
                        float lWidth = 0;
                        try
                        {
                            // A failure reading the column width ends this row's columns, and the
                            // row loop moves on.
                            lWidth = GetColumnWidth(e.Graphics, printColumn);
                        }
                        catch { break; }
                        // A column crossing the page area's right edge is handled in two ways. If
                        // it is the page's first column, with m_NextColumnToPrint still equal to
                        // y1, it is cut to the remaining width so part of it prints and paging
                        // moves on. Otherwise maxColumn is set to this column and the row stops,
                        // so later rows stop at the same column and the next page starts there.
                        if (lx + lWidth > lpageArea.Right)
                        {
                            if (m_NextColumnToPrint == y1)
                                //如果一个单元格已经超过一个页面大小
                                //后面的超过页面部分不打印
                                lWidth = lpageArea.Right - lx;
                            else
                            {
                                // With y1 at 0, the area's left at 0, a 300-wide area, one 50-unit
                                // header column and body columns of 100 each, the first two end at
                                // 150 and 250 and the third would reach 350, so maxColumn becomes
                                // 2 and this page shows body columns 0 and 1.
                                maxColumn = m_NextColumnToPrint;
                                break;
                            }
                        }
                        RectangleF lcellRect;
                        Position ltempPos = new Position(printRow, printColumn);
                        // Merged body cells use the same start, move-back and skip rules as the
                        // header passes and share printedRanges with them.
                        Range range = m_Grid.PositionToCellRange(ltempPos);
                        if (range.ColumnsCount > 1 || range.RowsCount > 1)
                        {
                            Size size = m_Grid.RangeToSize(range);
                            if (range.Start == ltempPos)
                            {
                                lcellRect = new RectangleF(lx, ly, size.Width, size.Height);
                                printedRanges.Add(range);
                            }
                            else
                            {
                                // A merged cell whose start lies on an earlier page or in an
                                // earlier column strip is moved up and left by the rows and
                                // columns between its start and here. A range starting at grid row
                                // 20 and met first at row 22, with rows of 18 and 18, starts 36
                                // units above this position.
                                if (printedRanges.ContainsCell(ltempPos) == false)
                                {
                                    float l1 = lx;
                                    for (int i = ltempPos.Column - 1; i >= range.Start.Column; i--)
                                    {
                                        float width = GetColumnWidth(e.Graphics, i);
                                        l1 -= width;
                                    }
                                    float l2 = ly;
                                    for (int i = ltempPos.Row - 1; i >= range.Start.Row; i--)
                                    {
                                        float height = GetRowHeight(e.Graphics, i);
                                        l2 -= height;
                                    }

                                    lcellRect = new RectangleF(l1, l2, size.Width, size.Height);
                                    printedRanges.Add(range);
                                }
                                else lcellRect = RectangleF.Empty;
                            }
                        }
                        else
                        {
                            // A plain body cell takes lWidth, which is the cut width when the
                            // page's first column was too wide for the area.
                            lcellRect = new RectangleF(lx, ly, lWidth, lHeight2);
                        }

                        if (lcellRect.IsEmpty == false)
                        {
                            ICellVirtual lCell = m_Grid.GetCell(ltempPos);

                            if (lCell != null)
                            {
                                CellContext lCellContext = new CellContext(m_Grid, ltempPos, lCell);

                                // Clip as in the corner pass: sized by the page area and starting
                                // at the later of the cell's and the area's top-left edges, so
                                // merged-cell parts lying above or left of the area are hidden.
                                RectangleF lVisibleArea = new RectangleF(
                                    Math.Max(lcellRect.Left, lpageArea.Left),
                                    Math.Max(lcellRect.Top, lpageArea.Top),
                                    lpageArea.Width,
                                    lpageArea.Height);

                                Region lOld = e.Graphics.Clip;

                                // Rows before printRowStart, and rows listed in RowList, are not
                                // painted in the normal way; their space is still used, and only
                                // cells flagged NeedToContinuePrint are drawn for them in the else
                                // branch further down.
                                if ((printRow >= printRowStart) && (RowList.Contains(printRow) == false))
                                {
                                    try
                                    {
                                        e.Graphics.Clip = new Region(lVisibleArea);
                                        // As in the header passes, only REsizableCell instances
                                        // are painted in the body.
                                        if (lCell is REsizableCell)
                                        {


                                            // Inset by one unit on top and left and one unit
                                            // narrower and shorter, so the right and bottom edges
                                            // match the cell's.
                                            RectangleF lvalue = new RectangleF(lcellRect.Left + 1, lcellRect.Top + 1,
                                                lcellRect.Width - 1, lcellRect.Height - 1);
                                            if (((REsizableCell)lCell).isSlashHeader)
                                            {
                                                REsizableCell cell = lCell as REsizableCell;
                                                try
                                                {
                                                    lvalue.Width -= 1;
                                                    lvalue.Height -= 1;

                                                    // Slash cell text goes through the temporary
                                                    // RichTextBox and is split on commas; two or three
                                                    // parts choose the layout, and any other count draws
                                                    // nothing.
                                                    RichText r1 = new RichText(lCellContext.Value.ToString(), false);
                                                    System.Windows.Forms.RichTextBox box1 = new System.Windows.Forms.RichTextBox();
                                                    Font f = cell.HeadFont;
                                                    Brush B = cell.HeadBrush;
                                                    box1.Rtf = r1.Rtf;
                                                    string textsc = box1.Text;
                                                    box1.Dispose();

                                                    try
                                                    {
                                                        string[] TxtSc = textsc.Split(',');
                                                        // Two labels: with a 64 by 32 inset at the origin
                                                        // the diagonal runs from (0,0) to (64,32) and the
                                                        // boxes are (16,0) and (0,16), each 48 by 16.
                                                        if (TxtSc.Length == 2)
                                                        {
                                                            cell.Str1 = TxtSc[0];
                                                            cell.Str2 = TxtSc[1];
                                                            e.Graphics.FillRectangle(new SolidBrush(cell.View.BackColor), lvalue);
                                                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                                                            Pen pen = new Pen(System.Drawing.Color.Black, 1.5f);
                                                            PointF F1 = lvalue.Location;
                                                            PointF F2 = new PointF(lvalue.X + lvalue.Width, lvalue.Y + lvalue.Height);

                                                            //绘制斜着的直线
                                                            e.Graphics.DrawLine(pen, F1, F2);
                                                            float X = lvalue.X + lvalue.Width / 4;
                                                            float Y = lvalue.Y;

                                                            //绘制2行字
                                                            RectangleF lvalue1 = new Rectangle((int)X, (int)Y, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                            float X2 = lvalue.X;
                                                            float Y2 = lvalue.Y + lvalue.Height / 2;
                                                            RectangleF lvalue2 = new Rectangle((int)X2, (int)Y2, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));


                                                            StringFormat sf1 = new StringFormat();
                                                            sf1.Alignment = StringAlignment.Center;
                                                            sf1.LineAlignment = StringAlignment.Center;
                                                            StringFormat sf2 = new StringFormat();
                                                            sf2.Alignment = StringAlignment.Center;
                                                            sf2.LineAlignment = StringAlignment.Center;
                                                            e.Graphics.DrawString(cell.Str1, f, B, lvalue1, sf1);
                                                            e.Graphics.DrawString(cell.Str2, f, B, lvalue2, sf2);
                                                        }

                                                        //斜切割3行表头
                                                        if (TxtSc.Length == 3)
                                                        {
                                                            // Three labels: for a 120 by 40 inset at the origin
                                                            // the diagonals start at (40,0) and (0,20) and end
                                                            // at (120,40); the boxes are (80,0) and (0,0), each
                                                            // 40 by 20, and (0,30) sized 60 by 10.
                                                            cell.Str1 = TxtSc[0];
                                                            cell.Str2 = TxtSc[1];
                                                            cell.Str3 = TxtSc[2];
                                                            e.Graphics.FillRectangle(new SolidBrush(cell.View.BackColor), lvalue);
                                                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                                            Pen pen = new Pen(System.Drawing.Color.Black, 1.5f);

                                                            float ldX = lvalue.Width;
                                                            float ldy = lvalue.Height;
                                                            PointF F1 = lvalue.Location;
                                                            PointF F1s = F1;
                                                            PointF F2 = new PointF(F1.X + ldX / 3, F1.Y);
                                                            PointF F3 = new PointF(F1.X, F1.Y + ldy / 2);
                                                            PointF F22 = new PointF(F1.X + ldX, F1.Y + ldy);
                                                            e.Graphics.DrawLine(pen, F2, F22);
                                                            e.Graphics.DrawLine(pen, F3, F22);

                                                            StringFormat sf1 = new StringFormat();
                                                            sf1.Alignment = StringAlignment.Center;
                                                            sf1.LineAlignment = StringAlignment.Center;
                                                            SizeF charSize1 = e.Graphics.MeasureString(TxtSc[0], f, System.Drawing.Point.Empty, sf1);

                                                            float r2;
                                                            float enlongate = charSize1.Height / 2f + 2;
                                                            r2 = (float)Math.Sqrt((ldX / 3 * 2 * (ldX / 3 * 2) * ldy * ldy / (ldX / 3 * 2 * (ldX / 3 * 2) + ldy * ldy)));
                                                            PointF C1 = new PointF(F1.X + ldX / 3 * 2, F1.Y + ldy / 2);
                                                            PointF DArrow = new PointF((int)(C1.X + C1.X * (enlongate / r2)), (int)(C1.Y - C1.Y * (enlongate / r2)));


                                                            PointF akk = new PointF(F1.X + ldX / 4, F1.Y + ldy / 2);
                                                            Point cArrow = new Point((int)(akk.X + akk.X * (enlongate / r2)), (int)(akk.Y - akk.Y * (enlongate / r2)));

                                                            RectangleF lvalue11 = new RectangleF(F2, new SizeF(ldX / 4, ldy / 3 * 2));
                                                            float angle1 = forAngle(ldy, (Math.Sqrt(ldX / 3 * 2 * (ldX / 3 * 2) + ldy * ldy)), ldX / 3 * 2);
                                                            float angle2 = forAngle(ldy, Math.Sqrt(ldy * ldy + 2 * ldX * 2 * ldX), 2 * ldX);

                                                            StringFormat sf2 = new StringFormat();
                                                            sf2.Alignment = StringAlignment.Center;
                                                            sf2.LineAlignment = StringAlignment.Far;
                                                            RectangleF lvgale1 = new RectangleF(F1.X + ldX / 3 * 2, F1.Y, ldX / 3, ldy / 2);
                                                            e.Graphics.DrawString(cell.Str1, f, B, lvgale1, sf2);
                                                            StringFormat sf3 = new StringFormat();
                                                            sf3.Alignment = StringAlignment.Center;
                                                            sf3.LineAlignment = StringAlignment.Far;
                                                            RectangleF lvgale2 = new RectangleF(F1.X, F1.Y, ldX / 3, ldy / 2);
                                                            e.Graphics.DrawString(cell.Str2, f, B, lvgale2, sf3);


                                                            StringFormat sf4 = new StringFormat();
                                                            sf4.Alignment = StringAlignment.Center;
                                                            sf4.LineAlignment = StringAlignment.Far;
                                                            RectangleF lvgale3 = new RectangleF(F1.X, F1.Y + ldy / 4 * 3, ldX / 2, ldy / 4);
                                                            e.Graphics.DrawString(cell.Str3, f, B, lvgale3, sf4);
                                                        }
                                                    }
                                                    catch { }
                                                }
                                                catch { }
                                            }
                                            //倒斜
                                            else if (((REsizableCell)lCell).IsBackSlash)
                                            {
                                                // Backslash body cell: fill, a one-unit diagonal
                                                // from top-right to bottom-left, then up to two
                                                // labels.
                                                lvalue.Width -= 1;
                                                lvalue.Height -= 1;
                                                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                                PointF point1 = new PointF(lvalue.Right, lvalue.Top);
                                                PointF point2 = new PointF(lvalue.Left, lvalue.Bottom);


                                                try
                                                {
                                                    e.Graphics.FillRectangle(new SolidBrush(((REsizableCell)lCell).View.BackColor), lvalue);

                                                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), point1, point2);

                                                    RichText r1 = new RichText(lCellContext.Value.ToString(), false);
                                                    System.Windows.Forms.RichTextBox box1 = new System.Windows.Forms.RichTextBox();
                                                    Font f = ((REsizableCell)lCell).HeadFont;
                                                    Brush B = ((REsizableCell)lCell).HeadBrush;
                                                    box1.Rtf = r1.Rtf;
                                                    string textsc = box1.Text;
                                                    string[] TxtSc = textsc.Split(',');
                                                    if (TxtSc.Length == 2)
                                                    {
                                                        ((REsizableCell)lCell).Str1 = TxtSc[0];
                                                        ((REsizableCell)lCell).Str2 = TxtSc[1];
                                                        float X = lvalue.X;
                                                        float Y = lvalue.Y;
                                                        // With a 60 by 20 inset at the origin the label
                                                        // boxes are (0,0) sized 45 by 10 and (20,10) sized
                                                        // 45 by 10.
                                                        RectangleF lvalue1 = new Rectangle((int)X, (int)Y, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                        float X2 = lvalue.X + lvalue.Width / 3;
                                                        float Y2 = lvalue.Y + lvalue.Height / 2;
                                                        RectangleF lvalue2 = new Rectangle((int)X2, (int)Y2, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                        StringFormat sf1 = new StringFormat();
                                                        sf1.Alignment = StringAlignment.Center;
                                                        sf1.LineAlignment = StringAlignment.Center;
                                                        StringFormat sf2 = new StringFormat();
                                                        sf2.Alignment = StringAlignment.Center;
                                                        sf2.LineAlignment = StringAlignment.Center;
                                                        e.Graphics.DrawString(((REsizableCell)lCell).Str1, f, B, lvalue1, sf1);
                                                        e.Graphics.DrawString(((REsizableCell)lCell).Str2, f, B, lvalue2, sf2);
                                                    }
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                // Other body cells go through DrawCell into the full
                                                // rectangle, including any part the clip then hides.
                                                DrawCell(e.Graphics, lCellContext, lcellRect);
                                                // In CellTextChangedMode 2, a cell flagged
                                                // DisplayForSpan that spans several rows gets a
                                                // horizontal line at each inner row boundary,
                                                // measured from the cell's top using the heights of
                                                // the rows from its own row index on. For RowSpan 3
                                                // with rows of 20 and 25, lines sit 20 and 45 units
                                                // below the top.
                                                if (CellTextChangedMode == 2 && ((REsizableCell)lCell).DisplayForSpan == true)
                                                {
                                                    if (((REsizableCell)lCell).RowSpan > 1)
                                                    {
                                                        float lheight = 0;
                                                        for (int i = 1; i < ((REsizableCell)lCell).RowSpan; i++)
                                                        {
                                                            lheight += Rows[((REsizableCell)lCell).Row.Index + i - 1].Height;

                                                            PointF left = new PointF(lcellRect.Left, lcellRect.Top + lheight);
                                                            PointF right = new PointF(lcellRect.Left + lcellRect.Width, lcellRect.Top + lheight);

                                                            e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), left, right);
                                                        }
                                                    }
                                                }
                                            }
                                            //解决行表头需要打印多页的情况下 边界线的问题
                                            if (lcellRect.Top < lpageArea.Top + lpageArea.Height
                                                && lcellRect.Top + lcellRect.Height > lpageArea.Top + lpageArea.Height)
                                            {
                                                // Cuts a spanned cell crossing the page bottom back
                                                // to a whole row, walking RowSpan rows from
                                                // printRow. On a later page the cell is met at a row
                                                // inside its span and moved back, and the cover step
                                                // below whites out what was already printed. With
                                                // the bottom at 700, top at 650 and rows of 30 and
                                                // 30, the height becomes 30; a zero result widens to
                                                // the bottom.
                                                float top = lcellRect.Top;
                                                for (int j = 0; j < ((REsizableCell)lCell).RowSpan; j++)
                                                {
                                                    if (top + Rows[printRow + j].Height > lpageArea.Top + lpageArea.Height)
                                                    {
                                                        lcellRect.Height = top - lcellRect.Top;
                                                        if (lcellRect.Height == 0)
                                                        {
                                                            lcellRect.Height = lpageArea.Bottom - lcellRect.Top;
                                                        }
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        top += Rows[printRow + j].Height;
                                                    }
                                                }
                                            }
                                            if (ltempPos != ((REsizableCell)lCell).Range.Start)
                                            {//解决行表头需要打印多页的情况下 打印过的部分盖住
                                                if (lcellRect.Top < lpageArea.Top)
                                                {
                                                    // Cover step: with the clip restored, rows are
                                                    // walked from the range's start row, white is
                                                    // painted from the cell top to the end of the first
                                                    // row reaching the page area, and the rectangle then
                                                    // starts there. With top 40, area top 100 and rows
                                                    // of 30, rows end at 70, 100 and 130; white covers
                                                    // 40 to 100 and the rectangle moves to 100, 60 units
                                                    // shorter.
                                                    e.Graphics.Clip = lOld;
                                                    float top = lcellRect.Top;
                                                    for (int j = 0; j < ((REsizableCell)lCell).RowSpan; j++)
                                                    {
                                                        if (top + Rows[range.Start.Row + j].Height >= lpageArea.Top)
                                                        {
                                                            RectangleF fill = new RectangleF(lcellRect.Location, new SizeF(lcellRect.Width, top + Rows[range.Start.Row + j].Height - lcellRect.Y));
                                                            e.Graphics.FillRectangle(System.Drawing.Brushes.White, fill);
                                                            lcellRect.Height = lcellRect.Height - (top + Rows[range.Start.Row + j].Height - lcellRect.Y);
                                                            lcellRect.Y = top + Rows[range.Start.Row + j].Height;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            top += Rows[range.Start.Row + j].Height;
                                                        }
                                                    }
                                                }
                                            }

                                            // The border is drawn from the adjusted rectangle, so
                                            // only the part of a spanned cell belonging to this
                                            // page is outlined.
                                            if (printBorder == true)
                                                e.Graphics.DrawRectangle(m_BorderPen, new System.Drawing.Rectangle(
                                                    (int)lcellRect.Left,
                                                    (int)lcellRect.Top,
                                                    (int)lcellRect.Width,
                                                    (int)lcellRect.Height));
                                        }
                                    }

                                    finally
                                    {
                                        // The saved clip is restored even if painting failed,
                                        // before the next body cell.
                                        e.Graphics.Clip = lOld;
                                    }

                                }
                                else 
                                {
                                    //打印英文字母行表头时第二页的处理
                                    if (lCell is REsizableCell && ((REsizableCell)lCell).NeedToContinuePrint)
                                    {
                                        // Cells flagged NeedToContinuePrint are drawn even in rows
                                        // skipped by the gate above, using the same painting, span
                                        // lines, bottom cut and cover logic as the normal branch,
                                        // but with no border.
                                        try
                                        {
                                            e.Graphics.Clip = new Region(lVisibleArea);
                                            if (lCell is REsizableCell)
                                            {
                                                // Same one-unit inset as the other branches, with
                                                // right and bottom edges matching the cell.
                                                RectangleF lvalue = new RectangleF(lcellRect.Left + 1, lcellRect.Top + 1,
                                                    lcellRect.Width - 1, lcellRect.Height - 1);
                                                if (((REsizableCell)lCell).isSlashHeader)
                                                {
                                                    REsizableCell cell = lCell as REsizableCell;
                                                    try
                                                    {
                                                        lvalue.Width -= 1;
                                                        lvalue.Height -= 1;

                                                        // Labels are again read through a temporary
                                                        // RichTextBox, which is disposed at once, and split
                                                        // on commas.
                                                        RichText r1 = new RichText(lCellContext.Value.ToString(), false);
                                                        System.Windows.Forms.RichTextBox box1 = new System.Windows.Forms.RichTextBox();
                                                        Font f = cell.HeadFont;
                                                        Brush B = cell.HeadBrush;
                                                        box1.Rtf = r1.Rtf;
                                                        string textsc = box1.Text;
                                                        box1.Dispose();
                                                        try
                                                        {
                                                            string[] TxtSc = textsc.Split(',');
                                                            // Two-label layout: a 100 by 50 inset at the origin
                                                            // gives boxes (25,0) and (0,25), each 75 by 25.
                                                            if (TxtSc.Length == 2)
                                                            {
                                                                cell.Str1 = TxtSc[0];
                                                                cell.Str2 = TxtSc[1];
                                                                e.Graphics.FillRectangle(new SolidBrush(cell.View.BackColor), lvalue);
                                                                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                                                                Pen pen = new Pen(System.Drawing.Color.Black, 1.5f);
                                                                PointF F1 = lvalue.Location;
                                                                PointF F2 = new PointF(lvalue.X + lvalue.Width, lvalue.Y + lvalue.Height);

                                                                //绘制斜着的直线
                                                                e.Graphics.DrawLine(pen, F1, F2);
                                                                float X = lvalue.X + lvalue.Width / 4;
                                                                float Y = lvalue.Y;

                                                                //绘制2行字
                                                                RectangleF lvalue1 = new Rectangle((int)X, (int)Y, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                                float X2 = lvalue.X;
                                                                float Y2 = lvalue.Y + lvalue.Height / 2;
                                                                RectangleF lvalue2 = new Rectangle((int)X2, (int)Y2, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));


                                                                StringFormat sf1 = new StringFormat();
                                                                sf1.Alignment = StringAlignment.Center;
                                                                sf1.LineAlignment = StringAlignment.Center;
                                                                StringFormat sf2 = new StringFormat();
                                                                sf2.Alignment = StringAlignment.Center;
                                                                sf2.LineAlignment = StringAlignment.Center;
                                                                e.Graphics.DrawString(cell.Str1, f, B, lvalue1, sf1);
                                                                e.Graphics.DrawString(cell.Str2, f, B, lvalue2, sf2);
                                                            }

                                                            //斜切割3行表头
                                                            if (TxtSc.Length == 3)
                                                            {
                                                                // Three-label layout: a 30 by 40 inset at the origin
                                                                // gives diagonals from (10,0) and (0,20) to (30,40),
                                                                // boxes (20,0) and (0,0) each 10 by 20, and (0,30)
                                                                // sized 15 by 10.
                                                                cell.Str1 = TxtSc[0];
                                                                cell.Str2 = TxtSc[1];
                                                                cell.Str3 = TxtSc[2];
                                                                e.Graphics.FillRectangle(new SolidBrush(cell.View.BackColor), lvalue);
                                                                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                                                Pen pen = new Pen(System.Drawing.Color.Black, 1.5f);

                                                                float ldX = lvalue.Width;
                                                                float ldy = lvalue.Height;
                                                                PointF F1 = lvalue.Location;
                                                                PointF F1s = F1;
                                                                PointF F2 = new PointF(F1.X + ldX / 3, F1.Y);
                                                                PointF F3 = new PointF(F1.X, F1.Y + ldy / 2);
                                                                PointF F22 = new PointF(F1.X + ldX, F1.Y + ldy);
                                                                e.Graphics.DrawLine(pen, F2, F22);
                                                                e.Graphics.DrawLine(pen, F3, F22);

                                                                StringFormat sf1 = new StringFormat();
                                                                sf1.Alignment = StringAlignment.Center;
                                                                sf1.LineAlignment = StringAlignment.Center;
                                                                SizeF charSize1 = e.Graphics.MeasureString(TxtSc[0], f, System.Drawing.Point.Empty, sf1);

                                                                float r2;
                                                                float enlongate = charSize1.Height / 2f + 2;
                                                                r2 = (float)Math.Sqrt((ldX / 3 * 2 * (ldX / 3 * 2) * ldy * ldy / (ldX / 3 * 2 * (ldX / 3 * 2) + ldy * ldy)));
                                                                PointF C1 = new PointF(F1.X + ldX / 3 * 2, F1.Y + ldy / 2);
                                                                PointF DArrow = new PointF((int)(C1.X + C1.X * (enlongate / r2)), (int)(C1.Y - C1.Y * (enlongate / r2)));


                                                                PointF akk = new PointF(F1.X + ldX / 4, F1.Y + ldy / 2);
                                                                Point cArrow = new Point((int)(akk.X + akk.X * (enlongate / r2)), (int)(akk.Y - akk.Y * (enlongate / r2)));

                                                                RectangleF lvalue11 = new RectangleF(F2, new SizeF(ldX / 4, ldy / 3 * 2));
                                                                float angle1 = forAngle(ldy, (Math.Sqrt(ldX / 3 * 2 * (ldX / 3 * 2) + ldy * ldy)), ldX / 3 * 2);
                                                                float angle2 = forAngle(ldy, Math.Sqrt(ldy * ldy + 2 * ldX * 2 * ldX), 2 * ldX);

                                                                StringFormat sf2 = new StringFormat();
                                                                sf2.Alignment = StringAlignment.Center;
                                                                sf2.LineAlignment = StringAlignment.Far;
                                                                RectangleF lvgale1 = new RectangleF(F1.X + ldX / 3 * 2, F1.Y, ldX / 3, ldy / 2);
                                                                e.Graphics.DrawString(cell.Str1, f, B, lvgale1, sf2);
                                                                StringFormat sf3 = new StringFormat();
                                                                sf3.Alignment = StringAlignment.Center;
                                                                sf3.LineAlignment = StringAlignment.Far;
                                                                RectangleF lvgale2 = new RectangleF(F1.X, F1.Y, ldX / 3, ldy / 2);
                                                                e.Graphics.DrawString(cell.Str2, f, B, lvgale2, sf3);


                                                                StringFormat sf4 = new StringFormat();
                                                                sf4.Alignment = StringAlignment.Center;
                                                                sf4.LineAlignment = StringAlignment.Far;
                                                                RectangleF lvgale3 = new RectangleF(F1.X, F1.Y + ldy / 4 * 3, ldX / 2, ldy / 4);
                                                                e.Graphics.DrawString(cell.Str3, f, B, lvgale3, sf4);
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                    catch { }
                                                }
                                                //倒斜
                                                else if (((REsizableCell)lCell).IsBackSlash)
                                                {
                                                    // Backslash cell in a skipped row: fill and diagonal
                                                    // first, then the labels when the value splits into
                                                    // two.
                                                    lvalue.Width -= 1;
                                                    lvalue.Height -= 1;
                                                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                    e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                    e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                                    PointF point1 = new PointF(lvalue.Right, lvalue.Top);
                                                    PointF point2 = new PointF(lvalue.Left, lvalue.Bottom);


                                                    try
                                                    {
                                                        e.Graphics.FillRectangle(new SolidBrush(((REsizableCell)lCell).View.BackColor), lvalue);

                                                        e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), point1, point2);

                                                        RichText r1 = new RichText(lCellContext.Value.ToString(), false);
                                                        System.Windows.Forms.RichTextBox box1 = new System.Windows.Forms.RichTextBox();
                                                        Font f = ((REsizableCell)lCell).HeadFont;
                                                        Brush B = ((REsizableCell)lCell).HeadBrush;
                                                        box1.Rtf = r1.Rtf;
                                                        string textsc = box1.Text;
                                                        string[] TxtSc = textsc.Split(',');
                                                        if (TxtSc.Length == 2)
                                                        {
                                                            ((REsizableCell)lCell).Str1 = TxtSc[0];
                                                            ((REsizableCell)lCell).Str2 = TxtSc[1];
                                                            float X = lvalue.X;
                                                            float Y = lvalue.Y;
                                                            // With a 48 by 16 inset at the origin the label
                                                            // boxes are (0,0) and (16,8), each 36 by 8.
                                                            RectangleF lvalue1 = new Rectangle((int)X, (int)Y, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                            float X2 = lvalue.X + lvalue.Width / 3;
                                                            float Y2 = lvalue.Y + lvalue.Height / 2;
                                                            RectangleF lvalue2 = new Rectangle((int)X2, (int)Y2, (int)(((lvalue.Width / 4) * 3)), (int)(lvalue.Height / 2));
                                                            StringFormat sf1 = new StringFormat();
                                                            sf1.Alignment = StringAlignment.Center;
                                                            sf1.LineAlignment = StringAlignment.Center;
                                                            StringFormat sf2 = new StringFormat();
                                                            sf2.Alignment = StringAlignment.Center;
                                                            sf2.LineAlignment = StringAlignment.Center;
                                                            e.Graphics.DrawString(((REsizableCell)lCell).Str1, f, B, lvalue1, sf1);
                                                            e.Graphics.DrawString(((REsizableCell)lCell).Str2, f, B, lvalue2, sf2);
                                                        }
                                                    }
                                                    catch { }
                                                }
                                                else
                                                {
                                                    // DrawCell plus the optional span lines, following
                                                    // the same CellTextChangedMode and DisplayForSpan
                                                    // tests as the normal branch.
                                                    DrawCell(e.Graphics, lCellContext, lcellRect);
                                                    if (CellTextChangedMode == 2 && ((REsizableCell)lCell).DisplayForSpan == true)
                                                    {
                                                        if (((REsizableCell)lCell).RowSpan > 1)
                                                        {
                                                            float lheight = 0;
                                                            for (int i = 1; i < ((REsizableCell)lCell).RowSpan; i++)
                                                            {
                                                                lheight += Rows[((REsizableCell)lCell).Row.Index + i - 1].Height;

                                                                PointF left = new PointF(lcellRect.Left, lcellRect.Top + lheight);
                                                                PointF right = new PointF(lcellRect.Left + lcellRect.Width, lcellRect.Top + lheight);

                                                                e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Brushes.Black, 1), left, right);
                                                            }
                                                        }
                                                    }
                                                }
                                                // Cut at the page bottom, walking rows from printRow
                                                // as in the normal branch.
                                                if (lcellRect.Top < lpageArea.Top + lpageArea.Height
                                                    && lcellRect.Top + lcellRect.Height > lpageArea.Top + lpageArea.Height)
                                                {
                                                    float top = lcellRect.Top;
                                                    for (int j = 0; j < ((REsizableCell)lCell).RowSpan; j++)
                                                    {
                                                        if (top + Rows[printRow + j].Height > lpageArea.Top + lpageArea.Height)
                                                        {
                                                            lcellRect.Height = top - lcellRect.Top;
                                                            if (lcellRect.Height == 0)
                                                            {
                                                                lcellRect.Height = lpageArea.Bottom - lcellRect.Top;
                                                            }
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            top += Rows[printRow + j].Height;
                                                        }
                                                    }
                                                }
                                                // Cover of the part printed on earlier pages,
                                                // walking rows from the range's start row as in the
                                                // normal branch.
                                                if (ltempPos != ((REsizableCell)lCell).Range.Start)
                                                {
                                                    if (lcellRect.Top < lpageArea.Top)
                                                    {
                                                        e.Graphics.Clip = lOld;
                                                        float top = lcellRect.Top;
                                                        for (int j = 0; j < ((REsizableCell)lCell).RowSpan; j++)
                                                        {
                                                            if (top + Rows[range.Start.Row + j].Height >= lpageArea.Top)
                                                            {
                                                                RectangleF fill = new RectangleF(lcellRect.Location, new SizeF(lcellRect.Width, top + Rows[range.Start.Row + j].Height - lcellRect.Y));
                                                                e.Graphics.FillRectangle(System.Drawing.Brushes.White, fill);
                                                                lcellRect.Height = lcellRect.Height - (top + Rows[range.Start.Row + j].Height - lcellRect.Y);
                                                                lcellRect.Y = top + Rows[range.Start.Row + j].Height;
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                top += Rows[range.Start.Row + j].Height;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            // The clip is restored even when painting a continued
                                            // cell fails.
                                            e.Graphics.Clip = lOld;
                                        }
                                    }
                                }
                            }
                        }


                        // lx advances by lWidth, the cut width when the first column was
                        // shortened; printColumn, m_NextColumnToPrint and c move together so they
                        // keep a fixed offset from one another.
                        lx += lWidth;
                        printColumn++;
                        m_NextColumnToPrint++;
                        c++;
                    }
                    // At the end of each body row the y position, the grid row, the paging row and
                    // rowIndex advance together, and the columns go back to the page's starting
                    // column y1, so every row on the page covers the same column strip.
                    ly += lHeight2;
                    printRow++;
                    m_NextRowToPrint++;
                    rowIndex++;
                    printColumn = y1 + _headColumns;
                    m_NextColumnToPrint = y1;

                }
                // If a column was deferred, the page covered only a strip: the next page goes back
                // to this page's first row and starts at maxColumn. Otherwise the column resets to
                // the range's first column and the next page continues from the row where this one
                // stopped, so pages run across every column strip of a band of rows before moving
                // down.
                if (maxColumn != RangeToPrint.End.Column)
                {
                    m_NextRowToPrint = nextRowToSkipp;
                    m_NextColumnToPrint = maxColumn;
                }
                else m_NextColumnToPrint = RangeToPrint.Start.Column;
                // The footer sits just above the bottom margin with 5 units left below it, across
                // the full margin width.
                DrawFooter(e.Graphics,
                             new RectangleF(e.MarginBounds.Left, e.MarginBounds.Bottom - m_FooterHeight - 5, e.MarginBounds.Width, m_FooterHeight),
                             m_PageNo,
                             m_PageCount
                             );

                // starSecondPrint is set once an earlier call found rows left over and asked the
                // caller to turn the page; from then on this method sets HasMorePages itself.
                if (starSecondPrint == true)
                {
                    // More pages follow while the paging row has not passed the range's last row
                    // less _headRow, since body rows are drawn _headRow rows further down the
                    // grid. With the last row at 50 and _headRow 2, pages continue while
                    // m_NextRowToPrint is 48 or less.
                    e.HasMorePages = (this.m_NextRowToPrint <= this.RangeToPrint.End.Row - _headRow);
                    if (e.HasMorePages == true)
                    {
                        // Only the page number advances here; the row and column fields already
                        // point to where the next page begins.
                        m_PageNo++;
                    }
                    else
                    {
                        // With no rows left, every paging field is cleared so the next print run
                        // starts again from the first page and measures its band heights anew.
                        starSecondPrint = false;

                        this.m_NextRowToPrint = 0;
                        this.m_NextColumnToPrint = 0;

                        this.m_HeaderHeight = 0;
                        this.m_TitleHeight = 0;
                        this.m_FooterHeight = 0;

                        this.m_PageCount = 0;
                        this.m_PageNo = 0;

                        this.m_RangeToPrint = Range.Empty;
                        this.m_RepeatFixedRows = false;

                    }
                }
                // On a call made while starSecondPrint is still false that leaves rows over, the
                // page number advances, p_blnNeedTurnPage is set and this grid's Name is returned
                // in GridName; starSecondPrint then routes the following calls through the
                // HasMorePages branch above.
                if (m_NextRowToPrint <= RangeToPrint.End.Row - _headRow && starSecondPrint == false)
                {
                    m_PageNo++;
                    p_blnNeedTurnPage = true;
                    GridName = this.Name;
                    starSecondPrint = true;
                }
                else
                {
                    // When starSecondPrint is still false here and no rows remain, the fields are
                    // cleared just as at the end of a continued run, ready for the next print run.
                    if (starSecondPrint == false)
                    {

                        starSecondPrint = false;

                        this.m_NextRowToPrint = 0;
                        this.m_NextColumnToPrint = 0;

                        this.m_HeaderHeight = 0;
                        this.m_TitleHeight = 0;
                        this.m_FooterHeight = 0;

                        this.m_PageCount = 0;
                        this.m_PageNo = 0;

                        this.m_RangeToPrint = Range.Empty;
                        this.m_RepeatFixedRows = false;
                    }
                }
        }
    }
}

/*
 * Lays out the custom-form grid and implements the actions on its right-click cell menu: it clamps
 * the control's size when it changes, measures total content size, builds the context menu, writes
 * dates, times and signatures into cells, toggles cell flags, sorts rows, and copies and pastes
 * rows. Every menu handler starts from Selection.GetSelectionRegion(), and several act only on the
 * first range of that region. Sorting is a bubble sort that swaps rows through refGrid and orders
 * them with the CompareString overloads. Copy and paste share the cellsClipborad field.
 * CopySelectCells must run first to fill it with a grid and the selected block; PasteSelectRows
 * then reads it to insert rows and calls FillGridNullCell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevAge.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using SourceGrid;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlSourceGrid : SourceGrid.Grid, infPublicFuntion
    {
        #region 表格大小随窗体大小修改
        /// <summary>
        /// Keeps the grid inside a fixed area whenever its size changes. Print mode uses a wider,
        /// shorter area than screen mode, and FixedGridWidth/FixedGridHeight override both when
        /// FixedGridWidthHeight is set. Assigning Width or Height raises SizeChanged again, so the
        /// handler re-enters; on that second pass the size is already at its target and nothing
        /// more is assigned.
        /// </summary>
        void ctlSourceGrid_SizeChanged(object sender, EventArgs e)
        {
            // Without a parent the control is not placed yet, so Left and Top are not used for
            // clamping.
            if (this.Parent == null)
                return;
            if (!this.PrintMode)
            {
                if (!this.FixedGridWidthHeight)
                {
                    // Clamps the right edge to 822. Example: Left 20 and Width 900 give 920 > 822,
                    // so Width becomes 832 - 20 - 10 = 802 and the right edge sits at 822; the
                    // re-entered call sees 822, which is not > 822.
                    if (this.Width + this.Left > 822)
                    {
                        if (this.Width != 832 - this.Left - (10))
                            this.Width = 832 - this.Left - (10);
                    }
                    // 1132 - Top - 100 equals 1032 - Top, so the bottom edge lands exactly on
                    // 1032. Example: Top 50 and Height 1100 give Height 982.
                    if (this.Height + this.Top > 1032)
                    {
                        if (this.Height != (1132 - this.Top - 100))
                            this.Height = (1132 - this.Top - 100);
                    }
                }
                // When the size is fixed the clamping above was skipped and the stored size is
                // applied; the inequality tests stop the re-entered call from assigning the same
                // value again.
                if (this.FixedGridWidthHeight)
                {
                    if (this.Width != this.FixedGridWidth)
                        this.Width = this.FixedGridWidth;
                    if (this.Height != this.FixedGridHeight)
                        this.Height = this.FixedGridHeight;
                }
            }
            else
            {
                // In print mode a resize sets ChangePrint on the hosting frmUserDefinedEditor; the
                // flag is only ever raised here, never cleared.
                if (this.FindForm() is frmUserDefinedEditor)
                {
                    if (!(this.FindForm() as frmUserDefinedEditor).ChangePrint)
                        (this.FindForm() as frmUserDefinedEditor).ChangePrint = true;
                }
                if (!this.FixedGridWidthHeight)
                {
                    // Print-mode limits put the right edge at 1190 (1200 - Left - 10) and the
                    // bottom at 745 (845 - Top - 100). Example: Left 30 and Width 1200 give Width
                    // 1160.
                    if (this.Width + this.Left > 1190)
                    {
                        if (this.Width != 1200 - this.Left - (10))
                            this.Width = 1200 - this.Left - (10);
                    }
                    if (this.Height + this.Top > 745)
                    {
                        if (this.Height != (845 - this.Top - 100))
                            this.Height = (845 - this.Top - 100);
                    }
                }
                if (this.FixedGridWidthHeight)
                {
                    if (this.Width != this.FixedGridWidth)
                        this.Width = this.FixedGridWidth;
                    if (this.Height != this.FixedGridHeight)
                        this.Height = this.FixedGridHeight;
                }
            }
        }

        /// <summary>
        /// 根据设置的行高和列宽，重新获得整个表格的宽度和高度
        /// </summary>
        /// <returns></returns>
        public int getHeight()
        {
            // Measures content height, not control height: the sum of every row's Height, plus 18
            // when the horizontal scrollbar is shown, because the bar sits below the rows. An
            // empty grid without the bar returns 0.
            int height = 0;
            foreach (SourceGrid.RowInfo row in this.Rows)
            {
                height = height + row.Height;
            }
            if (this.HScrollBarVisible == true)
                height += 18;
            return height;
        }

        /// <summary>
        /// Width counterpart of getHeight. Example: columns of 80, 120 and 60 with the vertical
        /// scrollbar visible give 278.
        /// </summary>
        public int getWidth()
        {
            int width = 0;
            foreach (SourceGrid.ColumnInfo col in this.Columns)
            {
                width = width + col.Width;
            }
            if (this.VScrollBarVisible == true)
                width += 18;
            return width;
        }
        #endregion 
        #region 表格操作方法
        /// <summary>
        /// Fills m_ctmContext and four grouping items for row, column, cell and structure-copy
        /// operations. Each MenuItems.Add(text, handler) call creates an item and wires its Click
        /// to the named handler, so renaming a handler needs the matching change here. The four
        /// copy and paste handlers are each wired twice, in the main list and under menuItem5, so
        /// both entries run the same code.
        /// </summary>
        void m_mthInitContext()
        {
            m_ctmContext = new ContextMenu();
            menuItem2 = new MenuItem();
            menuItem3 = new MenuItem();
            menuItem4 = new MenuItem();
            menuItem5 = new MenuItem();
            m_ctmContext.MenuItems.AddRange(new MenuItem[]{
				m_ctmContext.MenuItems.Add("复制", new EventHandler(this.CopySelectCells)),
                m_ctmContext.MenuItems.Add("粘贴复制行",new EventHandler(this.PasteSelectRows)),
                m_ctmContext.MenuItems.Add("粘贴复制列",new EventHandler(this.PasteSelectColumns)),
				m_ctmContext.MenuItems.Add("粘贴单元格",new EventHandler(this.PasteSelectCells)),
                m_ctmContext.MenuItems.Add("插入签名", new System.EventHandler(this.setInsertSign)),
                m_ctmContext.MenuItems.Add("撤销签名", new System.EventHandler(this.setDisposeSign)),
                m_ctmContext.MenuItems.Add("排序", new System.EventHandler(this.m_mthSortDateTime)),
                m_ctmContext.MenuItems.Add("指定为保存信息标识（作为存储结构使用）",new EventHandler(this.SetCellType)),
				m_ctmContext.MenuItems.Add("表格详细设置",new EventHandler(this.SetThisGrid)),
                m_ctmContext.MenuItems.Add("从这行开始续打(包括该行)",new EventHandler(this.setPrintStartRow)),
                m_ctmContext.MenuItems.Add("插入日期", new EventHandler(this.setCellDateValue)),
                m_ctmContext.MenuItems.Add("插入时间", new EventHandler(this.setCellTimeValue)),
                m_ctmContext.MenuItems.Add("引入三测表数据",new EventHandler(this.setTempCharData))
				 });
            menuItem2.MenuItems.AddRange(new MenuItem[]{
				m_ctmContext.MenuItems.Add("在指定位置添加一行",new EventHandler(this.AddAtRow)),
                m_ctmContext.MenuItems.Add("添加一行",new EventHandler(this.AddRow)),
				m_ctmContext.MenuItems.Add("删除选中行",new EventHandler(this.DelThisRow))
            });
            menuItem2.Text = "对行操作";
            menuItem3.MenuItems.AddRange(new MenuItem[]{
				m_ctmContext.MenuItems.Add("在指定位置添加一列",new EventHandler(this.AddAtColumn)),
                m_ctmContext.MenuItems.Add("添加一列",new EventHandler(this.AddColumn)),
				m_ctmContext.MenuItems.Add("删除选中列",new EventHandler(this.DelThisColumns))
            });
            menuItem3.Text = "对列操作";
            menuItem4.MenuItems.AddRange(new MenuItem[]{
				m_ctmContext.MenuItems.Add("合并选中单元格",new EventHandler(this.SpanCell)),
				m_ctmContext.MenuItems.Add("拆分合并单元格",new EventHandler(this.SpiltSpanCell))
            });
            menuItem4.Text = "对单元格操作";
            menuItem5.MenuItems.AddRange(new MenuItem[]{
				m_ctmContext.MenuItems.Add("复制", new EventHandler(this.CopySelectCells)),
                m_ctmContext.MenuItems.Add("插入选中行",new EventHandler(this.PasteSelectRows)),
                m_ctmContext.MenuItems.Add("插入选中列",new EventHandler(this.PasteSelectColumns)),
				m_ctmContext.MenuItems.Add("粘贴单元格",new EventHandler(this.PasteSelectCells))
            });
            menuItem5.Text = "复制粘贴表结构";
        }

        /// <summary>
        /// 打印预览中每个页的起始行
        /// </summary>
        private void setPrintStartRow(object sender, EventArgs e)
        {
            // Uses the row of the first position in the selection; an empty selection leaves
            // PrintRowStart unchanged.
            PositionCollection colPositions = this.Selection.GetSelectionRegion().GetCellsPositions();
            if (colPositions.Count > 0)
                this.PrintRowStart = colPositions[0].Row;
        }

        private void setCellDateValue(object sender, EventArgs e)
        {
            // Writes today's date as four-digit year, month and day joined by hyphens into each
            // cell of the first selected range only; other separate ranges are left as they are.
            RangeRegion rangeRegion = this.Selection.GetSelectionRegion();
            if (rangeRegion.Count > 0)
            {
                PositionCollection collection = rangeRegion[0].GetCellsPositions();
                foreach (Position p in collection)
                {
                    // Signature cells are skipped, so a date never fills a signature slot. Each
                    // position is expected to hold an REsizableCell, because the cast result is
                    // used without a null test.
                    REsizableCell cell = this[p] as REsizableCell;
                    if (cell.IsAutographCell)
                        continue;
                    // The RichTextBox turns the plain text into RTF, and the cell stores a
                    // RichText built from that markup; the signature and sort code write values in
                    // the same form.
                    RichTextBox a_objBox = new RichTextBox();
                    a_objBox.Text = DateTime.Now.ToString("yyyy-MM-dd");
                    RichText richText = new RichText(a_objBox.Rtf, false);
                    this[p].Value = richText;
                }
            }
        }

        private void setCellTimeValue(object sender, EventArgs e)
        {
            // Same flow as setCellDateValue, but the text is the current time in 24-hour hours and
            // minutes, such as 14:05.
            RangeRegion rangeRegion = this.Selection.GetSelectionRegion();
            if (rangeRegion.Count > 0)
            {
                PositionCollection collection = rangeRegion[0].GetCellsPositions();
                foreach (Position p in collection)
                {
                    REsizableCell cell = this[p] as REsizableCell;
                    if (cell.IsAutographCell)
                        continue;
                    RichTextBox a_objBox = new RichTextBox();
                    a_objBox.Text = DateTime.Now.ToString("HH:mm");
                    RichText richText = new RichText(a_objBox.Rtf, false);
                    this[p].Value = richText;
                }
            }
        }

        private void setTempCharData(Object sender, EventArgs e)
        {

            // Opens a frmAdduceTempCharData window for the current patient. The grid must sit on a
            // frmCustomFormBase whose patient has a non-blank register id; otherwise a message is
            // shown and no window opens.
            frmCustomFormBase fm = this.FindForm() as frmCustomFormBase;

            if (fm == null)
            {
                UCMessageBoxEx.Show("不属于自定义表单，请检查");
                return;
            }
            else if (fm.m_ObjCurrentEmrPatient != null && !string.IsNullOrWhiteSpace(fm.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR))
            {
                // Only one such window is kept: an earlier instance is closed and dropped before
                // the new one is created.
                if (charData != null)
                {
                    charData.Close();
                    charData = null;
                }
                charData = new frmAdduceTempCharData(this);
                charData.RegisterId = fm.m_ObjCurrentEmrPatient.m_strREGISTERID_CHR;

                // The target cell is the first selected position, shown 1-based, so row index 0
                // and column index 2 read as 行:1__列:3. With no selection the window opens without
                // a target cell.
                PositionCollection colPositions = this.Selection.GetSelectionRegion().GetCellsPositions();

                if (colPositions.Count > 0)
                {
                    REsizableCell cell = this[colPositions[0]] as REsizableCell;


                    charData.ForIndex.Text = "行:" + (cell.Row.Index + 1).ToString() + "__列:" + (cell.Column.Index + 1).ToString();


                    charData.CurrentCell = cell;
                }
                // Show is non-modal, so the handler returns at once while the window keeps its
                // references to the grid and the cell.
                charData.Show();
            }
            else
            {
                UCMessageBoxEx.Show("请选择病人后再点击引入三测表数据", "提示", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        private void openCellSizeChange(object sender, EventArgs e)
        {
            // Adds the ResizeBoth controller to every selected cell across all ranges, not only
            // the first.
            PositionCollection colPositions = this.Selection.GetSelectionRegion().GetCellsPositions();
            foreach (Position p in colPositions)
            {
                this[p].Controller.AddController(SourceGrid.Cells.Controllers.Resizable.ResizeBoth);
            }
        }

        public void SetCellType(object sender, EventArgs e)
        {
            // Flips IsSignForInfo on the cells of the first selected range, so running it twice on
            // the same cells restores the original flags.
            RangeRegion rangeRegion = this.Selection.GetSelectionRegion();
            if (rangeRegion.Count > 0)
            {
                PositionCollection collection = rangeRegion[0].GetCellsPositions();
                foreach (Position p in collection)
                {
                    REsizableCell cell = this[p] as REsizableCell;

                    CellContext context = new CellContext(this, p, cell);
                    // Positions inside a merged cell other than its start are skipped, so each
                    // merged cell is flipped at most once per call.
                    if (context.Position != context.CellRange.Start)
                        continue;
                    cell.IsSignForInfo = !cell.IsSignForInfo;
                    this.InvalidateCell(p);
                }
            }
        }

        public void setColnumToSign(object sender, EventArgs e)
        {
            // Makes one column the grid's signature column. It takes the column of the first
            // selected position, and the break after the first position ends the outer loop, so
            // other selected cells are ignored.
            RangeRegion rangeRegion = this.Selection.GetSelectionRegion();
            if (rangeRegion.Count > 0)
            {
                PositionCollection collection = rangeRegion[0].GetCellsPositions();
                foreach (Position p in collection)
                {
                    int col = p.Column;
                    for (int row = 0; row < this.RowsCount; row++)
                    {
                        for (int rol = 0; rol < this.ColumnsCount; rol++)
                        {
                            // Every REsizableCell in the grid is reset. Cells in the chosen column
                            // become read-only signature cells, and all others become writable
                            // non-signature cells, so an earlier signature column is cleared.
                            // Positions without an REsizableCell are skipped.
                            REsizableCell cell = this[row, rol] as REsizableCell;
                            if (cell == null)
                                continue;
                            if (rol == col)
                            {
                                cell.IsAutographCell = true;
                                cell.CellsType = REsizableCell.CellType.OnlyRead;
                            }
                            else
                            {
                                cell.IsAutographCell = false;
                                cell.CellsType = REsizableCell.CellType.ReadAndWrite;
                            }
                            Position p1 = new Position(row, rol);
                            this.InvalidateCell(p1);
                        }

                    }
                    MessageBox.Show("设置成功！");
                    break;
                }
            }

        }

        /// <summary>
        /// Signs the row of the first selected position. Columns are scanned left to right, only
        /// the first signature cell found is written, and then both loops stop.
        /// </summary>
        public void setInsertSign(object sender, EventArgs e)
        {
            RangeRegion rangeRegion = this.Selection.GetSelectionRegion();
            if (rangeRegion.Count > 0)
            {
                PositionCollection collection = rangeRegion[0].GetCellsPositions();
                foreach (Position p in collection)
                {
                    int row = p.Row;
                    for (int rol = 0; rol < this.ColumnsCount; rol++)
                    {
                        REsizableCell cell = this[row, rol] as REsizableCell;
                        if (cell != null)
                        {
                            if (cell.IsAutographCell)
                            {
                                // An existing signature is never overwritten: non-blank display
                                // text ends the handler without a prompt.
                                if (!string.IsNullOrEmpty(((SourceGrid.Cells.Cell)cell).DisplayText.Trim()))
                                    return;
                                // Button2 (No) is the default, so pressing Enter cancels.
                                DialogResult result = MessageBox.Show("确认签名？", "提示", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                                if (result == DialogResult.No)
                                {
                                    return;
                                }

                                // The cell to write is found from turntoCalCellInfo's rowIndex
                                // together with the current column, not from row directly.
                                EveryCell cellindex = turntoCalCellInfo(cell);
                                object value = cell.Value;

                                REsizableCell myCell = (REsizableCell)cell.Grid.GetCell(cellindex.rowIndex, rol);
                                myCell.Value = null;

                                RichTextBox box = new RichTextBox();
                                // The signature text is the global employee's m_strLASTNAME_VCHR,
                                // stored as RTF like other cell values.
                                box.Text = clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                                myCell.Value = new DevAge.Windows.Forms.RichText(box.Rtf, false);
                                box = null;

                                break;
                            }
                        }
                    }
                    break;
                }
            }

        }



        /// <summary>
        /// Reverses setInsertSign for the row of the first selected position, again acting only on
        /// the first signature cell in that row. A blank signature cell makes it stop silently. A
        /// signature whose trimmed text differs from the global employee's trimmed last name is
        /// refused with a message, so only text matching that name can be cleared.
        /// </summary>
        public void setDisposeSign(object sender, EventArgs e)
        {
            RangeRegion rangeRegion = this.Selection.GetSelectionRegion();
            if (rangeRegion.Count > 0)
            {
                PositionCollection collection = rangeRegion[0].GetCellsPositions();
                foreach (Position p in collection)
                {
                    int row = p.Row;
                    for (int rol = 0; rol < this.ColumnsCount; rol++)
                    {
                        REsizableCell cell = this[row, rol] as REsizableCell;
                        if (cell != null)
                        {
                            if (cell.IsAutographCell)
                            {
                                if (string.IsNullOrEmpty(((SourceGrid.Cells.Cell)cell).DisplayText.Trim()))
                                    return;
                                if (((SourceGrid.Cells.Cell)cell).DisplayText.Trim() != clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR.Trim())
                                {
                                    MessageBox.Show("无法撤销他人签名！");
                                    return;
                                }
                                DialogResult result = MessageBox.Show("确认撤销签名？", "提示", MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                                if (result == DialogResult.No)
                                {
                                    return;
                                }

                                EveryCell cellindex = turntoCalCellInfo(cell);
                                object value = cell.Value;
                                REsizableCell myCell = (REsizableCell)cell.Grid.GetCell(cellindex.rowIndex, rol);
                                myCell.Value = null;
                                RichTextBox box = new RichTextBox();
                                box.Text = string.Empty;
                                // The cleared cell gets a RichText built from an empty box rather
                                // than staying null, so its value keeps the same type as a written
                                // one.
                                myCell.Value = new DevAge.Windows.Forms.RichText(box.Rtf, false);
                                box = null;
                                break;
                            }
                        }
                    }
                    break;
                }
            }

        }
        /// <summary>
        /// Sorts data rows with a bubble sort and swaps whole rows through refGrid. One selected
        /// range sorts by the column of its first cell. Two ranges sort by the first range's
        /// column, then by the second's on ties. More than two are refused, and an empty selection
        /// does nothing. Any exception ends the sort with a message, and rows already swapped stay
        /// swapped.
        /// </summary>
        public void m_mthSortDateTime(object sender, EventArgs e)
        {
            try
            {
                if (this.Selection == null) return;
                RangeRegion rangeRegion = this.Selection.GetSelectionRegion();
                if (rangeRegion == null) return;
                if (rangeRegion.Count > 2)
                {
                    MessageBox.Show("只能支持两列以下的复合排序！");
                    return;
                }
                if (rangeRegion.Count == 1)
                {
                    PositionCollection collection = rangeRegion[0].GetCellsPositions();

                    int col = collection[0].Column;


                    // Passes start at row HeadRow - 1, and rows above it never move. Example: with
                    // HeadRow 2 and RowsCount 6, the first pass compares pairs (1,2) to (4,5), and
                    // each later pass stops one pair earlier because the last rows are already in
                    // place.
                    for (int i = HeadRow - 1; i < this.RowsCount; ++i)
                    {
                        for (int j = HeadRow - 1; j < this.RowsCount - (i - (HeadRow - 1)) - 1; j++)
                        {
                            REsizableCell cell = this[j, col] as REsizableCell;
                            REsizableCell nextcell = this[j + 1, col] as REsizableCell;

                            // A swap happens only when the upper text compares greater, so the
                            // order is ascending, blank texts sink to the bottom, and equal rows
                            // keep their relative order.
                            if (CompareString(((SourceGrid.Cells.Cell)cell).DisplayText, ((SourceGrid.Cells.Cell)nextcell).DisplayText) > 0)
                            {
                                refGrid(j, j + 1);
                            }
                        }
                    }
                    this.Refresh();
                }
                if (rangeRegion.Count == 2)
                {
                    int col1 = rangeRegion[0].GetCellsPositions()[0].Column;
                    int col2 = rangeRegion[1].GetCellsPositions()[0].Column;


                    for (int i = HeadRow - 1; i < this.RowsCount; ++i)
                    {
                        for (int j = HeadRow - 1; j < this.RowsCount - (i - (HeadRow - 1)) - 1; j++)
                        {
                            REsizableCell cell1 = this[j, col1] as REsizableCell;
                            REsizableCell nextcell1 = this[j + 1, col1] as REsizableCell;
                            REsizableCell cell2 = this[j, col2] as REsizableCell;
                            REsizableCell nextcell2 = this[j + 1, col2] as REsizableCell;
                            // New arrays are built for every comparison because the two-column
                            // CompareString overwrites blank entries in the arrays it receives.
                            string[] strtemp = new string[2] { ((SourceGrid.Cells.Cell)cell1).DisplayText, ((SourceGrid.Cells.Cell)cell2).DisplayText };
                            string[] strtempnext = new string[2] { ((SourceGrid.Cells.Cell)nextcell1).DisplayText, ((SourceGrid.Cells.Cell)nextcell2).DisplayText };
                            if (CompareString(strtemp, strtempnext) > 0)
                            {
                                refGrid(j, j + 1);
                            }
                        }
                    }
                    this.Refresh();
                }

            }
            catch
            {
                MessageBox.Show("不支持排序，表头未配置正确或排序列数据存在合并单元格！");
            }
        }

        /// <summary>
        /// 调换行数据
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void refGrid(int x, int y)
        {
            // Swaps rows x and y in place: first their heights, then the text of each column pair.
            // Only the plain display text moves, rebuilt as RTF. Text formatting is not carried
            // over, and other cell properties such as signature flags stay at their row position.
            int temp = Rows[x].Height;
            Rows[x].Height = Rows[y].Height;
            Rows[y].Height = temp;
            for (int i = 0; i < this.ColumnsCount; i++)
            {
                REsizableCell cx = this[x, i] as REsizableCell;
                REsizableCell cy = this[y, i] as REsizableCell;

                // Both texts are read before either cell is cleared, because setting Value changes
                // DisplayText.
                string tempstr = ((SourceGrid.Cells.Cell)cx).DisplayText;
                string tempstr2 = ((SourceGrid.Cells.Cell)cy).DisplayText;

                ((SourceGrid.Cells.Cell)cx).Value = null;
                ((SourceGrid.Cells.Cell)cy).Value = null;

                // One RichTextBox serves both conversions: setting Text replaces its content, so
                // each Rtf read holds only the text just set.
                RichTextBox box = new RichTextBox();
                box.Text = tempstr2;
                cx.Value = new RichText(box.Rtf, false);
                box.Text = tempstr;
                cy.Value = new RichText(box.Rtf, false);


                box = null;
            }
        }

        /// <summary>
        /// Puts blank text after non-blank text. It returns 1 when strA is empty or whitespace, -1
        /// when only strB is, and otherwise string.CompareTo, which compares by the current
        /// culture. Example: ("", "abc") gives 1 and ("abc", "  ") gives -1. Identical strings
        /// return 0 first, so equal blanks do not swap.
        /// </summary>
        private int CompareString(string strA, string strB)
        {
            if (strA == strB)
                return 0;
            else if (string.IsNullOrEmpty(strA.Trim()))
            {
                return 1;
            }
            else if (string.IsNullOrEmpty(strB.Trim()))
            {
                return -1;
            }
            return strA.CompareTo(strB);

        }

        /// <summary>
        /// Two-part comparison in which a pair with both parts blank sorts after any other pair.
        /// Otherwise a blank part sorts after a non-blank one in the first part where the pairs
        /// differ. Example: ("a", "") against ("a", "b") returns 1.
        /// </summary>
        private int CompareString11(string[] strA, string[] strB)
        {
            if (strA[0] == strB[0] && strA[1] == strB[1])
                return 0;
            else if (string.IsNullOrEmpty(strA[0].Trim()) && string.IsNullOrEmpty(strA[1].Trim()))
            {
                return 1;
            }
            else if (string.IsNullOrEmpty(strB[0].Trim()) && string.IsNullOrEmpty(strB[1].Trim()))
            {
                return -1;
            }
            else
            {
                int x = strA[0].CompareTo(strB[0]);
                if (x == 0)
                {
                    if (string.IsNullOrEmpty(strA[1].Trim()))
                    {
                        return 1;
                    }
                    else if (string.IsNullOrEmpty(strB[1].Trim()))
                    {
                        return -1;
                    }
                    else
                    {
                        int y = strA[1].CompareTo(strB[1]);

                        return y;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(strA[0].Trim()))
                    {
                        return 1;
                    }
                    else if (string.IsNullOrEmpty(strB[0].Trim()))
                    {
                        return -1;
                    }
                    else
                        return x;
                }
            }

        }

        /// <summary>
        /// Two-part comparison used by the sort. First parts are compared with CompareTo, and
        /// second parts only on a tie. Blank or whitespace parts are replaced by a long run of 'Z'
        /// before comparing, so all blanks compare equal to each other. This writes into both
        /// arrays passed in.
        /// </summary>
        private int CompareString(string[] strA, string[] strB)
        {
            if (strA[0] == strB[0] && strA[1] == strB[1])
                return 0;
            else
            {
                strA[0] = string.IsNullOrWhiteSpace(strA[0]) ? "ZZZZZZZZZZZZZZZZZZZZZZZZZ" : strA[0];
                strA[1] = string.IsNullOrWhiteSpace(strA[1]) ? "ZZZZZZZZZZZZZZZZZZZZZZZZZ" : strA[1];

                strB[0] = string.IsNullOrWhiteSpace(strB[0]) ? "ZZZZZZZZZZZZZZZZZZZZZZZZZ" : strB[0];
                strB[1] = string.IsNullOrWhiteSpace(strB[1]) ? "ZZZZZZZZZZZZZZZZZZZZZZZZZ" : strB[1];
                int x = strA[0].CompareTo(strB[0]);
                if (x == 0)
                {
                    return strA[1].CompareTo(strB[1]);
                }
                else
                {
                    return x;
                }
            }
        }
        #endregion 
        #region 文件操作
        #region 复制操作方法
        /*
         * 复制单元格
         * 1、根据是否选择单元格，判断复制的是整个表还是一个区域
         * 2、清除缓存区数据，新建区域对象，将复制表赋值给区域grid,
         * 3、依次将选出单元格赋值到缓存区域中。
         * */
        public void CopySelectCells(object sender, System.EventArgs e)
        {
            // The clipboard keeps the grid returned by the memento's GetGrid as CopyGrid.
            // Positions from this grid's selection are looked up in that grid, both here and when
            // pasting.
            clsSourceGridMemento momen = new clsSourceGridMemento(this);
            //avoid copy to clipborad failure caused by starting other copy process at the same time
            if (cellsClipborad != null)
            {
                cellsClipborad.Dispose();
            }
            cellsClipborad = new CellsClipboard();
            cellsClipborad.CopyGrid = momen.GetGrid();

            RangeRegion rangeRegion = this.Selection.GetSelectionRegion();
            // SelectRows and selectColumns are the lengths of the selection's row and column index
            // lists; PasteSelectRows treats SelectRows as the height of the block starting at
            // StartPosition.
            cellsClipborad.SelectRows = rangeRegion.GetRowsIndex().Length;
            cellsClipborad.selectColumns = rangeRegion.GetColumnsIndex().Length;
            PositionCollection collection = rangeRegion.GetCellsPositions();

            if (collection.Count > 0)
            {
                // startCell is the copied grid's cell at the first selected position;
                // PasteSelectRows refuses to run while it is null.
                cellsClipborad.startCell = cellsClipborad.CopyGrid[collection[0]] as REsizableCell;
                foreach (Position p in collection)
                {
                    CellContext context = new CellContext(cellsClipborad.CopyGrid, p);
                    // Only the start position of each cell range passes, so a merged cell is added
                    // to Cells once however many positions it covers.
                    if (context.CellRange.Start == p)
                    {
                        cellsClipborad.Cells.Add((REsizableCell)context.Cell);
                    }
                }
            }
        }

        /*
         * 粘贴单元格,用合并表格的问题未解决
         * 1，向选择单元格开始位置添加n行，n为存储缓存区的行数
         * 2，添加完n行后，逐行复制数据
         * 
         * */
        public void PasteSelectRows(object sender, System.EventArgs e)
        {
            //将前选中的行变量
            if (cellsClipborad == null || cellsClipborad.startCell == null || cellsClipborad.StartPosition.Row < 0)
            {
                MessageBox.Show("请先复制单元格");
                return;
            }
            // Saves the heights of this grid's rows at the copied start row before anything is
            // inserted, and reapplies them to the new rows at the end.
            int[] tempSelectRowsArry = new int[cellsClipborad.SelectRows];

            for (int i = 0; i < cellsClipborad.SelectRows; i++)
            {
                tempSelectRowsArry[i] = Rows[cellsClipborad.StartPosition.Row + i].Height;
            }
            RangeRegion rangeRegion = this.Selection.GetSelectionRegion();
            PositionCollection collection = rangeRegion.GetCellsPositions();
            // With no selection the handler stops here, before any row is inserted.
            if (!(collection.Count > 0))
            {
                return;
            }
            Position startPosition = collection[0];//记录开始粘贴位置

            //将复制的表中的复制单元格对象放在Range中
            SourceGrid.Range copyCellRang = new Range(new Position(cellsClipborad.StartPosition.Row, 0),
                new Position(cellsClipborad.StartPosition.Row + cellsClipborad.SelectRows - 1, this.ColumnsCount - 1));

            // copyCellRang spans the copied rows across every column of this grid, so whole rows
            // are pasted whatever columns were selected. Cells of the copied grid whose range
            // starts inside it are collected together with their row offset from the block's first
            // row.
            List<REsizableCell> copycells = new List<REsizableCell>();
            List<int> copyRows = new List<int>();
            for (int i = 0; i < cellsClipborad.SelectRows; i++)
            {
                foreach (SourceGrid.Cells.ICellVirtual cell in cellsClipborad.CopyGrid.GetCellsAtRow(cellsClipborad.StartPosition.Row + i))
                {
                    REsizableCell c = cell as REsizableCell;
                    if (copyCellRang.Contains(c.Range.Start))//合并单元格的问题
                    {
                        // A merged cell whose RowSpan runs past the end of the copied block is
                        // left out. Example: with SelectRows 3, at i = 1 a cell with RowSpan 3
                        // exceeds the 2 rows left and is skipped, while RowSpan 2 is kept.
                        if (c.RowSpan > cellsClipborad.SelectRows - i)
                            continue;
                        copycells.Add(c);
                        copyRows.Add(c.Range.Start.Row - cellsClipborad.StartPosition.Row);
                    }
                }
            }

            //1添加新行
            for (int i = 0; i < cellsClipborad.SelectRows; i++)
            {
                // Inserting SelectRows times at the same index pushes the selected row and
                // everything below it down, leaving SelectRows new rows that start at
                // startPosition.Row.
                this.Rows.Insert(startPosition.Row);
            }
            //因为行被移动，所以填充新行需要修改
            int row = 0;//修改填充新表格的新行号
            for (int i = 0; i < copycells.Count; i++)
            {
                int col = copycells[i].Range.Start.Column;
                row = copyRows[i];
                // Each collected cell becomes a new REsizableCell filled by copyCell and placed at
                // the paste row plus its offset, in its original column. If placing it throws, a
                // blank cell is tried instead; if that also fails, the position is left for
                // FillGridNullCell.
                REsizableCell tempCell = new REsizableCell(richText, this, true);
                copyCell(tempCell, copycells[i]);
                try
                {
                    this[startPosition.Row + row, col] = tempCell;
                }
                catch
                {
                    try
                    {
                        this[startPosition.Row + row, col] = new REsizableCell(richText, this, true);
                    }
                    catch
                    {
                    }
                }
            }

            // Positions still without a cell, in the new rows or elsewhere, get blank cells; then
            // the saved heights are applied to the new rows in order.
            FillGridNullCell();
            for (int i = 0; i < cellsClipborad.SelectRows; i++)
            {
                Rows[startPosition.Row + i].Height = tempSelectRowsArry[i];
            }

        }
        /// <summary>
        /// 将表格存在的空对象使用空的单元格填补，避免空的单元格
        /// </summary>
        public void FillGridNullCell()
        {
            // Visits every row and column and puts a new blank REsizableCell built from richText
            // wherever the grid has no cell, so later code can index any position without finding
            // null. Existing cells are left unchanged.
            for (int i = 0; i < this.RowsCount; i++)
            {
                for (int j = 0; j < this.ColumnsCount; j++)
                {
                    if (this[i, j] == null)
                        this[i, j] = new REsizableCell(richText, this, true);
                }
            }
        }
        #endregion
        #endregion

    }
}

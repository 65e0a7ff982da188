/*
 * Handles the grid's row, column, merge, split, copy and paste commands, where every cell is a
 * REsizableCell built from the shared richText. The insert and append handlers add a row or column
 * and fill it with new cells. They copy a neighbouring height or width and resize the control with
 * getHeight or getWidth; the row handlers also push a GridCancel record onto GridCanelClipboard
 * and increment StepForCancel. Merge and split rebuild the spanned block and turn its plain text
 * into RTF through a hidden WinForms RichTextBox. Paste handlers read the system clipboard or
 * cellsClipborad, place copies made by the copyCell overloads, and call FillGridNullCell to fill
 * any slots left null.
 */
#region 引用命名空间

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;
using DevAge.Windows.Forms;

using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;
using System.Text;
using System.Collections.Generic;
                                      
using SourceGrid.Cells.Virtual;
                                     using DevAge.Drawing;
using jalmeDor;

#endregion

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 打印页面一个基本的grid
    /// </summary>
    public partial class ctlSourceGrid : SourceGrid.Grid, infPublicFuntion
    {
      #region 添加行操作
      /// <summary>
      /// Inserts a blank row at the first selected row index. For example, with rows [3,4]
      /// selected, a row goes in at index 3 and the old row 3 moves down to index 4.
      /// </summary>
      private void AddAtRow(object sender, EventArgs e)
      {
          // Holds the indexes of the selected rows. With nothing selected this is empty, nothing
          // is inserted, and the method returns at the length check below.
          int[] rows = Selection.GetSelectionRegion().GetRowsIndex();
          if (rows.Length != 0)
          {
              this.Rows.Insert(rows[0]);
              // After the insert, rows[0]+1 is the row that was pushed down, so the new row copies
              // its height.
              this.Rows[rows[0]].Height = Rows[rows[0] + 1].Height;
              for (int i = 0; i < this.ColumnsCount; i++)
              {
                  // Slots that are null after the insert get a new cell. A slot that is not null
                  // here is covered by a span that crosses the new row.
                  if (this[rows[0], i]==null)
                      this[rows[0], i] =new REsizableCell(richText,this,true);
                  else
                  {
                      // A cell whose range starts at this slot is replaced. A slot covered by a
                      // span that starts elsewhere is left alone, so that span stays whole.
                      if(this[rows[0],i].Range.Start== new Position(rows[0],i))
                          this[rows[0],i]=new REsizableCell(richText,this,true);
                  }
              }

          }
          if (rows.Length == 0) return;
          // Records the action as an add with the inserted row index. RowHeight stores
          // getHeight(), the same whole-grid value that is used to resize the control below.
          GridCancel grid2 = new GridCancel();
          grid2.Status = GridCancel.ActionDefine.添加;

          RowInfo row = new RowInfo();
          row.rowIndex = rows[0];
          row.RowHeight = getHeight();
          grid2.Rows.Add(row);
          GridCanelClipboard.Add(grid2);
          // StepForCancel counts the records pushed onto GridCanelClipboard.
          StepForCancel++;
            this.Height=getHeight();

      }

      /// <summary>
      /// Works the same way as AddAtRow, except that replaced cells get centred text. Cells that
      /// fill null slots keep the alignment the constructor gives them.
      /// </summary>
      private void AddAtRowForCenter(object sender, EventArgs e)
      {
          int[] rows = Selection.GetSelectionRegion().GetRowsIndex();
          if (rows.Length != 0)
          {
              this.Rows.Insert(rows[0]);
              this.Rows[rows[0]].Height = Rows[rows[0] + 1].Height;
              for (int i = 0; i < this.ColumnsCount; i++)
              {
                  if (this[rows[0], i] == null)
                      this[rows[0], i] = new REsizableCell(richText, this, true);
                  else
                  {
                      if (this[rows[0], i].Range.Start == new Position(rows[0], i))
                      {
                          this[rows[0], i] = new REsizableCell(richText, this, true);
                          (this[rows[0], i].View as SourceGrid.Cells.Views.RichTextBox).TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                      }
                  }
              }

          }
          if (rows.Length == 0) return;
          GridCancel grid2 = new GridCancel();
          grid2.Status = GridCancel.ActionDefine.添加;

          RowInfo row = new RowInfo();
          row.rowIndex = rows[0];
          row.RowHeight = getHeight();
          grid2.Rows.Add(row);
          GridCanelClipboard.Add(grid2);
          StepForCancel++;
          this.Height = getHeight();

      }

      /// <summary>
      /// Appends one row at the end. It reads Rows[rows - 2], so the grid needs at least one row
      /// beforehand. For example, going from 3 rows to 4 gives rows = 4, and new row 3 copies the
      /// height of row 2.
      /// </summary>
      private void AddRow(object sender, EventArgs e)
      {
          this.RowsCount += 1;
          int rows = this.RowsCount;
          this.Rows[rows - 1].Height = this.Rows[rows - 2].Height;
            for (int i = 0; i < this.ColumnsCount; i++)
          {
              // Every slot in the new row gets its own new cell, so the new row starts with no
              // spans.
              this[rows - 1, i] = new REsizableCell(richText,this,true);
          }

          GridCancel grid2 = new GridCancel();
          grid2.Status = GridCancel.ActionDefine.添加;

          RowInfo row = new RowInfo();
          // The record stores the index of the appended row, which is always the last one.
          row.rowIndex = rows - 1;
          row.RowHeight = getHeight();
          grid2.Rows.Add(row);
          GridCanelClipboard.Add(grid2);
          StepForCancel++;
          this.Height = getHeight();

      }

      /// <summary>
      /// Works the same way as AddRow, except that every cell of the new row gets centred text.
      /// </summary>
      private void AddRowForCenter(object sender, EventArgs e)
      {
          this.RowsCount += 1;
          int rows = this.RowsCount;
          this.Rows[rows - 1].Height = this.Rows[rows - 2].Height;
          for (int i = 0; i < this.ColumnsCount; i++)
          {
              this[rows - 1, i] = new REsizableCell(richText, this, true);
              (this[rows - 1, i].View as SourceGrid.Cells.Views.RichTextBox).TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
          }

          GridCancel grid2 = new GridCancel();
          grid2.Status = GridCancel.ActionDefine.添加;

          RowInfo row = new RowInfo();
          row.rowIndex = rows - 1;
          row.RowHeight = getHeight();
          grid2.Rows.Add(row);
          GridCanelClipboard.Add(grid2);
          StepForCancel++;
          this.Height = getHeight();

      }

      /// <summary>
      /// Appends one column at index ColumnsCount. It pushes no GridCancel record and does not
      /// change StepForCancel. For example, with 5 columns the new column is index 5, every row
      /// gets a cell there, and the width is copied from column 4.
      /// </summary>
      private void AddColumn(object sender, EventArgs e)
      {
          int columns = this.ColumnsCount;
          this.Columns.Insert(columns);
          for (int i = 0; i < this.RowsCount; i++)
          {
              var cell = new REsizableCell(richText,this,true);

              this[i, columns] = cell ;
          }
          // After the insert, ColumnsCount - 1 is the new column. This line reads ColumnsCount -
          // 2, so there must have been at least one column before.
          this.Columns[this.ColumnsCount - 1].Width = this.Columns[this.ColumnsCount - 2].Width;
          this.Width = getWidth();
      }

      #endregion

      #region 删除操作

      /// <summary>
      /// Deletes every column the selection touches. All cells in those columns are cleared first,
      /// then the columns are removed.
      /// </summary>
      private void DelThisColumns(object sender, EventArgs e)
      {

          // The ColumnInfo objects are captured before any removal. Each Remove call then reads
          // c.Index at that moment, not the index number originally selected.
          int[] columns = Selection.GetSelectionRegion().GetColumnsIndex();
          SourceGrid.ColumnInfo[] columninfo = new SourceGrid.ColumnInfo[columns.Length];         
          for (int i = 0; i < columns.Length; i++)
              columninfo[i] = this.Columns[columns[i]];
          foreach (SourceGrid.ColumnInfo c in columninfo)
          {
              // Disposes each cell's editor before its slot is set to null, so no editor is left
              // attached to a removed cell.
              for(int i=0;i<this.RowsCount;i++)
                  if (this[i, c.Index] != null)
                  {
                      if (this[i, c.Index].Editor != null)
                          this[i, c.Index].Editor.Dispose();
                      this[i, c.Index] = null;
                  }
          }
          foreach (SourceGrid.ColumnInfo c in columninfo)
          {
              this.Columns.Remove(c.Index);
          }
          // Focus moves to column 1 only if more than one column remains.
          if(this.ColumnsCount>1)
          this.Selection.FocusColumn(1);
            this.Width=getWidth();
      }

      /// <summary>
      /// Deletes every row the selection touches. It first clears each cell and disposes its
      /// editor, then removes the captured RowInfo objects by their Index at the time of removal.
      /// </summary>
      private void DelThisRow(object sender, EventArgs e)
      {
          int[] rows = Selection.GetSelectionRegion().GetRowsIndex();
          SourceGrid.RowInfo[] rowinfo = new SourceGrid.RowInfo[rows.Length];
          for (int i = 0; i < rows.Length; i++ )
              rowinfo[i] = this.Rows[rows[i]];
          foreach (SourceGrid.RowInfo r in rowinfo)
          {
              for(int i=0;i<this.ColumnsCount;i++)
              {
                  if(this[r.Index,i] !=null)
                  {
                      if(this[r.Index,i].Editor!=null)
                      this[r.Index,i].Editor.Dispose();
                      this[r.Index,i]=null;
                  }
              }
          }
          foreach (SourceGrid.RowInfo r in rowinfo)
          {
              this.Rows.Remove(r.Index);
          }
          // Focus moves to row 1 only if more than one row remains. The control height is then
          // recomputed.
          if(this.RowsCount>1)
          this.Selection.FocusRow(1);
          this.Height=getHeight();
      }

      #endregion

      #region 合并操作

        /// <summary>
        /// Merges the selected rectangle into one cell at the first position returned. The text of
        /// all selected cells is joined into that cell, and a paste-status GridCancel record is
        /// pushed.
        /// </summary>
        public void SpanCell(object sender, EventArgs e)
        {
            PositionCollection positions = Selection.GetSelectionRegion().GetCellsPositions();
            GridCancel grid2 = new GridCancel();
            grid2.Status = GridCancel.ActionDefine.粘贴;
            foreach (Position p in positions)
            {
                CellCancel cc = new CellCancel();
                cc.cell = new REsizableCell(richText, this,true);
                // copyCell dereferences the source cell, so it throws when the slot is empty. The
                // catch then records the raw position instead of the range start.
                try
                {
                    copyCell(cc.cell, this[p] as REsizableCell);
                    cc.positon = this[p].Range.Start;
                }
                catch
                {
                    cc.positon = p;
                }

            }
            GridCanelClipboard.Add(grid2);
            StepForCancel++;
            if (positions.Count > 0)
            {
                // The merged cell is built from the first cell's RichText value, or from the
                // shared richText when that value is not RichText.
                RichText uc = this[positions[0]].Value as RichText;
                if (uc == null) uc = richText;

                // The spans equal the number of distinct selected columns and rows. For example,
                // selecting rows 2-3 and columns 1-3 gives rowspan 2 and columnspan 3, anchored at
                // positions[0].
                int columnspan = this.Selection.GetSelectionRegion().GetColumnsIndex().Length;
                int rowspan = this.Selection.GetSelectionRegion().GetRowsIndex().Length;
                int column = positions[0].Column;
                int row = positions[0].Row;
                int rowcount = this.RowsCount ;
                StringBuilder ss = new StringBuilder();
                // Display texts are joined in the order the positions are returned, with no
                // separator. Every selected slot is cleared, including the anchor, which is
                // rebuilt below.
                foreach (Position p in positions)
                {
                    //只有文本会被提取出来
                    if (this[p] != null) ss.Append(this[p].DisplayText);
                    
                    this[p] = null;
                }
                Position pp = new Position(row, column);
                this[pp] = new REsizableCell(uc, this,true);
                // The string value is set here and replaced by a RichText value a few lines later.
                this[pp].Value = ss.ToString();
                this[pp].ColumnSpan = columnspan;
                this[pp].RowSpan = rowspan;
                
                // A RichTextBox that is never shown turns the joined plain text into RTF, so the
                // merged cell holds a RichText value.
                System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox();
                rtb.Text = ss.ToString();

                RichText ri = new RichText(rtb.Rtf, false);
                this[pp].Value = ri;



            }
        }

        /// <summary>
        /// Applies a list of stored span settings to the grid. Any exception is shown in a message
        /// box, and entries already applied stay in place.
        /// </summary>
        public void SpanCell(List<CellSpanCollection> AllCellSpan)
        {
            try
            {
                // rowinfo and columninfo keep the height or width of the first entry seen for each
                // row or column index. positions collects every slot cleared because a span covers
                // it.
                Dictionary<int, List<RowInfo>> rowinfo = new Dictionary<int, List<RowInfo>>();
                Dictionary<int, List<ColumnInfo>> columninfo = new Dictionary<int, List<ColumnInfo>>();
                List<Position> positions = new List<Position>();

                foreach (CellSpanCollection c in AllCellSpan)
                {
                  bool isNeedRowAdd=true;
                  bool isNeedColumnAdd = true;
                  // If an index has already been seen, later entries for it do not add a RowInfo
                  // or ColumnInfo, so the first one wins.
                  if (rowinfo.ContainsKey(c.position.Row)) isNeedRowAdd = false;

                  if (columninfo.ContainsKey(c.position.Column)) isNeedColumnAdd = false;

                  if (isNeedRowAdd)
                  {
                    RowInfo row = new RowInfo();
                    row.rowIndex = c.position.Row;
                    row.RowHeight = c.height;
                    if (!rowinfo.ContainsKey(row.rowIndex))
                    {
                      rowinfo.Add(row.rowIndex, new List<RowInfo> { row });
                    }
                    else rowinfo[row.rowIndex].Add(row);
                  }

                  if (isNeedColumnAdd)
                  {
                    ColumnInfo column = new ColumnInfo();
                    column.columnIndex = c.position.Column;
                    column.ColumnWidth = c.width;
                    if (!columninfo.ContainsKey(column.columnIndex))
                    {
                      columninfo.Add(column.columnIndex, new List<ColumnInfo> { column });
                    }
                    else columninfo[column.columnIndex].Add(column);
                  }
                  // An entry whose position was covered by an earlier span in the list is skipped.
                  if (positions.Contains(c.position)) continue;
                  // An empty slot gets a new cell so that a span can be set on it.
                  if (this[c.position] == null) this[c.position] = new REsizableCell(richText,this,true);
                  // Only a cell whose own range starts at this slot is changed. A slot that lies
                  // inside another cell's span is left as it is.
                  if (this[c.position].Range.Start == c.position)
                  {
                    int columnspan = c.ColumnSpan;
                    int rowspan = c.RowSpan;
                    // Nothing changes when the requested span already matches the cell's current
                    // span.
                    if (columnspan != this[c.position].ColumnSpan || rowspan != this[c.position].RowSpan)
                    {
                      // Clears every slot in the requested block except the origin (row 0, column
                      // 0). For example, a 2x2 span at (1,1) clears (2,1), (1,2) and (2,2) and
                      // adds them to positions.
                      for (int column = 0; column < columnspan; column++)
                      {
                        for (int row = 0; row < rowspan; row++)
                        {
                          
                          if (column > 0 || row > 0)
                          {
                            this[c.position.Row + row, c.position.Column + column] = null;
                            Position p = new Position(c.position.Row + row, c.position.Column + column);
                            positions.Add(p);
                          }
                        }
                      }


                        // A 1x1 request on a cell that currently spans more cells undoes the
                        // merge. The cell is rebuilt from its stringForPaint, slash flags,
                        // alignment and three strings, and the new cell spans one slot.
                        if (c.RowSpan == 1 && c.ColumnSpan == 1)
                      {                 
                        string s = (this[c.position] as REsizableCell).stringForPaint;
                        bool IsBackSlash = (this[c.position] as REsizableCell).IsBackSlash;
                        bool isSlashHeader = (this[c.position] as REsizableCell).isSlashHeader;
                        DevAge.Drawing.ContentAlignment te = this[c.position].View.TextAlignment;
                        string left = (this[c.position] as REsizableCell).Str1;
                        string center = (this[c.position] as REsizableCell).Str2;
                          string right = (this[c.position] as REsizableCell).Str3;
                        // The old editor is disposed before the cell is dropped and replaced.
                        this[c.position].Editor.Dispose();
                        this[c.position] = null;
                        this[c.position] = new REsizableCell(new RichText(s, false), this, true);
                        (this[c.position] as REsizableCell).IsBackSlash = IsBackSlash;
                        (this[c.position] as REsizableCell).isSlashHeader = isSlashHeader;
                        this[c.position].View.TextAlignment = te;
                        (this[c.position] as REsizableCell).Str1 = left;
                        (this[c.position] as REsizableCell).Str2 = center;
                        (this[c.position] as REsizableCell).Str3 = right;
                      }
                      else this[c.position].SetSpan(c.RowSpan, c.ColumnSpan);
                    };
                  }
                }


            }
            catch (Exception exception)
            {
                // Shows the full exception text; no further entries are processed.
                MessageBox.Show(exception.ToString());
            }
           
        }
        
        /// <summary>
        /// Splits the cell at the first selected position back into single cells. Its text is kept
        /// in the top-left cell, and a paste-status GridCancel record is pushed.
        /// </summary>
        public void SpiltSpanCell(object sender, EventArgs e)
        {
            PositionCollection position=Selection.GetSelectionRegion().GetCellsPositions();
            GridCancel grid2 = new GridCancel();
            grid2.Status = GridCancel.ActionDefine.粘贴;
            // Returns when there is no selection or fewer than two positions. grid2 has already
            // been created, but it is never pushed.
            if (position==null || position.Count<2)return ;          
            
            foreach (Position p in position)
            {
                CellCancel cc = new CellCancel();
                cc.cell = new REsizableCell(richText,this,true);
                // As in SpanCell, an empty slot makes copyCell throw, and the raw position is
                // recorded instead.
                try
                {
                    copyCell(cc.cell, this[p] as REsizableCell);
                    cc.positon = this[p].Range.Start;
                }
                catch
                {
                    cc.positon = p;
                }

            }
            GridCanelClipboard.Add(grid2);
            StepForCancel++;
            if (position.Count > 0)
            {
                // The spans and text are read before the cell is removed. The text is turned into
                // RTF through a RichTextBox that is never shown.
                int columnspan = this[position[0]].ColumnSpan;
                int rowspan = this[position[0]].RowSpan;
                System.Windows.Forms.RichTextBox rtb = new System.Windows.Forms.RichTextBox();
                rtb.Text = this[position[0]].DisplayText;

                RichText ri = new RichText(rtb.Rtf, false);
                this[position[0]].ColumnSpan = 1;
                this[position[0]].RowSpan = 1;
                this[position[0]] = null;

                // When both spans are greater than 1, this loop fills the whole block, and the row
                // loop below fills the same slots again. For example, a span of 2 rows by 3
                // columns at (4,1) fills rows 4-5, columns 1-3 twice.
                if (columnspan > 1)
                {
                    for (int i = 0; i < columnspan; i++)
                    {
                        if (rowspan > 1)
                        {
                            for (int j = 0; j < rowspan; j++)
                            {
                                this[position[0].Row + j, position[0].Column + i] = new REsizableCell(richText,this,true);
                            }
                        }
                        else
                        {
                                this[position[0].Row, position[0].Column + i] = new REsizableCell(richText, this, true);
                        }
                    }
                }
               
               
               
                // Covers spans that are one column wide, such as 3x1. A 1x1 cell matches neither
                // loop, so its slot stays null until FillGridNullCell.
                if (rowspan > 1)
                {
                    for (int j = 0; j < rowspan; j++)
                    {
                        if(columnspan>1)
                        {
                            for(int i=0;i<columnspan;i++)
                            {
                                this[position[0].Row + j, position[0].Column + i] = new REsizableCell(richText,this,true);
                            }
                        }
                        else
                        {
                            this[position[0].Row + j, position[0].Column] = new REsizableCell(richText,this,true);
                        }
                    }
                }
               
                // Puts the original text, as RichText, into the new cell at the top-left slot.
                if(this[position[0].Row,position[0].Column]!=null)
                          this[position[0].Row, position[0].Column].Value =  ri ;
                // Redraws every selected slot so the new cells are painted.
                foreach (Position p in position) InvalidateCell(p);
            }
            // Any slot still null gets a cell here.
            FillGridNullCell();
        }

        #endregion

        #region 复制操作

        /// <summary>
        /// Puts the 控件计算值 of the first selected cell on the system clipboard as text. An empty
        /// string leaves the clipboard unchanged. The code needs a non-empty selection whose first
        /// slot holds a REsizableCell.
        /// </summary>
        private void Copy(object sender, EventArgs e)
        {
            PositionCollection positions = Selection.GetSelectionRegion().GetCellsPositions();
            REsizableCell cell = this[positions[0]] as REsizableCell;
            if (cell.控件计算值 != "")
            {
                Clipboard.Clear();
                Clipboard.SetDataObject(cell.控件计算值);
            }
        }

        #endregion

        #region 粘贴操作

        /// <summary>
        /// Runs only when the clipboard holds text. It pushes a paste record, then writes the text
        /// as RTF RichText into the first selected cell only.
        /// </summary>
        private void Paste(object sender, EventArgs e)
        {
            IDataObject iData = Clipboard.GetDataObject();
            if (iData.GetDataPresent(DataFormats.Text))
            {
                RangeRegion region = Selection.GetSelectionRegion();
                PositionCollection positions = region.GetCellsPositions();

                GridCancel gridcpoy = new GridCancel();
                gridcpoy.Status = GridCancel.ActionDefine.粘贴;
                foreach (Position p in positions)
                {
                    CellCancel cc = new CellCancel();
                    cc.cell = new REsizableCell(richText, this,true);
                    copyCell(cc.cell, (this[p] as REsizableCell));
                    // Reads Range.Start from every selected slot, so every slot must be non-null
                    // here.
                    cc.positon = this[p].Range.Start;
                }

                GridCanelClipboard.Add(gridcpoy);
                StepForCancel++;
                System.Windows.Forms.RichTextBox rtbox = new System.Windows.Forms.RichTextBox();
                    rtbox.Text = (string) iData.GetData(DataFormats.Text);
                RichText rich=new RichText(rtbox.Rtf, false);
                this[positions[0]].Value=rich;
            }
        }

        /// <summary>
        /// 在当前选择的单元格区域粘贴剪切板中的内容（需先 copyallcells 或者 ctrl+c）
        /// </summary>
        public void PasteSelectCells(object sender, EventArgs e)
        {
            // PasteSelectCells pastes a block copied earlier into cellsClipborad, anchored at the
            // first selected position. Each cell's offset is its range start minus StartPosition.
            // For example, a block that started at (2,3) places a cell copied from (3,5) at anchor
            // + (1,2).
            if(cellsClipborad.startCell==null)
            {
                MessageBox.Show("请先复制单元格");
                return;
                }
            RangeRegion region = Selection.GetSelectionRegion();
            PositionCollection positions = region.GetCellsPositions();

            if (positions.Count <= 0) return;
            Position position=positions[0];

            // The block fits when enough rows and columns remain from the anchor. For example, 10
            // rows with anchor row 7 leaves 3 rows, which fits at most 3 copied rows. The target
            // block is then cleared so the pasted cells and their spans land on empty slots.
            if (cellsClipborad.SelectRows <= (RowsCount- position.Row) && cellsClipborad.selectColumns<= (ColumnsCount-position.Column ))
            {
                for(int column =0;column<cellsClipborad.selectColumns;column++)
                {
                    for (int row = 0; row < cellsClipborad.SelectRows; row++)
                    {
                          this[position.Row+row,position.Column+column] = null; 
                    }
                }
                
          
            }
            else
            {
               // Answering No cancels the paste. Answering Yes grows the grid, but in this branch
               // the target block is not cleared.
               if (MessageBox.Show("粘贴位置不够，是否需要自动添加行/列，取消将不粘贴", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

              // For example, with 10 rows, anchor row 8 and 4 copied rows: 3 >= 2, so 4 - 1 = 3
              // rows are added. Because of the else-if, columns grow only when the rows already
              // fit.
              if (cellsClipborad.SelectRows-1 >= RowsCount - position.Row)
                    addRows(cellsClipborad.SelectRows - (RowsCount - position.Row-1));

               else if (cellsClipborad.selectColumns >= ColumnsCount- position.Column )
                    addColumns(cellsClipborad.selectColumns-(ColumnsCount - position.Column));

               
            }




            #region copyall
            // Each copied cell is cloned with copyCell, which also copies its span. The source
            // cell's row height and column width are applied when the source still has a Row and a
            // Column.
            foreach (REsizableCell c in cellsClipborad.Cells)
            { 
                
                
                int row = c.Range.Start.Row - cellsClipborad.StartPosition.Row;
                int column = c.Range.Start.Column - cellsClipborad.StartPosition.Column;
                REsizableCell newcell = new REsizableCell(richText,this, true);
                copyCell(newcell, c);

                // If placing a cell fails, a blank cell is placed instead; if that also fails, the
                // slot is skipped.
                try
                {
                    this[position.Row + row, position.Column + column] = newcell;
                    if (c.Row != null && c.Column != null)
                    {
                        this[position.Row + row, position.Column + column].Row.Height = c.Row.Height;
                        this[position.Row + row, position.Column + column].Column.Width = c.Column.Width;
                    }
                }
                catch
                {
                    try
                    {
                        this[position.Row + row, position.Column + column] = new REsizableCell(richText, this, true);
                    }
                    catch
                    {

                    }
                }
                            }
               
                // Fills any slots still null after the copy.
                FillGridNullCell();
            
#endregion
        }

        public void PasteSelectColumns(object sender, EventArgs e)
        {
            // Inserts the copied columns before the first selected column, and each column keeps
            // its copied width. It refuses when nothing has been copied, when StartPosition has a
            // negative column, or when the source grid has more rows than this grid.
            int[] columnwidth;
            if (cellsClipborad.startCell == null || cellsClipborad.StartPosition.Column < 0)
            {
                MessageBox.Show("请先复制单元格");
                return;
            }

            if (cellsClipborad.CopyGrid.RowsCount > RowsCount)
            {
                MessageBox.Show("源表格行数大于现表格行数！");
                return;
            }
            columnwidth = new int[cellsClipborad.selectColumns];
            // The widths are read from the copied grid's columns at the copied column indexes and
            // reapplied after the cells are filled.
            for (int i = 0; i < cellsClipborad.selectColumns; i++)
            {
                columnwidth[i] = cellsClipborad.CopyGrid.Columns[cellsClipborad.StartPosition.Column + i].Width;
            }
            RangeRegion region = Selection.GetSelectionRegion();
            PositionCollection positions = region.GetCellsPositions();

            if (positions.Count <= 0) return;
            Position position = positions[0];

            // r1 covers this grid's rows, from row 0 to RowsCount - 1, across the copied columns.
            // Only cells whose origin lies inside r1 are picked.
            Range r1 = new Range(new Position(0, cellsClipborad.StartPosition.Column), new Position(RowsCount - 1, cellsClipborad.StartPosition.Column + cellsClipborad.selectColumns - 1));

            List<REsizableCell> cellsToRef = new List<REsizableCell>();
            List<int> cellsToRefColumn = new List<int>();
     
            
            
            for (int column = 0; column < cellsClipborad.selectColumns; column++)
            {
                // Keeps a cell only if its span fits in the copied columns that remain from its
                // column. For example, copying 3 columns, a cell in the second column (column = 1)
                // with ColumnSpan 2 fits, but ColumnSpan 3 does not.
                foreach (REsizableCell cell in cellsClipborad.CopyGrid.GetCellsAtColumn(cellsClipborad.StartPosition.Column+column))
                {
                    if (r1.Contains(cell.Range.Start))
                        if(cell.ColumnSpan <= cellsClipborad.selectColumns - column)
                        {
                            cellsToRef.Add(cell);
                            // Stores how far the cell's origin is from the first copied column, so
                            // it lands at the same offset from the insert point.
                            cellsToRefColumn.Add(cell.Range.Start.Column - cellsClipborad.StartPosition.Column);
                        }
                }
            }


            // Each insert at position.Column pushes the earlier new columns to the right, so the
            // new block runs from position.Column to position.Column + selectColumns - 1.
            for (int i = 0; i < cellsClipborad.selectColumns; i++)
            {
                try
                {
                    this.Columns.Insert(position.Column);
                }
                catch(Exception ex)
                {
                    // If an insert fails, one column at that index is removed, the grid is filled,
                    // and the method returns. Columns inserted earlier in this loop stay.
                    MessageBox.Show("已添加过多列，如果仍需添加新列，请先添加新行！");
                    Columns.Remove(position.Column);
                    FillGridNullCell();
                    return;
                }
            }

            // Each cloned cell goes to the same row it had in the source grid. A failed placement
            // is skipped, and FillGridNullCell fills the slot.
            for(int c=0;c<cellsToRef.Count;c++)
            {
                int row=cellsToRef[c].Range.Start.Row ;
                
                REsizableCell newcell = new REsizableCell(richText, this, true);

                copyCell(newcell, cellsToRef[c]);
                try
                {
                    this[row, position.Column + cellsToRefColumn[c]]=newcell;
                }
                catch
                {
                }
            } 
            FillGridNullCell();
            
            // The widths are applied after FillGridNullCell, so the cells it adds do not change
            // them.
            for (int i = 0; i < cellsClipborad.selectColumns; i++)
            {
                Columns[position.Column + i].Width = columnwidth[i];
            }
        }

        /// <summary>
        /// Copies the RTF held by the source cell's editor, its value, brush, slash flags, spans,
        /// alignment and three strings, and finally assigns the source's View. It throws when
        /// either cell is null or either editor is not an EditorControlBase, and SpanCell and
        /// SpiltSpanCell catch that.
        /// </summary>
        public void copyCell
            (REsizableCell newcell, REsizableCell cell)
        {
          (newcell.Editor as EditorControlBase).rtf = (cell.Editor as EditorControlBase).rtf;
          newcell.Value = cell.Value;
          newcell.HeadBrush = cell.HeadBrush;
          newcell.IsBackSlash = cell.IsBackSlash;
          newcell.isSlashHeader = cell.isSlashHeader;
          newcell.RowSpan = cell.RowSpan;
          newcell.ColumnSpan = cell.ColumnSpan;
          newcell.View.TextAlignment = cell.View.TextAlignment;
          newcell.Str1 = cell.Str1;
          newcell.Str2 = cell.Str2;
          newcell.Str3 = cell.Str3;
          newcell.View = cell.View;
        }

      /// <summary>
      /// Copies only the layout and style fields: brush, slash flags, spans, alignment, the three
      /// strings and View. The editor RTF and Value are not copied.
      /// </summary>
      public void copyCell
          (REsizableCell newcell, REsizableCell cell, bool isNull)
      {
        newcell.HeadBrush = cell.HeadBrush;
        newcell.IsBackSlash = cell.IsBackSlash;
        newcell.isSlashHeader = cell.isSlashHeader;
        newcell.RowSpan = cell.RowSpan;
        newcell.ColumnSpan = cell.ColumnSpan;
        newcell.View.TextAlignment = cell.View.TextAlignment;
        newcell.Str1 = cell.Str1;
        newcell.Str2 = cell.Str2;
        newcell.Str3 = cell.Str3;
        newcell.View = cell.View;
      }

      /// <summary>
      /// Copies only Value, HeadBrush, text alignment and View; spans and slash flags keep the new
      /// cell's own settings.
      /// </summary>
      public void copyCell
            (REsizableCell newcell, REsizableCell cell,string c )
      {
          newcell.Value = cell.Value;
          newcell.HeadBrush = cell.HeadBrush;
          newcell.View.TextAlignment = cell.View.TextAlignment;
          newcell.View = cell.View;
      }

      /// <summary>
      /// Visits every cell column by column and runs autoCaculate on each cell whose 控件类型 is "结果".
      /// An exception from one cell is swallowed so the rest still run. Every slot must hold a
      /// REsizableCell, because the cast result is dereferenced.
      /// </summary>
      private void RefreshCaculate(object sender, EventArgs e)
      {
          for (int i = 0; i < ColumnsCount; i++)
          {
            for (int j = 0; j < RowsCount; j++)
            {
                REsizableCell cell=this[j,i] as REsizableCell;
              if (cell.控件类型 == "结果")
              {
                  try
                  {
                    autoCaculate(cell, ForColumnAutoCaculate, ForRowAutoCaculate,this); 
                  }
                  catch { }
              }
            }
          }

      }

      /// <summary>
      /// Opens a SetGrid form for this grid with Show, so it does not block, and keeps it in
      /// newform.
      /// </summary>
      private void SetThisGrid(object sender, EventArgs e)
      {
          newform = new SetGrid(this);
          newform.Show();
      }
        
        #endregion

    }
}

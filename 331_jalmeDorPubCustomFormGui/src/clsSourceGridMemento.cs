/*
 * Captures a ctlSourceGrid's settings and per-cell content as a memento and rebuilds a grid from
 * it. The constructor copies grid-level settings into a GridInfo, and one xmlCellStyleInfo per
 * cell origin into GridCellxml. GetGrid replays those records onto a new control, while
 * i_mthRestore replays them onto the original control. Both replays use the same order: release
 * existing editors, apply settings including row and column counts, recreate each cell, then apply
 * heights, widths, spans, size and location. Restore is queued through the nested UISync, whose
 * static target each constructor sets to the grid's parent, so the rebuild runs later on the
 * thread that owns that object. DESerializer is a standalone helper that turns XML into an object
 * of a given type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using DevAge;
using System.IO;
using SourceGrid.Cells.Virtual;
using SourceGrid;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// The whole snapshot is taken in the constructor, so a memento reflects the grid as it was at
    /// the moment it was created.
    /// </summary>
    public class clsSourceGridMemento : clsControlMemento
    {

        /// <summary>
        /// Grid-level settings read back by GetGrid and i_mthRestore; assigned once at the end of
        /// the constructor and not changed afterwards.
        /// </summary>
        private GridInfo strGridInfo;
        /// <summary>
        /// The live grid the memento was taken from; i_mthRestore rebuilds this same instance,
        /// whereas GetGrid leaves it alone and builds a new control.
        /// </summary>
        private ctlSourceGrid Grid;
        public clsSourceGridMemento(Control p_ctlSender) :
            base(p_ctlSender)
        {
            // Everything below reads from this reference, so the sender must be a ctlSourceGrid.
            Grid = p_ctlSender as ctlSourceGrid;
            //保存网格的基本信息
            UISync.Init(Grid.Parent);
            // Built in a local that shadows the field and only stored into the field once every
            // setting has been copied.
            GridInfo strGridInfo = new GridInfo();
            strGridInfo.CellTextChangedMode = Grid.单元格自动拉伸模式0为不做处理1为自动增高2为超出范围后在第二行同格子显示;
            strGridInfo.CellTextChangedWhen2CanEdior = Grid.超出范围后在第二行同格子显示第二行是否能编辑;
            strGridInfo.FixedGridWidthHeight = Grid.FixedGridWidthHeight;
            strGridInfo.ForColumnAutoCaculate = Grid.ForColumnAutoCaculate;
            strGridInfo.ForRowAutoCaculate = Grid.ForRowAutoCaculate;
            // Row and column counts are saved so the replay can size the grid before any cell is
            // placed at an index.
            strGridInfo.GridColumnCount = Grid.ColumnsCount;
            strGridInfo.GridMiddle = Grid.是否表格自动居中;
            strGridInfo.GridName = Grid.Name;
            strGridInfo.GridPosition = Grid.Location;
            strGridInfo.GridRowCount = Grid.RowsCount;
            strGridInfo.GridSize = Grid.Size;
            strGridInfo.HeadColumns = Grid.HeadColumns;
            strGridInfo.HeadRow = Grid.HeadRow;
            strGridInfo.PrintMode = Grid.PrintMode;
            strGridInfo.TabIndex = Grid.TabIndex;
            this.strGridInfo = strGridInfo;


            // Maps each row object and column object back to its index, because a cell exposes its
            // Row and Column as objects, not numbers.
            Dictionary<SourceGrid.GridRow, Int32> RowIndex = new Dictionary<SourceGrid.GridRow, Int32>();
            for (int r = 0; r < Grid.Rows.Count; r++)
            {
                RowIndex.Add(Grid.Rows[r], r);
            }
            Dictionary<SourceGrid.ColumnInfo, Int32> ColIndex = new Dictionary<SourceGrid.ColumnInfo, Int32>();
            for (int c = 0; c < Grid.Columns.Count; c++)
            {
                ColIndex.Add(Grid.Columns[c], c);
            }
            //保存 cell 信息
            for (int iRow = 0; iRow < Grid.RowsCount; iRow++)
            {
                for (int iCell = 0; iCell < Grid.ColumnsCount; iCell++)
                {
                    ctlSourceGrid.REsizableCell merCell = Grid[iRow, iCell] as ctlSourceGrid.REsizableCell;
                    // Keeps a cell only where its own row and column indices equal the loop
                    // indices. Example: a cell starting at (1,0) with RowSpan 2, if returned again
                    // at (2,0), has RowIndex 1, not 2, so it is skipped there and stored once.
                    if (ColIndex[merCell.Column] == iCell && RowIndex[merCell.Row] == iRow)
                    {

                        ctlSourceGrid.xmlCellStyleInfo xmlInfo = getCellInfo(merCell, iRow, iCell);
                        GridCellxml.Add(xmlInfo);
                    }
                }
            }
        }
        /// <summary>
        /// One record per saved cell, appended in row-major order by the constructor and replayed
        /// in that same order by GetGrid and i_mthRestore.
        /// </summary>
        private List<ctlSourceGrid.xmlCellStyleInfo> GridCellxml = new List<ctlSourceGrid.xmlCellStyleInfo>();
        /// <summary>
        /// Flattens one cell into an xmlCellStyleInfo. Enum and bool values become strings, colors
        /// become ARGB integers written as text, and nullable members become empty strings instead
        /// of null. Rwindex and clIndex are the origin indices passed in by the constructor.
        /// </summary>
        private ctlSourceGrid.xmlCellStyleInfo getCellInfo(ctlSourceGrid.REsizableCell Cell, int Rwindex, int clIndex)
        {
            ctlSourceGrid.xmlCellStyleInfo xmlInfo = new ctlSourceGrid.xmlCellStyleInfo();
            xmlInfo.align = Cell.View.TextAlignment.ToString();
            xmlInfo.DisplayforSpan = ((ctlSourceGrid.REsizableCell)Cell).DisplayForSpan;
            // Color.ToArgb packs alpha, red, green and blue into one int; for example, opaque
            // white gives -1, stored as the text "-1".
            xmlInfo.backcolor = Cell.View.BackColor.ToArgb().ToString();
            xmlInfo.brush = ((ctlSourceGrid.REsizableCell)Cell).HeadBrush.Color.ToArgb().ToString();
            xmlInfo.cellRowIndex = Rwindex;
            xmlInfo.cellColumnSpan = Cell.ColumnSpan;
            // Height and width come from the cell's row and column, so every cell in one row
            // records the same height.
            xmlInfo.CellHeight = Cell.Row.Height;
            xmlInfo.cellColumnIndex = clIndex;
            xmlInfo.cellRowSpan = Cell.RowSpan;
            xmlInfo.CellWidth = Cell.Column.Width;
            // bool.ToString yields "True" or "False", which Convert.ToBoolean reads back during
            // the replay.
            xmlInfo.IsBackSlash = ((ctlSourceGrid.REsizableCell)Cell).IsBackSlash.ToString();
            xmlInfo.isHeadCell = ((ctlSourceGrid.REsizableCell)Cell).isSlashHeader.ToString();
            xmlInfo.Script = ((ctlSourceGrid.REsizableCell)Cell).effect.ToString();
            xmlInfo.str1 = ((ctlSourceGrid.REsizableCell)Cell).Str1;
            xmlInfo.str2 = ((ctlSourceGrid.REsizableCell)Cell).Str2;
            xmlInfo.str3 = ((ctlSourceGrid.REsizableCell)Cell).Str3;
            xmlInfo.CellsType = ((ctlSourceGrid.REsizableCell)Cell).CellsType;
            xmlInfo.max = ((ctlSourceGrid.REsizableCell)Cell).max;
            xmlInfo.min = ((ctlSourceGrid.REsizableCell)Cell).min;
            // The rich text lives on the cell's editor, so it is read from there rather than from
            // the cell itself.
            xmlInfo.rtf = (((SourceGrid.Cells.Virtual.CellVirtual)Cell).Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf;
            xmlInfo.items = ((ctlSourceGrid.REsizableCell)Cell).Items;
            xmlInfo.IsSignForInfo = ((ctlSourceGrid.REsizableCell)Cell).IsSignForInfo;//组合公式类型
            // Always saved empty, so the replay writes an empty value back whatever the cell held.
            xmlInfo.控件计算值 = "";//组合公式类型
            // These four members are stringified when present and saved as empty strings when
            // null, so the record never carries null for them.
            if (((ctlSourceGrid.REsizableCell)Cell).分组 != null)
                xmlInfo.分组 = ((ctlSourceGrid.REsizableCell)Cell).分组.ToString();
            else
                xmlInfo.分组 = "";
            if (((ctlSourceGrid.REsizableCell)Cell).控件类型 != null)
                xmlInfo.控件类型 = ((ctlSourceGrid.REsizableCell)Cell).控件类型.ToString();
            else
                xmlInfo.控件类型 = "";
            if (((ctlSourceGrid.REsizableCell)Cell).计算公式 != null)
                xmlInfo.计算公式 = ((ctlSourceGrid.REsizableCell)Cell).计算公式.ToString();
            else
                xmlInfo.计算公式 = "";
            if (((ctlSourceGrid.REsizableCell)Cell).变量名 != null)
                xmlInfo.变量名 = ((ctlSourceGrid.REsizableCell)Cell).变量名.ToString();
            else
                xmlInfo.变量名 = "";
            return xmlInfo;
        }


        //使用反序列化的方式，从xml产生对象
        public static T DESerializer<T>(string strXML) where T : class
        {
            // Reads strXML through an XmlReader with DTD processing prohibited and no resolver,
            // then deserializes it with an XmlSerializer for T. Any exception, and any result that
            // is not a T, gives null, so callers check for null rather than catch.
            try
            {
                using (System.IO.StringReader sr = new System.IO.StringReader(strXML))
                using (XmlReader xr = XmlReader.Create(sr, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    XmlSerializer xmldes = new XmlSerializer(typeof(T));
                    return xmldes.Deserialize(xr) as T;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        /// <summary>
        /// 根据保存的信息返回网格控件
        /// </summary>
        /// <returns></returns>
        public ctlSourceGrid GetGrid()
        {
            // Builds a fresh ctlSourceGrid from the saved data without touching the captured Grid.
            // Unlike i_mthRestore it runs synchronously and returns the new control, which has no
            // parent until the caller adds it.
            GridInfo strGridInfo = this.strGridInfo;
            ctlSourceGrid grid = new ctlSourceGrid();
            #region 释放所有格子对象
            // Clears whatever cells the new grid starts with. For each non-null cell, the editor's
            // hosted control is disposed if it is not already disposed, then the editor itself is
            // disposed, then the slot is set to null.
            for (int i = 0; i < grid.RowsCount; i++)
            {
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    if (grid[i, j] != null)
                    {
                        if (grid[i, j].Editor != null) 
                        {
                            if (grid[i, j].Editor != null)
                                if (((SourceGrid.Cells.Editors.RichTextBox)grid[i, j].Editor).mControl != null)
                                    if (!((SourceGrid.Cells.Editors.RichTextBox)grid[i, j].Editor).mControl.IsDisposed)
                                        ((SourceGrid.Cells.Editors.RichTextBox)grid[i, j].Editor).Control.Dispose();

                            if (grid[i, j].Editor != null)
                            { 
                                grid[i, j].Editor.Dispose();

                                grid[i, j].Editor = null;

                            }
                        }
                        grid[i, j] = null;
                    }
                }
            }        
            #endregion

            // Settings are applied before any cell is created; ColumnsCount and RowsCount in
            // particular come first so that grid[windex, cindex] below is within range.
            grid.单元格自动拉伸模式0为不做处理1为自动增高2为超出范围后在第二行同格子显示 = strGridInfo.CellTextChangedMode;
            grid.超出范围后在第二行同格子显示第二行是否能编辑 = strGridInfo.CellTextChangedWhen2CanEdior;
            grid.FixedGridWidthHeight = strGridInfo.FixedGridWidthHeight;
            grid.ForColumnAutoCaculate = strGridInfo.ForColumnAutoCaculate;
            grid.ForRowAutoCaculate = strGridInfo.ForRowAutoCaculate;
            grid.ColumnsCount = strGridInfo.GridColumnCount;
            grid.是否表格自动居中 = strGridInfo.GridMiddle;
            grid.Name = strGridInfo.GridName;
            grid.RowsCount = strGridInfo.GridRowCount;
            grid.HeadColumns = strGridInfo.HeadColumns;
            grid.HeadRow = strGridInfo.HeadRow;
            grid.PrintMode = strGridInfo.PrintMode;
            grid.TabIndex = strGridInfo.TabIndex;
            // Filled per cell and applied in bulk after the loop, so heights, widths and spans are
            // set only once all cells exist.
            List<ctlSourceGrid.RowInfo> lstRw = new List<ctlSourceGrid.RowInfo>();
            List<ctlSourceGrid.ColumnInfo> lstClm = new List<ctlSourceGrid.ColumnInfo>();
            List<ctlSourceGrid.CellSpanCollection> lstSpan = new List<ctlSourceGrid.CellSpanCollection>();
            foreach (ctlSourceGrid.xmlCellStyleInfo ce in GridCellxml)
            {
                // A failure on one record skips only that record. The row, column and span entries
                // are added at the end of the block, so a cell that throws contributes no size or
                // span, and the loop moves on.
                try
                {
                    //信息提取
                    int windex = ce.cellRowIndex;
                    int cindex = ce.cellColumnIndex;
                    int spancs = ce.cellColumnSpan;
                    int spanrs = ce.cellRowSpan;
                    int height = ce.CellHeight;
                    int width = ce.CellWidth;
                    string rtf = ce.rtf;
                    string align = ce.align;
                    //对齐方式
                    DevAge.Drawing.ContentAlignment alignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    if (align.Trim() == "MiddleLeft")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    }
                    else if (align.Trim() == "MiddleCenter")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    }
                    else if (align.Trim() == "MiddleRight")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    }
                    else if (align.Trim() == "TopLeft")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.TopLeft;
                    }
                    else if (align.Trim() == "TopCenter")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.TopCenter;
                    }
                    else if (align.Trim() == "TopRight")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.TopRight;
                    }
                    else if (align.Trim() == "BottomLeft")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.BottomLeft;
                    }
                    else if (align.Trim() == "BottomCenter")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.BottomCenter;
                    }
                    else if (align.Trim() == "BottomRight")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.BottomRight;
                    }
                    // Parses the "True" or "False" text written by getCellInfo.
                    bool isHeadCell = Convert.ToBoolean(ce.isHeadCell);
                    string str1 = ce.str1;
                    string str2 = ce.str2;
                    string str3 = ce.str3;
                        // The cell is created with false as its last argument here, while
                        // i_mthRestore passes true; the rtf is then also copied onto the new
                        // cell's editor.
                        grid[windex, cindex] = new ctlSourceGrid.REsizableCell(new DevAge.Windows.Forms.RichText(rtf, false), grid,false);
                        ((grid[windex, cindex] as SourceGrid.Cells.Virtual.CellVirtual).Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf = ce.rtf;
                        (grid[windex, cindex] as ctlSourceGrid.REsizableCell).Str1 = str1; (grid[windex, cindex] as ctlSourceGrid.REsizableCell).Str2 = str2; (grid[windex, cindex] as ctlSourceGrid.REsizableCell).Str3 = str3;
                        (grid[windex, cindex] as ctlSourceGrid.REsizableCell).isSlashHeader = isHeadCell;
                        (grid[windex, cindex] as ctlSourceGrid.REsizableCell).IsBackSlash = Convert.ToBoolean(ce.IsBackSlash);
                    (grid[windex, cindex] as  SourceGrid.Cells.Virtual.CellVirtual).View.TextAlignment = alignment;


                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).控件计算值 = ce.控件计算值;//组合公式类型
                    bool displayforspan = false;
                    displayforspan = ce.DisplayforSpan;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).DisplayForSpan = displayforspan;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).IsSignForInfo = ce.IsSignForInfo;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).CellsType = ce.CellsType;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).max = ce.max;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).min = ce.min;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).Items = ce.items;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).分组 = ce.分组;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).控件类型 = ce.控件类型;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).计算公式 = ce.计算公式;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).变量名 = ce.变量名;

                    // One row entry and one column entry per saved cell, so a row holding three
                    // saved cells yields three entries with the same index and height.
                    ctlSourceGrid.RowInfo rowInfo = new ctlSourceGrid.RowInfo();
                    rowInfo.RowHeight = height;
                    rowInfo.rowIndex = windex;
                    lstRw.Add(rowInfo);
                    ctlSourceGrid.ColumnInfo colInfo = new ctlSourceGrid.ColumnInfo();
                    colInfo.columnIndex = cindex;
                    colInfo.ColumnWidth = width;
                    lstClm.Add(colInfo);
                    // Records the origin, spans and size, so SpanCell can span the cell over the
                    // positions it covered when saved.
                    ctlSourceGrid.CellSpanCollection calculateSpan = new ctlSourceGrid.CellSpanCollection();
                    calculateSpan.position = new SourceGrid.Position(windex, cindex);
                    calculateSpan.RowSpan = spanrs;
                    calculateSpan.ColumnSpan = spancs;
                    calculateSpan.width = width;
                    calculateSpan.height = height;
                    lstSpan.Add(calculateSpan);
                }
                catch { }
            }

            grid.setCellWidthAndHeight(lstRw, lstClm);//设置宽高度
            grid.SpanCell(lstSpan);//设置合并格子
            // Size and Location are set after sizes and spans are applied, so the saved values are
            // what the control ends with.
            grid.Size = strGridInfo.GridSize;
            grid.Location = strGridInfo.GridPosition;
            return grid;
        }

        /// <summary>
        /// Static holder for one ISynchronizeInvoke shared by every memento. Init must run before
        /// Execute, and this class's constructor does that.
        /// </summary>
        public class UISync
        {
            static ISynchronizeInvoke Sync;
            public static void Init(ISynchronizeInvoke sync)
            {
                Sync = sync;
            }

            public static void Execute(Action action)
            {
                // BeginInvoke queues the action on the thread that owns Sync and returns at once,
                // without waiting for it to finish.
                Sync.BeginInvoke(action, null);
            }
        }
        /// <summary>
        /// Rebuilds the captured Grid itself rather than a new control. The work is posted through
        /// UISync, so it runs after this method returns, against the target the most recently
        /// constructed memento set.
        /// </summary>
        public override void i_mthRestore()
        {
            clsSourceGridMemento.UISync.Execute(() =>
            {
                GridInfo strGridInfo = this.strGridInfo;
                ctlSourceGrid grid = null;

                // Works on the live control, so its existing cells, editors and settings are
                // replaced in place.
                grid = Grid;

                #region 释放所有格子对象
                // Editors and their hosted controls are disposed before the cells are dropped, so
                // replacing every cell does not leave those controls open.
                for (int i = 0; i < grid.RowsCount; i++)
                {
                    for (int j = 0; j < grid.ColumnsCount; j++)
                    {
                        if (grid[i, j] != null)
                        {
                            if (grid[i, j].Editor != null)
                            {
                                if (grid[i, j].Editor != null)
                                    if (((SourceGrid.Cells.Editors.RichTextBox)grid[i, j].Editor).mControl != null)
                                        if (!((SourceGrid.Cells.Editors.RichTextBox)grid[i, j].Editor).mControl.IsDisposed)
                                            ((SourceGrid.Cells.Editors.RichTextBox)grid[i, j].Editor).Control.Dispose();

                                if (grid[i, j].Editor != null)
                                {
                                    grid[i, j].Editor.Dispose();

                                    grid[i, j].Editor = null;

                                }
                            }
                            grid[i, j] = null;
                        }
                    }
                }       
                #endregion

                grid.单元格自动拉伸模式0为不做处理1为自动增高2为超出范围后在第二行同格子显示 = strGridInfo.CellTextChangedMode;
                grid.超出范围后在第二行同格子显示第二行是否能编辑 = strGridInfo.CellTextChangedWhen2CanEdior;
                grid.FixedGridWidthHeight = strGridInfo.FixedGridWidthHeight;
                grid.ForColumnAutoCaculate = strGridInfo.ForColumnAutoCaculate;
                grid.ForRowAutoCaculate = strGridInfo.ForRowAutoCaculate;
                // As in GetGrid, counts are set before the cell loop. There is no per-record try
                // block here, so an exception from one record ends the queued action.
                grid.ColumnsCount = strGridInfo.GridColumnCount;
                grid.是否表格自动居中 = strGridInfo.GridMiddle;
                grid.Name = strGridInfo.GridName;
                grid.RowsCount = strGridInfo.GridRowCount;
                grid.HeadColumns = strGridInfo.HeadColumns;
                grid.HeadRow = strGridInfo.HeadRow;
                grid.PrintMode = strGridInfo.PrintMode;
                grid.TabIndex = strGridInfo.TabIndex;
                List<ctlSourceGrid.RowInfo> lstRw = new List<ctlSourceGrid.RowInfo>();
                List<ctlSourceGrid.ColumnInfo> lstClm = new List<ctlSourceGrid.ColumnInfo>();
                List<ctlSourceGrid.CellSpanCollection> lstSpan = new List<ctlSourceGrid.CellSpanCollection>();
                foreach (ctlSourceGrid.xmlCellStyleInfo ce in GridCellxml)
                {
                    //信息提取
                    int windex = ce.cellRowIndex;
                    int cindex = ce.cellColumnIndex;
                    int spancs = ce.cellColumnSpan;
                    int spanrs = ce.cellRowSpan;
                    int height = ce.CellHeight;
                    int width = ce.CellWidth;
                    string rtf = ce.rtf;
                    string align = ce.align;
                    //对齐方式
                    DevAge.Drawing.ContentAlignment alignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    if (align.Trim() == "MiddleLeft")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    }
                    else if (align.Trim() == "MiddleCenter")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    }
                    else if (align.Trim() == "MiddleRight")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    }
                    else if (align.Trim() == "TopLeft")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.TopLeft;
                    }
                    else if (align.Trim() == "TopCenter")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.TopCenter;
                    }
                    else if (align.Trim() == "TopRight")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.TopRight;
                    }
                    else if (align.Trim() == "BottomLeft")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.BottomLeft;
                    }
                    else if (align.Trim() == "BottomCenter")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.BottomCenter;
                    }
                    else if (align.Trim() == "BottomRight")
                    {
                        alignment = DevAge.Drawing.ContentAlignment.BottomRight;
                    }
                    bool isHeadCell = Convert.ToBoolean(ce.isHeadCell);
                    string str1 = ce.str1;
                    string str2 = ce.str2;
                    string str3 = ce.str3;
                    // Same cell construction as in GetGrid, except the last argument is true.
                    grid[windex, cindex] = new ctlSourceGrid.REsizableCell(new DevAge.Windows.Forms.RichText(rtf, false), grid, true);
                    ((grid[windex, cindex] as SourceGrid.Cells.Virtual.CellVirtual).Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf = ce.rtf;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).Str1 = str1; (grid[windex, cindex] as ctlSourceGrid.REsizableCell).Str2 = str2; (grid[windex, cindex] as ctlSourceGrid.REsizableCell).Str3 = str3;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).isSlashHeader = isHeadCell;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).IsBackSlash = Convert.ToBoolean(ce.IsBackSlash);
                    (grid[windex, cindex] as SourceGrid.Cells.Virtual.CellVirtual).View.TextAlignment = alignment;


                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).控件计算值 = ce.控件计算值;//组合公式类型
                    bool displayforspan = false;
                    displayforspan = ce.DisplayforSpan;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).DisplayForSpan = displayforspan;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).IsSignForInfo = ce.IsSignForInfo;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).CellsType = ce.CellsType;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).max = ce.max;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).min = ce.min;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).Items = ce.items;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).分组 = ce.分组;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).控件类型 = ce.控件类型;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).计算公式 = ce.计算公式;
                    (grid[windex, cindex] as ctlSourceGrid.REsizableCell).变量名 = ce.变量名;

                    ctlSourceGrid.RowInfo rowInfo = new ctlSourceGrid.RowInfo();
                    rowInfo.RowHeight = height;
                    rowInfo.rowIndex = windex;
                    lstRw.Add(rowInfo);
                    ctlSourceGrid.ColumnInfo colInfo = new ctlSourceGrid.ColumnInfo();
                    colInfo.columnIndex = cindex;
                    colInfo.ColumnWidth = width;
                    lstClm.Add(colInfo);
                    ctlSourceGrid.CellSpanCollection calculateSpan = new ctlSourceGrid.CellSpanCollection();
                    calculateSpan.position = new SourceGrid.Position(windex, cindex);
                    calculateSpan.RowSpan = spanrs;
                    calculateSpan.ColumnSpan = spancs;
                    calculateSpan.width = width;
                    calculateSpan.height = height;
                    lstSpan.Add(calculateSpan);
                }

                grid.setCellWidthAndHeight(lstRw, lstClm);//设置宽高度
                grid.SpanCell(lstSpan);//设置合并格子
                grid.Size = strGridInfo.GridSize;
                grid.Location = strGridInfo.GridPosition;
                // Requests a repaint so the replaced cells are drawn; GetGrid has no such step
                // because its grid is new.
                grid.Invalidate();
            });
        }


        /// <summary>
        /// 信息保存
        /// </summary>
        [Serializable]
        public class GridInfo
        {
            /// <summary>
            /// Each field is copied from one grid property in the constructor and written back
            /// unchanged to the same property by both replays.
            /// </summary>
            public int GridRowCount;
            public int GridColumnCount;
            public Size GridSize;
            public Point GridPosition;
            public int TabIndex;
            public string GridName;
            public int HeadColumns;
            public int HeadRow;
            public bool ForRowAutoCaculate;
            public bool ForColumnAutoCaculate;
            public bool GridMiddle;
            //性质配置
            public bool FixedGridWidthHeight;
            public int CellTextChangedMode;
            public bool CellTextChangedWhen2CanEdior;
            //固定grid的宽高度，单元格是否拉伸一六两项性质配置
            public bool PrintMode;
        }


    }
}

/*
 * Converts a ctlSourceGrid's cell layout into a compressed XML string and rebuilds a grid from one
 * or more such strings. ReadXML walks the grid, records each cell's text, span, type, limits and
 * row/column size as CellInfo entries inside a GridInfo, serializes that with XmlSerializer,
 * checks that the XML reads back, and then gzips it into Base64. The Write overloads reverse this.
 * They decode the string, and fall back to plain XML when decoding fails. They grow the grid by
 * cloning its last row or column through m_AddRow/m_AddColumn, or shrink it by setting counts.
 * Then they fill the cells and pass the collected spans and sizes to the grid's sizing, spanning
 * and null-filling methods, in that order, while rendering is switched off.
 */
namespace jalmeDor.Pub.CustomForm.Gui
{
    using System;
    using System.IO;
    using jalmeDor;
    using jalmeDor.Pub.Utility;
    using System.Xml.Serialization;
    using System.Drawing;
    using System.Collections.Generic;
    using DevAge.Windows.Forms;
    using System.Windows.Forms;
    using System.IO.Compression;

    public class ctlSourceGridOpr : IControlOpr
    {
        /// <summary>
        /// One RichText instance handed to the constructor of every REsizableCell this class
        /// creates, so all of them receive the same object.
        /// </summary>
        private static RichText richText = new RichText("", false);

        /// <summary>
        /// Root of the saved data. ColumnCount and RowCount are the grid's counts when saved, the
        /// old counts are its FirstLoad counts, and Cells holds one entry per recorded cell. The
        /// attributes make XmlSerializer write it as a root element with no namespace.
        /// </summary>
        [Serializable, XmlType(AnonymousType = true), XmlRoot(Namespace = "", IsNullable = false)]
        public class GridInfo
        {
            public string ctlName;
            public int ColumnCount;
            public int RowCount;
            public int oldColumnCount;
            public int oldRowCount;
            public List<CellInfo> Cells = new List<CellInfo>();
        }
        /// <summary>
        /// One recorded cell. RowIndex and ColumnIndex are where the Write methods place it. Rtf is
        /// the painted rich text, and rowHeight and columnWidth are the sizes of the cell's own row
        /// and column when saved.
        /// </summary>
        [Serializable, XmlType(AnonymousType = true)]
        public class CellInfo
        {
            public DevAge.Drawing.ContentAlignment Alignment;
            public int RowIndex;
            public int ColumnIndex;
            public string Rtf;
            public int rowHeight;
            public int columnWidth;
            public int rowspan;
            public int columnspan;
            public ctlSourceGrid.REsizableCell.CellType CellType;
            public float min;
            public float max;
            public List<string> Items;
            public SourceGrid.Position position;
            public bool DisplayforSpan = false;
        }

        // ReadXML读取表单的xml插入到模板数据里
        public string ReadXML(Control p_ctl)
        {
                // 将网格信息整理成要保存的数据列表
                GridInfo gridinfo = new GridInfo();
                // The control is assumed to be a ctlSourceGrid; any other control makes grid null
                // and the next line throws.
                ctlSourceGrid grid = p_ctl as ctlSourceGrid;

                gridinfo.ColumnCount = grid.ColumnsCount;
                gridinfo.RowCount = grid.RowsCount;
                gridinfo.oldColumnCount = grid.FirstLoadColumnCount;
                gridinfo.oldRowCount = grid.FirstLoadRowCount;
                gridinfo.ctlName = grid.Name;

                // Pass one records cells row by row. Pass two, after this loop, adds placeholders
                // for columns that got no entry. Both passes exist so that every row and column
                // leaves at least one entry carrying its size.
                for (int i = 0; i < grid.RowsCount; i++)
                {
                    int height = 10;
                    bool CellHaveValue = false;

                    for (int j = 0; j < grid.ColumnsCount; j++)
                    {

                        int width = 10;
                        ctlSourceGrid.REsizableCell cell;
                        // Only REsizableCell instances are recorded; empty slots and other cell
                        // kinds are skipped.
                        if (grid[i, j] is SourceGrid.Cells.Cell)
                        {
                            cell = grid[i, j] as ctlSourceGrid.REsizableCell;
                            if (cell == null) { continue; }
                        }
                        else
                        {
                            continue;
                        }


                        // A merged cell is reachable from every slot it covers, so only the slot
                        // at the top-left of its range records it. For example, a cell spanning
                        // (2,3)-(3,4) is saved once, at i=2, j=3.
                        if (cell.Range.Start.Row != i || cell.Range.Start.Column != j)
                            continue;
                        // Cells with a null Value are skipped in both branches below and do not
                        // mark the row as having content.
                        if (cell.Value == null)
                        {
                            continue;
                        }
                        // A cell with painted text or a span value above zero is always recorded.
                        // Otherwise it is recorded only when its type is not ReadAndWrite, so a
                        // blank ordinary editable cell leaves no entry.
                        if ((cell.stringForPaint != null && cell.stringForPaint != "") || cell.RowSpan > 0 || cell.ColumnSpan > 0)
                        {
                            // 添加数据
                            CellInfo ci = new CellInfo();
                            // With no catch here, an exception while filling ci still adds the
                            // partly filled entry in finally and then leaves ReadXML.
                            try
                            {

                                CellHaveValue = true;
                                ci.RowIndex = i;
                                ci.ColumnIndex = j;
                                ci.rowspan = cell.RowSpan;
                                ci.columnspan = cell.ColumnSpan;
                                ci.position = new SourceGrid.Position(i, j);
                                ci.CellType = cell.CellsType;
                                ci.max = cell.max;
                                ci.min = cell.min;
                                ci.Items = cell.Items;
                                ci.DisplayforSpan = cell.DisplayForSpan;
                                ci.Rtf = cell.stringForPaint;
                                ci.Alignment = cell.View.TextAlignment;
                                width = grid.Columns.GetWidth(j);
                                height = grid.Rows.GetHeight(i);

                                ci.rowHeight = height;
                                ci.columnWidth = width;
                            }
                            finally
                            {
                                gridinfo.Cells.Add(ci);
                            }
                        }
                        else
                        {
                            // The same copy as above, but this try has an empty catch, so a
                            // failure adds the partly filled entry and the loop goes on.
                            if (cell.CellsType != ctlSourceGrid.REsizableCell.CellType.ReadAndWrite)
                            {
                                CellInfo ci = new CellInfo();
                                try
                                {

                                    CellHaveValue = true;
                                    ci.RowIndex = i;
                                    ci.ColumnIndex = j;
                                    ci.rowspan = cell.RowSpan;
                                    ci.columnspan = cell.ColumnSpan;
                                    ci.position = new SourceGrid.Position(i, j);
                                    ci.CellType = cell.CellsType;
                                    ci.max = cell.max;
                                    ci.min = cell.min;
                                    ci.Items = cell.Items;
                                    ci.DisplayforSpan = cell.DisplayForSpan;

                                    ci.Rtf = cell.stringForPaint;
                                    ci.Alignment = cell.View.TextAlignment;
                                    width = grid.Columns.GetWidth(j);
                                    height = grid.Rows.GetHeight(i);

                                    ci.rowHeight = height;
                                    ci.columnWidth = width;
                                }
                                catch
                                {

                                }
                                finally
                                {

                                    gridinfo.Cells.Add(ci);
                                }
                            }

                        }
                    }
                    // When no cell of row i was recorded, the cell in the last column is saved
                    // instead, so the row's height survives. For example, in a 4-column grid with
                    // an empty row 2, the entry is for (2,3).
                    if (!CellHaveValue)
                    {
                        CellInfo ci = new CellInfo();
                        try
                        {

                            // Assumes the last-column slot of the row holds an REsizableCell; the
                            // try/finally adds ci even if this throws.
                            ctlSourceGrid.REsizableCell cell = grid[i, grid.ColumnsCount - 1] as ctlSourceGrid.REsizableCell;


                            ci.RowIndex = i;
                            ci.ColumnIndex = grid.ColumnsCount - 1;
                            ci.rowspan = cell.RowSpan;
                            ci.columnspan = cell.ColumnSpan;
                            ci.CellType = cell.CellsType;
                            ci.max = cell.max;
                            ci.min = cell.min;
                            ci.Items = cell.Items;
                            ci.position = new SourceGrid.Position(i, grid.ColumnsCount - 1);
                            ci.DisplayforSpan = cell.DisplayForSpan;
                            ci.Rtf = cell.stringForPaint;
                            ci.Alignment = cell.View.TextAlignment;
                            int cw = grid.Columns.GetWidth(grid.ColumnsCount - 1);
                            height = grid.Rows.GetHeight(i);

                            ci.rowHeight = height;
                            ci.columnWidth = cw;
                        }
                        finally
                        {
                            gridinfo.Cells.Add(ci);
                        }
                    }
                }
                // Pass two scans all entries gathered so far for each column. For a column with
                // none, it takes the cell in the last row, but only when that cell's range starts
                // there.
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    bool colHaveValue = false;
                    foreach (CellInfo cii in gridinfo.Cells)
                    {
                        if (cii.ColumnIndex == j) colHaveValue = true;
                    }
                    if (!colHaveValue)
                    {
                        ctlSourceGrid.REsizableCell cell = grid[grid.RowsCount - 1, j] as ctlSourceGrid.REsizableCell;
                        // If the last-row slot belongs to a span starting higher up, the column is
                        // skipped rather than saving a cell that is not at its own origin.
                        if (cell.Range.Start != new SourceGrid.Position(grid.RowsCount - 1, j)) continue;
                        CellInfo ci = new CellInfo();
                        try
                        {
                            // RowIndex is written as 0 while position holds the last row. The
                            // Write methods place cells by RowIndex and ColumnIndex.
                            ci.RowIndex = 0;
                            ci.ColumnIndex = j;
                            ci.rowspan = cell.RowSpan;
                            ci.CellType = cell.CellsType;
                            ci.max = cell.max;
                            ci.min = cell.min;
                            ci.Items = cell.Items;
                            ci.columnspan = cell.ColumnSpan;
                            ci.position = new SourceGrid.Position(grid.RowsCount - 1, j);
                            ci.DisplayforSpan = cell.DisplayForSpan;
                            ci.Rtf = cell.stringForPaint;
                            ci.Alignment = cell.View.TextAlignment;
                            int cw = grid.Columns.GetWidth(j);
                            int ch = grid.Rows.GetHeight(grid.RowsCount - 1);

                            ci.rowHeight = ch;
                            ci.columnWidth = cw;
                        }
                        finally
                        {
                            gridinfo.Cells.Add(ci);
                        }
                    }
                }
                string result = string.Empty;
                bool isSe = false;
                // Up to ten attempts. Each one serializes the GridInfo to a UTF-8 XML string, then
                // deserializes that string as a check, and compresses it only if the check
                // succeeds.
                for (int i = 0; i < 10; i++)
                {
                    using (System.IO.MemoryStream xmlStream = new System.IO.MemoryStream())
                    {
                        Type type = gridinfo.GetType();
                        System.Xml.Serialization.XmlSerializer formatter = new System.Xml.Serialization.XmlSerializer(gridinfo.GetType());
                        formatter.Serialize(xmlStream, gridinfo);
                        byte[] buffer = xmlStream.ToArray();
                        result = System.Text.Encoding.UTF8.GetString(buffer, 0, buffer.Length);
                    }
                    // The read-back result is discarded; it only proves that the XML parses as a
                    // GridInfo before the string is compressed.
                    try
                    {
                        using (StringReader read = new StringReader(result))
                        {
                            XmlSerializer s = new XmlSerializer(typeof(GridInfo));
                            GridInfo _GridInfo = s.Deserialize(read) as GridInfo;
                        }



                        isSe = true;
                        // isSe is set before compressing. If CompressString throws, the catch logs
                        // and retries while result still holds the uncompressed XML.
                        result = CompressString(result);
                    }
                    catch (Exception ex)
                    {
                        // A failed check or compression is logged and the loop tries again. An
                        // exception from Serialize itself is outside this try and leaves the
                        // method.
                        new jalmeDor.Pub.Utility.clsLogText().LogError("表单序列化出错，" + ex.Message);
                        continue;
                    }
                    break;
                }
                // After ten failures the user is warned and result is whatever the last attempt
                // left, uncompressed XML. The Write methods accept that form through their
                // plain-XML fallback.
                if (!isSe) MessageBox.Show("表单序列化出错！", "警告");
                return result;
        }

        #region 对字符串进行压缩与解压缩

        /// <summary>
        /// 对字符串进行Base64解码和解压缩
        /// 采用UTF-8编码
        /// </summary>
        /// <param name="str">压缩并用Base64编码的字符串</param>
        /// <returns>解压缩后的原字符串</returns>
        public static string DecompressString(string str)
        {
            string outStr = "";
            // Convert.FromBase64String throws FormatException when the input is not Base64, such
            // as raw XML; the Write methods use that exception to switch to plain XML.
            byte[] sb = Convert.FromBase64String(str);
            byte[] outStrByte = Decompress(sb);
            outStr = System.Text.Encoding.GetEncoding("UTF-8").GetString(outStrByte);
            return outStr;
        }

        /// <summary>
        /// 对字符串进行压缩和转换成Base64编码字符串
        /// 采用UTF-8编码
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <returns>压缩后并用Base64编码的字符串</returns>
        public static string CompressString(string str)
        {
            string outStr = "";
            // The inverse of DecompressString: UTF-8 bytes, then gzip, then Base64, so a round
            // trip returns the original text.
            byte[] inStrByte = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(str);
            byte[] outStrByte = ctlSourceGridOpr.Compress(inStrByte);
            outStr = Convert.ToBase64String(outStrByte);
            return outStr;
        }

        /// <summary>
        /// 压缩字节数组
        /// </summary>
        /// <param name="data">原字节数组</param>
        /// <returns>压缩后的字节数组</returns>
        public static byte[] Compress(byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // leaveOpen is true so that closing the GZipStream writes the gzip trailer without
                // closing ms, which is still read below.
                GZipStream zipStream = new GZipStream(ms, CompressionMode.Compress, true);
                zipStream.Write(data, 0, data.Length);
                // Close must come before reading ms; before it, the compressor may still hold data
                // that has not reached the stream.
                zipStream.Close();

                // Copies the whole compressed buffer out of ms from position 0.
                byte[] buffer = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(buffer, 0, buffer.Length);

                ms.Close();

                return buffer;
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception that carries only the message, so the original
                // exception type is lost to callers.
                throw new Exception(ex.Message);
            }
        }

        /// <summary> 
        /// 解压缩字节数组
        /// </summary>
        /// <param name="data">压缩后的字节数组</param>
        /// <returns>解压缩后的原字节数组</returns>
        public static byte[] Decompress(byte[] data)
        {
            try
            {
                MemoryStream ms = new MemoryStream(data);
                // leaveOpen is true, so ms is closed separately after the loop.
                GZipStream zipStream = new GZipStream(ms, CompressionMode.Decompress, true);

                MemoryStream msreader = new MemoryStream();
                // Output is read in 4096-byte chunks until Read returns 0, so any compressed
                // length can be expanded without knowing the original size first.
                byte[] buffer = new byte[0x1000];
                while (true)
                {
                    int reader = zipStream.Read(buffer, 0, buffer.Length);
                    if (reader <= 0)
                    {
                        break;
                    }
                    msreader.Write(buffer, 0, reader);
                }
                zipStream.Close();
                ms.Close();
                msreader.Position = 0;
                // ToArray returns the full contents regardless of Position, so the reset on the
                // previous line does not change the result.
                buffer = msreader.ToArray();
                msreader.Close();
                return buffer;
            }
            catch (Exception ex)
            {
                // As in Compress, invalid gzip data surfaces as a plain Exception with only the
                // message.
                throw new Exception(ex.Message);
            }

        }

        #endregion
        #region 序列化反序列化私有函数
        /// <summary>
        /// Parses GridInfo XML. Malformed XML yields null instead of an exception, so callers must
        /// check the result.
        /// </summary>
        public static GridInfo DESerializer(string strXML)
        {
            try
            {
                using (StringReader read = new StringReader(strXML))
                {

                    XmlSerializer s = new XmlSerializer(typeof(GridInfo));
                    object _GridInfo = s.Deserialize(read);
                    return _GridInfo as GridInfo;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Appends one row by copying the last row. It builds a one-cell clipboard anchored at the
        /// last row's first cell and pastes it with CopyRows after that same row.
        /// </summary>
        private void m_AddRow(ctlSourceGrid SelectGrid)
        {
            if (SelectGrid == null) return;
            CellsClipboard Clipboard = new CellsClipboard();
            // Only the anchor cell is placed in the clipboard; CopyRows collects the row's cells
            // from the grid itself using the clipboard's start row and SelectRows.
            Clipboard.Cells.Add(SelectGrid[SelectGrid.RowsCount - 1, 0] as ctlSourceGrid.REsizableCell);
            Clipboard.selectColumns = 1;
            Clipboard.SelectRows = 1;
            Clipboard.startCell = SelectGrid[SelectGrid.RowsCount - 1, 0] as ctlSourceGrid.REsizableCell;
            SourceGrid.PositionCollection poss = new SourceGrid.PositionCollection();
            //选择第一格
            poss.Add(new SourceGrid.Position(SelectGrid.RowsCount - 1, 0));
            CopyRows(Clipboard, poss, SelectGrid);
        }
        /// <summary>
        /// Appends one column the same way, anchored at the top cell of the last column and pasted
        /// with PasteSelectColumns to its right.
        /// </summary>
        private void m_AddColumn(ctlSourceGrid SelectGrid)
        {
            if (SelectGrid == null) return;
            CellsClipboard Clipboard = new CellsClipboard();
            Clipboard.Cells.Add(SelectGrid[0, SelectGrid.ColumnsCount - 1] as ctlSourceGrid.REsizableCell);
            Clipboard.selectColumns = 1;
            Clipboard.SelectRows = 1;
            Clipboard.startCell = SelectGrid[0, SelectGrid.ColumnsCount - 1] as ctlSourceGrid.REsizableCell;
            SourceGrid.PositionCollection poss = new SourceGrid.PositionCollection();
            //选择第一格
            poss.Add(new SourceGrid.Position(0, SelectGrid.ColumnsCount - 1));
            PasteSelectColumns(Clipboard, poss, SelectGrid);
        }
        /// <summary>
        /// Inserts Clipboard.SelectRows new rows directly below poss[0]. It copies into them the
        /// cells of the same number of rows starting at the clipboard's start row, and then their
        /// heights.
        /// </summary>
        private void CopyRows(CellsClipboard Clipboard, SourceGrid.PositionCollection poss, ctlSourceGrid SelectGrid)
        {
            #region MyRegion
            // Cells expose row and column objects, not numbers, so these maps turn them into
            // indices. They are built before any insertion, so lookups give the positions from
            // before the new rows.
            Dictionary<SourceGrid.GridRow, int> rs = new Dictionary<SourceGrid.GridRow, int>();
            for (int i = 0; i < SelectGrid.Rows.Count; i++)
            {
                rs.Add(SelectGrid.Rows[i], i);
            }
            Dictionary<SourceGrid.ColumnInfo, int> cs = new Dictionary<SourceGrid.ColumnInfo, int>();
            for (int i = 0; i < SelectGrid.Columns.Count; i++)
            {
                cs.Add(SelectGrid.Columns[i], i);
            }



            SourceGrid.Position FirstPosition = poss[0];
            // Covers the copied rows across every column. For example, with a start row of 4 and
            // SelectRows 1 in a 6-column grid, the range is (4,0)-(4,5).
            SourceGrid.Range rangeToCover = new SourceGrid.Range(new SourceGrid.Position(Clipboard.StartPosition.Row, 0), new SourceGrid.Position(Clipboard.StartPosition.Row + Clipboard.SelectRows - 1, SelectGrid.ColumnsCount - 1));

            List<ctlSourceGrid.REsizableCell> covercells = new List<ctlSourceGrid.REsizableCell>();
            for (int i = 0; i < Clipboard.SelectRows; i++)
            {
                foreach (SourceGrid.Cells.ICellVirtual cell in SelectGrid.GetCellsAtRow(Clipboard.StartPosition.Row + i))
                {
                    ctlSourceGrid.REsizableCell rcell = cell as ctlSourceGrid.REsizableCell;
                    if (rangeToCover.Contains(new SourceGrid.Position(rs[rcell.Row], cs[(SourceGrid.ColumnInfo)rcell.Column])))
                    {
                        // Only cells whose row span fits inside the copied block are cloned. A
                        // span reaching past it is skipped, and its slots are later filled with
                        // blank cells.
                        if (rcell.RowSpan <= Clipboard.SelectRows)
                            covercells.Add(rcell);
                    }
                }
            }

            // New rows are inserted only after the source cells are collected, and always at
            // FirstPosition.Row + 1, so each insert pushes the previous new row down.
            for (int i = 0; i < Clipboard.SelectRows; i++)
            {
                SelectGrid.Rows.Insert(FirstPosition.Row + 1);
            }

            foreach (ctlSourceGrid.REsizableCell cell in covercells)
            {
                // Offset of the source cell inside the copied block, taken from the old index map.
                // Row 4 with a start row of 4 gives 0, so its clone goes to FirstPosition.Row + 1.
                int currentrow = rs[cell.Row] - Clipboard.StartPosition.Row;

                int currentcol = cs[(SourceGrid.ColumnInfo)cell.Column];
                // A fresh cell gets the source's content and format through copyCell, so the
                // source cell object is never placed in two slots.
                ctlSourceGrid.REsizableCell c = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
                SelectGrid.copyCell(c, cell);
                try
                {
                    SelectGrid[FirstPosition.Row + 1 + currentrow, currentcol] = c;
                }
                catch
                {
                    // If placing the clone throws, a blank cell takes the slot instead, so one bad
                    // cell does not stop the copy.
                    SelectGrid[FirstPosition.Row + 1 + currentrow, currentcol] = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
                }
            }

            // The block of newly inserted rows. Any slot still empty after the copy gets a blank
            // cell so that the grid has no null slots there.
            SourceGrid.Range r = new SourceGrid.Range(new SourceGrid.Position(FirstPosition.Row + 1, 0), new SourceGrid.Position(FirstPosition.Row + 1 + Clipboard.SelectRows - 1, SelectGrid.ColumnsCount - 1));
            //将未复制的单元格补足
            foreach (SourceGrid.Position pos in r.GetCellsPositions())
            {
                if (SelectGrid[pos] == null) SelectGrid[pos] = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
            }

            for (int i = 0; i < Clipboard.SelectRows; i++)
            {
                // Each new row takes the height of the source row at the same offset.
                SelectGrid.Rows[FirstPosition.Row + i + 1].Height = SelectGrid.Rows[Clipboard.StartPosition.Row + i].Height;
            }
            #endregion
        }
        /// <summary>
        /// Column counterpart of CopyRows. It inserts Clipboard.selectColumns columns right of
        /// poss[0] and clones the cells whose range starts in the copied columns, then sets widths.
        /// </summary>
        public void PasteSelectColumns(CellsClipboard Clipboard, SourceGrid.PositionCollection poss, ctlSourceGrid SelectGrid)
        {
            SourceGrid.Position FirstPosition = poss[0];
            // Spans every row of the copied columns. Unlike CopyRows, containment below is tested
            // on each cell's range start.
            SourceGrid.Range rangeToCover = new SourceGrid.Range(new SourceGrid.Position(0, Clipboard.StartPosition.Column), new SourceGrid.Position(SelectGrid.RowsCount - 1, Clipboard.StartPosition.Column + Clipboard.selectColumns - 1));

            //根据复制内容位置，得到要覆盖的单元格
            List<ctlSourceGrid.REsizableCell> covercells = new List<ctlSourceGrid.REsizableCell>();
            for (int i = 0; i < Clipboard.selectColumns; i++)
            {
                foreach (SourceGrid.Cells.ICellVirtual cell in SelectGrid.GetCellsAtColumn(Clipboard.StartPosition.Column + i))
                {
                    ctlSourceGrid.REsizableCell c = cell as ctlSourceGrid.REsizableCell;
                    if (rangeToCover.Contains(c.Range.Start))
                    {
                        // Cells wider than the copied block are left out, just as CopyRows does
                        // with tall cells.
                        if (c.ColumnSpan <= Clipboard.selectColumns)
                            covercells.Add(c);
                    }
                }
            }

            //插入需要粘贴的新列，不用覆盖之前的内容
            for (int i = 0; i < Clipboard.selectColumns; i++)
            {
                // Columns are inserted after the covered cells are collected, and each insert at
                // the same index pushes earlier new columns right.
                SelectGrid.Columns.Insert(FirstPosition.Column + 1);
            }

            //复制格式和内容到列中
            foreach (ctlSourceGrid.REsizableCell cell in covercells)
            {
                // The clone keeps its source row. currentrow here is in fact the column offset
                // inside the copied block.
                int r = cell.Range.Start.Row;
                int currentrow = cell.Range.Start.Column - Clipboard.StartPosition.Column;

                ctlSourceGrid.REsizableCell c = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);

                SelectGrid.copyCell(c, cell);
                try
                {
                    SelectGrid[r, FirstPosition.Column + 1 + currentrow] = c;
                }
                catch
                {
                    SelectGrid[r, FirstPosition.Column + 1 + currentrow] = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
                }
                // Slots above the clone in its new column that are still empty get blank cells, so
                // the column has no gaps above the copied content.
                for (int i = 0; i < r; i++)
                {
                    if (SelectGrid[i, FirstPosition.Column + 1 + currentrow] == null)
                        SelectGrid[i, FirstPosition.Column + 1 + currentrow] = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
                }
            }

            // The fill-in range starts one column right of the clipboard start. In m_AddColumn the
            // anchor and the paste position are both the last column, so this block is exactly the
            // newly inserted column.
            SourceGrid.Range rmiss = new SourceGrid.Range(new SourceGrid.Position(0, Clipboard.StartPosition.Column + 1), new SourceGrid.Position(SelectGrid.RowsCount - 1, Clipboard.StartPosition.Column + 1 + Clipboard.selectColumns - 1));
            //将未复制的单元格补足
            foreach (SourceGrid.Position pos in rmiss.GetCellsPositions())
            {
                if (SelectGrid[pos] == null) SelectGrid[pos] = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
            }

            for (int i = 0; i < Clipboard.selectColumns; i++)
            {
                // Each new column takes the width of the source column at the same offset.
                SelectGrid.Columns[FirstPosition.Column + i + 1].Width = SelectGrid.Columns[Clipboard.StartPosition.Column + i].Width;
            }
        }
        /// <summary>
        /// A blank cell bound to the shared rich-text instance, used when a saved cell lands on an
        /// empty slot.
        /// </summary>
        public ctlSourceGrid.REsizableCell AddEmptyCell(ctlSourceGrid SelectGrid)
        {
            return new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
        }
        public void Clear(Control p_ctl)
        {
        }

        /// <summary>
        /// Rebuilds the grid from several saved payloads. When the grid has fixed rows and no fixed
        /// columns, the payloads are stacked vertically; when it has any other fixed header, they
        /// are placed side by side; with no fixed rows or columns they all land at the same origin.
        /// </summary>
        public void Write(Control p_ctl, List<string> p_strXMLValues)
        {
            ctlSourceGrid grid = p_ctl as ctlSourceGrid;
            // Rendering stays off while the grid is rebuilt; the finally block turns it back on
            // even after an error or early return.
            grid.OpenRender = false;
            try
            {

                // 将WriteXml写床来的数据反序列化
                List<GridInfo> GridInfoList = new List<GridInfo>() { };
                foreach (string p_strXMLValue in p_strXMLValues)
                {

                    GridInfo gridinfoValue = null;
                    // Each entry is tried first as Base64 gzip. Any failure, such as
                    // FormatException on raw XML, falls back to parsing it as plain XML. An entry
                    // that parses neither way is added as null.
                    try
                    {
                        gridinfoValue = DESerializer(DecompressString(p_strXMLValue));

                    }
                    catch
                    {
                        gridinfoValue = DESerializer(p_strXMLValue);
                    }

                    GridInfoList.Add(gridinfoValue);


                }
                bool isCombRow = false;//判断是否是合并行
                bool isCombCol = false;//判断是否是合并列
                int sRow = GridInfoList[0].RowCount;
                int sCol = GridInfoList[0].ColumnCount; ;
                // The else-if means at most one flag is set: fixed rows with no fixed columns
                // stacks vertically, and any other fixed header places payloads side by side.
                if (grid.FixedRows > 0 && grid.FixedColumns == 0)
                {
                    isCombRow = true;
                }
                else if (grid.FixedRows != 0 || grid.FixedColumns != 0)
                {
                    isCombCol = true;
                }
                if (isCombRow && isCombCol)
                {
                    MessageBox.Show("未能识别的数据，一般是数据与模板冲突，请联系管理员");
                    return;
                }
                // Stacked totals add every payload's RowCount. For example, payloads of 4, 3 and 5
                // rows give sRow = 12, header rows of later payloads included.
                if (isCombRow)
                {
                    for (int i = 1; i < GridInfoList.Count; i++)
                    {
                        GridInfo oneGridInfo = GridInfoList[i];
                        sRow += oneGridInfo.RowCount;
                    }
                }
                if (isCombCol)
                {
                    for (int i = 1; i < GridInfoList.Count; i++)
                    {
                        GridInfo oneGridInfo = GridInfoList[i];
                        sCol += oneGridInfo.ColumnCount;
                    }
                }
                // Growth clones the last row once per missing row. For example, sRow 12 against a
                // first-load count of 6 runs m_AddRow six times; otherwise the count is set
                // directly.
                if ((sRow - grid.FirstLoadRowCount) > 0)
                {
                    for (int i = 0; i < (sRow - grid.FirstLoadRowCount); i++)
                    {
                        m_AddRow(grid);
                    }
                }
                else
                {
                    grid.RowsCount = (sRow);
                }
                if ((sCol - grid.FirstLoadColumnCount) > 0)
                {
                    for (int i = 0; i < (sCol - grid.FirstLoadColumnCount); i++)
                    {
                        m_AddColumn(grid);
                    }
                }
                else
                {
                    grid.ColumnsCount = sCol;
                }


                // Wipes text, editor rich text, paint text and paint rectangle from every existing
                // cell that has a value, so leftover content does not survive where no payload
                // writes.
                for (int i = 0; i < grid.RowsCount; i++)
                {
                    for (int j = 0; j < grid.ColumnsCount; j++)
                    {
                        if (grid[i, j] != null)
                            if (grid[i, j].Value != null)
                            {
                                (grid[i, j].Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf = "";

                                (grid[i, j].Value as RichText).Rtf = "";
                                (grid[i, j] as ctlSourceGrid.REsizableCell).stringForPaint = "";
                                (grid[i, j] as ctlSourceGrid.REsizableCell).RectForPaint = new Rectangle(0, 0, 0, 0);
                            }
                    }

                }




                List<ctlSourceGrid.CellSpanCollection> ranges = new List<ctlSourceGrid.CellSpanCollection>() { };
                List<ctlSourceGrid.RowInfo> SerializableRowInfos = new List<ctlSourceGrid.RowInfo>() { };
                List<ctlSourceGrid.ColumnInfo> SerializableColumnInfos = new  List<ctlSourceGrid.ColumnInfo>() { };
                // Running offsets: after each payload, ri grows by its RowCount when stacking, or
                // ci by its ColumnCount when side by side. They stay 0 in the other direction.
                int ri = 0, ci = 0;
                for (int k = 0; k < GridInfoList.Count; k++)
                {
                    GridInfo gridinfo = GridInfoList[k];
                    foreach (CellInfo cell in gridinfo.Cells)
                    {
                        try
                        {
                            // Header cells are taken from the first payload only. With FixedRows 1
                            // and a first payload of 4 rows, payload two's row 0 would map to row
                            // 4, but it is skipped, and row 1 lands at row 5.
                            if (cell.RowIndex < grid.FixedRows && k > 0)
                                continue;
                            if (cell.ColumnIndex < grid.FixedColumns && k > 0)
                                continue;
                            int cRow = cell.RowIndex + ri;
                            int cCol = cell.ColumnIndex + ci;
                            // Assumes the target slot is not null; a missing slot throws and is
                            // only logged, so that cell is lost.
                            grid[cRow, cCol].Value = new RichText(cell.Rtf, false);
                            (grid[cRow, cCol] as ctlSourceGrid.REsizableCell).stringForPaint = cell.Rtf;
                            (grid[cRow, cCol].Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf = cell.Rtf;
                            // A zero alignment is treated as unset and the template's alignment is
                            // kept.
                            if (cell.Alignment != 0)
                                grid[cRow, cCol].View.TextAlignment = cell.Alignment;
                            (grid[cRow, cCol] as ctlSourceGrid.REsizableCell).DisplayForSpan = cell.DisplayforSpan;
                            ctlSourceGrid.CellSpanCollection csc = new ctlSourceGrid.CellSpanCollection();
                            csc.position = new SourceGrid.Position(cRow, cCol);

                            csc.RowSpan = cell.rowspan;
                            csc.ColumnSpan = cell.columnspan;
                            csc.width = cell.columnWidth;
                            csc.height = cell.rowHeight;
                            ranges.Add(csc);

                            ctlSourceGrid.RowInfo rowInfo = new ctlSourceGrid.RowInfo();
                            rowInfo.RowHeight=cell.rowHeight;
                            rowInfo.rowIndex=cRow;
                            SerializableRowInfos.Add(rowInfo);
                            ctlSourceGrid.ColumnInfo scInfo=new ctlSourceGrid.ColumnInfo();
                           scInfo.columnIndex=cCol;
                           scInfo.ColumnWidth = cell.columnWidth;
                           SerializableColumnInfos.Add(scInfo);
                           (grid[cRow, cCol] as ctlSourceGrid.REsizableCell).min = cell.min;
                           (grid[cRow, cCol] as ctlSourceGrid.REsizableCell).max = cell.max;
                           (grid[cRow, cCol] as ctlSourceGrid.REsizableCell).Items = cell.Items;
                           (grid[cRow, cCol] as ctlSourceGrid.REsizableCell).CellsType = cell.CellType;
                        }
                        catch (Exception e)
                        {
                            clsLogger.Error(e);
                        }
                    }
                    if (isCombRow)
                        ri += gridinfo.RowCount;
                    if (isCombCol)
                        ci += gridinfo.ColumnCount;
                }

                // After the per-cell sizes, the current height of every row and width of every
                // column are appended, so each index has at least one entry even if no saved cell
                // named it.
                for (int i = 0; i < grid.RowsCount; i++)
                {                    
                    ctlSourceGrid.RowInfo sr = new ctlSourceGrid.RowInfo();
                    sr.RowHeight = grid.Rows[i].Height;
                    sr.rowIndex=i;
                    SerializableRowInfos.Add(sr);
                }
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                  ctlSourceGrid.ColumnInfo scInfo=new ctlSourceGrid.ColumnInfo();
                           scInfo.columnIndex=j;
                           scInfo.ColumnWidth = grid.Columns[j].Width;
                           SerializableColumnInfos.Add(scInfo);
                }
                
                // Sizes are applied first, then spans, then empty slots are filled, each step
                // working on the grid the step before it left.
                grid.setCellWidthAndHeight(SerializableRowInfos, SerializableColumnInfos);
             
                grid.SpanCell(ranges);
                grid.FillGridNullCell();
                // When stacking, rows left without content are removed. These include the slots of
                // skipped header rows and the rows padded by the fixed first-load count.
                if (isCombRow)
                {
                    List<int> rows = new List<int>();
                    for (int i = 0; i < grid.RowsCount; i++)
                    {
                        bool rowCanDelete = true;
                        for (int j = 0; j < grid.ColumnsCount; j++)
                        {
                            ctlSourceGrid.REsizableCell cell = grid[i, j] as ctlSourceGrid.REsizableCell;
                            if (cell == null) continue;
                            // Editor rich text already known to show no text is skipped without
                            // reading DisplayText. New empty forms are added to the static
                            // NullContentRtf list, which persists across calls.
                            if(ctlSourceGrid.NullContentRtf.Contains((cell.Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf)){ continue; }
                            if (string.IsNullOrEmpty(cell.DisplayText))
                            {
                                  ctlSourceGrid.NullContentRtf.Add((cell.Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf);
                                continue;
                            }
                            else
                            {
                                rowCanDelete = false;
                                break;

                            }


                        }
                        // A row is removable only when every non-null cell in it shows no text.
                        if (rowCanDelete) rows.Add(i);
                    }
                    int[] r=rows.ToArray();
                    // The row objects are collected before anything is removed, because removing
                    // by index would shift the later indices.
                    SourceGrid.RowInfo[] noSelect = new SourceGrid.RowInfo[r.Length];
                    for (int i = 0; i < noSelect.Length; i++)
                        noSelect[i] = grid.Rows[r[i]];
                    // Each cell's editor is disposed and its slot emptied before the row itself is
                    // removed.
                    foreach (SourceGrid.RowInfo rowinfo in noSelect)
                    {
                        for (int i = 0; i < grid.ColumnsCount; i++)
                        {
                            if (grid[rowinfo.Index, i] != null)
                            {
                                if ((grid[rowinfo.Index, i] as SourceGrid.Cells.ICellVirtual).Editor != null)
                                    (grid[rowinfo.Index, i] as SourceGrid.Cells.ICellVirtual).Editor.Dispose();
                                grid[rowinfo.Index, i] = null;
                            }
                        }
                    }

                    foreach (SourceGrid.RowInfo rowinfo in noSelect)
                    {
                        // rowinfo.Index is read at removal time, so it is the row's current
                        // position after earlier removals.
                        grid.Rows.Remove(rowinfo.Index);
                    }
                    // Focus moves to row 1 only when there is more than one row left.
                    if (grid.RowsCount > 1)
                        grid.Selection.FocusRow(1);
                    grid.Height = grid.getHeight();
                }
                // The control is resized to the grid's computed width and height after all rows
                // and columns are settled.
                grid.Width = grid.getWidth();
                grid.Height = grid.getHeight();
            }
            catch (Exception e)
            {
                // Any failure, including a null payload or a grid of the wrong type, is shown to
                // the user with the inner message when there is one, and the method returns.
                System.Windows.Forms.MessageBox.Show((e.InnerException ?? e).Message);
                return;
            }
            finally
            {
                grid.OpenRender = true;
            }




        }

        /// <summary>
        /// Rebuilds the grid from one saved payload. It uses the same decode, resize, fill and
        /// size/span steps as the list overload, but with no offsets, no header skipping and no row
        /// removal. p_strValue is not read.
        /// </summary>
        public void Write(Control p_ctl, string p_strValue, string p_strXMLValue)
        {
            ctlSourceGrid grid = p_ctl as ctlSourceGrid;
            grid.OpenRender = false;

            try
            {
                GridInfo gridinfo = null;

                // A Base64 gzip string is tried first and plain XML second. If both fail, gridinfo
                // is null, the next access throws, and the outer catch shows the message.
                try
                {
                    gridinfo = DESerializer(DecompressString(p_strXMLValue));

                }
                catch
                {
                    gridinfo = DESerializer(p_strXMLValue);

                }

                // 先确认行列数
                // Row 
                if ((gridinfo.RowCount - grid.FirstLoadRowCount) > 0)
                {
                    // Growth clones the last row once for each row the saved grid has beyond the
                    // first-load count; otherwise RowsCount is set to the saved value.
                    for (int i = 0; i < (gridinfo.RowCount - grid.FirstLoadRowCount); i++)
                    {
                        m_AddRow(grid);
                    }
                }
                else
                {
                    grid.RowsCount = (gridinfo.RowCount);
                }
                // 列相关
                if ((gridinfo.ColumnCount - grid.FirstLoadColumnCount) > 0)
                {
                    for (int i = 0; i < (gridinfo.ColumnCount - grid.FirstLoadColumnCount); i++)
                    {
                        m_AddColumn(grid);
                    }
                }
                else
                {
                    grid.ColumnsCount = gridinfo.ColumnCount;
                }

                // 处理数据                     
                for (int i = 0; i < grid.RowsCount; i++)
                {
                    for (int j = 0; j < grid.ColumnsCount; j++)
                    {
                        if (grid[i, j] != null)
                            if (grid[i, j].Value != null)
                            {
                            }
                    }

                }




                // 设置数据
                // 要存储跨单元格的数据

                List<ctlSourceGrid.CellSpanCollection> ranges = new List<ctlSourceGrid.CellSpanCollection>() { };

                List<ctlSourceGrid.RowInfo> SerializableRowInfos = new List<ctlSourceGrid.RowInfo>() { };
                List<ctlSourceGrid.ColumnInfo> SerializableColumnInfos = new List<ctlSourceGrid.ColumnInfo>() { };
                // Saved cells are written at their recorded indices. An empty slot first gets a
                // blank cell, and its text fields are cleared before the saved text is applied.
                foreach (CellInfo cell in gridinfo.Cells)
                {
                    try
                    {
                        if (grid[cell.RowIndex, cell.ColumnIndex] == null)
                        {
                            grid[cell.RowIndex, cell.ColumnIndex] = AddEmptyCell(grid);
                            (grid[cell.RowIndex, cell.ColumnIndex].Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf = "";

                            (grid[cell.RowIndex, cell.ColumnIndex].Value as RichText).Rtf = "";
                            (grid[cell.RowIndex, cell.ColumnIndex] as ctlSourceGrid.REsizableCell).stringForPaint = "";
                            (grid[cell.RowIndex, cell.ColumnIndex] as ctlSourceGrid.REsizableCell).RectForPaint = new Rectangle(0, 0, 0, 0);
                        }
                        grid[cell.RowIndex, cell.ColumnIndex].Value = new RichText(cell.Rtf, false);
                        (grid[cell.RowIndex, cell.ColumnIndex] as ctlSourceGrid.REsizableCell).stringForPaint = cell.Rtf;
                        (grid[cell.RowIndex, cell.ColumnIndex].Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf = cell.Rtf;
                        // A zero alignment leaves the current alignment in place.
                        if (cell.Alignment != 0)
                            grid[cell.RowIndex, cell.ColumnIndex].View.TextAlignment = cell.Alignment;
                        (grid[cell.RowIndex, cell.ColumnIndex] as ctlSourceGrid.REsizableCell).DisplayForSpan = cell.DisplayforSpan;
                        ctlSourceGrid.CellSpanCollection csc = new ctlSourceGrid.CellSpanCollection();
                        csc.position = new SourceGrid.Position(cell.RowIndex, cell.ColumnIndex);

                        csc.RowSpan = cell.rowspan;
                        csc.ColumnSpan = cell.columnspan;
                        csc.width = cell.columnWidth;
                        csc.height = cell.rowHeight;
                        ranges.Add(csc);

                        ctlSourceGrid.RowInfo rowInfo = new ctlSourceGrid.RowInfo();
                        rowInfo.RowHeight = cell.rowHeight;
                        rowInfo.rowIndex = cell.RowIndex;
                        SerializableRowInfos.Add(rowInfo);
                        ctlSourceGrid.ColumnInfo scInfo = new ctlSourceGrid.ColumnInfo();
                        scInfo.columnIndex = cell.ColumnIndex;
                        scInfo.ColumnWidth = cell.columnWidth;
                        SerializableColumnInfos.Add(scInfo);
                        (grid[cell.RowIndex, cell.ColumnIndex] as ctlSourceGrid.REsizableCell).min = cell.min;
                        (grid[cell.RowIndex, cell.ColumnIndex] as ctlSourceGrid.REsizableCell).max = cell.max;
                        (grid[cell.RowIndex, cell.ColumnIndex] as ctlSourceGrid.REsizableCell).Items = cell.Items;
                        (grid[cell.RowIndex, cell.ColumnIndex] as ctlSourceGrid.REsizableCell).CellsType = cell.CellType;
                    }
                    catch (Exception e)
                    {
                        // A failure for one cell is logged and the remaining cells are still
                        // written.
                        clsLogger.Error(e);
                    }
                }

                // Appends every row's current height and every column's width, so each index has
                // at least one size entry.
                for (int i = 0; i < grid.RowsCount; i++)
                {
                    ctlSourceGrid.RowInfo sr = new ctlSourceGrid.RowInfo();
                    sr.RowHeight = grid.Rows[i].Height;
                    sr.rowIndex = i;
                    SerializableRowInfos.Add(sr);
                }
                for (int j = 0; j < grid.ColumnsCount; j++)
                {
                    ctlSourceGrid.ColumnInfo scInfo = new ctlSourceGrid.ColumnInfo();
                    scInfo.columnIndex = j;
                    scInfo.ColumnWidth = grid.Columns[j].Width;
                    SerializableColumnInfos.Add(scInfo);
                }

                // Same order as the list overload: sizes first, then spans over the sized grid,
                // then filling of null slots.
                grid.setCellWidthAndHeight(SerializableRowInfos, SerializableColumnInfos);
                grid.SpanCell(ranges);
                grid.FillGridNullCell();


                grid.Width = grid.getWidth();
                grid.Height = grid.getHeight();
                // Only records the editor rich text of cells that show no text into the shared
                // NullContentRtf list; no rows are removed here.
                for (int i = 0; i < grid.RowsCount; i++)
                {
                    for (int j = 0; j < grid.ColumnsCount; j++)
                    {
                        ctlSourceGrid.REsizableCell cell = grid[i, j] as ctlSourceGrid.REsizableCell;
                        if (cell == null) continue;
                        if (ctlSourceGrid.NullContentRtf.Contains((cell.Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf)) { continue; }
                        if (string.IsNullOrEmpty(cell.DisplayText))
                        {
                            ctlSourceGrid.NullContentRtf.Add((cell.Editor as SourceGrid.Cells.Editors.EditorControlBase).rtf);
                          
                            continue;
                        }


                    }
                }

            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show((e.InnerException ?? e).Message);
                return;
            }
            finally
            {
                grid.OpenRender = true;
            }
        }




        /// <summary>
        /// Returns the control's Name rather than its content; cell data is read through ReadXML.
        /// </summary>
        public string Read(Control p_ctl)
        {
            ctlSourceGrid grid = p_ctl as ctlSourceGrid;
            return grid.Name;
        }
   
    }
}

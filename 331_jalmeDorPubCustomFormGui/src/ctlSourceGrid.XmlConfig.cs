/*
 * Rebuilds the grid's layout and cells from a saved XML element, handling two file layouts. The
 * try branch reads the newer layout, which is marked by a NewVision attribute: each Cell node is
 * either a full style cell (XmlCellType 1) or a copy entry (2 or 3) that reuses the style of
 * another cell by its position. It clears the grid, places full cells at once, and then applies
 * copies from the styles it has gathered. Any exception in that branch sends control to the catch
 * branch, which re-reads the same XML as the older layout where every Cell carries its full style.
 * Both branches end the same way: they pass the gathered row and column sizes and the span list to
 * setCellWidthAndHeight and SpanCell, then take the control size from getHeight and getWidth.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using DevAge.Windows.Forms;
using SourceGrid.Cells.Controllers;
using System.IO;
using System.Xml.Serialization;
using SourceGrid.Cells;
using DevAge.Drawing;
using SourceGrid.Cells.Views;


namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class ctlSourceGrid : SourceGrid.Grid,infPublicFuntion
    {
        /// <summary>
        /// 读取带有样式信息的表格XML文件
        /// </summary>
        public void ConfigMe(XmlTextReader p_objReader)
        {

            // Spans gathered from both full and copied cells, applied together by SpanCell once
            // every cell exists, so that merging does not hide cells that are still to be placed.
            List<CellSpanCollection> collection = new List<CellSpanCollection>();
            // Styles of full (type 1) cells in document order; copy entries look up their source
            // cell here by its row and column.
            List<xmlCellStyleInfo> listStyle = new List<xmlCellStyleInfo>();
            // Copy entries (types 2 and 3), resolved only after every Cell node has been read.
            List<xmlSaveStyleInfo> listSaveStyle = new List<xmlSaveStyleInfo>();
            // Keeps the element's outer XML once it has been read, so the catch branch can parse
            // it again after the reader has moved past it.
            string odl = null;

            try
            {
                // Only the presence of NewVision matters: if it is absent, GetAttribute returns
                // null and ToString throws, which sends the whole load to the older-layout catch
                // branch.
                p_objReader.GetAttribute("NewVision").ToString();

                // The fixed-size settings are optional; each is assigned only when its attribute
                // exists, so older files keep the current values.
                if (p_objReader.GetAttribute("FixedGridWidthHeight") != null)
                    FixedGridWidthHeight = Convert.ToBoolean(p_objReader.GetAttribute("FixedGridWidthHeight"));
                if (p_objReader.GetAttribute("FixedGridHeight") != null)
                    FixedGridHeight = Convert.ToInt32(p_objReader.GetAttribute("FixedGridHeight"));
                // The fixed width is not stored; while it is fixed the grid's width is held at it,
                // so the saved WIDTH is that width.
                if (p_objReader.GetAttribute("FixedGridHeight") != null)
                    FixedGridWidth = Convert.ToInt32(p_objReader.GetAttribute("WIDTH"));
                // Optional edit-behaviour flags, assigned only when present, like the fixed-size
                // settings.
                if (p_objReader.GetAttribute("CellTextChangedWhen2CanEdior") != null)
                    CellTextChangedWhen2CanEdior = Convert.ToBoolean(p_objReader.GetAttribute("CellTextChangedWhen2CanEdior"));
                if (p_objReader.GetAttribute("CellTextChangedMode") != null)
                    CellTextChangedMode = Convert.ToInt32(p_objReader.GetAttribute("CellTextChangedMode"));

                // NAME and TEXT are required here: a missing one makes ToString throw and drops
                // the load into the catch branch.
                Name = p_objReader.GetAttribute("NAME").ToString();

                // Convert.ToInt32 and Convert.ToBoolean turn a missing (null) attribute into 0 or
                // false, so absent geometry and flags take those values rather than failing.
                Top = Convert.ToInt32(p_objReader.GetAttribute("TOP"));
                Left = Convert.ToInt32(p_objReader.GetAttribute("LEFT"));
                Width = (int)(Convert.ToInt32(p_objReader.GetAttribute("WIDTH")));
                Height = (int)(Convert.ToInt32(p_objReader.GetAttribute("HEIGHT")));
                Text = p_objReader.GetAttribute("TEXT").ToString();
                // A missing PRINTMODE already yields false, so this guard only catches a value
                // that is not a valid boolean, which keeps the current PrintMode.
                try { PrintMode = Convert.ToBoolean(p_objReader.GetAttribute("PRINTMODE")); }
                catch { };
                GridMiddle = Convert.ToBoolean(p_objReader.GetAttribute("GridMiddle"));
                HeadRow = Convert.ToInt32(p_objReader.GetAttribute("HeadRow"));
                HeadColumns = Convert.ToInt32(p_objReader.GetAttribute("HeadColumns"));
                // The header row and column counts also become the grid's fixed rows and columns.
                FixedColumns = HeadColumns;
                FixedRows = HeadRow;
                ForRowAutoCaculate = Convert.ToBoolean(p_objReader.GetAttribute("ForRowAutoCaculate"));
                ForColumnAutoCaculate = Convert.ToBoolean(p_objReader.GetAttribute("ForColumnAutoCaculate"));
                // The counts must be set before the clearing loops below, which run over exactly
                // this range.
                ColumnsCount = Convert.ToInt32(p_objReader.GetAttribute("ColumnsCount"));
                RowsCount = Convert.ToInt32(p_objReader.GetAttribute("RowsCount"));
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading the fragment does not fetch external DTDs or entities.
                doc.XmlResolver = null;

                // ReadOuterXml moves the reader past the element, so the text is kept in odl for
                // the catch branch.
                odl = p_objReader.ReadOuterXml();
                doc.LoadXml(odl);

                // Empties every cell and zeroes every row height and column width, so the grid
                // shows only what this file defines.
                for (int i = 0; i < this.RowsCount; i++)
                {
                    for (int j = 0; j < this.ColumnsCount; j++)
                    {
                        this[i, j] = null;
                    }
                }
                for (int i = 0; i < this.RowsCount; i++)
                {
                    this.Rows[i].Height = 0;
                }
                for (int i = 0; i < this.ColumnsCount; i++)
                {
                    this.Columns[i].Width = 0;
                }
                XmlNodeList nodeList = doc.ChildNodes;
                List<RowInfo> rowInfoList = new List<RowInfo>();
                List<ColumnInfo> columnInfoList = new List<ColumnInfo>();
                // The parsed fragment holds one root element (the grid); only its child elements
                // named Cell are handled and all other children are skipped.
                foreach (XmlNode node in nodeList[0].ChildNodes)
                {

                    // XmlCellType must be present on every Cell; if it is missing, the indexer
                    // returns null, reading Value throws, and the whole load restarts in the catch
                    // branch.
                    if (node.Name == "Cell")
                    {
                        //当版本是1.1时
                        if (node.Attributes["XmlCellType"].Value.ToString() == "1")
                        {
                            // Collects this cell's settings alongside the cell itself, so copy
                            // entries can later copy the same style onto other positions.
                            xmlCellStyleInfo xmlstyle = new xmlCellStyleInfo();
                            int cellRowIndex = Convert.ToInt32(node.Attributes["CellRowIndex"].Value.ToString());
                            int cellColumnIndex = Convert.ToInt32(node.Attributes["CellColumnIndex"].Value.ToString());

                            int cellColumnSpan = Convert.ToInt32(node.Attributes["CellColumnSpan"].Value.ToString());
                            int cellRowSpan = Convert.ToInt32(node.Attributes["CellRowSpan"].Value.ToString());

                            int cellHeight = Convert.ToInt32(node.Attributes["CellHeight"].Value.ToString());
                            int cellWidth = Convert.ToInt32(node.Attributes["CellWidth"].Value.ToString());

                            String cellText = node.Attributes["CellText"].Value.ToString();

                            String align1 = node.Attributes["align"].Value.ToString();
                            // Any align text that matches none of the nine names below (after
                            // trimming) leaves MiddleCenter.
                            DevAge.Drawing.ContentAlignment contentAlign = DevAge.Drawing.ContentAlignment.MiddleCenter;

                            if (align1.Trim() == "MiddleLeft")
                            {
                                contentAlign = DevAge.Drawing.ContentAlignment.MiddleLeft;
                            }
                            else if (align1.Trim() == "MiddleCenter")
                            {
                                contentAlign = DevAge.Drawing.ContentAlignment.MiddleCenter;
                            }
                            else if (align1.Trim() == "MiddleRight")
                            {
                                contentAlign = DevAge.Drawing.ContentAlignment.MiddleRight;
                            }
                            else if (align1.Trim() == "TopLeft")
                            {
                                contentAlign = DevAge.Drawing.ContentAlignment.TopLeft;
                            }
                            else if (align1.Trim() == "TopCenter")
                            {
                                contentAlign = DevAge.Drawing.ContentAlignment.TopCenter;
                            }
                            else if (align1.Trim() == "TopRight")
                            {
                                contentAlign = DevAge.Drawing.ContentAlignment.TopRight;
                            }
                            else if (align1.Trim() == "BottomLeft")
                            {
                                contentAlign = DevAge.Drawing.ContentAlignment.BottomLeft;
                            }
                            else if (align1.Trim() == "BottomCenter")
                            {
                                contentAlign = DevAge.Drawing.ContentAlignment.BottomCenter;
                            }
                            else if (align1.Trim() == "BottomRight")
                            {
                                contentAlign = DevAge.Drawing.ContentAlignment.BottomRight;
                            }
                            // isHeadCell and str1 to str3 are required; an unparsable or missing
                            // value throws and falls to the catch branch.
                            Boolean isHeadCell = Convert.ToBoolean(node.Attributes["isHeadCell"].Value.ToString());
                            String str1 = node.Attributes["str1"].Value.ToString();
                            String str2 = node.Attributes["str2"].Value.ToString();
                            String str3 = node.Attributes["str3"].Value.ToString();
                            // The cell is created first and then cast back from the indexer, so
                            // each following assignment goes to the REsizableCell that was just
                            // placed.
                            this[cellRowIndex, cellColumnIndex] = new REsizableCell(new RichText(cellText, false), this, true);
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).Str1 = str1;
                            xmlstyle.str1 = str1;
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).Str2 = str2;
                            xmlstyle.str2 = str2;
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).Str3 = str3;
                            xmlstyle.str3 = str3;
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).isSlashHeader = isHeadCell;
                            xmlstyle.isHeadCell = isHeadCell.ToString();

                            // IsBackSlash is optional; when it is absent, the cell and
                            // xmlstyle.IsBackSlash keep their defaults.
                            if (node.Attributes["IsBackSlash"] != null)
                            {
                                ((REsizableCell)this[cellRowIndex, cellColumnIndex]).IsBackSlash = Convert.ToBoolean(node.Attributes["IsBackSlash"].Value.ToString());
                                xmlstyle.IsBackSlash = node.Attributes["IsBackSlash"].Value.ToString();

                            }
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).View.TextAlignment = contentAlign;
                            // The alignment is stored under its enum name, which the copy step
                            // later matches against the same nine names.
                            xmlstyle.align = contentAlign.ToString();
                            if (isHeadCell)
                            {
                                // A header cell needs headfont and headfontsize; the size is
                                // parsed as a double and narrowed to float for the Font
                                // constructor.
                                String stryahao = node.Attributes["headfont"].Value.ToString();
                                float floatyahao = (float)Convert.ToDouble(node.Attributes["headfontsize"].Value.ToString());
                                xmlstyle.headfontsize = node.Attributes["headfontsize"].Value.ToString();
                                System.Drawing.Font yahaoFont = new System.Drawing.Font(stryahao, floatyahao);
                                ((REsizableCell)this[cellRowIndex, cellColumnIndex]).HeadFont = yahaoFont;
                            }
                            // These attributes are required: a missing one makes the indexer
                            // return null, so reading Value throws and the load moves to the catch
                            // branch.
                            if (node.Attributes["控件计算值"].Value != null)
                            {
                                ((REsizableCell)this[cellRowIndex, cellColumnIndex]).控件计算值 = node.Attributes["控件计算值"].Value.ToString();
                                xmlstyle.控件计算值 = node.Attributes["控件计算值"].Value.ToString();
                            }

                            // These locals also feed xmlstyle, so a missing optional attribute
                            // leaves false in both the cell and its saved style.
                            Boolean IsSignForInfo = false;
                            Boolean displayForSpan = false;
                            // Optional attributes are read inside try with an empty catch: a
                            // missing attribute throws on Value and is swallowed, leaving the
                            // default.
                            try { if (node.Attributes["DisplayForSpan"].Value != null) { displayForSpan = Convert.ToBoolean(node.Attributes["DisplayForSpan"].Value.ToString()); ((REsizableCell)this[cellRowIndex, cellColumnIndex]).DisplayForSpan = displayForSpan; } }
                            catch { }

                            try { if (node.Attributes["IsSignForInfo"].Value != null) { ((REsizableCell)this[cellRowIndex, cellColumnIndex]).IsSignForInfo = Convert.ToBoolean(node.Attributes["IsSignForInfo"].Value.ToString()); IsSignForInfo = ((REsizableCell)this[cellRowIndex, cellColumnIndex]).IsSignForInfo; } }
                            catch { }


                            // A CellsType text that matches no case leaves the enum's default
                            // value, which is still assigned to the cell.
                            REsizableCell.CellType cellType = default(REsizableCell.CellType);
                            try
                            {
                                if (node.Attributes["CellsType"].Value != null)
                                {
                                    string temp = node.Attributes["CellsType"].Value.Trim();
                                    switch (temp)
                                    {
                                        case "ReadAndWrite":
                                            cellType = REsizableCell.CellType.ReadAndWrite;
                                            break;
                                        case "OnlyRead":
                                            cellType = REsizableCell.CellType.OnlyRead;
                                            break;
                                        case "Item":
                                            cellType = REsizableCell.CellType.Item;
                                            break;
                                        case "Range":
                                            cellType = REsizableCell.CellType.Range;
                                            break;
                                    }
                                    ((REsizableCell)this[cellRowIndex, cellColumnIndex]).CellsType = cellType;
                                }
                            }
                            catch
                            { }

                            Boolean isAutographcell = false;
                            try
                            {
                                if (node.Attributes["IsAutographCell"].Value != null)
                                {

                                    string temp = node.Attributes["IsAutographCell"].Value.Trim();
                                    // Only the exact text True after trimming counts; for example
                                    // "true" or "1" leaves the flag false, unlike
                                    // Convert.ToBoolean used elsewhere.
                                    if (temp == "True")
                                        isAutographcell = true;
                                }
                                ((REsizableCell)this[cellRowIndex, cellColumnIndex]).IsAutographCell = isAutographcell;
                            }

                            catch
                            { }
                            // max and min use float.Parse, which follows the current culture; a
                            // missing or unparsable value leaves 0 in xmlstyle.
                            float max = 0;
                            try
                            {
                                if (node.Attributes["max"].Value != null)
                                {
                                    ((REsizableCell)this[cellRowIndex, cellColumnIndex]).max = float.Parse(node.Attributes["max"].Value.ToString());
                                    max = float.Parse(node.Attributes["max"].Value.ToString());
                                }
                            }

                            catch
                            { }

                            float min = 0;
                            try
                            {
                                if (node.Attributes["min"].Value != null)
                                {
                                    ((REsizableCell)this[cellRowIndex, cellColumnIndex]).min = float.Parse(node.Attributes["min"].Value.ToString());
                                    min = float.Parse(node.Attributes["min"].Value.ToString());
                                }
                            }
                            catch
                            { }

                            // The items attribute holds a List<string> serialized with
                            // XmlSerializer; if it is missing or does not deserialize, the cell's
                            // Items is not set while xmlstyle keeps an empty list.
                            List<string> items = new List<string>();
                            try
                            {
                                if (node.Attributes["items"].Value != null)
                                {
                                    using (StringReader sr = new StringReader((string)node.Attributes["items"].Value))
                                    {
                                        XmlSerializer xz = new XmlSerializer(typeof(List<string>));
                                        items = xz.Deserialize(sr) as List<string>;                                        
                                    }
                                    ((REsizableCell)this[cellRowIndex, cellColumnIndex]).Items = items;

                                }
                            }
                            catch
                            {
                            }
                            // 分组, 控件类型, 计算公式 and 变量名 are required in the same way as 控件计算值; a
                            // missing one ends this branch.
                            if (node.Attributes["分组"].Value != null)
                            {
                                ((REsizableCell)this[cellRowIndex, cellColumnIndex]).分组 = node.Attributes["分组"].Value.ToString();
                                xmlstyle.分组 = node.Attributes["分组"].Value.ToString();
                            }
                            if (node.Attributes["控件类型"].Value != null)
                            {
                                ((REsizableCell)this[cellRowIndex, cellColumnIndex]).控件类型 = node.Attributes["控件类型"].Value.ToString();
                                xmlstyle.控件类型 = node.Attributes["控件类型"].Value.ToString();

                            }
                            if (node.Attributes["计算公式"].Value != null)
                            {
                                ((REsizableCell)this[cellRowIndex, cellColumnIndex]).计算公式 = node.Attributes["计算公式"].Value.ToString();
                                xmlstyle.计算公式 = node.Attributes["计算公式"].Value.ToString();

                            }
                            if (node.Attributes["变量名"].Value != null)
                            {
                                ((REsizableCell)this[cellRowIndex, cellColumnIndex]).变量名 = node.Attributes["变量名"].Value.ToString();
                                xmlstyle.变量名 = node.Attributes["变量名"].Value.ToString();
                            }

                            #region 设置样式信息
                            // Each cell sets its row height and column width at once, so when
                            // several cells share a row, the last one read wins for now; every
                            // entry is also queued for setCellWidthAndHeight.
                            RowInfo rowInfo = new RowInfo();
                            rowInfo.RowHeight = cellHeight;
                            xmlstyle.CellHeight = cellHeight;
                            rowInfo.rowIndex = cellRowIndex;
                            xmlstyle.cellRowIndex = cellRowIndex;

                            this.Rows[rowInfo.rowIndex].Height = cellHeight;
                            rowInfoList.Add(rowInfo);

                            ColumnInfo info = new ColumnInfo();
                            info.columnIndex = cellColumnIndex;
                            xmlstyle.cellColumnIndex = cellColumnIndex;
                            info.ColumnWidth = cellWidth;
                            xmlstyle.CellWidth = cellWidth;
                            this.Columns[info.columnIndex].Width = cellWidth;
                            columnInfoList.Add(info);
                            #endregion

                            xmlstyle.IsSignForInfo = IsSignForInfo;
                            xmlstyle.DisplayforSpan = displayForSpan;
                            xmlstyle.max = max;
                            xmlstyle.min = min;
                            xmlstyle.CellsType = cellType;
                            xmlstyle.IsAutographCell = isAutographcell;

                            xmlstyle.items = items;

                            // Only real merges are recorded; span values reach xmlstyle only here,
                            // so a copy of a single cell carries the type's default span.
                            if (cellRowSpan > 1 || cellColumnSpan > 1)
                            {
                                CellSpanCollection CellInfoSpan = new CellSpanCollection();
                                CellInfoSpan.position = new SourceGrid.Position(cellRowIndex, cellColumnIndex);
                                CellInfoSpan.RowSpan = cellRowSpan;
                                xmlstyle.cellRowSpan = cellRowSpan;
                                CellInfoSpan.ColumnSpan = cellColumnSpan;
                                xmlstyle.cellColumnSpan = cellColumnSpan;
                                CellInfoSpan.width = cellWidth;
                                CellInfoSpan.height = cellHeight;
                                collection.Add(CellInfoSpan);

                            }
                            // The style is added after the cell is fully read, so a type 3 entry
                            // can only find sources that appear earlier in the document.
                            listStyle.Add(xmlstyle);
                        }
                        #region  //当版本是1.2时
                        else if (node.Attributes["XmlCellType"].Value.ToString() == "2")
                        {
                            // A type 2 entry records only its own position, its source position
                            // and its own text; all styling is resolved after the loop.
                            xmlSaveStyleInfo xmlsave = new xmlSaveStyleInfo();
                            xmlsave.cellRowIndex = Convert.ToInt32(node.Attributes["CellRowIndex"].Value.ToString());
                            xmlsave.cellColumnIndex = Convert.ToInt32(node.Attributes["CellColumnIndex"].Value.ToString());
                            xmlsave.copyRowIndex = Convert.ToInt32(node.Attributes["CopyCellRowIndex"].Value.ToString());
                            xmlsave.copyColumnIndex = Convert.ToInt32(node.Attributes["CopyCellColumnIndex"].Value.ToString());
                            xmlsave.Value = node.Attributes["CellText"].Value.ToString();
                            listSaveStyle.Add(xmlsave);
                        }
                        else if (node.Attributes["XmlCellType"].Value.ToString() == "3")
                        {
                            // A type 3 entry is recorded like type 2, and also queues its source's
                            // width and height for its own row and column at once.
                            xmlSaveStyleInfo xmlsave = new xmlSaveStyleInfo();
                            xmlsave.cellRowIndex = Convert.ToInt32(node.Attributes["CellRowIndex"].Value.ToString());
                            xmlsave.cellColumnIndex = Convert.ToInt32(node.Attributes["CellColumnIndex"].Value.ToString());
                            xmlsave.copyRowIndex = Convert.ToInt32(node.Attributes["CopyCellRowIndex"].Value.ToString());
                            xmlsave.copyColumnIndex = Convert.ToInt32(node.Attributes["CopyCellColumnIndex"].Value.ToString());
                            xmlsave.Value = node.Attributes["CellText"].Value.ToString();
                            listSaveStyle.Add(xmlsave);
                            // Every earlier style that matches the source position adds one row
                            // entry and one column entry; sources later in the document add
                            // nothing here.
                            foreach (xmlCellStyleInfo style in listStyle)
                            {
                                if (xmlsave.copyRowIndex == style.cellRowIndex && xmlsave.copyColumnIndex == style.cellColumnIndex)
                                {
                                    ColumnInfo info = new ColumnInfo();
                                    info.columnIndex = xmlsave.cellColumnIndex;
                                    info.ColumnWidth = style.CellWidth;
                                    columnInfoList.Add(info);


                                    RowInfo rowInfo = new RowInfo();
                                    rowInfo.RowHeight = style.CellHeight;
                                    rowInfo.rowIndex = xmlsave.cellRowIndex;
                                    rowInfoList.Add(rowInfo);
                                }
                            }
                        }
                        #endregion
                    }
                }

                // Resolves each copy entry against the first full cell at its source position; the
                // break below stops at that match, and an entry with no matching source is
                // skipped.
                foreach (xmlSaveStyleInfo xmlsave in listSaveStyle)
                {
                    foreach (xmlCellStyleInfo style in listStyle)
                    {
                        if (xmlsave.copyRowIndex == style.cellRowIndex && xmlsave.copyColumnIndex == style.cellColumnIndex)
                        {
                            // By default the copy reuses whatever cell is already at the target
                            // position.
                            REsizableCell cell = this[xmlsave.cellRowIndex, xmlsave.cellColumnIndex] as REsizableCell;
                            // A new cell is created unless the source's last spanned row and last
                            // spanned column both lie beyond the target. For example, a source at
                            // (2,3) spanning 2 rows and 2 columns ends at row 3 and column 4: a
                            // target at (2,3) keeps its existing cell, while a target at (5,5)
                            // gets a new one.
                            if (!(style.cellRowIndex + style.cellRowSpan - 1 > xmlsave.cellRowIndex && style.cellColumnIndex + style.cellColumnSpan - 1 > xmlsave.cellColumnIndex))
                            {
                                this[xmlsave.cellRowIndex, xmlsave.cellColumnIndex] = new REsizableCell(richText, this, true);

                                cell = this[xmlsave.cellRowIndex, xmlsave.cellColumnIndex] as REsizableCell;
                            }
                            // When no cell exists at the target, FillGridNullCell is called and
                            // this copy entry is skipped.
                            if (cell == null)
                            {
                                FillGridNullCell();
                                continue;
                            }

                            // A copy inherits the source's merge size, anchored at the copy's own
                            // position.
                            if (style.cellColumnSpan > 1 || style.cellRowSpan > 1)
                            {
                                CellSpanCollection CellInfoSpan = new CellSpanCollection();
                                CellInfoSpan.position = new SourceGrid.Position(xmlsave.cellRowIndex, xmlsave.cellColumnIndex);
                                CellInfoSpan.RowSpan = style.cellRowSpan;
                                CellInfoSpan.ColumnSpan = style.cellColumnSpan;
                                CellInfoSpan.width = style.CellWidth;
                                CellInfoSpan.height = style.CellHeight;
                                collection.Add(CellInfoSpan);
                            }

                            // Turns the stored enum name back into an alignment; an unmatched name
                            // gives MiddleCenter.
                            DevAge.Drawing.ContentAlignment contentAlign1 = DevAge.Drawing.ContentAlignment.MiddleCenter;

                            if (style.align.Trim() == "MiddleLeft")
                            {
                                contentAlign1 = DevAge.Drawing.ContentAlignment.MiddleLeft;
                            }
                            else if (style.align.Trim() == "MiddleCenter")
                            {
                                contentAlign1 = DevAge.Drawing.ContentAlignment.MiddleCenter;
                            }
                            else if (style.align.Trim() == "MiddleRight")
                            {
                                contentAlign1 = DevAge.Drawing.ContentAlignment.MiddleRight;
                            }
                            else if (style.align.Trim() == "TopLeft")
                            {
                                contentAlign1 = DevAge.Drawing.ContentAlignment.TopLeft;
                            }
                            else if (style.align.Trim() == "TopCenter")
                            {
                                contentAlign1 = DevAge.Drawing.ContentAlignment.TopCenter;
                            }
                            else if (style.align.Trim() == "TopRight")
                            {
                                contentAlign1 = DevAge.Drawing.ContentAlignment.TopRight;
                            }
                            else if (style.align.Trim() == "BottomLeft")
                            {
                                contentAlign1 = DevAge.Drawing.ContentAlignment.BottomLeft;
                            }
                            else if (style.align.Trim() == "BottomCenter")
                            {
                                contentAlign1 = DevAge.Drawing.ContentAlignment.BottomCenter;
                            }
                            else if (style.align.Trim() == "BottomRight")
                            {
                                contentAlign1 = DevAge.Drawing.ContentAlignment.BottomRight;
                            }
                            cell.View.TextAlignment = contentAlign1;
                            // The shown text comes from the copy entry, while every other setting
                            // comes from the source style.
                            cell.Value = new RichText(xmlsave.Value, false);
                            // Convert.ToBoolean on a null string gives false, so a source without
                            // IsBackSlash produces false here.
                            cell.IsBackSlash = Convert.ToBoolean(style.IsBackSlash);
                            cell.isSlashHeader = Convert.ToBoolean(style.isHeadCell);
                            cell.Str1 = style.str1;
                            cell.Str2 = style.str2;
                            cell.Str3 = style.str3;
                            cell.max = style.max;
                            cell.DisplayForSpan = style.DisplayforSpan;
                            cell.min = style.min;
                            cell.Items = style.items;
                            cell.CellsType = style.CellsType;
                            cell.IsAutographCell = style.IsAutographCell;
                            cell.变量名 = style.变量名;
                            cell.分组 = style.分组;
                            cell.计算公式 = style.计算公式;
                            cell.控件类型 = style.控件类型;
                            cell.控件计算值 = style.控件计算值;
                            cell.IsSignForInfo = style.IsSignForInfo;


                            // The copy's row and column take the source cell's size directly, in
                            // addition to any sizes queued for setCellWidthAndHeight.
                            this.Rows[xmlsave.cellRowIndex].Height = style.CellHeight;
                            this.Columns[xmlsave.cellColumnIndex].Width = style.CellWidth;

                            // Only the first matching source style is applied.
                            break;
                        }
                    }
                }
                // Sizes must be settled before SpanCell merges cells, and Height and Width are
                // read back from getHeight and getWidth at the end, replacing the HEIGHT and WIDTH
                // read earlier.
                setCellWidthAndHeight(rowInfoList, columnInfoList);
                SpanCell(collection);
                Height = getHeight();
                Width = getWidth();
            }
                catch
            {
                // If the failure happened after ReadOuterXml, the original reader has moved past
                // the element, so a fresh reader is built over the saved text and placed on its
                // root element; otherwise the original reader is still on the element and is
                // reused.
                if (odl != null)
                {
                    p_objReader = new XmlTextReader(new StringReader(odl));
                    p_objReader.MoveToContent();
                }
                // The older layout repeats the same header attributes; any exception from here on
                // leaves ConfigMe, because this branch has no handler.
                if (p_objReader.GetAttribute("FixedGridWidthHeight") != null)
                    FixedGridWidthHeight = Convert.ToBoolean(p_objReader.GetAttribute("FixedGridWidthHeight"));
                if (p_objReader.GetAttribute("FixedGridHeight") != null)
                    FixedGridHeight = Convert.ToInt32(p_objReader.GetAttribute("FixedGridHeight"));
                if (p_objReader.GetAttribute("FixedGridHeight") != null)
                    FixedGridWidth = Convert.ToInt32(p_objReader.GetAttribute("WIDTH"));

                Name = p_objReader.GetAttribute("NAME").ToString();

                Top = Convert.ToInt32(p_objReader.GetAttribute("TOP"));
                Left = Convert.ToInt32(p_objReader.GetAttribute("LEFT"));
                Width = (int)(Convert.ToInt32(p_objReader.GetAttribute("WIDTH")));
                Height = (int)(Convert.ToInt32(p_objReader.GetAttribute("HEIGHT")));
                Text = p_objReader.GetAttribute("TEXT").ToString();
                try { PrintMode = Convert.ToBoolean(p_objReader.GetAttribute("PRINTMODE")); }
                catch { };
                GridMiddle = Convert.ToBoolean(p_objReader.GetAttribute("GridMiddle"));
                HeadRow = Convert.ToInt32(p_objReader.GetAttribute("HeadRow"));
                HeadColumns = Convert.ToInt32(p_objReader.GetAttribute("HeadColumns"));
                FixedColumns = HeadColumns;
                FixedRows = HeadRow;
                ForRowAutoCaculate = Convert.ToBoolean(p_objReader.GetAttribute("ForRowAutoCaculate"));
                ForColumnAutoCaculate = Convert.ToBoolean(p_objReader.GetAttribute("ForColumnAutoCaculate"));
                ColumnsCount = Convert.ToInt32(p_objReader.GetAttribute("ColumnsCount"));
                RowsCount = Convert.ToInt32(p_objReader.GetAttribute("RowsCount"));
                // Loads the element again from whichever reader is in use, so the Cell nodes are
                // read from the start.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(p_objReader.ReadOuterXml());
                // Clears the grid exactly as the try branch does, undoing any cells and sizes the
                // failed attempt had already set.
                for (int i = 0; i < this.RowsCount; i++)
                {
                    for (int j = 0; j < this.ColumnsCount; j++)
                    {
                        this[i, j] = null;
                    }
                }
                for (int i = 0; i < this.RowsCount; i++)
                {
                    this.Rows[i].Height = 0;
                }
                for (int i = 0; i < this.ColumnsCount; i++)
                {
                    this.Columns[i].Width = 0;
                }
                XmlNodeList nodeList = doc.ChildNodes;
                List<RowInfo> rowInfoList = new List<RowInfo>();
                List<ColumnInfo> columnInfoList = new List<ColumnInfo>();
                // In this layout there is no XmlCellType check; every Cell node is a full cell
                // placed at its own position.
                foreach (XmlNode node in nodeList[0].ChildNodes)
                {
                    if (node.Name == "Cell")
                    {
                        int cellRowIndex = Convert.ToInt32(node.Attributes["CellRowIndex"].Value.ToString());
                        int cellColumnIndex = Convert.ToInt32(node.Attributes["CellColumnIndex"].Value.ToString());

                        int cellColumnSpan = Convert.ToInt32(node.Attributes["CellColumnSpan"].Value.ToString());
                        int cellRowSpan = Convert.ToInt32(node.Attributes["CellRowSpan"].Value.ToString());

                        int cellHeight = Convert.ToInt32(node.Attributes["CellHeight"].Value.ToString());
                        int cellWidth = Convert.ToInt32(node.Attributes["CellWidth"].Value.ToString());

                        String cellText = node.Attributes["CellText"].Value.ToString();

                        // fontcolor, cellX and cellY must be present and cellX and cellY must be
                        // integers, since they are parsed here; a missing one throws out of
                        // ConfigMe.
                        String fontColor = node.Attributes["fontcolor"].Value.ToString();
                        String align1 = node.Attributes["align"].Value.ToString();
                        DevAge.Drawing.ContentAlignment contentAlign = DevAge.Drawing.ContentAlignment.MiddleCenter;

                        if (align1.Trim() == "MiddleLeft")
                        {
                            contentAlign = DevAge.Drawing.ContentAlignment.MiddleLeft;
                        }
                        else if (align1.Trim() == "MiddleCenter")
                        {
                            contentAlign = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        }
                        else if (align1.Trim() == "MiddleRight")
                        {
                            contentAlign = DevAge.Drawing.ContentAlignment.MiddleRight;
                        }
                        else if (align1.Trim() == "TopLeft")
                        {
                            contentAlign = DevAge.Drawing.ContentAlignment.TopLeft;
                        }
                        else if (align1.Trim() == "TopCenter")
                        {
                            contentAlign = DevAge.Drawing.ContentAlignment.TopCenter;
                        }
                        else if (align1.Trim() == "TopRight")
                        {
                            contentAlign = DevAge.Drawing.ContentAlignment.TopRight;
                        }
                        else if (align1.Trim() == "BottomLeft")
                        {
                            contentAlign = DevAge.Drawing.ContentAlignment.BottomLeft;
                        }
                        else if (align1.Trim() == "BottomCenter")
                        {
                            contentAlign = DevAge.Drawing.ContentAlignment.BottomCenter;
                        }
                        else if (align1.Trim() == "BottomRight")
                        {
                            contentAlign = DevAge.Drawing.ContentAlignment.BottomRight;
                        }
                        Boolean isHeadCell = Convert.ToBoolean(node.Attributes["isHeadCell"].Value.ToString());
                        String str1 = node.Attributes["str1"].Value.ToString();
                        String str2 = node.Attributes["str2"].Value.ToString();
                        String str3 = node.Attributes["str3"].Value.ToString();
                        int cellX = Convert.ToInt32(node.Attributes["cellX"].Value.ToString());
                        int cellY = Convert.ToInt32(node.Attributes["cellY"].Value.ToString());
                        // The cell is built from the richText field, then its Value is replaced
                        // with this node's text.
                        this[cellRowIndex, cellColumnIndex] = new REsizableCell(richText, this, true);
                        ((REsizableCell)this[cellRowIndex, cellColumnIndex]).Value = new RichText(cellText, false);
                        ((REsizableCell)this[cellRowIndex, cellColumnIndex]).Str1 = str1;
                        ((REsizableCell)this[cellRowIndex, cellColumnIndex]).Str2 = str2;
                        ((REsizableCell)this[cellRowIndex, cellColumnIndex]).Str3 = str3;
                        ((REsizableCell)this[cellRowIndex, cellColumnIndex]).isSlashHeader = isHeadCell;
                        // IsBackSlash is optional here too; when absent, the cell keeps its
                        // default.
                        if (node.Attributes["IsBackSlash"] != null)
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).IsBackSlash = Convert.ToBoolean(node.Attributes["IsBackSlash"].Value.ToString());
                        ((REsizableCell)this[cellRowIndex, cellColumnIndex]).View.TextAlignment = contentAlign;
                        // Header cells need headfont and headfontsize, as in the newer layout.
                        if (isHeadCell)
                        {
                            String stryahao = node.Attributes["headfont"].Value.ToString();
                            float floatyahao = (float)Convert.ToDouble(node.Attributes["headfontsize"].Value.ToString());
                            System.Drawing.Font yahaoFont = new System.Drawing.Font(stryahao, floatyahao);
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).HeadFont = yahaoFont;
                        }

                        // These custom attributes are required: a missing one throws on Value and,
                        // in this branch, ends ConfigMe with the exception.
                        if (node.Attributes["控件计算值"].Value != null)
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).控件计算值 = node.Attributes["控件计算值"].Value.ToString();

                        if (node.Attributes["分组"].Value != null)
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).分组 = node.Attributes["分组"].Value.ToString();
                        if (node.Attributes["控件类型"].Value != null)
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).控件类型 = node.Attributes["控件类型"].Value.ToString();

                        if (node.Attributes["计算公式"].Value != null)
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).计算公式 = node.Attributes["计算公式"].Value.ToString();

                        if (node.Attributes["变量名"].Value != null)
                            ((REsizableCell)this[cellRowIndex, cellColumnIndex]).变量名 = node.Attributes["变量名"].Value.ToString();

                        #region 设置样式信息
                        // As in the try branch, each cell sets its row and column size at once and
                        // also queues it for setCellWidthAndHeight.
                        RowInfo rowInfo = new RowInfo();
                        rowInfo.RowHeight = cellHeight;
                        rowInfo.rowIndex = cellRowIndex;
                        this.Rows[rowInfo.rowIndex].Height = cellHeight;
                        rowInfoList.Add(rowInfo);

                        ColumnInfo info = new ColumnInfo();
                        info.columnIndex = cellColumnIndex;
                        info.ColumnWidth = cellWidth;
                        this.Columns[info.columnIndex].Width = cellWidth;
                        columnInfoList.Add(info);
                        #endregion

                        // Only cells spanning more than one row or column are queued for SpanCell.
                        if (cellRowSpan > 1 || cellColumnSpan > 1)
                        {
                            CellSpanCollection CellInfoSpan = new CellSpanCollection();
                            CellInfoSpan.position = new SourceGrid.Position(cellRowIndex, cellColumnIndex);
                            CellInfoSpan.RowSpan = cellRowSpan;
                            CellInfoSpan.ColumnSpan = cellColumnSpan;
                            CellInfoSpan.width = cellWidth;
                            CellInfoSpan.height = cellHeight;
                            collection.Add(CellInfoSpan);
                        }

                    }
                }
                // Same finish as the newer layout: sizes, then spans, then the control's size from
                // getHeight and getWidth.
                setCellWidthAndHeight(rowInfoList, columnInfoList);
                SpanCell(collection);
                Height = getHeight();
                Width = getWidth();
            }
        }

    }

}

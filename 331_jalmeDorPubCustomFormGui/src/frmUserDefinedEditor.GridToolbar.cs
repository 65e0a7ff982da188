/*
 * Toolbar handlers of the user-defined form editor, each acting on the grid held in SelectGrid.
 * Most handlers flatten the current selection into single cell positions, look up each cell and
 * change it: text color, background, font, superscript or subscript, alignment, or bold, italic
 * and underline. The two color split buttons store the picked colors in the foregroundColor and
 * backgroundColor fields and redraw their icons, and the apply buttons later read those fields, so
 * a color takes effect only after it has been picked. The row and column handlers restructure the
 * grid, then resize it or move the sibling controls in its parent vertically so the layout follows
 * the grid's new height. Most structural handlers call Control_OnPropertyChange with the grid
 * before changing it.
 */
using System;
using jalmeDor.Properties;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using System.Drawing;
using DevAge.Drawing;
using SourceGrid;
using System.Drawing.Imaging;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class frmUserDefinedEditor : frmMDI_Child_Base
    {
        #region 选择字体颜色
        /// <summary>
        /// 当选择选项框中的任一按钮时将发生。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonForegroundColor_Click(object sender, EventArgs e)
        {
            // The selection region is expanded into single positions, so a block selection is
            // colored cell by cell with the last color picked in the foreground split button.
            RangeRegion range = SelectGrid.Selection.GetSelectionRegion();
            PositionCollection postionRange = range.GetCellsPositions();
            for (int i = 0; i < postionRange.Count; i++)
            {
                SourceGrid.Cells.RichTextBox rtCell = getRichTextBoxCell(SelectGrid, postionRange[i]);
                // Only rich-text cells have a SelectionColor, and getRichTextBoxCell returns null
                // for any other kind, so those cells are left as they are.
                if (rtCell != null)
                    rtCell.SelectionColor = foregroundColor;
            }
        }

        /// <summary>
        /// Sets the stored backgroundColor on each selected cell's view, then sets the text color
        /// twice with a repaint after each step. The final text color is the stored
        /// foregroundColor, so applying a background also resets the text of those cells to the
        /// last picked foreground color.
        /// </summary>
        private void toolStripButtonBackgroundColor_Click(object sender, EventArgs e)
        {
            RangeRegion rangeRegion = SelectGrid.Selection.GetSelectionRegion();
            PositionCollection postionRange = rangeRegion.GetCellsPositions();
            for (int i = 0; i < postionRange.Count; i++)
            {
                SourceGrid.Cells.Cell cell = SelectGrid.GetCell(postionRange[i]) as SourceGrid.Cells.Cell;
                if (cell != null)
                {
                    // Only positions that hold a SourceGrid Cell are changed; empty positions are
                    // skipped by the null check.
                    cell.View.BackColor = backgroundColor;
                    getRichTextBoxCell(SelectGrid, postionRange[i]).SelectionColor = Color.White;      //因为有时,字体重叠会出现问题,故先刷新背景
                    SelectGrid.InvalidateCell(postionRange[i]);  //刷新
                    // This second pass sets the real text color, and the repaint after it shows
                    // that color on the new background.
                    getRichTextBoxCell(SelectGrid, postionRange[i]).SelectionColor = foregroundColor;
                    SelectGrid.InvalidateCell(postionRange[i]);  //刷新
                }
            }
        }

        /// <summary>
        /// 当选择工具条上的拆分按钮时将发生。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripSplitButtonForegroundColorPicker_Show(object sender, EventArgs e)
        {
            if (colorDialogBackgroundColor != null)
            {
                colorDialogForegroundColor.ShowDialog();

                // The color is rebuilt from R, G and B only, so its alpha is 255 and the stored
                // foreground color is always fully opaque.
                Color newForegroundColor =
                          Color.FromArgb(colorDialogForegroundColor.Color.R,
                                           colorDialogForegroundColor.Color.G,
                                           colorDialogForegroundColor.Color.B);

                // The stored color is only used later, when the foreground button is clicked;
                // nothing already in the grid changes here.
                foregroundColor = newForegroundColor;
                // The icon is redrawn with the new color, so the toolbar shows which color the
                // foreground button will apply.
                toolStripSplitButtonForegroundColor.Image = CreateForegroundImgPicture();
            }
        }

        /// <summary>
        /// 转换到媒体单元
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        SourceGrid.Cells.RichTextBox getRichTextBoxCell(SourceGrid.Grid grid, Position pos)
        {
            // The as-cast yields null for an empty position or any other cell type; the loops that
            // test for null use this to skip cells that are not rich text.
            return grid.GetCell(pos) as SourceGrid.Cells.RichTextBox;
        }

        /// <summary>
        /// 创建顶部按钮字体颜色图片
        /// </summary>
        /// <returns>新图片</returns>
        private Image CreateForegroundImgPicture()
        {
            // The text-color bar is drawn straight onto the icon image, which is then returned as
            // the button's new picture.
            Image img = Resources.font; //加载图片
            Graphics gr = Graphics.FromImage(img);   //创建从指定的Image对象新的Graphics
            // A Bezier whose control points coincide with its end points is a straight line, here
            // a 4-pixel-wide bar from (3,11) to (13,11), drawn in the current foregroundColor.
            gr.DrawBezier(new Pen(foregroundColor, 4), 3, 11, 3, 11, 13, 11, 13, 11);  //use foreground color here
            // The Graphics object is released before returning; only the image it drew on is
            // handed back to the caller.
            gr.Dispose();
            return img;
        }

        /// <summary>
        /// 创建顶部按钮背景颜色图片
        /// </summary>
        /// <returns>新图片</returns>
        private Image CreateBackgroundImgPicture()
        {
            // The paint-can icon gets a stroke in the current background color, marking which
            // color the background button will apply.
            Image img = Resources.paintcan; //加载图片
            Graphics gr = Graphics.FromImage(img);   //创建从指定的Image对象新的Graphics
            // A 3-pixel curve from (13,11) to (14,10), pulled by the control points (13,8) and
            // (10,5), painted in backgroundColor.
            gr.DrawBezier(new Pen(backgroundColor, 3), 13, 11, 13, 8, 10, 5, 14, 10);
            gr.Dispose();
            return img;
        }

        /// <summary>
        /// 当选择工具条上的拆分按钮时将发生。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripSplitButtonBackgroundColorPicker_Show(object sender, EventArgs e)
        {
            if (colorDialogBackgroundColor != null)
            {
                // After the dialog closes, its current color is read and stored in the background
                // field.
                colorDialogBackgroundColor.ShowDialog();

                // As with the foreground color, only R, G and B are kept, so the stored background
                // color is fully opaque.
                Color newBackgroundColor =
                          Color.FromArgb(colorDialogBackgroundColor.Color.R,
                                           colorDialogBackgroundColor.Color.G,
                                           colorDialogBackgroundColor.Color.B);

                backgroundColor = newBackgroundColor;
                // The new icon shows the stored background color that the background button will
                // apply to selected cells.
                toolStripSplitButtonBackgroundColor.Image = CreateBackgroundImgPicture();
            }
        }

        #endregion

        #region
        /// <summary>
        /// Toggles the side panel between a collapsed width, WidthEffect, and the width it had
        /// before collapsing. On collapse the current width is saved in PanelWidth, and on expand
        /// it is restored. For example, a 240-pixel panel with WidthEffect 20 shrinks to 20 and
        /// saves 240, and the next click brings it back to 240.
        /// </summary>
        private void ctlPanelForGrid2_EffectClick(object sender, MouseEventArgs e)
        {
            if (ctlPanelForGrid2.Width != ctlPanelForGrid2.WidthEffect)
            {
                PanelWidth = ctlPanelForGrid2.Width;
                ctlPanelForGrid2.Width = ctlPanelForGrid2.WidthEffect;
                // Docking is set to the right in both branches, so the panel stays on the right
                // edge at either width.
                ctlPanelForGrid2.Dock = DockStyle.Right;
            }
            else
            {
                ctlPanelForGrid2.Width = PanelWidth;
                ctlPanelForGrid2.Dock = DockStyle.Right;
            }

        }
        #endregion

        #region 字体设置

        /// <summary>
        /// Builds a Font from the typed font name and the FontSize entry at the selected index, and
        /// keeps it in the size combo's Tag. m_btnApplyFont_Click builds its own font and does not
        /// read this Tag.
        /// </summary>
        private void cboSelectFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tFontClass = this.cboSelectFont.Text.Trim();
            // The combo's SelectedIndex indexes FontSize directly, so both lists must keep the
            // same order and length.
            float tFontSize = this.FontSize[cboSelectFontSize.SelectedIndex];
            Font tFont = new Font(tFontClass, tFontSize);
            this.cboSelectFontSize.Tag = tFont;
        }

        /// <summary>
        /// 字体样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnApplyFont_Click(object sender, EventArgs e)
        {
            if (this.cboSelectFont.SelectedItem == null)
            {
                return;
            }
            string fontClass = "";
            // The placeholder gives font a value even if the try block fails before the real font
            // is built.
            Font font = new Font("", 1);
            RangeRegion rangeRegion = new RangeRegion();
            PositionCollection postionRange = new PositionCollection();
            // Any exception while building the font or reading the selection is swallowed. If it
            // happens before the positions are read, postionRange stays empty and the method
            // returns at the count check below.
            try
            {
                fontClass = this.cboSelectFont.Text.Trim();
                float fontSize = this.FontSize[cboSelectFontSize.SelectedIndex];
                font = new Font(fontClass, fontSize);
                // The grid keeps the chosen font as Sfont, set before any cell is changed.
                this.SelectGrid.Sfont = font;
                // 取得选取范围
                rangeRegion = SelectGrid.Selection.GetSelectionRegion();
                postionRange = rangeRegion.GetCellsPositions();
            }
            catch
            { }
            // Nothing to apply when the selection is empty or could not be read.
            if (postionRange.Count == 0)
                return;
            for (int i = 0; i < postionRange.Count; i++)
            {
                var cell = SelectGrid.GetCell(postionRange[i]) as SourceGrid.Cells.Cell;
                if (cell != null)
                {
                    // The font is applied through the rich-text cell at the same position.
                    getRichTextBoxCell(SelectGrid, postionRange[i]).SelectionFont = font;
                }
            }
        }
        #endregion

        #region 单元格样式

        /// <summary>
        /// 上角
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonSuperScript_Click(object sender, EventArgs e)
        {
            // For each selected rich-text cell, applies superscript to its selection and records
            // the SuperScript effect on the cell. Cells of other kinds are skipped.
            if (this.SelectGrid == null) return;
            // 取得选取范围
            RangeRegion rangeRegion = SelectGrid.Selection.GetSelectionRegion();
            PositionCollection postionRange = rangeRegion.GetCellsPositions();
            for (int i = 0; i < postionRange.Count; i++)
            {
                SourceGrid.Cells.RichTextBox rtCell = getRichTextBoxCell(SelectGrid, postionRange[i]);
                if (rtCell == null) continue;
                // The cast goes through object, so it always compiles. At run time it throws
                // InvalidCastException if the rich-text cell is not a ctlSourceGrid.REsizableCell.
                rtCell.SelectionSuperScript();
                ((ctlSourceGrid.REsizableCell)(object)rtCell).effect = DevAge.Windows.Forms.EffectType.SuperScript;
            }
        }

        /// <summary>
        /// 正常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonNormalScript_Click(object sender, EventArgs e)
        {
            // Returns the selected rich-text cells to normal script and records the Normal effect,
            // in the same way as the superscript handler.
            if (this.SelectGrid == null) return;
            // 取得选取范围
            RangeRegion rangeRegion = SelectGrid.Selection.GetSelectionRegion();
            PositionCollection postionRange = rangeRegion.GetCellsPositions();
            for (int i = 0; i < postionRange.Count; i++)
            {
                SourceGrid.Cells.RichTextBox rtCell = getRichTextBoxCell(SelectGrid, postionRange[i]);
                if (rtCell == null) continue;
                // The effect field is kept in step with the applied script, here reset to Normal.
                rtCell.SelectionNormalScript();
                ((ctlSourceGrid.REsizableCell)(object)rtCell).effect = DevAge.Windows.Forms.EffectType.Normal;
            }

        }

        /// <summary>
        /// 下脚
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonSubScript_Click(object sender, EventArgs e)
        {
            // Applies subscript to each selected rich-text cell and records the SubScript effect,
            // in the same way as the superscript handler.
            if (this.SelectGrid == null) return;
            // 取得选取范围
            RangeRegion rangeRegion = SelectGrid.Selection.GetSelectionRegion();
            PositionCollection postionRange = rangeRegion.GetCellsPositions();
            for (int i = 0; i < postionRange.Count; i++)
            {
                SourceGrid.Cells.RichTextBox rtCell = getRichTextBoxCell(SelectGrid, postionRange[i]);
                if (rtCell == null) continue;
                // The recorded effect matches the applied script, here SubScript.
                rtCell.SelectionSubScript();
                ((ctlSourceGrid.REsizableCell)(object)rtCell).effect = DevAge.Windows.Forms.EffectType.SubScript;
            }
        }




        #endregion

        #region 单元格样式

        /// <summary>
        /// The button fixes the horizontal part of the alignment, center here. The vertical part
        /// comes from whichever of the middle, bottom and top radio buttons is checked.
        /// </summary>
        private void toolStripButCellMiddleCenter_Click(object sender, EventArgs e)
        {
            if (this.SelectGrid == null) return;
            // 取得选取范围
            RangeRegion rangeRegion = SelectGrid.Selection.GetSelectionRegion();
            PositionCollection postionRange = rangeRegion.GetCellsPositions();
            for (int i = 0; i < postionRange.Count; i++)
            {
                var cell = SelectGrid.GetCell(postionRange[i]) as SourceGrid.Cells.Cell;
                if (cell != null)
                {
                    // The three tests are separate ifs. If none is checked, the alignment stays as
                    // it was but the cell is still repainted; if several were checked, top would
                    // win because it is assigned last.
                    if (m_rdbMiddle.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    if (m_rdbBottom.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.BottomCenter;
                    if (m_rdbTop.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.TopCenter;
                    SelectGrid.InvalidateCell(postionRange[i]);  //刷新
                }
            }
        }

        /// <summary>
        /// Same pattern as the center button, with the horizontal part fixed to left.
        /// </summary>
        private void toolStripButCellMiddleLeft_Click(object sender, EventArgs e)
        {
            if (this.SelectGrid == null) return;
            // 取得选取范围
            RangeRegion rangeRegion = SelectGrid.Selection.GetSelectionRegion();
            PositionCollection postionRange = rangeRegion.GetCellsPositions();
            for (int i = 0; i < postionRange.Count; i++)
            {
                SourceGrid.Cells.Cell cell = SelectGrid.GetCell(postionRange[i]) as SourceGrid.Cells.Cell;
                if (cell != null)
                {
                    if (m_rdbMiddle.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
                    if (m_rdbBottom.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.BottomLeft;
                    if (m_rdbTop.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.TopLeft;
                    SelectGrid.InvalidateCell(postionRange[i]);  //刷新
                }
            }
        }

        /// <summary>
        /// Same pattern as the center button, with the horizontal part fixed to right.
        /// </summary>
        private void toolStripButCellMiddleRight_Click(object sender, EventArgs e)
        {
            if (this.SelectGrid == null) return;
            // 取得选取范围
            RangeRegion rangeRegion = SelectGrid.Selection.GetSelectionRegion();
            PositionCollection postionRange = rangeRegion.GetCellsPositions();
            for (int i = 0; i < postionRange.Count; i++)
            {
                var cell = SelectGrid.GetCell(postionRange[i]) as SourceGrid.Cells.Cell;
                if (cell != null)
                {
                    if (m_rdbMiddle.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;
                    if (m_rdbBottom.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.BottomRight;
                    if (m_rdbTop.Checked)
                        cell.View.TextAlignment = DevAge.Drawing.ContentAlignment.TopRight;
                }
                // Here the repaint sits outside the null check, so it runs for every selected
                // position, including ones that hold no Cell.
                SelectGrid.InvalidateCell(postionRange[i]);  //刷新
            }
        }

        #endregion

        #region 设置单元格字体样式
        /// <summary>
        /// Calls SelectionBold on the rich-text cell at each selected position that holds a Cell
        /// and passes the range test.
        /// </summary>
        private void toolStripButtonBold_Click(object sender, EventArgs e)
        {
            if (this.SelectGrid == null) return;


            // 取得选取范围
            RangeRegion rangeRegion = SelectGrid.Selection.GetSelectionRegion();
            PositionCollection postionRange = rangeRegion.GetCellsPositions();
            for (int i = 0; i < postionRange.Count; i++)
            {
                var cell = SelectGrid.GetCell(postionRange[i]) as SourceGrid.Cells.Cell;
                if (cell != null)
                {
                    // The test compares the cell's range start with the cell's own row and column
                    // indexes, not with the position being visited.
                    if (cell.Range.Start == new Position(cell.Row.Index, cell.Column.Index))  //忽略被范围扩展的单元格
                        getRichTextBoxCell(SelectGrid, postionRange[i]).SelectionBold();
                }
            }
        }

        /// <summary>
        /// Same pattern as the bold button, calling SelectionItalic.
        /// </summary>
        private void toolStripButtonItalic_Click(object sender, EventArgs e)
        {
            if (this.SelectGrid == null) return;

            // 取得选取范围
            RangeRegion rangeRegion = SelectGrid.Selection.GetSelectionRegion();
            PositionCollection postionRange = rangeRegion.GetCellsPositions();
            for (int i = 0; i < postionRange.Count; i++)
            {
                var cell = SelectGrid.GetCell(postionRange[i]) as SourceGrid.Cells.Cell;
                if (cell != null)
                {
                    if (cell.Range.Start == new Position(cell.Row.Index, cell.Column.Index))  //忽略被范围扩展的单元格
                        getRichTextBoxCell(SelectGrid, postionRange[i]).SelectionItalic();
                }
            }
        }

        /// <summary>
        /// 设置正在被编辑的文本为下划线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonUnderline_Click(object sender, EventArgs e)
        {
            // Same pattern as the bold button, calling SelectionUnderline.
            if (this.SelectGrid == null) return;

            // 取得选取范围
            RangeRegion rangeRegion = SelectGrid.Selection.GetSelectionRegion();
            PositionCollection postionRange = rangeRegion.GetCellsPositions();
            for (int i = 0; i < postionRange.Count; i++)
            {
                var cell = SelectGrid.GetCell(postionRange[i]) as SourceGrid.Cells.Cell;
                if (cell != null)
                {
                    if (cell.Range.Start == new Position(cell.Row.Index, cell.Column.Index))  //忽略被范围扩展的单元格
                        getRichTextBoxCell(SelectGrid, postionRange[i]).SelectionUnderline();

                }
            }

        }

        #endregion

        #region
        //单元格大小是否锁定
        private void m_cbkUnLockSize_CheckedChanged(object sender, EventArgs e)
        {
            // Visits every row and column. When the box is checked it adds the ResizeBoth
            // controller to each cell, so cells can be resized in both directions, and when
            // unchecked it removes it.
            if (SelectGrid == null) return;
            for (int i = 0; i < SelectGrid.RowsCount; i++)
            {
                for (int j = 0; j < SelectGrid.ColumnsCount; j++)
                {
                    // Empty positions have no controller list and are skipped.
                    if (SelectGrid[i, j] == null) continue;
                    if (m_cbkUnLockSize.Checked)
                        SelectGrid[i, j].Controller.AddController(SourceGrid.Cells.Controllers.Resizable.ResizeBoth);
                    else
                        SelectGrid[i, j].Controller.RemoveController(SourceGrid.Cells.Controllers.Resizable.ResizeBoth);
                }
            }
        }
        #endregion

        #region 单元格合并与拆分
        /// <summary>
        /// Merges the selected cells through the grid's SpanCell after first calling
        /// Control_OnPropertyChange with the grid, as the other structural buttons do.
        /// </summary>
        private void m_btnSpanCell_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) return;

            //正常增删行,column
            Control_OnPropertyChange(SelectGrid, null);
            SelectGrid.SpanCell(null, null);
        }

        /// <summary>
        /// Splits merged cells through SpiltSpanCell, after the same Control_OnPropertyChange call.
        /// </summary>
        private void m_btnUnSpanCell_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) return;

            //正常增删行,column
            Control_OnPropertyChange(SelectGrid, null);
            SelectGrid.SpiltSpanCell(null, null);
        }

        #endregion

        #region 行列增减
        /// <summary>
        /// Asks for OK/Cancel, then removes every selected column in two passes: first it clears
        /// every cell in those columns, disposing any editor, then it removes the columns. This
        /// handler does not call Control_OnPropertyChange.
        /// </summary>
        private void m_btnDelSelectColumn_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) return;
            //控制不熟悉客户误操作，取消编辑及提示是否删除列。

            DialogResult r = MessageBox.Show("是否要删除选中列？", "提示", MessageBoxButtons.OKCancel);

            if (r == DialogResult.Cancel) return;
            //正常增删行,column
            int[] columns = this.SelectGrid.Selection.GetSelectionRegion().GetColumnsIndex();
            // The ColumnInfo objects are collected before anything is removed, and each removal
            // reads column.Index at that moment rather than the index from the original selection.
            SourceGrid.ColumnInfo[] rows = new SourceGrid.ColumnInfo[columns.Length];
            for (int i = 0; i < rows.Length; i++)
                rows[i] = SelectGrid.Columns[columns[i]];

            //First remove the controller
            foreach (SourceGrid.ColumnInfo column in rows)
            {
                for (int r2 = 0; r2 < this.SelectGrid.RowsCount; r2++)
                {
                    if (SelectGrid[r2, column.Index] != null)
                    {
                        // A cell's editor is disposed before the cell is cleared from the grid.
                        if (SelectGrid[r2, column.Index].Editor != null) SelectGrid[r2, column.Index].Editor.Dispose();

                        SelectGrid[r2, column.Index] = null;
                    }
                }
            }

            foreach (SourceGrid.ColumnInfo column in rows)
            {
                SelectGrid.Columns.Remove(column.Index);
            }



            // When more than one column remains, focus moves to column 1.
            if (SelectGrid.ColumnsCount > 1)
                SelectGrid.Selection.FocusColumn(1);

            // The grid control's width is reset from getWidth() after the columns are gone.
            this.SelectGrid.Width = this.SelectGrid.getWidth();
        }

        /// <summary>
        /// Deletes the selected rows after confirmation, then moves the sibling controls in the
        /// grid's parent up by each deleted row's height.
        /// </summary>
        private void m_btnDelSelectRow_Click(object sender, EventArgs e)
        {
            // Control_OnPropertyChange runs before the confirmation box, so it runs even when the
            // user cancels.
            if (SelectGrid == null) return;


            //正常增删行,column
            Control_OnPropertyChange(SelectGrid, null);

            //控制不熟悉客户误操作，取消编辑及提示是否删除行。
            DialogResult r = MessageBox.Show("是否要删除选中行？", "提示", MessageBoxButtons.OKCancel);

            if (r == DialogResult.Cancel) return;
            int parenth = SelectGrid.Height;
            // The RowInfo objects are collected before any removal, and each removal uses
            // row.Index as it is at that moment.
            int[] rows = this.SelectGrid.Selection.GetSelectionRegion().GetRowsIndex();
            SourceGrid.RowInfo[] colsToDel = new SourceGrid.RowInfo[rows.Length];
            for (int i = 0; i < colsToDel.Length; i++)
                colsToDel[i] = SelectGrid.Rows[rows[i]];

            //First remove the controller
            foreach (SourceGrid.RowInfo row in colsToDel)
            {
                for (int c = 0; c < SelectGrid.ColumnsCount; c++)
                {
                    if (SelectGrid[row.Index, c] != null)
                    {
                        if (SelectGrid[row.Index, c].Editor != null) SelectGrid[row.Index, c].Editor.Dispose();

                        SelectGrid[row.Index, c] = null;
                    }
                }
            }

            // Row heights are saved before the rows are removed, because the loop that moves
            // controls needs them afterwards.
            int[] rowHeights = new int[rows.Length];
            for (int k = 0; k < rows.Length; k++)
                rowHeights[k] = SelectGrid.Rows[rows[k]].Height;

            foreach (SourceGrid.RowInfo row in colsToDel)
            {
                SelectGrid.Rows.Remove(row.Index);
            }

            // When more than one row remains, focus moves to row 1.
            if (SelectGrid.RowsCount > 1)
                SelectGrid.Selection.FocusRow(1);

            this.SelectGrid.Height = this.SelectGrid.getHeight();
            // rowIndex values are indices from before the deletion. The y offset is (rowIndex + 1)
            // times the height Rows[rowIndex] had before the deletion; for example, rowIndex 2 with
            // height 20 gives y = 60.
            foreach (int rowIndex in rows)
            {
                int rh = rowHeights[Array.IndexOf(rows, rowIndex)];
                int y = 0;
                for (int i = 0; i < rowIndex + 1; i++)
                {
                    y += rh;
                }

                // row1 is the parent Y computed for the deleted row. Every sibling control whose
                // top lies below it moves up by that row's saved height.
                int row1 = this.SelectGrid.Location.Y + y;//当前删除行的距离
                int h = rh;
                Control parent = this.SelectGrid.Parent;
                for (int i = 0; i < parent.Controls.Count; i++)
                {
                    Control c = parent.Controls[i];
                    if (c.Location.Y > row1)
                    {
                        c.Location = new System.Drawing.Point(c.Location.X, c.Location.Y - h);
                    }
                }
            }
        }
        /// <summary>
        /// Duplicates the row holding the start cell of the first selected block. It builds a
        /// one-cell CellsClipboard from that cell, pastes it back at the same position with
        /// CopyRows, then moves sibling controls down by however much the grid grew.
        /// </summary>
        private void m_btnAddRowAt_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) return;

            //正常增删行,column
            Control_OnPropertyChange(SelectGrid, null);
            int hh = this.SelectGrid.Height;
            CellsClipboard cutCopyObj = new CellsClipboard();
            // With an empty selection the method returns here, after Control_OnPropertyChange has
            // already run.
            if (SelectGrid.Selection.GetSelectionRegion().IsEmpty()) return;
            cutCopyObj.Cells.Add(SelectGrid[SelectGrid.Selection.GetSelectionRegion()[0].Start] as ctlSourceGrid.REsizableCell);//得到被选中的单元格
            cutCopyObj.selectColumns = 1;
            cutCopyObj.SelectRows = 1;
            cutCopyObj.startCell = SelectGrid[SelectGrid.Selection.GetSelectionRegion()[0].Start] as ctlSourceGrid.REsizableCell;

            PositionCollection pasteAtCell = new PositionCollection();
            pasteAtCell.Add(SelectGrid.Selection.GetSelectionRegion()[0].Start);

            CopyRows(cutCopyObj, pasteAtCell);
            // h1 is the row of the copied cell. tempSize sums the CellHeight of column 0 for rows
            // 0 through h1, so InsertY is the parent Y of that row's bottom edge. For example, a
            // grid at Y 100 with rows 0 to 2 each 20 high and h1 = 2 gives tempSize 60 and InsertY
            // 160.
            int h1 = (cutCopyObj.startCell as SourceGrid.Cells.Cell).Row.Index;

            int tempSize = 0;
            for (int i = 0; i < h1 + 1; i++)
            {
                ctlSourceGrid.REsizableCell rSizeCell = SelectGrid[i, 0] as ctlSourceGrid.REsizableCell;
                tempSize += rSizeCell.CellHeight;
            }
            int InsertY = this.SelectGrid.Location.Y + tempSize;

            int newhh = this.SelectGrid.Height;
            // tempPer is how much taller the grid became after the paste. If its height did not
            // change, it is 0 and no control moves.
            int tempPer = newhh - hh;
            if (tempPer != 0)
            {
                Control parent = this.SelectGrid.Parent;
                for (int i = 0; i < parent.Controls.Count; i++)
                {
                    Control c = parent.Controls[i];
                    // Controls below the grid's old bottom edge, and controls between InsertY and
                    // that edge, both move down by the same tempPer.
                    if (c.Location.Y > this.SelectGrid.Location.Y + hh)
                    {
                        c.Location = new System.Drawing.Point(c.Location.X, c.Location.Y + tempPer);
                    }
                    else if (c.Location.Y > InsertY)
                    {
                        c.Location = new System.Drawing.Point(c.Location.X, c.Location.Y + tempPer);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a row by copying the last one: the clipboard holds the cell at the last row,
        /// column 0, and is pasted at that same position.
        /// </summary>
        private void m_btnAddRow_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) return;

            //正常增删行,column
            Control_OnPropertyChange(SelectGrid, null);
            int hh = this.SelectGrid.Height;
            CellsClipboard cutCopyObj = new CellsClipboard();
            cutCopyObj.Cells.Add(SelectGrid[SelectGrid.RowsCount - 1, 0] as ctlSourceGrid.REsizableCell);//得到被选中的单元格
            cutCopyObj.selectColumns = 1;
            cutCopyObj.SelectRows = 1;
            cutCopyObj.startCell = SelectGrid[SelectGrid.RowsCount - 1, 0] as ctlSourceGrid.REsizableCell;
            int tempSize = (cutCopyObj.startCell as ctlSourceGrid.REsizableCell).CellHeight;
            PositionCollection pasteAtCell = new PositionCollection();
            pasteAtCell.Add(new Position(SelectGrid.RowsCount - 1, 0));
            CopyRows(cutCopyObj, pasteAtCell);
            int newhh = (this.SelectGrid.Height);
            // The grid's growth after the paste decides how far the controls below it move; with
            // no growth nothing moves.
            int tempPer = newhh - hh;
            if (tempPer != 0)
            {
                Control parent = this.SelectGrid.Parent;
                for (int i = 0; i < parent.Controls.Count; i++)
                {
                    Control c = parent.Controls[i];
                    // Only controls below the grid's old bottom edge move down, since the new row
                    // is added at the end of the grid.
                    if (c.Location.Y > this.SelectGrid.Location.Y + hh)
                    {
                        c.Location = new System.Drawing.Point(c.Location.X, c.Location.Y + tempPer);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a column at the end and fills every row of it with a new REsizableCell built
        /// from richText. When m_cbkEnabledMid is checked, each new cell's rich-text view is
        /// centered.
        /// </summary>
        private void m_btnAddColumn_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) return;

            //正常增删行,column
            Control_OnPropertyChange(SelectGrid, null);
            int i1 = this.SelectGrid.ColumnsCount;
            this.SelectGrid.Columns.Insert(i1);
            for (int i = 0; i < this.SelectGrid.RowsCount; i++)
            {
                ctlSourceGrid.REsizableCell resizeCell1 = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
                this.SelectGrid[i, i1] = resizeCell1;
                if (m_cbkEnabledMid.Checked)
                    (((this.SelectGrid[i, i1] as ctlSourceGrid.REsizableCell).View) as SourceGrid.Cells.Views.RichTextBox).TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            }
            // The new column copies the width of the column before it. Index ColumnsCount - 2
            // means the grid must already have had a column before the insert.
            this.SelectGrid.Columns[SelectGrid.ColumnsCount - 1].Width = this.SelectGrid.Columns[SelectGrid.ColumnsCount - 2].Width;

            // The grid control is widened to getWidth() so the added column is visible.
            this.SelectGrid.Width = this.SelectGrid.getWidth();
        }

        /// <summary>
        /// Inserts a new column at the first selected column index, which moves the column that was
        /// there one place to the right, and fills it with new cells.
        /// </summary>
        private void m_btnAddColumnAt_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) return;

            //正常增删行,column
            Control_OnPropertyChange(SelectGrid, null);
            int[] columns = this.SelectGrid.Selection.GetSelectionRegion().GetColumnsIndex();
            // With no column selected nothing is inserted, but the width is still reset below.
            if (columns.Length != 0)
            {
                this.SelectGrid.Columns.Insert(columns[0]);
                for (int c = SelectGrid.RowsCount, i = 0; i < c; i++)
                {
                    // An empty position gets a new cell. An occupied one is replaced only when the
                    // occupying cell's range starts exactly at this position.
                    if (SelectGrid[i, columns[0]] == null)
                    {
                        SelectGrid[i, columns[0]] = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
                        if (m_cbkEnabledMid.Checked)
                            (((this.SelectGrid[i, columns[0]] as ctlSourceGrid.REsizableCell).View) as SourceGrid.Cells.Views.RichTextBox).TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                    }
                    else
                    {
                        if (SelectGrid[i, columns[0]].Range.Start == new Position(i, columns[0]))//被扩展块单元格过滤
                        {
                            SelectGrid[i, columns[0]] = new ctlSourceGrid.REsizableCell(richText, SelectGrid, true);
                            if (m_cbkEnabledMid.Checked)
                                (((this.SelectGrid[i, columns[0]] as ctlSourceGrid.REsizableCell).View) as SourceGrid.Cells.Views.RichTextBox).TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                        }
                    }


                }
                // The new column takes the width of columns[0] + 1, the column that the insert
                // moved to the right.
                this.SelectGrid.Columns[columns[0]].Width = this.SelectGrid.Columns[columns[0] + 1].Width;
            }

            this.SelectGrid.Width = this.SelectGrid.getWidth();
        }
        #endregion
        #region 计算/复制增加行
        /// <summary>
        /// 自动计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnCal_Click(object sender, EventArgs e)
        {
            // Calls FillGridNullCell first. It then visits every cell column by column and runs
            // autoCaculate, with the grid's column and row calculation settings, on each cell
            // whose 控件类型 is "结果".
            if (SelectGrid == null) return;
            SelectGrid.FillGridNullCell();

            for (int i = 0; i < SelectGrid.ColumnsCount; i++)
            {
                for (int j = 0; j < SelectGrid.RowsCount; j++)
                {
                    ctlSourceGrid.REsizableCell tempCell = SelectGrid[j, i] as ctlSourceGrid.REsizableCell;
                    if (tempCell.控件类型 == "结果")
                    {
                        // An exception from one calculation is swallowed, so a failing result cell
                        // does not stop the ones after it.
                        try
                        {
                            ctlSourceGrid.autoCaculate(tempCell, SelectGrid.ForColumnAutoCaculate, SelectGrid.ForRowAutoCaculate, SelectGrid);
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Calls CopySelectCells on the grid for the current selection. m_btnAddCopyRows_Click is
        /// the matching handler that calls PasteSelectRows.
        /// </summary>
        private void m_btnCopy_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) return;
            SelectGrid.CopySelectCells(null, null);
        }
        /// <summary>
        /// Calls PasteSelectRows on the grid after the usual Control_OnPropertyChange call. Unlike
        /// the other row buttons, it does not move any sibling controls.
        /// </summary>
        private void m_btnAddCopyRows_Click(object sender, EventArgs e)
        {
            if (SelectGrid == null) return;
            //正常增删行,column
            Control_OnPropertyChange(SelectGrid, null);
            SelectGrid.PasteSelectRows(null, null);
        }
        #endregion
    }
}

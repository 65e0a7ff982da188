/*
 * Turns a DataGridView into a form of label/value pairs. BindGridConfig lays each config out as a
 * read-only label column followed by a value column whose Tag holds the config object, with
 * columnCount pairs per row. Painting is taken over cell by cell to draw grid lines, a red corner
 * mark on required labels, a dashed frame on the current value cell and a small button beside it
 * when the value is not plain text. Clicking that button, or double-clicking a pair, opens a popup
 * chosen by the config's CellType, and closing it writes the choice into both the cell and the
 * config. GetDataGridValus later collects those same config objects back from the value columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Util;
using PopupControl;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
    public partial class UCProDataGridAdvEx : DataGridView
    {
        /// <summary>
        /// Set to true by BindGridConfig once columns exist; until then DrawCell and
        /// OnCellDoubleClick never show the button or open a popup.
        /// </summary>
        bool IsDisplayByConfig = false;
        /// <summary>
        /// One button is shared by every cell. DrawCell moves it next to the current value cell and
        /// toggles its visibility on each repaint, and Btn_Click always acts on CurrentCell rather
        /// than on a cell of its own.
        /// </summary>
        private Button btn = new Button();

        Color _outBorderColor = Color.FromArgb(205, 205, 205);
        /// <summary>
        /// Red pen that DrawCell switches to a dashed style to frame the current value cell.
        /// </summary>
        Pen pDash = new Pen(Color.Red, 1);

        /// <summary>
        /// Colour of the one-pixel frame that OnPaint draws around the whole client area after the
        /// grid itself.
        /// </summary>
        [Description("外边框颜色")]
        [Category("自定义")]
        public Color OutSideBorderColor
        {
            get { return _outBorderColor; }
            set
            {
                _outBorderColor = value;
                // Repaints at once so the new border colour shows without waiting for another
                // paint.
                Invalidate();
            }
        }

        /// <summary>
        /// Hidden from the property grid, but reads and writes go straight to the base property;
        /// DgvStyle sets it to CellSelect.
        /// </summary>
        [Browsable(false)]
        public new DataGridViewSelectionMode SelectionMode
        {
            get { return base.SelectionMode; }
            set { base.SelectionMode = value; }
        }

        /// <summary>
        /// These hold the latest popup and its form. They are replaced on every button click, and
        /// the Closed handlers read them when the popup closes.
        /// </summary>
        Popup popupCombobox;
        OptionSelectionForm coboboxSelectForm;
        OptionSelectDateTime dateSelectForm;
        OptionMultiSelect multiSelectForm;



        /// <summary>
        /// Double buffering with all painting done in WM_PAINT keeps the custom cell drawing from
        /// flickering. DgvStyle runs before any columns exist, so it only sets grid-wide defaults.
        /// </summary>
        public UCProDataGridAdvEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            DgvStyle(this);

            // The button is a child of the grid, so its Left and Top set in DrawCell are in grid
            // client coordinates, the same ones GetCellDisplayRectangle returns.
            Controls.Add(btn);
            btn.Size = new Size(16, 16);
            btn.Visible = false;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 1;
            btn.FlatAppearance.BorderColor = Color.FromArgb(205, 205, 205);
            btn.BackgroundImage = Properties.Resources.bullet_red16;
            btn.BackgroundImageLayout = ImageLayout.Center;
            btn.ImageAlign = ContentAlignment.MiddleCenter;
            btn.Text = "";
            btn.Visible = false;
            btn.Click += Btn_Click;
        }

        /// <summary>
        /// Opens the editor popup for the current value cell, anchored to its display rectangle.
        /// Nothing happens when the cell has no config or its CellType is Text, and any type other
        /// than the ones listed here is ignored too.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            ProDataGridCellAdvConfig cellTag = CurrentCell.Tag as ProDataGridCellAdvConfig;
            if (cellTag != null)
            {
                Rectangle r = GetCellDisplayRectangle(CurrentCell.ColumnIndex, CurrentCell.RowIndex, false);
                if (cellTag.CellType != DataElmentEnum.Text)
                {
                    #region 选项框
                    if (cellTag.CellType == DataElmentEnum.Option)
                    {
                        coboboxSelectForm = new OptionSelectionForm(cellTag);
                        popupCombobox = new Popup(coboboxSelectForm);
                        // The comparison is false when ValueConfig is null, so the popup keeps the
                        // form's own height. With 4 items it is 26 * 4 + 3 = 107 pixels; with more
                        // than 7 the form's height is kept.
                        if (cellTag.ValueConfig?.Count <= 7)
                        {
                            popupCombobox.Height = 26 * cellTag.ValueConfig.Count + 3;
                        }
                        // The popup is at least as wide as the cell, so a narrow form still lines
                        // up with the cell edges.
                        if (coboboxSelectForm.Width < r.Width)
                        {
                            popupCombobox.Width = r.Width;
                        }
                        else
                        {
                            popupCombobox.Width = coboboxSelectForm.Width;
                        }
                        popupCombobox.Show(this, r);
                        // On close the chosen item is written back. A null SelectedItem is ignored
                        // by GetSelectedItem, so dismissing the popup leaves the cell unchanged.
                        popupCombobox.Closed += (s, o) => { GetSelectedItem(coboboxSelectForm?.SelectedItem); };
                    }
                    #endregion

                        #region 日期选择
                    else if ((cellTag.CellType == DataElmentEnum.YMDDate || cellTag.CellType == DataElmentEnum.HMDate) || cellTag.CellType == DataElmentEnum.HMSDate)
                    {
                        dateSelectForm = new OptionSelectDateTime(cellTag);
                        popupCombobox = new Popup(dateSelectForm);
                        popupCombobox.Show(this, r);
                        // The date text is written only when the form reports IsSuccess; otherwise
                        // the cell keeps its old value.
                        popupCombobox.Closed += (s, o) => { if (dateSelectForm.IsSuccess) GetSelectedDateText(dateSelectForm.SelectDateText); };
                    }
                    #endregion
                    #region　多项选择
                    else if (cellTag.CellType == DataElmentEnum.MultiOption)
                    {
                        multiSelectForm = new OptionMultiSelect(cellTag);
                        popupCombobox = new Popup(multiSelectForm);
                        // Rows here are 23 pixels plus 40 for the rest of the form, for example 5
                        // items give 23 * 5 + 40 = 155.
                        if (cellTag.ValueConfig?.Count <= 7)
                        {
                            popupCombobox.Height = 23 * cellTag.ValueConfig.Count + 40;
                        }
                        if (multiSelectForm.Width < r.Width)
                        {
                            popupCombobox.Width = r.Width;
                        }
                        else
                        {
                            popupCombobox.Width = multiSelectForm.Width;
                        }
                        popupCombobox.Show(this, r);
                        // The chosen items replace the cell text and both config fields once the
                        // popup closes.
                        popupCombobox.Closed += (s, o) => { GetMultiSelectedText(multiSelectForm.SelectedItem); };
                    }
                    #endregion
                }

            }
        }

        /// <summary>
        /// Shows the item's Name in the cell while the config keeps Name as Value and Code as
        /// DomainValue. The display text and the stored code therefore differ, and GetDataGridValus
        /// returns the code through DomainValue.
        /// </summary>
        private void GetSelectedItem(ListBoxDataGridItem item)
        {
            if (item == null) return;
            ProDataGridCellAdvConfig cellTag = CurrentCell.Tag as ProDataGridCellAdvConfig;
            CurrentCell.Value = item.Name;
            cellTag.Value = item.Name;
            cellTag.DomainValue = item.Code;
            CurrentCell.Tag = cellTag;
        }
        /// <summary>
        /// Only Value changes for dates; DomainValue is left as it was.
        /// </summary>
        private void GetSelectedDateText(string datetext)
        {
            ProDataGridCellAdvConfig cellTag = CurrentCell.Tag as ProDataGridCellAdvConfig;
            CurrentCell.Value = datetext;
            cellTag.Value = datetext;
            CurrentCell.Tag = cellTag;
        }
        /// <summary>
        /// Joins names and codes in the same item order with commas. For items A (code 1) and B
        /// (code 2), the cell and Value become "A,B" and DomainValue becomes "1,2". An empty list
        /// stores empty strings, and a null list changes nothing.
        /// </summary>
        private void GetMultiSelectedText(List<ListBoxDataGridItem> items)
        {
            if (items != null)
            {
                ProDataGridCellAdvConfig cellTag = CurrentCell.Tag as ProDataGridCellAdvConfig;
                CurrentCell.Value = string.Join(",", items.Select(p => p.Name).ToArray());
                cellTag.Value = string.Join(",", items.Select(p => p.Name).ToArray());
                cellTag.DomainValue = string.Join(",", items.Select(p => p.Code).ToArray());
                CurrentCell.Tag = cellTag;
            }

        }
        // Under Mono, DrawCell's btn.Visible change repaints the grid at once (Control.Update), inside
        // this paint; the nested paint is skipped, since the running one paints every cell.
        bool m_blnPainting = false;
        /// <summary>
        /// When this call is nested it returns before drawing anything, including the outer border,
        /// which the running call draws once it finishes.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_blnPainting) return;
            m_blnPainting = true;
            try
            {
                base.OnPaint(e);
            }
            finally
            {
                m_blnPainting = false;
            }
            // The border is drawn after base painting so the cells cannot paint over it.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, _outBorderColor, ButtonBorderStyle.Solid);
        }


        /// <summary>
        /// Every branch sets Handled, so the default cell painting never runs and this method owns
        /// the whole look of the grid.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            //第一行和第一列表头
            if (e.ColumnIndex == -1 && e.RowIndex == -1)
            {

                // Header cells get a white fill and a grid-colour rectangle shifted up and left by
                // one pixel, so adjacent cells share one line instead of drawing a double line.
                using (Brush gridBrush = new SolidBrush(Color.White))
                {
                    e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                    Rectangle r2 = e.CellBounds;
                    r2.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(new Pen(this.GridColor, 1), r2);
                }
                e.PaintContent(e.CellBounds);
                e.Handled = true;

            }
            else if (e.RowIndex == -1)//列标题
            {


                using (Brush gridBrush = new SolidBrush(Color.White))
                {
                    e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                    Rectangle r2 = e.CellBounds;
                    r2.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(new Pen(this.GridColor, 1), r2);
                }

                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
            else if (e.ColumnIndex == -1)//行标题
            {
                DrawCell(e);

                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
            else if (e.ColumnIndex >= 0)
            {
                // A value or label cell without a Tag is a filler slot in a row that
                // BindGridConfig did not fill. It is made read-only and painted in the background
                // colour, so it looks empty and cannot be typed into.
                if (Rows.Count > 0)
                {
                    if (Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
                    {
                        DrawCell(e);
                        e.PaintContent(e.CellBounds);

                    }
                    else
                    {
                        Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                        using (Brush backgroungBrush = new SolidBrush(this.BackgroundColor))
                        {
                            e.Graphics.FillRectangle(backgroungBrush, e.CellBounds);
                        }
                    }

                }
                // Handled is set even with no rows, so nothing default is painted for these cells.
                e.Handled = true;
            }
        }



        /// <summary>
        /// Paints one data cell. The current cell gets the selection colour, a dashed frame if it
        /// is a value cell, and the button when its config is not Text. Any other cell gets its
        /// style's back colour, which carries the hover tint from OnCellMouseMove. Label cells
        /// whose Tag is "TRUE" also get the red corner mark.
        /// </summary>
        private void DrawCell(DataGridViewCellPaintingEventArgs e)
        {
            if (this.Rows[e.RowIndex].Cells[e.ColumnIndex] == this.CurrentCell)
            {
                using (
                    Brush gridBrush = new SolidBrush(e.CellStyle.SelectionBackColor))
                {
                    e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                    Rectangle r2 = e.CellBounds;
                    // In the last column the rectangle is one pixel wider, so after the shift its
                    // right edge lands on the cell edge and the grid's right border line is drawn.
                    if (e.ColumnIndex == this.Columns.Count - 1)
                    {
                        r2 = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width + 1, e.CellBounds.Height);
                        r2.Offset(new Point(-1, -1));
                    }
                    else
                    {
                        r2.Offset(new Point(-1, -1));
                    }
                    e.Graphics.DrawRectangle(new Pen(this.GridColor, 1), r2);
                    // Odd columns hold values and even columns hold labels, as laid out by
                    // CreateColumns and BindGridConfig.
                    if (e.ColumnIndex % 2 != 0)
                    {
                        // The dashed frame sits inside the cell, inset one pixel from the top-left
                        // and shrunk by four, so it does not overlap the grid lines.
                        r2 = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 4, e.CellBounds.Height - 4);
                        pDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        e.Graphics.DrawRectangle(pDash, r2);
                        if (CurrentCell != null && IsDisplayByConfig && (((ProDataGridCellAdvConfig)CurrentCell.Tag) == null || ((ProDataGridCellAdvConfig)CurrentCell.Tag).CellType != DataElmentEnum.Text))
                        {
                            // Making the cell read-only stops typing into it, so the value can be
                            // changed only through the popup.
                            CurrentCell.ReadOnly = true;
                            Rectangle rec = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                            // The button sits 3 pixels from the cell's right edge and is centred
                            // vertically. For a cell at left 100, width 120 and top 28, height 28,
                            // the 16-pixel button goes to left 201 and top 34.
                            btn.Left = rec.Left + rec.Width - btn.Width - 3;
                            btn.Top = rec.Top + (rec.Height - btn.Height) / 2;
                            btn.Visible = true;
                        }


                    }
                    else//偶数列
                                        if (e.ColumnIndex > -1
                        && Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString() == "TRUE")
                    {
                        DrawTriangle(e);
                    }
                }
            }
            else
            {

                using (
                    Brush gridBrush = new SolidBrush(e.CellStyle.BackColor))
                {
                    // A non-current cell repaint hides the button only when the current cell
                    // does not use it. The current value cell's repaint shows it again.
                    if (CurrentCell == null || !IsDisplayByConfig || CurrentCell.ColumnIndex % 2 == 0
                        || (CurrentCell.Tag as ProDataGridCellAdvConfig)?.CellType == DataElmentEnum.Text)
                    {
                        btn.Visible = false;
                    }
                    e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                    Rectangle r2 = e.CellBounds;
                    if (e.ColumnIndex == this.Columns.Count - 1)
                    {
                        r2 = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width + 1, e.CellBounds.Height);
                        r2.Offset(new Point(-1, -1));
                    }
                    else
                    {
                        r2.Offset(new Point(-1, -1));
                    }
                    e.Graphics.DrawRectangle(new Pen(this.GridColor, 1), r2);

                    if (e.ColumnIndex > -1
                        && Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString() == "TRUE")
                    {
                        DrawTriangle(e);
                    }
                }

            }
        }

        /// <summary>
        /// Draws a filled red triangle with 5-pixel legs in the top-left corner, and only in label
        /// columns. BindGridConfig sets a label's Tag to "TRUE" from the config's Required, and
        /// that is what triggers this.
        /// </summary>
        private void DrawTriangle(DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex % 2 == 0)
            {
                Point point1 = new Point(e.CellBounds.X, e.CellBounds.Y);
                Point point2 = new Point(e.CellBounds.X + 5, e.CellBounds.Y);
                Point point3 = new Point(e.CellBounds.X, e.CellBounds.Y + 5);
                Point[] curvePoints = { point1, point2, point3 };
                e.Graphics.DrawPolygon(new Pen(System.Drawing.Color.Red), curvePoints);
                e.Graphics.FillPolygon(System.Drawing.Brushes.Red, curvePoints);
            }
        }

        /// <summary>
        /// Hovering either cell of a pair tints the value cell of that pair. A label at column 2
        /// tints column 3, and column 3 tints itself.
        /// </summary>
        protected override void OnCellMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseMove(e);
            if (e.RowIndex >= 0)//标题不设置
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    var v = e.ColumnIndex % 2;
                    if (v == 0)
                    {
                        Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Style.BackColor = ColorTranslator.FromHtml("#F8F8FF");
                    }
                    else
                    {
                        Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = ColorTranslator.FromHtml("#F8F8FF");
                    }
                }
            }
        }

        /// <summary>
        /// Puts the value cell back to white, mirroring OnCellMouseMove, so only the pair under the
        /// mouse stays tinted.
        /// </summary>
        protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseLeave(e);
            if (e.RowIndex >= 0)//标题不设置
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    var v = e.ColumnIndex % 2;
                    if (v == 0)
                    {
                        Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Style.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    }
                    else
                    {
                        Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    }
                }
            }
        }

        /// <summary>
        /// A click on a label moves the current cell to its value cell before base handling, so
        /// click handlers and painting see the value cell as current.
        /// </summary>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex % 2 == 0)
            {
                this.CurrentCell = Rows[e.RowIndex].Cells[e.ColumnIndex + 1];
            }
            base.OnCellClick(e);
        }
        /// <summary>
        /// Double-clicking a label or a value opens the editor at once, using the same redirect to
        /// the value column as a single click.
        /// </summary>
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex % 2 == 0)
            {
                this.CurrentCell = Rows[e.RowIndex].Cells[e.ColumnIndex + 1];
            }
            if (CurrentCell != null && IsDisplayByConfig && ((ProDataGridCellAdvConfig)CurrentCell.Tag) != null && ((ProDataGridCellAdvConfig)CurrentCell.Tag).CellType != DataElmentEnum.Text)
            {
                // Btn_Click directly: the button is placed and shown only when the new current cell
                // is repainted, and PerformClick on a hidden button does nothing.
                Btn_Click(btn, EventArgs.Empty);
            }
            base.OnCellDoubleClick(e);
        }
        /// <summary>
        /// For Text cells the edited value is mirrored into the config as a string, so
        /// GetDataGridValus returns typed text without any further sync. Popup types are written by
        /// their close handlers instead.
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            DataGridViewCell changedCell = Rows[e.RowIndex].Cells[e.ColumnIndex];
            ProDataGridCellAdvConfig cellTag = changedCell.Tag as ProDataGridCellAdvConfig;
            if (cellTag != null && cellTag.CellType == DataElmentEnum.Text)
            {
                changedCell.Value = Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                cellTag.Value = Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                changedCell.Tag = cellTag;
            }
            base.OnCellValueChanged(e);
        }

        /// <summary>
        /// Public and static, so any DataGridView can take this look. Both header rows are hidden
        /// and columns fill the width. EditOnEnter starts editing as soon as a cell becomes
        /// current, which matters for Text value cells.
        /// </summary>
        public static void DgvStyle(DataGridView DgvDemo)
        {
            DgvDemo.BackgroundColor = Color.White;
            DgvDemo.SelectionMode = DataGridViewSelectionMode.CellSelect;
            DgvDemo.AutoGenerateColumns = true;
            DgvDemo.AllowUserToResizeColumns = true;
            DgvDemo.AllowUserToResizeRows = false;
            DgvDemo.AllowUserToAddRows = false;
            DgvDemo.EnableHeadersVisualStyles = false;
            DgvDemo.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            DgvDemo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            DgvDemo.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DgvDemo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DgvDemo.GridColor = ColorTranslator.FromHtml("#cdcdcd");
            DgvDemo.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DgvDemo.RowHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            DgvDemo.RowHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#000000");
            DgvDemo.RowHeadersDefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml("#000000");
            DgvDemo.RowsDefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#E9EFF6");
            DgvDemo.RowsDefaultCellStyle.SelectionForeColor = ColorTranslator.FromHtml("#000000");
            DgvDemo.DefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#000000");
            DgvDemo.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            DgvDemo.DefaultCellStyle.Font = new Font("微软雅黑", 9, FontStyle.Regular);
            DgvDemo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DgvDemo.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 9, FontStyle.Regular);
            DgvDemo.RowHeadersDefaultCellStyle.Font = new Font("微软雅黑", 9, FontStyle.Regular);
            DgvDemo.RowsDefaultCellStyle.Font = new Font("微软雅黑", 9, FontStyle.Regular);
            DgvDemo.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 9, FontStyle.Regular);
            DgvDemo.RowTemplate.Height = 28;
            DgvDemo.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#000000");
            DgvDemo.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            DgvDemo.RowHeadersDefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#E9EFF6");
            DgvDemo.RowHeadersWidth = 46;
            DgvDemo.ColumnHeadersHeight = 30;
            DgvDemo.RowHeadersVisible = false;
            DgvDemo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DgvDemo.ColumnHeadersVisible = false;
            DgvDemo.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// Number of label/value pairs per row, set by CreateColumns; the grid has twice this many
        /// columns.
        /// </summary>
        int GridColumnCount = 0;
        /// <summary>
        /// 绑定DataGridView配置项
        /// </summary>
        /// <param name="cellConfigList"></param>
        /// <param name="columnCount"></param>
        public void BindGridConfig(List<ProDataGridCellAdvConfig> cellConfigList, int columnCount = 3)
        {
            // The button is hidden first so it does not stay over a cell that the rebind removes.
            btn.Visible = false;
            if (columnCount <= 0)
            {
                return;
            }
            // Even an empty or null list rebuilds the columns, so calling this with no configs
            // clears the grid while keeping the layout.
            IsDisplayByConfig = true;
            //设置总列数
            CreateColumns(columnCount);
            //cellConfigList=null或空集合时，则该方法只执行以上几句话代码，不进行后续数据加载，这时可将表格数据全部清空，作用是实现清空数据功能
            if (cellConfigList == null || (cellConfigList != null && cellConfigList.Count == 0))
            {
                return;
            }

            #region 加载数据
            ProDataGridCellAdvConfig config = null;
            for (int i = 0; i < cellConfigList.Count; i++)
            {
                config = cellConfigList[i];
                // A new row starts every GridColumnCount items, and filling always targets the
                // last row. Empty slots left in the final row have no Tag and are painted as
                // blank.
                if (i % GridColumnCount == 0)
                {
                    Rows.Add();
                }
                // index is the 1-based pair position times two: label at index-2, value at
                // index-1. With 3 pairs per row, item 4 goes to row 2 with 4 % 3 = 1, index 4,
                // label in column 2 and value in column 3.
                var index = (((i % GridColumnCount) + 1) * 2);

                // With a non-blank Unit the label reads "Name(Unit)"; otherwise it reads just the
                // name.
                Rows[Rows.Count - 1].Cells[index - 2].Value = string.IsNullOrWhiteSpace(config.Unit) ? config.Name : (config.Name + "(" + config.Unit + ")");
                if (!string.IsNullOrWhiteSpace(config.Desc))
                {
                    Rows[Rows.Count - 1].Cells[index - 2].ToolTipText = config.Desc;
                }
                // Stored as upper-case text so that painting can compare it with "TRUE" to draw
                // the required mark.
                Rows[Rows.Count - 1].Cells[index - 2].Tag = config.Required.ToString().ToUpper();
                Rows[Rows.Count - 1].Cells[index - 1].Value = config.Value;
                // The config object itself becomes the Tag, so edits to Value and DomainValue
                // change the caller's objects and GetDataGridValus returns them.
                Rows[Rows.Count - 1].Cells[index - 1].Tag = config;
            }
            #endregion

        }

        /// <summary>
        /// Replaces all columns with columnCount pairs. Even columns are gray and read-only labels,
        /// and every column wraps text so long labels grow the row instead of being cut off.
        /// </summary>
        private void CreateColumns(int columnCount)
        {
            this.GridColumnCount = columnCount;
            this.Columns.Clear();
            for (int i = 0; i < GridColumnCount * 2; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                if (i % 2 == 0)
                {
                    col.DefaultCellStyle.BackColor = Color.FromArgb(242, 242, 242);
                    col.ReadOnly = true;
                }
                col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                this.Columns.Add(col);
            }
        }

        /// <summary>
        /// 获取DataGridView值
        /// </summary>
        /// <returns></returns>
        public List<ProDataGridCellAdvConfig> GetDataGridValus()
        {
            // Reads value columns row by row, left to right, which is the same order
            // BindGridConfig used, so the list comes back in the input order. Filler slots have no
            // config and are skipped, and an unbound grid gives an empty list.
            List<ProDataGridCellAdvConfig> cellConfigList = new List<ProDataGridCellAdvConfig>();
            for (var m = 0; m < Rows.Count; m++)
            {
                for (var n = 0; n < Columns.Count; n++)
                {
                    if (n % 2 != 0)
                    {
                        ProDataGridCellAdvConfig cellConfig = Rows[m].Cells[n].Tag as ProDataGridCellAdvConfig;
                        if (cellConfig != null) cellConfigList.Add(cellConfig);
                    }
                }
            }
            return cellConfigList;
        }
    }
}

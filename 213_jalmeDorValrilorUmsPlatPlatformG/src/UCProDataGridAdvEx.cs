/*
 * A DataGridView subclass that lays a flat list of ProDataGridCellAdvConfig entries out as
 * label/value pairs across rows, paints its own borders, selection and required markers, and opens
 * popup pickers for value cells that are not plain text. BindGridConfig builds twice as many
 * columns as pairs: even columns hold read-only labels and odd columns hold values whose Tag is
 * the config object, and GetDataGridValus later reads those same objects back. Clicks on a label
 * move CurrentCell to the value cell on its right. Painting the current value cell moves a small
 * shared button over it, and that button's click opens a Popup with a list or date form whose
 * result is written into both the cell and its config. Text edits reach the config through
 * OnCellValueChanged. Picker behaviour depends on IsDisplayByConfig, which only BindGridConfig
 * sets, so binding must come before any picker appears.
 */
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;
using jalmeDor.Valrilor.UmsPlatPlatform.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui
{    
    public class UCProDataGridAdvEx : DataGridView
    {
        #region 字段
        /// <summary>
        /// Holds whichever popup (list or date) was opened last; a new Popup is created on each
        /// button click.
        /// </summary>
        private Popup popupCombobox;
        private OptionSelectionForm coboboxSelectForm;
        /// <summary>
        /// A single picker button shared by all cells; DrawCell moves it over the current value
        /// cell and shows it only for non-Text configs after binding.
        /// </summary>
        private Button btn = new Button();
        private OptionSelectDateTime dateSelectForm;
        /// <summary>
        /// Set to true by BindGridConfig when columnCount is positive; gates both showing the
        /// button and opening the picker on double-click.
        /// </summary>
        private bool IsDisplayByConfig = false;
        /// <summary>
        /// Outer border colour painted by OnPaint, light grey by default.
        /// </summary>
        private Color _outBorderColor= Color.FromArgb(205, 205, 205);
        /// <summary>
        /// Red pen for the dashed frame around the current value cell; DrawCell sets its DashStyle
        /// before each use.
        /// </summary>
        Pen pDash = new Pen(Color.Red, 1);
        /// <summary>
        /// Number of label/value pairs per row, set by CreateColumns; the grid has twice this many
        /// columns and BindGridConfig uses it as the wrap modulus.
        /// </summary>
        private int GridColumnCount = 0;
        private IContainer components = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCProDataGridAdvEx()
        {
            // ResizeRedraw invalidates the whole control on resize, so the border drawn around
            // ClientRectangle in OnPaint is redrawn at the new size instead of leaving old edges
            // behind; double buffering limits flicker from the custom cell painting.
            this.SetStyle(
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer, true);
            // Applies the shared look, which among other things hides both header bands and sets
            // EditOnEnter.
            DgvStyle(this);

            // The button is a child of the grid, so its Left/Top use grid client coordinates, the
            // same space GetCellDisplayRectangle returns in DrawCell.
            this.Controls.Add(btn);
            btn.Size = new Size(16, 16);
            btn.Visible = false;
            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderSize = 1;
            btn.FlatAppearance.BorderColor = Color.FromArgb(205, 205, 205);
            btn.BackgroundImage = Valrilor.UmsPlatPlatform.Gui.Properties.Resources.bullet_red16;
            btn.BackgroundImageLayout = ImageLayout.Center;
            btn.ImageAlign = ContentAlignment.MiddleCenter;
            btn.Text = "";
            btn.Visible = false;
            btn.Click += Btn_Click;
        }
        #endregion

        #region 点击
        /// <summary>
        /// Opens the picker for the current cell; cells without a config Tag and Text configs do
        /// nothing, and r (the cell's on-screen rectangle) is the area the popup is shown against.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            var c = CurrentCell.Tag as ProDataGridCellAdvConfig;
            if (c == null) return;
            Rectangle r = GetCellDisplayRectangle(CurrentCell.ColumnIndex, CurrentCell.RowIndex, false);
            if (c.CellType == DataElmentEnum.Text) return;
            //下拉单选框初始话
            if (c.CellType == DataElmentEnum.ListBox)
            {
                coboboxSelectForm = new OptionSelectionForm(c);
                popupCombobox = new Popup(coboboxSelectForm);
                // With seven or fewer options the popup fits them exactly at 26 px each plus 3,
                // e.g. 4 options give 107 px; if ValueConfig is null the lifted comparison is
                // false and the default height stays.
                if (c.ValueConfig?.Count <= 7)
                {
                    popupCombobox.Height = 26 * c.ValueConfig.Count + 3;
                }

                // The popup is never narrower than the cell it belongs to.
                if (coboboxSelectForm.Width < r.Width)
                {
                    popupCombobox.Width = r.Width;
                }
                else
                {
                    popupCombobox.Width = coboboxSelectForm.Width;
                }
                popupCombobox.Show(this, r);
                // Closing hands the form's SelectedItem to GetSelectedItem, which ignores null, so
                // closing without a choice leaves the cell unchanged.
                popupCombobox.Closed += (s, o) => {
                    GetSelectedItem(coboboxSelectForm?.SelectedItem);
                };
            }
            else if (c.CellType == DataElmentEnum.Time || c.CellType == DataElmentEnum.Date || c.CellType == DataElmentEnum.DateTime)
            {
                // Time, Date and DateTime all share one date form, which receives the config so it
                // knows which kind to offer.
                dateSelectForm = new OptionSelectDateTime(c);
                popupCombobox = new Popup(dateSelectForm);
                popupCombobox.Show(this, r);
                popupCombobox.Closed += (s, o) => {
                    //回车也触发Closed事件，需手动添加一个IsSuccess
                    if (dateSelectForm.IsSuccess)
                        GetSelectedDateText(dateSelectForm.SelectDateText);
                };
            }
            else if (c.CellType == DataElmentEnum.MultiListBox)
            {
            }

        }
        #endregion

        #region 点击Btn，绑定值
        /// <summary>
        /// Writes a list choice back: the display Name goes to both the grid cell and config.Value,
        /// and the Code goes to DomainValue.
        /// </summary>
        private void GetSelectedItem(ListBoxItem item)
        {
            if (item == null) return;
            var cell = CurrentCell.Tag as ProDataGridCellAdvConfig;
            CurrentCell.Value = item.Name;
            cell.Value = item.Name;
            cell.DomainValue = item.Code;
            // The Tag is the same config object that was cast above, so this stores the same
            // reference back.
            CurrentCell.Tag = cell;
        }
        //绑定日期值
        private void GetSelectedDateText(string datetext)
        {
            // Same write-back for dates; there is no DomainValue here, only the text the date form
            // produced.
            var cell = CurrentCell.Tag as ProDataGridCellAdvConfig;
            CurrentCell.Value = datetext;
            cell.Value = datetext;
            CurrentCell.Tag = cell;
        }

        /// <summary>
        /// Joins several choices with commas, e.g. items (A,1) and (B,2) give Value "A,B" and
        /// DomainValue "1,2"; an empty list gives empty strings and null changes nothing.
        /// </summary>
        private void GetMultiSelectedText(List<ListBoxItem> items)
        {
            if (items != null)
            {
                var cell = CurrentCell.Tag as ProDataGridCellAdvConfig;
                CurrentCell.Value = string.Join(",", items.Select(p => p.Name).ToArray());
                cell.Value = string.Join(",", items.Select(p => p.Name).ToArray());
                cell.DomainValue = string.Join(",", items.Select(p => p.Code).ToArray());
                CurrentCell.Tag = cell;
            }
        }
        #endregion

        #region 重绘
        /// <summary>
        /// Setting the colour invalidates the control so OnPaint redraws the border at once.
        /// </summary>
        [Description("外边框颜色"), Category("自定义")]
        public Color OutSideBorderColor
        {
            get { return _outBorderColor; }
            set
            {
                _outBorderColor = value;
                this.Invalidate();
            }
        }

        #endregion

        #region 重写 DataGridView 的属性
        /// <summary>
        /// 隐藏SelectionMode属性
        /// </summary>
        [Browsable(false)]
        public new DataGridViewSelectionMode SelectionMode { get { return base.SelectionMode; } set { base.SelectionMode = value; } }

        /// <summary>
        /// 注意这儿绘制边框线才对，但这样绘制会将绘制前的一些效果也会显示出来
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paints first so the border drawn next lies on top of the cells.
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, _outBorderColor, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// CellPainting（唯一的绘制Cell事件） 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // Every branch sets Handled, so the default cell painting is replaced for the corner,
            // the column headers, the row headers and the data cells alike.
            base.OnCellPainting(e);

            //最左上角
            if (e.ColumnIndex == -1 && e.RowIndex == -1)
            {
                //绘制内容
                using (Brush gridBrush = new SolidBrush(Color.White))
                {
                    e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                    Rectangle rect = e.CellBounds;
                    // Moving the one-pixel frame up-left makes cells share edges: for X=100,
                    // Width=50 the verticals land at x=99 and x=149, so the left edge overlays the
                    // neighbour's right edge rather than doubling it.
                    rect.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(new Pen(this.GridColor, 1), rect);
                }

                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
            else if (e.RowIndex == -1)
            {
                //绘制内容
                using (Brush gridBrush = new SolidBrush(Color.White))
                {
                    e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                    Rectangle rect = e.CellBounds;
                    rect.Offset(new Point(-1, -1));
                    e.Graphics.DrawRectangle(new Pen(this.GridColor, 1), rect);
                }

                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
            else if (e.ColumnIndex == -1)
            {
                DrawCell(e);
                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }
            else if (e.ColumnIndex >= 0)
            {
                // Guards the row lookup below; with no rows nothing is drawn but the event is
                // still marked handled.
                if (this.Rows.Count > 0)
                {
                    //文字列禁写
                    if (this.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null)
                    {
                        DrawCell(e);
                        e.PaintContent(e.CellBounds);
                    }
                    else
                    {
                        this.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                        using (Brush gridBrush = new SolidBrush(this.BackgroundColor))
                        {
                            e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                        }
                    }
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// 绘制单元格核心方法
        /// </summary>
        /// <param name="e">CellPainting事件回调函数的参数，包含当前单元格的各种属性</param>
        private void DrawCell(DataGridViewCellPaintingEventArgs e)
        {
            // 当选中单元格时的绘制
            if (this.Rows[e.RowIndex].Cells[e.ColumnIndex] == this.CurrentCell)
            {
                // The current cell gets the selection colour, its frame and, for value columns,
                // the dashed marker and the picker button.
                using (Brush gridBrush = new SolidBrush(e.CellStyle.SelectionBackColor))
                {//绘制选中单元格
                    e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                    Rectangle rect = e.CellBounds;
                    //最后一列
                    if (e.ColumnIndex == this.Columns.Count - 1)
                    {
                        // The last column's frame is one pixel wider: for X=100, Width=50 the
                        // verticals land at x=99 and x=150 instead of x=149.
                        rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width + 1, e.CellBounds.Height);
                        rect.Offset(new Point(-1, -1));
                    }
                    else
                    {
                        rect.Offset(new Point(-1, -1));
                    }
                    //绘制边框
                    e.Graphics.DrawRectangle(new Pen(this.GridColor, 1), rect);
                    // Odd columns are value columns.
                    if (e.ColumnIndex % 2 != 0)
                    {
                        // A red dashed frame drawn just inside the cell, 4 px smaller than the
                        // cell in each direction.
                        rect = new Rectangle(e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 4, e.CellBounds.Height - 4);
                        pDash.DashStyle = DashStyle.Dash;
                        e.Graphics.DrawRectangle(pDash, rect);
                        // Picker cells are made read-only because EditOnEnter would otherwise open
                        // a text editor; their value comes only from the popup.
                        if (this.CurrentCell != null && IsDisplayByConfig && ((ProDataGridCellAdvConfig)this.CurrentCell.Tag)?.CellType != DataElmentEnum.Text)
                        {
                            this.CurrentCell.ReadOnly = true;
                            Rectangle r = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                            // The button sits 3 px from the cell's right edge and is centred
                            // vertically, e.g. a 28 px row and 16 px button give Top = r.Top + 6.
                            btn.Left = r.Left + r.Width - btn.Width - 3;
                            btn.Top = r.Top + (r.Height - btn.Height) / 2;
                            btn.Visible = true;
                        }
                    }
                    else if (e.ColumnIndex > -1 && Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString() == "TRUE")
                    {
                        // Same required marker as for cells that are not current.
                        DrawTriangle(e);
                    };
                }
            }
            else
            {
                using (Brush gridBrush = new SolidBrush(e.CellStyle.BackColor))
                {
                    // Painting any cell other than the current one hides the button again, unless
                    // the current cell is a picker cell, whose own repaint places and shows it.
                    var curConfig = this.CurrentCell?.Tag as ProDataGridCellAdvConfig;
                    if (curConfig == null || !IsDisplayByConfig || curConfig.CellType == DataElmentEnum.Text)
                        btn.Visible = false;
                    // Non-current cells are filled with their normal back colour and get the same
                    // shared-edge frame as above.
                    e.Graphics.FillRectangle(gridBrush, e.CellBounds);
                    //绘制边线
                    Rectangle rect = e.CellBounds;
                    //最后一列
                    if (e.ColumnIndex == this.Columns.Count - 1)
                    {
                        rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width + 1, e.CellBounds.Height);
                        rect.Offset(new Point(-1, -1));
                    }
                    else
                    {
                        rect.Offset(new Point(-1, -1));
                    }
                    e.Graphics.DrawRectangle(new Pen(this.GridColor, 1), rect);

                    // Label cells hold the Required value as upper-case text, so a cell whose Tag
                    // reads "TRUE" gets the marker.
                    if (e.ColumnIndex > -1 && Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString() == "TRUE")
                    {
                        DrawTriangle(e);
                    };
                }
            }
        }
        /// <summary>
        /// Draws a 5 px red right triangle in the top-left corner, and only on even (label)
        /// columns.
        /// </summary>
        private void DrawTriangle(DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex % 2 == 0)
            {
                Point p1 = new Point(e.CellBounds.X, e.CellBounds.Y);
                Point p2 = new Point(e.CellBounds.X + 5, e.CellBounds.Y);
                Point p3 = new Point(e.CellBounds.X, e.CellBounds.Y + 5);
                //绘制必填项标识
                Point[] pointList = new Point[] { p1, p2, p3 };
                e.Graphics.DrawPolygon(new Pen(Color.Red), pointList);
                e.Graphics.FillPolygon(Brushes.Red, pointList);
            }
        }

        /// <summary>
        /// 当鼠标悬停在某个单元格上
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseMove(e);
        }

        /// <summary>
        /// 当鼠标离开某个单元格
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellMouseLeave(DataGridViewCellEventArgs e)
        {
            base.OnCellMouseLeave(e);
        }

        /// <summary>
        /// 重写单元格点击
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            // A click on a label moves the current cell to its value cell; the +1 always exists
            // because columns come in pairs, and header index -1 is left alone because -1 % 2 is
            // -1 in C#.
            if (e.ColumnIndex % 2 == 0)
            {
                this.CurrentCell = this.Rows[e.RowIndex].Cells[e.ColumnIndex + 1];
            }
            base.OnCellClick(e);
        }

        /// <summary>
        /// 重写单元格双击
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            // Same redirect as a single click, so a double-click on a label also targets its value
            // cell.
            if (e.ColumnIndex % 2 == 0)
            {
                this.CurrentCell = this.Rows[e.RowIndex].Cells[e.ColumnIndex + 1];
            }
            // A double-click opens the picker directly, the same way the button would.
            if (this.CurrentCell != null && IsDisplayByConfig && ((ProDataGridCellAdvConfig)this.CurrentCell.Tag)?.CellType != DataElmentEnum.Text)
            {
                btn.PerformClick();
            }
            base.OnCellDoubleClick(e);
        }

        /// <summary>
        /// 重写单元格值变化事件，绑定数据
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            // Header indices are -1, so only real cells are looked up; cells without a config Tag
            // fall through to the base.
            var dgvCell = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? this.Rows[e.RowIndex].Cells[e.ColumnIndex] : null;
            var cell = dgvCell?.Tag as ProDataGridCellAdvConfig;
            if (cell != null)
            {
                switch (cell.CellType)
                {
                    // Copies typed text into config.Value as a string so GetDataGridValus returns
                    // what the user entered; other cell types get their value from the pickers
                    // instead.
                    case DataElmentEnum.Text:
                        {
                            dgvCell.Value = Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            cell.Value = Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            dgvCell.Tag = cell;
                        }
                        break;
                    default:
                        break;
                }
            }
            base.OnCellValueChanged(e);
        }
        #endregion

        #region 静态方法设置表格样式
        /// <summary>
        /// 统一设置表格样式
        /// </summary>
        /// <param name="DgvDemo"></param>
        public static void DgvStyle(DataGridView DgvDemo)
        {
            // Static so other grids can share the same look; the header bands are hidden, columns
            // fill the width and rows are 28 px high.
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
            DgvDemo.DefaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular);

            DgvDemo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DgvDemo.ColumnHeadersDefaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular);
            DgvDemo.RowHeadersDefaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular);
            DgvDemo.RowsDefaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular);

            DgvDemo.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 9F, FontStyle.Regular);
            DgvDemo.RowTemplate.Height = 28;

            DgvDemo.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#000000");
            DgvDemo.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            DgvDemo.RowHeadersDefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#E9EFF6");

            DgvDemo.RowHeadersWidth = 46;
            DgvDemo.ColumnHeadersHeight = 30;
            DgvDemo.RowHeadersVisible = false;
            DgvDemo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            DgvDemo.ColumnHeadersVisible = false;
            // With EditOnEnter a cell starts editing as soon as it becomes current, which is why
            // picker cells are forced read-only in DrawCell.
            DgvDemo.EditMode = DataGridViewEditMode.EditOnEnter;
        }
        #endregion

        #region 绑定数据
        /// <summary>
        /// 绑定配置数据
        /// </summary>
        /// <param name="cellConfigList">信息模型规范DataElement</param>
        /// <param name="columnCount">表格列数</param>
        public void BindGridConfig(List<ProDataGridCellAdvConfig> cellConfigList, int columnCount = 3)
        {
            // Hides a button left from a previous binding; a non-positive columnCount returns
            // early and leaves the columns as they were.
            btn.Visible = false;
            if (columnCount <= 0) return;
            IsDisplayByConfig = true;
            // Setting the flag and rebuilding the columns happen before the empty-list check, so
            // an empty list still leaves the column layout with no rows.
            CreateColumns(columnCount);

            if (cellConfigList == null || cellConfigList != null && cellConfigList.Count == 0)
            {
                return;
            }

            ProDataGridCellAdvConfig config = null;
            for (int i = 0; i < cellConfigList.Count; i++)
            {
                config = cellConfigList[i];
                // A new row starts every GridColumnCount configs, and all writes below go to that
                // last row.
                if (i % GridColumnCount == 0)
                {
                    this.Rows.Add();
                }

                // Index of the column just after this pair, e.g. with 3 pairs, i=4 gives (1+1)*2 =
                // 4, so the label goes in column 2 and the value in column 3 of the second row.
                int columnIndex = ((i % GridColumnCount) + 1) * 2;
                // The label reads "Name(Unit)" when a unit is given, otherwise just Name.
                string colName = string.IsNullOrWhiteSpace(config.Unit) ? config.Name : config.Name + "(" + config.Unit + ")";

                Rows[Rows.Count - 1].Cells[columnIndex - 2].Value = colName;
                if (!string.IsNullOrWhiteSpace(config.Desc))
                {
                    this.Rows[Rows.Count - 1].Cells[columnIndex - 2].ToolTipText = config.Desc;
                }

                // The label's Tag stores Required as upper-case text, which DrawCell compares with
                // "TRUE" for the marker.
                Rows[Rows.Count - 1].Cells[columnIndex - 2].Tag = config.Required.ToString().ToUpper();
                this.Rows[Rows.Count - 1].Cells[columnIndex - 1].Value = config.Value;
                // The value cell keeps the config object itself, so picker and text edits update
                // the same instance that GetDataGridValus returns.
                this.Rows[Rows.Count - 1].Cells[columnIndex - 1].Tag = config;
            }
        }

        /// <summary>
        /// 默认创建3列
        /// </summary>
        /// <param name="columnCount"></param>
        private void CreateColumns(int columnCount)
        {
            // Makes pairs of columns: even ones are grey read-only labels and odd ones editable
            // values, e.g. 3 pairs give 6 columns; wrapping is on for both.
            GridColumnCount = columnCount;
            this.Columns.Clear();
            for (int i = 0; i < GridColumnCount * 2; i++)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                if (i % 2 == 0)
                {
                    c.DefaultCellStyle.BackColor = Color.FromArgb(242, 242, 242);
                    c.ReadOnly = true;
                }
                c.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                Columns.Add(c);
            }
        }

        /// <summary>
        /// 得到具体Config配置值
        /// </summary>
        /// <returns></returns>
        public List<ProDataGridCellAdvConfig> GetDataGridValus()
        {
            // Walks the rows in order and reads the odd columns, which returns the configs in the
            // order they were bound; empty slots without a config are skipped.
            List<ProDataGridCellAdvConfig> items = new List<ProDataGridCellAdvConfig>();
            for (int i = 0; i < this.Rows.Count; i++)
            {
                for (int j = 0; j < this.Columns.Count; j++)
                {
                    if (j % 2 != 0)
                    {
                        var cell = this.Rows[i].Cells[j].Tag as ProDataGridCellAdvConfig;
                        if (cell != null)
                            items.Add(cell);
                    }
                }
            }
            return items;
        }
        #endregion

        #region 组件
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when it exists, then lets the base grid
            // release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion

    }

}

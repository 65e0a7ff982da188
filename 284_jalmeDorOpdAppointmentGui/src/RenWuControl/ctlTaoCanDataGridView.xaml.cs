/*
 * Builds a WPF grid of bordered cells from a DataTable: a header row of column names, one row per
 * data row, an optional leading checkbox column, and cells shown as labels or, for the last
 * column, as date-time pickers. Setting GridData or HasCheckBox calls SetThisGrid, which discards
 * and recreates every child, so HiddenColumn, HiddenRow and m_blnLastColumnToDateTime take effect
 * only when one of those setters runs afterwards. Row checkboxes write back into the same
 * DataTable. For rows whose start column reads "0", checking stamps the current time into column
 * m_intChangeText - 1 and sets the checked column to "1", and unchecking clears both; row colours
 * are then refreshed from those two columns. Mouse handlers add Cell-mode hover highlighting, a
 * two-press double-click event and per-cell tooltips supplied through Tips.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Windows.Threading;

namespace jalmeDor.Opd.Appointment.Gui.RenWuControl
{
    /// <summary>
    /// ctlTaoCanDataGridView.xaml 的交互逻辑
    /// </summary>
    ///
    public partial class ctlTaoCanDataGridView : UserControl
    {
        /// <summary>
        /// Signature for SelectRowIndexChanged; the SelectRowIndex setter passes the new zero-based
        /// row as an int boxed to object.
        /// </summary>
        public delegate void SelectRowIndexEventHandler(object obj);
        /// <summary>
        /// Signature for DoubleClick; the argument is the SelectRowIndex value at the moment of the
        /// second press.
        /// </summary>
        public delegate void DoubleClickEventHandler(int obj);
        /// <summary>
        /// Backing store for GridData; the setter keeps the caller's DataTable reference, so
        /// checkbox handlers write straight into the caller's table.
        /// </summary>
        private DataTable _gridData;
        /// <summary>
        /// When true, the last visible data column is built as ctlDateTimePicker cells, and the
        /// checkbox handlers and m_mthUpdateExcuteTime read and write the picker instead of a
        /// Label.
        /// </summary>
        public bool m_blnLastColumnToDateTime = false;
        /// <summary>
        /// Zero-based data column indexes to leave out; read only while the grid is rebuilt, so
        /// editing the list alone does not redraw anything.
        /// </summary>
        public List<int> HiddenColumn = new List<int>();
        /// <summary>
        /// Zero-based data row indexes to leave out; the remaining rows are packed upward, so grid
        /// row = data index + 1 minus the number of hidden rows below that index.
        /// </summary>
        public List<int> HiddenRow = new List<int>();
        /// <summary>
        /// Position within one grid row's run of children of the cell that receives the timestamp;
        /// the DataTable column written is m_intChangeText - 1. With the default 1 and a checkbox
        /// column, that is the first data cell, data column 0.
        /// </summary>
        public int m_intChangeText = 1;
        /// <summary>
        /// Name of the DataTable column holding the start flag: "0" lets the checkbox stamp or
        /// clear the time, "1" colours the row. It must name an existing column before rows are
        /// coloured or toggled, because the DataRow string indexer is used with it.
        /// </summary>
        public string m_strStartText = "";
        /// <summary>
        /// Name of the column set to "1" or "0" when a row checkbox is checked or unchecked; it
        /// also drives row colouring.
        /// </summary>
        public string m_strCheckedValue = "";

        public ctlTaoCanDataGridView()
        {
            InitializeComponent();
        }

        public DataTable GridData
        {
            get { return _gridData; }
            // Rebuilds the grid at once; a null value just leaves the grid empty.
            set { _gridData = value; SetThisGrid(); }
        }

        /// <summary>
        /// For every row that is checked but not started (start "0", checked "1"), copies the
        /// displayed time back into column m_intChangeText - 1. The picker value is formatted as
        /// "yyyy-MM-dd HH:mm"; a label's text is taken as is.
        /// </summary>
        public void m_mthUpdateExcuteTime()
        {
            DateTime dt = DateTime.Now;
            if (_gridData != null && _gridData.Rows.Count >= 1)
            {
                // i is one-based so it can serve directly as the grid row, with row 0 being the
                // headers; the data row is i - 1.
                for (int i = 1; i <= _gridData.Rows.Count; i++)//根据值更新界面
                {
                    // Children are added row by row, and the +1 counts the checkbox column, so
                    // grid row i starts at child columnCount * i. Example: 3 data columns, none
                    // hidden → columnCount 4, row 2 spans children 8 to 11, and m_intChangeText 1
                    // selects child 9.
                    int columnCount = _gridData.Columns.Count + 1;
                    if (HiddenColumn != null)
                        columnCount = columnCount - HiddenColumn.Count;
                    // Stops once the computed index runs past the last child, for example when
                    // hidden rows leave fewer grid rows than data rows.
                    if (columnCount * i + m_intChangeText >= MainGrid.Children.Count)
                        break;
                    Border tempBorder ;
                    tempBorder = MainGrid.Children[columnCount * i + m_intChangeText] as Border;
                    if (m_blnLastColumnToDateTime)//如果时间列为dataTime
                    {
                        ctlDateTimePicker tempDatetime = tempBorder.Child as ctlDateTimePicker;
                        if (tempDatetime != null)
                        {
                            // Only unstarted, checked rows are written; every other row keeps its
                            // stored value.
                            if (_gridData.Rows[i - 1][m_strStartText].ToString() == "0" && _gridData.Rows[i - 1][m_strCheckedValue].ToString() == "1")
                                _gridData.Rows[i - 1][m_intChangeText - 1] = tempDatetime.InternalValue.ToString("yyyy-MM-dd HH:mm");
                           
                        }
                    }
                    else
                    {
                        //判断代开始的停止 如开始停止值为0  且 checkbox值为1  则给写上当前时间
                        Label tempLabel = tempBorder.Child as Label;
                        if (tempLabel != null)
                        {
                            if (_gridData.Rows[i - 1][m_strStartText].ToString() == "0" && _gridData.Rows[i - 1][m_strCheckedValue].ToString() == "1")
                                _gridData.Rows[i - 1][m_intChangeText - 1] = tempLabel.Content.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Discards and recreates every row, column and cell from GridData, then applies border
        /// lines and row colours. Children are added in row-major order (headers, then each visible
        /// row left to right); the checkbox handlers and m_mthUpdateExcuteTime depend on that
        /// order.
        /// </summary>
        public void SetThisGrid()
        {
            // Clearing the children also drops tooltips attached by TipInfo, but the tip lists
            // survive, so MouseEnter can re-create tooltips on hover.
            MainGrid.Children.Clear();
            MainGrid.RowDefinitions.Clear();
            MainGrid.ColumnDefinitions.Clear();

            if (this._gridData != null)
            {
                // Row 0 holds the headers and is fixed at 30 pixels, like every data row.
                RowDefinition rowDefinition0 = new RowDefinition();
                rowDefinition0.MinHeight = 30;
                rowDefinition0.MaxHeight = 30;
                rowDefinition0.Name = "R0";
                this.MainGrid.RowDefinitions.Add(rowDefinition0);
                // One definition per visible data row; rows listed in HiddenRow get none.
                for (int i = 0; i < (_gridData.Rows.Count - HiddenRow.Count); i++)
                {
                    RowDefinition rowDefinition = new RowDefinition();
                    rowDefinition.MinHeight = 30;
                    rowDefinition.MaxHeight = 30;
                    // The name is built by string concatenation, e.g. i = 2 gives "R21".
                    rowDefinition.Name = "R" + i.ToString()+1.ToString();
                    this.MainGrid.RowDefinitions.Add(rowDefinition);
                }

                // The checkbox column is grid column 0. Its header checkbox fans out through
                // ckb_Checked on Click rather than on Checked, so setting the header's state in
                // code does not change the rows.
                if (this.hasCheckBox)
                {
                    ColumnDefinition columnDefinition0 = new ColumnDefinition();
                    columnDefinition0.MinWidth = 60;
                    columnDefinition0.Name = "C0";
                    this.MainGrid.ColumnDefinitions.Add(columnDefinition0);
                    Border headerBorder = new Border();
                    headerBorder.Background = new SolidColorBrush(Color.FromRgb(250, 250, 250));
                    CheckBox headerCheckBox = new CheckBox();
                    headerCheckBox.VerticalAlignment = VerticalAlignment.Center;
                    headerCheckBox.HorizontalAlignment = HorizontalAlignment.Center;
                    headerCheckBox.Content = "登记";
                    headerCheckBox.Click += ckb_Checked;
                    headerBorder.Child = headerCheckBox;
                    this.MainGrid.Children.Add(headerBorder);
                    Grid.SetColumn(headerBorder, 0);
                    Grid.SetRow(headerBorder, 0);
                }
                for (int i = 0; i < _gridData.Columns.Count; i++)
                {
                    if (HiddenColumn.Contains(i))
                        continue;
                    ColumnDefinition columnDefinition = new ColumnDefinition();
                    columnDefinition.MinWidth = 40;
                    columnDefinition.Name = "C" + i.ToString();
                    this.MainGrid.ColumnDefinitions.Add(columnDefinition);
                    Border headerBorder = new Border();
                    headerBorder.Background = new SolidColorBrush(Color.FromRgb(250, 250, 250));
                    Label headerLabel = new Label();
                    headerLabel.Padding = new Thickness(0);
                    headerLabel.Margin = new Thickness(8, 4, 8, 4);
                    headerLabel.VerticalContentAlignment = VerticalAlignment.Center;
                    headerLabel.HorizontalAlignment = HorizontalAlignment.Center;

                    headerLabel.Content = _gridData.Columns[i].ColumnName;
                    headerBorder.Child = headerLabel;
                    this.MainGrid.Children.Add(headerBorder);
                    // Counts hidden columns to the left of i so the visible columns are packed
                    // without gaps. Example: HiddenColumn {1}, i = 3 → grid column 2, or 3 when
                    // there is a checkbox column.
                    int tempHiddenColumn = 0;
                    foreach (int j in HiddenColumn)
                    {
                        if (j<i)
                            tempHiddenColumn++;
                    }
                    Grid.SetColumn(headerBorder, i-tempHiddenColumn);
                    if (this.hasCheckBox)
                        Grid.SetColumn(headerBorder, i - tempHiddenColumn + 1);
                    Grid.SetRow(headerBorder, 0);
                }

                // j runs over grid positions: with a checkbox column, j = 0 is the checkbox and
                // the data column is j - 1.
                int columnCount = _gridData.Columns.Count;
                if (hasCheckBox)
                    columnCount++;
                for (int i = 0; i < (_gridData.Rows.Count); i++)
                {
                    // A hidden row adds no children at all, which is why the child-index
                    // arithmetic elsewhere counts only visible rows.
                    if (HiddenRow.Contains(i))
                        continue;
                    for (int j = 0; j < columnCount; j++)
                    {
                        if (this.hasCheckBox && j == 0)
                        {
                            Border hborder = new Border();
                            hborder.Background = new SolidColorBrush(Color.FromRgb(250, 250, 250));
                            hborder.MouseEnter += Hborder_MouseEnter;
                            hborder.MouseLeave += Hborder_MouseLeave;
                            hborder.MouseDown += Hborder_MouseDown;
                            CheckBox ckb = new CheckBox();
                            ckb.VerticalAlignment = VerticalAlignment.Center;
                            ckb.HorizontalAlignment = HorizontalAlignment.Center;
                            ckb.Checked +=CellCkb_Checked;
                            ckb.Unchecked +=CellCkb_UnChecked;
                            // Tag keeps the data row index i, which differs from grid row - 1 when
                            // rows above it are hidden.
                            ckb.Tag = i;
                            hborder.Child = ckb;
                            this.MainGrid.Children.Add(hborder);

                            Grid.SetColumn(hborder, j);
                            // Same packing as for columns: hidden rows before i are subtracted
                            // from the grid row.
                            Grid.SetRow(hborder, i + 1 - HiddenRow.FindAll(k => k < i).Count);
                        }
                        else
                        {
                            if (!hasCheckBox && HiddenColumn.Contains(j))
                                continue;
                            // With a checkbox column, j is one ahead of the data column, so the
                            // hidden check uses j - 1.
                            if (hasCheckBox && HiddenColumn.Contains(j - 1))
                                continue;
                            Border hborder = new Border();
                            hborder.Background = new SolidColorBrush(Color.FromRgb(250, 250, 250));
                            hborder.MouseEnter += Hborder_MouseEnter;
                            hborder.MouseLeave += Hborder_MouseLeave;
                            hborder.MouseDown += Hborder_MouseDown;
                            // Picks the last grid position minus the hidden count. Example: 4 data
                            // columns with a checkbox column and none hidden → columnCount 5, so
                            // the picker goes at j = 4, data column 3.
                            if (m_blnLastColumnToDateTime && j == columnCount - 1 - HiddenColumn.Count) //如果是生成记录时间时间列,且打钩列为最后一列
                            {
                                ctlDateTimePicker dtp = new ctlDateTimePicker();
                                dtp.ShowCheckBox = false;
                                dtp.Format = DateTimePickerFormat.Custom;
                                dtp.CustomFormat = "yyyy-MM-dd HH:mm";
                                dtp.Padding = new Thickness(0);
                                dtp.Margin = new Thickness(8, 4, 8, 4);
                                dtp.HorizontalAlignment = HorizontalAlignment.Center;
                                if (this.hasCheckBox)
                                {
                                    // Empty or unparseable text falls back to DateTime.MinValue;
                                    // unchecking also writes MinValue, so both mean "no time".
                                    DateTime dt = DateTime.MinValue;
                                    try
                                    {
                                        dt = DateTime.Parse(_gridData.Rows[i][j - 1].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        dt = DateTime.MinValue;
                                    }
                                    dtp.Value = dt;
                                }
                                else
                                {
                                    DateTime dt = DateTime.MinValue;
                                    try
                                    {
                                        dt = DateTime.Parse(_gridData.Rows[i][j].ToString());
                                    }
                                    catch (Exception)
                                    {
                                        dt = DateTime.MinValue;
                                    }
                                    dtp.Value = dt;
                                }
                                dtp.FontWeight = FontWeights.Normal;
                                hborder.Child = dtp;
                                this.MainGrid.Children.Add(hborder);
                            }
                            else
                            {
                                Label headerLabel = new Label();
                                headerLabel.Padding = new Thickness(0);
                                headerLabel.Margin = new Thickness(8, 4, 8, 4);
                                headerLabel.VerticalContentAlignment = VerticalAlignment.Center;
                                headerLabel.HorizontalAlignment = HorizontalAlignment.Center;
                                if (this.hasCheckBox)
                                    headerLabel.Content = _gridData.Rows[i][j - 1].ToString();
                                else
                                    headerLabel.Content = _gridData.Rows[i][j].ToString();
                                headerLabel.FontWeight = FontWeights.Normal;
                                hborder.Child = headerLabel;
                                this.MainGrid.Children.Add(hborder);
                            }
                            // Hidden columns left of this cell's data column; with a checkbox
                            // column the comparison uses j - 1 because j already includes the
                            // checkbox offset.
                            int tempHiddenColumn = 0;
                            foreach (int k in HiddenColumn)
                            {
                                if(!hasCheckBox)
                                    if (k < j )
                                        tempHiddenColumn++;
                                if(hasCheckBox)
                                    if(k < j-1)
                                        tempHiddenColumn++;
                            }
                            Grid.SetColumn(hborder, j - tempHiddenColumn);
                                
                            int tempHiddenRow = 0;
                            foreach (int k in HiddenRow)
                            {
                                if (k < i)
                                    tempHiddenRow++;
                            }
                            Grid.SetRow(hborder, i + 1 - tempHiddenRow);
                           
                        }
                    }
                }
            }
            // Border lines are set only after all cells exist. Colours come last, so started or
            // checked rows replace the default background.
            setTheBorderThiness();
            m_mthFuncFreshBackColor();
        }


        /// <summary>
        /// Colours every Border in grid rows 1 to Rows.Count from its data row. Start or checked
        /// equal to "1" gives a blue border and light blue fill; any other value gives a grey
        /// border and near-white fill. Grid row r is read as data row r - 1, with no adjustment for
        /// HiddenRow, and header row 0 is never touched.
        /// </summary>
        private void m_mthFuncFreshBackColor()
        {
            if (_gridData != null && _gridData.Rows.Count >= 1)//如果已开始或已勾选  则更改背景色
            {
                foreach (UIElement b in MainGrid.Children)
                {
                    int tempRow = Grid.GetRow(b);
                    // Keeps r - 1 inside the DataTable's row range and skips the header row.
                    if ((tempRow < _gridData.Rows.Count + 1) && (tempRow >= 1))
                    {
                        if (_gridData.Rows[tempRow-1][m_strStartText].ToString() == "1" ||
                            _gridData.Rows[tempRow-1][m_strCheckedValue].ToString() == "1")
                        {
                            Border tempBorder = b as Border;
                            if (tempBorder != null)
                            {
                                tempBorder.BorderBrush = new SolidColorBrush(Color.FromRgb(175, 208, 246));
                                tempBorder.Background = new SolidColorBrush(Color.FromRgb(232, 240, 246));
                            }
                        }
                        //没有完成任务 要恢复原来的背景色
                        else
                        {
                            Border tempBorder = b as Border;
                            if (tempBorder != null)
                            {
                                (b as Border).BorderBrush = new SolidColorBrush(Color.FromRgb(198, 198, 198));
                                (b as Border).Background = new SolidColorBrush(Color.FromRgb(250, 250, 250));
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Gives each cell one-pixel grid lines. The header row is included, because RowDefinitions
        /// holds row 0 as well.
        /// </summary>
        private void setTheBorderThiness()
        {
            for (int i = 0; i < MainGrid.RowDefinitions.Count; i++)
            {
                for (int j = 0; j < MainGrid.ColumnDefinitions.Count; j++)
                {
                    foreach (UIElement itemTemp in MainGrid.Children)
                    {
                        // Only the first Border found at each row and column is changed, hence the
                        // break.
                        if (Grid.GetRow(itemTemp) == i && Grid.GetColumn(itemTemp) == j && itemTemp as Border != null)
                        {
                            int right = 1;
                            int bottom = 1;
                            int left = 0;
                            int top = 0;
                            if (i == MainGrid.RowDefinitions.Count - 1)
                                top = 1;
                            if (j == MainGrid.ColumnDefinitions.Count - 1)
                                left = 1;
                            (itemTemp as Border).BorderThickness = new Thickness(right, bottom, left, top);
                            break;
                        }
                    }
                }
             }
        }

        /// <summary>
        /// Header checkbox Click handler: copies its state to every checkbox in grid column 0, the
        /// header's own included. Each row box whose IsChecked actually changes raises Checked or
        /// Unchecked, so that row goes through CellCkb_Checked or CellCkb_UnChecked and has its
        /// time stamped or cleared.
        /// </summary>
        private void ckb_Checked(object sender, RoutedEventArgs e)
        {
            foreach (UIElement itemTemp in MainGrid.Children)
            {
                if (itemTemp as Border != null && Grid.GetColumn(itemTemp) == 0)
                    (((itemTemp as Border).Child) as CheckBox).IsChecked = (sender as CheckBox).IsChecked.Value;
            }
        }
       
        /// <summary>
        /// Row checkbox handler. If the row has not started (start column "0"), it writes the
        /// current time into the timestamp cell and into column m_intChangeText - 1, and sets the
        /// checked column to "1". A started row keeps its data although the box still shows a tick.
        /// </summary>
        private void CellCkb_Checked(object sender, RoutedEventArgs e)
        {
            if (_gridData != null && _gridData.Rows.Count >= 1)
            {
                // The grid row of the parent Border is used as data row row - 1, treating grid
                // rows and data rows as aligned.
                int row = Grid.GetRow((sender as CheckBox).Parent as Border);
                // Same child-index arithmetic as m_mthUpdateExcuteTime; the +1 matches the layout
                // here because this handler is attached only to checkbox cells.
                int columnCount = _gridData.Columns.Count + 1;
                if (HiddenColumn != null)
                    columnCount = columnCount - HiddenColumn.Count;
                if (MainGrid.Children.Count >= columnCount * row + m_intChangeText )
                {
                    Border tempBorder = MainGrid.Children[columnCount * row + m_intChangeText] as Border;
                    if (m_blnLastColumnToDateTime)
                    {
                        ctlDateTimePicker tempDatetime = tempBorder.Child as ctlDateTimePicker;
                        if (tempDatetime != null)
                        {
                            //未开始的任务 打钩时写上当前时间
                            if (_gridData.Rows[row - 1][m_strStartText].ToString() == "0")
                            {
                                DateTime tempDataTime = System.DateTime.Now;
                                tempDatetime.Value = tempDataTime;
                                // The picker and the stored string share the minute format, so
                                // seconds are dropped.
                                _gridData.Rows[row - 1][m_intChangeText-1] = tempDataTime.ToString("yyyy-MM-dd HH:mm");
                                _gridData.Rows[row - 1][m_strCheckedValue] = "1";
                            }
                        }
                    }
                    else
                    {
                        Label tempLabel = tempBorder.Child as Label;
                        if (tempLabel != null)
                        {
                            if (_gridData.Rows[row - 1][m_strStartText].ToString() == "0")
                            {
                                // The label path stores DateTime.Now.ToString(), which uses the
                                // current culture's default format with seconds, unlike the picker
                                // path.
                                tempLabel.Content = DateTime.Now.ToString();
                                _gridData.Rows[row - 1][m_intChangeText-1] = tempLabel.Content.ToString();
                                _gridData.Rows[row - 1][m_strCheckedValue] = "1";//完成任务
                            }
                        }
                    }
                    //刷新背景色
                    m_mthFuncFreshBackColor();
                }
            }
        }

        /// <summary>
        /// Reverse of CellCkb_Checked, again only for rows with start "0": the picker is set to
        /// DateTime.MinValue or the label is emptied, that value goes into column m_intChangeText -
        /// 1, and the checked column becomes "0".
        /// </summary>
        private void CellCkb_UnChecked(object sender, RoutedEventArgs e)
        {
            if (_gridData != null && _gridData.Rows.Count >=1)
            {
                int row = Grid.GetRow((sender as CheckBox).Parent as Border);
                int columnCount = _gridData.Columns.Count + 1;
                if (HiddenColumn != null)
                    columnCount = columnCount - HiddenColumn.Count;
                if (MainGrid.Children.Count >= columnCount * row + m_intChangeText)
                {
                    Border tempBorder = MainGrid.Children[columnCount * row + m_intChangeText] as Border;
                    if (m_blnLastColumnToDateTime)
                    {
                        ctlDateTimePicker tempDatetime = tempBorder.Child as ctlDateTimePicker;
                        if (tempDatetime != null)
                        {
                            if (_gridData.Rows[row - 1][m_strStartText].ToString() == "0")
                            {
                                DateTime tempDataTime = System.DateTime.MinValue;
                                tempDatetime.Value = tempDataTime;
                                // DateTime.MinValue in this format is stored as "0001-01-01
                                // 00:00".
                                _gridData.Rows[row - 1][m_intChangeText - 1] = tempDataTime.ToString("yyyy-MM-dd HH:mm");
                                _gridData.Rows[row - 1][m_strCheckedValue] = "0";
                            }
                        }
                    }
                    else
                    {
                        Label tempLabel = tempBorder.Child as Label;
                        if (tempLabel != null)
                        {
                            if (_gridData.Rows[row - 1][m_strStartText].ToString() == "0")
                            {
                                tempLabel.Content = "";
                                _gridData.Rows[row - 1][m_intChangeText - 1] = tempLabel.Content.ToString();
                                _gridData.Rows[row - 1][m_strCheckedValue] = "0";
                            }
                        }
                    }
                    //刷新背景色
                    m_mthFuncFreshBackColor();
                }
            }
        }
        /// <summary>
        /// Press counter shared by all cells for double-click detection; it is reset to 0 by a
        /// timer 300 ms after a press or when a double-click is detected.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Each press raises the counter and starts its own one-shot 300 ms timer that resets it. A
        /// second press before that timer fires makes the counter even, which raises DoubleClick
        /// with SelectRowIndex and marks the event handled. Presses on different cells count
        /// together.
        /// </summary>
        private void Hborder_MouseDown(object sender, MouseButtonEventArgs e)
        {
            i = i + 1;
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 300);
            timer.Tick += (s, e1) =>
            {
                // Disabling the timer inside its own Tick makes it fire once.
                timer.IsEnabled = false;
                i = 0;
            };
            timer.IsEnabled = true;
            if (i % 2 == 0)
            {
                timer.IsEnabled = false;
                i = 0;
                if (this.DoubleClick != null)
                    this.DoubleClick(SelectRowIndex);
                e.Handled = true;
            }
        }

        private SelectModes _selectMode = SelectModes.Row;

        /// <summary>
        /// Within this control only Cell changes behaviour: it turns on hover highlighting in
        /// Hborder_MouseEnter and Hborder_MouseLeave.
        /// </summary>
        public enum SelectModes
        {
            Row,
            Cell,
            Column,
        }

        public SelectModes SelectMode
        {
            get { return _selectMode; }
            set { _selectMode = value; }
        }
       
       
        /// <summary>
        /// In Cell mode, restores a grey border and a pure white fill. This replaces the blue of a
        /// started or checked row until m_mthFuncFreshBackColor runs again.
        /// </summary>
        private void Hborder_MouseLeave(object sender, MouseEventArgs e)
        {
            if (this.SelectMode == SelectModes.Cell)
            {
                (sender as Border).BorderBrush = new SolidColorBrush(Color.FromRgb(198, 198, 198));
                (sender as Border).Background = new SolidColorBrush(Color.FromRgb(255, 255, 255));
            }
        }

        private void Hborder_MouseEnter(object sender, MouseEventArgs e)
        {
            if (this.SelectMode == SelectModes.Cell)
            {
                (sender as Border).BorderBrush = new SolidColorBrush(Color.FromRgb(187, 223, 253));
                (sender as Border).Background = new SolidColorBrush(Color.FromRgb(247, 251, 254));
            }

            // tipInfo, rowIndexs and columnIndexs are parallel lists filled by the Tips setter.
            // Matching uses grid positions, so tip coordinates must allow for the header row, the
            // checkbox column and any hidden rows or columns.
            for (int i = 0; i < tipInfo.Count; i++)
            {
                if (Grid.GetColumn(sender as Border) == this.columnIndexs[i])
                    if (Grid.GetRow(sender as Border) == this.rowIndexs[i])
                        if (sender is Border)
                        {
                            // Every hover builds a new 90 by 150 panel with one left-aligned line
                            // per string, replacing whatever tooltip the cell had.
                            StackPanel panel = new StackPanel();
                            foreach (string j in tipInfo[i])
                            {
                                TextBlock say = new TextBlock();
                                say.Padding = new Thickness(0);
                                say.Margin = new Thickness(8, 4, 8, 4);
                                say.HorizontalAlignment = HorizontalAlignment.Left;
                                say.Text = j;
                                panel.Children.Add(say);
                            }
                            (sender as Border).ToolTip = panel;
                            panel.Width = 90;
                            panel.Height = 150;
                        }
            }
        }

        /// <summary>
        /// Stored one-based like grid rows; the initial -1 makes the getter report -2.
        /// </summary>
        private int selectRowIndex = -1;

        public event SelectRowIndexEventHandler SelectRowIndexChanged;

        public event DoubleClickEventHandler DoubleClick;

        /// <summary>
        /// 选中的行号
        /// </summary>
        public int SelectRowIndex
        {
            // Converts the stored one-based row to zero-based: a stored 3 is returned as 2.
            get { return selectRowIndex-1; }
            set
            {
                // The event fires only on a real change to a value above 0, and it gets the
                // zero-based value, e.g. setting 3 raises SelectRowIndexChanged(2). The value is
                // stored even when no event is raised.
                if (this.selectRowIndex != value)
                {
                    if (value > 0)
                    {
                        if (this.SelectRowIndexChanged != null)
                        {
                            this.SelectRowIndexChanged(value-1);
                        }
                    }
                }
                this.selectRowIndex = value;
            }
        }

        /// <summary>
        /// Defaults to false, so no checkbox column is built until HasCheckBox is set to true.
        /// </summary>
        private bool hasCheckBox = false;
        /// <summary>
        /// 是否显示第一列的复选框
        /// </summary>
        public bool HasCheckBox
        {
            get { return hasCheckBox; }
            // Rebuilds the grid; turning the checkbox column on shifts every data cell right by
            // one grid column.
            set { hasCheckBox = value; SetThisGrid(); }
        }

        /// <summary>
        /// 选中的行的索引列表
        /// </summary>
        public List<int> CheckBoxSelection
        {
            // Returns zero-based positions among the visible rows (grid row - 1) of ticked row
            // boxes, not the data indexes kept in Tag. The list is empty when there is no checkbox
            // column.
            get
            {
                List<int> indexlist = new List<int>();
                if (hasCheckBox)
                {
                    foreach (UIElement itemTemp in MainGrid.Children)
                    {
                        // Row > 0 leaves out the header checkbox.
                        if (itemTemp as Border != null && Grid.GetColumn(itemTemp) == 0 && Grid.GetRow(itemTemp) > 0)
                            if ((((itemTemp as Border).Child) as CheckBox).IsChecked.Value)
                                indexlist.Add(Grid.GetRow(itemTemp) - 1);
                    }
                }
                return indexlist;
            }
            // Only ticks boxes, never clears others, and ignores indexes with no matching row.
            // Each newly ticked box raises CellCkb_Checked, so assigning this also stamps times
            // into the DataTable for unstarted rows.
            set
            {
                if (hasCheckBox)
                {
                    foreach (int itemTemp in value)
                    {
                        foreach (UIElement itemT in MainGrid.Children)
                        {
                            if (itemT as Border != null && Grid.GetColumn(itemT) == 0 && Grid.GetRow(itemT) == itemTemp + 1)
                            {
                                (((itemT as Border).Child) as CheckBox).IsChecked = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only stored and returned; nothing else in this control reads it.
        /// </summary>
        private int selectColumnIndex = -1;

        public int SelectColumnIndex
        {
            get { return selectColumnIndex; }
            set { selectColumnIndex = value; }
        }

        /// <summary>
        /// Parallel lists: tip text lines, and the grid row and grid column for the entry at the
        /// same index.
        /// </summary>
        private List<List<string>> tipInfo = new List<List<string>>();
        List<int> rowIndexs = new List<int>();
        List<int> columnIndexs = new List<int>();
        /// <summary>
        /// Written only by the Tips setter, which must fill rowIndexs and columnIndexs first,
        /// because this setter reads them by the same index.
        /// </summary>
        private List<List<string>> TipInfo
        {
            get { return this.tipInfo; }
            set
            {
                this.tipInfo = value;
                // Attaches tooltips only to the cells that exist now; cells made by a later
                // rebuild get them only on hover, through Hborder_MouseEnter.
                for (int i = 0; i < value.Count; i++)
                {
                    foreach (UIElement itemTemp in MainGrid.Children)
                    {
                        if (Grid.GetColumn(itemTemp) == this.columnIndexs[i])
                            if (Grid.GetRow(itemTemp) == this.rowIndexs[i])
                                if (itemTemp as Border != null)
                                {
                                    StackPanel panel = new StackPanel();
                                    foreach (string j in value[i])
                                    {
                                        TextBlock say = new TextBlock();
                                        say.Padding = new Thickness(0);
                                        say.Margin = new Thickness(8, 4, 8, 4);
                                        say.HorizontalAlignment = HorizontalAlignment.Center;
                                        say.Text = j;
                                        panel.Children.Add(say);
                                    }
                                    (itemTemp as Border).ToolTip = panel;
                                    // This panel is 100 by 200 with centred lines; a hover
                                    // replaces it with MouseEnter's 90 by 150 panel.
                                    panel.Width = 100;
                                    panel.Height = 200;
                                }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one TipForCell per entry from the three parallel lists, in their stored order.
        /// </summary>
        public List<TipForCell> Tips
        {
            get
            {
                List<TipForCell> tempResult = new List<TipForCell>();
                for (int i = 0; i < this.tipInfo.Count; i++)
                {
                    TipForCell tempTipCell = new TipForCell();
                    tempTipCell.row = this.rowIndexs[i];
                    tempTipCell.column = this.columnIndexs[i];
                    tempTipCell.context = this.tipInfo[i];
                    tempResult.Add(tempTipCell);
                }
                return tempResult;
            }
            // Splits the tips into three parallel lists, keeping their order.
            set
            {
                List<List<string>> tempTipInfo = new List<List<string>>();
                List<int> rows = new List<int>();
                List<int> columns = new List<int>();
                foreach (TipForCell item in value)
                {
                    tempTipInfo.Add(item.context);
                    rows.Add(item.row);
                    columns.Add(item.column);
                }
                this.rowIndexs = rows;
                this.columnIndexs = columns;
                // Must come after the index lists are assigned, because the TipInfo setter looks
                // up each tip's row and column in them.
                this.TipInfo = tempTipInfo;
            }
        }
    }
}

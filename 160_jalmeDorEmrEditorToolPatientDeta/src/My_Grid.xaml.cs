/*
 * Renders a DataTable as a WPF table inside MainGrid: a fixed header row, one row per data row not
 * listed in HiddenRow, and an optional leading checkbox column with a select-all box. Setting
 * GridData or HasCheckBox rebuilds every cell through SetThisGrid, which skips HiddenRow and
 * HiddenColumn entries, maps DataTable indexes to grid positions and then sets the cell border
 * edges. Each data cell is a Border whose Tag holds its DataTable row index. Hborder_MouseDown
 * reads that tag and uses a shared click counter to tell single clicks from double clicks,
 * toggling the row highlight and raising SelectRowIndexChanged or DoubleClick. CheckBoxSelection
 * reads and writes the row checkboxes, and Tips attaches tooltips to cells by grid coordinates, so
 * Tips must be set after the grid is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Data;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    public partial class My_Grid : UserControl
    {
        /// <summary>
        /// Holds DataTable column indexes. Only SetThisGrid reads it, so a change shows only after
        /// the next rebuild, which runs on SetThisGrid or on setting GridData or HasCheckBox.
        /// </summary>
        public List<int> HiddenColumn = new List<int>() { };//存储隐藏列的 列序号
        /// <summary>
        /// Holds DataTable row indexes and takes effect only on the next rebuild. The row-count
        /// arithmetic in SetThisGrid assumes each entry is a distinct index inside the table.
        /// </summary>
        public List<int> HiddenRow = new List<int>() { };//存储隐藏行的行序号
        /// <summary>
        /// Is shared by every cell's MouseDown handler and zeroed by a 300 ms timer. The loop
        /// variables named i in SetThisGrid shadow it, so this.i there means this field.
        /// </summary>
        private int i=0;//存储点击的次数
        private DataTable _gridData;

        //一个cell被点击之后的颜色类型
        public enum SelectModes { Row, Cell, Column };
        //行选中事件，单击
        public delegate void SelectRowIndexEventHandler(object obj);
        /// <summary>
        /// Is raised with a DataTable row index, not a grid row position.
        /// </summary>
        public event SelectRowIndexEventHandler SelectRowIndexChanged;
        //行选中事件，双击
        public delegate void DoubleClickEventHandler(int obj);
        /// <summary>
        /// Is raised with SelectRowIndex when a second press on a cell border comes within 300 ms
        /// of the first.
        /// </summary>
        public event DoubleClickEventHandler DoubleClick;
        ///默认显示行点击颜色
        private SelectModes _selectMode = SelectModes.Row;
        /// <summary>
        /// A value of -1 means no row is selected. Otherwise it holds a DataTable row index taken
        /// from a cell's Tag.
        /// </summary>
        private int selectRowIndex = -1;
        private bool hasCheckBox = false;
        private int selectColumnIndex = -1;
       
        /// <summary>
        /// This list runs in parallel with rowIndexs and columnIndexs, so entry k of each describes
        /// one tooltip. Those coordinates are MainGrid positions: row 0 is the header, and column 0
        /// is the checkbox column when hasCheckBox is set.
        /// </summary>
        private List<List<String>> tipInfo = new List<List<string>> {  };//一个针对每一个cell的提示文本集合
        private List<int> rowIndexs = new List<int>() { };//含有提示文本的cell所在的行
        private List<int> columnIndexs = new List<int>() { };//含有提示文本的cell所在的列
        public My_Grid()
        {
            InitializeComponent();
        }
       

        /// <summary>
        /// Rebuilds every row definition, column definition and child, so earlier highlights,
        /// checkbox states and tooltips are lost. Hidden rows and columns get no grid slot, and
        /// later grid positions are shifted down to close the gaps.
        /// </summary>
        public void SetThisGrid()
        {
            this.MainGrid.Children.Clear();
            this.MainGrid.RowDefinitions.Clear();
            this.MainGrid.ColumnDefinitions.Clear();
            // Null data leaves MainGrid empty. m_intGetRowCount then returns -1 because no row
            // definitions remain.
            if (_gridData ==  null) return;
                RowDefinition bbddef = new RowDefinition();
                bbddef.MinHeight = 30;
                bbddef.MaxHeight = 30;
                bbddef.Name = "R0";
                this.MainGrid.RowDefinitions.Add(bbddef);
                // One definition is added per visible data row. With 5 rows and HiddenRow {1, 3},
                // that gives 3 rows plus the header.
                for (int i = 0; i < _gridData.Rows.Count-HiddenRow.Count; i++)
                {
                    RowDefinition def = new RowDefinition();
                    def.MinHeight = 30;
                    def.MaxHeight = 30;
                    def.Name = "R" + i + 1;
                    this.MainGrid.RowDefinitions.Add(def);
                }
                #region CheckBox列
                // The checkbox column takes grid column 0 and shifts every data column right by
                // one.
                if (hasCheckBox)
                {
                    ColumnDefinition cd3 = new ColumnDefinition();
                    cd3.MinWidth = 60;
                    cd3.Name = "C0";
                    this.MainGrid.ColumnDefinitions.Add(cd3);



                    Border Hb = new Border();
                    Hb.Background = new SolidColorBrush(Color.FromRgb(250, 250, 250));
                    CheckBox ckb = new CheckBox();
                    ckb.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                    ckb.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    ckb.Content = "全选";
                    // Clicking the select-all box copies its state to every checkbox in column 0
                    // (see ckb_Checked).
                    ckb.Click += new RoutedEventHandler(ckb_Checked);
                    Hb.Child = ckb;
                    this.MainGrid.Children.Add(Hb);
                    System.Windows.Controls.Grid.SetColumn(Hb, 0);
                    System.Windows.Controls.Grid.SetRow(Hb, 0);
                }
                #endregion

                //列头
                for (int i = 0; i < _gridData.Columns.Count; i++)
                {
                    //普通模式，单列显示
                    if (HiddenColumn.Contains(i)) continue;
                    // Column definitions are added only for visible columns, in DataTable order,
                    // so the nth definition lines up with the nth visible column.
                    ColumnDefinition cd = new ColumnDefinition();
                    cd.MinWidth = 40;
                    cd.Name = "C" + i;
                    this.MainGrid.ColumnDefinitions.Add(cd);

                    Border b = new Border();
                    // Header borders get no MouseDown handler, so clicking the header row never
                    // selects a row.
                    b.Tag = this.i;
                    b.Background = new SolidColorBrush(Color.FromRgb(250, 250, 250));
                    Label label = new Label();
                    label.Padding = new Thickness(0);
                    label.Margin = new Thickness(8, 4, 8, 4);
                    label.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    label.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    // The column named 检验项目 is left-aligned in both the header and the data cells.
                    // Every other column is centered.
                    if (_gridData.Columns[i].ColumnName == "检验项目")
                    {
                        label.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    }
                    label.Content = _gridData.Columns[i].ColumnName;
                    b.Child = label;
                    this.MainGrid.Children.Add(b);
                    int hidCount = 0;
                    foreach (int j in HiddenColumn)
                    {
                        if (j < i)
                            hidCount++;
                    }

                    // Grid column = DataTable index minus the number of hidden columns before it,
                    // plus one with a checkbox column. Example: index 3 with HiddenColumn {1}
                    // gives 2, or 3 with checkboxes.
                    System.Windows.Controls.Grid.SetColumn(b, i - hidCount);
                    if (hasCheckBox)
                        System.Windows.Controls.Grid.SetColumn(b, i - hidCount + 1);
                    System.Windows.Controls.Grid.SetRow(b, 0);

                }
                int columncount = _gridData.Columns.Count;
                if (hasCheckBox)
                    columncount++;
                for (int i = 0; i < _gridData.Rows.Count; i++)
                {
                    if (HiddenRow.Contains(i)) continue;
                    // Grid row = data index + 1 for the header, minus the hidden rows before it.
                    // Example: row 3 with HiddenRow {0, 2} lands on grid row 2.
                    int intGridRow = i + 1 - HiddenRow.Count(x => x < i);
                    // With checkboxes, j runs one past the column count: j = 0 is the checkbox
                    // cell and j - 1 is the DataTable column.
                    for (int j = 0; j < columncount; j++)
                    {
                        if (hasCheckBox)
                        {
                            if (j == 0)
                            {
                                Border borderck = new Border();
                                // The checkbox cell shares the click handler, so a press on it
                                // selects or double-clicks its row like any data cell.
                                borderck.MouseDown += new System.Windows.Input.MouseButtonEventHandler(Hborder_MouseDown);
                                // Both the border Tag and the CheckBox Tag hold the DataTable row
                                // index. CheckBoxSelection reports and matches rows through the
                                // CheckBox Tag.
                                borderck.Tag = i;
                                CheckBox ck = new CheckBox();
                                ck.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                                ck.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                                ck.Tag = i;

                                borderck.Child = ck;
                                this.MainGrid.Children.Add(borderck);
                                Grid.SetColumn(borderck, j);
                                Grid.SetRow(borderck, intGridRow);
                                continue;
                            }
                        }
                        if (!hasCheckBox && HiddenColumn.Contains(j)) continue;
                        // With checkboxes, HiddenColumn is tested against j - 1 because
                        // HiddenColumn stores DataTable indexes, not loop positions.
                        if (hasCheckBox && HiddenColumn.Contains(j - 1)) continue;
                        Border b = new Border();
                        // Hborder_MouseDown reads this DataTable row index to decide which row to
                        // select or toggle off.
                        b.Tag = i;
                        b.MouseDown += new System.Windows.Input.MouseButtonEventHandler(Hborder_MouseDown);
                        
                        Label label = new Label();
                        label.Padding = new Thickness(0);
                        label.Margin = new Thickness(8, 4, 8, 4);
                        label.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                        label.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                        if (hasCheckBox)
                        {
                            if (_gridData.Columns[j - 1].ColumnName == "检验项目")
                            {
                                label.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                            }
                        }
                        else
                        {
                            if (_gridData.Columns[j].ColumnName == "检验项目")
                            {
                                label.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                            }
                        }
                        if (hasCheckBox)
                            label.Content = _gridData.Rows[i][j - 1].ToString();
                        else
                            label.Content = _gridData.Rows[i][j].ToString();
                        label.FontWeight = FontWeights.Normal;
                        
                        b.Child = label;
                        this.MainGrid.Children.Add(b);

                      
                        int hidCount = 0;
                        // With checkboxes, j already carries the +1 column offset, so only the
                        // hidden columns before j - 1 are subtracted. Example: j = 3 (DataTable
                        // column 2) with HiddenColumn {1} gives grid column 2, the same as its
                        // header.
                        foreach (int p in HiddenColumn)
                        {
                            if (!hasCheckBox)
                                if (p < j)
                                    hidCount++;
                            if (hasCheckBox)
                                if (p < j - 1)
                                    hidCount++;
                        }
                        System.Windows.Controls.Grid.SetColumn(b, j - hidCount);
                        System.Windows.Controls.Grid.SetRow(b, intGridRow);

                    }

                }
            // Edges can be assigned only after every cell exists, because this step needs the
            // final row and column counts.
            setTheBorderThiness();
        }


        /// <summary>
        /// 重新设置四面边框情况
        /// </summary>
        private void setTheBorderThiness()
        {
            // Every Border gets left and top lines. Only the last row adds a bottom line and only
            // the last column adds a right line, so neighbouring cells never draw a doubled line.
            for (int i = 0; i < this.MainGrid.RowDefinitions.Count; i++)
            {
                for (int j = 0; j < this.MainGrid.ColumnDefinitions.Count; j++)
                {
                    foreach (UIElement element in MainGrid.Children)
                    {
                        // Each grid slot holds at most one Border, so the search stops at the
                        // first match.
                        if (System.Windows.Controls.Grid.GetRow(element) == i && System.Windows.Controls.Grid.GetColumn(element) == j && element is Border)
                        {
                            int left = 1;
                            int top = 1;
                            int right = 0;
                            int bottom = 0;
                            // In a grid with 3 rows and 4 columns, the cell at (2, 3) gets
                            // Thickness(1, 1, 1, 1) and the cell at (0, 0) gets Thickness(1, 1, 0,
                            // 0).
                            if (i == this.MainGrid.RowDefinitions.Count - 1)
                                bottom = 1;
                            if (j == this.MainGrid.ColumnDefinitions.Count - 1)
                                right = 1;
                            (element as Border).BorderThickness = new Thickness(left, top, right, bottom);
                            break;
                        }
                    }
                }
            }


        }
        /// <summary>
        /// This handler is attached only when hasCheckBox is set, and only then is every column-0
        /// Border's child a CheckBox. The loop also includes the select-all box itself, which keeps
        /// its own state.
        /// </summary>
        private void ckb_Checked(object sender, RoutedEventArgs e)
        {
            foreach (UIElement element in MainGrid.Children)
            {
                if (element is Border && System.Windows.Controls.Grid.GetColumn(element) == 0)
                    ((element as Border).Child as CheckBox).IsChecked = ( sender as CheckBox).IsChecked.Value;
            }
        }
        /// <summary>
        /// Each press starts its own 300 ms timer, and the timer's tick zeroes the counter.
        /// Example: a first press makes i = 1 and selects the row; a second press before any tick
        /// makes i = 2, which is even, so it counts as a double click; after a tick the next press
        /// starts again at 1.
        /// </summary>
        private void Hborder_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            i++;
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 300);
            timer.Tick += delegate(object s, EventArgs e1)
            {
                timer.IsEnabled = false;
                i = 0;
            };
            timer.IsEnabled = true;
            if (i % 2 == 0)
            {
                timer.IsEnabled = false;
                i = 0;
                // DoubleClick receives the row selected by the first press, and the second press
                // leaves that selection as it is.
                if (DoubleClick != null)
                    DoubleClick(SelectRowIndex);
                e.Handled = true;
                return;
            }
           
            // Every non-header Border is reset to the unselected colours, including checkbox
            // cells, before any new highlight is applied.
            foreach (UIElement element in MainGrid.Children)
            {
                
                if (element is Border&& Grid.GetRow(element)!=0)
                {
                    (element as Border).BorderBrush = new SolidColorBrush(Color.FromRgb(198, 198, 198));
                    (element as Border).Background = new SolidColorBrush(Color.FromRgb(255, 255, 255));
                }
            }
            // Only Row mode changes the selection. In Cell and Column modes, a single click just
            // clears the highlight.
            if (_selectMode == SelectModes.Row)
            {
                int s = Convert.ToInt32((sender as Border).Tag);
                // A click on the row that is already selected deselects it instead of selecting it
                // again.
                if (s != selectRowIndex)
                {
                    // Going through the property raises SelectRowIndexChanged.
                    SelectRowIndex = Convert.ToInt32((sender as Border).Tag);
                    foreach (UIElement element in MainGrid.Children)
                    {
                        // The match is by the sender's grid row, so every cell of that visual row,
                        // the checkbox cell included, is highlighted.
                        if (Grid.GetRow(element) == Grid.GetRow(sender as Border) && element is Border)
                        {
                            (element as Border).BorderBrush = new SolidColorBrush(Color.FromRgb(177, 213, 243));
                            (element as Border).Background = new SolidColorBrush(Color.FromRgb(237, 241, 244));
                        }
                    }
                }
                else
                {
                    // The field is written directly, so deselecting raises no event. The colours
                    // were already reset by the loop above.
                    selectRowIndex = -1;
                    foreach (UIElement element in MainGrid.Children)
                    {
                        if (Grid.GetRow(element) == s && element is Border)
                        {
                            (element as Border).BorderBrush = new SolidColorBrush(Color.FromRgb(198, 198, 198));
                            (element as Border).Background = new SolidColorBrush(Color.FromRgb(255, 255, 255));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// p_intIndex is a visible row position without the header: the grid row highlighted is
        /// p_intIndex + 1. Every other Border, the header included, gets the unselected colours.
        /// </summary>
        public void m_mthSetSeclectIndex(int p_intIndex)
        {
            // An index at or beyond the number of row definitions is ignored, and nothing changes.
            if (MainGrid.RowDefinitions.Count > p_intIndex)
            {
            }
            else
            {
                return;
            }
            if (_selectMode == SelectModes.Row)
            {
                foreach (UIElement element in MainGrid.Children)
                {
                    if (element is Border)
                    {
                        if (Grid.GetRow(element) == p_intIndex + 1)
                        {
                            (element as Border).BorderBrush = new SolidColorBrush(Color.FromRgb(177, 213, 243));
                            (element as Border).Background = new SolidColorBrush(Color.FromRgb(237, 241, 244));
                        }
                        else
                        {
                            (element as Border).BorderBrush = new SolidColorBrush(Color.FromRgb(198, 198, 198));
                            (element as Border).Background = new SolidColorBrush(Color.FromRgb(255, 255, 255));
                        }
                    }
                }
                // The SelectRowIndex setter raises no event when the value is unchanged, so the
                // event is raised here instead. That way every call notifies listeners.
                if (SelectRowIndex == p_intIndex)
                {
                    if (SelectRowIndexChanged != null)
                    {
                        SelectRowIndexChanged(p_intIndex);
                    }
                }
                else
                {
                    SelectRowIndex = p_intIndex;
                }
            }
        }
        /// <summary>
        /// Returns the number of grid rows minus the header, which counts only visible data rows.
        /// </summary>
        public int m_intGetRowCount()
        {
            return MainGrid.RowDefinitions.Count - 1;
        }
        /// <summary>
        /// Assigning a table rebuilds the whole grid at once, so HiddenRow, HiddenColumn and
        /// HasCheckBox should already be set.
        /// </summary>
        public DataTable GridData
        {
            set
            {
                _gridData = value;
                SetThisGrid();
            }
            get
            {
                return _gridData;
            }
        }
        public SelectModes SelectMode
        {
            set
            {
                _selectMode = value;
            }
            get
            {
                return _selectMode;
            }
        }
        public int SelectRowIndex
        {
            set
            {
                // The event fires only when the value changes and is not negative. Clearing to -1
                // stores the value silently.
                if (selectRowIndex != value)
                {
                    if (value >= 0)
                    {
                        if (SelectRowIndexChanged != null)
                        {
                            SelectRowIndexChanged(value);
                        }
                    }
                }

                selectRowIndex = value;
            }
            get
            {
                return selectRowIndex;
            }
        }
        /// <summary>
        /// Toggling this rebuilds the grid, so any checked states are dropped.
        /// </summary>
        public bool HasCheckBox
        {
            set
            {
                hasCheckBox = value;
                SetThisGrid();
            }
            get
            {
                return hasCheckBox;
            }
        }
        /// <summary>
        /// 获取被选中的checked集合，返回行号list
        /// </summary>
        public List<int> CheckBoxSelection
        {
            get{
                // Returns the DataTable row indexes of the checked rows in MainGrid.Children
                // order. Without a checkbox column it returns an empty list.
                List<int> temp = new List<int>();
                if (hasCheckBox)
                {
                    foreach (UIElement element in MainGrid.Children)
                    {
                        if (element is Border && Grid.GetColumn(element)==0 && Grid.GetRow(element) > 0 )
                            if (((element as Border).Child as CheckBox).IsChecked.Value)
                                temp.Add(Convert.ToInt32(((element as Border).Child as CheckBox).Tag));

                    }
                }
                return temp;
            }
            set{
                // This only checks the rows listed and never unchecks the others. Indexes with no
                // matching checkbox are ignored.
                if (hasCheckBox)
                {
                    foreach (int i in value)
                    {
                        foreach (UIElement element in MainGrid.Children)
                        {
                            if (element is Border && Grid.GetColumn(element) == 0 && Grid.GetRow(element) > 0)
                                if (Convert.ToInt32(((element as Border).Child as CheckBox).Tag) == i)
                                {
                                    ((element as Border).Child as CheckBox).IsChecked = true;
                                    break;
                                }
                        }
                    }
                }
            }
        }
        public int SelectColumnIndex
        {
            set
            {
                selectColumnIndex = value;
            }
            get
            {
                return selectColumnIndex;
            }
        }
        /// <summary>
        /// The setter expects rowIndexs and columnIndexs to be filled already, with one entry per
        /// item in value.
        /// </summary>
        private List<List<string>> TipInfo {
            set {
                tipInfo = value;
                for (int i = 0; i < value.Count; i++)
                {
                    foreach (UIElement ele in this.MainGrid.Children)
                    {
                        // Cells are matched by grid position, so the coordinates must count the
                        // header row and any checkbox column.
                        if (System.Windows.Controls.Grid.GetColumn(ele) == columnIndexs[i] && System.Windows.Controls.Grid.GetRow(ele) == rowIndexs[i]
                            && ele is Border)
                        {
                            // Each matching Border gets its own fixed 100×200 panel, with one
                            // TextBlock for each line of tip text.
                            StackPanel sp = new StackPanel();
                            foreach (string s in value[i])
                            {
                                TextBlock content = new TextBlock();
                                content.Padding = new Thickness(0);
                                content.Margin = new Thickness(8, 4, 8, 4);
                                content.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                                content.Text = s;
                                sp.Children.Add(content);
                            }
                            (ele as Border).ToolTip = sp;
                            sp.Width = 100;
                            sp.Height = 200;
                        }
                    }
                }
            }
            get {
                return tipInfo;
            }
        }
        /// <summary>
        /// The getter rebuilds TipForCell objects from the three parallel lists.
        /// </summary>
        public List<ValueObject.TipForCell> Tips
        {
            get
            {
                List<ValueObject.TipForCell> temp = new List<ValueObject.TipForCell> { };
                for (int i = 0; i < tipInfo.Count; i++)
                {
                    ValueObject.TipForCell tmp = new ValueObject.TipForCell();
                    tmp.row = rowIndexs[i];
                    tmp.column = columnIndexs[i];
                    tmp.context = tipInfo[i];
                    temp.Add(tmp);
                }
                return temp;
            }
            set {
                //tipInfo用于保存每一个cell的提示文本集合
                List<List<string>> tipInfo = new List<List<string>> { };
                // These locals shadow the fields. Once filled, they replace the fields as a whole.
                List<int> rowIndexs = new List<int>() { };
                List<int> columnIndexs = new List<int>() { };
                foreach (ValueObject.TipForCell tfc in value)
                {
                    tipInfo.Add(tfc.context);
                    rowIndexs.Add(tfc.row);
                    columnIndexs.Add(tfc.column);
                }
                // The coordinate lists must be assigned before TipInfo, because the TipInfo setter
                // indexes into them while it attaches each tooltip.
                this.rowIndexs = rowIndexs;
                this.columnIndexs = columnIndexs;
                TipInfo = tipInfo;
            }
        }
    }
}

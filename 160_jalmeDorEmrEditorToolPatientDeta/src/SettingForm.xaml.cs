/*
 * Shows a dialog in which the user orders the groups of a patient view and switches each on or
 * off: the four built-in groups 检查, 医嘱, 病历 and 检验, plus the named items in FunctionSet.OtherSet.
 * The three-argument constructor stores the FunctionSet before assigning the Sort property, whose
 * setter builds one grid row per entry through addRow. Each row is a name label in column 0, a
 * check box in column 1 and a position number in column 3, each inside a Border. Clicking a cell
 * records its row in selectIndex, and the move buttons swap that row's Borders with a neighbour's
 * by changing their Grid.Row. Saving reads the grid back in row order into a new FunctionSet and a
 * sort-key list, hands both to the MainWindow and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using EmrControl;
using System.Drawing.Imaging;
using System.IO;
using jalmeDor.Emr.EditorTool.PatientDetailView.Properties;
using jalmeDor.Emr.EditorTool.PatientDetailView;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    /// <summary>
    /// SettingForm.xaml 的交互逻辑
    /// </summary>
    public partial class SettingForm : WpfWinBase
    {
        /// <summary>
        /// Loads the 下移 and 上移 bitmaps into image1 and image2 by saving each as PNG into a
        /// MemoryStream, rewinding it to position 0 and giving it to a BitmapImage. This
        /// constructor sets neither Setting nor Sort, so no rows are built.
        /// </summary>
        public SettingForm()
        {
            InitializeComponent();

            MemoryStream ms = new MemoryStream();
            byte[] bytes = null;
            Properties.Resources.下移.Save(ms, ImageFormat.Png);
            ms.Position = 0;
            bytes = ms.GetBuffer();
            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.CacheOption = BitmapCacheOption.Default;
            bi.StreamSource = ms;
            bi.EndInit();
            image1.Source = bi;

            MemoryStream ms2 = new MemoryStream();
            byte[] bytes2 = null;
            Properties.Resources.上移.Save(ms2, ImageFormat.Png);
            ms2.Position = 0;
            bytes2 = ms2.GetBuffer();
            BitmapImage bi2 = new BitmapImage();
            bi2.BeginInit();
            bi2.CacheOption = BitmapCacheOption.Default;
            bi2.StreamSource = ms2;
            bi2.EndInit();
            image2.Source = bi2;
        }
        /// <summary>
        /// FunctionSet given to the constructor. The Sort setter reads its flags and OtherSet, and
        /// btnSave_Click matches other-item names against its OtherSet, so it has to be set before
        /// Sort is assigned.
        /// </summary>
        ValueObject.FunctionSet Setting = null;
        List<string> sort = null;
        /// <summary>
        /// Rebuilds the grid rows from a list of keys. indexCheck, indexMedicaladvice, indexRecord
        /// and indexTest stand for the built-in groups; any other entry is matched by trimmed name
        /// against Setting.OtherSet. Each entry goes into the row given by its list position, with
        /// its check box state taken from Setting. Example: [indexTest, indexRecord] puts 检验 in row
        /// 0 and 病历 in row 1, then appends 检查 in row 2 and 医嘱 in row 3, both unchecked.
        /// </summary>
        private List<string> Sort
        {
            set
            {
                sort = value;
                // Only the child cells are cleared; row definitions already in the grid stay.
                mainGrid.Children.Clear();
                ValueObject.FunctionSet setting = new ValueObject.FunctionSet();
                int n = value.Count;
                foreach (string item in value)
                {
                    // Row 0 gets no new RowDefinition here, while every later entry adds a
                    // 25-pixel row. IndexOf returns the first match, so a repeated entry lands in
                    // the row of its first occurrence.
                    if (value.IndexOf(item) > 0)
                    {
                        RowDefinition rd = new RowDefinition();
                        rd.Height = new GridLength(25);
                        mainGrid.RowDefinitions.Add(rd);
                    }
                    if (item == "indexCheck")
                    {
                        // The local FunctionSet starts with every built-in flag true, and clearing
                        // a flag marks that group as placed. A flag still true after the loop
                        // marks a built-in group that is missing from the list.
                        setting.OnCheck = false;
                        if (Setting.OnCheck)
                            addRow("检查", true, value.IndexOf(item));
                        else
                            addRow("检查", false, value.IndexOf(item));
                    }
                    else if (item == "indexMedicaladvice")
                    {
                        setting.OnMedicaladvice = false;
                        if (Setting.OnMedicaladvice)
                            addRow("医嘱", true, value.IndexOf(item));
                        else
                            addRow("医嘱", false, value.IndexOf(item));
                    }
                    else if (item == "indexRecord")
                    {
                        setting.OnRecord = false;
                        if (Setting.OnRecord)
                            addRow("病历", true, value.IndexOf(item));
                        else
                            addRow("病历", false, value.IndexOf(item));

                    }
                    else if (item == "indexTest")
                    {
                        setting.OnTest = false;
                        if (Setting.OnTest)
                            addRow("检验", true, value.IndexOf(item));
                        else
                            addRow("检验", false, value.IndexOf(item));
                    }
                    else
                    {
                        // A non-built-in entry gets a row only if a SetItem with the same trimmed
                        // name is in Setting.OtherSet. The first such item is used, and a copy of
                        // it is recorded in the local set.
                        foreach (ValueObject.SetItem con in Setting.OtherSet)
                        {
                            if (con.Name.Trim() == item.Trim())
                            {
                                ValueObject.SetItem la = new ValueObject.SetItem();
                                la.Name = con.Name;
                                la.On_Off = con.On_Off;
                                if (la.On_Off)
                                    addRow(la.Name, true, value.IndexOf(item));
                                else
                                    addRow(la.Name, false, value.IndexOf(item));
                                setting.OtherSet.Add(la);
                                break;
                            }
                        }
                    }
                }
                // n starts at the list length, so missing built-in groups are appended after every
                // listed entry, in the fixed order 检查, 医嘱, 病历, 检验. The three-argument addRow adds
                // the row definitions they need.
                if (setting.OnCheck)
                {
                    addRow("检查", false, n);
                    n++;
                }
                if (setting.OnMedicaladvice)
                {
                    addRow("医嘱", false, n);
                    n++;
                }
                if (setting.OnRecord)
                {
                    addRow("病历", false, n);
                    n++;
                }
                if (setting.OnTest)
                {
                    addRow("检验", false, n);
                    n++;
                }
            }
        }

        /// <summary>
        /// Builds the same three cells as the three-argument addRow, but paints each Border with
        /// the given background. Unlike that overload, it adds no RowDefinition for rowIndex.
        /// </summary>
        private void addRow(string str, bool check, int rowIndex, System.Windows.Media.Color back)
        {
            Border bt = new Border();
            bt.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            bt.BorderThickness = new Thickness(0, 0, 1, 1);
            bt.Background = new SolidColorBrush(back);
            mainGrid.Children.Add(bt);
            Grid.SetColumn(bt, 0);
            Grid.SetRow(bt, rowIndex);
            bt.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);

            Border bt2 = new Border();
            bt2.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            bt2.BorderThickness = new Thickness(0, 0, 1, 1);
            bt2.Background = new SolidColorBrush(back);
            mainGrid.Children.Add(bt2);
            Grid.SetColumn(bt2, 1);
            Grid.SetRow(bt2, rowIndex);
            bt2.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);

            Border bt3 = new Border();
            bt3.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            bt3.BorderThickness = new Thickness(0, 0, 1, 1);
            bt3.Background = new SolidColorBrush(back);
            mainGrid.Children.Add(bt3);
            Grid.SetColumn(bt3, 3);
            Grid.SetRow(bt3, rowIndex);
            bt3.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);

            System.Windows.Controls.Label l = new System.Windows.Controls.Label();
            l.Content = str;
            l.Margin = new System.Windows.Thickness(0);
            l.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
            l.Padding = new System.Windows.Thickness(0);
            l.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
            bt.Child = l;

            System.Windows.Controls.Label l2 = new System.Windows.Controls.Label();
            l2.Content = rowIndex + 1;
            l2.Margin = new System.Windows.Thickness(0);
            l2.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
            l2.Padding = new System.Windows.Thickness(0);
            l2.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
            bt3.Child = l2;

            System.Windows.Controls.CheckBox cb = new System.Windows.Controls.CheckBox();
            cb.Content = "";
            cb.Margin = new System.Windows.Thickness(0);
            cb.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            cb.Padding = new System.Windows.Thickness(0);
            cb.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            cb.IsChecked = check;
            bt2.Child = cb;
        }


        /// <summary>
        /// 添加一行记录
        /// </summary>
        /// <param name="str"></param>       
        /// <param name="check"></param>
        /// <param name="rowIndex">行数据</param>
        private void addRow(string str, bool check, int rowIndex)
        {
            // A row past the grid's rows, as for a built-in group missing from the sort list,
            // gets its row here.
            if (mainGrid.RowDefinitions.Count <= rowIndex) mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(25) });
            // Column 0 holds the name label that btnSave_Click reads back, column 1 the check box,
            // and column 3 the position number; column 2 gets no cell. Each Border is hooked to
            // RowDefinition_MouseDown, which selects the row.
            Border bt = new Border();
            bt.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            bt.BorderThickness = new Thickness(0, 0, 1, 1);
            mainGrid.Children.Add(bt);
            Grid.SetColumn(bt, 0);
            Grid.SetRow(bt, rowIndex);
            bt.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);

            Border bt2 = new Border();
            bt2.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            bt2.BorderThickness = new Thickness(0, 0, 1, 1);
            mainGrid.Children.Add(bt2);
            Grid.SetColumn(bt2, 1);
            Grid.SetRow(bt2, rowIndex);
            bt2.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);

            Border bt3 = new Border();
            bt3.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            bt3.BorderThickness = new Thickness(0, 0, 1, 1);
            mainGrid.Children.Add(bt3);
            Grid.SetColumn(bt3, 3);
            Grid.SetRow(bt3, rowIndex);
            bt3.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);

            System.Windows.Controls.Label l = new System.Windows.Controls.Label();
            l.Content = str;
            l.Margin = new System.Windows.Thickness(0);
            l.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
            l.Padding = new System.Windows.Thickness(0);
            l.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
            bt.Child = l;

            System.Windows.Controls.Label l2 = new System.Windows.Controls.Label();
            // The shown number is one-based, so row 0 shows 1.
            l2.Content = rowIndex + 1;
            l2.Margin = new System.Windows.Thickness(0);
            l2.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
            l2.Padding = new System.Windows.Thickness(0);
            l2.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
            bt3.Child = l2;

            System.Windows.Controls.CheckBox cb = new System.Windows.Controls.CheckBox();
            cb.Content = "";
            cb.Margin = new System.Windows.Thickness(0);
            cb.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
            cb.Padding = new System.Windows.Thickness(0);
            cb.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            cb.IsChecked = check;
            bt2.Child = cb;
        }

        /// <summary>
        /// Window whose Function and FunctionSort btnSave_Click replaces before redrawing it.
        /// </summary>
        MainWindow win = null;
        public SettingForm(ValueObject.FunctionSet setting, List<string> sort, MainWindow window)
        {

            InitializeComponent();

            // Loads the same two images as the parameterless constructor.
            MemoryStream ms = new MemoryStream();
            byte[] bytes = null;
            Properties.Resources.下移.Save(ms, ImageFormat.Png);
            ms.Position = 0;
            bytes = ms.GetBuffer();
            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.CacheOption = BitmapCacheOption.Default;
            bi.StreamSource = ms;
            bi.EndInit();
            image1.Source = bi;

            MemoryStream ms2 = new MemoryStream();
            byte[] bytes2 = null;
            Properties.Resources.上移.Save(ms2, ImageFormat.Png);
            ms2.Position = 0;
            bytes2 = ms2.GetBuffer();
            BitmapImage bi2 = new BitmapImage();
            bi2.BeginInit();
            bi2.CacheOption = BitmapCacheOption.Default;
            bi2.StreamSource = ms2;
            bi2.EndInit();
            image2.Source = bi2;


            // Setting is assigned before Sort because the Sort setter reads Setting's flags and
            // OtherSet.
            Setting = setting;
            Sort = sort;
            win = window;
        }


        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the grid back in row order. The new FunctionSet starts with every built-in flag
        /// true, so only unchecked built-in groups need their flag cleared. Other items are copied
        /// from Setting.OtherSet by trimmed name, with On_Off taken from the check box. Each row's
        /// name is also turned back into the key form that the Sort setter accepts.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            ValueObject.FunctionSet setting = new ValueObject.FunctionSet();
            List<string> index = new List<string>();
            List<UIElement> uieS = new List<UIElement>();
            foreach (UIElement uie in mainGrid.Children)
                uieS.Add(uie);
            // Sorting the copied children by Grid.Row makes the check-box cells, and so the keys
            // added to index, come out top to bottom.
            sortUi(uieS);
            foreach (UIElement uie in uieS)
            {
                if (uie is System.Windows.Controls.Border)
                {
                    // Only the column-1 Border of each row is processed, so each row is handled
                    // once. Its name comes from the first column-0 Border in the same row, found
                    // by scanning all children.
                    if (Grid.GetColumn(uie) == 1)
                    {
                        string name = "";
                        foreach (UIElement uie1 in mainGrid.Children)
                        {
                            if (Grid.GetRow(uie1) == Grid.GetRow(uie) && Grid.GetColumn(uie1) == 0)
                            {
                                name = ((uie1 as System.Windows.Controls.Border).Child as System.Windows.Controls.Label).Content.ToString();
                                break;
                            }
                        }
                        // An unchecked built-in group clears its flag, and an unchecked other item
                        // is copied with On_Off false. A checked built-in group needs nothing,
                        // since its flag is already true; the else branch copies checked other
                        // items with On_Off true. Every matching SetItem is added, so duplicate
                        // names in Setting.OtherSet give duplicate entries.
                        if (!((uie as System.Windows.Controls.Border).Child as System.Windows.Controls.CheckBox).IsChecked.Value)
                        {
                            if (name.Trim() == "医嘱")
                                setting.OnMedicaladvice = false;
                            else if (name.Trim() == "病历")
                                setting.OnRecord = false;
                            else if (name.Trim() == "检查")
                                setting.OnCheck = false;
                            else if (name.Trim() == "检验")
                                setting.OnTest = false;
                            else
                            {
                                foreach (ValueObject.SetItem si in Setting.OtherSet)
                                {
                                    if (name.Trim() == si.Name.Trim())
                                    {
                                        ValueObject.SetItem aadd = new ValueObject.SetItem();
                                        aadd.Name = si.Name;
                                        aadd.On_Off = false;
                                        setting.OtherSet.Add(aadd);
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (ValueObject.SetItem si in Setting.OtherSet)
                            {
                                if (name.Trim() == si.Name.Trim())
                                {
                                    ValueObject.SetItem aadd = new ValueObject.SetItem();
                                    aadd.Name = si.Name;
                                    aadd.On_Off = true;
                                    setting.OtherSet.Add(aadd);
                                }
                            }
                        }
                        if (Grid.GetRow(uie) < 0)
                            continue;
                        // Maps display names back to the built-in keys; any other name is saved as
                        // its trimmed text. Example: rows 检验, 病历, 检查 in that order give
                        // [indexTest, indexRecord, indexCheck].
                        if (name.Trim() == "医嘱")
                            index.Add("indexMedicaladvice");
                        else if (name.Trim() == "病历")
                            index.Add("indexRecord");
                        else if (name.Trim() == "检查")
                            index.Add("indexCheck");
                        else if (name.Trim() == "检验")
                            index.Add("indexTest");
                        else
                        {
                            index.Add(name.Trim());
                        }
                    }
                }
            }
            // Hands the new settings to the window, calls setTheOtherInfo, then refreshes
            // LineDisplayCanvas at its current draw width before closing.
            win.Function = setting;
            win.FunctionSort = index;
            win.setTheOtherInfo();
            win.LineDisplayCanvas.Fresh(win.LineDisplayCanvas.ActualDrawWidth);
            this.Close();
        }

        /// <summary>
        /// 排序uielIST
        /// </summary>
        /// <param name="uies"></param>
        private void sortUi(List<UIElement> uies)
        {
            // Exchange sort by Grid.Row. For each position i, it swaps in any later element with a
            // smaller row, so after pass i the position holds the smallest remaining row. Example
            // with rows [2, 0, 1]: i=0 swaps with j=1, giving [0, 2, 1]; i=1 swaps with j=2,
            // giving [0, 1, 2]. Elements in the same row are never swapped with each other.
            for (int i = 0; i < uies.Count; i++)
            {
                for (int j = i + 1; j < uies.Count; j++)
                {
                    // ue is re-read on every inner pass because a swap may have put a new element
                    // at position i.
                    UIElement ue = uies[i];
                    if (Grid.GetRow(uies[i]) > Grid.GetRow(uies[j]))
                    {
                        uies[i] = uies[j];
                        uies[j] = ue;
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the selected row with the one above by changing its Borders' Grid.Row; Borders in
        /// column 2 are excluded. With nothing selected it returns at once, and on row 0 both lists
        /// stay empty, so nothing moves. Example: selectIndex 2 moves row 2's cells to row 1 and
        /// row 1's cells to row 2, leaving selectIndex 1. The silver highlight follows, because the
        /// painted Borders themselves move.
        /// </summary>
        private void btnMoveup_Click(object sender, RoutedEventArgs e)
        {
            List<UIElement> list0 = new List<UIElement>();
            List<UIElement> list1 = new List<UIElement>();
            if (selectIndex == -1)
                return;
            if (selectIndex > 0)
            {
                foreach (UIElement uie in mainGrid.Children)
                {
                    if (uie is System.Windows.Controls.Border)
                    {
                        if (Grid.GetRow(uie) == selectIndex && Grid.GetColumn(uie) != 2)
                            list0.Add(uie);
                        if (Grid.GetRow(uie) == selectIndex - 1 && Grid.GetColumn(uie) != 2)
                            list1.Add(uie);
                    }
                }
            }
            foreach (UIElement uie in list0)
                Grid.SetRow(uie, selectIndex - 1);
            foreach (UIElement uie in list1)
                Grid.SetRow(uie, selectIndex);
            // The clamp keeps selectIndex at 0 when row 0 was selected.
            selectIndex--;
            if (selectIndex < 1)
                selectIndex = 0;
        }

        /// <summary>
        /// Mirror of btnMoveup_Click: swaps the selected row with the one below unless it is the
        /// last row definition, then advances selectIndex and clamps it to the last row. Example:
        /// with four rows and selectIndex 3, nothing moves and selectIndex stays 3.
        /// </summary>
        private void btnMoveDown_Click(object sender, RoutedEventArgs e)
        {
            List<UIElement> list0 = new List<UIElement>();
            List<UIElement> list1 = new List<UIElement>();
            if (selectIndex == -1)
                return;
            if (selectIndex >= 0 && selectIndex < mainGrid.RowDefinitions.Count - 1)
            {
                foreach (UIElement uie in mainGrid.Children)
                {
                    if (uie is System.Windows.Controls.Border)
                    {
                        if (Grid.GetRow(uie) == selectIndex && Grid.GetColumn(uie) != 2)
                            list0.Add(uie);
                        if (Grid.GetRow(uie) == selectIndex + 1 && Grid.GetColumn(uie) != 2)
                            list1.Add(uie);
                    }
                }
            }
            foreach (UIElement uie in list0)
                Grid.SetRow(uie, selectIndex + 1);
            foreach (UIElement uie in list1)
                Grid.SetRow(uie, selectIndex);
            selectIndex++;
            if (selectIndex >= mainGrid.RowDefinitions.Count)
                selectIndex = mainGrid.RowDefinitions.Count - 1;
        }
        /// <summary>
        /// Row of the current selection, or -1 before any row is clicked; both move buttons do
        /// nothing while it is -1.
        /// </summary>
        int selectIndex = -1;
        /// <summary>
        /// Repaints every Border in the grid white, then records the clicked Border's row in
        /// selectIndex and paints that row's Borders silver.
        /// </summary>
        private void RowDefinition_MouseDown(object sender, MouseButtonEventArgs e)
        {
            List<UIElement> uies = new List<UIElement>();
            foreach (UIElement uie in mainGrid.Children)
            {
                if (uie is System.Windows.Controls.Border && Grid.GetRow(uie) >= 0)
                {
                    (uie as Border).Background = new SolidColorBrush(Colors.White);
                    if (Grid.GetRow(uie) == Grid.GetRow(sender as Border))
                    {
                        uies.Add(uie);
                    }
                }
            }
            selectIndex = Grid.GetRow(sender as Border);
            foreach (UIElement uie in uies)
                (uie as Border).Background = new SolidColorBrush(Colors.Silver);
        }
    }
}

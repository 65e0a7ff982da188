/*
 * Dialog that lets the user choose up to eight lab result items and set their order. The
 * constructor fills the CheckItems combo box with one entry per distinct check name, after a
 * leading 全部 entry. Choosing an entry rebuilds mainGrid with one row per item, each holding a
 * name, a check box and a running number. Clicking a cell selects its row, and the move buttons
 * swap that row's cells with a neighbouring row's. maxChecked is shared by the check box handlers
 * to enforce the limit, and saving reads the checked rows from top to bottom into the public
 * lists, then closes with DialogResult true.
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
using System.IO;
using jalmeDor.Mid.LisValueObject;

namespace jalmeDor.Emr.EditorTool.PatientDetailView.LineGrapTool
{
    /// <summary>
    /// CheckSettingFrom.xaml 的交互逻辑
    /// </summary>
    public partial class CheckSettingFrom : EmrControl.WpfWinBase
    {
        /// <summary>
        /// Main results passed in by the caller; each one's m_strApplyId is looked up in
        /// myDictionary to get its item rows.
        /// </summary>
        private List<clsLisCheckResultMainVO> lstMainCheckResult;
        /// <summary>
        /// Maps an application id to the result items under it. The indexer is used without a key
        /// check, so every id in lstMainCheckResult must be present.
        /// </summary>
        private Dictionary<string, clsLisCheckResultItemsVO[]> myDictionary = new Dictionary<string, clsLisCheckResultItemsVO[]>();

        /// <summary>
        /// Output filled by btnSave_Click: checked item ids in on-screen order, top row first.
        /// </summary>
        public List<string> lstSelectionItems = new List<string>();
        /// <summary>
        /// Item names, added in step with lstSelectionItems by btnSave_Click.
        /// </summary>
        public List<string> lstSelectionItemsName = new List<string>();
        /// <summary>
        /// Item ids that start checked whenever the grid is rebuilt.
        /// </summary>
        private List<string> lstSelectItemInit = new List<string>();
        public List<Color> lstSelectionItemColor = new List<Color>();
        /// <summary>
        /// Grid row currently highlighted; -1 means no row has been clicked yet, and both move
        /// buttons then do nothing.
        /// </summary>
        private int selectIndex = -1;
        /// <summary>
        /// True only while CheckBoxSelectAll_Checked runs, so that ckb_Checked turns back extra
        /// rows without a message box for each one.
        /// </summary>
        private bool isCheckAll = false;
        /// <summary>
        /// Running count of checked row boxes in the current grid. It is reset to 0 on every
        /// rebuild, because clearing the grid raises no Unchecked events.
        /// </summary>
        private int maxChecked = 0;
        /// <summary>
        /// Builds only the button images, with no data, so the combo box and grid stay empty.
        /// </summary>
        public CheckSettingFrom()
        {
            InitializeComponent();
            MemoryStream oMs = new MemoryStream();
            Byte[] buff = null;
            // Writes the 下移 resource bitmap as PNG into a memory stream so WPF's BitmapImage can
            // read it.
            jalmeDor.Emr.EditorTool.PatientDetailView.Properties.Resources.下移.Save(oMs, System.Drawing.Imaging.ImageFormat.Png);
            // Save leaves the stream position at the end, so it is moved back to 0 or BitmapImage
            // would read no bytes.
            oMs.Position = 0;
            buff = oMs.GetBuffer();
            BitmapImage oBitmapImage = new BitmapImage();
            oBitmapImage.BeginInit();
            oBitmapImage.CacheOption = BitmapCacheOption.Default;
            oBitmapImage.StreamSource = oMs;
            oBitmapImage.EndInit();
            image1.Source = oBitmapImage;

            MemoryStream oMs1 = new MemoryStream();
            Byte[] buff1 = null;
            jalmeDor.Emr.EditorTool.PatientDetailView.Properties.Resources.上移.Save(oMs1, System.Drawing.Imaging.ImageFormat.Png);
            oMs1.Position = 0;
            buff1 = oMs1.GetBuffer();
            BitmapImage oBitmapImage1 = new BitmapImage();
            oBitmapImage1.BeginInit();
            oBitmapImage1.CacheOption = BitmapCacheOption.Default;
            oBitmapImage1.StreamSource = oMs1;
            oBitmapImage1.EndInit();
            image2.Source = oBitmapImage1;


        }
        /// <summary>
        /// Main constructor: stores the caller's results, item map and preselected ids, then lists
        /// the distinct check names in CheckItems.
        /// </summary>
        public CheckSettingFrom(List<clsLisCheckResultMainVO> p_lstMainCheckResult, Dictionary<string, clsLisCheckResultItemsVO[]> p_objMyDictionary, List<string> p_lstHasSelected)
        {
            InitializeComponent();
            MemoryStream oMs = new MemoryStream();
            Byte[] buff = null;
            jalmeDor.Emr.EditorTool.PatientDetailView.Properties.Resources.下移.Save(oMs, System.Drawing.Imaging.ImageFormat.Png);
            oMs.Position = 0;
            buff = oMs.GetBuffer();
            BitmapImage oBitmapImage = new BitmapImage();
            oBitmapImage.BeginInit();
            oBitmapImage.CacheOption = BitmapCacheOption.Default;
            oBitmapImage.StreamSource = oMs;
            oBitmapImage.EndInit();
            image1.Source = oBitmapImage;

            MemoryStream oMs1 = new MemoryStream();
            Byte[] buff1 = null;
            jalmeDor.Emr.EditorTool.PatientDetailView.Properties.Resources.上移.Save(oMs1, System.Drawing.Imaging.ImageFormat.Png);
            oMs1.Position = 0;
            buff1 = oMs1.GetBuffer();
            BitmapImage oBitmapImage1 = new BitmapImage();
            oBitmapImage1.BeginInit();
            oBitmapImage1.CacheOption = BitmapCacheOption.Default;
            oBitmapImage1.StreamSource = oMs1;
            oBitmapImage1.EndInit();
            image2.Source = oBitmapImage1;
            // The caller's list and dictionary objects are kept by reference and read again on
            // every combo box change.
            lstMainCheckResult = p_lstMainCheckResult;
            myDictionary = p_objMyDictionary;
            lstSelectItemInit = p_lstHasSelected;
            // The 全部 entry always sits at index 0 with a null Tag; CheckItems_SelectionChanged
            // uses both facts to tell it apart from a single application.
            ComboBoxItem comboBoxItem = new ComboBoxItem();
            comboBoxItem.Content = "全部";
            comboBoxItem.Tag = null;
            CheckItems.Items.Add(comboBoxItem);
            // Holds the names already listed, so results sharing an m_strCheckItems value get one
            // entry whose Tag is the first such result.
            List<string> lstRemove = new List<string>();
            foreach (clsLisCheckResultMainVO item in lstMainCheckResult)
            {
                if (lstRemove.Contains(item.m_strCheckItems))
                    continue;
                ComboBoxItem comboBoxItem1 = new ComboBoxItem();
                comboBoxItem1.Content = item.m_strCheckItems;
                comboBoxItem1.Tag = item;
                CheckItems.Items.Add(comboBoxItem1);
                lstRemove.Add(item.m_strCheckItems);
            }
            // Selects 全部 so that, through the selection handler, the grid first shows the merged
            // item list.
            if (CheckItems.Items.Count > 0)
                CheckItems.SelectedIndex = 0;
        }
        /// <summary>
        /// Row builder with a background colour. It adds no RowDefinition, so the row must already
        /// exist. Its check box gets no Tag and no Checked/Unchecked handlers, so it is not counted
        /// toward the eight-item limit.
        /// </summary>
        private void addRow(string str, bool check, int rowIndex, Color back)
        {
            Border border = new Border();
            border.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            border.BorderThickness = new Thickness(0, 0, 1, 1);
            border.Background = new SolidColorBrush(back);
            mainGrid.Children.Add(border);
            Grid.SetColumn(border, 0);
            Grid.SetRow(border, rowIndex);
            border.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);
            Border border1 = new Border();
            border1.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            border1.BorderThickness = new Thickness(0, 0, 1, 1);
            border1.Background = new SolidColorBrush(back);
            mainGrid.Children.Add(border1);
            Grid.SetColumn(border1, 1);
            Grid.SetRow(border1, rowIndex);
            border1.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);
            Border border2 = new Border();
            border2.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            border2.BorderThickness = new Thickness(0, 0, 1, 1);
            border2.Background = new SolidColorBrush(back);
            mainGrid.Children.Add(border2);
            Grid.SetColumn(border2, 3);
            Grid.SetRow(border2, rowIndex);
            border2.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);
            Label label = new Label();
            label.Content = str;
            label.Margin = new Thickness(0);
            label.HorizontalContentAlignment = HorizontalAlignment.Center;
            label.Padding = new Thickness(0);
            label.VerticalContentAlignment = VerticalAlignment.Center;
            border.Child = label;
            Label label1 = new Label();
            label1.Content = rowIndex + 1;
            label1.Margin = new Thickness(0);
            label1.HorizontalContentAlignment = HorizontalAlignment.Center;
            label1.Padding = new Thickness(0);
            label1.VerticalContentAlignment = VerticalAlignment.Center;
            border2.Child = label1;
            CheckBox checkBox = new CheckBox();
            checkBox.Content = "";
            checkBox.Margin = new Thickness(0);
            checkBox.HorizontalAlignment = HorizontalAlignment.Center;
            checkBox.Padding = new Thickness(0);
            checkBox.VerticalAlignment = VerticalAlignment.Center;
            checkBox.IsChecked = check;
            border1.Child = checkBox;
        }

        /// <summary>
        /// Row builder from plain text. It adds a RowDefinition only for rowIndex above 0, so it
        /// relies on row 0 already being in the grid.
        /// </summary>
        private void addRow(string str, bool check, int rowIndex)
        {
            if (rowIndex > 0)
            {
                RowDefinition rowdif = new RowDefinition();
                rowdif.Height = new GridLength(25);
                mainGrid.RowDefinitions.Add(rowdif);
            }
            Border border = new Border();
            border.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            border.BorderThickness = new Thickness(0, 0, 1, 1);
            mainGrid.Children.Add(border);
            Grid.SetColumn(border, 0);
            Grid.SetRow(border, rowIndex);
            border.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);
            Border border1 = new Border();
            border1.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            border1.BorderThickness = new Thickness(0, 0, 1, 1);
            mainGrid.Children.Add(border1);
            Grid.SetColumn(border1, 1);
            Grid.SetRow(border1, rowIndex);
            border1.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);
            Border border2 = new Border();
            border2.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            border2.BorderThickness = new Thickness(0, 0, 1, 1);
            mainGrid.Children.Add(border2);
            Grid.SetColumn(border2, 3);
            Grid.SetRow(border2, rowIndex);
            border2.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);
            Label label = new Label();
            label.Content = str;
            label.Margin = new Thickness(0);
            label.HorizontalContentAlignment = HorizontalAlignment.Center;
            label.Padding = new Thickness(0);
            label.VerticalContentAlignment = VerticalAlignment.Center;
            border.Child = label;
            Label label1 = new Label();
            label1.Content = rowIndex + 1;
            label1.Margin = new Thickness(0);
            label1.HorizontalContentAlignment = HorizontalAlignment.Center;
            label1.Padding = new Thickness(0);
            label1.VerticalContentAlignment = VerticalAlignment.Center;
            border2.Child = label1;
            CheckBox checkBox = new CheckBox();
            checkBox.Content = "";
            checkBox.Margin = new Thickness(0);
            checkBox.HorizontalAlignment = HorizontalAlignment.Center;
            checkBox.Padding = new Thickness(0);
            checkBox.VerticalAlignment = VerticalAlignment.Center;
            checkBox.IsChecked = check;
            border1.Child = checkBox;
        }
        /// <summary>
        /// Row builder used by CheckItems_SelectionChanged. Cells go in columns 0 (name), 1 (check
        /// box) and 3 (number); column 2 gets nothing.
        /// </summary>
        private void addRow(clsLisCheckResultItemsVO item, bool check, int rowIndex)
        {
            // Row indexes start at 0, so each call adds exactly one 25-pixel row. This keeps
            // RowDefinitions.Count equal to the number of rows, which btnMoveDown_Click uses as
            // its bound.
            if (rowIndex > -1)
            {
                RowDefinition rowdif = new RowDefinition();
                rowdif.Height = new GridLength(25);
                mainGrid.RowDefinitions.Add(rowdif);
            }
            Border border = new Border();
            border.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            border.BorderThickness = new Thickness(0, 0, 1, 1);
            border.Width = 200;
            mainGrid.Children.Add(border);
            Grid.SetColumn(border, 0);
            Grid.SetRow(border, rowIndex);
            border.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);
            Border border1 = new Border();
            border1.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            border1.BorderThickness = new Thickness(0, 0, 1, 1);
            border1.Width = 100;
            mainGrid.Children.Add(border1);
            Grid.SetColumn(border1, 1);
            Grid.SetRow(border1, rowIndex);
            border1.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);
            Border border2 = new Border();
            border2.BorderBrush = new SolidColorBrush(Color.FromRgb(205, 205, 205));
            border2.BorderThickness = new Thickness(0, 0, 1, 1);
            border2.Width = 84;
            mainGrid.Children.Add(border2);
            Grid.SetColumn(border2, 3);
            Grid.SetRow(border2, rowIndex);
            border2.MouseDown += new MouseButtonEventHandler(RowDefinition_MouseDown);
            Label label = new Label();
            label.Content = item.m_strITEMNAME_VCHR;
            label.Margin = new Thickness(0);
            label.HorizontalContentAlignment = HorizontalAlignment.Center;
            label.Padding = new Thickness(0);
            label.VerticalContentAlignment = VerticalAlignment.Center;
            border.Child = label;
            Label label1 = new Label();
            label1.Content = rowIndex + 1;
            label1.Margin = new Thickness(0);
            label1.HorizontalContentAlignment = HorizontalAlignment.Center;
            label1.Padding = new Thickness(0);
            label1.VerticalContentAlignment = VerticalAlignment.Center;
            border2.Child = label1;
            // Marks the number cell so the move handlers can find its label and swap the numbers.
            border2.Tag = "index";
            CheckBox checkBox = new CheckBox();
            checkBox.Content = "";
            checkBox.Margin = new Thickness(0);
            checkBox.HorizontalAlignment = HorizontalAlignment.Center;
            checkBox.Padding = new Thickness(0);
            checkBox.VerticalAlignment = VerticalAlignment.Center;
            // btnSave_Click reads the item back from this Tag.
            checkBox.Tag = item;
            // The handlers are attached before IsChecked is set, so preselected rows pass through
            // ckb_Checked and count toward the limit. A ninth preselected row is switched back off
            // and shows the message.
            checkBox.Checked += new RoutedEventHandler(ckb_Checked);
            checkBox.Unchecked += new RoutedEventHandler(ckb_UnChecked);
            checkBox.IsChecked = check;
            border1.Child = checkBox;
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Swaps the selected row with the one above it. Both rows' cells are collected first and
        /// re-rowed afterward, because changing rows while scanning could let a cell match twice.
        /// </summary>
        private void btnMoveup_Click(object sender, RoutedEventArgs e)
        {
            List<UIElement> itemDown = new List<UIElement>();
            List<UIElement> itemUp = new List<UIElement>();
            Label labDown = null;
            Label labup = null;
            if (selectIndex == -1)
                return;
            // At row 0 nothing is collected, so the loops below do nothing and selectIndex is held
            // at 0 by the clamp.
            if (selectIndex > 0)
            {
                foreach (UIElement item in mainGrid.Children)
                {
                    if (item is Border)
                    {
                        // Only Border cells outside column 2 move with the row.
                        if (Grid.GetRow(item) == selectIndex && Grid.GetColumn(item) != 2)
                        {
                            itemDown.Add(item);
                            if (item is Border)
                            {
                                Border obj = item as Border;
                                if (obj.Tag != null && obj.Tag.ToString() == "index")
                                {
                                    labDown = obj.Child as Label;
                                }
                            }
                        }
                        if (Grid.GetRow(item) == selectIndex - 1 && Grid.GetColumn(item) != 2)
                        {
                            itemUp.Add(item);
                            if (item is Border)
                            {
                                Border obj = item as Border;
                                if (obj.Tag != null && obj.Tag.ToString() == "index")
                                {
                                    labup = obj.Child as Label;
                                }
                            }
                        }
                    }
                }
            }
            // Cells keep their Silver background when re-rowed, so the highlight follows the moved
            // row.
            foreach (UIElement item in itemDown)
            {
                Grid.SetRow(item, selectIndex - 1);
            }
            foreach (UIElement item in itemUp)
            {
                Grid.SetRow(item, selectIndex);
            }
            // The number labels are swapped back so the last column still reads 1, 2, 3… from the
            // top. For example, moving row 3 up puts its cells in row 2, and its label changes
            // from 4 to 3.
            if (labDown != null && labup != null)
            {
                string labCon = labDown.Content.ToString();
                labDown.Content = labup.Content;
                labup.Content = labCon;
            }
            // The selection follows the moved row, e.g. from 3 to 2.
            selectIndex--;
            if (selectIndex < 1)
                selectIndex = 0;
        }
        /// <summary>
        /// Mirror of btnMoveup_Click: swaps the selected row with the one below.
        /// </summary>
        private void btnMoveDown_Click(object sender, RoutedEventArgs e)
        {
            List<UIElement> itemDown = new List<UIElement>();
            List<UIElement> itemUp = new List<UIElement>();
            Label labDown = null;
            Label labup = null;
            if (selectIndex == -1)
                return;
            // The last row (RowDefinitions.Count - 1) has no row below, so nothing is collected
            // and the clamp keeps selectIndex on it.
            if (selectIndex >= 0 && selectIndex < this.mainGrid.RowDefinitions.Count - 1)
            {
                foreach (UIElement item in mainGrid.Children)
                {
                    if (item is Border)
                    {
                        if (Grid.GetRow(item) == selectIndex && Grid.GetColumn(item) != 2)
                        {
                            itemDown.Add(item);
                            if (item is Border)
                            {
                                Border obj = item as Border;
                                if (obj.Tag != null && obj.Tag.ToString() == "index")
                                {
                                    labDown = obj.Child as Label;
                                }
                            }
                        }
                        if (Grid.GetRow(item) == selectIndex + 1 && Grid.GetColumn(item) != 2)
                        {
                            itemUp.Add(item);
                            if (item is Border)
                            {
                                Border obj = item as Border;
                                if (obj.Tag != null && obj.Tag.ToString() == "index")
                                {
                                    labup = obj.Child as Label;
                                }
                            }
                        }
                    }
                }
            }
            foreach (UIElement item in itemDown)
            {
                Grid.SetRow(item, selectIndex + 1);
            }
            foreach (UIElement item in itemUp)
            {
                Grid.SetRow(item, selectIndex);
            }
            if (labDown != null && labup != null)
            {
                string labCon = labDown.Content.ToString();
                labDown.Content = labup.Content;
                labup.Content = labCon;
            }
            // For example, with 5 rows and row 2 selected, rows 2 and 3 swap and selectIndex
            // becomes 3.
            selectIndex++;
            if (selectIndex >= mainGrid.RowDefinitions.Count)
                selectIndex = mainGrid.RowDefinitions.Count - 1;
        }

        /// <summary>
        /// Shared MouseDown handler of every cell Border. It paints all bordered cells white, then
        /// paints the cells in the clicked row Silver and records that row in selectIndex.
        /// </summary>
        private void RowDefinition_MouseDown(object sender, MouseButtonEventArgs e)
        {
            List<UIElement> backItem = new List<UIElement>();
            foreach (UIElement item in mainGrid.Children)
            {
                if (item is Border)
                {
                    if (Grid.GetRow(item) < 0)
                        continue;
                    (item as Border).Background = new SolidColorBrush(Colors.White);
                    // Cells are matched by grid row, not by child order, so the right cells are
                    // found after moves have reordered rows.
                    if (Grid.GetRow(item) == Grid.GetRow(sender as Border))
                    {
                        backItem.Add(item);
                    }
                }
            }
            selectIndex = Grid.GetRow(sender as Border);
            foreach (UIElement item in backItem)
                (item as Border).Background = new SolidColorBrush(Colors.Silver);
        }

        /// <summary>
        /// Rebuilds mainGrid for the chosen combo box entry and resets the check counter before new
        /// rows can raise Checked.
        /// </summary>
        private void CheckItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxItem comboBoxItem = CheckItems.SelectedItem as ComboBoxItem;
            if (comboBoxItem == null)
                return;
            maxChecked = 0;
            // Index 0 is 全部: every application's items are merged into one list.
            if (CheckItems.SelectedIndex == 0)
            {
                mainGrid.Children.Clear();
                mainGrid.RowDefinitions.Clear();
                int totol = 0;
                List<string> addedItem = new List<string>();
                foreach (clsLisCheckResultMainVO var in lstMainCheckResult)
                {
                    // The dictionary indexer throws KeyNotFoundException if an application id has
                    // no entry.
                    clsLisCheckResultItemsVO[] lstItems = myDictionary[var.m_strApplyId];
                    foreach (clsLisCheckResultItemsVO item in lstItems)
                    {
                        // An item id that appears under several applications gets one row, taken
                        // from its first occurrence. totol only counts rows actually added.
                        if (addedItem.Contains(item.m_strITEMID_VCHR))
                            continue;
                        if (lstSelectItemInit.Contains(item.m_strITEMID_VCHR))
                        {
                            addRow(item, true, totol);
                        }
                        else
                        {
                            addRow(item, false, totol);
                        }
                        addedItem.Add(item.m_strITEMID_VCHR);
                        totol++;
                    }
                }
            }
            // For 全部 the Tag is null, so the method returns here and keeps the merged grid built
            // above.
            clsLisCheckResultMainVO oj = comboBoxItem.Tag as clsLisCheckResultMainVO;
            if (oj == null)
                return;
            // A single application is shown with all of its items, without removing repeated ids.
            clsLisCheckResultItemsVO[] lstcheckItems = myDictionary[oj.m_strApplyId];
            mainGrid.Children.Clear();
            mainGrid.RowDefinitions.Clear();
            int i = 0;
            foreach (clsLisCheckResultItemsVO item in lstcheckItems)
            {
                if (lstSelectItemInit.Contains(item.m_strITEMID_VCHR))
                {
                    addRow(item, true, i);
                }
                else
                {
                    addRow(item, false, i);
                }
                i++;
            }
        }

        /// <summary>
        /// Reads the checked rows into lstSelectionItems and lstSelectionItemsName in grid order,
        /// then closes with DialogResult true.
        /// </summary>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            IDictionary<int, clsLisCheckResultItemsVO> keys = new Dictionary<int, clsLisCheckResultItemsVO>();
            lstSelectionItems.Clear();
            for (int i = 0; i < mainGrid.Children.Count; i++)
            {
                if (mainGrid.Children[i] is Border)
                {
                    Border bor = mainGrid.Children[i] as Border;
                    if (bor.Child is CheckBox)
                    {
                        CheckBox checkBox = bor.Child as CheckBox;
                        if (checkBox.IsChecked.Value)
                        {
                            clsLisCheckResultItemsVO item = checkBox.Tag as clsLisCheckResultItemsVO;
                            // The key is the row the cell sits in now, after any moves. Each row
                            // has one check box, so keys do not clash.
                            keys.Add(Grid.GetRow(mainGrid.Children[i]), item);
                        }
                    }
                }
            }
            int index = -1;
            // Each call returns the next larger row than the previous one. For checked rows {4, 1,
            // 2}, index goes -1→1→2→4, so the items come out top to bottom.
            for (int i = 0; i < keys.Count; i++)
            {
                clsLisCheckResultItemsVO item = getMinIndexObject(keys, ref index);
                lstSelectionItems.Add(item.m_strITEMID_VCHR);
                lstSelectionItemsName.Add(item.m_strITEMNAME_VCHR);
            }
            DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Returns the item with the smallest key greater than index, and updates index to that
        /// key. When no such key exists it returns null and sets index to -1.
        /// </summary>
        private clsLisCheckResultItemsVO getMinIndexObject(IDictionary<int, clsLisCheckResultItemsVO> p_idc, ref int index)
        {
            // Sentinel above any real row number; if it survives the loop, no key qualified.
            int tmp = 10000000;
            foreach (int key in p_idc.Keys)
            {
                // Keys up to and including the previous pick are skipped, so each key is returned
                // once across the calls.
                if (key < index || key == index)
                    continue;
                if (tmp > key)
                    tmp = key;
            }
            if (tmp == 10000000)
            {
                index = -1;
                return null;
            }
            else
            {
                index = tmp;
                return p_idc[tmp];
            }
        }

        /// <summary>
        /// Clears every row check box. Each one that changes raises ckb_UnChecked, which lowers
        /// maxChecked.
        /// </summary>
        private void CheckBoxSelectAll_Unchecked(object sender, RoutedEventArgs e)
        {
            for (int i = 0; i < mainGrid.Children.Count; i++)
            {
                if (mainGrid.Children[i] is Border)
                {
                    Border bor = mainGrid.Children[i] as Border;
                    if (bor.Child is CheckBox)
                    {
                        CheckBox checkBox = bor.Child as CheckBox;
                        if (checkBox.IsChecked.Value)
                        {
                            checkBox.IsChecked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks every unchecked row box in child order. The first ones fill the eight-item limit,
        /// and ckb_Checked turns each later one back off.
        /// </summary>
        private void CheckBoxSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            // Set before the loop so ckb_Checked stays silent for the rows it turns back. It is
            // cleared after the loop so a single manual check can show the message again.
            isCheckAll = true;
            for (int i = 0; i < mainGrid.Children.Count; i++)
            {
                if (mainGrid.Children[i] is Border)
                {
                    Border bor = mainGrid.Children[i] as Border;
                    if (bor.Child is CheckBox)
                    {
                        CheckBox checkBox = bor.Child as CheckBox;
                        if (!checkBox.IsChecked.Value)
                        {
                            checkBox.IsChecked = true;
                        }
                    }
                }
            }
            isCheckAll = false;
        }

        /// <summary>
        /// Counts a newly checked row. Once eight are counted, the new check is undone.
        /// </summary>
        private void ckb_Checked(object sender, RoutedEventArgs e)
        {
            if (maxChecked < 8)
            {
                maxChecked++;
            }
            else
            {
                // One message is shown for a manual check, and none during select-all.
                if (!isCheckAll)
                {
                    MessageBox.Show("最多选取8条项目显示！");
                }
                CheckBox ckb = sender as CheckBox;
                // The increment is balanced by the decrement in ckb_UnChecked, which fires when
                // IsChecked is set to false next. The count therefore stays at 8.
                maxChecked++;
                ckb.IsChecked = false;
            }
        }

        /// <summary>
        /// Pairs with ckb_Checked: every box that leaves the checked state lowers the count,
        /// including ones reverted by the limit.
        /// </summary>
        private void ckb_UnChecked(object sender, RoutedEventArgs e)
        {
            if (maxChecked > -1)
                maxChecked--;
        }
    }
}

/*
 * Dialog that lists special symbols loaded from clsSpecialSymbolDomain as clickable cells and
 * returns the chosen text in strReturn. TShow must be called to fill wPanel. Each cell is a Grid
 * holding one TextBlock, and its mouse handler either toggles the cell in a multi-selection kept
 * in lstCharacter or, on a quick second click, returns that single symbol at once. The OK button
 * joins the selection in click order, while the other button closes without filling strReturn.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using EmrControl;
using jalmeDor.Emr.AssistantTool.Gui;
using jalmeDor.Emr.ValueObject;

namespace Emr.Editor
{
    /// <summary>
    /// frmSpecialCharacter.xaml 的交互逻辑
    /// </summary>
    public partial class frmSpecialCharacter : WpfWinBase
    {
        private clsSpecialSymbolDomain domain = new clsSpecialSymbolDomain();

        /// <summary>
        /// 特殊字符数组
        /// </summary>
        private List<string> lstCharacter = new List<string>();
        public frmSpecialCharacter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads every symbol in category clsSpecialSymbolValue.m_intTSZF and adds one cell per
        /// symbol. wPanel is not cleared first, so a second call adds the cells again.
        /// </summary>
        public void TShow()
        {
            clsSpecialSymbolValue[] arrSpecialSymbolValue;
            domain.m_lngGetAlSpecialSymbolValue(clsSpecialSymbolValue.m_intTSZF,out arrSpecialSymbolValue);

            if (arrSpecialSymbolValue == null) return;
            foreach (clsSpecialSymbolValue obj in arrSpecialSymbolValue)
            {
                Grid grid = new Grid();
                grid.MouseLeftButtonDown += new MouseButtonEventHandler(grid_MouseLeftButtonDown);

                grid.SetResourceReference(StyleProperty, "MyGridGray");
                grid.Margin = new Thickness(2);

                TextBlock tbl = new TextBlock();
                tbl.Text = obj.m_strSpecialSymbolValue;
                tbl.Foreground = new SolidColorBrush(Colors.Black);
                tbl.Margin = new Thickness(10);
                grid.Children.Add(tbl);

                wPanel.Children.Add(grid);
            }
        }

        /// <summary>
        /// Click counter shared by all cells. An even count means a second click arrived before a
        /// 300 ms timer reset it to 0.
        /// </summary>
        int i = 0;

        private void grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            i++;
            // Each click starts its own timer, whose tick stops that timer and clears the counter,
            // closing the double-click window.
            System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 300);//设置为300毫秒
            timer.Tick += ((s, e1) =>
            {
                timer.IsEnabled = false;//不允许使用计时器
                i = 0;
            });
            timer.IsEnabled = true;//允许使用计时器
            // Trace: the first click makes i 1, which is odd and toggles the cell. A second click
            // within 300 ms makes i 2 and returns that cell's text. Because i is shared, the
            // second click still counts even if it lands on a different cell.
            if (i % 2 == 0)
            {
                timer.IsEnabled = false;
                i = 0;
                Grid grid = sender as Grid;
                UIElementCollection collection = grid.Children;
                if (collection != null && collection.Count > 0)
                {
                    TextBlock block = collection[0] as TextBlock;
                    if (block != null)
                    {
                        // Setting DialogResult closes a window shown with ShowDialog. lstCharacter
                        // is ignored on this path, even though the first click of the pair has
                        // already toggled the cell.
                        this.strReturn = block.Text;
                        this.DialogResult = true;
                    }
                }
            }
            else
            {
                Grid grid = sender as Grid;
                // Tag holds the cell's selection state; null means never clicked and counts as
                // unselected.
                if (grid.Tag == null || !(Boolean)grid.Tag)
                {
                    grid.Background = new SolidColorBrush(Color.FromRgb(255, 137, 33));
                    grid.Tag = true;

                    UIElementCollection collection = grid.Children;
                    if (collection != null && collection.Count > 0)
                    {
                        TextBlock block = collection[0] as TextBlock;
                        if (block != null)
                        {
                            lstCharacter.Add(block.Text);
                        }
                    }
                }
                else
                {
                    grid.Background = new SolidColorBrush(Color.FromRgb(244, 244, 244));
                    grid.Tag = false;

                    UIElementCollection collection = grid.Children;
                    if (collection != null && collection.Count > 0)
                    {
                        TextBlock block = collection[0] as TextBlock;
                        if (block != null)
                        {
                            // List.Remove drops the first equal string, so if two symbols share
                            // the same text, the earliest entry is the one removed.
                            lstCharacter.Remove(block.Text);
                        }
                    }
                }

            }

        }


        /// <summary>
        /// 返回值
        /// </summary>
        public string strReturn { get; set; }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Appends in selection order; for example, selecting a then b yields ab. strReturn
            // starts as null, which string concatenation treats as empty.
            foreach (string str in lstCharacter)
            {
                strReturn += str;
            }
            this.DialogResult = true;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult or strReturn.
            this.Close();
        }

    }
}

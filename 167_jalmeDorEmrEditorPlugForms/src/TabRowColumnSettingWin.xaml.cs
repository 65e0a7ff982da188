/*
 * A WPF dialog that collects a row count and a column count for a table; OK validates both text
 * boxes, stores the numbers and closes with DialogResult true, so callers read RowsCount and
 * ColsCount after that result. The window also handles its own minimizing, closing and title-bar
 * dragging.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace jalmeDor.EmrEditor.Plug.Forms
{
    /// <summary>
    /// TabRowColumnSettingWin.xaml 的交互逻辑
    /// </summary>
    public partial class TabRowColumnSettingWin : Window
    {
        private int rowsCount = 0;
        private int colsCount = 0;

        public TabRowColumnSettingWin()
        {
            InitializeComponent();
        }

        public int RowsCount
        {
            get { return rowsCount; }
            set { rowsCount = value; }
        }

        public int ColsCount
        {
            get { return colsCount; }
            set { colsCount = value; }
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the backing fields, so a failed parse leaves that
            // field at 0 even while the dialog stays open.
            bool parseRowsCountSuc = Int32.TryParse(txtRowsCount.Text.Trim(), out rowsCount);
            bool parseColsCountSuc = Int32.TryParse(txtColumnsCount.Text.Trim(), out colsCount);

            // Accepted ranges are inclusive: rows 0 to 100, columns 0 to 50; for example "120"
            // rows parses but is rejected.
            if (rowsCount < 0 ||
                rowsCount > 100 ||
                colsCount < 0 ||
                colsCount > 50 ||
                parseRowsCountSuc != true ||
                parseColsCountSuc != true )
            {
                MessageBox.Show("请输入正确的数值，一次性最多50列，100行。");
                return;
            }

            this.DialogResult = true;
            this.Close();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // No DialogResult is set here, so ShowDialog returns false.
            this.Close();
        }

        private void MinButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            Point pt = e.GetPosition(this.pnlTitlebar);
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // Drags only when the press lands inside the title bar's bounds.
                if (pt.X >= 0 && pt.X < this.pnlTitlebar.ActualWidth && pt.Y >= 0 && pt.Y < this.pnlTitlebar.ActualHeight)
                {
                    this.DragMove();
                }
            }
        }
    }
}

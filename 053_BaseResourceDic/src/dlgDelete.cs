using System.Windows;
using System.Windows.Controls;

namespace Base.ResourceDic
{
    /// <summary>
    /// 删除确认框：确定 DialogResult = true，取消或关闭为 false/null
    /// </summary>
    public class dlgDelete : Window
    {
        public dlgDelete()
        {
            this.Title = "删除";
            this.Width = 260;
            this.Height = 140;
            this.ResizeMode = ResizeMode.NoResize;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            StackPanel pnlMain = new StackPanel { Margin = new Thickness(12) };
            pnlMain.Children.Add(new TextBlock { Text = "确定要删除吗？", Margin = new Thickness(0, 0, 0, 12) });
            StackPanel pnlButtons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            Button btnOK = new Button { Content = "确定", Width = 70, Margin = new Thickness(0, 0, 8, 0), IsDefault = true };
            Button btnCancel = new Button { Content = "取消", Width = 70, IsCancel = true };
            btnOK.Click += (s, e) => { this.DialogResult = true; };
            btnCancel.Click += (s, e) => { this.DialogResult = false; };
            pnlButtons.Children.Add(btnOK);
            pnlButtons.Children.Add(btnCancel);
            pnlMain.Children.Add(pnlButtons);
            this.Content = pnlMain;
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using EmrControl;

namespace Emr.Editor
{
    /// <summary>
    /// 病历质控结果窗口：逐组列出质控发现 (LoadQCCheck 每调一次加一组)。
    /// 提交时 (iQCMode 2) 所有发现都可忽略才可“忽略并提交”（返回 true）；质控查看 (iQCMode 1) 只能关闭。
    /// </summary>
    public class frmEditCaseQCCheck : Window
    {
        private int m_intQCMode;
        private bool m_blnAllCanIgnore = true;
        private StackPanel m_pnlGroups = new StackPanel();
        private Button m_btnIgnore = new Button();

        public frmEditCaseQCCheck(int p_intQCMode)
        {
            m_intQCMode = p_intQCMode;
            this.Title = "病历质控";
            this.Width = 520;
            this.Height = 480;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            DockPanel dock = new DockPanel();
            StackPanel pnlButtons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(6) };
            DockPanel.SetDock(pnlButtons, Dock.Bottom);
            m_btnIgnore.Content = "忽略并提交";
            m_btnIgnore.Width = 90;
            m_btnIgnore.Margin = new Thickness(4);
            m_btnIgnore.Visibility = m_intQCMode == 2 ? Visibility.Visible : Visibility.Collapsed;
            m_btnIgnore.Click += (s, e) => { this.DialogResult = true; };
            Button btnClose = new Button { Content = m_intQCMode == 2 ? "返回修改" : "关闭", Width = 90, Margin = new Thickness(4) };
            btnClose.Click += (s, e) => { this.DialogResult = false; };
            pnlButtons.Children.Add(m_btnIgnore);
            pnlButtons.Children.Add(btnClose);
            dock.Children.Add(pnlButtons);
            dock.Children.Add(new ScrollViewer { Content = m_pnlGroups, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });
            this.Content = dock;
        }

        /// <summary>加一组质控发现。</summary>
        public void LoadQCCheck(ucQCList.clsQCDataInfo p_objQCDataInfo)
        {
            if (p_objQCDataInfo == null)
                return;
            ucQCList lst = new ucQCList();
            lst.LoadData(p_objQCDataInfo);
            m_pnlGroups.Children.Add(lst);
            if (p_objQCDataInfo.m_lstQCColloction != null)
            {
                foreach (ucQCList.clsQualityControl item in p_objQCDataInfo.m_lstQCColloction)
                {
                    if (!item.m_blCanIgnore)
                        m_blnAllCanIgnore = false;
                }
            }
            m_btnIgnore.IsEnabled = m_blnAllCanIgnore;
        }
    }

    /// <summary>
    /// 未填必填语句块的列表窗口（只查看，关闭即返回）。
    /// </summary>
    public class frmEditCaseQCCTextBlockCheck : Window
    {
        private StackPanel m_pnlGroups = new StackPanel();

        public frmEditCaseQCCTextBlockCheck()
        {
            this.Title = "病历质控";
            this.Width = 420;
            this.Height = 400;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            DockPanel dock = new DockPanel();
            Button btnClose = new Button { Content = "关闭", Width = 90, Margin = new Thickness(6), HorizontalAlignment = HorizontalAlignment.Right };
            btnClose.Click += (s, e) => { this.Close(); };
            DockPanel.SetDock(btnClose, Dock.Bottom);
            dock.Children.Add(btnClose);
            dock.Children.Add(new ScrollViewer { Content = m_pnlGroups, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });
            this.Content = dock;
        }

        public void LoadQCCheck(ucQCList.clsQCDataInfo p_objQCDataInfo)
        {
            if (p_objQCDataInfo == null)
                return;
            ucQCList lst = new ucQCList();
            lst.LoadData(p_objQCDataInfo);
            m_pnlGroups.Children.Add(lst);
        }
    }
}

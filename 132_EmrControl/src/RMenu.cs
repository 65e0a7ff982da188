using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EmrControl
{
    /// <summary>
    /// 临床诊疗的功能菜单项: 菜单ID (宿主按ID打开对应模块) 和显示名称
    /// </summary>
    public class cRMenuItem
    {
        public string m_strMenuID { get; set; }
        public string m_strMenuName { get; set; }
        public override string ToString()
        {
            return m_strMenuName;
        }
    }

    /// <summary>
    /// 临床诊疗左侧的功能菜单 (FrmClinicalCareWpf): 点击一项时发 DataChanged;
    /// 由代码设置 SelectedMenuID 只改变选中项, 不发事件。
    /// 菜单项为宿主 (FrmClinicalCareWpf.m_mthRunModoule) 能打开的模块。
    /// </summary>
    public class RMenu : UserControl
    {
        public delegate void DataChangedHandle(object sender, cRMenuItem menuItem);

        /// <summary>
        /// 用户点击菜单项
        /// </summary>
        public event DataChangedHandle DataChanged;

        private ListBox m_lsbMenu;

        public RMenu()
        {
            ObservableCollection<cRMenuItem> lstMenu = new ObservableCollection<cRMenuItem>();
            lstMenu.Add(new cRMenuItem { m_strMenuID = "BRMH", m_strMenuName = "病人门户" });
            lstMenu.Add(new cRMenuItem { m_strMenuID = "BLLR", m_strMenuName = "病历录入" });
            lstMenu.Add(new cRMenuItem { m_strMenuID = "ZDLR", m_strMenuName = "诊断录入" });
            lstMenu.Add(new cRMenuItem { m_strMenuID = "BASY", m_strMenuName = "病案首页" });
            lstMenu.Add(new cRMenuItem { m_strMenuID = "KKXZ", m_strMenuName = "跨科协作" });
            lstMenu.Add(new cRMenuItem { m_strMenuID = "SJZ", m_strMenuName = "时间轴" });
            lstMenu.Add(new cRMenuItem { m_strMenuID = "JWBL", m_strMenuName = "既往病历" });
            lstMenu.Add(new cRMenuItem { m_strMenuID = "BAJY", m_strMenuName = "病案借阅" });
            lstMenu.Add(new cRMenuItem { m_strMenuID = "TYBD", m_strMenuName = "通用表单" });

            m_lsbMenu = new ListBox();
            m_lsbMenu.ItemsSource = lstMenu;
            m_lsbMenu.PreviewMouseLeftButtonUp += m_lsbMenu_PreviewMouseLeftButtonUp;
            this.Content = m_lsbMenu;
        }

        /// <summary>
        /// 当前选中的菜单ID; 设为 null 或不存在的ID时不选中任何项
        /// </summary>
        public string SelectedMenuID
        {
            get
            {
                cRMenuItem objItem = m_lsbMenu.SelectedItem as cRMenuItem;
                return objItem == null ? null : objItem.m_strMenuID;
            }
            set
            {
                m_lsbMenu.SelectedItem = null;
                foreach (cRMenuItem objItem in m_lsbMenu.Items)
                {
                    if (objItem.m_strMenuID == value)
                    {
                        m_lsbMenu.SelectedItem = objItem;
                        break;
                    }
                }
            }
        }

        private void m_lsbMenu_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject objSource = e.OriginalSource as DependencyObject;
            ListBoxItem lbiClicked = ItemsControl.ContainerFromElement(m_lsbMenu, objSource) as ListBoxItem;
            if (lbiClicked == null)
                return;
            cRMenuItem objItem = lbiClicked.DataContext as cRMenuItem;
            if (objItem == null)
                return;
            m_lsbMenu.SelectedItem = objItem;
            if (DataChanged != null)
                DataChanged(this, objItem);
        }
    }
}

using System.Windows;

namespace Emr.PatientExplorer
{
    /// <summary>
    /// 病人列表（左侧）布局：窗口加载时 (Load) 以默认样式显示病人列表，右侧先显示病人概览。
    /// </summary>
    public class RosterListManager
    {
        private readonly AppWindow m_objWindow;

        /// <summary>
        /// 当前列表样式
        /// </summary>
        public RosterListStyles CurrentStyle { get; set; }

        public RosterListManager(AppWindow p_objWindow)
        {
            m_objWindow = p_objWindow;
            CurrentStyle = RosterListStyles.RosterListItem;
        }

        /// <summary>
        /// 加载：病人列表可见，详细内容收起（显示概览面）
        /// </summary>
        public void Load()
        {
            m_objWindow.Master.Visibility = Visibility.Visible;
            m_objWindow.DetailBack2DWrapper.Visibility = Visibility.Collapsed;
            m_objWindow.DetailFront2DWrapper.Visibility = Visibility.Visible;
        }
    }
}

using System.Windows;

namespace Emr.PatientExplorer
{
    /// <summary>
    /// 病人详情的正反两面：正面为病人概览 (DetailFront2DWrapper)，背面为检查、检验、监护等详细内容 (DetailBack2DWrapper)。
    /// </summary>
    public class PatientDetail3DManager
    {
        private readonly AppWindow m_objWindow;

        public PatientDetail3DManager(AppWindow p_objWindow)
        {
            m_objWindow = p_objWindow;
        }

        /// <summary>
        /// 显示背面（详细内容）
        /// </summary>
        public void ShowDetailBack()
        {
            m_objWindow.DetailFront2DWrapper.Visibility = Visibility.Collapsed;
            m_objWindow.DetailBack2DWrapper.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 显示正面（病人概览）
        /// </summary>
        public void ShowDetailFront()
        {
            m_objWindow.DetailBack2DWrapper.Visibility = Visibility.Collapsed;
            m_objWindow.DetailFront2DWrapper.Visibility = Visibility.Visible;
        }
    }
}

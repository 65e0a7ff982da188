using System;
using System.Windows;

namespace Base.ResourceDic
{
    /// <summary>
    /// 无边框窗口 (WindowStyle=None) 的行为修正：最大化时不盖住任务栏 (限制在主屏工作区内)
    /// </summary>
    public static class WindowBehaviorHelper
    {
        public static void RepairWindowBehavior(Window p_objWindow)
        {
            if (p_objWindow == null) return;
            p_objWindow.StateChanged += new EventHandler(m_mthWindowStateChanged);
        }

        private static void m_mthWindowStateChanged(object sender, EventArgs e)
        {
            Window objWindow = sender as Window;
            if (objWindow == null || objWindow.WindowStyle != WindowStyle.None) return;
            if (objWindow.WindowState == WindowState.Maximized)
            {
                objWindow.MaxWidth = SystemParameters.WorkArea.Width;
                objWindow.MaxHeight = SystemParameters.WorkArea.Height;
            }
            else
            {
                objWindow.MaxWidth = double.PositiveInfinity;
                objWindow.MaxHeight = double.PositiveInfinity;
            }
        }
    }
}

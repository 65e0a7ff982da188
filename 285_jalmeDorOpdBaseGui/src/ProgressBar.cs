using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// 查询进度提示：Show 显示一个“请稍候”提示窗(不阻塞调用者)，Hide 关闭它；同一时间只有一个提示窗
    /// </summary>
    public static class ProgressBar
    {
        /// <summary>
        /// 当前显示的提示窗
        /// </summary>
        private static frmQueryProgressBar s_frmProgress = null;

        /// <summary>
        /// 显示提示(已显示时改为新的标题和文字)
        /// </summary>
        /// <param name="p_strTitle">标题</param>
        /// <param name="p_strMessage">提示文字</param>
        public static void Show(string p_strTitle, string p_strMessage)
        {
            if (s_frmProgress == null || s_frmProgress.IsDisposed)
            {
                s_frmProgress = new frmQueryProgressBar();
            }
            s_frmProgress.m_mthShowWindow(p_strTitle, p_strMessage);
        }

        /// <summary>
        /// 关闭提示
        /// </summary>
        public static void Hide()
        {
            if (s_frmProgress != null)
            {
                if (!s_frmProgress.IsDisposed)
                {
                    s_frmProgress.Close();
                }
                s_frmProgress = null;
            }
        }
    }
}

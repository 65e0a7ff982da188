using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// 门诊进度提示窗：即 Pub.Utility 的 frmQueryProgressBar，m_mthShow 显示标题和提示文字(不阻塞调用者)，完成后调用者 Close
    /// </summary>
    public class frmProgressBar : frmQueryProgressBar
    {
        /// <summary>
        /// 显示进度提示
        /// </summary>
        /// <param name="p_strTitle">标题</param>
        /// <param name="p_strContent">提示内容</param>
        public void m_mthShow(string p_strTitle, string p_strContent)
        {
            this.m_mthShowWindow(p_strTitle, p_strContent);
        }
    }
}

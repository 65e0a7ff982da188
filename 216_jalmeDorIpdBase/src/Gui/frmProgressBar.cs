using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Base.Gui
{
    /// <summary>
    /// 住院进度提示窗：Pub.Utility 的 frmQueryProgressBar；m_mthShow 显示提示(不阻塞调用者)，m_mthSetContent 更新提示文字，完成后调用者隐藏或关闭
    /// </summary>
    public class frmProgressBar : frmQueryProgressBar
    {
        /// <summary>
        /// 显示进度提示
        /// </summary>
        /// <param name="p_strContent">提示内容</param>
        public void m_mthShow(string p_strContent)
        {
            this.m_mthShowWindow("请稍候", p_strContent);
        }

        /// <summary>
        /// 更新提示内容
        /// </summary>
        /// <param name="p_strContent">提示内容</param>
        public void m_mthSetContent(string p_strContent)
        {
            this.m_mthShowWindow(this.Text, p_strContent);
        }
    }
}

using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace AlphaForm
{
    /// <summary>
    /// 淡入淡出的效果类型
    /// </summary>
    public enum FadeType
    {
        /// <summary>
        /// 淡入
        /// </summary>
        FadeIn = 0,
        /// <summary>
        /// 淡出
        /// </summary>
        FadeOut = 1
    }
}

using System.Drawing;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// 体检报告字典各界面共用的颜色。
    /// </summary>
    public class clsPePublicMethod
    {
        /// <summary>
        /// 自定义DataGridView背景画刷
        /// </summary>
        public static Color CustomDVBackColor = Color.FromArgb(235, 240, 235);
    }
}

using System.Drawing;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 病历窗体的公共颜色: 输入文字色(富文本框原有文字的颜色)、修改痕迹色
    /// </summary>
    public class clsHRPColor
    {
        /// <summary>
        /// 输入(原有)文字的前景色
        /// </summary>
        public static Color s_ClrInputFore = Color.Black;
        /// <summary>
        /// 修改痕迹(删除线)的颜色
        /// </summary>
        public static Color s_ClrModifyFore = Color.Red;
    }
}

using System.Windows.Forms;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// 叫号展示螢幕接口（LCD窗体、LED屏均实现），由 ScreenManager 统一调用
    /// </summary>
    public interface infScreenInterface
    {
        /// <summary>
        /// 边框样式
        /// </summary>
        FormBorderStyle FormBorderStyle { get; set; }

        /// <summary>
        /// 是否显示
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// 展示螢幕
        /// </summary>
        void Show();

        /// <summary>
        /// 关闭螢幕
        /// </summary>
        void Close();

        /// <summary>
        /// 呼号
        /// </summary>
        void Call(clsVO_CallInfo p_objCallInfo);

        /// <summary>
        /// 清除螢幕的呼叫号码
        /// </summary>
        void Clean();
    }
}

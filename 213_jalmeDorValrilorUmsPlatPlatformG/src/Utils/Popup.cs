using System.Windows.Forms;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Utils
{
    /// <summary>
    /// 下拉弹出框: stubs/PopupControl 的 PopupControl.Popup (one copy, shared with 208), under the name 213's files use
    /// </summary>
    public class Popup : PopupControl.Popup
    {
        public Popup(Control content) : base(content)
        {
        }
    }
}

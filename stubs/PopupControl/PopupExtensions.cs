// Part of the PopupControl stand-in (see Popup.cs): Show(Control), which 194 Ins.SDJNYB.Gui calls,
// shows the popup under the whole control (the library's one-argument Show).
using System.Windows.Forms;

namespace PopupControl
{
    public static class PopupExtensions
    {
        public static void Show(this Popup popup, Control control)
        {
            popup.Show(control, control.ClientRectangle);
        }
    }
}

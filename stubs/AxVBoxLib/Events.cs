// Stand-in for the event types of AxVBoxLib (see AxVBox.cs): only those that jalmeDor handles.
namespace AxVBoxLib
{
    /// <summary>
    /// Arguments of the viewer's MouseWheel event: the Win32 key flags (MK_CONTROL = 8) and the
    /// wheel delta (120 a notch).
    /// </summary>
    public class _DVBoxEvents_MouseWheelEvent
    {
        public int nFlags;

        public int zDelta;

        public _DVBoxEvents_MouseWheelEvent(int nFlags, int zDelta)
        {
            this.nFlags = nFlags;
            this.zDelta = zDelta;
        }
    }

    public delegate void _DVBoxEvents_MouseWheelEventHandler(object sender, _DVBoxEvents_MouseWheelEvent e);
}

// Stand-in for the mouse, key and drag event types of AxVBoxLib (see AxVBox.cs and AxVBox.ViewerOperations.cs):
// only those that jalmeDor handles. button: 1 left, 2 right, 4 middle (the OCX's flags); keyCode:
// the Win32 virtual key code (17 Ctrl, 18 Alt).
namespace AxVBoxLib
{
    public class _DVBoxEvents_MouseDownEvent
    {
        public short button;
        public short shift;
        public int x;
        public int y;

        public _DVBoxEvents_MouseDownEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class _DVBoxEvents_MouseMoveEvent
    {
        public short button;
        public short shift;
        public int x;
        public int y;

        public _DVBoxEvents_MouseMoveEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class _DVBoxEvents_MouseUpEvent
    {
        public short button;
        public short shift;
        public int x;
        public int y;

        public _DVBoxEvents_MouseUpEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public class _DVBoxEvents_KeyDownEvent
    {
        public short keyCode;
        public short shift;

        public _DVBoxEvents_KeyDownEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    public class _DVBoxEvents_KeyUpEvent
    {
        public short keyCode;
        public short shift;

        public _DVBoxEvents_KeyUpEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// Arguments of DragDropProc2: str is the text that was dropped on the viewer.
    /// </summary>
    public class _DVBoxEvents_DragDropProc2Event
    {
        public string str;

        public _DVBoxEvents_DragDropProc2Event(string str)
        {
            this.str = str;
        }
    }

    public delegate void _DVBoxEvents_MouseDownEventHandler(object sender, _DVBoxEvents_MouseDownEvent e);
    public delegate void _DVBoxEvents_MouseMoveEventHandler(object sender, _DVBoxEvents_MouseMoveEvent e);
    public delegate void _DVBoxEvents_MouseUpEventHandler(object sender, _DVBoxEvents_MouseUpEvent e);
    public delegate void _DVBoxEvents_KeyDownEventHandler(object sender, _DVBoxEvents_KeyDownEvent e);
    public delegate void _DVBoxEvents_KeyUpEventHandler(object sender, _DVBoxEvents_KeyUpEvent e);
    public delegate void _DVBoxEvents_DragDropProc2EventHandler(object sender, _DVBoxEvents_DragDropProc2Event e);
}

// Stand-in for the interop of the ActiveX image strip "icon_view" (Axicon_viewLib): the argument types of its
// current_image / select_image events, which 349 frmBultrasoundWorkStation_SZ's handlers take. The OCX itself
// (an image viewer) is not rebuilt; nothing raises these events here.
namespace Axicon_viewLib
{
    public class _Dicon_viewEvents_current_imageEvent
    {
        public int type;
        public int image;
        public _Dicon_viewEvents_current_imageEvent(int type, int image) { this.type = type; this.image = image; }
    }

    public class _Dicon_viewEvents_select_imageEvent
    {
        public int image;
        public _Dicon_viewEvents_select_imageEvent(int image) { this.image = image; }
    }
}

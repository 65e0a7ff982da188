using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 三维重建参数滑块 (the track bar inside clsUcl_3DTrackBarEx): a TrackBar that takes no focus
    /// rectangle, so the reconstruction panel's sliders look alike.
    /// </summary>
    public class clsUcl_3DTrackBar : TrackBar
    {
        public clsUcl_3DTrackBar()
        {
            this.SetStyle(ControlStyles.Selectable, true);
            this.AutoSize = false;
        }
    }
}

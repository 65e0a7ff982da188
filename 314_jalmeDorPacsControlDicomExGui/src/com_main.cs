namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 看图控件鼠标按键 (the button flags of the viewer's mouse events: 1 left, 2 right, 4 middle)
    /// </summary>
    public enum com_main
    {
        leftMouse = 1,
        rightMouse = 2,
        middleMouse = 4
    }

    /// <summary>
    /// 镜像方向 (the viewer's Mirror mode: 1 horizontal, 0 vertical, as the Dicom.Gui mirror
    /// operators pass them)
    /// </summary>
    public enum EmsMirrorDirection
    {
        ModeVirt = 0,
        ModeHoriz = 1
    }
}

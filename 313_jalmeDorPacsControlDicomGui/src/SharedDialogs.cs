namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    // The dialogs this part's operators and print form open, under the names they use here; they are
    // the ones of Pacs.Control.Dicom_Ex.Gui (referenced), which its viewer opens as well.

    /// <summary>
    /// 窗宽窗位设置
    /// </summary>
    public class frmWinWidthSetting : Dicom_Ex.Gui.frmWinWidthSetting
    {
    }

    /// <summary>
    /// 胶片格式设置
    /// </summary>
    public class frmFilmFormatSetting : Dicom_Ex.Gui.frmFilmFormatSetting
    {
    }

    /// <summary>
    /// 放大镜设置
    /// </summary>
    public class frmMagnifierSetting : Dicom_Ex.Gui.frmMagnifierSetting
    {
    }

    /// <summary>
    /// 影像评注
    /// </summary>
    public class frmImageComment : Dicom_Ex.Gui.frmImageComment
    {
    }

    /// <summary>
    /// 电影播放设置, over this part's viewer
    /// </summary>
    public class frmPlaySetting : Dicom_Ex.Gui.frmPlaySetting
    {
        public frmPlaySetting(ctlViewBox p_ctlViewBox)
            : base(p_ctlViewBox.ViewBox)
        {
        }
    }
}

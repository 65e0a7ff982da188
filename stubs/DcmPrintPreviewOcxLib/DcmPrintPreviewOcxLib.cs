// Stand-in for DcmPrintPreviewOcxLib, the COM interop of the DICOM film print preview ActiveX
// control (a vendor renderer, outside library, not served by NuGet). The real control lays DICOM
// images out on films and draws the preview; it is a renderer and is not rebuilt here. This holds
// only the interfaces that the AxDcmPrintPreviewOcx host (022_AxDcmPrintPreviewOcxLib) casts to and
// calls; no object implements them, so the host's AttachInterfaces leaves its ocx unset and its
// members throw AxHost.InvalidActiveXStateException, as they do wherever the control is not
// registered.
namespace DcmPrintPreviewOcxLib
{
    /// <summary>
    /// Dispatch interface of the print preview control: the members the Ax host calls.
    /// </summary>
    public interface _DDcmPrintPreviewOcx
    {
        void AboutBox();

        void SetFilmSize(int width, int height);

        void SetFilmFormat(int row, int col);

        void SetZoomType(int zoom_type);

        int GetFilmCount();

        int PreviewProcess(ulong src_dibs);

        int PreviewFilm(int film_index);

        void PreviewNextFilm();

        void Refresh();

        void SetOrientation(int orientation);

        void SetFilmFormatX(string format);

        void SetZoomTypeX(string zoom_type);

        void SetOrientationX(string orientation);
    }

    /// <summary>
    /// Event interface of the control; the Ax host's multicaster handles no events.
    /// </summary>
    public interface _DDcmPrintPreviewOcxEvents
    {
    }
}

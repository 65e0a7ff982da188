// Stand-in for the enumerations of the Sybase DataWindow .NET library (Sybase.DataWindow.dll) that
// the code names. Where the code names one setting in several spellings, each spelling is a member
// with the same value.
namespace Sybase.DataWindow
{
    /// <summary>Which scroll bars a DataWindowControl shows.</summary>
    public enum DataWindowScrollBars
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        Both = 3,
        HorizontalScrollBar = Horizontal,
        HScrollBar = Horizontal,
        SFHScrollBar32 = Horizontal,
        VerticalScrollBar = Vertical,
        VerticalOnly = Vertical,
        HorizontalAndVertical = Both,
        HorizontalVertical = Both,
        GroupScroll = Both,
        ImmediateUpdate = Both,
        HideBoth = None,
        FixedSingle = None
    }

    /// <summary>The border of a DataWindowControl.</summary>
    public enum DataWindowBorderStyle
    {
        None = 0,
        FixedSingle = 1,
        Fixed3D = 2,
        Fixed = FixedSingle,
        Lowered = Fixed3D
    }

    /// <summary>The file format of SaveAs.</summary>
    public enum FileSaveAsType
    {
        Text = 0,
        Excel = 1,
        Excel3 = 2,
        Excel5 = 3,
        Excel8 = 4,
        Xlsx = 5,
        HtmlTable = 6,
        XLS = Excel,
        EXCEL8 = Excel8
    }

    /// <summary>The character encoding of SaveAs.</summary>
    public enum FileSaveAsEncoding
    {
        Ansi = 0,
        UTF8 = 1,
        UTF16LittleEndian = 2,
        ANSI = Ansi,
        Default = Ansi,
        DefaultEncoding = Ansi,
        UseEncode = Ansi,
        Utf8 = UTF8
    }

    /// <summary>How Scroll moves a DataWindowControl.</summary>
    public enum ScrollAction
    {
        PageDown = 0
    }

    /// <summary>The database interface of a Transaction.</summary>
    public enum DbmsType
    {
        Odbc = 0
    }
}

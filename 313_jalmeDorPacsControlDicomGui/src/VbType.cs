/*
 * Operator kinds and two uint-backed shape-type lists. VbCurrentInfo stores a VbShapeType, and its
 * Compare twin stores a VbShapeTypeCompare. No member has an explicit value, so each member's
 * value is its position from zero. Inserting a member renumbers every later one.
 */
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    /// <summary>
    /// Values run from NONE = 0 to DisplyAnnotationText = 36; for example, Comment is 30 and
    /// Magnifier is 31.
    /// </summary>
    public enum VbShapeOperator 
    {
        NONE,           
        BugnosColor    ,
        ClearBugnosColor,
        SetWinWidth,
        SetWinWidthAll,
        ScaleImage,
        ScaleOffSetAll,
        AutoFit,
        RevertImage,
        ClearImageAll,
        DeleteShape,
        DeleteShapeAll,
        DBFile, 
        OpenFile,
        Save,
        SetLayout,
        RotateRight,
        RotateLeft,
        MirrorHorizontal,
        MirrorVertical,
        DisplyMackObject,
        DisplayDicomInfo,
        Calculator,
        SendReport,
        ReversedPhase,
        SetDicomTextFont,
        SetDefaultWinWidth,
        Play,
        SelectAllImage,
        WindowLevel,
        Comment,
        Magnifier,
        MagnifierSetting,
        BurnActiveShape,
        Megre,
        RemoveMerge,
        DisplyAnnotationText,
   

            

    }
    /// <summary>
    /// Values run from NONE = 0 through ROI = 8, ShtRectRgn = 9 and ShtPoint = 10.
    /// </summary>
    public enum VbShapeType:uint
    {
        NONE ,
        Line ,         // 直线 , 
        Rectangle      ,    // 矩形
        Ellipse ,         // 椭圆
        Protractor  ,    // 量角器
        Polygon  ,       // Polygon
        Arrow      ,     // 箭头
        Text      ,      // 文字
        ROI   ,           // ROI
        ShtRectRgn, //区域 ，
        ShtPoint //点
    }
    /// <summary>
    /// The first nine names and values match VbShapeType (NONE = 0 to ROI = 8), but ShtRectRgn and
    /// ShtPoint are missing. A cast between the two enums keeps the name only for values 0 to 8.
    /// </summary>
    public enum VbShapeTypeCompare : uint
    {
        NONE,
        Line,         // 直线 , 
        Rectangle,    // 矩形
        Ellipse,         // 椭圆
        Protractor,    // 量角器
        Polygon,       // Polygon
        Arrow,         // 箭头
        Text,          // 文字
        ROI   ,           // ROI
    }
}

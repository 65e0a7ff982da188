/*
 * Defines the numeric codes for viewer commands and drawable shape kinds, and small value structs
 * that hold per-cell state. VbCurrentInfo brings both enums together with the active cell and
 * shape indexes, the last point, the offsets and the scale ratio. CellSCaleOffset holds a scale
 * with offsets wider than int. PAINTSTRUCT follows the Win32 paint structure field by field.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using jalmeDor.Base;
using jalmeDor.Base.Global;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    public enum VbShapeOperator : int
    {
        /// <summary>
        /// Members after NONE count up by one in declaration order, so SetWinWidth is 3; inserting
        /// or reordering members renumbers every later member.
        /// </summary>
        NONE = 0,
        BugnosColor,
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
        ClearCell,
        Tool,
        VRT,
        MIP,
        GPU,
        TihuiRight,///剃刀
        OpenSerial,
        TihuiLeft,///剃刀
        MPR,
        Magnifier,///放大镜
        MagnifierSetting,///放大镜设置
        BurnActiveShape,///将选中的Shape刻到图像上，对结果无影响
        DcmtoBmp,///导出dcm到bmp
        Megre,///合并图像
        RemoveMerge ///还原合并图像
    };

    public enum VbShapeType : uint
    {
        /// <summary>
        /// Values run from NONE = 0 to ShtPoint = 10 in declaration order, backed by uint.
        /// </summary>
        NONE = 0,
        Line,
        Rectangle,
        Ellipse,
        Protractor,
        Polygon,
        Arrow,
        Text,
        ROI,
        ShtRectRgn,
        ShtPoint            
    };

    /// <summary>
    /// Being a struct, assigning or passing it copies every field, so edits made to a copy never
    /// reach the original.
    /// </summary>
    public struct VbCurrentInfo
    {
        public int m_activeCellIndex;
        public int m_activeShapeIndex;
        public VbShapeType m_shapeType;
        public VbShapeOperator m_operator;
        public System.Drawing.Point m_lastPoint;
        public int m_offsetX;
        public int m_offsetY;
        public float m_scaleRatio;
    };
    public struct CellSCaleOffset
    {
        public float scale;
        public long offsetX;
        public long offsetY;
    }
    /// <summary>
    /// The eight Reserved ints fill the 32 reserved bytes of the Win32 PAINTSTRUCT, so field order
    /// and count must stay as written.
    /// </summary>
    public struct PAINTSTRUCT
    {
        public IntPtr hdc;
        public int fErase;
        public RECT rcPaint;
        public int fRestore;
        public int fIncUpdate;
        public int Reserved1;
        public int Reserved2;
        public int Reserved3;
        public int Reserved4;
        public int Reserved5;
        public int Reserved6;
        public int Reserved7;
        public int Reserved8;
    }
}

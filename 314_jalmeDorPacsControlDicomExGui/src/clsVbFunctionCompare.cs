/*
 * Declares parallel copies of the shape-kind enum and the state structs, kept separate from the
 * originals.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using jalmeDor.Base;
using jalmeDor.Base.Global;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// Same members in the same order as VbShapeType, so a uint cast between the two keeps its
    /// meaning only while both lists stay aligned.
    /// </summary>
    public enum VbShapeTypeCompare : uint
    {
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
    /// Differs from VbCurrentInfo only in its shape-type field and still uses VbShapeOperator.
    /// </summary>
    public struct VbCurrentInfoCompare
    {
        public int m_activeCellIndex;
        public int m_activeShapeIndex;
        public VbShapeTypeCompare m_shapeType;
        public VbShapeOperator m_operator;
        public System.Drawing.Point m_lastPoint;
        public int m_offsetX;
        public int m_offsetY;
        public float m_scaleRatio;
    };
    public struct CellSCaleOffsetCompare
    {
        public float scale;
        public long offsetX;
        public long offsetY;
    }
}

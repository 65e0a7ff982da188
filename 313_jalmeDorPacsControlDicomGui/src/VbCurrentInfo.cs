using System.Drawing;
namespace jalmeDor.Pacs.Control.Dicom.Gui
{
    /// <summary>
    /// A struct, so assigning it copies all three fields, and changing the copy never alters the
    /// source.
    /// </summary>
    public struct CellSCaleOffset
    {
        public float scale;
        /// <summary>
        /// Offsets here are long, while VbCurrentInfo keeps its offsets as int.
        /// </summary>
        public long offsetX;
        public long offsetY;
    }
    /// <summary>
    /// Field for field the same layout as CellSCaleOffset.
    /// </summary>
    public struct CellSCaleOffsetCompare
    {
        public float scale;
        public long offsetX;
        public long offsetY;
    }

    /// <summary>
    /// 当前状态的信息，
    /// </summary>    
    public struct VbCurrentInfo
    {
        /// <summary>
        /// 选中的Cell;
        /// </summary>
        public int m_activeCellIndex;
        /// <summary>
        /// 选中的Shape           
        /// </summary>
        public int m_activeShapeIndex;
        /// <summary>
        /// Shape的类型     
        /// </summary>
        public VbShapeType m_shapeType;
        /// <summary>
        /// 鼠标上一次的动作
        /// </summary>
        public VbShapeOperator m_operator;
        /// <summary>
        /// 鼠标上一次的位置
        /// </summary>
        public Point m_lastPoint;
        /// <summary>
        /// 图片的X偏移  
        /// </summary>
        public int m_offsetX;
        /// <summary>
        /// y图像偏移量
        /// </summary>
        public int m_offsetY;
        /// <summary>
        /// Because VbCurrentInfo is a struct, a local read from Current is a copy, and writing its
        /// fields leaves the source unchanged.
        /// </summary>
        public float m_scaleRatio;    // 缩放比例
    }
    /// <summary>
    /// Same as VbCurrentInfo except m_shapeType, whose enum lacks ShtRectRgn and ShtPoint.
    /// </summary>
    public struct VbCurrentInfoCompare
    {
        /// <summary>
        /// 选中的Cell;
        /// </summary>
        public int m_activeCellIndex;
        /// <summary>
        /// 选中的Shape           
        /// </summary>
        public int m_activeShapeIndex;
        /// <summary>
        /// Shape的类型     
        /// </summary>
        public VbShapeTypeCompare m_shapeType;
        /// <summary>
        /// 鼠标上一次的动作
        /// </summary>
        public VbShapeOperator m_operator;
        /// <summary>
        /// 鼠标上一次的位置
        /// </summary>
        public Point m_lastPoint;
        /// <summary>
        /// 图片的X偏移  
        /// </summary>
        public int m_offsetX;
        /// <summary>
        /// y图像偏移量
        /// </summary>
        public int m_offsetY;
        public float m_scaleRatio;    // 缩放比例
    }
}

namespace jalmeDor.Ana.Control.Trend
{
    using System;
    using System.Drawing;

    /// <summary>
    /// 麻醉监护表格对象定义
    /// </summary>
    public class clsMainGrid
    {
        #region 变量

        // 插图区域宽度
        private float fltCellWidth;
        // 插图区域高度
        private float fltCellHeight = 10;
        public int m_intSpO2Height = 17;
        // 时间区域高度
        private int intTimeHeight;
        // 表格列数
        private int intGridColumnCount;
        // 总宽度
        private int intWidth;
        // 总高度
        private int intHeight;

        /// <summary>
        /// Start of page 0. The printer starts page n at this time plus n times the print
        /// parameter's hour span, and measures ventilator minutes from it.
        /// </summary>
        public DateTime m_dtmGridStart;

        /// <summary>
        /// Added, together with ptOffset, to every coordinate the vital-signs printer draws, so the
        /// whole grid moves without changing plotted positions.
        /// </summary>
        public Point ptOrigin;

        #endregion

        #region 属性

        /// <summary>
        /// 设置制表后的坐标点
        /// </summary>
        public int intYPos;

        /// <summary>
        /// 药物栏宽度
        /// </summary>
        public int m_intDescWidth;

        /// <summary>
        /// 表格部分可绘图区的行数
        /// </summary>
        public int m_IntGridRowsCount;

        /// <summary>
        /// 药物描述区域总高度
        /// </summary>
        public int m_intTotalDrugsAreaHeight = 100;

        /// <summary>
        /// 每一个药物的高度
        /// </summary>
        public int m_intSingleDrugHeight = 20;

        /// <summary>
        /// 每个持续药物的高度
        /// </summary>
        public int m_intEachContinueDrugHeight = 15;

        /// <summary>
        /// 每个补液药物的高度
        /// </summary>
        public int m_intEachSupplyLiquidHeight = 15;

        /// <summary>
        /// 补液的高度
        /// </summary>
        public int m_intSupplyLiquidHeight = 20;

        /// <summary>
        /// 插图区域宽度
        /// </summary>
        public float FltCellWidth
        {
            // One column spans the print interval in minutes, so pixels per minute are this width
            // divided by the interval: width 30 with interval 15 gives 2 px per minute.
            get { return fltCellWidth; }
            set { fltCellWidth = value; }
        }

        /// <summary>
        /// 插图区域高度 
        /// </summary>
        public float FltCellHeight
        {
            // Values are plotted as multiples of this height measured from the top of the grid.
            get { return fltCellHeight; }
            set { fltCellHeight = value; }
        }

        /// <summary>
        /// 定义时间区域高度
        /// </summary>
        public int m_intTimeHeight = 22;

        /// <summary>
        /// 时间区域高度
        /// </summary>
        public int IntTimeHeight
        {
            // Separate from m_intTimeHeight. Points and the CVP row start below this value
            // (default 0), while the ventilator row uses m_intTimeHeight.
            get { return intTimeHeight; }
            set { intTimeHeight = value; }
        }

        /// <summary>
        /// 在纸上一格的大小
        /// </summary>
        public int m_intGridSize = 10;

        /// <summary>
        /// 表格列数
        /// </summary>
        public int IntGridColumnCount
        {
            get { return intGridColumnCount; }
            set { intGridColumnCount = value; }
        }

        /// <summary>
        /// 总宽度
        /// </summary>
        public int IntWidth
        {
            get { return intWidth; }
            set { intWidth = value; }
        }

        /// <summary>
        /// 总高度
        /// </summary>
        public int IntHeight
        {
            get { return intHeight; }
            set { intHeight = value; }
        }

        /// <summary>
        /// Added to m_intTimeHeight to place the ventilator row.
        /// </summary>
        public int intFirstLineHeight = 20;

        /// <summary>
        /// 物理坐标原点在逻辑空间中的位置
        /// </summary>
        public Point ptOffset;
        /// <summary>
        /// 上个区域当前制表的高度
        /// </summary>
        public int m_intCurrentYHeight = 0;
        /// <summary>
        /// 所有持续药物在制表中高度
        /// </summary>
        public int m_intAllContinueDrugsHeight = 0;
        /// <summary>
        /// 持续药物的数量
        /// </summary>
        public int m_intContinueDrug = 0;
        /// <summary>
        /// 所有补液药物的高度
        /// </summary>
        public int m_intAllSupplyLiquidHeight = 0;
        /// <summary>
        /// 生命体征起始位置
        /// </summary>
        public int m_intVitalSignsTop = 0;

        #endregion
    }
}

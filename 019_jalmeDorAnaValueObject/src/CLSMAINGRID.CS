using System;
using System.Drawing;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 主界面网格显示类
    /// </summary>
    public class clsMainGrid
    {
        public DateTime m_dtmGridStart;
        public Point ptOrigin;
        public int intYPos;
        private float fltCellWidth;
        public int m_intDescWidth;
        private int intTimeHeight;
        private int intGridColumnCount;
        private int intWidth;
        private int intHeight;
        public int m_IntGridRowsCount;
        public Point ptOffset;
        public int m_intSpO2Height = 17;
        public int m_intTotalDrugsAreaHeight = 100;
        public int m_intCurrentYHeight;
        public int m_intSingleDrugHeight = 20;
        public int m_intEachContinueDrugHeight = 15;
        public int m_intEachSupplyLiquidHeight = 15;
        public int m_intAllContinueDrugsHeight;
        public int m_intContinueDrug;
        public int m_intSupplyLiquidHeight = 20;
        public int m_intAllSupplyLiquidHeight;
        public int m_intTimeHeight = 22;
        public int m_intGridSize = 10;
        public int m_intVitalSignsTop;

        private float fltCellHeight = 10;
        public int intFirstLineHeight = 20;

        /// <summary>
        /// 单元格宽度
        /// </summary>
        public float FltCellWidth
        {
            get { return fltCellWidth; }
            set { fltCellWidth = value; }
        }
        /// <summary>
        /// 单元格高度
        /// </summary>
        public float FltCellHeight
        {
            get { return fltCellHeight; }
            set { fltCellHeight = value; }
        }
        /// <summary>
        /// 时间栏高度
        /// </summary>
        public int IntTimeHeight
        {
            get { return intTimeHeight; }
            set { intTimeHeight = value; }
        }
        /// <summary>
        /// 网格列(小时)
        /// </summary>
        public int IntGridColumnCount
        {
            get { return intGridColumnCount; }
            set { intGridColumnCount = value; }
        }
        /// <summary>
        /// 模块宽
        /// </summary>
        public int IntWidth
        {
            get { return intWidth; }
            set { intWidth = value; }
        }
        /// <summary>
        /// 模块高
        /// </summary>
        public int IntHeight
        {
            get { return intHeight; }
            set { intHeight = value; }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉记录数据类
    /// </summary>
    public class clsParamTypeInfo
    {
        /// <summary>
        /// 参数ID
        /// </summary>
        public string m_strParamID;
        /// <summary>
        /// 数据坐标左侧坐标轴显示值最大值
        /// </summary>
        public float m_fltMaxValue;
        /// <summary>
        /// 数据坐标左侧坐标轴显示值最小值
        /// </summary>
        public float m_fltMinValue;
        /// <summary>
        /// 数据坐标左侧坐标轴显示数据与每个小格的比例（与毫米格显示效果无关）
        /// </summary>
        public float m_fltValuePerGrid;
        /// <summary>
        /// 数据显示符号的颜色
        /// </summary>
        public Color m_clrSymbol;
        /// <summary>
        /// 该数据中文显示名称
        /// </summary>
        public string m_strName_chs;
        /// <summary>
        /// 该数据英文显示名称
        /// </summary>
        public string m_strName_eng;
        /// <summary>
        /// 该数据显示的符号（如记录血压的：↑↓符号）
        /// </summary>
        public string m_strShortDesc;
        /// <summary>
        /// 数据坐标在麻醉记录画面中，离顶端多少格
        /// </summary>
        public int m_intTopGrid;
        /// <summary>
        /// 数据坐标在麻醉记录画面中，离底端多少格
        /// </summary>
        public int m_intBottomGrid;
        /// <summary>
        /// 获得趋势坐标轴最大一行的图片
        /// </summary>
        public Image m_imgBigSymbol;
        /// <summary>
        /// 获得趋势坐标轴最小一行的图片
        /// </summary>
        public Image m_imgSmallSymbol;
        /// <summary>
        /// 趋势坐标轴类型 （血压、呼吸等）
        /// </summary>
        public int m_intParamType;
        /// <summary>
        /// 参数RGB颜色字符串
        /// </summary>
        public string m_strRGBvalue;
        /// <summary>
        /// 本条直线是否绘制单位
        /// </summary>
        public bool m_blnDrawCoordinate = true;
        /// <summary>
        /// 本条数据的集合
        /// </summary>
        public List<clsParamValueInfo> m_arlValueInfo = new List<clsParamValueInfo>();
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="p_fltMaxValue">数据坐标上标轴显示值最大值</param>
        /// <param name="p_fltMinValue">数据坐标上标标轴显示值最小值</param>
        /// <param name="p_fltGridRows">数据坐标绘制多少行格子</param>
        /// <param name="p_clrSymbolColor">数据显示符号的颜色</param>
        /// <param name="p_strName_chs">该数据中文显示名称</param>
        /// <param name="p_strName_eng">该数据英文显示名称</param>
        /// <param name="p_strShortDesc">该数据显示的符号（如记录血压的：↑↓符号）</param>
        /// <param name="p_intTopGrid">数据坐标在麻醉记录画面中，离顶端多少格</param>
        /// <param name="p_intBottomGrid">数据坐标在麻醉记录画面中，离底端多少格</param>
        /// <param name="p_imgBigSymbol">获得趋势坐标轴最大一行的图片</param>
        /// <param name="p_imgSmallSymbol">获得趋势坐标轴最小一行的图片</param>
        /// <param name="p_intParamString">趋势坐标轴类型 （血压、呼吸等）</param>
        public clsParamTypeInfo(float p_fltMaxValue, float p_fltMinValue, float p_fltGridRows,
            Color p_clrSymbolColor, string p_strName_chs, string p_strName_eng, string p_strShortDesc,
            int p_intTopGrid, int p_intBottomGrid, Image p_imgBigSymbol, Image p_imgSmallSymbol, int p_intParamString)
        {
            // The parameter ID, RGB string and value list are not set here. The value list starts
            // empty and m_blnDrawCoordinate starts true.
            m_fltMaxValue = p_fltMaxValue;
            m_fltMinValue = p_fltMinValue;
            // The row count is taken from the top and bottom grid positions, counted inclusively.
            // For example, max 240, min 0, top 10 and bottom 33 give 24 rows, so 10 per grid. If
            // bottom is one less than top, the divisor is zero. Float division then gives
            // Infinity, or NaN when max equals min, instead of throwing. A bottom above top gives
            // a negative ratio.
            m_fltValuePerGrid = (m_fltMaxValue - m_fltMinValue) / (p_intBottomGrid - p_intTopGrid + 1);
            m_clrSymbol = p_clrSymbolColor;
            m_strName_chs = p_strName_chs;
            m_strName_eng = p_strName_eng;
            m_strShortDesc = p_strShortDesc;
            m_intTopGrid = p_intTopGrid;
            m_intBottomGrid = p_intBottomGrid;
            m_imgBigSymbol = p_imgBigSymbol;
            m_imgSmallSymbol = p_imgSmallSymbol;
            // The last argument is an int and is stored as the trend axis type.
            m_intParamType = p_intParamString;
        }
    }
    /// <summary>
    /// 参数类中具体一个点的信息
    /// </summary>
    public class clsParamValueInfo : IComparable
    {
        /// <summary>
        /// 数据符号类型（与 m_intParamType 比较）
        /// </summary>
        public enum en_ParamType
        {
            /// <summary>描绘符号</summary>
            DrawnCurve = 0,
            /// <summary>字母</summary>
            milk = 3,
            /// <summary>体温</summary>
            Logograph = 4,
            /// <summary>血压</summary>
            Cross = 5,
            /// <summary>ST</summary>
            ST = 6,
            /// <summary>字符</summary>
            String = 7
        }

        /// <summary>
        /// 该点所属相对坐标轴中的分钟数（决定是否有刻度）
        /// </summary>
        public float m_intMinutes;
        /// <summary>
        /// 该点数据在数据界面中的高度
        /// </summary>
        public float m_fltValueHeight;
        /// <summary>
        /// 该点数据数值
        /// </summary>
        public float m_fltValue;
        /// <summary>
        /// 该点数据符号类型
        /// </summary>
        public string m_strShortDesc = "";
        /// <summary>
        /// 该点数据具体记录时间
        /// </summary>
        public DateTime m_dtmParamTime;
        /// <summary>
        /// 该点数据操作时间
        /// </summary>
        public DateTime m_dtmOperateTime;
        /// <summary>
        /// true:数据属于连续线 false:数据独立存在，不与过去和以后数据连续
        /// </summary>
        public bool m_blnLinePre;
        /// <summary>
        /// 趋势坐标轴类型 （血压、呼吸等）
        /// </summary>
        public int m_intParamType;
        /// <summary>
        /// 数据在趋势坐标轴中需要显示的颜色
        /// </summary>
        public Color m_clrColor;
        /// <summary>
        /// 比较数据的时间先后
        /// </summary>
        /// <param name="objParamValueInfo">需要比较的数据</param>
        /// <returns>1：源大于比较值，0：源等于比较值，-1：源小于比较值</returns>
        public int CompareTo(object objParamValueInfo)
        {
            // Points are ordered by record time only. Two points at the same time compare equal
            // whatever their values, and List.Sort does not keep their original order. An argument
            // of another type throws InvalidCastException. A null argument fails when its time is
            // read.
            clsParamValueInfo objValueInfo = (clsParamValueInfo)objParamValueInfo;
            if (this.m_dtmParamTime > objValueInfo.m_dtmParamTime)
            {
                return 1;
            }
            else
            {
                // DateTime equality compares ticks, so times that differ by less than a second are
                // still unequal.
                if (this.m_dtmParamTime == objValueInfo.m_dtmParamTime)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
        }
    }
    /// <summary>
    /// 持续用药趋势数据集合
    /// </summary>
    public class clsContinueDrugPaint
    {
        /// <summary>
        /// The point can only be set through the constructor. To move it, create a new instance.
        /// The flag can still be changed afterwards.
        /// </summary>
        private PointF m_pntPoint;
        /// <summary>
        /// 所要绘制趋势的点
        /// </summary>
        public PointF m_PntPoint
        {
            get { return m_pntPoint; }
        }
        private int m_intPointFlag;
        /// <summary>
        /// 含义意见说明
        /// </summary>
        public int m_IntPointFlag
        {
            get { return m_intPointFlag; }
            set { m_intPointFlag = value; }
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="p_fltX">X坐标</param>
        /// <param name="p_fltY">Y坐标</param>
        public clsContinueDrugPaint(float p_fltX, float p_fltY)
        {
            m_pntPoint = new PointF(p_fltX, p_fltY);
        }
    }
    /// <summary>
    /// 补液点的类
    /// </summary>
    public class clsSupplyLiquidPaint
    {
        /// <summary>
        /// As with the continuous-drug point, the box origin is fixed at construction and only the
        /// flag is mutable.
        /// </summary>
        private PointF m_pntPoint;
        /// <summary>
        /// 补液box的起点（有外部管理）
        /// </summary>
        public PointF m_PntPoint
        {
            get { return m_pntPoint; }
        }
        private int m_intPointFlag;
        /// <summary>
        /// 含义：记录是否补液。这其实是临时数据
        /// </summary>
        public int m_IntPointFlag
        {
            get { return m_intPointFlag; }
            set { m_intPointFlag = value; }
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="p_fltX">补液框X坐标</param>
        /// <param name="p_fltY">补液框Y坐标</param>
        public clsSupplyLiquidPaint(float p_fltX, float p_fltY)
        {
            m_pntPoint = new PointF(p_fltX, p_fltY);
        }
    }
}

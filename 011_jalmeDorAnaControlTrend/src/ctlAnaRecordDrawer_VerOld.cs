/*
 * Lays out a Windows Forms control that draws anaesthesia vital-sign trends on a time grid, with a
 * description column on the left and one grid column per recording interval. Width and height come
 * from the grid size, row count, interval, total hours and several band heights, and every setter
 * that changes one of these recomputes the size and invalidates the control. Emergency records
 * split the timeline into segments, each with its own view interval, and these segments produce
 * the list of column start times that positions use. Changing the start time re-derives the minute
 * offset of every stored drug, event and parameter value. A five-second timer, once started and
 * while collection is active, refreshes the drawing when the wall-clock minute changes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;

using jalmeDor;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 用于绘制体征曲线的控件
    /// </summary>
    internal partial class ctlAnaRecordDrawer_VerOld : ctlAnaRecordDrawerBase
    {
        #region 常量定义区域
        /// <summary>
        /// 控件缝隙间距
        /// </summary>
        private const int C_INT_WIDTH_OFFSET = 20;

        #endregion
        #region 控件变量和属性定义
        private ToolTip m_ttpTextInfo;
        private Label m_lblInfo;
        private ctlAnaesthesiaRecord _objAnaRecord;

        /// <summary>
        /// Draws text top-to-bottom, for labels that run vertically.
        /// </summary>
        private StringFormat m_sfmDV = new StringFormat(StringFormatFlags.DirectionVertical);

        /// <summary>
        /// Operation duration setting; outside emergency segments it is cast to int as the
        /// segment's RecordInterval, so 3.5 becomes 3.
        /// </summary>
        private float m_fltSelectedTime = 3.0f;
        private List<clsEmergencyRecord> m_objEmergencyRecord = new List<clsEmergencyRecord>();//绘制图的依据
        /// <summary>
        /// Start time of each grid column in order; once built from emergency segments it also ends
        /// with one extra entry, the end of the whole timeline, so every column has a following
        /// boundary.
        /// </summary>
        private List<DateTime> m_objGridtimelist = new List<DateTime>();
        private List<clsEmergencyRecord> m_objDurationlist = new List<clsEmergencyRecord>();//分割图
        //显示字符定义
        private int m_intLeftDescWidth = 15;
        private int m_intAnaEventImageGridSize = 15;//麻醉事件图标的大小
        const string c_strSpO2 = "SpO2";
        private int m_intHeight = 100;
        private int m_intWidth = 100;
        /// <summary>
        /// Width of the description column, the parameter column width times the column count (45 ×
        /// 3 = 135 by default).
        /// </summary>
        private int m_intDescWidth;

        //绘制体征时使用的变量
        private int m_intParamWidth = 45;//体征描述区的宽度
        private int m_intParamCount = 3;//体征描述区的数量
        private int m_intGridSize = 10;//体征数值区的大小
        private int m_intGridRowsCount = 40;//体征数值区的行数
        /// <summary>
        /// Pixels per interval unit, grid size divided by the interval's integer value; with grid
        /// 10 and an interval of value 3 this is about 3.33.
        /// </summary>
        float m_fltGridSizePerMinute;
        private int m_intParamValueSymbolSize = 4;//体征值记录点的大小

        //体征时间描述区的变量
        const int c_intTimeHeight = 22;

        //麻醉事件绘制区的变量
        const int c_intVeinPressHeight = 22;

        const string c_strTimeDesc = "时 间";
        const string c_strSingleDrugSignDesc = "单次用药";
        const string c_strSingleDrugIndexDesc = "⑴";
        const string c_strContinueDrugSignDesc = "连续用药";
        const string c_strSupplyLiquidSignDesc = "补液输血";
        const string c_strSupplyLiquidIndexDesc = "㈠";
        const string c_strRecycleOutBody = "体外循环";
        const int c_intQuarter = 18;
        const int c_intEventOffsetCellSize = 3;

        #region 绘制体征时使用的字体
        //体征时间描述区使用的字体
        private Font m_fntMini = new Font("SimSun", 5.25f);
        private Font m_fntTiny = new Font("SimSun", 7.5f);
		private Font m_fntTiny_Blod = new Font("SimSun", 7.5f, FontStyle.Bold);
        private Font m_fntSmall = new Font("SimSun", 9);
		private Font m_fntSmall_Bold = new Font("SimSun", 9, FontStyle.Regular);
        private Font m_fntBig = new Font("SimSun", 10.5f);
        private Font m_fntMax = new Font("SimSun", 12);
        private Font m_fntMiddle = new Font("SimSun", 8.25f);

        #endregion

        #region 绘制体征时使用的画笔、画刷及其对应的颜色
        //绘制体征时使用的画笔属性
        private Pen m_penControlBorder = new Pen(Color.Black, 2);
        private Pen m_penSample = new Pen(Color.Red, 2);
        private int m_intSampleLineLength = 60;
        private Pen m_penMainLine = new Pen(Color.PaleGreen);
        private Pen m_penSubLine = new Pen(Color.PaleGreen);
        private Pen m_penCurrTime = new Pen(Color.Blue, 1);

        //绘制体征时使用的画刷属性
        private SolidBrush m_bruStringBlack = new SolidBrush(Color.Black);
        private SolidBrush m_bruParam = new SolidBrush(Color.Blue);
        private SolidBrush m_bruStringRed = new SolidBrush(Color.FromArgb(0, 164, 164));
        private Color m_clrUnMarkedText = Color.Red;
        private Color m_clrMarkedText = Color.Black;
        private SolidBrush m_bruCoordinate = new SolidBrush(Color.Blue);
        private SolidBrush m_bruSymbol = new SolidBrush(Color.Blue);
        private SolidBrush m_bruUnMarkedBrush = new SolidBrush(Color.Blue);
        private SolidBrush m_bruMarkedBrush = new SolidBrush(Color.Black);

        private Pen m_penValueLine = new Pen(Color.Black, 2);
        //绘制持续药
        private Pen m_penContinueDrugLine = new Pen(Color.DeepSkyBlue, 1.5F);
        #endregion

        #region 其他变量
        private int m_intTotalHours = 4;
        /// <summary>
        /// Start time rounded down to the hour or half hour; set only by the m_DtmStart setter and
        /// used as the start of the first timeline segment.
        /// </summary>
        private DateTime m_dtmGridStart;
        /// <summary>
        /// The integer value of this enum is used as minutes per column in width formulas and times
        /// 60 as seconds in ViewInterval.
        /// </summary>
        private ctlAnaesthesiaRecord.enmRecordInterval m_enmInterval = ctlAnaesthesiaRecord.enmRecordInterval.Three_Minutes;
        private DateTime m_dtmStart;

        /// <summary>
        /// Keyed by parameter type; each value is a clsParamTypeInfo whose m_arlValueInfo holds the
        /// recorded values, as the start-time setter reads them.
        /// </summary>
        private Hashtable _m_hasParams = new Hashtable();
        private enmDisplayMode m_enmDisplayMode;
        /// <summary>
        /// Number of time columns; with emergency records it is the count of generated column
        /// times, otherwise total minutes divided by the interval value.
        /// </summary>
        private int m_intGridCount;
        private RectangleF m_rectUrine;
        private bool m_blnMouseOnUrineTitle;
        private RectangleF m_rectAerate;
        private bool m_blnMouseOnAerate;
        private int m_intSpO2Height;
        private bool m_blnMouseOnSpO2Title;
        private bool m_blnMouseOnBloodOut;
        private RectangleF m_rectBloodOut;
        #endregion

        /// <summary>
        /// 记录的体征信息Hashtable。key是体征信息类型ID，value是一个clsParamInfo对象，
        /// 这个对象中包含了于这个类型的clsParamValueInfo对象
        /// </summary>
        public override Hashtable m_hasParams
        {
            get { return _m_hasParams; }
        }

        /// <summary>
        /// 所属的麻醉记录单
        /// </summary>
        public override ctlAnaesthesiaRecord AnaRecord
        {
            set { _objAnaRecord = value; }
        }

        /// <summary>
        /// 绑定的控件
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override System.Windows.Forms.Control m_ctlBinded
        {
            get { return this; }
        }

        /// <summary>
        /// 记录的麻醉事件，体体征、麻醉科记录单中的书写区中的一行内容一样也是一个麻醉事件
        /// </summary>
        internal ArrayList m_arlEvents = new ArrayList();
        /// <summary>
        /// 记录的单次药物。如阿托品等
        /// </summary>
        internal ArrayList m_arlSingleDrug = new ArrayList();
        /// <summary>
        /// 累计补液输血
        /// </summary>
        internal ArrayList m_arlSupplyLiquid = new ArrayList();
        /// <summary>
        /// 体外循环
        /// </summary>
        internal ArrayList m_arlRecycleOutBody = new ArrayList();

        private int m_intFirstLineHeight = 20;//绘制体征表时的第一行的高度

        private int m_intCurrentPageHeight = 100;//报表打印时，当前页的高度

        #region 设置记录当前时间的时间线和当前值范围线
        private Timer m_timCurrTimeLine = new Timer();
        /// <summary>
        /// Current minute stamp built by the timer; -1 until the first tick that passes the
        /// collection checks.
        /// </summary>
        private long m_lngCurrTime = -1;
        /// <summary>
        /// Minute stamp of the last refresh, compared with m_lngCurrTime so the control redraws at
        /// most once per minute change.
        /// </summary>
        private long m_lngOldTime = -1;
        #endregion

        #region 报表打印所用变量
        private Point m_pntDownPoint;
        private Point m_pntCurrentPoint;
        private int m_intAnaEventHeight = 20;

        private ArrayList arlPrintContent;
        internal ArrayList m_arlContinueDrugs = new ArrayList();//记录的持续药，每次绘制时都需要判断这个药是否已经作了修改
        private ArrayList m_arlContinueDrugsName = new ArrayList();
        private int m_intEachContinueDrugHeight = 15;//每个持续药绘制的高度
        private int m_intTotalDrugsAreaHeight = 200;//记录持续药的区域高度

        private int m_intSingleDrugHeight = 20;//单次药用量控件的高度
        private int m_intSupplyLiquidHeight = 20;//补液输血控件的高度
        private int m_intRecycleOutBodyHeight;
        #endregion

        #region 麻醉方案栏相关变量
        internal ArrayList m_arlInducement = new ArrayList();
        private int m_intMaxTotalSupportHours = 48;//允许绘制最大的麻醉支持小时数
        #endregion

        #region 每块区域的相对位置索引号
        private int m_intParamsZoneFlag = -1;
        private int m_intDragMoveOverFlag = -1;
        private int m_intContinueDrugTitleAreaFlag = -1;
        private int m_intContinueDrugContentAreaFlag = -1;
        private int m_intSingleDrugTitleAreaFlag = -1;
        private int m_intSupplyLiquidAreaFlag = -1;
        private int m_intOperationAreaFlag = -1;
        #endregion

        #region 事件鼠标可移动区域的相关变量
        private Point m_pntDrugMoveOverBasePoint = new Point(0, 0);
        private Point m_pntDrugMoveOverEndPoint = new Point(0, 0);
        private Size m_sizDrugMoveOverRetangleArea = new Size(0, 0);
        private ArrayList m_arlDrugMoveOverParams = new ArrayList();
        #endregion

        #region 拖动事件和持续药对应的参数信息
        private Point p = new Point(0, 0);
        #endregion

        private List<DateTime> m_objPrintIndex = new List<DateTime>();//打印分半小时的分页依据
        private List<clsEmergencyRecord> m_objPrintDuration = new List<clsEmergencyRecord>();//打印分页分割的依据
        private DateTime m_dtMaxDateTime = DateTime.MinValue;
        private ArrayList m_arrAerate = new ArrayList();
        private ArrayList m_arrUrine = new ArrayList();
        private decimal m_dmlBloodOutValue;
        private decimal _dmlUrineOut;
        private clsParamTypeInfo _objSelectParm;
        private int intGridButtom=0;
        private bool blnIsEmergency = false;
        private int intContinueDrugNameMaxWidth=0;
        private bool _m_blnFilterSPO2Param = false;//监护突出显示SpO2标志
        private int m_intSPO2Param;
        private bool m_blnEnableUpdate = true;
        private List<string> m_lstDisplayedParamID = new List<string>();
        private bool m_blnIsHandlingMouse;

        private static int intUnSignLiquid;
        private static int intSignLiquid;
        private static int intUnSignDrug;
        private static int intSingDrug;
        private int m_intDescRow;
        private int intPrintGridSize;
        private bool m_blnIsStart;
        private bool m_blnCollectionIsEnd;
        private DateTime m_dtmCollectionEndDate;
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Win32 call that stops drawing of the given window, or resumes it when passed 0.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern int LockWindowUpdate(int hwndLock);

        #region 绘制区及声明
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlAnaRecordDrawer_VerOld()
        {
            // Designer setup runs before m_mthInit so the sizes computed there are applied to an
            // initialized control.
            InitializeComponent();
			
            m_mthInit();
        }
        public ctlAnaRecordDrawer_VerOld(System.ComponentModel.IContainer container)
        {
            // Registers the control with the container so it is disposed along with it.
            container.Add(this);
            InitializeComponent();
            m_mthInit();
        }
        #endregion
        /// <summary>
        /// 当前绘制区的高度
        /// </summary>
        /// <returns></returns>
        private int m_intGetIntHeight()
        {
            // Height is the sum of the time row, first line, the value grid (10 × 40 = 400 by
            // default) and the other band heights, so changing any of them must be followed by a
            // new call here.
            return c_intTimeHeight +m_intFirstLineHeight + m_intGridSize * m_intGridRowsCount + m_intSpO2Height + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight + m_IntSupplyLiquidHeight + m_intRecycleOutBodyHeight + m_IntTotalDrugsAreaHeight;
        }

        #region Private Functions
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void m_mthInit()
        {
            // Sizes the control from the defaults; with an interval of value 3 and 4 hours the
            // grid has 240 / 3 = 80 columns, width 135 + 80 × 10 = 935 and control width 955.
            m_intDescWidth = m_intParamWidth * m_intParamCount;
            m_intGridCount = (m_IntTotalHours * 60) / (int)m_enmInterval;
            m_intWidth = m_intDescWidth + (m_intGridCount * m_intGridSize);
            m_intHeight = m_intGetIntHeight();
            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET;

            m_penSubLine.DashStyle = DashStyle.Dot;
            m_fltGridSizePerMinute = (float)m_intGridSize / (float)m_enmInterval;

            // Hit-test rectangles for titles in the description column; the aerate rectangle sits
            // 4.5 grid rows above the bottom of the value grid.
            m_rectUrine = new Rectangle(10, 290, 60, 15);
            m_intSpO2Height = m_intEachContinueDrugHeight + 2;
            m_rectBloodOut = new RectangleF(10, 275, 60, 15);
           
            m_rectAerate = new Rectangle(5, c_intTimeHeight + m_intFirstLineHeight + (int)(this.m_IntGridSize * (this.m_IntGridRowsCount - 4.5f) ), m_intDescWidth / 2, 15);
            // Ticks every five seconds; the tick handler itself filters out ticks within the same
            // minute.
            m_timCurrTimeLine.Interval = 5000;
            m_timCurrTimeLine.Tick += new EventHandler(m_timCurrTimeLine_Tick);
        }

        /// <summary>
        /// 设置手术持续时间
        /// </summary>
        public override float m_FltSelectedTime
        {
            get
            {
                return m_fltSelectedTime;
            }
            set
            {
                m_fltSelectedTime = value;
                // Reassigning the list runs the m_ObjEmergencyRecord setter again so gap segments
                // pick up the new record interval.
                if (m_objEmergencyRecord.Count > 0)
                {
                    m_ObjEmergencyRecord = m_objEmergencyRecord;
                }
            }
        }

        /// <summary>
        /// 生成分割后的麻醉过程记录
        /// </summary>
        public override List<clsEmergencyRecord> m_ObjEmergencyRecord
        {
            get
            {
                return m_objEmergencyRecord;
            }
            set
            {
                // A null assignment is ignored and leaves the current segments and columns
                // untouched.
                if (value == null)
                {
                    return;
                }
                m_objEmergencyRecord = value;
                m_objDurationlist.Clear();
                // For n emergency records this builds 2n + 1 segments: a gap before the first,
                // each record, each gap between two records, and a tail up to start plus total
                // hours; gap segments use the operation setting and the normal interval, record
                // segments keep their own intervals.
                if (m_objEmergencyRecord.Count > 0)
                {
                     //开始记录时间到应急记录第一个区间内，开始记录时间到应急记录第一个区间之前，记录间隔为 手术设置的记录区间
                    clsEmergencyRecord objént = new clsEmergencyRecord();
                    // The first gap starts at the rounded grid start, not at m_dtmStart.
                    objént.StartDate = m_dtmGridStart;
                    objént.EndDate = m_objEmergencyRecord[0].StartDate;
                    
                    objént.RecordInterval = (int)m_fltSelectedTime;
                    // ViewInterval is in seconds, the interval value times 60.
                    objént.ViewInterval = (int)m_enmInterval * 60;
                    m_objDurationlist.Add(objént);

                    objént = new clsEmergencyRecord();
                    objént.StartDate = m_objEmergencyRecord[0].StartDate;
                    objént.EndDate = m_objEmergencyRecord[0].EndDate;
                    objént.RecordInterval = m_objEmergencyRecord[0].RecordInterval;
                    objént.ViewInterval = m_objEmergencyRecord[0].ViewInterval;
                    m_objDurationlist.Add(objént);

                    //应急记录中间时间区间
                    for (int i = 0; i < m_objEmergencyRecord.Count - 1; i++)
                    {
                        objént = new clsEmergencyRecord();
                        objént.StartDate = m_objEmergencyRecord[i].EndDate;
                        objént.EndDate = m_objEmergencyRecord[i + 1].StartDate;
                        objént.RecordInterval = (int)m_fltSelectedTime;
                        objént.ViewInterval = (int)m_enmInterval * 60;
                        m_objDurationlist.Add(objént);

                        objént = new clsEmergencyRecord();
                        objént.StartDate = m_objEmergencyRecord[i + 1].StartDate;
                        objént.EndDate = m_objEmergencyRecord[i + 1].EndDate;
                        objént.RecordInterval = m_objEmergencyRecord[i + 1].RecordInterval;
                        objént.ViewInterval = m_objEmergencyRecord[i + 1].ViewInterval;
                        m_objDurationlist.Add(objént);
                    }
                    //应急记录最后一个区间之后到结束时间，记录间隔为 手术设置的记录区间
                    objént = new clsEmergencyRecord();
                    objént.StartDate = m_objEmergencyRecord[m_objEmergencyRecord.Count - 1].EndDate;
                    objént.EndDate = m_dtmStart.AddHours(this.m_IntTotalHours);
                    objént.RecordInterval = (int)m_fltSelectedTime;
                    objént.ViewInterval = (int)m_enmInterval * 60;
                    m_objDurationlist.Add(objént);

                    //根据上面处理生成的区间重新绘制图形，每个区间的绘制都需要根据区间的记录间隔 和 绘制间隔来决定绘制点
                    m_intGridCount = 0;
                    m_objGridtimelist.Clear();
                    int intTemp = 0;
                    // Each segment adds Convert.ToInt32(seconds / ViewInterval) columns, rounded
                    // to nearest; a 30-minute segment viewed every 180 seconds gives 1800 / 180 =
                    // 10 columns starting at its StartDate.
                    for (int i = 0; i < m_objDurationlist.Count; i++)
                    {
                        TimeSpan ts = m_objDurationlist[i].EndDate - m_objDurationlist[i].StartDate;
                        intTemp = Convert.ToInt32(ts.TotalSeconds / m_objDurationlist[i].ViewInterval);
                        for (int j = 0; j < intTemp; j++)
                        {
                            m_objGridtimelist.Add(m_objDurationlist[i].StartDate.AddSeconds(j * m_objDurationlist[i].ViewInterval));
                        }
                    }
                    // Column count is taken before the end entry is appended, so the list holds
                    // one entry more than m_intGridCount.
                    m_intGridCount = m_objGridtimelist.Count;
                    m_objGridtimelist.Add(m_dtmStart.AddHours(m_intTotalHours));
                }
                else
                {
                    // Without emergency records the columns are evenly spaced over the total
                    // hours.
                    m_intGridCount = (m_intTotalHours * 60) / (int)m_enmInterval;
                }
                // Width follows the new column count, so narrow emergency view intervals widen the
                // control.
                this.m_intWidth = this.m_intDescWidth + (this.m_intGridCount * this.m_intGridSize);
                this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;
                this.Invalidate();
            }
        }

        //获取指定时间在grid格子中的index
        private float m_intGetGridIndex(DateTime p_objTime)
        {
            int index = m_objGridtimelist.Count - 1;
            for (int i = 0; i < index; i++)
            {
                if (p_objTime >= m_objGridtimelist[i] && p_objTime < m_objGridtimelist[i + 1])
                {
                    TimeSpan ts = m_objGridtimelist[i + 1] - m_objGridtimelist[i];
                    TimeSpan ts1=p_objTime-m_objGridtimelist[i];
                    float fltTemp = (float)(ts1.TotalSeconds / ts.TotalSeconds);
                    return i+fltTemp;
                }
            }
            // Times before the first column or at or after the last entry map to the last index;
            // an empty list gives -1.
            return m_objGridtimelist.Count - 1;
        }

        ///<summary>
        /// 返回分割后区间的列表
        /// </summary>
        public override List<clsEmergencyRecord> m_ObjDurationlist
        {
            get { return this.m_objDurationlist; }
        }

        /// <summary>
        /// 获取格子的起点X坐标
        /// </summary>
        public override int m_intGetGridLeft()
        {
            return this.m_intDescWidth;
        }

        /// <summary>
        /// 数据格子的大小
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("数值格子的边长，即格子的高度和宽度")]
        public override int m_IntGridSize
        {
            get
            {
                return this.m_intGridSize;
            }
            set
            {
                // Zero or negative sizes are ignored; a positive size changes height, width and
                // pixels per interval together.
                if (value > 0)
                {
                    this.m_intGridSize = value;

                    this.m_intHeight = m_intGetIntHeight();
                    this.m_intWidth = this.m_intDescWidth + (this.m_intGridCount * this.m_intGridSize);
                    this.m_fltGridSizePerMinute = (float)this.m_intGridSize / (float)this.m_enmInterval;

                    this.Height = this.m_intHeight;
                    this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 设置绘制区域的行数
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("数值格子的行数")]
        public override int m_IntGridRowsCount
        {
            get
            {
                return this.m_intGridRowsCount;
            }
            set
            {
                value = 40;
                if (value > 0)
                {
                    this.m_intGridRowsCount = value;

                    this.m_intHeight = m_intGetIntHeight();
                    this.Height = this.m_intHeight;
                    this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("边框颜色")]
        public override Color m_ClrControlBorder
        {
            get
            {
                return this.m_penControlBorder.Color;
            }
            set
            {
                this.m_penControlBorder.Color = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 绘制时，使用的线的颜色
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("线的颜色")]
        public override Color m_ClrLine
        {
            get
            {
                return this.m_penMainLine.Color;
            }
            set
            {
                // The dotted sub-line pen shares the main line colour, so both grid line styles
                // always match.
                this.m_penMainLine.Color = value;
                this.m_penSubLine.Color = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 文字颜色，可以对描述列和绘制区的文字设置不同的颜色
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("文字颜色")]
        public override Color m_ClrText
        {
            get
            {
                return this.m_bruStringBlack.Color;
            }
            set
            {
                this.m_bruStringBlack.Color = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 未作标记的文字颜色的获取和设置
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("未作标记的文字颜色的获取和设置")]
        public override Color m_ClrUnMarkedText
        {
            get
            {
                return m_clrUnMarkedText;
            }
            set
            {
                m_clrUnMarkedText = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 已作标记的文字颜色的获取和设置
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("已作标记的文字颜色的获取和设置")]
        public override Color m_ClrMarkedText
        {
            get
            {
                return m_clrMarkedText;
            }
            set
            {
                m_clrMarkedText = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 麻醉开始时间时对应的数值格子坐标所使用的颜色
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("文字颜色")]
        public override Color m_ClrCoordinate
        {
            get
            {
                return this.m_bruCoordinate.Color;
            }
            set
            {
                this.m_bruCoordinate.Color = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 记录开始的时间
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("开始记录时间")]
        public override DateTime m_DtmStart
        {
            get
            {
                return this.m_dtmStart;
            }
            set
            {
                // Minute / 30 is 0 for minutes 0–29, so 10:12 rounds to 10:00 and 10:47 to 10:30.
                if (value.Minute / 30 == 0)
                {
                    m_dtmGridStart = Convert.ToDateTime(value.ToString("yyyy-MM-dd HH:00:00"));
                }
                else
                {
                    m_dtmGridStart = Convert.ToDateTime(value.ToString("yyyy-MM-dd HH:30:00"));
                }
                this.m_dtmStart = value;

                TimeSpan tsp;
                // Nested ArrayLists are walked by m_mthSetNewMinutes so every stored drug, liquid,
                // circulation and event item gets a new offset.
                foreach (ArrayList arrValinfo in new ArrayList[] { m_arlContinueDrugs, m_arlSingleDrug, m_arlSupplyLiquid, m_arlRecycleOutBody, m_arlEvents })
                {
                    m_mthSetNewMinutes(arrValinfo);
                }

                jalmeDor.Ana.ValueObject.clsParamValueInfo objValinfo = null;
                foreach (object objParam in this._m_hasParams.Values)
                {
                    foreach (jalmeDor.Ana.ValueObject.clsParamValueInfo objTemp in ((jalmeDor.Ana.ValueObject.clsParamTypeInfo)objParam).m_arlValueInfo)
                    {
                        objValinfo = objTemp as jalmeDor.Ana.ValueObject.clsParamValueInfo;
                        if (objValinfo != null)
                        {
                            // Both times are truncated to whole minutes before subtracting, so a
                            // value at 10:05:50 with start 10:00:10 gets offset 5; values before
                            // the start get negative offsets.
                            tsp = DateTime.Parse(objValinfo.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(this.m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
                            objValinfo.m_intMinutes = (int)tsp.TotalMinutes;
                        }
                    }
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 根据StartTime的更改重新设置相应的Minutes
        /// </summary>
        /// <param name="arlDesc"></param>
        private void m_mthSetNewMinutes(ArrayList arlDesc)
        {
            if (arlDesc.Count > 0)
            {
                TimeSpan tsp;
                jalmeDor.Ana.ValueObject.clsAnaPublicInfo objDescInfo = null;
                foreach (object objTemp in arlDesc)
                {
                    objDescInfo = objTemp as jalmeDor.Ana.ValueObject.clsAnaPublicInfo;
                    if (objDescInfo != null)
                    {
                        tsp = DateTime.Parse(objDescInfo.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm")) - DateTime.Parse(this.m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
                        objDescInfo.m_IntMinutes = (int)tsp.TotalMinutes;
                    }
                    else if (objTemp is ArrayList)
                    {
                        m_mthSetNewMinutes((ArrayList)objTemp);
                    }
                }
            }
        }

        /// <summary>
        /// 数据显示模式
        /// </summary>
        [System.ComponentModel.Description("监护仪参数显示模式")]
        public override enmDisplayMode m_EnmDisplayMode
        {
            get
            {
                return m_enmDisplayMode;
            }
            set
            {
                m_enmDisplayMode = value;
                // Reassigning the same list rebuilds segments, column times and width for the new
                // display mode.
                m_ObjEmergencyRecord = m_objEmergencyRecord;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 绘制区左边的偏移量
        /// </summary>
        public override int m_IntSpaceBetweenStartHour
        {
            // Minutes between the real start and the rounded grid start; a start at 10:47 with
            // grid start 10:30 gives 17, always 0–29 once m_DtmStart has been set.
            get { return m_DtmStart.Minute - m_dtmGridStart.Minute; }
        }

        /// <summary>
        /// 返回总共需要记录的小时数
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("总共记录的小时数")]
        public override int m_IntTotalHours
        {
            get
            {
                return this.m_intTotalHours;
            }
            set
            {
                // Values below 1 are ignored.
                if (value >= 1)
                {
                    this.m_intTotalHours = value;
                    // With emergency records the column count comes from rebuilding segments,
                    // whose tail now ends at start plus the new hours.
                    if (m_objEmergencyRecord.Count > 0)
                    {
                        m_intGridCount = 0;
                        m_ObjEmergencyRecord = m_objEmergencyRecord;
                    }
                    else
                    {
                        this.m_intGridCount = (this.m_intTotalHours * 60) / (int)this.m_enmInterval;
                    }
                    this.m_intWidth = this.m_intDescWidth + (this.m_intGridCount * this.m_intGridSize);
                    this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// 获取默认记录小时数
        /// </summary>
        /// <returns></returns>
        public override int m_intGetDefaultHours()
        {
            int itmpHours = 4;
            switch (m_enmInterval)
            {
                case ctlAnaesthesiaRecord.enmRecordInterval.One_Minute:
                    itmpHours = 4;
                    break;
                case ctlAnaesthesiaRecord.enmRecordInterval.Three_Minutes:
                    itmpHours = 4;
                    break;
                case ctlAnaesthesiaRecord.enmRecordInterval.Five_Minutes:
                    itmpHours = 7;
                    break;
                case ctlAnaesthesiaRecord.enmRecordInterval.Fifteen_Minutes:
                    itmpHours = 20;
                    break;
                case ctlAnaesthesiaRecord.enmRecordInterval.Thirty_Minutes:
                    itmpHours = 40;
                    break;
                case ctlAnaesthesiaRecord.enmRecordInterval.Ten_Minutes:
                    itmpHours = 15;
                    break;
                default:
                    break;
            }
            return itmpHours;
        }
        /// <summary>
        /// 记录间隔
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("返回和设置记录数据的间隔")]
        public override ctlAnaesthesiaRecord.enmRecordInterval m_EnmInterval
        {
            get
            {
                return this.m_enmInterval;
            }
            set
            {
                this.m_enmInterval = value;
                int itmpHours = m_intGetDefaultHours();
                // Total hours only grow here: switching to fifteen-minute columns raises 4 hours
                // to the default 20, while a larger existing value is kept.
                if (m_intTotalHours <= itmpHours)
                {
                    m_intTotalHours = itmpHours;
                }
                if (m_objEmergencyRecord.Count > 0)
                {
                    //重新分割麻醉记录区间，重绘制界面
                    m_intGridCount = 0;
                    m_ObjEmergencyRecord = m_objEmergencyRecord;
                }
                else
                {
                    this.m_intGridCount = (this.m_intTotalHours * 60) / (int)this.m_enmInterval;
                }
                this.m_intWidth = this.m_intDescWidth + (this.m_intGridCount * this.m_intGridSize);
                // Pixels per interval unit must be recomputed because the divisor changed.
                this.m_fltGridSizePerMinute = (float)this.m_intGridSize / (float)this.m_enmInterval;

                this.Width = this.m_intWidth + C_INT_WIDTH_OFFSET;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 记录的失血量
        /// </summary> 
        public override decimal m_dmlBloodOut
        {
            get
            {
                return m_dmlBloodOutValue;
            }
            set
            {
                m_dmlBloodOutValue = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 记录的尿量
        /// </summary>
        public override decimal M_dmlUrineOut
        {
            get { return _dmlUrineOut; }
            set { _dmlUrineOut = value; }
        }

        /// <summary>
        /// 记录选中的项目
        /// </summary>
        public override clsParamTypeInfo M_objSelectParm
        {
            get { return _objSelectParm; }
            set { _objSelectParm = value; }
        }

        #endregion
        #region 报表打印使用的Function、Property和Event
        /// <summary>
        /// 报表当前页的高度
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Description("报表当前页的高度")]
        public override int m_intGetCurrentPageHeight()
        {
            return this.m_intCurrentPageHeight;
        }

        #endregion

        /// <summary>
        /// ToolTips事件
        /// </summary>
        private event MouseEventHandler E_MouseHandler;
        /// <summary>
        /// 获取字符串。形式为:"HH:mm"
        /// </summary>
        /// <param name="dtmStar"></param>
        /// <returns></returns>
        public override string m_strGetStarHourString(DateTime dtmStar)
        {
            return dtmStar.ToString("HH:mm");
        }
        #region 绘制区域及嵌入事件

        #region 绘制报表
        private void m_picRecord_Paint(object sender, PaintEventArgs e)
        {
            this.m_mthPaintRecord(e);
        }
        #endregion

        /// <summary>
        /// 计算横轴
        /// </summary>
        private void m_timCurrTimeLine_Tick(object sender, EventArgs e)
        {

            // No redraw after collection has ended or before it has started.
            if (m_blnCollectionIsEnd || !m_blnIsStart)
            {
                return;
            }
            // Removing the colons leaves a twelve-digit number of year, month, day, hour and
            // minute, so equal numbers mean the same minute.
            m_lngCurrTime = long.Parse(DateTime.Now.ToString("yyyy:MM:dd:HH:mm").Replace(":", ""));
            if (m_lngCurrTime != -1 && m_lngCurrTime == m_lngOldTime)
            {
                return;
            }
            // Adjusts the timeline for the current time before repainting; Refresh paints
            // immediately rather than waiting like Invalidate.
            this.m_mthChangeTotalContainHours(DateTime.Now);
            this.Refresh();
            // Stored only after the redraw, so the next tick in the same minute returns early.
            m_lngOldTime = m_lngCurrTime;
        }


        #endregion
    }
}

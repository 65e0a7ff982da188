/*
 * A Windows Forms drawing control for a time-based anesthesia record chart: a left description
 * column followed by a row of time grids, with stacked areas for parameters, drugs, liquids and
 * monitoring below. The grid count comes either from total hours divided by the record interval
 * or, when stop/emergency periods are set, from a list of grid start times in which each period
 * can use its own spacing. Most property setters recompute the grid count, width or height, resize
 * the control and call Invalidate, and painting is routed from the Paint handler to
 * m_mthPaintRecord. Setting the start time rebases the minute offsets of every stored event, drug
 * and parameter value, and a five-second timer redraws once the wall-clock minute changes while
 * collection is running.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Control.Trend
{
    /// <summary>
    /// 麻醉记录单格图绘制控件
    /// EnmRecordInterval: 数值记录间隔
    /// IntTotalHours：总共记录的小时数，默认为4小时
    /// IntSpaceBetweenStartHour：记录开始时刻与第一个格子的开始时刻之间的分钟数
    /// </summary>
    internal partial class ctlAnaRecordDrawer_Ver2015 : ctlAnaRecordDrawerBase
    {
        [DllImport("User32.dll")]
        static extern int LockWindowUpdate(int hwndLock);

        /// <summary>
        /// Extra pixels added to the computed drawing width when sizing the control, so the control
        /// is always 20 px wider than the grid plus description area.
        /// </summary>
        private const int C_INT_WIDTH_OFFSET = 20;
        private ToolTip m_ttpTextInfo = null;
        private Label m_lblInfo = null;

        /// <summary>
        /// Shared formats for vertical and horizontal text; the m_sfmGet...StringFormat methods
        /// mutate and return these same instances rather than new ones.
        /// </summary>
        private StringFormat m_sfmDV = new StringFormat(StringFormatFlags.DirectionVertical);
        private StringFormat m_sfmDH = new StringFormat();
        /// <summary>
        /// Record interval handed to the normal (non-emergency) segments built in
        /// m_ObjEmergencyRecord; it is truncated to an int there, so 3.5 becomes 3.
        /// </summary>
        private float m_fltSelectedTime = 3f;
        private List<clsEmergencyRecord> m_objEmergencyRecord = new List<clsEmergencyRecord>();
        /// <summary>
        /// Start time of each grid when emergency periods exist, plus one closing entry at start +
        /// total hours that gives the last grid an upper bound for m_intGetGridIndex.
        /// </summary>
        private List<DateTime> m_objGridtimelist = new List<DateTime>();
        /// <summary>
        /// Alternating normal and emergency segments rebuilt by the m_ObjEmergencyRecord setter;
        /// each segment's ViewInterval (seconds) decides how wide its grids are in time.
        /// </summary>
        private List<clsEmergencyRecord> m_objDurationlist = new List<clsEmergencyRecord>();
        private ctlAnaesthesiaRecord _objAnaRecord;

        // 画麻醉记录参数 图从上到下的流程
        // 参数左区宽度
        private int m_intLeftDescWidth = 20;
        private int m_intAnaEventImageGridSize = 15;
        private int m_intHeight = 100;
        private int m_intWidth = 100;
        //每一行的描述区的宽度
        private int m_intDescWidth = 120;
        /// <summary>
        /// Horizontal pixels per grid; m_intGetDefaultHours resets it to 10, or to 16 for the
        /// five-minute interval.
        /// </summary>
        private int m_intGridSize_X = 10;
        private int m_intGridSize_Y = 8;
        private int m_intGridRowsCount = 40;
        /// <summary>
        /// With the defaults (4 hours, three-minute interval) this becomes 4*60/3 = 80 grids in
        /// m_mthInit.
        /// </summary>
        private int m_intGridCount = 0;  //表格记录的格子个数
        /// <summary>
        /// Pixels per minute, grid width divided by the interval's minutes; for 10 px and three
        /// minutes this is about 3.33.
        /// </summary>
        private float m_fltGridSizePerMinute; //每分钟占的水平长度

        //参数区
        private int m_intParamValueSymbolSize = 4;                //参数节点显示的大小
        private RectangleF m_rectUrine;
        private bool m_blnMouseOnUrineTitle;

        /// <summary>
        /// Fonts, pens and brushes are created once with the control and reused by every paint.
        /// </summary>
        private Font m_fntMini = new Font("SimSun", 5.25F);
        private Font m_fntTiny = new Font("SimSun", 7.5F);
        private Font m_fntTiny_Blod = new Font("SimSun", 7.5F, FontStyle.Bold);
        private Font m_fntSmall = new Font("SimSun", 9F);
        private Font m_fntSmall_Bold = new Font("SimSun", 9F, FontStyle.Regular);
        private Font m_fntBig_1 = new Font("SimSun", 10F);
        private Font m_fntBig = new Font("SimSun", 10.5F);
        private Font m_fntMax = new Font("SimSun", 12F);
        private Font m_fntMiddle = new Font("SimSun", 8.25F);
        private Pen m_penControlBorder = new Pen(Color.Black, 2);
        private Pen m_penSample = new Pen(Color.Red, 2);
        private Pen m_penMainLine = new Pen(Color.PaleGreen);
        private Pen m_penSubLine = new Pen(Color.PaleGreen);
        private Pen m_penCurrTime = new Pen(Color.Blue, 1);
        private SolidBrush m_bruStringBlack = new SolidBrush(Color.Black);
        private SolidBrush m_bruParam = new SolidBrush(Color.Blue);
        private SolidBrush m_bruStringRed = new SolidBrush(Color.FromArgb(0, 164, 164));//打印常规麻醉记录单用的蓝色
        private Color m_clrUnMarkedText = Color.Red;
        private Color m_clrMarkedText = Color.Black;
        private int m_intTotalHours = 4;
        private ctlAnaesthesiaRecord.enmRecordInterval m_enmInterval = ctlAnaesthesiaRecord.enmRecordInterval.Three_Minutes;
        private SolidBrush m_bruCoordinate = new SolidBrush(Color.Blue);
        private SolidBrush m_bruSymbol = new SolidBrush(Color.Blue);
        private SolidBrush m_bruUnMarkedBrush = new SolidBrush(Color.Blue);
        private SolidBrush m_bruMarkedBrush = new SolidBrush(Color.Black);
        private Pen m_penValueLine = new Pen(Color.Black, 2);
        private Pen m_penContinueDrugLine = new Pen(Color.DeepSkyBlue, 1.5f);
        /// <summary>
        /// Parameter types keyed in a Hashtable; the m_DtmStart setter walks every value list in it
        /// to recompute minute offsets.
        /// </summary>
        private Hashtable _m_hasParams = new Hashtable();

        /// <summary>
        /// Event and drug lists may hold clsAnaPublicInfo items or nested ArrayLists;
        /// m_mthSetNewMinutes recurses into the nested lists.
        /// </summary>
        internal ArrayList m_arlEvents = new ArrayList();
        internal ArrayList m_arlSingleDrug = new ArrayList();
        internal ArrayList m_arlSupplyLiquid = new ArrayList();
        internal ArrayList m_arlRecycleOutBody = new ArrayList();

        private int m_intFirstLineHeight = 20;
        private int m_intCurrentPageHeight = 100;

        [Description("报表当前页的高度")]
        public override int m_intGetCurrentPageHeight()
        {
            return m_intCurrentPageHeight;
        }

        public override string m_strGetStarHourString(DateTime dtmStar)
        {
            return dtmStar.ToString("HH:mm");
        }

        /// <summary>
        /// 实时时间线
        /// </summary>
        private Timer m_timCurrTimeLine = new Timer();
        /// <summary>
        /// Current and previous wall-clock minute packed as a number (year to minute, digits only);
        /// the timer redraws only when they differ.
        /// </summary>
        private long m_lngCurrTime = -1;
        private long m_lngOldTime = -1;

        private int m_intAnaEventHeight = 20;

        #region 药物区
        internal ArrayList m_arlContinueDrugs = new ArrayList();
        private ArrayList m_arlContinueDrugsName = new ArrayList();
        private int m_intEachContinueDrugHeight = 20;
        private int m_intTotalDrugsAreaHeight = 200;
        private int m_intSingleDrugHeight = 20;
        private int m_intSupplyLiquidHeight = 20;
        #endregion

        internal ArrayList m_arlInducement = new ArrayList();

        //强制记录的小时数
        private int m_intMaxTotalSupportHours = 48;

        #region 拖拽
        private int m_intParamsZoneFlag = -1;
        private int m_intDragMoveOverFlag = -1;
        private int m_intContinueDrugTitleAreaFlag = -1;
        private int m_intContinueDrugContentAreaFlag = -1;
        private int m_intSingleDrugTitleAreaFlag = -1;
        private int m_intSupplyLiquidAreaFlag = -1;
        private int m_intOperationAreaFlag = -1;
        private int m_intExtendMonitorAreaFlag = -1;
        private Point m_pntDrugMoveOverBasePoint = new Point(0, 0);
        private Point m_pntDrugMoveOverEndPoint = new Point(0, 0);
        private Size m_sizDrugMoveOverRetangleArea = new Size(0, 0);
        private ArrayList m_arlDrugMoveOverParams = new ArrayList();
        #endregion

        #region 打印
        private Point p = new Point(0, 0);
        private List<DateTime> m_objPrintIndex = new List<DateTime>();
        private List<clsEmergencyRecord> m_objPrintDuration = new List<clsEmergencyRecord>();
        private ArrayList arlPrintContent = null;
        private DateTime m_dtMaxDateTime = DateTime.MinValue;
        #endregion
        private int m_intRecycleOutBodyHeight;

        private Point m_pntDownPoint = new Point(0, 0);
        private Point m_pntCurrentPoint = new Point(0, 0);

        //血气分析

        private List<clsVO_BloodGasAnalysis> m_lstBGA = new List<clsVO_BloodGasAnalysis>();
        //每一区的表头区域
        private RectangleF m_rectBloodGas;
        private RectangleF m_rectExtendMonitorTitle;
        private RectangleF m_rectAerate;
        private Dictionary<string, float> dictDrawBloodGasYPos = new Dictionary<string, float>();
        /// <summary>
        /// These counters are static, so every instance of the control shares them.
        /// </summary>
        private static int intUnSignLiquid;
        private static int intSignLiquid;
        private static int intUnSignDrug;
        private static int intSingDrug;

        //是否鼠标在血气标题上
        private bool m_blnMouseOnBloodGas;

        private int m_intARowExtendMonitorHeight = 20;

        private List<string> m_lstEMAParamId = new List<string>();
        private bool m_blnMouseOnAerate;
        private List<clsVO_ExtendMonitorAnalysis> m_lstEMA = new List<clsVO_ExtendMonitorAnalysis>();
        private int m_intSpO2Height;
        private Dictionary<string, float> dictDrawExtendMonitorYPos = new Dictionary<string, float>();

        #region 尿量参数
        private ArrayList m_arrAerate = new ArrayList();
        private ArrayList m_arrUrine = new ArrayList();
        private const string c_strSpO2 = "SpO2";
        private bool m_blnMouseOnSpO2Title;
        private bool m_blnMouseOnBloodOut;
        //血量的起始值
        private RectangleF m_rectBloodOut;
        //血量的当前值
        private decimal m_dmlBloodOutValue = 0;
        private decimal _dmlUrineOut = 0;
        private clsParamTypeInfo _objSelectParm;
        #endregion
        /// <summary>
        /// Each of these settings is read from the system settings on every access, not cached; the
        /// event-image flag is true for any value except "1", the others only for exactly "1".
        /// </summary>
        private bool m_blnIsEventUseImage
        {
            get
            {
                return clsGlobalParameterSettingTool.s_strGetSysSettingValue("6202", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1";
            }
        }
        private bool m_blnIsUseAerate
        {
            get
            {
                return clsGlobalParameterSettingTool.s_strGetSysSettingValue("6205", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            }
        }
        private bool m_blnIsHideEventHBar
        {
            get
            {
                return clsGlobalParameterSettingTool.s_strGetSysSettingValue("6206", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            }
        }
        private bool m_blnIsOpenExtendMonitor
        {
            get
            {
                return clsGlobalParameterSettingTool.s_strGetSysSettingValue("6207", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            }
        }
        /// <summary>
        /// Total control height: a 22 px top band, the first line, all grid rows at m_intGridSize_Y
        /// each, the SpO2 row, and each drug, liquid, recycle and extend-monitor area; with
        /// defaults the first three terms give 22 + 20 + 8*40 = 362.
        /// </summary>
        private int m_intGetIntHeight()
        {
            return 22 + m_intFirstLineHeight + m_intGridSize_Y * m_IntGridRowsCount + m_intSpO2Height + m_IntAllContinueDrugsHeight + m_IntSingleDrugHeight + m_IntSupplyLiquidHeight + m_IntRecycleOutBodyHeight + m_IntTotalDrugsAreaHeight+m_IntExtendMonitorHeight;
        }

        #region 初始化和资源清理
        /// <summary>
        /// Both constructors call InitializeComponent before m_mthInit, so designer-created members
        /// exist before sizes and the timer handler are set up.
        /// </summary>
        public ctlAnaRecordDrawer_Ver2015()
        {
            InitializeComponent();
            this.m_mthInit();
        }

        public ctlAnaRecordDrawer_Ver2015(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            this.m_mthInit();
        }

        private void m_mthInit()
        {
            // Grid count and width must be computed before m_intGetIntHeight and the Width
            // assignment; with defaults the width is 120 + 80*10 = 920 and the control 940.
            m_intGridCount = m_IntTotalHours * 60 / (int)m_enmInterval;
            m_intWidth = m_intDescWidth + m_intGridCount * m_intGridSize_X;
            m_intHeight = m_intGetIntHeight();
            this.Height = m_intHeight;
            this.Width = m_intWidth + C_INT_WIDTH_OFFSET;

            // Sub grid lines draw dotted; main lines keep the solid style.
            m_penSubLine.DashStyle = DashStyle.Dot;
            m_fltGridSizePerMinute = (float)m_intGridSize_X / (int)m_enmInterval;

            // Fixed title boxes for urine and blood-out in the description column, presumably used
            // for mouse hit tests on those titles.
            m_rectUrine = new Rectangle(10, 290, 60, 15);
            // SpO2 row is one continuous-drug row plus 2 px, 22 px with defaults.
            m_intSpO2Height = m_intEachContinueDrugHeight + 2;
            m_rectBloodOut = new Rectangle(10, 275, 60, 15);

            if (m_blnIsUseAerate)
            {
                // The aerate title box sits four grid rows above the grid bottom: 22 + 20 +
                // 8*(40-4) = 330, and is 120/2 + 10 = 70 px wide; when aerate is off it gets zero
                // size and covers no area.
                m_rectAerate = new Rectangle(5, 22 + m_intFirstLineHeight + m_intGridSize_Y * (m_intGridRowsCount - 4), m_intDescWidth / 2 + 10, 25);
            }
            else
            {
                m_rectAerate = new Rectangle(0, 0, 0, 0);
            }
            // Blood-gas title box starts 5 px above the top of the grid, at y = 37 with defaults.
            m_rectBloodGas = new Rectangle(5, 22 + m_intFirstLineHeight - 5, m_intDescWidth / 2 + 10, 25);
            // The tick handler is attached here but nothing in this code starts the timer.
            m_timCurrTimeLine.Interval = 5000;
            m_timCurrTimeLine.Tick += m_timCurrTimeLine_Tick;
        }
        #endregion

        #region 显示参数的属性
        /// <summary>
        /// 垂直文字的显示格式
        /// </summary>
        /// <param name="p_objLineAlignment">行对齐方式</param>
        /// <returns>显示格式</returns>
        public StringFormat m_sfmGetDVStringFormat(StringAlignment p_objLineAlignment)
        {
            // Returns the shared instance after changing it, so a caller holding an earlier result
            // sees the new alignment too.
            m_sfmDV.Alignment = StringAlignment.Center;
            m_sfmDV.LineAlignment = p_objLineAlignment;
            return m_sfmDV;
        }

        /// <summary>
        /// 水平文字的显示格式
        /// </summary>
        /// <param name="p_objAlignment">水平对齐方式</param>
        /// <returns>显示格式</returns>
        public StringFormat m_sfmGetDHStringFormat(StringAlignment p_objAlignment)
        {
            m_sfmDH.Alignment = p_objAlignment;
            m_sfmDH.LineAlignment = StringAlignment.Center;
            return m_sfmDH;
        }

        public override float m_FltSelectedTime
        {
            get
            {
                return m_fltSelectedTime;
            }
            set
            {
                // Reassigning the current emergency list re-runs that setter so the normal
                // segments pick up the new record interval; with no emergency periods only the
                // field changes.
                m_fltSelectedTime = value;
                if (m_objEmergencyRecord.Count > 0)
                    this.m_ObjEmergencyRecord = m_objEmergencyRecord;
            }
        }

        /// <summary>
        /// 导引单用.设置临时停止记录的时间段
        /// </summary>
        public override List<clsEmergencyRecord> m_ObjEmergencyRecord
        {
            get
            {
                return m_objEmergencyRecord;
            }
            set
            {
                // Null is ignored; an empty list falls to the else branch and restores the plain
                // hours/interval grid count.
                if (value == null)
                    return;
                this.m_objEmergencyRecord = value;
                m_objDurationlist.Clear();
                if (m_objEmergencyRecord.Count > 0)
                {
                    // First normal segment runs from the snapped grid start (hour or half hour) to
                    // the first emergency start, spaced by the chart interval in seconds, e.g. 180
                    // for three minutes.
                    clsEmergencyRecord objEmergencyRecord0 = new clsEmergencyRecord();
                    objEmergencyRecord0.StartDate = m_dtmGridStart;
                    objEmergencyRecord0.EndDate = m_objEmergencyRecord[0].StartDate;
                    objEmergencyRecord0.RecordInterval = (int)m_fltSelectedTime;
                    objEmergencyRecord0.ViewInterval = (int)m_enmInterval * 60;
                    m_objDurationlist.Add(objEmergencyRecord0);

                    // Each emergency period is copied with its own record and view intervals.
                    objEmergencyRecord0 = new clsEmergencyRecord();
                    objEmergencyRecord0.StartDate = m_objEmergencyRecord[0].StartDate;
                    objEmergencyRecord0.EndDate = m_objEmergencyRecord[0].EndDate;
                    objEmergencyRecord0.RecordInterval = m_objEmergencyRecord[0].RecordInterval;
                    objEmergencyRecord0.ViewInterval = m_objEmergencyRecord[0].ViewInterval;
                    m_objDurationlist.Add(objEmergencyRecord0);

                    //保留不使用记录表间隔的区域并分配使用记录表间隔的区域.
                    for (int i = 0; i < m_objEmergencyRecord.Count - 1; i++)
                    {
                        objEmergencyRecord0 = new clsEmergencyRecord();
                        objEmergencyRecord0.StartDate = m_objEmergencyRecord[i].EndDate;
                        objEmergencyRecord0.EndDate = m_objEmergencyRecord[i + 1].StartDate;
                        objEmergencyRecord0.RecordInterval = (int)m_fltSelectedTime;
                        objEmergencyRecord0.ViewInterval = (int)m_enmInterval * 60;
                        m_objDurationlist.Add(objEmergencyRecord0);

                        objEmergencyRecord0 = new clsEmergencyRecord();
                        objEmergencyRecord0.StartDate = m_objEmergencyRecord[i + 1].StartDate;
                        objEmergencyRecord0.EndDate = m_objEmergencyRecord[i + 1].EndDate;
                        objEmergencyRecord0.RecordInterval = m_objEmergencyRecord[i + 1].RecordInterval;
                        objEmergencyRecord0.ViewInterval = m_objEmergencyRecord[i + 1].ViewInterval;
                        m_objDurationlist.Add(objEmergencyRecord0);
                    }

                    // Last normal segment ends at start + total hours, measured from m_dtmStart
                    // and not from the snapped grid start.
                    objEmergencyRecord0 = new clsEmergencyRecord();
                    objEmergencyRecord0.StartDate = m_objEmergencyRecord[m_objEmergencyRecord.Count - 1].EndDate;
                    objEmergencyRecord0.EndDate = m_dtmStart.AddHours(m_IntTotalHours);
                    objEmergencyRecord0.RecordInterval = (int)m_fltSelectedTime;
                    objEmergencyRecord0.ViewInterval = (int)m_enmInterval * 60;
                    m_objDurationlist.Add(objEmergencyRecord0);

                    m_intGridCount = 0;
                    m_objGridtimelist.Clear();
                    int intTemp = 0;
                    for (int i = 0; i < m_objDurationlist.Count; i++)
                    {
                        // Each segment is cut into grids of ViewInterval seconds; Convert.ToInt32
                        // rounds the quotient, so a 30-minute segment at 180 s gives 1800/180 = 10
                        // grid start times.
                        TimeSpan time = m_objDurationlist[i].EndDate - m_objDurationlist[i].StartDate;
                        intTemp = Convert.ToInt32(time.TotalSeconds / m_objDurationlist[i].ViewInterval);
                        for (int j = 0; j < intTemp; j++)
                        {
                            m_objGridtimelist.Add(m_objDurationlist[i].StartDate.AddSeconds(j * m_objDurationlist[i].ViewInterval));
                        }
                    }
                    // The grid count is taken before the closing entry is appended, so the list
                    // always has one more entry than there are grids.
                    m_intGridCount = m_objGridtimelist.Count;
                    m_objGridtimelist.Add(m_dtmStart.AddHours(m_intTotalHours));
                }
                else
                {
                    m_intGridCount = m_intTotalHours * 60 / (int)m_enmInterval;
                }
                // Width follows the new grid count, so emergency periods with short view intervals
                // widen the control.
                m_intWidth = m_intDescWidth + m_intGridCount * m_intGridSize_X;
                this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
                this.Invalidate();
            }
        }


        /// <summary>
        /// Maps a time to a fractional grid position by linear search over the grid start list.
        /// With starts 10:00 and 10:03, 10:01 lies a third of the way, giving 0 + 60/180 ≈ 0.33. A
        /// time before the first start or at or after the closing entry returns Count - 1, the
        /// closing index, and an empty list returns -1.
        /// </summary>
        private float m_intGetGridIndex(DateTime p_objTime)
        {
            for (int i = 0; i < m_objGridtimelist.Count - 1; i++)
            {
                if (p_objTime >= m_objGridtimelist[i] && p_objTime < m_objGridtimelist[i + 1])
                {
                    TimeSpan span = m_objGridtimelist[i + 1] - m_objGridtimelist[i];
                    TimeSpan span1 = p_objTime - m_objGridtimelist[i];
                    float flt = (float)(span1.TotalSeconds / span.TotalSeconds);
                    return i + flt;
                }
            }
            return m_objGridtimelist.Count - 1;
        }

        public override List<clsEmergencyRecord> m_ObjDurationlist { get { return m_objDurationlist; } }

        /// <summary>
        /// 返回和设置基本格子的高度和宽度
        /// </summary>
        [Description("数值格子的边长，即格子的高度和宽度")]
        public override int m_IntGridSize { get; set; }

        /// <summary>
        /// 参数项目左边描述区的宽度
        /// </summary>
        public override int m_intGetGridLeft()
        {
            // Grids start right after the description column, at x = 120 with the default width.
            return m_intDescWidth;
        }

        /// <summary>
        /// 返回和设置基本格子的行数
        /// </summary>
        [Description("数值格子的行数")]
        public override int m_IntGridRowsCount
        {
            get
            {
                return m_intGridRowsCount;
            }
            set
            {
                // Whatever is assigned, the row count becomes 50.
                value = 50;
                if (value > 0)
                {
                    m_intGridRowsCount = value;
                    // Height, Width and the aerate box's Y all depend on the row count, so they
                    // are recomputed together; the Y uses the same formula as m_mthInit.
                    m_intHeight = m_intGetIntHeight();
                    this.Height = m_intHeight;
                    this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
                    m_rectAerate.Y = 22 + m_intFirstLineHeight + m_intGridSize_Y * (m_IntGridRowsCount - 4);

                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// 返回和设置边框颜色
        /// </summary>
        [Description("边框颜色")]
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
        ///  返回和设置 线的颜色
        /// </summary>
        [Description("线的颜色")]
        public override Color m_ClrLine
        {
            get
            {
                return this.m_penMainLine.Color;
            }
            set
            {
                // Main and sub lines always share one color; only the dash style differs.
                this.m_penMainLine.Color = value;
                this.m_penSubLine.Color = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 返回和设置 文字颜色
        /// </summary>
        [Description("文字颜色")]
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
        [Description("未作标记的文字颜色的获取和设置")]
        public override Color m_ClrUnMarkedText
        {
            get
            {
                return this.m_clrUnMarkedText;
            }
            set
            {
                this.m_clrUnMarkedText = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 已作标记的文字颜色的获取和设置
        /// </summary>
        [Description("已作标记的文字颜色的获取和设置")]
        public override Color m_ClrMarkedText
        {
            get
            {
                return this.m_clrMarkedText;
            }
            set
            {
                this.m_clrMarkedText = value;
                this.Invalidate();
            }
        }
        public override ctlAnaesthesiaRecord AnaRecord
        {
            set
            {
                this._objAnaRecord = value;
            }
        }
        [Browsable(false)]
        public override System.Windows.Forms.Control m_ctlBinded
        {
            get
            {
                return this;
            }
        }
        /// <summary>
        /// 返回和设置 文字颜色
        /// </summary>
        [Description("文字颜色")]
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
        ///  设置开始时间
        /// </summary>
        [Description("开始记录时间")]
        public override DateTime m_DtmStart
        {
            get
            {
                return m_dtmStart;
            }
            set
            {
                // Snaps the grid start to the hour for minutes 0 to 29 and to the half hour for 30
                // to 59: 09:12 gives 09:00, 09:47 gives 09:30.
                if (value.Minute / 30 == 0)
                {
                    m_dtmGridStart = Convert.ToDateTime(value.ToString("yyyy-MM-dd HH:00:00"));
                }
                else
                {
                    m_dtmGridStart = Convert.ToDateTime(value.ToString("yyyy-MM-dd HH:30:00"));
                }

                m_dtmStart = value;
                // Every item's m_IntMinutes is an offset from m_dtmStart, so all lists must be
                // rebased whenever the start changes.
                ArrayList[] arlDescList ={ m_arlContinueDrugs, m_arlSingleDrug, m_arlSupplyLiquid, m_arlRecycleOutBody, m_arlEvents };
                foreach (ArrayList arlDesc in arlDescList)
                {
                    m_mthSetNewMinutes(arlDesc);
                }
                TimeSpan ts;
                clsParamValueInfo paramValue = null;
                foreach (clsParamTypeInfo paramType in _m_hasParams.Values)
                {
                    foreach (object obj in paramType.m_arlValueInfo)
                    {
                        paramValue = obj as clsParamValueInfo;
                        if (paramValue != null)
                        {
                            // Both times are cut to whole minutes before subtracting, so seconds
                            // never matter: 09:47:50 against 09:12:10 gives 35, and times before
                            // the start give negative offsets.
                            ts = DateTime.Parse(paramValue.m_dtmParamTime.ToString("yyyy-MM-dd HH:mm")) -
                              DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
                            paramValue.m_intMinutes = (int)ts.TotalMinutes;
                        }
                    }
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// Recursively sets m_IntMinutes on every clsAnaPublicInfo in the list, descending into
        /// nested ArrayLists; other item types are skipped, and an empty list does nothing.
        /// </summary>
        private void m_mthSetNewMinutes(ArrayList arlDesc)
        {
            if (arlDesc.Count > 0)
            {
                TimeSpan ts;
                clsAnaPublicInfo objInfo = null;
                foreach (object obj in arlDesc)
                {
                    objInfo = obj as clsAnaPublicInfo;
                    if (objInfo == null)
                    {
                        if (obj is ArrayList)
                        {
                            m_mthSetNewMinutes(obj as ArrayList);
                        }
                    }
                    else
                    {
                        ts = DateTime.Parse(objInfo.m_DtmOperateTime.ToString("yyyy-MM-dd HH:mm")) -
                            DateTime.Parse(m_dtmStart.ToString("yyyy-MM-dd HH:mm"));
                        objInfo.m_IntMinutes = (int)ts.TotalMinutes;
                    }
                }

            }

        }
        /// <summary>
        ///  显示记录信息的模式
        /// </summary>
        [Description("监护仪参数显示模式")]
        public override enmDisplayMode m_EnmDisplayMode
        {
            get
            {
                return this.m_enmDisplayMode;
            }
            set
            {
                this.m_enmDisplayMode = value;
                // Reassigning the emergency list rebuilds the segments and grid times.
                this.m_ObjEmergencyRecord = m_objEmergencyRecord;
                this.Invalidate();
            }
        }
        public override int m_IntSpaceBetweenStartHour
        {
            get
            {
                // Minutes between the record start and the snapped grid start, always 0 to 29: a
                // 09:47 start snapped to 09:30 gives 17.
                return m_DtmStart.Minute - this.m_dtmGridStart.Minute;
            }
        }

        /// <summary>
        /// 返回和设置记录的时间(小时数）
        /// </summary>
        [Description("总共记录的小时数")]
        public override int m_IntTotalHours
        {
            get
            {
                return m_intTotalHours;
            }
            set
            {
                // Values below 1 are ignored with no change or redraw.
                if (value >= 1)
                {
                    m_intTotalHours = value;
                    if (m_objEmergencyRecord.Count > 0)
                    {
                        m_intGridCount = 0;
                        // Re-running the emergency setter rebuilds the grids so the last normal
                        // segment ends at the new total hours.
                        m_ObjEmergencyRecord = m_objEmergencyRecord;
                    }
                    else
                    {
                        m_intGridCount = m_intTotalHours * 60 / (int)m_enmInterval;
                    }
                    m_intWidth = m_intDescWidth + m_intGridCount * m_intGridSize_X;
                    this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Returns the default hours for the current interval and, as a side effect, resets the
        /// grid width to 10 px, or 16 px for five minutes, so it must run before any width is
        /// computed from m_intGridSize_X.
        /// </summary>
        public override int m_intGetDefaultHours()
        {
            m_intGridSize_X = 10;
            int intHour = 4;
            switch (m_enmInterval)
            {
                case ctlAnaesthesiaRecord.enmRecordInterval.One_Minute:
                    intHour = 4;
                    break;
                case ctlAnaesthesiaRecord.enmRecordInterval.Three_Minutes:
                    intHour = 4;
                    break;
                case ctlAnaesthesiaRecord.enmRecordInterval.Five_Minutes:
                    intHour = 4;
                    // Five minutes over 4 hours gives 48 grids; 16 px each makes 768 px, near the
                    // 800 px of the three-minute layout.
                    m_intGridSize_X = 16;
                    break;
                case ctlAnaesthesiaRecord.enmRecordInterval.Fifteen_Minutes:
                    intHour = 20;
                    break;
                case ctlAnaesthesiaRecord.enmRecordInterval.Thirty_Minutes:
                    intHour = 40;
                    break;
                case ctlAnaesthesiaRecord.enmRecordInterval.Ten_Minutes:
                    intHour = 15;
                    break;
            }
            return intHour;

        }
        /// <summary>
        /// 返回和设置记录数据的间隔
        /// </summary>
        [Description("返回和设置记录数据的间隔")]
        public override ctlAnaesthesiaRecord.enmRecordInterval m_EnmInterval
        {
            get
            {
                return m_enmInterval;
            }
            set
            {
                m_enmInterval = value;
                // m_intGetDefaultHours runs first because it may change m_intGridSize_X, which the
                // width and per-minute size below depend on.
                int intHour = m_intGetDefaultHours();
                // Total hours are only ever raised to the interval default, never lowered:
                // switching to fifteen minutes with 4 hours sets 20 hours, giving 20*60/15 = 80
                // grids and a width of 120 + 800 = 920.
                if (m_intTotalHours <= intHour)
                {
                    m_intTotalHours = intHour;
                }
                if (m_objEmergencyRecord.Count > 0)
                {
                    m_intGridCount = 0;
                    m_ObjEmergencyRecord = m_objEmergencyRecord;
                }
                else
                {
                    m_intGridCount = m_intTotalHours * 60 / (int)m_enmInterval;
                }
                m_intWidth = m_intDescWidth + m_intGridCount * m_intGridSize_X;
                // Per-minute size follows the new grid width and interval, e.g. 16/5 = 3.2 px for
                // five minutes.
                m_fltGridSizePerMinute = (float)m_intGridSize_X / (int)m_enmInterval;
                this.Width = m_intWidth + C_INT_WIDTH_OFFSET;
                this.Invalidate();
            }
        }

        public override Hashtable m_hasParams
        {
            get
            {
                return _m_hasParams;
            }
        }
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
        public override decimal M_dmlUrineOut
        {
            get
            {
                return _dmlUrineOut;
            }
            set
            {
                // Unlike blood-out, changing urine-out does not trigger a redraw.
                this._dmlUrineOut = value;
            }
        }
        public override clsParamTypeInfo M_objSelectParm
        {
            get
            {
                return this._objSelectParm;
            }
            set
            {
                this._objSelectParm = value;
            }
        }
        #endregion

        #region 外部调用的委托
        private event MouseEventHandler E_MouseHandler;

        private List<string> m_lstDisplayedParamID = new List<string>();
        #endregion

        private bool _m_blnFilterSPO2Param;
        private int m_intSPO2Param;

        private bool m_blnEnableUpdate = true;
        private bool m_blnIsHandlingMouse = false;    // 判断是否开始处理鼠标位置

        private int m_intDescRow;
        private bool m_blnIsStart = false;
        private bool m_blnCollectionIsEnd = false;
        private DateTime m_dtmCollectionEndDate = DateTime.MinValue;
        /// <summary>
        /// Number of grids an event is offset by, not read by any code shown here.
        /// </summary>
        private const int c_intEventOffsetCellSize = 3;   // 事件偏移的格子数
        /// <summary>
        /// Whether the sheet is an emergency record.
        /// </summary>
        private bool blnIsEmergency = false;              // 麻醉单是否为急救麻醉单
        private int intContinueDrugNameMaxWidth = 0;
        private int intGridButtom;

        private const int c_intTimeHeight = 22;
        private const int c_intVeinPressHeight = 22;
        private const string c_strTimeDesc = "时 间";
        private const string c_strSingleDrugSignDesc = "单次用药";
        private const string c_strSingleDrugIndexDesc = "⑴";
        private const string c_strContinueDrugSignDesc = "连续用药";

        private const string c_strSupplyLiquidSignDesc = "补液输血";
        private const string c_strSupplyLiquidIndexDesc = "㈠";
        private const string c_strRecycleOutBody = "体外循环";

        private const int c_intQuarter = 18;
        private DateTime m_dtmGridStart;
        private DateTime m_dtmStart;

        /// <summary>
        /// 画数值的模式（1：科室模式；2：麻醉科模式）
        /// </summary>
        private enmDisplayMode m_enmDisplayMode;

        private IContainer components;

        #region 绘制
        /// <summary>
        /// Painting is delegated entirely to m_mthPaintRecord with the same event arguments.
        /// </summary>
        private void m_picRecord_Paint(object sender, PaintEventArgs e)
        {
            m_mthPaintRecord(e);
        }
        #endregion

        #region 计时器
        private void m_timCurrTimeLine_Tick(object sender, EventArgs e)
        {
            // Nothing happens before collection starts or after it has ended.
            if ((m_blnCollectionIsEnd) || (!m_blnIsStart))
                return;
            // The digits from year to minute form one number, so it changes only once a minute; at
            // a 5000 ms interval most ticks find no change.
            m_lngCurrTime = long.Parse(DateTime.Now.ToString("yyyy:MM:dd:HH:mm").Replace(":", ""));

            // Redraw only on a new minute; the stored minute is updated after Refresh so the next
            // tick in the same minute is skipped.
            if (m_lngCurrTime == -1 || m_lngCurrTime != m_lngOldTime)
            {
                m_mthChangeTotalContainHours(DateTime.Now);
                Refresh();
                m_lngOldTime = m_lngCurrTime;
            }

        }
        #endregion
    }

}

/*
 * Windows Forms PictureBox that plots lines of data points on a planar coordinate system and shows
 * a point's source coordinates as a tooltip when the mouse hovers over it. Lines go in through the
 * constructor or m_mthSetLineList, which derive data origins and pixel-per-tick steps from the
 * points and the control size. OnPaint rebuilds a cached bitmap only while the repaint flag is
 * set: it recomputes scaling, then draws the axes, the tick labels for the chosen type, the axis
 * titles and every line. Each paint after that only copies the cached bitmap to the screen. While
 * drawing, it records pairs of data points and screen points, and the MouseMove handler hit-tests
 * against those pairs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ControlLibrary
{
    /// <summary>
    /// 平面坐标系
    /// </summary>
    public class ctlPicPlanarCoordinate : PictureBox
    {
        #region 属性
        /// <summary>
        /// 类型
        /// </summary>
        public clsPlanarType m_objType
        {
            get { return _m_objType; }
            // The type only takes effect when the bitmap is rebuilt, so after changing it set
            // m_blnIsRePainted to true and invalidate the control.
            set { _m_objType = value; }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public clsPlanarTitle m_objTitle
        {
            get { return _m_objTitle; }
            set { _m_objTitle = value; }
        }
        /// <summary>
        /// X轴标题
        /// </summary>
        public clsPlanarTitle m_objXTitle
        {
            get { return _m_objXTitle; }
            set { _m_objXTitle = value; }
        }
        /// <summary>
        /// Y轴标题
        /// </summary>
        public clsPlanarTitle m_objYTitle
        {
            get { return _m_objYTitle; }
            set { _m_objYTitle = value; }
        }
        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color m_clrBackColor
        {
            get { return _m_clrBackColor; }
            set { _m_clrBackColor = value; }
        }
        /// <summary>
        /// 数据点的大小
        /// </summary>
        public int m_intDataPointSize
        {
            // Width and height in pixels of each filled dot that m_mthDrawLine draws. The dot's
            // bounding box starts at the converted point.
            get { return _m_intDataPointSize; }
            set { _m_intDataPointSize = value; }
        }
        /// <summary>
        /// X轴数据刻度
        /// </summary>
        public float m_fltXStepData
        {
            // Data units between adjacent X ticks. The Year, Month and Blood tick methods
            // overwrite it with 1 while painting, so a value set here only lasts for the Data
            // type.
            get { return _m_fltXStepData; }
            set { _m_fltXStepData = value; }
        }
        /// <summary>
        /// Y轴数据刻度
        /// </summary>
        public float m_fltYStepData
        {
            get { return _m_fltYStepData; }
            set { _m_fltYStepData = value; }
        }
        /// <summary>
        /// 边距
        /// </summary>
        public clsPlanarMargin m_objMargin
        {
            // Margins fix the plot rectangle inside the client area. All axis, tick, label and
            // point positions are offsets from them.
            get { return _m_objMargin; }
            set { _m_objMargin = value; }
        }
        /// <summary>
        /// 是否重绘
        /// </summary>
        public bool m_blnIsRePainted
        {
            // There is only a setter. Setting true makes the next OnPaint rebuild the bitmap, and
            // OnPaint sets the flag back to false afterwards.
            set { _m_blnIsRePainted = value; }
        }
        /// <summary>
        /// 坐标系位图
        /// </summary>
        public Bitmap m_objBitmap
        {
            // Stays null until the first OnPaint, and is replaced by a new Bitmap on every
            // rebuild.
            get { return _m_objBitmap; }
        }

        #endregion

        #region 字段
        /// <summary>
        /// Selects which tick-drawing method m_mthPaintCoordinate calls. Any value other than Year,
        /// Month or Blood gets numeric ticks on both axes.
        /// </summary>
        private clsPlanarType _m_objType = clsPlanarType.DataType;//平面坐标系类型
        private clsPlanarTitle _m_objTitle = new clsPlanarTitle("坐标图标题");//坐标系标题
        private clsPlanarTitle _m_objXTitle = new clsPlanarTitle("X轴");//X轴标题
        private clsPlanarTitle _m_objYTitle = new clsPlanarTitle("Y轴");//Y轴标题
        private Color _m_clrBackColor = SystemColors.Window;//背景颜色
        private int _m_intDataPointSize = 3;//数据点的大小
        private float _m_fltXStepData = 10;//X轴的数值刻度
        private float _m_fltYStepData = 10;//Y轴的数值刻度
        private clsPlanarMargin _m_objMargin = new clsPlanarMargin();//边距
        private float _m_fltXOriginData = 0; //X轴原点数据点
        private float _m_fltYOriginData = 0; //Y轴原点数据点
        /// <summary>
        /// Cached rendering of the whole chart. OnPaint draws it at (0,0) on every paint, so it
        /// must exist before the first paint finishes, which the initial true repaint flag ensures.
        /// </summary>
        private Bitmap _m_objBitmap;//画布位图
        /// <summary>
        /// Pixels between X ticks. m_mthCalculateOriginDataAndStep computes it from the data range,
        /// and the Year, Month and Blood methods replace it with an integer width per record.
        /// m_mthConvertPoint reads whichever value was set last.
        /// </summary>
        private float _m_fltXStep = 10;//X轴的象素刻度
        /// <summary>
        /// Pixels between Y ticks. Only m_mthCalculateOriginDataAndStep sets it, and it falls back
        /// to 10 when there are no lines.
        /// </summary>
        private float _m_fltYStep = 10;//Y轴的象素刻度
        /// <summary>
        /// Starts true so that the first paint builds the bitmap.
        /// </summary>
        private bool _m_blnIsRePainted = true;//是否重绘
        /// <summary>
        /// Holds clsPlanarLine entries in drawing order. The indexer and m_mthGetLineList read it
        /// by position.
        /// </summary>
        private ArrayList _m_lstLineList = new ArrayList(); //平面坐标系内的线条
        /// <summary>
        /// Parallel to the destination list: entry i here is the raw data point whose screen
        /// position is entry i there. m_mthDrawLine appends to both, and m_mthPaintCoordinate
        /// clears both before redrawing.
        /// </summary>
        private ArrayList _m_lstSrcPointList = new ArrayList(); //线条上的点的数据源
        private ArrayList _m_lstDestPointList = new ArrayList();//线条上的点的目的点列表
        private ToolTip _m_toolTop = new ToolTip(); //提示信息
        private int m_intExcursionY = 10;
        #endregion

        #region 构造器
        /// <summary>
        /// Hooks the hover handler and switches on owner painting with double buffering.
        /// ResizeRedraw invalidates on resize, but the cached bitmap is reused unless the repaint
        /// flag is set again.
        /// </summary>
        public ctlPicPlanarCoordinate()
        {
            this.MouseMove += new MouseEventHandler(ctlPicPlanarCoordinate_MouseMove);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        public ctlPicPlanarCoordinate(IContainer container)
            : this()
        {
            // Registers the control with a designer container so the container disposes it.
            container.Add(this);
        }
        /// <summary>
        /// this() runs first, so the hover handler is hooked before the lines are stored. Scaling
        /// is then computed from the control's size at construction, and OnPaint computes it again
        /// later.
        /// </summary>
        public ctlPicPlanarCoordinate(params clsPlanarLine[] p_objLineArr)
            : this()
        {
            this.m_mthSetLineList(p_objLineArr);
        }
        #endregion

        #region 重写OnPaint
        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base PictureBox paints first. The cached bitmap is then drawn over the whole
            // client area from the top-left corner.
            base.OnPaint(pe);
            if (_m_blnIsRePainted)
            {
                // Scaling is recalculated here because the control may have been resized since the
                // lines were set, and the pixel steps depend on this.Size.
                this.m_mthCalculateOriginDataAndStep();
                // The bitmap is as large as the client rectangle, so the chart fills exactly the
                // area that is painted.
                _m_objBitmap = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
                Graphics _objGraphics = Graphics.FromImage(_m_objBitmap);
                _objGraphics.Clear(_m_clrBackColor);
                m_mthPaintCoordinate(_objGraphics);
                // Clearing the flag after the bitmap is built means that later paint messages skip
                // the drawing work and only blit.
                _m_blnIsRePainted = false;
                _objGraphics.Dispose();
            }
            Graphics g = pe.Graphics;
            g.DrawImage(_m_objBitmap, 0, 0);
        }
        #endregion
         

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when disposing is true: the lists are emptied
            // and dropped, and the tooltip and cached bitmap are disposed.
            if (disposing)
            {
                if (_m_lstSrcPointList != null)
                {
                    _m_lstSrcPointList.Clear();
                    _m_lstSrcPointList = null;
                }
                if (_m_lstDestPointList != null)
                {
                    _m_lstDestPointList.Clear();
                    _m_lstDestPointList = null;
                }
                if (_m_lstLineList != null)
                {
                    _m_lstLineList.Clear();
                    _m_lstLineList = null;
                }
                if (_m_toolTop != null)
                {
                    _m_toolTop.Dispose();
                    _m_toolTop = null;
                }
                if (_m_objBitmap != null)
                {
                    _m_objBitmap.Dispose();
                    _m_objBitmap = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 控件方法
        /// <summary>
        /// 获取线条实体
        /// </summary>
        public clsPlanarLine this[int p_intIndex]
        {
            // Out-of-range indexes return null instead of throwing. For example, with two lines
            // both -1 and 2 give null. The as-cast also yields null for any entry that is not a
            // clsPlanarLine.
            get
            {
                if (p_intIndex < 0 || p_intIndex > _m_lstLineList.Count - 1)
                {
                    return null;
                }
                return _m_lstLineList[p_intIndex] as clsPlanarLine;
            }
        }
        /// <summary>
        /// 设置坐标系产生的线条列表
        /// </summary>
        public void m_mthSetLineList(params clsPlanarLine[] p_objLineArr)
        {
            if (_m_lstLineList == null)
            {
                _m_lstLineList = new ArrayList();
            }
            else
            {
                _m_lstLineList.Clear();
            }
            if (p_objLineArr != null)
            {
                foreach (clsPlanarLine _objLine in p_objLineArr)
                {
                    _m_lstLineList.Add(_objLine);
                }
            }

            this.m_mthCalculateOriginDataAndStep();
        }
        /// <summary>
        /// 获取坐标系产生的线条列表
        /// </summary>
        public void m_mthGetLineList(out clsPlanarLine[] p_objLineArr)
        {
            // The out parameter stays null when there are no lines. Otherwise it receives the line
            // references in list order.
            p_objLineArr = null;
            if (_m_lstLineList == null || _m_lstLineList.Count <= 0)
            {
                return;
            }
            p_objLineArr = new clsPlanarLine[_m_lstLineList.Count];
            int i = 0;
            foreach (object _obj in _m_lstLineList)
            {
                p_objLineArr[i] = _obj as clsPlanarLine;
                i++;
            }
        }
        /// <summary>
        /// 绘制平面直角坐标系
        /// </summary>
        public void m_mthPaintCoordinate(Graphics g)
        {
            Pen _objPen = Pens.Black;
            Brush _objBrush = Brushes.Black;
            RectangleF _rctText = new RectangleF(); //文字矩形
            SizeF _sizText;

            float _fltXLength; //X轴的像素长度
            float _fltYLength; //Y轴的像素长度
            // Plot size is the client size minus the margins. For example, a client 400 px wide
            // with left and right margins of 50 gives an X axis 300 px long.
            _fltXLength = this.ClientRectangle.Width - _m_objMargin.m_intLeftMargin - _m_objMargin.m_intRightMargin;
            _fltYLength = this.ClientRectangle.Height - _m_objMargin.m_intTopMargin - _m_objMargin.m_intBottomMargin;
            
            this.m_mthDrawCoordinate(g, _fltXLength, _fltYLength);
            //绘制坐标系刻度
            switch (this._m_objType)
            {
                case clsPlanarType.YearType:
                    this.m_mthDrawYear(g, _fltXLength, _fltYLength);
                    break;
                case clsPlanarType.MonthType:
                    this.m_mthDrawMonth(g, _fltXLength, _fltYLength);
                    break;
                case clsPlanarType.BloodType:
                    this.m_mthDrawBlood(g, _fltXLength, _fltYLength);
                    break;
                default:
                    this.m_mthDrawData(g, _fltXLength, _fltYLength);
                    break;
            }


            //绘制X轴标题、Y轴标题
            _sizText = g.MeasureString(_m_objXTitle.m_strText, _m_objXTitle.m_fntFont);
            // The X title starts 15 px past the axis end, just beyond the arrow tip that extends
            // 10 px. It sits 5 px below the axis line.
            _rctText.X = _m_objMargin.m_intLeftMargin + _fltXLength + 15;
            _rctText.Y = _m_objMargin.m_intTopMargin + _fltYLength + 5;
            _rctText.Width = _sizText.Width;
            _rctText.Height = _sizText.Height;
            g.DrawString(_m_objXTitle.m_strText, _m_objXTitle.m_fntFont, new SolidBrush(_m_objXTitle.m_clrColor), _rctText);

            _sizText = g.MeasureString(_m_objYTitle.m_strText, _m_objYTitle.m_fntFont);
            _rctText.X = 10;
            // The Y title is placed at a fixed x of 10, with its bottom 5 px above the top margin
            // where the Y arrow starts.
            _rctText.Y = _m_objMargin.m_intTopMargin - _sizText.Height - 5;
            _rctText.Width = _sizText.Width;
            _rctText.Height = _sizText.Height;
            g.DrawString(_m_objYTitle.m_strText, _m_objYTitle.m_fntFont, new SolidBrush(_m_objYTitle.m_clrColor), _rctText);

            //绘制线条
            _m_lstSrcPointList.Clear();
            _m_lstDestPointList.Clear();
            foreach (clsPlanarLine _objPlanarLine in this._m_lstLineList)
            {
                this.m_mthDrawLine(g, _objPlanarLine);
            }
            _rctText = RectangleF.Empty;
            _sizText = SizeF.Empty;
        }
        /// <summary>
        /// 绘制平面直角坐标系
        /// </summary>
        /// <param name="g"></param>
        /// <param name="p_fltXLength">X轴象素长度</param>
        /// <param name="p_fltYLength">Y轴象素长度</param>
        private void m_mthDrawCoordinate(Graphics g, float p_fltXLength, float p_fltYLength)
        {
            Pen _objPen = Pens.Black;
            Brush _objBrush = Brushes.Black;
            //绘制X轴
            g.DrawLine(_objPen,
                (float)_m_objMargin.m_intLeftMargin, (float)_m_objMargin.m_intTopMargin + p_fltYLength,
                (float)_m_objMargin.m_intLeftMargin + p_fltXLength, (float)_m_objMargin.m_intTopMargin + p_fltYLength); //坐标轴直线
            g.FillPolygon(_objBrush, new PointF[3]{//坐标轴箭头
              new PointF(_m_objMargin.m_intLeftMargin + p_fltXLength, _m_objMargin.m_intTopMargin + p_fltYLength-5),
              new PointF(_m_objMargin.m_intLeftMargin + p_fltXLength, _m_objMargin.m_intTopMargin + p_fltYLength+5),
              new PointF(_m_objMargin.m_intLeftMargin + p_fltXLength +10, _m_objMargin.m_intTopMargin + p_fltYLength )});
            //绘制Y轴
            g.DrawLine(_objPen,
                (float)_m_objMargin.m_intLeftMargin, (float)_m_objMargin.m_intTopMargin + p_fltYLength,
                (float)_m_objMargin.m_intLeftMargin, (float)_m_objMargin.m_intTopMargin); //坐标轴直线
            g.FillPolygon(_objBrush, new PointF[3]{//坐标轴箭头
                new PointF(_m_objMargin.m_intLeftMargin -5 , _m_objMargin.m_intTopMargin), 
                new PointF(_m_objMargin.m_intLeftMargin +5, _m_objMargin.m_intTopMargin),      
                new PointF(_m_objMargin.m_intLeftMargin , _m_objMargin.m_intTopMargin -10)});

            //绘制图标题
            RectangleF _rctText = new RectangleF(); //文字矩形
            SizeF _sizText = new SizeF();
            _sizText = g.MeasureString(this._m_objTitle.m_strText, this._m_objTitle.m_fntFont);
            _rctText.X = (this.ClientRectangle.Width - _sizText.Width) / 2;
            _rctText.Y = 10;
            _rctText.Width = _sizText.Width;
            _rctText.Height = _sizText.Height;
            g.DrawString(this._m_objTitle.m_strText, this._m_objTitle.m_fntFont, new SolidBrush(this._m_objTitle.m_clrColor), _rctText);
           
            _objPen = null;
            _objBrush = null;
            _rctText = RectangleF.Empty;
            _sizText = SizeF.Empty;
        }
        /// <summary>
        /// 绘制刻度--年份
        /// </summary>
        /// <param name="g"></param>
        private void m_mthDrawYear(Graphics g, float p_fltXLength, float p_fltYLength)
        {
            Pen _objPen = Pens.Black;
            Brush _objBrush = Brushes.Black;
            RectangleF _rctText = new RectangleF(); //文字矩形
            SizeF _sizText = new SizeF();
            //X轴的年份坐标
            StringFormat _objFormat = new StringFormat();
            Font _objFont = new Font("宋体", 9);

            int _intTotalRecord = 10;
            _m_fltXOriginData = DateTime.Now.Year - _intTotalRecord;
            _m_fltXStepData = 1;
            _m_objXTitle.m_strText = "年份";
            // The pixel width per year is truncated to a whole number. For example, a 305 px axis
            // gives 30 px per year, so the last tick lands 5 px short of the arrow.
            _m_fltXStep = (int)(p_fltXLength / _intTotalRecord);//10年
            _rctText.Y = _m_objMargin.m_intTopMargin + p_fltYLength + 5;
            string[] _strNumArr = new string[_intTotalRecord + 1];
            for (int _intNum = 0; _intNum <= _intTotalRecord; _intNum++)
            {
                _strNumArr[_intNum] = Convert.ToString(DateTime.Now.Year + _intNum - _intTotalRecord);
                // Tick marks run 5 px upward from the axis into the plot area.
                g.DrawLine(_objPen, _m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep, _m_objMargin.m_intTopMargin + p_fltYLength, //向下绘制刻度线
                _m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep, _m_objMargin.m_intTopMargin + p_fltYLength - 5);
                _sizText = g.MeasureString(_strNumArr[_intNum], _objFont);
                // Subtracting half the measured width centres each year label on its tick.
                _rctText.X = _m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep - _sizText.Width / 2;
                _rctText.Width = _sizText.Width;
                _rctText.Height = _sizText.Height;
                g.DrawString(_strNumArr[_intNum], _objFont, _objBrush, _rctText);
            }

            //Y轴的数据坐标
            _objFont = new Font("宋体", 10.5F);
            _objFormat.FormatFlags = StringFormatFlags.FitBlackBox;
            _objFormat.Alignment = StringAlignment.Far; //靠右对齐
            int _intData = 0; // Y轴最大值                                         
            try
            {
                // Y tick count is the plot height divided by the Y pixel step, truncated. For
                // example, 200 px at 40 px per tick gives 5, so labels 0 to 5 are drawn. A
                // negative result is clamped to 0, leaving a single label at the origin.
                _intData = (int)(p_fltYLength / _m_fltYStep);
                if (_intData < 0) { _intData = 0; }
            }
            catch (System.ArithmeticException _originExp)
            {
                string msg = _originExp.Message;
            }
            for (int _intNum = 0; _intNum <= _intData; _intNum++)
            {
                g.DrawLine(_objPen, _m_objMargin.m_intLeftMargin,
                                    this.ClientRectangle.Height - _m_objMargin.m_intBottomMargin - _intNum * _m_fltYStep,  //横向绘制刻度线
                                    _m_objMargin.m_intLeftMargin + 5,
                                    this.ClientRectangle.Height - _m_objMargin.m_intBottomMargin - _intNum * _m_fltYStep);
                // Label values are the Y origin plus n times the data step. For example, an origin
                // of 60 and a step of 10 give 60, 70, 80 and so on.
                string _strData = Convert.ToString(_m_fltYOriginData + _intNum * _m_fltYStepData);
                _sizText = g.MeasureString(_strData, _objFont);
                // Labels are right-aligned and end 5 px left of the Y axis. They are centred
                // vertically on the tick, whose y equals the client height minus the bottom margin
                // minus n steps.
                _rctText.X = _m_objMargin.m_intLeftMargin - _sizText.Width - 5;
                _rctText.Y = _m_objMargin.m_intTopMargin + p_fltYLength - _intNum * _m_fltYStep - _sizText.Height / 2;
                _rctText.Width = _sizText.Width;
                _rctText.Height = _sizText.Height;
                g.DrawString(_strData, _objFont, _objBrush, _rctText, _objFormat);
            }
            _objPen = null;
            _objBrush = null;
            _objFont = null;
            _objFormat = null;
            _sizText = SizeF.Empty;
            _rctText = RectangleF.Empty;
        }
        /// <summary>
        /// 绘制刻度--月份
        /// </summary>
        /// <param name="g"></param>
        private void m_mthDrawMonth(Graphics g, float p_fltXLength, float p_fltYLength)
        {
            Pen _objPen = Pens.Black;
            Brush _objBrush = Brushes.Black;
            SizeF _sizText = new SizeF();
            RectangleF _rctText = new RectangleF(); //文字矩形
            //X轴的月份坐标
            StringFormat _objFormat = new StringFormat();
            Font _objFont = new Font("宋体", 9);
            // Vertical text direction stacks the characters of each month name, so the label fits
            // within the narrow tick spacing.
            _objFormat.FormatFlags = StringFormatFlags.DirectionVertical;
            //X轴月份
            const int _intTotalRecord = 12;
            _m_fltXOriginData = 0;
            _m_fltXStepData = 1;
            _m_objXTitle.m_strText = "月份";
            _m_fltXStep = (int)(p_fltXLength / _intTotalRecord);
            string[] _strMonthArr = new string[_intTotalRecord] { "一  月", "二  月", "三  月", "四  月", "五  月", "六  月", "七  月", "八  月", "九  月", "十  月", "十一月", "十二月" };
            _rctText.Y = _m_objMargin.m_intTopMargin + p_fltYLength + 2;
            for (int _intNum = 1; _intNum <= _intTotalRecord; _intNum++)
            {
                g.DrawLine(_objPen, _m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep, _m_objMargin.m_intTopMargin + p_fltYLength, //向下绘制刻度线
                _m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep, _m_objMargin.m_intTopMargin + p_fltYLength - 5);
                _sizText = g.MeasureString(_strMonthArr[_intNum - 1], _objFont);
                // The box is narrowed to a third of the measured width and tripled in height for
                // the vertical text. Offsetting by a sixth of the width centres that narrowed box
                // on the tick.
                _rctText.X = _m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep - _sizText.Width / 6;
                _rctText.Width = _sizText.Width / 3;
                _rctText.Height = _sizText.Height * 3;
                g.DrawString(_strMonthArr[_intNum - 1], _objFont, _objBrush, _rctText, _objFormat);
            }

            //Y轴的数据坐标
            _objFont = new Font("宋体", 10.5F);
            _objFormat.FormatFlags = StringFormatFlags.FitBlackBox;
            _objFormat.Alignment = StringAlignment.Far; //靠右对齐
            int _intData = 0; // Y轴最大值                                         
            try
            {
                // Same Y tick count and labelling as in m_mthDrawYear: truncated plot height
                // divided by the pixel step, with negatives clamped to a single label.
                _intData = (int)(p_fltYLength / _m_fltYStep);
                if (_intData < 0) { _intData = 0; }
            }
            catch (System.ArithmeticException _originExp)
            {
                string msg = _originExp.Message;
            }
            for (int _intNum = 0; _intNum <= _intData; _intNum++)
            {
                g.DrawLine(_objPen, _m_objMargin.m_intLeftMargin,
                                     this.ClientRectangle.Height - _m_objMargin.m_intBottomMargin - _intNum * _m_fltYStep,  //横向绘制刻度线
                                     _m_objMargin.m_intLeftMargin + 5,
                                     this.ClientRectangle.Height - _m_objMargin.m_intBottomMargin - _intNum * _m_fltYStep);
                string _strData = Convert.ToString(_m_fltYOriginData + _intNum * _m_fltYStepData);
                _sizText = g.MeasureString(_strData, _objFont);
                _rctText.X = _m_objMargin.m_intLeftMargin - _sizText.Width - 5;
                _rctText.Y = _m_objMargin.m_intTopMargin + p_fltYLength - _intNum * _m_fltYStep - _sizText.Height / 2;
                _rctText.Width = _sizText.Width;
                _rctText.Height = _sizText.Height;
                g.DrawString(_strData, _objFont, _objBrush, _rctText, _objFormat);
            }
            _objPen = null;
            _objBrush = null;
            _objFont = null;
            _sizText = SizeF.Empty;
            _rctText = RectangleF.Empty;
            _objFormat = null;
        }
        /// <summary>
        /// 绘制刻度—血压
        /// </summary>
        /// <param name="g"></param>
        /// <param name="p_fltXLength"></param>
        /// <param name="p_fltYLength"></param>
        private void m_mthDrawBlood(Graphics g, float p_fltXLength, float p_fltYLength)
        {
            Pen _objPen = Pens.Black;
            Brush _objBrush = Brushes.Black;
            SizeF _sizText = new SizeF();
            RectangleF _rctText = new RectangleF(); //文字矩形
            //X轴的月份坐标
            StringFormat _objFormat = new StringFormat();
            Font _objFont;

            int _intWidth = 100;
            int _intHeight = 40;

            int _intX = this.ClientRectangle.Width - _intWidth - 10;
            int _intY = 10;

            // A black rectangle offset by (4,3) is filled first and the white box is drawn over
            // it, so the black shows as a drop shadow to the right and below.
            g.FillRectangle(Brushes.Black, _intX + 4, _intY + 3, _intWidth, _intHeight);
            g.FillRectangle(Brushes.White, _intX, _intY, _intWidth, _intHeight);
            g.DrawRectangle(_objPen, _intX, _intY, _intWidth, _intHeight);

            _objPen = new Pen(Color.Red, 2F);
            _objBrush = Brushes.Black;

            _objFont = new Font("宋体", 9);
            // The legend's sample lines are fixed red and green. They are not read from the
            // colours of the plotted lines.
            g.DrawLine(_objPen, _intX + 5, _intY + 10, _intX + 15, _intY + 10);
            g.DrawString("舒张压曲线图", _objFont, _objBrush, _intX + 20, _intY + 3);
            _objPen.Color = Color.Green;
            g.DrawLine(_objPen, _intX + 5, _intY + 30, _intX + 15, _intY + 30);
            g.DrawString("收缩压曲线图", _objFont, _objBrush, _intX + 20, _intY + 20 + 3);

            _objFont = new Font("宋体", 9);
            _objPen = Pens.Black;
            _objFormat.FormatFlags = StringFormatFlags.DirectionVertical;
            //X轴月份
            const int _intTotalRecord = 12;
            _m_fltXOriginData = 0;
            _m_fltXStepData = 1;
            _m_objXTitle.m_strText = "月份";
            _m_fltXStep = (int)(p_fltXLength / _intTotalRecord);
            string[] _strMonthArr = new string[_intTotalRecord] { "一  月", "二  月", "三  月", "四  月", "五  月", "六  月", "七  月", "八  月", "九  月", "十  月", "十一月", "十二月" };
            _rctText.Y = _m_objMargin.m_intTopMargin + p_fltYLength + 2;
            for (int _intNum = 1; _intNum <= _intTotalRecord; _intNum++)
            {
                g.DrawLine(_objPen, _m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep, _m_objMargin.m_intTopMargin + p_fltYLength, //向下绘制刻度线
                _m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep, _m_objMargin.m_intTopMargin + p_fltYLength - 5);
                _sizText = g.MeasureString(_strMonthArr[_intNum - 1], _objFont);
                _rctText.X = _m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep - _sizText.Width / 6;
                _rctText.Width = _sizText.Width / 3;
                _rctText.Height = _sizText.Height * 3;
                g.DrawString(_strMonthArr[_intNum - 1], _objFont, _objBrush, _rctText, _objFormat);
            }

            //Y轴的数据坐标
            _objFont = new Font("宋体", 10.5F);
            _objFormat.FormatFlags = StringFormatFlags.FitBlackBox;
            _objFormat.Alignment = StringAlignment.Far; //靠右对齐
            int _intData = 0; // Y轴最大值                                         
            try
            {
                _intData = (int)(p_fltYLength / _m_fltYStep);
                if (_intData < 0) { _intData = 0; }
            }
            catch (System.ArithmeticException _originExp)
            {
                string msg = _originExp.Message;
            }
            for (int _intNum = 0; _intNum <= _intData; _intNum++)
            {
                g.DrawLine(_objPen, _m_objMargin.m_intLeftMargin,
                                     this.ClientRectangle.Height - _m_objMargin.m_intBottomMargin - _intNum * _m_fltYStep,  //横向绘制刻度线
                                     _m_objMargin.m_intLeftMargin + 5,
                                     this.ClientRectangle.Height - _m_objMargin.m_intBottomMargin - _intNum * _m_fltYStep);
                string _strData = Convert.ToString(_m_fltYOriginData + _intNum * _m_fltYStepData);
                _sizText = g.MeasureString(_strData, _objFont);
                _rctText.X = _m_objMargin.m_intLeftMargin - _sizText.Width - 5;
                _rctText.Y = _m_objMargin.m_intTopMargin + p_fltYLength - _intNum * _m_fltYStep - _sizText.Height / 2;
                _rctText.Width = _sizText.Width;
                _rctText.Height = _sizText.Height;
                g.DrawString(_strData, _objFont, _objBrush, _rctText, _objFormat);
            }

            //画两条虚线：血压高，血压低
            float _fltYScale = this._m_fltYStep / this._m_fltYStepData; //每一单位数据占有的像素

            _objPen = new Pen(Color.Blue, 1);
            _objPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // The reference line y is the bottom of the plot minus (value minus Y origin) times
            // the scale. With origin 60 and 2 px per unit, the line for 95 sits 70 px above the X
            // axis.
            g.DrawLine(_objPen,
                           this._m_objMargin.m_intLeftMargin,
                           (p_fltYLength + this._m_objMargin.m_intTopMargin - (95 - this._m_fltYOriginData) * _fltYScale),
                           (p_fltXLength + this._m_objMargin.m_intLeftMargin),
                           (p_fltYLength + this._m_objMargin.m_intTopMargin - (95 - this._m_fltYOriginData) * _fltYScale));

            _objPen.Color = Color.DarkMagenta;
            _objPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            // The line for data value 140 uses the same formula. With the example above it sits
            // 160 px above the X axis.
            g.DrawLine(_objPen,
                           this._m_objMargin.m_intLeftMargin,
                           (p_fltYLength + this._m_objMargin.m_intTopMargin - (140 - this._m_fltYOriginData) * _fltYScale),
                           (p_fltXLength + this._m_objMargin.m_intLeftMargin),
                           (p_fltYLength + this._m_objMargin.m_intTopMargin - (140 - this._m_fltYOriginData) * _fltYScale));

            _objPen = null;
            _objBrush = null;
            _objFormat = null;
            _objFont = null;
            _sizText = SizeF.Empty;
            _rctText = RectangleF.Empty;

        }
        /// <summary>
        /// 绘制刻度--数据
        /// </summary>
        /// <param name="g"></param>
        private void m_mthDrawData(Graphics g, float p_fltXLength, float p_fltYLength)
        {
            Pen _objPen = Pens.Black;
            Brush _objBrush = Brushes.Black;
            SizeF _sizText = new SizeF();
            RectangleF _rctText = new RectangleF(); //文字矩形

            //X轴的数据坐标
            StringFormat _objFormat = new StringFormat();
            Font _objFont = new Font("宋体", 10);
            int _intData = 0;                                             //X轴最大值
            try 
	        {	        
		        // For example, with X data from 30 to 90 and a step of 10 on a 300 px axis, the
		        // step is 50 px. That gives 6 intervals and labels 30, 40 and so on up to 90.
		        _intData = (int)(p_fltXLength / _m_fltXStep);
                if (_intData < 0) { _intData = 0; }
	        }
	        catch (System.ArithmeticException _originExp)
	        {
		        string msg = _originExp.Message;
	        }
            _rctText.Y = _m_objMargin.m_intTopMargin + p_fltYLength + 5;
            string[] _strNumArr = new string[_intData + 1];
            for (int _intNum = 0; _intNum <= _intData; _intNum++)
            {
                _strNumArr[_intNum] = Convert.ToString(_m_fltXOriginData + _intNum * _m_fltXStepData);

                g.DrawLine(_objPen, _m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep, _m_objMargin.m_intTopMargin + p_fltYLength, //向下绘制刻度线
                     _m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep, _m_objMargin.m_intTopMargin + p_fltYLength - 5);
                _sizText = g.MeasureString(_strNumArr[_intNum], _objFont);
                _rctText.X = (float)_m_objMargin.m_intLeftMargin + _intNum * _m_fltXStep - _sizText.Width / 2;
                _rctText.Width = _sizText.Width;
                _rctText.Height = _sizText.Height;
                g.DrawString(_strNumArr[_intNum], _objFont, _objBrush, _rctText);
            }

            //Y轴的数据坐标
            _objFont = new Font("宋体", 10.5F);
            _objFormat.FormatFlags = StringFormatFlags.FitBlackBox;
            _objFormat.Alignment = StringAlignment.Far; //靠右对齐
            _intData = 0; // Y轴最大值                                         
            try
            {
                // Same Y tick count as the X axis above: truncated plot height divided by the Y
                // pixel step, with negatives clamped to 0.
                _intData = (int)(p_fltYLength / _m_fltYStep);
                if (_intData < 0) { _intData = 0; }
            }
            catch (System.ArithmeticException _originExp)
            {
                string msg = _originExp.Message;
            }
            for (int _intNum = 0; _intNum <= _intData; _intNum++)
            {
                g.DrawLine(_objPen, _m_objMargin.m_intLeftMargin,
                                     this.ClientRectangle.Height - _m_objMargin.m_intBottomMargin - _intNum * _m_fltYStep,  //横向绘制刻度线
                                     _m_objMargin.m_intLeftMargin + 5,
                                     this.ClientRectangle.Height - _m_objMargin.m_intBottomMargin - _intNum * _m_fltYStep);
                string _strData = Convert.ToString(_m_fltYOriginData + _intNum * _m_fltYStepData);
                _sizText = g.MeasureString(_strData, _objFont);
                _rctText.X = _m_objMargin.m_intLeftMargin - _sizText.Width - 5;
                _rctText.Y = _m_objMargin.m_intTopMargin + p_fltYLength - _intNum * _m_fltYStep - _sizText.Height / 2;
                _rctText.Width = _sizText.Width;
                _rctText.Height = _sizText.Height;
                g.DrawString(_strData, _objFont, _objBrush, _rctText, _objFormat);
            }
            _objPen = null;
            _objBrush = null;
            _objFormat = null;
            _objFont = null;
            _rctText = RectangleF.Empty;
            _sizText = SizeF.Empty;
        }
        #endregion
        #region 绘制平面直角坐标系线条
        /// <summary>
        /// 绘制平面直角坐标系线条
        /// </summary>
        /// <param name="g"></param>
        /// <param name="p_objLine">平面坐标线条类</param>
        public void m_mthDrawLine(Graphics g, clsPlanarLine p_objLine)
        {
            PointF[] _pfSrcArr;
            p_objLine.m_mthGetPointList(out _pfSrcArr);
            if (_pfSrcArr == null || _pfSrcArr.Length == 0)
            {
                return;
            }
            PointF[] _pfDestArr;
            //获取目的线条点列表
            m_mthConvertPoint(out _pfDestArr, _pfSrcArr);
            if (_pfDestArr == null)
            {
                return;
            }
            // DrawLines needs at least two points. A line with a single point gets only its dot
            // and label.
            if (_pfDestArr.Length >= 2)
            {
                g.DrawLines(new Pen(p_objLine.m_clrColor), _pfDestArr);
            }
            //绘制线条上的点
            string _strPointValue;
            Font _objFont = new Font("宋体", 8.5F);
            SizeF _objSizeF;
            RectangleF _objRectangleF = new RectangleF();
            int i = 0;
            foreach (PointF _pfDest in _pfDestArr)
            {
                // The dot's bounding box starts at the converted point, so the dot is drawn below
                // and to the right of it by up to m_intDataPointSize pixels.
                g.FillEllipse(new SolidBrush(p_objLine.m_clrColor), _pfDest.X, _pfDest.Y, _m_intDataPointSize, _m_intDataPointSize);
                //绘制点的数据
                _strPointValue = "(" + _pfSrcArr[i].X.ToString() + "," + _pfSrcArr[i].Y.ToString() + ")";
                _objSizeF = g.MeasureString(_strPointValue, _objFont);
                _objRectangleF.X = _pfDest.X - _objSizeF.Width / 2;
                _objRectangleF.Y = _pfDest.Y - _objSizeF.Height;
                _objRectangleF.Width = _objSizeF.Width;
                _objRectangleF.Height = _objSizeF.Height;
                g.DrawString(_strPointValue, _objFont, Brushes.Black, _objRectangleF);

                this._m_lstSrcPointList.Add(_pfSrcArr[i]);
                this._m_lstDestPointList.Add(_pfDest);
                i++;
            }
            _pfSrcArr = null;
            _objRectangleF = RectangleF.Empty;
            _objSizeF = SizeF.Empty;
            _objFont.Dispose();
            _strPointValue = null;
        }
        #endregion
        #region 私有方法
        /// <summary>
        /// 计算平面坐标系中X轴和Y轴的原点
        /// </summary>
        private void m_mthCalculateOriginDataAndStep()
        {
            this._m_fltXStep = 1; //X轴数据间距步长
            this._m_fltYStep = 10;//Y轴数据间距步长
            this._m_fltXOriginData = 0; //X轴原点数据点
            this._m_fltYOriginData = 0; //Y轴原点数据点
            if (this._m_lstLineList.Count <= 0)
            {
                return;
            }
            float _fltXMin = float.MaxValue;
            float _fltYMin = float.MaxValue;
            // The maxima start at 0, so the computed range always reaches at least to 0. For
            // example, points whose Y values are all between -30 and -5 give a Y max of 0.
            float _fltXMax = 0;
            float _fltYMax = 0;
            PointF[] _pfDataArr;
            foreach (object _obj in this._m_lstLineList)
            {
                ((clsPlanarLine)_obj).m_mthGetPointList(out _pfDataArr);
                foreach (PointF _pf in _pfDataArr)
                {
                    if (_fltXMin > _pf.X) { _fltXMin = _pf.X; }
                    if (_fltYMin > _pf.Y) { _fltYMin = _pf.Y; }
                    if (_fltXMax < _pf.X) { _fltXMax = _pf.X; }
                    if (_fltYMax < _pf.Y) { _fltYMax = _pf.Y; }
                }
            }
            // Origins are floored to a multiple of 10 whatever the data step. For example, a
            // minimum of 37 gives 30 and a minimum of -5 gives -10.
            this._m_fltXOriginData = (float)Math.Floor(_fltXMin / 10) * 10;
            this._m_fltYOriginData = (float)Math.Floor(_fltYMin / 10) * 10;

            // The pixel step is the pixels per data step. For example, a 400 px width with 50 px
            // margins on each side and a data step of 10, with X from 30 to 90, gives 300 * 10 /
            // 60 = 50 px per tick. This uses this.Size at call time and is called again whenever
            // the bitmap is rebuilt. A zero range falls back to one data step.
            this._m_fltXStep = (this.Size.Width - this._m_objMargin.m_intLeftMargin - this._m_objMargin.m_intRightMargin) * this._m_fltXStepData / (_fltXMax > this._m_fltXOriginData ? _fltXMax - this._m_fltXOriginData : this._m_fltXStepData);
            this._m_fltYStep = (this.Size.Height - this._m_objMargin.m_intTopMargin - this._m_objMargin.m_intBottomMargin) * this._m_fltYStepData / (_fltYMax > this._m_fltYOriginData ? _fltYMax - this._m_fltYOriginData : this._m_fltYStepData);
            _pfDataArr = null;
        }
        /// <summary>
        /// 转换点：将源点列表转换成目的点列表（目的点的值是添加的平面直角坐标系组件在Frame上的坐标）
        /// </summary>
        /// <param name="p_pfDestArr">目的点列表</param>
        /// <param name="p_pfSrcArr">源点列表</param>
        public void m_mthConvertPoint(out PointF[] p_pfDestArr, params PointF[] p_pfSrcArr)
        {
            PointF _pfOrigin = new PointF(this._m_objMargin.m_intLeftMargin, this.ClientRectangle.Height - this._m_objMargin.m_intBottomMargin); //目的平面的平面原点坐标
            p_pfDestArr = null;
            if (p_pfSrcArr.Length < 1)
            {
                return;
            }
            p_pfDestArr = new PointF[p_pfSrcArr.Length];
            int _intIndex = 0;
            // The scale is pixels per data unit, taken from the current steps. It must run after
            // the steps are computed, and after any tick method that replaced the X values.
            float _fltXScale = this._m_fltXStep / this._m_fltXStepData;
            float _fltYScale = this._m_fltYStep / this._m_fltYStepData;
            foreach (PointF _pfSrc in p_pfSrcArr)
            {
                // For example, take a left margin of 50, a height of 300 and a bottom margin of
                // 50, giving an origin of (50,250). With X origin 30 at 5 px per unit and Y origin
                // 0 at 2 px per unit, the source point (40,20) maps to (100,210).
                p_pfDestArr[_intIndex] = new PointF(_pfOrigin.X + (_pfSrc.X - this._m_fltXOriginData) * _fltXScale, _pfOrigin.Y - (_pfSrc.Y - this._m_fltYOriginData) * _fltYScale);
                _intIndex++;
            }
            _pfOrigin = PointF.Empty;
        }
        #endregion

        /// <summary>
        /// Shows a tooltip for the first recorded point whose 6x6 box, centred on its converted
        /// position, strictly contains the mouse. The tooltip text is the point's data values,
        /// placed 10 px above the box.
        /// </summary>
        private void ctlPicPlanarCoordinate_MouseMove(object sender, MouseEventArgs e)
        {
            // The source and destination lists are read by shared index, so the handler does
            // nothing if their lengths differ.
            if (_m_lstSrcPointList.Count != _m_lstDestPointList.Count) { return; }
            PointF _pfSrc, _pfDest;
            RectangleF _rectTest = new RectangleF();
            for (int _intIndex = 0; _intIndex < _m_lstSrcPointList.Count; _intIndex++)
            {
                _pfSrc = (PointF)_m_lstSrcPointList[_intIndex];
                _pfDest = (PointF)_m_lstDestPointList[_intIndex];
                _rectTest.X = _pfDest.X - 3;
                _rectTest.Y = _pfDest.Y - 3;
                _rectTest.Width = 3 + 3;
                _rectTest.Height = 3 + 3;
                // The box is centred on the converted point, which is the top-left corner of the
                // drawn dot rather than its centre.
                if (e.X > _rectTest.Left && e.X < _rectTest.Right && e.Y > _rectTest.Top && e.Y < _rectTest.Bottom)
                {
                    // The loop stops at the first hit. Points earlier in the list that do not
                    // match have already called Hide, and a later Show replaces that.
                    _m_toolTop.Show("(" + _pfSrc.X.ToString() + "," + _pfSrc.Y.ToString() + ")", this, e.X, (int)_rectTest.Top - 10);
                    break;
                }
                else
                    _m_toolTop.Hide(this);
            }
            _pfSrc = PointF.Empty;
            _pfDest = PointF.Empty;
            _rectTest = RectangleF.Empty;
        }

    }
}

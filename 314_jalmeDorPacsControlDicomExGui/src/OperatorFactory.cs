/*
 * Maps each VbShapeOperator value to a command object bound to one ctlViewBox, whose
 * ViewBox/axViewBox canvas does the actual drawing, then runs the command through its Operator()
 * method. Create builds a new instance on every request and never returns null. The caller must
 * invoke Operator() on the result for anything to happen. Most commands read the active cell index
 * and drag offsets from viewBox.Current and change the canvas for that cell. They keep per-cell
 * state in viewBox.Cells and m_arrBogusColor and viewer-wide flags on viewBox, then redraw with
 * ApplyHighQuality or a cell refresh. State that must outlive one command lives on the viewer or,
 * for window dragging, in static fields, because the operator objects themselves are thrown away
 * after each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AxVBoxLib;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 操作工厂,负责根据类型生成相应操作
    /// </summary>
    public class OperatorFactory
    {
        /// <summary>
        /// 根据操作类型创建对象
        /// </summary>
        /// <param name="operatorType">操作类型</param>
        /// <param name="viewBox">控件</param>
        /// <returns></returns>
        public static clsVbOperator Create(VbShapeOperator operatorType, ctlViewBox viewBox)
        {
            // A fresh operator is built on every call, so instance fields such as the play
            // settings or the scale step never carry over from one command to the next. Anything
            // that must persist is kept on the viewBox, or in static fields as
            // ChangeWinWidthOperator does.
            clsVbOperator shOperator = null;

            // Each case only constructs an object, and the command runs later when the caller
            // invokes Operator(). MagnifierSettingOperator is the one case that does its work in
            // the constructor, so Create for MagnifierSetting already shows a modal dialog and
            // blocks until it closes.
            switch (operatorType)
            {
                // NONE, and any enum value that has no case here, leaves shOperator null and is
                // turned into a NoneOperator after the switch.
                case VbShapeOperator.NONE:
                    break;
                /*伪彩*/
                case VbShapeOperator.BugnosColor:
                    shOperator = new BugnosOperator(viewBox);
                    break;
                /*清除伪彩*/
                case VbShapeOperator.ClearBugnosColor:
                    shOperator = new ClearBugnosColorOperator(viewBox);
                    break;
                /*调整当前图片窗宽位*/
                case VbShapeOperator.SetWinWidth:
                    shOperator = new ChangeWinWidthOperator(viewBox);
                    break;
                /*调整全部图片窗宽位*/
                case VbShapeOperator.SetWinWidthAll:
                    shOperator = new SetWinWidthAllOperator(viewBox);
                    break;
                /*缩放图片*/
                case VbShapeOperator.ScaleImage:
                    shOperator = new ScaleImageOperator(viewBox);
                    break;
                /*统一缩放对应全部图像*/
                case VbShapeOperator.ScaleOffSetAll:
                    shOperator = new ScaleOffSetAllOperator(viewBox);
                    break;
                /*调整图像自动适应窗口*/
                case VbShapeOperator.AutoFit:
                    shOperator = new AutoFitOperator(viewBox);
                    break;
                /*恢复图像原状*/
                case VbShapeOperator.RevertImage:
                    shOperator = new RevertImageOperator(viewBox);
                    break;
                /*清除全部图像*/
                case VbShapeOperator.ClearImageAll:
                    shOperator = new ClearImageAllOperator(viewBox);
                    break;
                /*删除当前形状*/
                case VbShapeOperator.DeleteShape:
                    shOperator = new DelteShapeOperator(viewBox);
                    break;
                /*删除全部形状*/
                case VbShapeOperator.DeleteShapeAll:
                    shOperator = new DeleteShapeAllOperator(viewBox);
                    break;
                /*打开文件*/
                case VbShapeOperator.OpenFile:
                    // OpenFileOperator and SaveOperator do not override Operator(), so running
                    // what these two cases return does only the base no-op.
                    shOperator = new OpenFileOperator(viewBox);
                    break;
                /*保存*/
                case VbShapeOperator.Save:
                    shOperator = new SaveOperator(viewBox);
                    break;
                /*从内存中打开*/
                case VbShapeOperator.DBFile:
                    shOperator = new DBFileOperator(viewBox);
                    break;
                /*向左旋转图像*/
                case VbShapeOperator.RotateLeft:
                    shOperator = new RotateLeftOperator(viewBox);
                    break;
                /*向右旋转图像*/
                case VbShapeOperator.RotateRight:
                    shOperator = new RotateRightOperator(viewBox);
                    break;
                /*水平镜像*/
                case VbShapeOperator.MirrorHorizontal:
                    shOperator = new MirrorHorizontalOperator(viewBox);
                    break;
                /*垂直镜像*/
                case VbShapeOperator.MirrorVertical:
                    shOperator = new MirrorVerticalOperator(viewBox);
                    break;
                /*显示临床信息*/
                case VbShapeOperator.DisplyMackObject:
                    shOperator = new DisplyMackObjectOperator(viewBox);
                    break;
                /*显示dicom图像信息信息*/
                case VbShapeOperator.DisplayDicomInfo:
                    shOperator = new DisplayDicomInfoOperator(viewBox);
                    break;
                /*分屏设置*/
                case VbShapeOperator.SetLayout:
                    shOperator = new SetLayoutOperator(viewBox);
                    break;
                /*计算器*/
                case VbShapeOperator.Calculator:
                    shOperator = new CalculatorOperator(viewBox);
                    break;
                /*报告*/
                case VbShapeOperator.SendReport:
                    // SendReportOperator has an empty Operator(), and CommentOperator further down
                    // has no override, so both of these commands do nothing when run.
                    shOperator = new SendReportOperator(viewBox);
                    break;
                /*反相*/
                case VbShapeOperator.ReversedPhase:
                    shOperator = new ReversedPhaseOperator(viewBox);
                    break;
                /*设置点阵文本的字体的属性*/
                case VbShapeOperator.SetDicomTextFont:
                    shOperator = new SetDicomTextFontOperator(viewBox);
                    break;
                /*设置默认窗宽,窗位*/
                case VbShapeOperator.SetDefaultWinWidth:
                    shOperator = new SetDefaultWinWidthOperator(viewBox);
                    break;
                /*播放*/
                case VbShapeOperator.Play:
                    shOperator = new PlayOperator(viewBox);
                    break;
                /*选择当前所有图片*/
                case VbShapeOperator.SelectAllImage:
                    shOperator = new SelectAllImageOperator(viewBox);
                    break;
                /*窗宽窗位设置*/
                case VbShapeOperator.WindowLevel:
                    shOperator = new SetWindowLevelOperator(viewBox);
                    break;
                /*评论*/
                case VbShapeOperator.Comment:
                    shOperator = new CommentOperator(viewBox);
                    break;
                /*工具*/
                case VbShapeOperator.Tool:
                    shOperator = new ToolOperator(viewBox);
                    break;
                /*体绘制*/
                case VbShapeOperator.VRT:
                    shOperator = new VRTOperator(viewBox);
                    break;
                case VbShapeOperator.OpenSerial:
                    shOperator = new OpenSerialOperator(viewBox);
                    break;
                case VbShapeOperator.ClearCell:
                    shOperator = new ClearCellOperator(viewBox);
                    break;
                case VbShapeOperator.MIP:
                    shOperator = new MIPOperator(viewBox);
                    break;
                /*调用GPU加速*/
                case VbShapeOperator.GPU:
                    shOperator = new GPUOperator(viewBox);
                    break;
                /*调用体绘制左*/
                case VbShapeOperator.TihuiLeft:
                    shOperator = new TihuiLeftOperator(viewBox);
                    break;
                /*MPR*/
                case VbShapeOperator.MPR:
                    shOperator = new MPROperator(viewBox);
                    break;
                /*放大镜*/
                case VbShapeOperator.Magnifier:
                    shOperator = new MagnifierOperator(viewBox);
                    break;
                /*放大镜设置*/
                case VbShapeOperator.MagnifierSetting:
                    shOperator = new MagnifierSettingOperator(viewBox);
                    break;
                /*dcm转BMP*/
                case VbShapeOperator.DcmtoBmp:
                    shOperator = new DcmtoBmp(viewBox);
                    break;
                case VbShapeOperator.BurnActiveShape:
                    shOperator = new BurnActiveShape(viewBox);
                    break;
                /*合并List块*/
                case VbShapeOperator.Megre:
                    shOperator = new SetMegreOperator(viewBox);
                    break;
                /*分割list块*/
                case VbShapeOperator.RemoveMerge:
                    shOperator = new RemoveMerge(viewBox);
                    break;
                                        
                default:
                    break;
            }
            /*如果没有操作,默认NONE*/
            if (shOperator == null)
            {
                // Because of this fallback, callers can call Operator() on the result without a
                // null check, and unmapped commands simply do nothing.
                shOperator = new NoneOperator(viewBox);
            }
            return shOperator;
        }
    }

    /// <summary>
    /// 实体操作
    /// </summary>
    public abstract class clsVbOperator
    {
        /// <summary>
        /// 控件
        /// </summary>
        protected ctlViewBox m_viewBox;

        /// <summary>
        /// 实体操作构造函数
        /// </summary>
        /// <param name="viewBox">控件</param>
        public clsVbOperator(ctlViewBox viewBox)
        {
            // Every subclass hands its viewer to this constructor, and nothing in the base
            // replaces m_viewBox later, so an operator always acts on the viewer it was created
            // for.
            this.m_viewBox = viewBox;
        }

        /// <summary>
        /// 操作
        /// </summary>
        public virtual void Operator()
        {
            // This is the default used by subclasses that do not override it, such as
            // SaveOperator, OpenFileOperator, CommentOperator and MagnifierSettingOperator. For
            // them, running the command has no effect.
            return;
        }

        /// <summary>
        /// 高质量
        /// </summary>
        protected void ApplyHighQuality()
        {
            // Requests the canvas's high-quality render with argument 0. Operators call it after
            // they change colour, window, zoom, font or orientation, so the image is re-rendered
            // once at the end of each command.
            this.m_viewBox.ViewBox.ApplyHqiService(0);
        }

        /// <summary>
        /// 刷新中文信息
        /// </summary>
        protected void RefreshChineseInfo()
        {
            // GetImageCount() is read again on every pass. The try/catch sits inside the loop, so
            // a failing setter skips only the remaining setters for that image, and the loop still
            // moves on to the next one.
            for (int i = 0; i < m_viewBox.ViewBox.GetImageCount(); i++)
            {
                try
                {
                    // The institute name, patient name and sex from PatientInfo are written to
                    // every image, not just the active one.
                    this.m_viewBox.ViewBox.SetChineseInstituteName(i, m_viewBox.PatientInfo.HjalririaName);
                    this.m_viewBox.ViewBox.SetPatientChineseName(i, m_viewBox.PatientInfo.PatientName);
                    this.m_viewBox.ViewBox.SetPatientChineseSex(i, m_viewBox.PatientInfo.Sex);
                    // When Age is null, SetPatientAge is not called for that image at all.
                    if (m_viewBox.PatientInfo.Age != null)
                    {
                        this.m_viewBox.ViewBox.SetPatientAge(i, m_viewBox.PatientInfo.Age);
                    }
                }
                catch
                {
                }
            }
            // A single Refresh after the loop redraws the canvas once, instead of once per image.
            this.m_viewBox.ViewBox.Refresh();
        }

        /// <summary>
        /// Converts a size in points to pixels at 96 per inch, using 72 points to the inch. A 12 pt
        /// font gives 12/72*96 = 16.
        /// </summary>
        public float m_fltGetHeight(Font p_fnt)
        {
            return (p_fnt.Size / 72) * 96;
        }
        public Int32 m_intGetHeight(Font p_fnt)
        {

            // Does the same conversion, then rounds with Convert.ToInt32, which goes to the
            // nearest integer with ties to even. For example, 9 pt gives 12 and 10.5 pt gives 14.
            return Convert.ToInt32((p_fnt.Size / 72) * 96);
        }

        protected void SetDefaultLayout(string filmType)
        {
            // Every branch passes the same arrangement string to Arrange2, so the film type only
            // changes the font of the DICOM text overlay. Font.Height, which is the font's line
            // spacing in pixels, is what is passed as the height.
            switch (filmType)
            {
                /*CR*/
                case "DX":
                    // DX and any unlisted film type use DefaultFont as it is.
                    this.m_viewBox.ViewBox.Arrange2("STANDARD\\2,2");
                    Font m_fnt = m_viewBox.DefaultFont;
                    this.m_viewBox.axViewBox.SetDcmInfoDisplayFont(m_fnt.Height, m_fnt.Name);
                    break;
                /*CT*/
                case "CT":
                    this.m_viewBox.ViewBox.Arrange2("STANDARD\\2,2");
                    // CT and MR shrink the default font by 4 points. The Font constructor throws
                    // ArgumentException when the size is not positive, so a DefaultFont of 4 pt or
                    // less would throw here.
                    Font m_fnt_2 = new Font(m_viewBox.DefaultFont.Name, m_viewBox.DefaultFont.Size - 4);
                    this.m_viewBox.axViewBox.SetDcmInfoDisplayFont(m_fnt_2.Height, m_fnt_2.Name);
                    break;
                /*MR*/
                case "MR":
                    this.m_viewBox.ViewBox.Arrange2("STANDARD\\2,2");
                    Font m_fnt_3 = new Font(m_viewBox.DefaultFont.Name, m_viewBox.DefaultFont.Size - 4);
                    this.m_viewBox.axViewBox.SetDcmInfoDisplayFont(m_fnt_3.Height, m_fnt_3.Name);
                    break;
                default:
                    this.m_viewBox.ViewBox.Arrange2("STANDARD\\2,2");
                    Font m_fnt_4 = m_viewBox.DefaultFont;
                    this.m_viewBox.axViewBox.SetDcmInfoDisplayFont(m_fnt_4.Height, m_fnt_4.Name);
                    break;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        protected void Init()
        {
            /*刷新中文信息*/
            this.RefreshChineseInfo();
            /*设置默认界面*/
            this.SetDefaultLayout(m_viewBox.FilmType);
            /*自适应图像*/
            m_viewBox.ViewBox.CellsAutoFit();
            /*设置当前的缩放值*/
            float fltHZoom = 1f;
            // The order matters: the zoom is read back only after CellsAutoFit. That way ScaleRate
            // starts at the fitted zoom of the active cell, not at the 1f placeholder. GetCellGt
            // also fills the two offsets, but only the zoom is stored. DBFileOperator calls Init
            // after loading images.
            int intOffsetX = 0;
            int intOffsetY = 0;
            m_viewBox.ViewBox.GetCellGt(this.m_viewBox.Current.m_activeCellIndex, ref fltHZoom, ref intOffsetX, ref intOffsetY);
            m_viewBox.ScaleRate = fltHZoom;

            /*刷新*/
            m_viewBox.Refresh();
        }

        /// <summary>
        /// The base version returns an empty string. SaveOperator and OpenFileOperator declare a
        /// method with the same name that hides this one, since it is not virtual. Which version
        /// runs therefore depends on the declared type of the reference. Both subclass versions
        /// return strpath, which nothing assigns after its initializer.
        /// </summary>
        public string m_strGetFileName()
        {
            return "";
        }

    }

    /// <summary>
    /// 播放
    /// </summary>
    public class PlayOperator : clsVbOperator
    {
        internal System.Threading.Thread player;
        /// <summary>
        /// 图像数
        /// </summary>
        public Int32 imageCount = 0;
        /// <summary>
        /// 播放速度:几十毫秒;
        /// </summary>
        public Int32 interval = 1000;
        /// <summary>
        /// 开始图像
        /// </summary>
        public Int32 start = 0;
        /// <summary>
        /// 结束图像
        /// </summary>
        public Int32 end = 5;

        /// <summary>
        /// 播放构造函数
        /// </summary>
        /// <param name="viewBox">控件</param>
        public PlayOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// 轮播
        /// </summary>
        private void m_mthPlayMovie()
        {
            // Playback steps the active cell through its images. First it steps back as many times
            // as the current image index to reach image 0. Then it steps forward start times. Then
            // it makes one timed step for each value from start up to end-1.
            int intActiveCellIndex = this.m_viewBox.axViewBox.GetActiveCellIndex();
            /*当前图像索引*/
            int intCurImgIndex = this.m_viewBox.axViewBox.GetImageIndexOfCell(intActiveCellIndex);
            /*先把图像帖到第一张*/
            for (int j = 0; j < intCurImgIndex; j++)
            {
                // Example: current image 3, start 2, end 5 gives three Stack(-1) calls, then two
                // Stack(1) calls, then three timed Stack(1) calls, ending on image 5.
                this.m_viewBox.axViewBox.Stack(-1);
            }
            /*播放到开始的图像*/
            for (int i = 0; i < start; i++)
            {
                this.m_viewBox.axViewBox.Stack(1);
            }
            // Thread.Sleep takes milliseconds, so the default interval of 1000 waits one second
            // before each step. Sleep blocks whichever thread runs this loop, so the three steps
            // in the example take about three seconds. When end is not greater than start, no
            // timed steps happen.
            for (int s = start; s < end; s++)
            {
                System.Threading.Thread.Sleep(this.interval);
                this.m_viewBox.axViewBox.Stack(1);
            }
        }
        /// <summary>
        /// 轮播设置
        /// </summary>
        public override void Operator()
        {
            /*轮播设置*/
            frmPlaySetting m_frmSetting = new frmPlaySetting(m_viewBox);
            // Operator() does not play anything itself. It gives frmPlaySetting the viewer's DICOM
            // data and window table, then waits modally for the form to close.
            m_frmSetting.m_lstData = m_viewBox.DicomData;
            m_frmSetting.m_dtWinWidthData = m_viewBox.WinWidthData;
            m_frmSetting.ShowDialog();

        }
    }

    /// <summary>
    /// 反相
    /// </summary>
    public class ReversedPhaseOperator : clsVbOperator
    {

        /// <summary>
        /// 反相伪彩构造函数
        /// </summary>
        /// <param name="viewBox">控件</param>
        public ReversedPhaseOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            VbCurrentInfo current = this.m_viewBox.Current;
            float[] p_arrBogon = this.m_viewBox.m_arrBogusColor;
            int intIndex = current.m_activeCellIndex;
            /*判断图像数是否为零*/
            if (m_viewBox.axViewBox.GetImageCount() == 0) return;

            // Toggles the active cell between BogusColor mode 1 and mode 0, using the cell's
            // blnBugnosOperator flag as the current state. BugnosOperator also sets this flag, so
            // after a pseudo-colour drag the next call here resets the cell to mode 0 rather than
            // applying mode 1. The early return for zero images comes before Cells is indexed.
            if (this.m_viewBox.Cells[intIndex].blnBugnosOperator)
            {
                this.m_viewBox.ViewBox.BogusColor(intIndex, 0);
                this.m_viewBox.Cells[intIndex].blnBugnosOperator = false;
            }
            else
            {
                this.m_viewBox.ViewBox.BogusColor(intIndex, 1);
                this.m_viewBox.Cells[intIndex].blnBugnosOperator = true;
            }

            /*高质量*/
            ApplyHighQuality();

        }

    }

    /// <summary>
    /// 伪彩
    /// </summary>
    public class BugnosOperator : clsVbOperator
    {
        /// <summary>
        /// 伪彩构造函数
        /// </summary>
        /// <param name="viewBox">控件</param>
        public BugnosOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            VbCurrentInfo current = this.m_viewBox.Current;
            float[] p_arrBogon = this.m_viewBox.m_arrBogusColor;
            AxVBox p_vboxCanvas = m_viewBox.ViewBox;
            int intIndex = current.m_activeCellIndex;

            // The cell is marked as pseudo-coloured before any step is taken. From the first call
            // on, RevertImageOperator and ReversedPhaseOperator therefore treat it as coloured.
            this.m_viewBox.Cells[intIndex].blnBugnosOperator = true;
            // The direction comes from the sign of offsetX+offsetY. A drag of (3,-5) sums to -2
            // and steps down, while (3,-1) or (0,0) steps up. The per-cell value moves by 0.2 per
            // call and is truncated toward zero by the int cast, so it takes several calls before
            // the mode sent to BogusColor changes.
            if (current.m_offsetX + current.m_offsetY < 0)
            {
                // Stepping down wraps around: at 0 or below, the value jumps to 12 and then drops
                // to 11.8, which is sent as 11.
                if (p_arrBogon[intIndex] <= 0) p_arrBogon[intIndex] = 12;
                p_arrBogon[intIndex] -= 0.2f;
                p_vboxCanvas.BogusColor(intIndex, (int)p_arrBogon[intIndex]);
            }
            else
            {
                // Stepping up wraps around: at 11 or above, the value jumps to -1 and then rises
                // to -0.8, which truncates to 0. The modes sent therefore always stay between 0
                // and 11.
                if (p_arrBogon[intIndex] >= 11) p_arrBogon[intIndex] = -1;
                p_arrBogon[intIndex] += 0.2f;
                p_vboxCanvas.BogusColor(intIndex, (int)p_arrBogon[intIndex]);
            }
            /*高质量*/
            ApplyHighQuality();
            // Each call takes at least 100 ms because of this sleep on the calling thread.
            System.Threading.Thread.Sleep(100);
        }
    }

    /// <summary>
    /// 清除伪彩
    /// </summary>
    public class ClearBugnosColorOperator : clsVbOperator
    {

        /// <summary>
        /// 清除伪彩构造函数
        /// </summary>
        /// <param name="viewBox">控件</param>
        public ClearBugnosColorOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {

            VbCurrentInfo current = this.m_viewBox.Current;
            // Only the active cell is set back to mode 0. The blnBugnosOperator flag and the
            // stored step in m_arrBogusColor are left as they were.
            this.m_viewBox.ViewBox.BogusColor(current.m_activeCellIndex, 0);
            /*高质量*/
            ApplyHighQuality();

        }
    }

    /// <summary>
    /// 调整当前图片窗宽
    /// </summary>
    public class ChangeWinWidthOperator : clsVbOperator
    {
        /// <summary>
        /// These totals are static, so drag offsets keep adding up across the fresh instances
        /// Create makes for each event, and across every viewer control in the process.
        /// </summary>
        private static Int32 m_intX = 0;
        private static Int32 m_intY = 0;
        /// <summary>
        /// 调整当前图片窗宽
        /// </summary>
        /// <param name="viewBox">控件</param>
        public ChangeWinWidthOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            VbCurrentInfo current = this.m_viewBox.Current;
            // Each call adds the current drag offsets to the running totals before any threshold
            // test.
            m_intX += current.m_offsetX;
            m_intY += current.m_offsetY;

            int intIndex = current.m_activeCellIndex;

            // Nothing is applied until one of the totals exceeds 10 in magnitude. For example,
            // three moves of (4,1) give totals of 12 and 3, so the change is applied on the third
            // move.
            if (Math.Abs(m_intX) > 10 || Math.Abs(m_intY) > 10)
            {
                // Holding Ctrl doubles both totals before they are used, so 12 becomes 24.
                if (this.m_viewBox.IsCtrl)
                {
                    m_intX += m_intX;
                    m_intY += m_intY;
                }
                float fltWidth = 0;
                float fltCenter = 0;

                // The width that chooses the multiplier is read from cell 0. When that width is
                // above 1000 the deltas are tripled, so 24 becomes 72. Otherwise they are passed
                // as they are.
                m_viewBox.ViewBox.GetCellWindow(0, ref fltWidth, ref fltCenter);
                if (fltWidth > 1000)
                    this.m_viewBox.ViewBox.WindowEx((uint)intIndex, 3 * m_intX, 3 * m_intY);
                else
                    this.m_viewBox.ViewBox.WindowEx((uint)intIndex, m_intX, m_intY);

                // With Alt held, SetWindowAll runs after the change to the active cell.
                if (this.m_viewBox.IsAlt) this.m_viewBox.SetWindowAll();

                // The totals are cleared only after a change is applied, so movement below the
                // threshold carries over into the next call instead of being dropped.
                m_intX = 0;
                m_intY = 0;
                /*高质量*/
                ApplyHighQuality();
            }
        }
    }
    /// <summary>
    /// 调整图像全部窗宽
    /// </summary>
    public class SetWinWidthAllOperator : clsVbOperator
    {
        /// <summary>
        /// 调整图像窗宽
        /// </summary>
        /// <param name="viewBox">控件</param>
        public SetWinWidthAllOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            /*是否有图像*/
            if (this.m_viewBox.axViewBox.GetImageIndexOfCell(this.m_viewBox.Current.m_activeCellIndex) == -1)
            {
                // GetImageIndexOfCell returns -1 when the active cell holds no image; in that case
                // no window is copied and no render happens.
                return;
            }
            else
            {
                this.m_viewBox.SetWindowAll();
                /*高质量*/
                ApplyHighQuality();
            }
        }
    }
    /// <summary>
    /// 设置点阵文本的字体属性。包括字体，大小。
    /// </summary>
    public class SetDicomTextFontOperator : clsVbOperator
    {
        public SetDicomTextFontOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            // The dialog opens on DefaultFont, but the chosen font is not written back to
            // DefaultFont; only the overlay font on the control changes. The height is sent in
            // pixels through m_intGetHeight, so 12 pt is sent as 16. On Cancel nothing changes.
            FontDialog fdg = new FontDialog();
            fdg.Font = m_viewBox.DefaultFont;
            if (fdg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.m_viewBox.axViewBox.SetDcmInfoDisplayFont(m_intGetHeight(fdg.Font), fdg.Font.Name);
                /*高质量*/
                ApplyHighQuality();
            }
        }

    }

    /// <summary>
    /// 设置窗口窗位
    /// </summary>
    public class SetWindowLevelOperator : clsVbOperator
    {
        public SetWindowLevelOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {

            // Nothing happens when WinWidthData is null, when no command control is current, or
            // when no row matches. The lookup key is the Tag text of the current command control.
            if (m_viewBox.WinWidthData != null)
            {
                String m_sPart = String.Empty;

                if (null != m_viewBox.m_ctlCurrentCmd)
                {
                    m_sPart = m_viewBox.m_ctlCurrentCmd.Tag.ToString();
                }
                else
                {
                    return;
                }
                String[] intWindowLevel = null;
                Int32 intWindow = 0;
                Int32 intLevel = 0;
                /*设置当前窗口方式*/
                int intActiveCellIndex = this.m_viewBox.axViewBox.GetActiveCellIndex();
                /*1.找到数据源设置*/
                foreach (System.Data.DataRow dtr in m_viewBox.WinWidthData.Rows)
                {
                    // Rows are scanned in order, and only the first row whose column 0 contains
                    // the key as a substring is used. A key of "Head" therefore also matches "Head
                    // CT", and an empty key matches the first row.
                    if (dtr[0].ToString().Contains(m_sPart))
                    {
                        // Column 1 holds width and level separated by a comma. For example,
                        // "400,40" sets window 400 and level 40 on the active cell.
                        intWindowLevel = dtr[1].ToString().Split(new Char[] { ',' });
                        // A value that does not parse, or a missing second part, is swallowed
                        // here. ApplyHighQuality and the return still run, so the scan stops at
                        // the first matching row whether or not the window was set.
                        try
                        {
                            intWindow = Convert.ToInt32(intWindowLevel[0]);
                            intLevel = Convert.ToInt32(intWindowLevel[1]);

                            this.m_viewBox.axViewBox.SetCellWindow(intActiveCellIndex, intWindow, intLevel);
                        }
                        catch
                        {
                        }
                        /*高质量*/
                        ApplyHighQuality();
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 设置默认窗宽
    /// </summary>
    public class SetDefaultWinWidthOperator : clsVbOperator
    {
        public SetDefaultWinWidthOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            // The dialog is filled from the viewer's window table. Only on OK are its DeltaWidth
            // and DeltaCenter passed to Window for the active cell; the drag path in
            // ChangeWinWidthOperator uses WindowEx instead.
            frmWinWidthSetting p_frm = new frmWinWidthSetting();
            p_frm.m_mthInitData(this.m_viewBox.WinWidthData);
            if (p_frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                /*当前活动图像*/
                int intCurrent = m_viewBox.Current.m_activeCellIndex;

                int intDeltaWidth = p_frm.DeltaWidth;
                int intDeltaCenter = p_frm.DeltaCenter;

                /*设置窗宽*/
                this.m_viewBox.ViewBox.Window((uint)intCurrent,
                    intDeltaWidth, intDeltaCenter);
                /*高质量*/
                ApplyHighQuality();
            }
        }

    }

    /// <summary>
    /// 缩放图像
    /// </summary>
    public class ScaleImageOperator : clsVbOperator
    {
        /// <summary>
        /// 缩放倍率
        /// </summary>
        float m_fltDefaultScaleRate = 0.02f;
        /// <summary>
        /// 缩放图像构造函数
        /// </summary>
        /// <param name="viewBox">控件</param>
        public ScaleImageOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            VbCurrentInfo current = this.m_viewBox.Current;
            // The step is chosen on every call before it is used, so the 0.02 initializer never
            // serves as a step. The step is 0.003 with Ctrl held and 0.01 otherwise.
            if (m_viewBox.IsCtrl)
            {
                m_fltDefaultScaleRate = 0.003f;
            }
            else
            {
                m_fltDefaultScaleRate = 0.01f;
            }

            int intIndex = current.m_activeCellIndex;
            float fltHZoom = 1f;
            int intOffsetX = 0;
            int intOffsetY = 0;
            // Zoom and offsets are read from the control's current state for the cell, not from
            // ScaleRate, so zoom changes made by other operators are picked up.
            m_viewBox.ViewBox.GetCellGt(intIndex, ref fltHZoom, ref intOffsetX, ref intOffsetY);

            /*放大*/
            if (current.m_offsetX > 0 || current.m_offsetY > 0)
            {
                // Any positive offset zooms in. For example, zoom 1.0 with a drag of (5,0) and no
                // Ctrl becomes 1.01.
                fltHZoom = fltHZoom + m_fltDefaultScaleRate;
            }

            // Shrinking is refused once the zoom is 0.15 or less. From 0.155, one step of 0.01
            // reaches 0.145, and after that the zoom stops going down. A drag with one positive
            // and one negative offset passes both tests, so the zoom rises and falls by the same
            // step and ends where it started.
            if ((current.m_offsetY < 0 || current.m_offsetX < 0) && fltHZoom > 0.15)
            {
                fltHZoom = fltHZoom - m_fltDefaultScaleRate;
            }

            // The viewer's ScaleRate and offsets are updated to match the control. The offsets are
            // copied back unchanged, since only the zoom is modified here.
            this.m_viewBox.ScaleRate = fltHZoom;
            this.m_viewBox.OffsetX = intOffsetX;
            this.m_viewBox.OffsetY = intOffsetY;

            m_viewBox.ViewBox.Manify((uint)intIndex, fltHZoom);

            /*高质量*/
            ApplyHighQuality();

        }
    }


    /// <summary>
    /// 全部缩放统一参数
    /// </summary>
    public class ScaleOffSetAllOperator : clsVbOperator
    {
        public ScaleOffSetAllOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            /*当前活动图像*/
            int intCurrent = this.m_viewBox.Current.m_activeCellIndex;
            // Stops when the active cell holds no image.
            if (this.m_viewBox.axViewBox.GetImageIndexOfCell(intCurrent) == -1)
            {
                return;
            }

            /*以当前缩放大小为准*/
            float fltHZoom = 1f;
            int intOffsetX = 0;
            int intOffsetY = 0;

            this.m_viewBox.ViewBox.GetCellGt(intCurrent, ref fltHZoom, ref intOffsetX, ref intOffsetY);
            // The active cell's zoom and offsets are copied to cells 0 through m_intCellCnt-1,
            // including the active cell itself. A zoom of 0 or less copies nothing.
            if (fltHZoom > 0)
            {
                /*设置全部图像为当前图像的参数*/
                for (int i = 0; i < this.m_viewBox.m_intCellCnt; i++)
                {
                    this.m_viewBox.ViewBox.SetCellGt(i, fltHZoom, intOffsetX, intOffsetY);
                }
            }
            /*全局*/
            this.m_viewBox.ScaleRate = fltHZoom;
            // The viewer-wide zoom and offsets are set even when the zoom was not positive and no
            // cell was changed.
            this.m_viewBox.OffsetX = intOffsetX;
            this.m_viewBox.OffsetY = intOffsetY;
        }
    }


    /// <summary>
    /// 自动适应窗口
    /// </summary>
    public class AutoFitOperator : clsVbOperator
    {
        /// <summary>
        /// 自动适应窗口构造函数
        /// </summary>
        /// <param name="viewBox">控件</param>
        public AutoFitOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            // Fits every cell, not just the active one. It then renders in high quality and
            // redraws with DRefresh.
            m_viewBox.ViewBox.CellsAutoFit();
            /*高质量*/
            ApplyHighQuality();
            m_viewBox.ViewBox.DRefresh();
        }
    }

    /// <summary>
    /// 恢复初始化状态
    /// </summary>
    public class RevertImageOperator : clsVbOperator
    {
        public RevertImageOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
        /// <summary>
        /// 恢复图像原状
        /// </summary>
        public override void Operator()
        {
            // The active cell's zoom is set to 1 and its offsets to 0 first. A zero return from
            // SetCellGt stops the method before any colour or window is restored.
            int intCurImg = this.m_viewBox.axViewBox.GetActiveCellIndex();

            /*设置当前图像属性*/
            if (this.m_viewBox.axViewBox.SetCellGt(intCurImg, 1, 0, 0) == 0) return;
            // Cells is indexed by the active cell index, so an empty list is checked before that
            // lookup.
            if (m_viewBox.Cells.Count == 0) return;
            CellWindow m_fullWindWidth = m_viewBox.Cells[intCurImg];

            /*是否还原了伪彩色或窗宽窗位*/
            bool blnIsChange = false;
            if (m_fullWindWidth.blnBugnosOperator)
            {
                /*还原原始图像伪彩色*/
                m_viewBox.ViewBox.BogusColor(intCurImg, 0);
                m_fullWindWidth.blnBugnosOperator = false;
                blnIsChange = true;
            }
            // A stored width of 0 means no window was saved for this cell. Otherwise the saved
            // width and centre are applied again with Window.
            if (m_fullWindWidth.fltWidth != 0)
            {
                /*还原原始窗宽窗位*/
                m_viewBox.ViewBox.Window((uint)intCurImg, m_fullWindWidth.fltWidth, m_fullWindWidth.fltCenter);
                blnIsChange = true;
            }
            // The high-quality render and redraw run only when colour or window was restored. When
            // only the zoom was reset, neither is called here.
            if (blnIsChange)
            {
                /*高质量*/
                m_viewBox.ViewBox.ApplyHqiService(0);
                m_viewBox.ViewBox.DRefresh();
            }
        }
    }

    /// <summary>
    /// 清除全部图像
    /// </summary>
    public class ClearImageAllOperator : clsVbOperator
    {
        public ClearImageAllOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            // Clears all image data first, then resets every cell. No high-quality pass or redraw
            // follows in this method.
            m_viewBox.ViewBox.ClearData();
            /*初始化新的cell*/
            m_viewBox.ViewBox.ResetAllCells();
        }
    }

    /// <summary>
    /// 删除当前图像全部形状
    /// </summary>
    public class DeleteShapeAllOperator : clsVbOperator
    {
        public DeleteShapeAllOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {

            // Only shapes on the active cell are removed. That cell is refreshed first, and then
            // the whole display is redrawn.
            VbCurrentInfo current = this.m_viewBox.Current;
            /*删除文本*/
            m_viewBox.ViewBox.DeleteCellShapes(current.m_activeCellIndex);

            /*刷新单张图像*/
            m_viewBox.ViewBox.CellRefresh(current.m_activeCellIndex);
            m_viewBox.ViewBox.DRefresh();
        }
    }


    /// <summary>
    /// 删除当前形状
    /// </summary>
    public class DelteShapeOperator : clsVbOperator
    {
        public DelteShapeOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            VbCurrentInfo current = this.m_viewBox.Current;
            // The shape index is cast to uint. In C#'s default unchecked context, a negative index
            // such as -1 becomes 4294967295. Only the active cell is refreshed afterwards.
            m_viewBox.ViewBox.DeleteShape((uint)current.m_activeCellIndex, (uint)current.m_activeShapeIndex);  
            m_viewBox.ViewBox.CellRefresh(current.m_activeCellIndex);
        }
    }

    /// <summary>
    /// 选择全部图像
    /// </summary>
    public class SelectAllImageOperator : clsVbOperator
    {

        public SelectAllImageOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
        public override void Operator()
        {

            // IsSelectAll holds the toggle state. Turning it on first clears any single selections
            // and then selects all images; turning it off only deselects.
            if (!m_viewBox.IsSelectAll)
            {
                m_viewBox.IsSelectAll = true;
                /*首先撤消全部单图像选择*/
                m_viewBox.ViewBox.DeselectAllVisualIMagesStream();
                /*指明全部选择*/
                m_viewBox.ViewBox.SelectAllVisualImagesStream();
            }
            else
            {
                m_viewBox.IsSelectAll = false;
                m_viewBox.ViewBox.DeselectAllVisualIMagesStream();
            }

        }
    }


    /// <summary>
    /// 保存
    /// </summary>
    public class SaveOperator : clsVbOperator
    {
        /// <summary>
        /// This class does not override Operator(), so running it does nothing. strpath keeps its
        /// empty initial value.
        /// </summary>
        string strpath = "";
        public SaveOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// Hides the base m_strGetFileName rather than overriding it, so a call through a
        /// clsVbOperator reference runs the base version instead.
        /// </summary>
        public string m_strGetFileName()
        {
            return strpath;
        }
    }
    /// <summary>
    /// 从文件中打开DCM
    /// </summary>
    public class OpenFileOperator : clsVbOperator
    {
        /// <summary>
        /// Same pattern as SaveOperator: there is no Operator() override, and strpath stays empty.
        /// </summary>
        string strpath = "";
        public OpenFileOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public string m_strGetFileName()
        {
            return strpath;
        }

    }
    /// <summary>
    /// 从内存中打开文件
    /// </summary>
    public class DBFileOperator : clsVbOperator
    {
        public DBFileOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            // When DicomData is null, the display is left untouched. An empty list still clears
            // the canvas and runs Init.
            List<object> data = m_viewBox.DicomData;

            if (data == null) return;

            // Existing images are cleared first, and then each list item is added as a stream in
            // list order.
            m_viewBox.ViewBox.ClearData();
            foreach (object item in data)
                m_viewBox.ViewBox.AddImageFromStream(item);


            /*初始化*/
            Init();
            // After Init has set the names, layout, fit and ScaleRate, the canvas is refreshed.
            // Then m_mthInitWinWidth is called on the viewer, and the final high-quality pass
            // runs.
            m_viewBox.ViewBox.Refresh();
            m_viewBox.m_mthInitWinWidth();
            /*高质量*/
            ApplyHighQuality();
        }
    }

    /// <summary>
    /// 分屏设置
    /// </summary>
    public class SetLayoutOperator : clsVbOperator
    {
        public SetLayoutOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {

            // The layout form receives the viewer itself. On OK the viewer is rendered in high
            // quality and marked as no longer in single view; on Cancel nothing changes here.
            frmLayout m_frmLayout = new frmLayout(this.m_viewBox);

            if (m_frmLayout.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                /*高质量*/
                ApplyHighQuality();
                m_viewBox.m_blnSingleView = false;
            }
        }
    }

    /// <summary>
    /// 向右旋转图像
    /// </summary>
    public class RotateRightOperator : clsVbOperator
    {
        /// <summary>
        /// 向右旋转图像构造函数
        /// </summary>
        /// <param name="viewBox">控件</param>
        public RotateRightOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            int intIndex = m_viewBox.Current.m_activeCellIndex;

            // -90 turns the image right, and RotateLeftOperator uses +90. A zero return from
            // Rotate stops the method before intRotate changes, so the stored angle counts only
            // successful turns. The angle is summed without wrapping, so four right turns leave
            // -360.
            if (this.m_viewBox.ViewBox.Rotate(intIndex, -90) == 0) return;
            this.m_viewBox.Cells[intIndex].intRotate = this.m_viewBox.Cells[intIndex].intRotate + (-90);
            /*高质量*/
            ApplyHighQuality();

            m_viewBox.ViewBox.CellRefresh(intIndex);
        }
    }

    /// <summary>
    /// 向左旋转图像
    /// </summary>
    public class RotateLeftOperator : clsVbOperator
    {
        /// <summary>
        /// 向左旋转图像构造函数
        /// </summary>
        /// <param name="viewBox">控件</param>
        public RotateLeftOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            int intIndex = m_viewBox.Current.m_activeCellIndex;

            // Same as the right turn, with +90: four left turns leave 360 in intRotate.
            if (this.m_viewBox.ViewBox.Rotate(intIndex, 90) == 0) return;
            this.m_viewBox.Cells[intIndex].intRotate = this.m_viewBox.Cells[intIndex].intRotate + (90);
            /*高质量*/
            ApplyHighQuality();

            m_viewBox.ViewBox.CellRefresh(intIndex);

        }


    }

    /// <summary>
    /// 水平镜像
    /// </summary>
    public class MirrorHorizontalOperator : clsVbOperator
    {

        /// <summary>
        /// 水平镜像
        /// </summary>
        /// <param name="viewBox">控件</param>
        public MirrorHorizontalOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            int intIndex = m_viewBox.Current.m_activeCellIndex;

            // The cell's blnMirrorH flag is flipped only when Mirror returns non-zero, so two
            // successful calls bring it back to its starting value.
            if (this.m_viewBox.ViewBox.Mirror(intIndex, (int)EmsMirrorDirection.ModeHoriz) == 0) return;
            this.m_viewBox.Cells[intIndex].blnMirrorH = !this.m_viewBox.Cells[intIndex].blnMirrorH;
            /*高质量*/
            ApplyHighQuality();

            m_viewBox.ViewBox.CellRefresh(intIndex);

        }
    }

    /// <summary>
    /// 垂直镜像
    /// </summary>
    public class MirrorVerticalOperator : clsVbOperator
    {
        /// <summary>
        /// 垂直镜像
        /// </summary>
        /// <param name="viewBox">控件</param>
        public MirrorVerticalOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            int intIndex = m_viewBox.Current.m_activeCellIndex;
            if (this.m_viewBox.ViewBox.Mirror(intIndex, (int)EmsMirrorDirection.ModeVirt) == 0) return;
            // Mirrors the vertical case: blnMirrorV flips only after Mirror returns non-zero.
            this.m_viewBox.Cells[intIndex].blnMirrorV = !this.m_viewBox.Cells[intIndex].blnMirrorV;
            /*高质量*/
            ApplyHighQuality();

            m_viewBox.ViewBox.CellRefresh(intIndex);

        }
    }

    /// <summary>
    /// 临床数据是否显示
    /// </summary>
    public class DisplyMackObjectOperator : clsVbOperator
    {
        /// <summary>
        /// 临床数据是否显示
        /// </summary>
        /// <param name="viewBox">控件</param>
        public DisplyMackObjectOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            // Flips the viewer's flag and passes the new state to the control as 1 or 0, so the
            // two stay in step.
            bool blnIsDisplayMarkObject = m_viewBox.IsDisplayMarkObject;

            if (blnIsDisplayMarkObject)
            {
                this.m_viewBox.ViewBox.EnableDisplayMarkObjects(0);
                this.m_viewBox.IsDisplayMarkObject = false;
            }
            else
            {
                this.m_viewBox.ViewBox.EnableDisplayMarkObjects(1);
                this.m_viewBox.IsDisplayMarkObject = true;
            }

        }
    }

    /// <summary>
    /// 是否显示Dicom信息
    /// </summary>
    public class DisplayDicomInfoOperator : clsVbOperator
    {
        /// <summary>
        /// 是否显示Dicom信息
        /// </summary>
        /// <param name="viewBox">控件</param>
        public DisplayDicomInfoOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            // Same toggle pattern for the DICOM text overlay: 0 hides it, 1 shows it, and
            // IsDisplayDicomInfo follows the value sent.
            bool blnIsDisplayDicomInfo = this.m_viewBox.IsDisplayDicomInfo;

            if (blnIsDisplayDicomInfo)
            {
                /*显示dicom图像信息非常耗时，去掉它*/
                this.m_viewBox.ViewBox.EnableDisplayDicomInfo(0);
                this.m_viewBox.IsDisplayDicomInfo = false;
            }
            else
            {
                this.m_viewBox.ViewBox.EnableDisplayDicomInfo(1);
                this.m_viewBox.IsDisplayDicomInfo = true;
            }
        }
    }

    /// <summary>
    /// 开启辅助计算
    /// </summary>
    public class CalculatorOperator : clsVbOperator
    {
        public CalculatorOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
            try
            {
                // Any running process whose trimmed name is exactly calc prevents a second launch.
                foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcesses())
                {
                    /*如果已经打开就不再打开*/
                    if (p.ProcessName.Trim() == "calc")
                    {
                        return;
                    }
                }
                // The program is started from the relative path 3rd\calc.exe. Any exception,
                // whether from listing processes or from starting the file, ends in the message
                // box.
                System.Diagnostics.Process.Start("3rd\\calc.exe");
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("无可用计算器!", "JalmeDor");
            }
        }
    }
    /// <summary>
    /// 发送评论
    /// </summary>
    public class SendReportOperator : clsVbOperator
    {

        /// <summary>
        /// 发送评论构造函数
        /// </summary>
        /// <param name="viewBox">控件</param>
        public SendReportOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }


        /// <summary>
        /// 操作
        /// </summary>
        public override void Operator()
        {
        }
    }
    /// <summary>
    /// 评论
    /// </summary>
    public class CommentOperator : clsVbOperator
    {
        /// <summary>
        /// There is no Operator() override here, so this command runs the base no-op.
        /// </summary>
        string strpath = "";
        public CommentOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
    }
    /// <summary>
    /// 清除图像
    /// </summary>
    public class ClearCellOperator : clsVbOperator
    {
        public ClearCellOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            m_viewBox.ViewBox.ClearCell();
        }
    }

    /// <summary>
    /// 系列
    /// </summary>
    public class OpenSerialOperator : clsVbOperator
    {
        public OpenSerialOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            // Forwards to the canvas method of the same name with an empty string. ToolOperator,
            // VRTOperator, MIPOperator, TihuiLeftOperator, GPUOperator and MPROperator follow the
            // same pattern.
            m_viewBox.ViewBox.OpenSerial("");
        }
    }
    /// <summary>
    /// 工具
    /// </summary>
    public class ToolOperator : clsVbOperator
    {
        public ToolOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            m_viewBox.ViewBox.Tool("");
        }
    }
    /// <summary>
    /// 体绘制
    /// </summary>
    public class VRTOperator : clsVbOperator
    {
        public VRTOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            m_viewBox.ViewBox.VRT("");
        }
    }
    /// <summary>
    /// MIP
    /// </summary>
    public class MIPOperator : clsVbOperator
    {
        public MIPOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            m_viewBox.ViewBox.MIP("");
        }
    }
    /// <summary>
    /// 体绘制左
    /// </summary>
    public class TihuiLeftOperator : clsVbOperator
    {
        public TihuiLeftOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            m_viewBox.ViewBox.TihuiLeft("");
        }
    }
    /// <summary>
    /// 体绘制右
    /// </summary>
    public class TihuiRightOperator : clsVbOperator
    {
        public TihuiRightOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// The body is empty, and Create has no case that constructs this class.
        /// </summary>
        public override void Operator()
        {
        }
    }
    /// <summary>
    /// GPU加速
    /// </summary>
    public class GPUOperator : clsVbOperator
    {
        public GPUOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            m_viewBox.ViewBox.GPU("");
        }
    }
    /// <summary>
    /// MPR
    /// </summary>
    public class MPROperator : clsVbOperator
    {
        public MPROperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            m_viewBox.ViewBox.MPR("");
        }
    }
    /// <summary>
    /// 空操作
    /// </summary>
    public class NoneOperator : clsVbOperator
    {
        public NoneOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        /// <summary>
        /// Runs nothing. Create returns this class for NONE and for any value without a case.
        /// </summary>
        public override void Operator()
        {

        }
    }
    /// <summary>
    /// 放大镜
    /// </summary>
    public class MagnifierOperator: clsVbOperator
    {
        public MagnifierOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
        /// <summary>
        /// 开关放大镜
        /// </summary>
        public override void Operator()
        {

            m_viewBox.blnMagnifier = !m_viewBox.blnMagnifier;
            // The flag flips first, so Enable receives the new state. The size is X*2/ratio in
            // integer division: X 100, Y 80 and ratio 2 give 100 by 80, and ratio 3 gives 66 by
            // 53. With a ratio of 0 the size is left as it is.
            m_viewBox.axViewBox.EnablePartialScale(m_viewBox.blnMagnifier);
            /*缩放比例*/
            if (m_viewBox.m_intMagnifierRatio != 0)
                m_viewBox.axViewBox.SetPartialScaleSize(m_viewBox.m_intMagnifierX * 2 / m_viewBox.m_intMagnifierRatio,
                    m_viewBox.m_intMagnifierY * 2 / m_viewBox.m_intMagnifierRatio, (float)m_viewBox.m_intMagnifierRatio);
            // After the high-quality pass, only the active cell is refreshed.
            ApplyHighQuality();
            m_viewBox.axViewBox.CellRefresh(m_viewBox.Current.m_activeCellIndex);
        }

    }
    /// <summary>
    /// 放大镜设置
    /// </summary>
    public class MagnifierSettingOperator: clsVbOperator
    {
        public MagnifierSettingOperator(ctlViewBox viewBox)
            : base(viewBox)
        {

            // All the work happens in the constructor, so the dialog appears as soon as Create
            // builds this operator, and Operator() stays the base no-op. The text boxes start with
            // the viewer's current ratio, X and Y.
            frmMagnifierSetting p_frmSetting = new frmMagnifierSetting();
            p_frmSetting.m_txtRatio.Text = viewBox.m_intMagnifierRatio.ToString();
            p_frmSetting.m_txtX.Text = viewBox.m_intMagnifierX.ToString();
            p_frmSetting.m_txtY.Text = viewBox.m_intMagnifierY.ToString();
            if (p_frmSetting.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // Fields are parsed and stored one at a time. If a later text fails to parse,
                    // the earlier values stay changed and SetPartialScaleSize is skipped. Nothing
                    // here rejects 0 or negative numbers; MagnifierOperator leaves the size as it
                    // is for a ratio of 0.
                    viewBox.m_intMagnifierRatio = Convert.ToInt32(p_frmSetting.m_txtRatio.Text);
                    viewBox.m_intMagnifierX = Convert.ToInt32(p_frmSetting.m_txtX.Text);
                    viewBox.m_intMagnifierY = Convert.ToInt32(p_frmSetting.m_txtY.Text);
                    // Here the X, Y and ratio are sent as entered. MagnifierOperator instead sends
                    // X*2/ratio and Y*2/ratio when it toggles the magnifier on or off.
                    viewBox.axViewBox.SetPartialScaleSize(viewBox.m_intMagnifierX,
                                   viewBox.m_intMagnifierY, (float)viewBox.m_intMagnifierRatio);
                }
                catch
                {
                }
            }

        }

    }
    /// <summary>
    /// DCM转BMP
    /// </summary>
    public class DcmtoBmp : clsVbOperator
    {
        public DcmtoBmp(ctlViewBox viewBox)
            : base(viewBox)
        {

        }

        public override void Operator()
        {
            // The filter offers five extensions, and the chosen path goes to ExportBmpEX whatever
            // extension it has. On Cancel nothing is selected or exported.
            SaveFileDialog fsd = new SaveFileDialog();
            fsd.Filter = "(*.bmp)|*.bmp|(*.dcm)|*.dcm|(*.jpg)|*.jpg|(*.jpeg)|*.jpeg|(*.png)|*.png";
            if (fsd.ShowDialog() == DialogResult.OK)
            {
                string path = fsd.FileName;
                // All images are selected for the export and deselected afterwards. The index
                // passed is the image shown in the active cell, taken from GetImageIndexOfCell,
                // which other operators here test against -1 for an empty cell.
                m_viewBox.ViewBox.SelectAllImages();
                m_viewBox.ViewBox.ExportBmpEX(path, m_viewBox.ViewBox.GetImageIndexOfCell(m_viewBox.ViewBox.GetActiveCellIndex()));
                m_viewBox.ViewBox.DeselectAllImages();
            }
        }
    }

    public class BurnActiveShape : clsVbOperator
    {
        public BurnActiveShape(ctlViewBox viewBox)
            : base(viewBox)
        {

        }
        public override void Operator()
        {
            // Passes the active cell and the literal 1 to Mirror. No Cells flag is updated, the
            // return value is not checked, and no refresh or high-quality pass follows.
            int curindex = m_viewBox.ViewBox.GetActiveCellIndex();
            m_viewBox.ViewBox.Mirror(curindex, 1);
        }
    }
}

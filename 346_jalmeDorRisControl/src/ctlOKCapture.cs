/*
 * Drives a capture board through clsOkapi32 calls, so that the board shows live video inside this
 * control and saves single frames as numbered JPG files. m_blnStart opens the board, keeps the
 * control's window handle and starts live display into that window. Pause, resume, the settings
 * dialog and snapping all stop and then restart that live display on the same hBoard and hWnd, so
 * m_blnStart must run before any of them. m_blnSnap grabs a frame into the board buffer, writes it
 * under strFilePath with a name from m_mthGenerateFilesName, and raises CapturedEvent through
 * m_mthCaptured. m_mthClose stops capture and then releases the board.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// <para>标题: OK 视频采集组件</para>
    /// <para>说明: </para>
    /// <para>功能: 完成视频采集功能</para>
    /// <para>创建日期: 2008-04-23</para>
    /// </summary>
    public class ctlOKCapture : UserControl ,ICapture
    {
        /// <summary>
        /// Default name in the same pattern that m_mthGenerateFilesName produces: OK, three digits,
        /// then .JPG. The methods here build their names through that method instead of reading
        /// this field.
        /// </summary>
        public string szFileName = "OK001.JPG";
        /// <summary>
        /// 截取图像事件
        /// </summary>
        public event EventHandler<CapturedEventArgs> CapturedEvent; 
        /// <summary>
        /// 采集模式
        /// </summary>
        private CaptureMode m_enuCaptureMode;
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ctlOKCapture()
        {
            InitializeComponent();
            m_blnIsWorking = false;
            // lIndex starts at -1 and is passed by ref to okOpenBoard in m_blnStart, so that call
            // can write a value back into it.
            lIndex = -1;
        }
        #region 常量定义
        /// <summary>
        /// Constants for okSetCaptureParam函数, enumerate cases
        /// (from Oki.h file)
        /// </summary>
        const UInt16 CAPTURE_RESETALL = 0;
        /// <summary>
        /// Selectors for okSetCaptureParam. Every call in this class passes CAPTURE_CLIPMODE with
        /// value 0 before it binds the display to the window.
        /// </summary>
        const UInt16 CAPTURE_INTERVAL = 1;
        const UInt16 CAPTURE_CLIPMODE = 2;		// 区域模式
        const UInt16 CAPTURE_SCRRGBFORMAT = 3;	// 屏幕采集的格式，大于或等于4则不是RGB
        const UInt16 CAPTURE_BUFRGBFORMAT = 4;	// 视频采集缓存格式
        const UInt16 CAPTURE_FRMRGBFORMAT = 5;	// 帧采集缓存格式
        const UInt16 CAPTURE_BUFBLOCKSIZE = 6;
        const UInt16 CAPTURE_HARDMIRROR = 7;	// 硬件镜像
        const UInt16 CAPTURE_VIASHARPEN = 8;	// 硬件清晰化
        const UInt16 CAPTURE_VIAKFILTER = 9;	// 垂直KFilter
        const UInt16 CAPTURE_SAMPLEFIELD = 10;
        const UInt16 CAPTURE_HORZPIXELS = 11;	// 水平像素数
        const UInt16 CAPTURE_VERTLINES = 12;	// 垂直行数
        const UInt16 CAPTURE_ARITHMODE = 13;	// 带宽释放
        const UInt16 CAPTURE_TO8BITMODE = 14;	// 8bit转换
        const UInt16 CAPTURE_SEQCAPWAIT = 15;	// 序列采集等待
        const UInt16 CAPTURE_MISCCONTROL = 16;	// 其它控制
        const UInt16 CAPTURE_TRIGCAPTURE = 17;
        const UInt16 CAPTURE_TURNCHANNELS = 18; //通道方向

        /// <summary>
        /// Constants for okCapture函数 lFrame参数
        /// </summary>
        const Int32 BUFFER = 1;		// 视频缓存
        /// <summary>
        /// Targets for the frame argument of the capture calls. Snaps grab into BUFFER through
        /// okCaptureSingle, and live display runs with SCREEN through okCaptureActive.
        /// </summary>
        const Int32 VIDEO = 0;		// 视频通道
        const Int32 SCREEN = -1;	// 屏幕
        const Int32 FRAME = -2;		// 帧
        const Int32 MONITOR = -3;	// 监视器
        #endregion

        /// <summary>
        /// 指向板卡的句柄
        /// </summary>
        public Int64 lIndex;
        /// <summary>
        /// Board handle returned by okOpenBoard. Every board call in this class passes it, so it
        /// only has meaning after m_blnStart and until m_mthClose.
        /// </summary>
        public IntPtr hBoard;
        /// <summary>
        /// 控件窗口句柄
        /// </summary>
        private IntPtr hWnd;
        /// <summary>
        /// 录像和监视器模式
        /// </summary>
        public bool m_blnIsWorking;
        /// <summary>
        /// 采集文件总张数
        /// </summary>
        public Int16 total;
        /// <summary>
        /// Backing field for strFilePath. While it is null or empty, m_blnSnap returns false
        /// without saving a file.
        /// </summary>
        private String m_strFilePath;

        /// <summary>
        /// 视频采集文件路径
        /// </summary>
        public String strFilePath
        {
            get
            {
                return m_strFilePath;
            }
            set
            {
                m_strFilePath = value;
            }
        }

        /// <summary>
        /// 采集模式
        /// </summary>
        public CaptureMode enuCaptureMode
        {
            get
            {
                return m_enuCaptureMode;
            }
            set
            {
                m_enuCaptureMode = value;
            }
        }

        /// <summary>
        /// 视频宽度
        /// </summary>
        public int VideoWidth
        {
            get
            {
                // Width and height map to this control's own size. That is the window area that
                // live video is bound to through okSetToWndRect.
                return this.Width;
            }
            set
            {
                this.Width = value;
            }
        }
        /// <summary>
        /// 视频高度
        /// </summary>
        public int VideoHeight
        {
            get
            {
                return this.Height;
            }
            set
            {
                this.Height = value;
            }
        }

        /// <summary>
        /// 显示设备设置对话框
        /// </summary>
        public void m_mthShowFormatDialog()
        {
            // Capture is stopped before the board's parameter dialog opens. Afterwards clip mode
            // is reset and live display restarts into hWnd, which only m_blnStart sets.
            clsOkapi32.okStopCapture(this.hBoard);
            clsOkapi32.okOpenSetParamDlg(this.hBoard, this.hWnd);
            clsOkapi32.okSetCaptureParam(this.hBoard, CAPTURE_CLIPMODE, 0);  // 区域模式2.0为 CAPTURE_CLIPMODE
            clsOkapi32.okSetToWndRect(this.hBoard, this.hWnd);
            clsOkapi32.okCaptureActive(this.hBoard, SCREEN, 0);        // 捕获屏幕
        }
        /// <summary>
        /// 显示视频输出设备设置对话框
        /// </summary>
        public void m_mthShowSourceDialog()
        {

        }

        /// <summary>
        /// 启动视频采集器控件
        /// </summary>
        public bool m_blnStart()
        {
            // Reading Handle creates the window handle if it does not exist yet. The handle is
            // kept in hWnd for every later okSetToWndRect call.
            hWnd = this.Handle;	//获取窗体句柄，准备显示

            // 打开采集卡
            this.hBoard = clsOkapi32.okOpenBoard(ref lIndex);
            RECT rc = new RECT();
            System.Drawing.Point pt = PointToScreen(this.Location);
            rc.left = pt.X;
            rc.top = pt.Y;
            rc.right = -1;
            rc.bottom = -1;
            // Clip mode 0 and okSetToWndRect bind the display area to this control's window before
            // live capture to SCREEN begins.
            clsOkapi32.okSetCaptureParam(hBoard, CAPTURE_CLIPMODE, 0);  // 区域模式
            clsOkapi32.okSetToWndRect(this.hBoard, this.hWnd);

            clsOkapi32.okCaptureActive(hBoard, SCREEN, 0);        // 捕获屏幕
            // m_blnIsWorking and the true result are set without looking at what the board calls
            // returned.
            m_blnIsWorking = true;
            return true;
        }

        /// <summary>
        /// 暂停视频
        /// </summary>
        public void m_mthPause()
        {
            //鉴于有OK203的卡，停止采集之前不能deletelist
            clsOkapi32.okStopCapture(this.hBoard);
        }
        /// <summary>
        /// 继续视频
        /// </summary>
        public void m_mthResume()
        {
            //取消对OK203的删除DeleteList的影响
            clsOkapi32.okSetToWndRect(this.hBoard, this.hWnd);
            // The window rect is rebound before reactivating, as in m_blnStart. This lets resume
            // work after m_mthPause and after the settings dialog has stopped capture.
            clsOkapi32.okCaptureActive(this.hBoard, SCREEN, 0);	// 捕获屏幕
            //重新启动采集板卡,解决从设置参数窗口回来以后不能连续采集图像的问题
        }

        /// <summary>
        /// 关闭控件
        /// </summary>
        public void m_mthClose()
        {
            m_mthStopCapture();

            // Capture is stopped before the handle is closed. hBoard keeps its old value after
            // this call.
            clsOkapi32.okCloseBoard(this.hBoard);
        }

        /// <summary>
        /// 停止视频采集器控件
        /// </summary>
        private void m_mthStopCapture()
        {
            clsOkapi32.okStopCapture(this.hBoard);
        }

        /// <summary>
        /// 获取设备状态
        /// </summary>
        public Int64 m_lngGetDeviceStatus()
        {
            Int64 lngStatus = 0;

            // Queries the board's capture status with argument 0 and returns the raw value
            // unchanged.
            lngStatus = clsOkapi32.okGetCaptureStatus(this.hBoard, 0);
            return lngStatus;
        }

        /// <summary>
        /// 视频文件名
        /// </summary>
        private String m_strFile;
        /// <summary>
        /// 抓取图像 需要仔细设置参数
        /// </summary>
        public bool m_blnSnap()
        {
            // flag ends up holding the result of the second okCaptureSingle call. In Clipboard
            // mode no frame is grabbed and flag stays false.
            bool flag = false;
            //当前采集模式不为 从剪贴板获取时才需要转换
            if (m_enuCaptureMode != CaptureMode.Clipboard)
            {
                // Live display is stopped so that the grabs go into BUFFER. Each loop runs once,
                // so the code grabs one frame, waits 300 ms and grabs again, and only the second
                // result counts.
                clsOkapi32.okStopCapture(this.hBoard);
                for (int i = 0; i < 1; i++)
                {	// 捕获 若干 帧
                    flag = clsOkapi32.okCaptureSingle(this.hBoard, BUFFER, 0);
                }
                Thread.Sleep(300);
                for (int i = 0; i < 1; i++)
                {	// 捕获 若干 帧
                    flag = clsOkapi32.okCaptureSingle(this.hBoard, BUFFER, 0);
                }
                if (flag == true)
                {
                    //需要FilePath
                    if ((this.m_strFilePath == "") || (this.m_strFilePath == null)) { return false; }
                    // Returns false here, before the live display restart at the end, when no path
                    // is set. A missing folder is created, including any missing parent folders.
                    if (!Directory.Exists(this.m_strFilePath))
                    {
                        Directory.CreateDirectory(this.m_strFilePath);
                    }

                    // The new name depends on the files already in the folder. For example,
                    // OK001.JPG and OK004.JPG present gives OK005.JPG.
                    this.m_strFile = this.m_strFilePath + "\\" + m_mthGenerateFilesName();
                    // Writes the buffered frame to m_strFile. The event is raised afterwards
                    // whatever this call returns, and m_mthCaptured loads the image back from that
                    // file.
                    clsOkapi32.okSaveImageFile(hBoard, this.m_strFile, 90, 1, 0, 1);
                    //触发完成捕获事件
                    this.m_mthCaptured(this);
                }
            }      

            // 清除采集到的缓存
            clsOkapi32.okSetToWndRect(this.hBoard, this.hWnd);
            // Every path except the missing-path return reaches this point, rebinding the window
            // and restarting live display after the snap.
            clsOkapi32.okCaptureActive(this.hBoard, SCREEN, 0);	// 捕获屏幕,开始下一次采集

            return flag;
        }

        /// <summary>
        /// 自动生成一个新的文件名
        /// </summary>
        /// <returns></returns>
        private string m_mthGenerateFilesName()
        {
            // Only .JPG names are scanned. For each one, the three characters just before the
            // extension are parsed, so ...\OK012.JPG gives 12.
            string[] files = Directory.GetFiles(this.m_strFilePath, "*.JPG");
            int tempMax = 0;
            int result = 0;
            foreach (string a in files)
            {
                try
                {
                    // When those three characters are not a number, Parse throws and the empty
                    // catch skips that file.
                    result = Int32.Parse(a.Substring(a.Length - 7, 3));
                    if (result > tempMax)
                    {
                        tempMax = result;
                    }
                }
                catch
                {
                }
            }
            // Returns the highest number plus one, padded to at least three digits. An empty
            // folder gives OK001.JPG.
            return "OK" + Convert.ToString(tempMax + 1).PadLeft(3, '0') + ".JPG";
        }
        /// <summary>
        /// 触发采集完成事件
        /// </summary>
        private void m_mthCaptured(object sender)
        {

            // CapturedImage stays unset unless one of the branches below fills it. Listeners
            // receive the args either way.
            CapturedEventArgs p_objEventArgs = new CapturedEventArgs();

            //如果从剪贴板获取图像，则不需文件流处理
            if (Clipboard.ContainsImage() && enuCaptureMode == CaptureMode.Clipboard)
            {
                p_objEventArgs.CapturedImage = Clipboard.GetImage();
                Clipboard.Clear();
            }
            // In File mode the image is loaded from the file just saved. An Image.FromFile image
            // keeps its file open until it is disposed.
            if (this.m_strFile != null && this.enuCaptureMode == CaptureMode.File)
            {                
                p_objEventArgs.CapturedImage = Image.FromFile(this.m_strFile);
            }
            //触发事件
            if (CapturedEvent != null)
            {
                CapturedEvent(sender, p_objEventArgs);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ctlOKCapture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.Name = "ctlOKCapture";
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows live video from a capture card, driven through okapi32, in a zoomed PictureBox and mirrors
 * each frame into a full-screen form. On Load the control builds the full-screen form, opens the
 * board and starts continuous capture. Starting capture registers three static callbacks. BCapture
 * reads the frame width, height and stride into static fields. DCapture wraps each frame buffer in
 * a Bitmap and pushes it to both picture boxes, marshalling through Invoke when needed. ECapture
 * clears the callbacks and stops capture. Because the callbacks are static, the display boxes,
 * frame geometry and last captured frame are static too and shared by every instance. The
 * full-screen form's key presses and acquire-button clicks are re-raised as this control's own
 * events, but only while full screen is on.
 */
using jalmeDor.Pub.Utility;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using jalmeDor.Ris.Control;
namespace jalmeDor.Ris.Base.Utility.Gui
{
    public class clsUcl_OKCardCaptureBox : UserControl
    {
        /// <summary>
        /// Full-screen form created in m_mthInitScreen during Load. It is null before that, which
        /// is why ImageView and the event relays test it before use.
        /// </summary>
        public frmOKCard_FullScreen objFullScreen;
        /// <summary>
        /// Written by WndProc on every message: false when WParam equals SC_MINIMIZE, true
        /// otherwise.
        /// </summary>
        private bool IsConvertRect = true;
        /// <summary>
        /// Guards m_mthStartCapture against a second start. It is set true before the start
        /// attempt, cleared on every start failure path, and cleared by m_mthSetBoardParam.
        /// </summary>
        private bool m_blnIsCaptrue;
        /// <summary>
        /// Static copy of the latest frame, made inside the invoked display delegate in DCapture.
        /// The previous copy is disposed when it is replaced. m_objSaveCaptrue reads it.
        /// </summary>
        private static System.Drawing.Image ImageCapture = null;
        private int SC_MINIMIZE = 61472;
        private okapi32 okApi;
        private int IsSaveSeq; //0为不保存，大于0则按数值要求保存帧数   
        private bool IsSaveImg; //是否保存    
        public long TotalNo; //捕获的帧数    
        public static bool bSaveSeq; //存储多帧的图像      
        private string m_strFilePath = "";
        private string m_strHardwareType = "OK Image Card";
        #region define variabar
        /// <summary>
        /// The board handle that the methods below actually pass to okapi32 is okApi.hBoard, not
        /// this field.
        /// </summary>
        public IntPtr hBoard = IntPtr.Zero;
        public IntPtr hWnd = IntPtr.Zero;

        private Bitmap _bufferImage;
        /// <summary>
        /// Filled through pinned pointers in BCapture when capture begins. DCapture then reads them
        /// to interpret every frame buffer. They are static because the callbacks that use them are
        /// static.
        /// </summary>
        public static int width, height, Stride, PixelFormat; //获取采图视频的宽度、高度、Stride以及安装时设置的图片格式    
        public static System.Drawing.Rectangle rect;  //定义了一个矩形区域   
        /// <summary>
        /// mShowBox is assigned in each constructor. With several instances, frames go to the box
        /// of the most recently constructed one.
        /// </summary>
        public static System.Windows.Forms.PictureBox mShowBox, mFullScreenShowBox; //图像的显示框 ,这个在实例化后指向了显示框实例Picturebox  

        /// <summary>
        /// Signature of the anonymous methods passed to Control.Invoke, so that a PictureBox's
        /// image is swapped on the thread that owns that box.
        /// </summary>
        public delegate void SetShowBoxImg(System.Windows.Forms.PictureBox ShowImage, System.Drawing.Image img);
        public delegate void GarrotraCaptureHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Raised only by m_mthFullScreenKeyPress, and only while the full-screen form is in
        /// full-screen mode.
        /// </summary>
        public event GarrotraKeyDownHandler UserControlGarrotraKeyDown;
        public delegate void GarrotraKeyDownHandler(object sender, System.Windows.Forms.KeyEventArgs e);
        #endregion

        #region mtdCaptrueCallBark
        // Callback functions         
        private static BeginCapture BeginCap;
        /// <summary>
        /// The callback delegates are kept in static fields so they stay referenced while the
        /// native library holds them. A delegate handed to native code with no managed reference
        /// can be garbage collected.
        /// </summary>
        private static Display DispCap;
        private static EndCapture EndCap; 
        #endregion

        #region 属性区域
        /// <summary>
        /// 获取当前预览界面的截图，全屏时获取全屏界面的截图.
        /// </summary>
        public System.Drawing.Bitmap ImageView
        {
            // In full screen, returns the form's own ImageView object as is. Otherwise it returns
            // a fresh copy of the preview image. It returns null when the chosen source has no
            // image.
            get
            {
                if (objFullScreen != null && objFullScreen.FullScreen == true)
                {
                    if (objFullScreen.ImageView != null)
                    {
                        return objFullScreen.ImageView;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    if (m_pboImgBox.Image != null)
                    {
                        // A copy is returned because DCapture disposes the box's previous image
                        // when the next frame arrives, which would invalidate a shared reference
                        // held by the caller.
                        return new Bitmap(m_pboImgBox.Image);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }
         public bool IsCapturing
        {
            get { return m_blnIsCaptrue; }
        }
        private CaptureMode m_enuCaptureMode;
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
        public string strFilePath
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
        /// Maps straight onto the control's size. The inner PictureBox is docked to fill it and
        /// zooms the frame, so resizing rescales the video.
        /// </summary>
        public int VideoWidth
        {
            get
            {
                return this.Width;
            }
            set
            {
                this.Width = value;
            }
        }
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
        public string strHardwareType
        {
            get
            {
                return m_strHardwareType;
            }
            set
            {
                m_strHardwareType = value;
            }
        }
        #endregion


        /// <summary>
        /// OK卡窗体消息处理过程
        /// </summary>
        /// <param name="m">消息内容</param>
        protected override void WndProc(ref Message m)
        {
            try
            {
                // Checked for every message that reaches the control, not only system commands.
                // Any message whose WParam matches clears IsConvertRect, and any other message
                // sets it back to true.
                if ((m.WParam.ToInt32() == SC_MINIMIZE))
                {
                    IsConvertRect = false; //窗体是最小化    
                }
                else
                {
                    IsConvertRect = true;
                }
                // The default handling runs inside the try, so an exception from it is logged
                // rather than propagated out of the message loop.
                base.WndProc(ref m); //重建窗体
            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[消息重载][ERROR]{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 获取视频信息
        /// </summary>
        /// <param name="hBoard">采图卡句柄</param>
        /// <returns></returns>
        private static bool BCapture(int hBoard)
        {
            try
            {
                unsafe
                {
                    // The static fields live on the managed heap, so they are pinned while the
                    // native call writes through the pointers; otherwise the garbage collector
                    // could move them mid-call.
                    fixed (int* pWidth = &width, pHeight = &height, pStride = &Stride)
                    {
                        okapi32.okGetTargetInfo(hBoard, 1, 0, (short*)pWidth, (short*)pHeight, pStride);
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[BCapture][ERROR]{0}", ex.ToString()));
            }
            return false;
        }


        /// <summary>
        /// 显示图像释放函数
        /// </summary>
        /// <param name="hBoard"></param>
        /// <param name="no"></param>
        private static void DCapture(int hBoard, int no)
        {
            try
            {
                IntPtr ptr = (IntPtr)0;
                Console.WriteLine(no);
                ptr = okapi32.okGetBufferAddr(hBoard, no); //取得图像指针
                okapi32.LOGFONT logfont = new okapi32.LOGFONT();
                logfont.lfHeight = 20;
                string aa = "Arial           ";
                char[] abc = aa.ToCharArray();

                byte[] lfFaceName = System.Text.Encoding.GetEncoding("GB2312").GetBytes(abc);
                int len = lfFaceName.Length;
                logfont.lfFaceName1 = BitConverter.ToInt32(lfFaceName, 0);
                logfont.lfFaceName2 = BitConverter.ToInt32(lfFaceName, 4);
                logfont.lfFaceName3 = BitConverter.ToInt32(lfFaceName, 8);
                logfont.lfFaceName4 = BitConverter.ToInt32(lfFaceName, 0);
                okapi32.tpTextMode odds = new okapi32.tpTextMode();
                odds.dwForeColor = 0xffffff;
                odds.dwBackColor = 0x00f0;
                odds.dwSetMode = 0;
                odds.wFrameNo = no;
                odds.wReserved = 0;

                okapi32.RECT rect = new okapi32.RECT();
                rect.Bottom = 300;
                rect.Top = 100;
                rect.Left = 100;
                rect.Right = 500; //区域 
                // The bitmap reads rows Stride bytes apart, starting at the native buffer, as
                // 24-bit pixels. For example, a 768-pixel-wide frame needs a Stride of at least
                // 768 × 3 = 2304 bytes.
                Image ShowImg = new Bitmap(width, height, Stride, System.Drawing.Imaging.PixelFormat.Format24bppRgb, ptr);

                //每次都必须new新的bitmap，否则dispose后会报错
                Image fsImg = new Bitmap(ShowImg.Width, ShowImg.Height);
                using (Graphics g = Graphics.FromImage(fsImg))
                {
                    g.DrawImage(ShowImg, 0, 0);
                }
                #region 绘制图像主界面的图像
                if (mShowBox.InvokeRequired)
                {
                    // Runs on the UI thread. It first copies the frame into ImageCapture,
                    // disposing the previous capture, then shows the new frame. The old image is
                    // disposed only after the new one is assigned, and never when it is the same
                    // object, so the box never paints a disposed bitmap.
                    SetShowBoxImg objShowBoxDispose = delegate(System.Windows.Forms.PictureBox ShowImage, System.Drawing.Image img)
                    {
                        Bitmap Image = new Bitmap(img.Width, img.Height);
                        using (Graphics pg = Graphics.FromImage(Image)) { pg.DrawImage(img, 0, 0); }
                        System.Drawing.Image oldCapture = ImageCapture;
                        ImageCapture = Image;//保存截取到的图片                 
                        if (oldCapture != null) oldCapture.Dispose();
                        System.Drawing.Image oldShow = ShowImage.Image;
                        ShowImage.Image = img;
                        if (oldShow != null && oldShow != img) oldShow.Dispose();

                    };
                    // Invoke blocks the capture callback until the UI thread has run the delegate,
                    // so frames are applied in order.
                    mShowBox.Invoke(objShowBoxDispose, new Object[] { mShowBox, ShowImg });
                }
                else
                {
                    // On this direct path ImageCapture is left unchanged; only the invoked path at
                    // 245 refreshes it.
                    System.Drawing.Image oldMain = mShowBox.Image;
                    mShowBox.Image = ShowImg; //在显示框等比例实时显示连续抓拍的图像        
                    if (oldMain != null && oldMain != ShowImg) oldMain.Dispose();
                }
                #endregion
                #region 绘制全屏界面图像
                // When no full-screen box exists, nothing takes ownership of the copy, so it is
                // disposed at 288 instead of leaking.
                if (mFullScreenShowBox != null && fsImg != null)
                {
                    if (mFullScreenShowBox.InvokeRequired)
                    {
                        SetShowBoxImg objShowBoxDispose = delegate(System.Windows.Forms.PictureBox FSImg, System.Drawing.Image nImg)
                        {
                            System.Drawing.Image oldFs = FSImg.Image;
                            FSImg.Image = nImg;
                            if (oldFs != null && oldFs != nImg) oldFs.Dispose();
                        };
                        mFullScreenShowBox.Invoke(objShowBoxDispose, new Object[] { mFullScreenShowBox, fsImg });
                    }
                    else
                    {
                        System.Drawing.Image oldFsMain = mFullScreenShowBox.Image;
                        mFullScreenShowBox.Image = fsImg;
                        if (oldFsMain != null && oldFsMain != fsImg) oldFsMain.Dispose();
                    }
                }
                else if (fsImg != null)
                {
                    fsImg.Dispose();
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[DCapture][ERROR]{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 结束窗体的采集
        /// </summary>
        /// <param name="hBoard">视频采图卡的ＩＤ</param>
        /// <returns></returns>
        private static bool ECapture(int hBoard)
        {
            try
            {

                okapi32.okSetSeqCallback(hBoard, null, null, null); //设置连续采集图像回调的三个函数               
                okapi32.okStopCapture(hBoard); //暂停/结束采集
                return true;
            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[ECapture][ERROR]{0}", ex.ToString()));
            }
            return false;
        }

        /// <summary>
        /// Builds the picture box and the okapi32 wrapper and points the static mShowBox at this
        /// instance's box. The board is not opened here; that happens on Load.
        /// </summary>
        public clsUcl_OKCardCaptureBox()
        {
            try
            {
                // This is a static, process-wide switch, so it affects cross-thread checks for
                // every control in the application, not only this one.
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;//该设置为了解决控价在自身线程外的使用不危害最终程序执行。

                TotalNo = 0;
                InitializeComponent();
                okApi = new okapi32();
                mShowBox = m_pboImgBox;

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[构造函数][ERROR]{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Performs the same setup as the parameterless constructor.
        /// </summary>
        public clsUcl_OKCardCaptureBox(string pStrHardware)
        {
            try
            {
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;//该设置为了解决控价在自身线程外的使用不危害最终程序执行。

                TotalNo = 0;
                InitializeComponent();
                okApi = new okapi32();
                mShowBox = m_pboImgBox;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[构造函数][ERROR]{0}", ex.ToString()));
            }
        }



        #region mtdInit
        /// <summary>
        /// Order matters. The full-screen form is built first, and its failure only shows a
        /// message; DCapture tolerates a missing full-screen box. A board that fails to open stops
        /// the sequence before capture starts, leaving m_blnIsCaptrue false.
        /// </summary>
        private void clsUcl_OKCardCaptureBox_Load(object sender, EventArgs e)
        {
            if (!m_mthInitScreen())
            {
                MessageBox.Show("全屏窗口配置失败！");
            }

            if (!m_mthInitOKCard())
            {
                this.m_blnIsCaptrue = false;
                MessageBox.Show("采集卡错误！");
                return;
            }
            m_mthStartCapture();
        }

        /// <summary>
        /// 启动全屏
        /// </summary>
        /// <returns></returns>
        private bool m_mthInitScreen()
        {
            try
            {
                // Each call creates a new form and wires its key and acquire-button events to the
                // relays below. mFullScreenShowBox is pointed at the form's picture box so
                // DCapture can mirror frames into it.
                objFullScreen = new frmOKCard_FullScreen();
                objFullScreen.IsAnalysis = false;
                objFullScreen.UserControlGarrotraKeyDown += new frmOKCard_FullScreen.GarrotraKeyDownHandler(m_mthFullScreenKeyPress);
                objFullScreen.m_btnFS_Acquire.Click += new EventHandler(m_mthFullScreenCapture);
                mFullScreenShowBox = objFullScreen.m_pboImgFullScreen;

                return true;
            }

            catch (Exception Ex)
            {

                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[初始化全屏][ERROR]{0}", Ex.Message));

                return false;
            }
        }

        
       /// <summary>
       /// 启动OK卡
       /// </summary>
       /// <returns></returns>
        public bool m_mthInitOKCard()
        {
            try
            {
                #region 启动相机
                Int32 iErrCode = -1;
                unsafe
                {
                    okApi.hBoard = (int)okapi32.okOpenBoard(&iErrCode);

                }

                if (okApi.hBoard > 0)
                {

                    return true;
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[初始化采集卡][ERROR]{0}", ex.Message));
            }
            return false;
        }

        /// <summary>
        /// 关闭OK卡
        /// </summary>
        public void m_mthCloseOKCard()
        {
            // The close call uses whatever handle okApi.hBoard holds. Exceptions are logged and
            // not rethrown.
            try
            {
                okapi32.okCloseBoard(okApi.hBoard);
            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[关闭采集卡][ERROR]{0}", ex.ToString()));
            }
        }

        #endregion
        #region mtdAcqure
        /// <summary>
        ///  Capture New Pic
        /// </summary>
        public unsafe void m_mthStartCapture()
        {
            clsLogText objLog = new clsLogText();
            if (this.m_blnIsCaptrue == true)
            {
                objLog.LogError(string.Format("[启动采集][ERROR]{0}", "当前状态为正在采集，禁止二次重启"));
                return;
            }
            m_blnIsCaptrue = true;
            try
            {
                IsSaveSeq = 0;
                int res = 0;
                // Ensures a BSTemp folder exists under the startup path. The target file path is
                // encoded into b, which only the okCaptureByBuffer branch uses.
                string filepath = Path.Combine(Application.StartupPath, "BSTemp");
                if (!Directory.Exists(filepath))
                {
                    Directory.CreateDirectory(filepath);
                }
                string savefilepath = Path.Combine(filepath, "BSTempCapture.jpg");
                char[] abc = savefilepath.ToCharArray();
                byte[] b = System.Text.Encoding.GetEncoding("ASCII").GetBytes(abc);

                //实例化回调函数                 
                BeginCap = new BeginCapture(BCapture);
                DispCap = new Display(DCapture);
                EndCap = new EndCapture(ECapture);
                // Because bSaveSeq is set to false just here, the okCaptureTo branch at 499 is the
                // one taken in the normal flow.
                bSaveSeq = false;
                if (okApi.hBoard > 0)
                {
                    // A positive return is taken as a video signal being present; otherwise the
                    // start is abandoned with a log entry.
                    if (okapi32.okGetSignalParam(okApi.hBoard, 1) > 0)
                    {
                        okapi32.okSetCaptureParam(okApi.hBoard, 4, 1); //视频源为PAL制       
                        // Callbacks are registered before capture is started, so the first frame
                        // already reaches BCapture and DCapture.
                        okapi32.okSetSeqCallback(okApi.hBoard, BeginCap, DispCap, EndCap);//设置连续采集图像回调的三个函数         
                        #region 两种方式启动采集
                        if (bSaveSeq == true)
                        {
                            fixed (Byte* pSavePic = b)
                            {
                                res = okapi32.okCaptureByBuffer(okApi.hBoard, (int)pSavePic, 0, 0); //启动内存采集，图像显示是通过回调机制分配的独立buffer     
                            }
                        }
                        else
                        {
                            res = okapi32.okCaptureTo(okApi.hBoard, 1, 0, -1);  //okCaptureBy采集方式也是图像显示框显示图像的关键步骤       
                        }
                        #endregion
                        // A positive result counts as a started capture and is logged. Otherwise
                        // res is replaced by okGetLastError's code for the log, and the capturing
                        // flag is cleared.
                        if (res > 0)
                        {
                            objLog.LogError(string.Format("[启动采集][对象总帧率]{0}", res.ToString()));
                        }
                        else
                        {
                            res = okapi32.okGetLastError();
                            this.m_blnIsCaptrue = false;
                            objLog.LogError(string.Format("[启动采集][ERROR][采集没有开始]{0}", res.ToString()));
                        }
                    }
                    else
                    {
                        this.m_blnIsCaptrue = false;
                        objLog.LogError(string.Format("[启动采集][ERROR]{0}", "没有信号源"));
                    }
                }
                else
                {
                    string strMsg = string.Format("[启动采集][ERROR]{0}", "采集失败");
                    objLog.LogError(strMsg);
                    this.m_blnIsCaptrue = false;
                    MessageBox.Show(strMsg);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                this.m_blnIsCaptrue = false;
                objLog.LogError(string.Format("[启动采集][ERROR]{0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 采集暂停.
        /// </summary>
        public void m_mthCaptrueStop()
        {
            try
            {
                if (okApi.hBoard <= 0)
                {
                    return;
                }
                else
                {
                    okapi32.okStopCapture(okApi.hBoard); //暂停/结束采集                    
                }
            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[采集暂停][ERROR]{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 拷贝图像.
        /// </summary>
        /// <returns></returns>
        public byte[] m_objSaveCaptrue()
        {
            try
            {
                System.Drawing.Image ImageCaptrue = ImageCapture;
                if (ImageCaptrue != null)
                {
                    Bitmap img = new Bitmap(ImageCaptrue.Width, ImageCaptrue.Height);
                    Graphics g = Graphics.FromImage(img);
                    g.DrawImage(ImageCaptrue, 0, 0);//把拍好的图片复制到img中
                    return FileSystem.BitmapToBytes(img);
                }
            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[采集图像][ERROR]{0}", ex.Message));
            }
            return null;
        }
        /// <summary>
        /// 当窗体为全屏时调用用于监听的键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthFullScreenKeyPress(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (objFullScreen != null && !objFullScreen.IsDisposed && objFullScreen.FullScreen == true && UserControlGarrotraKeyDown != null)
                {
                    UserControlGarrotraKeyDown(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[全屏时的键盘事件][ERROR]{0}", ex.Message));
            }
        }

        /// <summary>
        /// Raised by m_mthFullScreenCapture when the full-screen acquire button is clicked in
        /// full-screen mode.
        /// </summary>
        public event GarrotraCaptureHandler UserControlGarrotraCapture;
        /// <summary>
        /// 通过全屏的采集键进行采集相应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthFullScreenCapture(object sender, EventArgs e)
        {
            try
            {
                if (objFullScreen != null && !objFullScreen.IsDisposed && objFullScreen.FullScreen == true && UserControlGarrotraCapture != null)
                {
                    UserControlGarrotraCapture(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(string.Format("[全屏时的键盘事件][ERROR]{0}", ex.Message));
            }
        }



        /// <summary>
        /// 双击图像框全屏.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_pboImgBox_DoubleClick(object sender, EventArgs e)
        {
            // Switches the full-screen form on when it exists and has not been disposed, logging
            // the outcome either way.
            clsLogText objLog = new clsLogText();
            try
            {
                if (objFullScreen != null && !objFullScreen.IsDisposed)
                {
                    objLog.LogError(string.Format("[双击全屏]{0}", "成功"));
                    objFullScreen.FullScreen = true;
                }
                else
                {
                    objLog.LogError(string.Format("[双击全屏]{0}", "失败"));
                    objFullScreen.FullScreen = false;
                }
            }
            catch (Exception ex)
            {
                objLog.LogError(string.Format("[双击全屏][ERROR]{0}", ex.ToString()));
                objFullScreen.FullScreen = false;
            }
        }
        #endregion


        #region mtdIntReset
        /// <summary>
        ///  Open Camera param Set
        /// </summary>
        public void m_mthSetBoardParam()
        {
            clsLogText objLog = new clsLogText();
            try
            {
                if (okApi.hBoard <= 0)
                {
                    objLog.LogError(string.Format("[打开OK卡参数配置界面失败][ERROR]{0}", "采集卡错误"));
                    return;
                }
                okapi32.okOpenSetParamDlg(okApi.hBoard, (int)(IntPtr)this.Handle);
                this.m_blnIsCaptrue = false;
            }
            catch (System.Exception ex)
            {
                objLog.LogError(string.Format("[打开OK卡参数配置界面失败][ERROR]{0}", ex.ToString()));
            }
        }

        #endregion


        #region mtdFuctionSupportRebundant
        /// <summary>
        /// Load File as Bitmap
        /// </summary>
        /// <param name="p_strFilePath"></param>
        public Bitmap m_mthLoadImage(string p_strFilePath)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strFilePath) && File.Exists((p_strFilePath)))
                {
                    using (FileStream fs = new System.IO.FileStream(p_strFilePath, FileMode.Open, FileAccess.Read))
                    {
                        if (fs != null)
                        {
                            // The length is cast to int, so the whole file is expected to fit in
                            // one array.
                            int filelength = (int)fs.Length;
                            byte[] filederdata = new byte[filelength];
                            fs.Read(filederdata, 0, filelength);
                            using (MemoryStream stream = new System.IO.MemoryStream(filederdata))
                            {
                                using (System.Drawing.Image Img = Bitmap.FromStream(stream))
                                {
                                    if (Img != null)
                                    {
                                        Bitmap Image = new Bitmap(Img.Width, Img.Height);
                                        Graphics g = Graphics.FromImage(Image);
                                        g.DrawImage(Img, 0, 0);
                                        return Image;
                                    }
                                }
                               
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
            return m_mthCreateDefaultImage("加载失败", 100, 18);
        }
        /// <summary>
        /// 生成默认图像
        /// </summary>
        /// <param name="p_strMsg"></param>
        /// <param name="p_intSize"></param>
        /// <param name="p_intFont"></param>
        /// <returns></returns>
        public Bitmap m_mthCreateDefaultImage(string p_strMsg, int p_intSize, int p_intFont)
        {
            Bitmap Image = null;
            if (p_intSize <= 0)
            {
                p_intSize = 48;
            }
            try
            {
                Image = new Bitmap(p_intSize, p_intSize);  //新建一个正方形的 bitmap
                Graphics g = Graphics.FromImage(Image);
                System.Drawing.SolidBrush BackGround = new System.Drawing.SolidBrush(Color.Black);
                g.FillRectangle(BackGround, 0, 0, p_intSize, p_intSize);  //画一个黑色的矩形 背景
                if (!string.IsNullOrWhiteSpace(p_strMsg))
                {
                    Font drawFont = new Font("微软雅黑", p_intFont);
                    BackGround = new System.Drawing.SolidBrush(Color.White);
                    g.DrawString(p_strMsg, drawFont, BackGround, 0, 0); //在坐标(0,0)开始写字符串
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
            return Image;
        }
        #endregion



        #region 窗体设计器生成代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose(), not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pboImgBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboImgBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pboImgBox
            // 
            this.m_pboImgBox.BackColor = System.Drawing.Color.Black;
            this.m_pboImgBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pboImgBox.Location = new System.Drawing.Point(0, 0);
            this.m_pboImgBox.Margin = new System.Windows.Forms.Padding(6);
            this.m_pboImgBox.Name = "m_pboImgBox";
            this.m_pboImgBox.Size = new System.Drawing.Size(500, 500);
            this.m_pboImgBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_pboImgBox.TabIndex = 1;
            this.m_pboImgBox.TabStop = false;
            this.m_pboImgBox.DoubleClick += new System.EventHandler(this.m_pboImgBox_DoubleClick);
            // 
            // clsUcl_OKCardCaptureBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pboImgBox);
            this.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "clsUcl_OKCardCaptureBox";
            this.Size = new System.Drawing.Size(500, 500);
            this.Load += new System.EventHandler(this.clsUcl_OKCardCaptureBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_pboImgBox)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The preview box filled by DCapture through the static mShowBox. It is docked to fill the
        /// control and shown zoomed, and double-clicking it opens full screen.
        /// </summary>
        internal PictureBox m_pboImgBox;




        #endregion

        #endregion



    }
}

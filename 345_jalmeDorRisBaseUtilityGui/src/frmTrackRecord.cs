/*
 * Shows a live camera feed in a picture box and forwards the user's tracking settings to the
 * native TrackRecord_SDK. Opening the camera starts a background thread that polls frames, wraps
 * each one in a Bitmap and hands it to the UI thread. Clearing CameraOpen is the only stop signal:
 * the loop then exits, closes the device and marks the picture box with its ErrorImage. Combo
 * boxes, track bars, range bars, check boxes and mouse drags on the image each push their current
 * value to the SDK, but only while the camera is open. A side panel can be collapsed or expanded,
 * and frames can be saved to a file or raised through an event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using jalmeDor.Pub.Utility;
using System.Threading;
using System.Windows.Forms.Integration;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// A user close only hides the form, so one instance and its device list stay alive and can be
    /// shown again.
    /// </summary>
    public class frmTrackRecord : frmMDI_Child_Base
    {
        #region 变量定义

        // 保存图像类型
        public enum SAVE_TYPE
        {
            [System.ComponentModel.Description("0-原始图")]
            SAVE_SRC = 0,

            [System.ComponentModel.Description("1-处理图")]
            SAVE_PRO = 1,

            [System.ComponentModel.Description("2-不保存")]
            SAVE_NONE = 2
        }

        // 扫查模式
        public enum TRACK
        {
            /// <summary>
            /// The combo box lists these ordered by value, so a combo index equals the member
            /// value, and ScanMethod sends that value to SetTrackModel as a uint.
            /// </summary>
            [System.ComponentModel.Description("辐射状扫查")]
            TRACK_R = 0x0,

            [System.ComponentModel.Description("左右横切")]
            TRACK_H = 0x1,

            [System.ComponentModel.Description("上下纵切")]
            TRACK_V = 0x2,

            [System.ComponentModel.Description("混合扫查")]
            TRACK_M = 0x3
        }

        // 摄像头设备类型
        public enum CAMERA
        {
            /// <summary>
            /// Used only by m_mthBindEnumToCombo(0), which replaces the camera list with these two
            /// entries.
            /// </summary>
            [System.ComponentModel.Description("默认")]
            CAMERA_D = 0x0,

            [System.ComponentModel.Description("USB Camera")]
            CAMERA_U = 0x1
        }

        // 视频镜像
        public enum MIRROR
        {
            /// <summary>
            /// Sent to SetMirrorModel as a uint through MirrorMode, and listed in value order just
            /// like TRACK.
            /// </summary>
            [System.ComponentModel.Description("无镜像")]
            MIRROR_N = 0x0,

            [System.ComponentModel.Description("水平镜像")]
            MIRROR_H = 0x1,

            [System.ComponentModel.Description("垂直镜像")]
            MIRROR_V = 0x2,

            [System.ComponentModel.Description("完全镜像")]
            MIRROR_A = 0x3,
        }

        // 图像保存事件
        public delegate void GarrotraTrackRecordImageSaveHandler(string p_strDateUTC, int p_intType, byte[] p_objData);

        /// <summary>
        /// Written by the capture thread on each poll and holds the pixel buffer address of the
        /// most recent frame.
        /// </summary>
        private IntPtr hCameraHandle = IntPtr.Zero;

        private const int SATURATION_UPPER = 255;       // 饱和度上界
        private const int SATURATION_LOWER = 141;       // 饱和度下界
        private const int SATURATION_MAX = 255;         // 饱和度最大值
        private const int SATURATION_MIN = 0;           // 饱和度最小值
        private const int VALUE_UPPER = 255;            // 亮度上界
        private const int VALUE_LOWER = 46;             // 亮度下界
        private const int VALUE_MAX = 255;              // 亮度最大值
        private const int VALUE_MIN = 0;                // 亮度最小值

        /// <summary>
        /// Only the CameraOpen setter and the finally block of the capture thread write this flag.
        /// The loop reads it on every pass, and it goes false as soon as a close is requested,
        /// before the device has actually closed.
        /// </summary>
        private bool m_blnCameraOpened = false;         // 摄像头是否打开
        private bool m_blnCameraPaused = false;         // 画面停顿

        /// <summary>
        /// Mirrors which side panel is showing; the ParamSet setter is what actually changes the
        /// layout.
        /// </summary>
        private bool m_blnParamSet = false;         // 参数设置

        // 鼠标画矩形框
        private bool m_blnDraw = false;
        /// <summary>
        /// The Bitmap that was last handed to the picture box.
        /// </summary>
        private Image m_objImage;

        private Point ptS;      // point of start 鼠标左键按下位置
        private Point ptS_CV;   // point of start 鼠标左键按下位置 (CV处理图坐标系)
        private Point ptC_CV;   // point of current 鼠标当前位置 (CV处理图坐标系)
        /// <summary>
        /// Kept in picture-box client coordinates and used only for painting. The SDK receives the
        /// converted corners in ptS_CV and ptC_CV instead.
        /// </summary>
        private Rectangle rect;  // rectangle

        /// <summary>
        /// Maps each device number parsed from the SDK list to its name. CameraPort returns one of
        /// these keys, and m_mthCameraOpen looks the name up here.
        /// </summary>
        public Dictionary<int, string> dicCaptureDevice = new Dictionary<int, string>();

        /// <summary>
        /// A background thread, so a loop that is still running does not keep the process alive
        /// after the main window exits.
        /// </summary>
        private Thread m_objCameraThread;

        /// <summary>
        /// The last aspect ratios that ScalePt2UnScalePt computed, stored only as a side effect of
        /// that method.
        /// </summary>
        private double _ratio_img;
        private double _ratio_picbox;

        #endregion 变量定义

        #region 属性

        /// <summary>
        /// Setting this property never touches the device. Setting false only tells the capture
        /// loop to stop, and the loop closes the device itself.
        /// </summary>
        public Boolean CameraOpen
        {
            get { return m_blnCameraOpened; }
            set
            {
                // Both branches clear the pause flag, so a camera that has just been opened or
                // closed never starts out frozen.
                if (value)
                {
                    this.m_blnCameraOpened = true;
                    this.m_blnCameraPaused = false;
                    m_btnCameraSwitch.Text = "摄像头关闭";
                }
                else
                {
                    this.m_blnCameraOpened = false;
                    this.m_blnCameraPaused = false;
                    m_btnCameraSwitch.Text = "摄像头开启";
                }
            }
        }

        public bool CameraPause
        {
            get { return this.m_blnCameraPaused; }
            set { this.m_blnCameraPaused = value; }
        }

        /// <summary>
        /// Setting this switches between the collapsed and expanded side panel and resizes the form
        /// around a square image area. With a Height of 489 and the designer widths of 28 and 400,
        /// expanding gives a Width of 489-39+28+400 = 878, and collapsing gives 478.
        /// </summary>
        public bool ParamSet
        {
            get { return m_blnParamSet; }
            set
            {
                // Every layout change first raises the height to at least 489.
                if (this.Height < 489)
                {
                    this.Height = 489;
                }
                if (value)
                {
                    this.m_blnParamSet = true;
                    this.m_pnlParamExpand.Visible = false;
                    this.m_pnlParamContract.Visible = true;
                    this.m_tlpTool.Visible = true;
                    if (WindowState == FormWindowState.Normal)
                    {
                        // The form is resized and repositioned only in the Normal window state; a
                        // maximized or minimized form keeps its bounds.
                        this.Width = this.Height - 39 + this.m_pnlParamContract.Width + m_tlpTool.Width;
                        if (MdiParent != null)
                        {
                            // Places the form at the top right of the MDI parent. With a parent
                            // 1200 wide and a form 878 wide, X = 1200-878-14 = 308. If the form is
                            // wider than the parent, X is 0.
                            Location = new Point(MdiParent.Width - Width > 0 ? MdiParent.Width - Width - 14 : 0, 0);
                        }
                        else
                        {
                            // Without a parent, the same right alignment uses the primary screen's
                            // working area. A width of 1920 gives 1920-878+8 = 1050.
                            Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - Width > 0
                                ? Screen.PrimaryScreen.WorkingArea.Width - Width + 8
                                : 0, 0);
                        }
                    }
                }
                else
                {
                    this.m_blnParamSet = false;
                    this.m_pnlParamExpand.Visible = true;
                    this.m_pnlParamContract.Visible = false;
                    this.m_tlpTool.Visible = false;
                    if (WindowState == FormWindowState.Normal)
                    {
                        this.Width = this.Height - 39 + this.m_pnlParamExpand.Width; 
                        if (MdiParent != null)
                        {
                            Location = new Point(MdiParent.Width - Width > 0 ? MdiParent.Width - Width - 14 : 0, 0);
                        }
                        else
                        {
                            Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - Width > 0
                                ? Screen.PrimaryScreen.WorkingArea.Width - Width + 8
                                : 0, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The setter picks a row by its index, but the getter returns that row's "value" column,
        /// which is the device number. A list holding only "Front*2" gives index 0 and CameraPort
        /// 2. If nothing is selected, SelectedValue is null and the getter throws.
        /// </summary>
        private int CameraPort
        {
            set { this.m_cboVideoSource.SelectedIndex = value; }
            get { return Convert.ToInt32(m_cboVideoSource.SelectedValue.ToString()); }
        }

        private int ScanMethod                 // 扫描方式
        {
            set { this.m_cboScanningMethod.SelectedIndex = value; }
            // SelectedValue is the bound enum member, so its name, such as "TRACK_M", is parsed
            // back into the enum and converted to its number, here 3.
            get { return Convert.ToInt32((TRACK)Enum.Parse(typeof(TRACK), m_cboScanningMethod.SelectedValue.ToString())); }
        }

        private int MirrorMode                 // 镜像模式
        {
            set { this.m_cboMirrorMode.SelectedIndex = value; }
            // Works the same way as ScanMethod: "MIRROR_A" becomes 3.
            get { return Convert.ToInt32((MIRROR)Enum.Parse(typeof(MIRROR), m_cboMirrorMode.SelectedValue.ToString())); }
        }

        /// <summary>
        /// Returns whatever the picture box is showing, which after a close is the ErrorImage
        /// rather than null.
        /// </summary>
        public Image CurrentImage           // 当前视频流
        {
            get 
            {
                if (this.m_pboImage != null && this.m_pboImage.Image != null)
                {
                    return this.m_pboImage.Image;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The designer range is -100 to 40. A TrackBar throws ArgumentOutOfRangeException for any
        /// Value outside Minimum..Maximum, so set the bounds before the value.
        /// </summary>
        public Int32 ScanningRadiusValue  // 扫描范围值
        {
            get { return m_tbaScanningRadius.Value; }
            set { m_tbaScanningRadius.Value = value; }
        }

        public Int32 ScanningRadiusMax              // 扫描范围最大值
        {
            get { return m_tbaScanningRadius.Maximum; }
            set { m_tbaScanningRadius.Maximum = value; }
        }

        public Int32 ScanningRadiusMin              // 扫描范围最小值
        {
            get { return m_tbaScanningRadius.Minimum; }
            set { m_tbaScanningRadius.Minimum = value; }
        }

        /// <summary>
        /// Both offset track bars run from -50 to 50 in the designer.
        /// </summary>
        public Int32 HorizontalMigrationValue   // 水平偏移值
        {
            get { return m_tbaHorizontalMigration.Value; }
            set { m_tbaHorizontalMigration.Value = value; }
        }

        public Int32 HorizontalMigrationMax              // 水平偏移最大值
        {
            get { return m_tbaHorizontalMigration.Maximum; }
            set { m_tbaHorizontalMigration.Maximum = value; }
        }

        public Int32 HorizontalMigrationMin              // 水平偏移最小值
        {
            get { return m_tbaHorizontalMigration.Minimum; }
            set { m_tbaHorizontalMigration.Minimum = value; }
        }

        public Int32 VerticalMigrationValue   // 垂直偏移值
        {
            get { return m_tbaVerticalMigration.Value; }
            set { m_tbaVerticalMigration.Value = value; }
        }

        public Int32 VerticalMigrationMax              // 垂直偏移最大值
        {
            get { return m_tbaVerticalMigration.Maximum; }
            set { m_tbaVerticalMigration.Maximum = value; }
        }

        public Int32 VerticalMigrationMin              // 垂直偏移最小值
        {
            get { return m_tbaVerticalMigration.Minimum; }
            set { m_tbaVerticalMigration.Minimum = value; }
        }

        /// <summary>
        /// These wrappers pass straight through to the hosted range bars and read the values back
        /// through Convert.ToInt32. m_mthInitHSV sets the starting range to 141..255.
        /// </summary>
        public Int32 SaturationUpper     // 饱和度上界
        {
            set { m_rtbSaturationRange.UpperValue = value; }
            get { return Convert.ToInt32(m_rtbSaturationRange.UpperValue); }
        }

        public Int32 SaturationLower        // 饱和度下界
        {
            set { m_rtbSaturationRange.LowerValue = value; }
            get { return Convert.ToInt32(m_rtbSaturationRange.LowerValue); }
        }

        public Int32 SaturationMax                 // 饱和度最大值
        {
            set { m_rtbSaturationRange.Maximum = value; }
            get { return Convert.ToInt32(m_rtbSaturationRange.Maximum); }
        }

        public Int32 SaturationMin                 // 饱和度最小值
        {
            set { m_rtbSaturationRange.Minimum = value; }
            get { return Convert.ToInt32(m_rtbSaturationRange.Minimum); }
        }

        /// <summary>
        /// The "Value" properties wrap the luminance range bar, which m_mthInitHSV sets to 46..255.
        /// </summary>
        public Int32 ValueUpper          // 亮度上界
        {
            set { m_rtbLuminanceRange.UpperValue = value; }
            get { return Convert.ToInt32(m_rtbLuminanceRange.UpperValue); }
        }

        public Int32 ValueLower             // 亮度下界
        {
            set { m_rtbLuminanceRange.LowerValue = value; }
            get { return Convert.ToInt32(m_rtbLuminanceRange.LowerValue); }
        }

        public Int32 ValueMax                      // 亮度最大值
        {
            set { m_rtbLuminanceRange.Maximum = value; }
            get { return Convert.ToInt32(m_rtbLuminanceRange.Maximum); }
        }

        public Int32 ValueMin                      // 亮度最小值
        {
            set { m_rtbLuminanceRange.Minimum = value; }
            get { return Convert.ToInt32(m_rtbLuminanceRange.Minimum); }
        }

        #endregion 属性

        #region 事件

        /// <summary>
        /// Raised by m_mthSaveTrackImage with the caller's time string, a type code of 3 and the
        /// encoded frame bytes. When it has no subscriber, that method opens a save dialog instead.
        /// </summary>
        public event GarrotraTrackRecordImageSaveHandler UserControlGarrotraTrackRecordImageSave;

        /// <summary>
        /// The capture thread calls this with each new frame. Controls that are not a PictureBox
        /// are ignored.
        /// </summary>
        public void m_objControlInvoke(System.Windows.Forms.Control p_objControl, Image p_objImage)
        {
            if (p_objControl is PictureBox)
            {
                // BeginInvoke queues the same call on the UI thread and returns at once, so the
                // capture thread never waits for painting. The queued call then takes the direct
                // path below.
                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    p_objControl.BeginInvoke(new Action<System.Windows.Forms.Control, Image>(m_objControlInvoke), p_objControl, p_objImage);
                    return;
                }
                ((PictureBox)p_objControl).Image = p_objImage;
                ((PictureBox)p_objControl).SizeMode = PictureBoxSizeMode.Zoom;
            }
        }

        /// <summary>
        /// Rebuilds all five value labels from the current control values. For example, a
        /// saturation range of 141..255 is shown as "饱和度范围[141,255]".
        /// </summary>
        private void m_mthTextChanged()
        {
            try
            {
                m_lblScanningRadius.Text = string.Format("{0}[{1}]", "扫描半径", this.ScanningRadiusValue.ToString());
                m_lblHorizontalMigration.Text = string.Format("{0}[{1}]", "水平偏移", this.HorizontalMigrationValue.ToString());
                m_lblVerticalMigration.Text = string.Format("{0}[{1}]", "垂直偏移", this.VerticalMigrationValue.ToString());
                m_lblSaturationRange.Text = string.Format("{0}[{1},{2}]", "饱和度范围", this.SaturationLower.ToString(), this.SaturationUpper.ToString());
                m_lblLuminanceRange.Text = string.Format("{0}[{1},{2}]", "纯度范围", this.ValueLower.ToString(), this.ValueUpper.ToString());
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// Runs when either range bar commits a value. Both hosts are disabled while the SDK call
        /// runs and re-enabled in finally, even if the call throws.
        /// </summary>
        private void m_mthUserControlRangeTrackBarValueChanged()
        {
            this.m_uclSaturationRange.Enabled = false;
            this.m_uclLuminanceRange.Enabled = false;
            try
            {
                // HSV limits reach the SDK only while the camera is open and the dark-light box is
                // checked; otherwise only the labels change.
                if (this.CameraOpen && this.m_chkDark.Checked)
                {
                    TrackRecord_SDK.SetLabelHSV(this.SaturationLower, this.SaturationUpper, this.ValueLower, this.ValueUpper);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                this.m_uclSaturationRange.Enabled = true;
                this.m_uclLuminanceRange.Enabled = true;
                m_mthTextChanged();
            }
        }

        /// <summary>
        /// Fires while a range thumb is being dragged and only refreshes the labels. The SDK is
        /// updated once the value changes.
        /// </summary>
        private void m_mthUserControlRangeTrackBarDragDelta()
        {
            this.m_mthTextChanged();
        }

        /// <summary>
        /// Shared by all three scroll handlers. It sends radius and offsets together, so moving any
        /// one slider resends all three values.
        /// </summary>
        private void m_mthScanningRangeValueChanged()
        {
            try
            {
                // Offsets are not sent while the track box is checked.
                if (this.CameraOpen && !this.m_chkTrack.Checked)
                {
                    TrackRecord_SDK.SetDeltaValue(this.ScanningRadiusValue, this.HorizontalMigrationValue, this.VerticalMigrationValue);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                m_mthTextChanged();
            }
        }

        /// <summary>
        /// While the camera is open, checking the box sends the current HSV limits and unchecking
        /// it calls SetHSVFinished. Toggling it while the camera is closed reaches no SDK call.
        /// </summary>
        private void m_chkDark_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.CameraOpen)
                {
                    if (this.m_chkDark.Checked)
                    {
                        TrackRecord_SDK.SetLabelHSV(this.SaturationLower, this.SaturationUpper, this.ValueLower, this.ValueUpper);
                    }
                    else
                    {
                        TrackRecord_SDK.SetHSVFinished();
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// Passes 1 or 0 to CalcCovered. A right-button press and release on the image sends the
        /// same two values.
        /// </summary>
        private void m_chkTrack_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.CameraOpen)
                {
                    if (this.m_chkTrack.Checked)
                    {
                        TrackRecord_SDK.CalcCovered(1);
                    }
                    else
                    {
                        TrackRecord_SDK.CalcCovered(0);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// One button both opens and closes. The CameraOpen setter updates the button text to
        /// match.
        /// </summary>
        private void m_btnCameraSwitch_Click(object sender, EventArgs e)
        {
            if (this.CameraOpen)
            {
                this.m_mthCameraClose();
            }
            else
            {
                this.m_mthCameraOpen();
            }
        }

        private void m_mthCameraOpen()
        {
            try
            {
                // Cleared first so that every failure path below leaves the form in the closed
                // state.
                this.CameraOpen = false;

                // The device name comes from dicCaptureDevice under the selected device number. A
                // number missing from the dictionary throws KeyNotFoundException, which the catch
                // below logs. A return of 1 from IsDeviceBeUsed is shown to the user as "device
                // busy".
                if (TrackRecord_SDK.IsDeviceBeUsed(dicCaptureDevice[this.CameraPort]) == 1)
                {
                    MessageBox.Show("设备正在被占用，请确认");
                }
                else if (TrackRecord_SDK.OpenCamera(this.CameraPort) == 1)
                {
                    // The flag must be true before the thread starts, or the loop condition would
                    // fail on its first check and the thread's finally block would close the
                    // camera at once.
                    this.CameraOpen = true;
                    this.m_objCameraThread = new System.Threading.Thread(this.m_mthGetImageByCameraThread);
                    this.m_objCameraThread.IsBackground = true;
                    this.m_objCameraThread.Start();
                    // Calling the handlers with null pushes the current scan mode and mirror mode
                    // to the newly opened device. This works because CameraOpen is already true,
                    // and the scan-mode handler also unchecks the track box.
                    this.m_cboScanningMethod_SelectedIndexChanged(null, null);
                    this.m_cboMirrorMode_SelectedIndexChanged(null, null);
                    this.m_mthTextChanged();
                }
                else
                {
                    MessageBox.Show("开启摄像头失败");
                }
            }
            catch (Exception ex)
            {
                // If an exception occurs after the thread has started, this also stops the loop.
                this.CameraOpen = false;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// This does not wait. It only clears the flag, and the capture thread notices on its next
        /// pass, closes the device and updates the UI.
        /// </summary>
        private void m_mthCameraClose()
        {
            try
            {
                if (this.CameraOpen)
                {
                    this.CameraOpen = false;
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the background thread. It keeps polling GetRealTimeFrame until the open flag
        /// goes false, and the finally block is the one place where CloseCamera is called.
        /// </summary>
        private void m_mthGetImageByCameraThread()
        {
            int Width = 0;
            int Height = 0;
            int Step = 0;
            try
            {
                while (this.m_blnCameraOpened)
                {
                    // While paused, no frames are fetched, so the picture box keeps showing the
                    // last image.
                    if (!this.m_blnCameraPaused)
                    {
                        hCameraHandle = TrackRecord_SDK.GetRealTimeFrame(out Width, out Height, out Step);
                        // A null pointer or zero width means no frame is ready. The frame is
                        // skipped and the loop tries again after the sleep.
                        if (hCameraHandle != IntPtr.Zero && Width != 0)
                        {
                            // Each frame is wrapped as 24-bit RGB using the stride reported by the
                            // SDK, so Step must cover at least Width*3 bytes.
                            m_objImage = new Bitmap(Width, Height, Step, PixelFormat.Format24bppRgb, hCameraHandle);

                            if (m_objImage != null)
                            {
                                m_objControlInvoke(m_pboImage, m_objImage);
                            }
                        }
                        Thread.Sleep(33);                       // 30fps
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // Clears the flags even when the loop ended with an exception, so CameraOpen
                // reports closed before the device is released.
                this.m_blnCameraOpened = false;
                this.m_blnCameraPaused = false;
                Thread.Sleep(50);
                // The device is closed on this thread, after the last GetRealTimeFrame call.
                TrackRecord_SDK.CloseCamera();
                // The UI is marked as closed only once the device is closed.
                // m_cboVideoSource_SelectedIndexChanged waits for this mark before it reopens the
                // camera.
                m_mthCameraClosedInvoke();
            }
        }

        /// <summary>
        /// Called from the capture thread and marshalled to the UI thread when the handle exists.
        /// </summary>
        private void m_mthCameraClosedInvoke()
        {
            if (this.InvokeRequired && this.IsHandleCreated)
            {
                this.BeginInvoke(new Action(m_mthCameraClosedInvoke));
                return;
            }
            m_btnCameraSwitch.Text = "摄像头开启";
            // The ErrorImage acts as the "closed" marker that the video-source handler polls for.
            m_pboImage.Image = m_pboImage.ErrorImage;
        }

        /// <summary>
        /// The reset request reaches the SDK only while the camera is open; the form's own controls
        /// keep their values.
        /// </summary>
        private void m_btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CameraOpen)
                {
                    TrackRecord_SDK.ResetAll();
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// Freezing and resuming only toggle the flag that the capture loop reads. The click does
        /// nothing while the camera is closed.
        /// </summary>
        private void m_btnPause_Click(object sender, EventArgs e)
        {
            if (this.CameraOpen)
            {
                if (!this.m_blnCameraPaused)
                {
                    this.m_blnCameraPaused = true;
                    this.m_btnPause.Text = "画面恢复";
                }
                else
                {
                    this.m_blnCameraPaused = false;
                    this.m_btnPause.Text = "画面冻结";
                }
            }
        }

        /// <summary>
        /// Only acts when the camera is open and showing an image. In that case it asks the user,
        /// closes the camera, waits for the thread to finish and reopens on the new source.
        /// </summary>
        private void m_cboVideoSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            var blnFlag = true;
            try
            {
                if (this.CameraOpen)
                {
                    if (this.m_pboImage.Image != null)
                    {
                        if (MessageBox.Show("图像来源改变，是否重新连接?", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                        {
                            this.m_mthCameraClose();

                            // This pumps messages until the capture thread's queued close marks
                            // the picture box with its ErrorImage. If that mark never arrives, the
                            // loop keeps spinning.
                            while (blnFlag)
                            {
                                if (this.m_pboImage.Image == this.m_pboImage.ErrorImage)
                                {
                                    blnFlag = false;
                                    // The camera reopens on the newly selected device, since
                                    // CameraPort reads the current selection.
                                    this.m_mthCameraOpen();
                                }
                                else
                                {
                                    Application.DoEvents();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                blnFlag = false;
            }
        }

        /// <summary>
        /// Also fires while the enum list is being bound during setup, when the camera is closed.
        /// In that case only the finally step runs.
        /// </summary>
        private void m_cboScanningMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.CameraOpen)
                {
                    TrackRecord_SDK.SetTrackModel((uint)this.ScanMethod);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // Any change of scan mode unchecks the track box. If it was checked, its handler
                // then sends CalcCovered(0).
                this.m_chkTrack.Checked = false;
            }
        }

        /// <summary>
        /// Sends the selected MIRROR value as a uint, but only while the camera is open.
        /// </summary>
        private void m_cboMirrorMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.CameraOpen)
                {
                    TrackRecord_SDK.SetMirrorModel((uint)this.MirrorMode);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// The three scroll handlers all share one path through m_mthScanningRangeValueChanged.
        /// </summary>
        private void m_tbaScanningRadius_Scroll(object sender, EventArgs e)
        {
            this.m_mthScanningRangeValueChanged();
        }

        private void m_tbaHorizontalMigration_Scroll(object sender, EventArgs e)
        {
            this.m_mthScanningRangeValueChanged();
        }

        private void m_tbaVerticalMigration_Scroll(object sender, EventArgs e)
        {
            this.m_mthScanningRangeValueChanged();
        }

        /// <summary>
        /// A left release ends the rectangle drag. A right release undoes the CalcCovered(1) sent
        /// by the right press.
        /// </summary>
        private void m_pboImage_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.CameraOpen)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        this.m_blnDraw = false;
                        Cursor = Cursors.Default;

                        // LBRelease is sent only while the camera is open, matching the LBPress
                        // sent on the left press.
                        TrackRecord_SDK.LBRelease();
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        TrackRecord_SDK.CalcCovered(0);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// This runs whenever a left drag is active. It repaints the outline in control coordinates
        /// and sends the rectangle's image-space corners to the SDK.
        /// </summary>
        private void m_pboImage_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.m_blnDraw)
                {
                    Point pt = e.Location;
                    this.rect.Location = new Point(Math.Min(this.ptS.X, pt.X), Math.Min(this.ptS.Y, pt.Y));    // 矩形的左上角就是最先按下的点和最后要到达点的最小x与y值  
                    this.rect.Size = new Size(Math.Abs(this.ptS.X - pt.X), Math.Abs(this.ptS.Y - pt.Y));       // 绝对值    

                    this.m_pboImage.Invalidate();

                    // Size.IsEmpty is true only when both width and height are zero, so a purely
                    // horizontal or vertical drag still reaches SetROIRect.
                    if (this.rect.Size.IsEmpty)
                    {
                        return;
                    }

                    // Converts the live cursor position rather than e.Location, using the same
                    // mapping as the start point.
                    ptC_CV = ScalePt2UnScalePt();

                    // The corners are sent as start and current point in drag order, so the first
                    // corner is not necessarily the top left.
                    TrackRecord_SDK.SetROIRect(ptS_CV.X, ptS_CV.Y, ptC_CV.X, ptC_CV.Y);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// A left press starts a new rectangle with an empty outline. A right press sends
        /// CalcCovered(1) until the button is released.
        /// </summary>
        private void m_pboImage_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.CameraOpen)
                {
                    if (e.Button == MouseButtons.Left)
                    {
                        this.rect.Location = new Point(0, 0);
                        this.rect.Size = new Size(0, 0);
                        ptS = e.Location;
                        this.m_blnDraw = true;

                        // The start point in image pixels is captured once per drag. Every later
                        // move reuses it, and the drag then sends rectangles between it and the
                        // current cursor.
                        ptS_CV = ScalePt2UnScalePt();

                        TrackRecord_SDK.LBPress();
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        TrackRecord_SDK.CalcCovered(1);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// Draws the drag outline over the image only while a drag is active and the rectangle has
        /// positive width and height.
        /// </summary>
        private void m_pboImage_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (this.m_blnDraw && this.m_pboImage.Image != null)
                {
                    // 在图像控件上画矩形，传入一个Graphics对象  
                    if (this.rect == null)
                    {
                        return;
                    }
                    int _width = this.rect.Width;
                    int _height = this.rect.Height;
                    if (_width > 0 && _height > 0)
                    {
                        // The cross cursor is set here on the first non-empty paint and reset to
                        // the default on the left release.
                        Cursor = Cursors.Cross;
                        e.Graphics.DrawRectangle(new Pen(Color.Red, 3), this.rect);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// A user close is cancelled: the instance is hidden and kept for reuse. Clearing CameraOpen
        /// stops the capture thread, which then closes the device.
        /// </summary>
        private void frmTrackRecord_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, such as the owner or the application closing, let the close go
            // ahead but still clear CameraOpen so the capture loop stops.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                this.CameraOpen = false;
                return;
            }
            e.Cancel = true;
            if (MdiParent != null)
            {
                // Once detached, the hidden form is no longer an MDI child, and a later ParamSet
                // positions it against the primary screen instead of the parent.
                MdiParent = null;
            }
            this.CameraOpen = false;
            Hide();
        }

        /// <summary>
        /// 缩放坐标到实际坐标
        /// </summary>
        private Point ScalePt2UnScalePt()
        {
            // Uses the current cursor position rather than the mouse event's point, and needs a
            // non-null image. A null image throws inside the callers, whose catch blocks log it.
            Point p = this.m_pboImage.PointToClient(System.Windows.Forms.Control.MousePosition);
            Point p_new;
            p_new = new Point();

            int _Width_img = this.m_pboImage.Image.Width;
            int _Height_img = this.m_pboImage.Image.Height;
            int _Width_picbox = this.m_pboImage.Width;
            int _Height_picbox = this.m_pboImage.Height;

            _ratio_img = ((double)_Width_img) / ((double)_Height_img);
            _ratio_picbox = ((double)_Width_picbox) / ((double)_Height_picbox);

            // Undoes PictureBoxSizeMode.Zoom. When the image is relatively wider than the box, it
            // fills the box width and is centred vertically; otherwise it fills the height and is
            // centred horizontally.
            if (_ratio_img >= _ratio_picbox)
            {
                // Example: a 640x480 image in a 450x450 box gives a ratio of 0.703125, a drawn
                // height of 337.5 and padding_top of 56.25. The box centre (225,225) then maps to
                // (320,240), the image centre.
                float ratio = ((float)_Width_picbox) / ((float)_Width_img);
                float newHeight = _Height_img * ratio;
                float padding_top = Math.Abs(_Height_picbox - newHeight) / 2;
                // Points in the letterbox bands are not clamped. A click above the image gives a
                // negative Y, and one below gives a Y past the image height.
                p_new.X = (int)(p.X / ratio);
                p_new.Y = (int)((p.Y - padding_top) / ratio);
            }
            else
            {
                // Example: a 480x640 image in a 450x450 box gives a ratio of 0.703125 and
                // padding_left of 56.25. The point (225,225) maps to (240,320).
                float ratio = ((float)_Height_picbox) / ((float)_Height_img);
                float newWidth = _Width_img * ratio;
                float padding_left = Math.Abs(_Width_picbox - newWidth) / 2;
                p_new.X = (int)((p.X - padding_left) / ratio);
                p_new.Y = (int)(p.Y / ratio);
            }

            // The result is in image pixels, truncated toward zero.
            return p_new;
        }

        private void m_btnParamContract_Click(object sender, EventArgs e)
        {
            this.ParamSet = false;
        }

        private void m_btnParamExpand_Click(object sender, EventArgs e)
        {
            this.ParamSet = true;
        }

        private void m_btnSaveImage_Click(object sender, EventArgs e)
        {
            // The file name is the current UTC file time written as a decimal number of
            // 100-nanosecond ticks. It serves both as the event's time string and as the dialog's
            // default file name.
            this.m_mthSaveTrackImage(Convert.ToString(DateTime.Now.ToFileTimeUtc()));
        }

        #endregion 事件

        #region 方法

        /// <summary>
        /// InitializeComponent must run first, because m_mthInit subscribes to the range bars and
        /// fills the combo boxes that it creates.
        /// </summary>
        public frmTrackRecord()
        {
            InitializeComponent();

            m_mthInit();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void m_mthInit()
        {
            // 事件
            this.m_rtbSaturationRange.UserControlRangeTrackBarValueChanged += m_mthUserControlRangeTrackBarValueChanged;
            // Both range bars share the same two handlers. Each handler reads both bars, so a
            // change to either one resends the full HSV set.
            this.m_rtbLuminanceRange.UserControlRangeTrackBarValueChanged += m_mthUserControlRangeTrackBarValueChanged;

            this.m_rtbSaturationRange.UserControlRangeTrackBarDragDelta += m_mthUserControlRangeTrackBarDragDelta;
            this.m_rtbLuminanceRange.UserControlRangeTrackBarDragDelta += m_mthUserControlRangeTrackBarDragDelta;

            // The combo boxes are filled before the HSV defaults are set, and the setup ends by
            // collapsing the side panel, which also sizes and positions the form.
            m_mthInitComboBoxs();
            m_mthInitHSV();

            this.ParamSet = false;
        }

        /// <summary>
        /// 初始化ComboBox
        /// </summary>
        private void m_mthInitComboBoxs()
        {
            // This records a trace entry through the error log every time the combo boxes are
            // initialised.
            new jalmeDor.Pub.Utility.clsLogText().LogError("轨迹跟踪：frmTrackRecord->m_mthInitComboBoxs");
            if (m_cboVideoSource != null && m_cboVideoSource.Items != null)
            {
                m_cboVideoSource.Items.Clear();
                // Fills dicCaptureDevice and binds the device table. If no device is found, the
                // list is left empty and no row is selected.
                m_mthSetCameraList();
                if (m_cboVideoSource.Items != null && m_cboVideoSource.Items.Count > 0)
                {
                    // The index counts dictionary entries. It picks the first device for which
                    // IsDeviceBeUsed returns 0, and leaves the selection unchanged if every device
                    // reports busy.
                    int _index = 0;
                    foreach (string value in this.dicCaptureDevice.Values)
                    {
                        if (TrackRecord_SDK.IsDeviceBeUsed(value) == 0)
                        {
                            this.m_cboVideoSource.SelectedIndex = _index;
                            break;
                        }
                        _index++;
                    }
                }
            }

            if (m_cboScanningMethod != null && m_cboScanningMethod.Items != null)
            {
                m_cboScanningMethod.Items.Clear();

                m_mthBindEnumToCombo(1);

                // Index 3 is TRACK_M, since the list is ordered by value.
                m_cboScanningMethod.SelectedIndex = 3;
            }

            if (m_cboMirrorMode != null && m_cboMirrorMode.Items != null)
            {
                m_cboMirrorMode.Items.Clear();

                m_mthBindEnumToCombo(2);
                // Index 3 is MIRROR_A, for the same reason.
                m_cboMirrorMode.SelectedIndex = 3;
            }
        }

        /// <summary>
        /// 枚举绑定到Combo
        /// </summary>
        public void m_mthBindEnumToCombo(int p_intIndex)
        {
            // Each case binds one combo box to an enum. Every item pairs the member's Description
            // attribute text with the member itself, and the list is sorted by value. Any index
            // other than 0, 1 or 2 binds nothing.
            try
            {
                switch (p_intIndex)
                {
                    case 0:
                        // If a member had no Description attribute, the cast would give null and
                        // reading Description would throw. The catch below would then log the
                        // error, and that combo box would keep its old source.
                        m_cboVideoSource.DataSource =
                                    Enum.GetValues(typeof(CAMERA))
                                        .Cast<Enum>()
                                        .Select(
                                            value =>
                                            new
                                            {
                                                (Attribute.GetCustomAttribute(
                                                    value.GetType().GetField(value.ToString()),
                                                    typeof(System.ComponentModel.DescriptionAttribute))
                                                    as System.ComponentModel.DescriptionAttribute).Description,
                                                value
                                            })
                                        .OrderBy(item => item.value)
                                        .ToList();
                        // ValueMember "value" makes SelectedValue the enum member itself, which
                        // the ScanMethod and MirrorMode getters parse by name.
                        m_cboVideoSource.DisplayMember = "Description";
                        m_cboVideoSource.ValueMember = "value";
                        break;
                    case 1:
                        m_cboScanningMethod.DataSource =
                                    Enum.GetValues(typeof(TRACK))
                                        .Cast<Enum>()
                                        .Select(
                                            value =>
                                            new
                                            {
                                                (Attribute.GetCustomAttribute(
                                                    value.GetType().GetField(value.ToString()),
                                                    typeof(System.ComponentModel.DescriptionAttribute))
                                                    as System.ComponentModel.DescriptionAttribute).Description,
                                                value
                                            })
                                        .OrderBy(item => item.value)
                                        .ToList();
                        m_cboScanningMethod.DisplayMember = "Description";
                        m_cboScanningMethod.ValueMember = "value";
                        break;
                    case 2:
                        m_cboMirrorMode.DataSource =
                                    Enum.GetValues(typeof(MIRROR))
                                        .Cast<Enum>()
                                        .Select(
                                            value =>
                                            new
                                            {
                                                (Attribute.GetCustomAttribute(
                                                    value.GetType().GetField(value.ToString()),
                                                    typeof(System.ComponentModel.DescriptionAttribute))
                                                    as System.ComponentModel.DescriptionAttribute).Description,
                                                value
                                            })
                                        .OrderBy(item => item.value)
                                        .ToList();
                        m_cboMirrorMode.DisplayMember = "Description";
                        m_cboMirrorMode.ValueMember = "value";
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// 重置色彩空间
        /// </summary>
        public void m_mthInitHSV()
        {
            // 饱和度
            m_rtbSaturationRange.Maximum = 255;
            // The bounds are set before the values, so the defaults 141..255 and 46..255 always
            // fall inside 0..255.
            m_rtbSaturationRange.Minimum = 0;

            m_rtbSaturationRange.UpperValue = 255;
            m_rtbSaturationRange.LowerValue = 141;

            // 纯度
            m_rtbLuminanceRange.Maximum = 255;
            m_rtbLuminanceRange.Minimum = 0;

            m_rtbLuminanceRange.UpperValue = 255;
            m_rtbLuminanceRange.LowerValue = 46;
        }

        #endregion

        #region Camera SDK

        /// <summary>
        /// 将Camera的ID加入视频设备列表中
        /// </summary>
        public void m_mthSetCameraList()
        {
            DataTable objDataTable = null;
            DataRow objDataRow = null;
            StringBuilder sb = null;
            string[] strTempCameraList = null;
            string[] strTempCameraListData = null;
            clsLogText objLog = new clsLogText();
            try
            {
                sb = new StringBuilder();
                // The SDK fills the builder with a "|"-separated list of "name*number" entries,
                // for example "Front*0|Side*1".
                TrackRecord_SDK.GetCameraDevice(ref sb);

                // An empty or whitespace-only reply is logged and clears the video-source items;
                // no table is bound in that case.
                if (sb != null &&
                    !string.IsNullOrWhiteSpace(sb.ToString()))
                {
                    // Splitting on "|" drops empty entries, so a trailing separator adds no row.
                    strTempCameraList = sb.ToString().Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                    if (strTempCameraList != null && strTempCameraList.Length > 0)
                    {
                        objDataTable = new DataTable();
                        objDataTable.Columns.Add("Description", typeof(string));
                        objDataTable.Columns.Add("value", typeof(Int32));
                        foreach (string item in strTempCameraList)
                        {
                            if (!string.IsNullOrWhiteSpace(item))
                            {
                                strTempCameraListData = null;
                                strTempCameraListData = item.Split(new string[] { "*" }, StringSplitOptions.RemoveEmptyEntries);
                                // Entries without a "*" or with an empty part are skipped. Any
                                // text after a second "*" is ignored.
                                if (strTempCameraListData != null && strTempCameraListData.Length > 1)
                                {
                                    try
                                    {
                                        objDataRow = objDataTable.NewRow();
                                        objDataRow["Description"] = strTempCameraListData[0].ToString();
                                        // A non-numeric device number makes Convert throw before
                                        // Rows.Add runs. The inner catch logs the error, and the
                                        // entry gets neither a row nor a dictionary key.
                                        objDataRow["value"] = Convert.ToInt32(strTempCameraListData[1].ToString());
                                        objDataTable.Rows.Add(objDataRow);

                                        // A repeated device number still adds its row, but Add
                                        // throws on the duplicate key. The inner catch logs it,
                                        // and the dictionary keeps the first name.
                                        dicCaptureDevice.Add(Convert.ToInt32(strTempCameraListData[1].ToString()), strTempCameraListData[0].ToString());
                                    }
                                    catch (System.Exception ex)
                                    {
                                        objLog.LogError(ex);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    objLog.LogError("获取不到视频[摄像头]设备");
                    m_cboVideoSource.Items.Clear();
                }

                // The combo box is rebound only when at least one row was parsed.
                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    m_cboVideoSource.DataSource = objDataTable;
                    m_cboVideoSource.DisplayMember = "Description";
                    m_cboVideoSource.ValueMember = "value";
                }
            }
            catch (Exception ex)
            {
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// 保存摄像头图像 -- 手动保存
        /// </summary>
        public void m_mthSaveCurrentImage()
        {
            try
            {
                // A status of 0 is reported to the user as "camera not open". Any other status
                // goes on to fetch a frame.
                if (TrackRecord_SDK.GetCameraStatus() == 0)
                {
                    MessageBox.Show("摄像头没打开");
                }
                else
                {
                    int Width, Height, Step;
                    IntPtr hSaveHandle;
                    hSaveHandle = new IntPtr();

                    // Unlike the live loop, this fetches a dedicated frame to save, with a last
                    // argument of 0, and only checks that the width is non-zero.
                    hSaveHandle = TrackRecord_SDK.GetFrameToSave(out Width, out Height, out Step, 0);

                    if (Width != 0)
                    {
                        Bitmap objImage = new Bitmap(Width, Height, Step, PixelFormat.Format24bppRgb, hSaveHandle);

                        if (objImage != null)
                        {
                            //保存图片
                            SaveFileDialog objSaveFileDialog = new SaveFileDialog();
                            objSaveFileDialog.Filter = "JPG|*.jpg|PNG|*.png|BMP|*.bmp";                            
                            objSaveFileDialog.FilterIndex = 1;
                            objSaveFileDialog.RestoreDirectory = true;  //记忆
                            // The dialog suggests the current UTC file-time tick count as the file
                            // name.
                            objSaveFileDialog.FileName = Convert.ToString((DateTime.Now.ToFileTimeUtc()));
                            if (objSaveFileDialog.ShowDialog() == DialogResult.OK &&
                                objSaveFileDialog.FileName.Length > 0)
                            {
                                string _strFileName = objSaveFileDialog.FileName.ToString();
                                if (!string.IsNullOrWhiteSpace(_strFileName))
                                {
                                    // The extension is the text after the last dot, compared
                                    // case-sensitively. "shot.JPG" or a path such as "C:\a.b\shot"
                                    // matches no case, so nothing is written.
                                    string[] _strs = _strFileName.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                                    if (_strs != null && _strs.Length > 1)
                                    {
                                        switch (_strs[_strs.Length - 1])
                                        {
                                            case "jpg":
                                                objImage.Save(_strFileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                                break;
                                            case "png":
                                                objImage.Save(_strFileName, System.Drawing.Imaging.ImageFormat.Png);
                                                break;
                                            case "bmp":
                                                objImage.Save(_strFileName, System.Drawing.Imaging.ImageFormat.Bmp);
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
        }

        /// <summary>
        /// 保存图像
        /// </summary>
        /// <param name="p_strDateUTC"></param>
        public void m_mthSaveTrackImage(String p_strDateUTC)
        {
            clsLogText objLog = new clsLogText();
            try
            {
                // When the camera status is 0, this returns silently with no message, unlike
                // m_mthSaveCurrentImage.
                if (TrackRecord_SDK.GetCameraStatus() != 0)
                {
                    int Width, Height, Step;
                    IntPtr hSaveHandle;
                    hSaveHandle = new IntPtr();

                    hSaveHandle = TrackRecord_SDK.GetFrameToSave(out Width, out Height, out Step, 0);
                    // All three dimensions must be positive before a Bitmap is built, so a frame
                    // that has only a stride reported is skipped.
                    if (Width > 0 && Height > 0 && Step > 0)
                    {
                        Bitmap objImage = new Bitmap(Width, Height, Step, PixelFormat.Format24bppRgb, hSaveHandle);

                        if (objImage != null)
                        {
                            // The frame is converted to bytes first. An empty conversion stops the
                            // save before either the event or the dialog is used.
                            Byte[] FrameData = FileSystem.BitmapToBytes(objImage);

                            if (FrameData != null && FrameData.Length > 0)
                            {
                                // Subscribers take over completely: when the event is handled, no
                                // dialog appears and nothing is written here.
                                if (UserControlGarrotraTrackRecordImageSave != null)
                                {
                                    UserControlGarrotraTrackRecordImageSave(p_strDateUTC, 3, FrameData);
                                }
                                else
                                {
                                    //保存图片
                                    SaveFileDialog objSaveFileDialog = new SaveFileDialog();
                                    objSaveFileDialog.Filter = "JPG|*.jpg|PNG|*.png|BMP|*.bmp";                                    
                                    objSaveFileDialog.FilterIndex = 1;
                                    objSaveFileDialog.RestoreDirectory = true;  //记忆
                                    // The caller's time string becomes the suggested file name.
                                    // The dialog then saves the Bitmap itself rather than
                                    // FrameData.
                                    objSaveFileDialog.FileName = p_strDateUTC;
                                    if (objSaveFileDialog.ShowDialog() == DialogResult.OK &&
                                        objSaveFileDialog.FileName.Length > 0)
                                    {
                                        string _strFileName = objSaveFileDialog.FileName.ToString();
                                        if (!string.IsNullOrWhiteSpace(_strFileName))
                                        {
                                            string[] _strs = _strFileName.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                                            if (_strs != null && _strs.Length > 1)
                                            {
                                                // Uses the same case-sensitive extension match as
                                                // m_mthSaveCurrentImage; any other extension writes
                                                // nothing.
                                                switch (_strs[_strs.Length - 1])
                                                {
                                                    case "jpg":
                                                        objImage.Save(_strFileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                                        break;
                                                    case "png":
                                                        objImage.Save(_strFileName, System.Drawing.Imaging.ImageFormat.Png);
                                                        break;
                                                    case "bmp":
                                                        objImage.Save(_strFileName, System.Drawing.Imaging.ImageFormat.Bmp);
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                objLog.LogError(ex);
            }
        }

        #endregion Camera SDK

        #region 窗体设计器生成的代码

        /// <summary>
        /// Holds designer components so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The 400-wide settings table docked on the right. It starts hidden, and ParamSet controls
        /// whether it is shown.
        /// </summary>
        internal TableLayoutPanel m_tlpTool;
        private ComboBox m_cboMirrorMode;
        private ComboBox m_cboScanningMethod;
        private ComboBox m_cboVideoSource;
        private Label m_lblVideoSource;
        private Label m_lblScanningMethod;
        private Label m_lblMirrorMode;
        private Label m_lblLuminanceRange;
        private Label m_lblSaturationRange;
        private Label m_lblVerticalMigration;
        private Label m_lblHorizontalMigration;
        private Label m_lblScanningRadius;
        internal TrackBar m_tbaScanningRadius;
        internal TrackBar m_tbaHorizontalMigration;
        internal TrackBar m_tbaVerticalMigration;
        private Panel panel1;
        private CheckBox m_chkDark;
        private Label label6;
        /// <summary>
        /// The picture box that receives camera frames and the mouse events used for drawing the
        /// rectangle.
        /// </summary>
        private clsUcl_PictureEx m_pboImage;
        /// <summary>
        /// Each ElementHost hosts one WPF range bar. m_mthUserControlRangeTrackBarValueChanged
        /// disables the host while an SDK call runs.
        /// </summary>
        internal ElementHost m_uclSaturationRange;
        internal clsUcl_RangeTrackBar m_rtbSaturationRange;
        internal ElementHost m_uclLuminanceRange;
        internal clsUcl_RangeTrackBar m_rtbLuminanceRange;
        private Label label3;
        private Panel panel2;
        private Label label4;
        private TableLayoutPanel m_tlpBtnG;
        private Panel panel3;
        private CheckBox m_chkTrack;
        private Label label1;
        internal Button m_btnPause;
        internal Button m_btnReset;
        internal Button m_btnCameraSwitch;
        private Panel m_pnlParamExpand;
        internal Button m_btnParamExpand;
        private Panel m_pnlParamContract;
        internal Button m_btnParamContract;
        internal Button m_btnSaveImage;

        /// <summary>
        /// Only the designer container is disposed here; the camera is stopped through the
        /// FormClosing path.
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
        /// Lays out the form: the image fills the left side, two 28-wide toggle panels and the tool
        /// table are docked right, and the table holds the buttons, mode combos, sliders and range
        /// bars in fixed 34-pixel rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tlpTool = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_chkTrack = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_lblLuminanceRange = new System.Windows.Forms.Label();
            this.m_lblSaturationRange = new System.Windows.Forms.Label();
            this.m_lblVerticalMigration = new System.Windows.Forms.Label();
            this.m_lblHorizontalMigration = new System.Windows.Forms.Label();
            this.m_lblScanningRadius = new System.Windows.Forms.Label();
            this.m_cboMirrorMode = new System.Windows.Forms.ComboBox();
            this.m_cboScanningMethod = new System.Windows.Forms.ComboBox();
            this.m_cboVideoSource = new System.Windows.Forms.ComboBox();
            this.m_lblVideoSource = new System.Windows.Forms.Label();
            this.m_lblScanningMethod = new System.Windows.Forms.Label();
            this.m_lblMirrorMode = new System.Windows.Forms.Label();
            this.m_tbaScanningRadius = new System.Windows.Forms.TrackBar();
            this.m_tbaHorizontalMigration = new System.Windows.Forms.TrackBar();
            this.m_tbaVerticalMigration = new System.Windows.Forms.TrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_chkDark = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_tlpBtnG = new System.Windows.Forms.TableLayoutPanel();
            this.m_btnSaveImage = new System.Windows.Forms.Button();
            this.m_btnPause = new System.Windows.Forms.Button();
            this.m_btnReset = new System.Windows.Forms.Button();
            this.m_btnCameraSwitch = new System.Windows.Forms.Button();
            this.m_pnlParamExpand = new System.Windows.Forms.Panel();
            this.m_btnParamExpand = new System.Windows.Forms.Button();
            this.m_pnlParamContract = new System.Windows.Forms.Panel();
            this.m_btnParamContract = new System.Windows.Forms.Button();
            this.m_pboImage = new clsUcl_PictureEx();
            this.m_uclSaturationRange = new System.Windows.Forms.Integration.ElementHost();
            this.m_rtbSaturationRange = new clsUcl_RangeTrackBar();
            this.m_uclLuminanceRange = new System.Windows.Forms.Integration.ElementHost();
            this.m_rtbLuminanceRange = new clsUcl_RangeTrackBar();
            this.m_tlpTool.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbaScanningRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbaHorizontalMigration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbaVerticalMigration)).BeginInit();
            this.panel1.SuspendLayout();
            this.m_tlpBtnG.SuspendLayout();
            this.m_pnlParamExpand.SuspendLayout();
            this.m_pnlParamContract.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pboImage)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tlpTool
            // 
            this.m_tlpTool.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.m_tlpTool.ColumnCount = 2;
            this.m_tlpTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpTool.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpTool.Controls.Add(this.panel3, 0, 6);
            this.m_tlpTool.Controls.Add(this.panel2, 0, 0);
            this.m_tlpTool.Controls.Add(this.label3, 0, 2);
            this.m_tlpTool.Controls.Add(this.m_lblLuminanceRange, 0, 12);
            this.m_tlpTool.Controls.Add(this.m_lblSaturationRange, 0, 11);
            this.m_tlpTool.Controls.Add(this.m_lblVerticalMigration, 0, 9);
            this.m_tlpTool.Controls.Add(this.m_lblHorizontalMigration, 0, 8);
            this.m_tlpTool.Controls.Add(this.m_lblScanningRadius, 0, 7);
            this.m_tlpTool.Controls.Add(this.m_cboMirrorMode, 1, 5);
            this.m_tlpTool.Controls.Add(this.m_cboScanningMethod, 1, 4);
            this.m_tlpTool.Controls.Add(this.m_cboVideoSource, 1, 3);
            this.m_tlpTool.Controls.Add(this.m_lblVideoSource, 0, 3);
            this.m_tlpTool.Controls.Add(this.m_lblScanningMethod, 0, 4);
            this.m_tlpTool.Controls.Add(this.m_lblMirrorMode, 0, 5);
            this.m_tlpTool.Controls.Add(this.m_tbaScanningRadius, 1, 7);
            this.m_tlpTool.Controls.Add(this.m_tbaHorizontalMigration, 1, 8);
            this.m_tlpTool.Controls.Add(this.m_tbaVerticalMigration, 1, 9);
            this.m_tlpTool.Controls.Add(this.panel1, 0, 10);
            this.m_tlpTool.Controls.Add(this.m_uclSaturationRange, 1, 11);
            this.m_tlpTool.Controls.Add(this.m_uclLuminanceRange, 1, 12);
            this.m_tlpTool.Controls.Add(this.m_tlpBtnG, 0, 1);
            this.m_tlpTool.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_tlpTool.Location = new System.Drawing.Point(506, 0);
            this.m_tlpTool.Name = "m_tlpTool";
            this.m_tlpTool.RowCount = 14;
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.m_tlpTool.Size = new System.Drawing.Size(400, 450);
            this.m_tlpTool.TabIndex = 0;
            this.m_tlpTool.Visible = false;
            // 
            // panel3
            // 
            this.m_tlpTool.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.m_chkTrack);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 210);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3);
            this.panel3.Size = new System.Drawing.Size(400, 34);
            this.panel3.TabIndex = 26;
            // 
            // m_chkTrack
            // 
            this.m_chkTrack.AutoSize = true;
            this.m_chkTrack.BackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            this.m_chkTrack.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_chkTrack.ForeColor = System.Drawing.Color.White;
            this.m_chkTrack.Location = new System.Drawing.Point(329, 3);
            this.m_chkTrack.Name = "m_chkTrack";
            this.m_chkTrack.Size = new System.Drawing.Size(68, 28);
            this.m_chkTrack.TabIndex = 18;
            this.m_chkTrack.Text = "轨迹";
            this.m_chkTrack.UseVisualStyleBackColor = false;
            this.m_chkTrack.CheckedChanged += new System.EventHandler(this.m_chkTrack_CheckedChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Margin = new System.Windows.Forms.Padding(3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(394, 28);
            this.label1.TabIndex = 17;
            this.label1.Text = "扫描设置";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.m_tlpTool.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(400, 34);
            this.panel2.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(3, 3);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(394, 28);
            this.label4.TabIndex = 17;
            this.label4.Text = "功能菜单";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            this.m_tlpTool.SetColumnSpan(this.label3, 2);
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(3, 77);
            this.label3.Margin = new System.Windows.Forms.Padding(3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(394, 28);
            this.label3.TabIndex = 23;
            this.label3.Text = "模式设置";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lblLuminanceRange
            // 
            this.m_lblLuminanceRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblLuminanceRange.ForeColor = System.Drawing.Color.White;
            this.m_lblLuminanceRange.Location = new System.Drawing.Point(3, 417);
            this.m_lblLuminanceRange.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblLuminanceRange.Name = "m_lblLuminanceRange";
            this.m_lblLuminanceRange.Size = new System.Drawing.Size(194, 28);
            this.m_lblLuminanceRange.TabIndex = 21;
            this.m_lblLuminanceRange.Text = "纯度范围[0,255]";
            this.m_lblLuminanceRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lblSaturationRange
            // 
            this.m_lblSaturationRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblSaturationRange.ForeColor = System.Drawing.Color.White;
            this.m_lblSaturationRange.Location = new System.Drawing.Point(3, 383);
            this.m_lblSaturationRange.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblSaturationRange.Name = "m_lblSaturationRange";
            this.m_lblSaturationRange.Size = new System.Drawing.Size(194, 28);
            this.m_lblSaturationRange.TabIndex = 18;
            this.m_lblSaturationRange.Text = "饱和度范围[0,255]";
            this.m_lblSaturationRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lblVerticalMigration
            // 
            this.m_lblVerticalMigration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblVerticalMigration.ForeColor = System.Drawing.Color.White;
            this.m_lblVerticalMigration.Location = new System.Drawing.Point(3, 315);
            this.m_lblVerticalMigration.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblVerticalMigration.Name = "m_lblVerticalMigration";
            this.m_lblVerticalMigration.Size = new System.Drawing.Size(194, 28);
            this.m_lblVerticalMigration.TabIndex = 15;
            this.m_lblVerticalMigration.Text = "垂直偏移[0]";
            this.m_lblVerticalMigration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lblHorizontalMigration
            // 
            this.m_lblHorizontalMigration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblHorizontalMigration.ForeColor = System.Drawing.Color.White;
            this.m_lblHorizontalMigration.Location = new System.Drawing.Point(3, 281);
            this.m_lblHorizontalMigration.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblHorizontalMigration.Name = "m_lblHorizontalMigration";
            this.m_lblHorizontalMigration.Size = new System.Drawing.Size(194, 28);
            this.m_lblHorizontalMigration.TabIndex = 14;
            this.m_lblHorizontalMigration.Text = "水平偏移[0]";
            this.m_lblHorizontalMigration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lblScanningRadius
            // 
            this.m_lblScanningRadius.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblScanningRadius.ForeColor = System.Drawing.Color.White;
            this.m_lblScanningRadius.Location = new System.Drawing.Point(3, 247);
            this.m_lblScanningRadius.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblScanningRadius.Name = "m_lblScanningRadius";
            this.m_lblScanningRadius.Size = new System.Drawing.Size(194, 28);
            this.m_lblScanningRadius.TabIndex = 13;
            this.m_lblScanningRadius.Text = "扫描半径[0]";
            this.m_lblScanningRadius.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_cboMirrorMode
            // 
            this.m_cboMirrorMode.BackColor = System.Drawing.Color.White;
            this.m_cboMirrorMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cboMirrorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboMirrorMode.FormattingEnabled = true;
            this.m_cboMirrorMode.Location = new System.Drawing.Point(203, 179);
            this.m_cboMirrorMode.Name = "m_cboMirrorMode";
            this.m_cboMirrorMode.Size = new System.Drawing.Size(194, 31);
            this.m_cboMirrorMode.TabIndex = 2;
            this.m_cboMirrorMode.SelectedIndexChanged += new System.EventHandler(this.m_cboMirrorMode_SelectedIndexChanged);
            // 
            // m_cboScanningMethod
            // 
            this.m_cboScanningMethod.BackColor = System.Drawing.Color.White;
            this.m_cboScanningMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cboScanningMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboScanningMethod.FormattingEnabled = true;
            this.m_cboScanningMethod.Location = new System.Drawing.Point(203, 145);
            this.m_cboScanningMethod.Name = "m_cboScanningMethod";
            this.m_cboScanningMethod.Size = new System.Drawing.Size(194, 31);
            this.m_cboScanningMethod.TabIndex = 1;
            this.m_cboScanningMethod.SelectedIndexChanged += new System.EventHandler(this.m_cboScanningMethod_SelectedIndexChanged);
            // 
            // m_cboVideoSource
            // 
            this.m_cboVideoSource.BackColor = System.Drawing.Color.White;
            this.m_cboVideoSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cboVideoSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboVideoSource.FormattingEnabled = true;
            this.m_cboVideoSource.Location = new System.Drawing.Point(203, 111);
            this.m_cboVideoSource.Name = "m_cboVideoSource";
            this.m_cboVideoSource.Size = new System.Drawing.Size(194, 31);
            this.m_cboVideoSource.TabIndex = 0;
            this.m_cboVideoSource.SelectedIndexChanged += new System.EventHandler(this.m_cboVideoSource_SelectedIndexChanged);
            // 
            // m_lblVideoSource
            // 
            this.m_lblVideoSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblVideoSource.ForeColor = System.Drawing.Color.White;
            this.m_lblVideoSource.Location = new System.Drawing.Point(3, 111);
            this.m_lblVideoSource.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblVideoSource.Name = "m_lblVideoSource";
            this.m_lblVideoSource.Size = new System.Drawing.Size(194, 28);
            this.m_lblVideoSource.TabIndex = 3;
            this.m_lblVideoSource.Text = "来源选择";
            this.m_lblVideoSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lblScanningMethod
            // 
            this.m_lblScanningMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblScanningMethod.ForeColor = System.Drawing.Color.White;
            this.m_lblScanningMethod.Location = new System.Drawing.Point(3, 145);
            this.m_lblScanningMethod.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblScanningMethod.Name = "m_lblScanningMethod";
            this.m_lblScanningMethod.Size = new System.Drawing.Size(194, 28);
            this.m_lblScanningMethod.TabIndex = 4;
            this.m_lblScanningMethod.Text = "扫查模式";
            this.m_lblScanningMethod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_lblMirrorMode
            // 
            this.m_lblMirrorMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblMirrorMode.ForeColor = System.Drawing.Color.White;
            this.m_lblMirrorMode.Location = new System.Drawing.Point(3, 179);
            this.m_lblMirrorMode.Margin = new System.Windows.Forms.Padding(3);
            this.m_lblMirrorMode.Name = "m_lblMirrorMode";
            this.m_lblMirrorMode.Size = new System.Drawing.Size(194, 28);
            this.m_lblMirrorMode.TabIndex = 5;
            this.m_lblMirrorMode.Text = "镜像模式";
            this.m_lblMirrorMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_tbaScanningRadius
            // 
            this.m_tbaScanningRadius.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbaScanningRadius.Location = new System.Drawing.Point(203, 247);
            this.m_tbaScanningRadius.Maximum = 40;
            this.m_tbaScanningRadius.Minimum = -100;
            this.m_tbaScanningRadius.Name = "m_tbaScanningRadius";
            this.m_tbaScanningRadius.Size = new System.Drawing.Size(194, 28);
            this.m_tbaScanningRadius.SmallChange = 5;
            this.m_tbaScanningRadius.TabIndex = 8;
            this.m_tbaScanningRadius.TickFrequency = 10;
            this.m_tbaScanningRadius.Scroll += new System.EventHandler(this.m_tbaScanningRadius_Scroll);
            // 
            // m_tbaHorizontalMigration
            // 
            this.m_tbaHorizontalMigration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbaHorizontalMigration.Location = new System.Drawing.Point(203, 281);
            this.m_tbaHorizontalMigration.Maximum = 50;
            this.m_tbaHorizontalMigration.Minimum = -50;
            this.m_tbaHorizontalMigration.Name = "m_tbaHorizontalMigration";
            this.m_tbaHorizontalMigration.Size = new System.Drawing.Size(194, 28);
            this.m_tbaHorizontalMigration.SmallChange = 5;
            this.m_tbaHorizontalMigration.TabIndex = 9;
            this.m_tbaHorizontalMigration.TickFrequency = 10;
            this.m_tbaHorizontalMigration.Scroll += new System.EventHandler(this.m_tbaHorizontalMigration_Scroll);
            // 
            // m_tbaVerticalMigration
            // 
            this.m_tbaVerticalMigration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tbaVerticalMigration.Location = new System.Drawing.Point(203, 315);
            this.m_tbaVerticalMigration.Maximum = 50;
            this.m_tbaVerticalMigration.Minimum = -50;
            this.m_tbaVerticalMigration.Name = "m_tbaVerticalMigration";
            this.m_tbaVerticalMigration.Size = new System.Drawing.Size(194, 28);
            this.m_tbaVerticalMigration.SmallChange = 5;
            this.m_tbaVerticalMigration.TabIndex = 10;
            this.m_tbaVerticalMigration.TickFrequency = 10;
            this.m_tbaVerticalMigration.Scroll += new System.EventHandler(this.m_tbaVerticalMigration_Scroll);
            // 
            // panel1
            // 
            this.m_tlpTool.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.m_chkDark);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 346);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(400, 34);
            this.panel1.TabIndex = 17;
            // 
            // m_chkDark
            // 
            this.m_chkDark.AutoSize = true;
            this.m_chkDark.BackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            this.m_chkDark.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_chkDark.ForeColor = System.Drawing.Color.White;
            this.m_chkDark.Location = new System.Drawing.Point(329, 3);
            this.m_chkDark.Name = "m_chkDark";
            this.m_chkDark.Size = new System.Drawing.Size(68, 28);
            this.m_chkDark.TabIndex = 18;
            this.m_chkDark.Text = "暗光";
            this.m_chkDark.UseVisualStyleBackColor = false;
            this.m_chkDark.CheckedChanged += new System.EventHandler(this.m_chkDark_CheckedChanged);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(46, 46, 46);
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(3, 3);
            this.label6.Margin = new System.Windows.Forms.Padding(3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(394, 28);
            this.label6.TabIndex = 17;
            this.label6.Text = "跟踪设置";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_tlpBtnG
            // 
            this.m_tlpBtnG.ColumnCount = 4;
            this.m_tlpTool.SetColumnSpan(this.m_tlpBtnG, 2);
            this.m_tlpBtnG.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpBtnG.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpBtnG.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpBtnG.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_tlpBtnG.Controls.Add(this.m_btnSaveImage, 3, 0);
            this.m_tlpBtnG.Controls.Add(this.m_btnPause, 2, 0);
            this.m_tlpBtnG.Controls.Add(this.m_btnReset, 1, 0);
            this.m_tlpBtnG.Controls.Add(this.m_btnCameraSwitch, 0, 0);
            this.m_tlpBtnG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpBtnG.ForeColor = System.Drawing.Color.White;
            this.m_tlpBtnG.Location = new System.Drawing.Point(3, 37);
            this.m_tlpBtnG.Name = "m_tlpBtnG";
            this.m_tlpBtnG.RowCount = 1;
            this.m_tlpBtnG.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpBtnG.Size = new System.Drawing.Size(394, 34);
            this.m_tlpBtnG.TabIndex = 25;
            // 
            // m_btnSaveImage
            // 
            this.m_btnSaveImage.BackColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.m_btnSaveImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnSaveImage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_btnSaveImage.FlatAppearance.BorderSize = 0;
            this.m_btnSaveImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSaveImage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSaveImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnSaveImage.ImageKey = "(无)";
            this.m_btnSaveImage.Location = new System.Drawing.Point(297, 3);
            this.m_btnSaveImage.Name = "m_btnSaveImage";
            this.m_btnSaveImage.Size = new System.Drawing.Size(94, 28);
            this.m_btnSaveImage.TabIndex = 55;
            this.m_btnSaveImage.Text = "画面采集";
            this.m_btnSaveImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnSaveImage.UseVisualStyleBackColor = false;
            this.m_btnSaveImage.Click += new System.EventHandler(this.m_btnSaveImage_Click);
            // 
            // m_btnPause
            // 
            this.m_btnPause.BackColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.m_btnPause.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnPause.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_btnPause.FlatAppearance.BorderSize = 0;
            this.m_btnPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnPause.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnPause.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnPause.ImageKey = "(无)";
            this.m_btnPause.Location = new System.Drawing.Point(199, 3);
            this.m_btnPause.Name = "m_btnPause";
            this.m_btnPause.Size = new System.Drawing.Size(92, 28);
            this.m_btnPause.TabIndex = 54;
            this.m_btnPause.Text = "画面冻结";
            this.m_btnPause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnPause.UseVisualStyleBackColor = false;
            this.m_btnPause.Click += new System.EventHandler(this.m_btnPause_Click);
            // 
            // m_btnReset
            // 
            this.m_btnReset.BackColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.m_btnReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_btnReset.FlatAppearance.BorderSize = 0;
            this.m_btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnReset.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnReset.ImageKey = "(无)";
            this.m_btnReset.Location = new System.Drawing.Point(101, 3);
            this.m_btnReset.Name = "m_btnReset";
            this.m_btnReset.Size = new System.Drawing.Size(92, 28);
            this.m_btnReset.TabIndex = 53;
            this.m_btnReset.Text = "参数重置";
            this.m_btnReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnReset.UseVisualStyleBackColor = false;
            this.m_btnReset.Click += new System.EventHandler(this.m_btnReset_Click);
            // 
            // m_btnCameraSwitch
            // 
            this.m_btnCameraSwitch.BackColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.m_btnCameraSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnCameraSwitch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_btnCameraSwitch.FlatAppearance.BorderSize = 0;
            this.m_btnCameraSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCameraSwitch.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCameraSwitch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnCameraSwitch.ImageKey = "(无)";
            this.m_btnCameraSwitch.Location = new System.Drawing.Point(3, 3);
            this.m_btnCameraSwitch.Name = "m_btnCameraSwitch";
            this.m_btnCameraSwitch.Size = new System.Drawing.Size(92, 28);
            this.m_btnCameraSwitch.TabIndex = 52;
            this.m_btnCameraSwitch.Text = "摄像头开启";
            this.m_btnCameraSwitch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnCameraSwitch.UseVisualStyleBackColor = false;
            this.m_btnCameraSwitch.Click += new System.EventHandler(this.m_btnCameraSwitch_Click);
            // 
            // m_pnlParamExpand
            // 
            this.m_pnlParamExpand.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.m_pnlParamExpand.Controls.Add(this.m_btnParamExpand);
            this.m_pnlParamExpand.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_pnlParamExpand.Location = new System.Drawing.Point(478, 0);
            this.m_pnlParamExpand.Name = "m_pnlParamExpand";
            this.m_pnlParamExpand.Size = new System.Drawing.Size(28, 450);
            this.m_pnlParamExpand.TabIndex = 2;
            // 
            // m_btnParamExpand
            // 
            this.m_btnParamExpand.BackColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.m_btnParamExpand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnParamExpand.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_btnParamExpand.FlatAppearance.BorderSize = 0;
            this.m_btnParamExpand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnParamExpand.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnParamExpand.ForeColor = System.Drawing.Color.White;
            this.m_btnParamExpand.ImageKey = "(无)";
            this.m_btnParamExpand.Location = new System.Drawing.Point(0, 0);
            this.m_btnParamExpand.Name = "m_btnParamExpand";
            this.m_btnParamExpand.Size = new System.Drawing.Size(28, 450);
            this.m_btnParamExpand.TabIndex = 53;
            this.m_btnParamExpand.Text = "展开参数设置";
            this.m_btnParamExpand.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_btnParamExpand.UseVisualStyleBackColor = false;
            this.m_btnParamExpand.Click += new System.EventHandler(this.m_btnParamExpand_Click);
            // 
            // m_pnlParamContract
            // 
            this.m_pnlParamContract.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.m_pnlParamContract.Controls.Add(this.m_btnParamContract);
            this.m_pnlParamContract.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_pnlParamContract.Location = new System.Drawing.Point(450, 0);
            this.m_pnlParamContract.Name = "m_pnlParamContract";
            this.m_pnlParamContract.Size = new System.Drawing.Size(28, 450);
            this.m_pnlParamContract.TabIndex = 3;
            // 
            // m_btnParamContract
            // 
            this.m_btnParamContract.BackColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.m_btnParamContract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnParamContract.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_btnParamContract.FlatAppearance.BorderSize = 0;
            this.m_btnParamContract.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnParamContract.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnParamContract.ForeColor = System.Drawing.Color.White;
            this.m_btnParamContract.ImageKey = "(无)";
            this.m_btnParamContract.Location = new System.Drawing.Point(0, 0);
            this.m_btnParamContract.Name = "m_btnParamContract";
            this.m_btnParamContract.Size = new System.Drawing.Size(28, 450);
            this.m_btnParamContract.TabIndex = 53;
            this.m_btnParamContract.Text = "收起参数设置";
            this.m_btnParamContract.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_btnParamContract.UseVisualStyleBackColor = false;
            this.m_btnParamContract.Click += new System.EventHandler(this.m_btnParamContract_Click);
            // 
            // m_pboImage
            // 
            this.m_pboImage.BackColor = System.Drawing.Color.Black;
            this.m_pboImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pboImage.Location = new System.Drawing.Point(0, 0);
            this.m_pboImage.Name = "m_pboImage";
            this.m_pboImage.Size = new System.Drawing.Size(450, 450);
            this.m_pboImage.TabIndex = 1;
            this.m_pboImage.TabStop = false;
            this.m_pboImage.Paint += new System.Windows.Forms.PaintEventHandler(this.m_pboImage_Paint);
            this.m_pboImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_pboImage_MouseDown);
            this.m_pboImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pboImage_MouseMove);
            this.m_pboImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_pboImage_MouseUp);
            // 
            // m_uclSaturationRange
            // 
            this.m_uclSaturationRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclSaturationRange.Location = new System.Drawing.Point(203, 383);
            this.m_uclSaturationRange.Name = "m_uclSaturationRange";
            this.m_uclSaturationRange.Size = new System.Drawing.Size(194, 28);
            this.m_uclSaturationRange.TabIndex = 19;
            this.m_uclSaturationRange.Text = "elementHost1";
            this.m_uclSaturationRange.Child = this.m_rtbSaturationRange;
            // 
            // m_uclLuminanceRange
            // 
            this.m_uclLuminanceRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uclLuminanceRange.Location = new System.Drawing.Point(203, 417);
            this.m_uclLuminanceRange.Name = "m_uclLuminanceRange";
            this.m_uclLuminanceRange.Size = new System.Drawing.Size(194, 28);
            this.m_uclLuminanceRange.TabIndex = 22;
            this.m_uclLuminanceRange.Text = "elementHost2";
            this.m_uclLuminanceRange.Child = this.m_rtbLuminanceRange;
            // 
            // frmTrackRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(906, 450);
            this.Controls.Add(this.m_pboImage);
            this.Controls.Add(this.m_pnlParamContract);
            this.Controls.Add(this.m_pnlParamExpand);
            this.Controls.Add(this.m_tlpTool);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmTrackRecord";
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTrackRecord_FormClosing);
            this.m_tlpTool.ResumeLayout(false);
            this.m_tlpTool.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_tbaScanningRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbaHorizontalMigration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tbaVerticalMigration)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.m_tlpBtnG.ResumeLayout(false);
            this.m_pnlParamExpand.ResumeLayout(false);
            this.m_pnlParamContract.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pboImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

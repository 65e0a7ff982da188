/*
 * Drives one capture device through LibXIStream_x86 and shows its frames in a window. Init and
 * Exit are static wrappers for library setup and teardown. OpenVideoDevice looks up the device's
 * DirectShow ID, opens the device, sets the format and creates a renderer on the window's monitor.
 * It then registers a static callback with the renderer handle as its parameter, so each captured
 * frame is drawn straight into that renderer, and StartCapture begins delivery. The capture and
 * renderer handles are shared instance state that is IntPtr.Zero when nothing is open, and
 * CloseVideoDevice stops and frees both.
 */
namespace jalmeDor.Ris.Base.Utility.Gui
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class XICapture_x86
    {
        protected Guid m_guidMonitor;
        /// <summary>
        /// Keeps the delegate handed to the native library reachable, so it is not collected while
        /// frames are still being delivered.
        /// </summary>
        private LibXIStream_x86.LPFN_VIDEO_CAPTURE_CALLBACK m_pVideoCaptureCallBack;
        protected IntPtr m_hVideoCapture = IntPtr.Zero;
        protected IntPtr m_hRenderer = IntPtr.Zero;

        public static void Init()
        {
            LibXIStream_x86.XIS_Initialize();
        }

        public static void Exit()
        {
            LibXIStream_x86.XIS_Uninitialize();
        }

        public static int GetVideoDeviceCount()
        {
            return LibXIStream_x86.XIS_GetVideoCaptureCount();
        }

        /// <summary>
        /// Returns the empty string when the info call does not report 1.
        /// </summary>
        public static string GetVideoDeviceID(int nIndex)
        {
            string str = "";
            // 1032 bytes for the info struct, freed at the end of the method.
            int cb = Marshal.SizeOf(typeof(LibXIStream_x86.VIDEO_CAPTURE_INFO));
            IntPtr pVideoCaptureInfo = Marshal.AllocCoTaskMem(cb);
            int num2 = LibXIStream_x86.XIS_GetVideoCaptureInfo(nIndex, pVideoCaptureInfo);
            LibXIStream_x86.VIDEO_CAPTURE_INFO structure = (LibXIStream_x86.VIDEO_CAPTURE_INFO)Marshal.PtrToStructure(pVideoCaptureInfo, typeof(LibXIStream_x86.VIDEO_CAPTURE_INFO));
            if (num2 == 1)
            {
                str = structure.szDShowID;
            }
            Marshal.FreeCoTaskMem(pVideoCaptureInfo);
            return str;
        }

        /// <summary>
        /// pvParam is the renderer handle registered in OpenVideoDevice, and a zero handle skips
        /// drawing; the final 1 tells the renderer that the rows come top-down.
        /// </summary>
        public static void VideoCaptureCallback(IntPtr pbyImage, int cbImageStride, IntPtr pvParam)
        {
            if (pvParam != IntPtr.Zero)
            {
                LibXIStream_x86.XIS_VideoRendererDrawImage(pvParam, pbyImage, cbImageStride, 1);
            }
        }

        /// <summary>
        /// Does nothing until OpenVideoDevice has created a renderer; IntPtr.Zero is passed for the
        /// source rectangle.
        /// </summary>
        public void UpdateRenderer(Rectangle rcPanel)
        {
            if (this.m_hRenderer != IntPtr.Zero)
            {
                LibXIStream_x86.RECT lprcDest = new LibXIStream_x86.RECT
                {
                    nLeft = rcPanel.Left,
                    nTop = rcPanel.Top,
                    nRight = rcPanel.Right,
                    nBottom = rcPanel.Bottom
                };
                LibXIStream_x86.XIS_SetVideoRendererPosition(this.m_hRenderer, IntPtr.Zero, ref lprcDest);
            }
        }

        public bool OpenVideoDevice(int nVideoIndex, LibXIStream_x86.XI_COLOR_FORMAT xicFormat, int cx, int cy, int nFrameDuration, IntPtr hWnd, Rectangle rcPanel)
        {
            // The ID is copied to unmanaged UTF-16 memory just for the open call and freed right
            // after it.
            IntPtr szDShowID = Marshal.StringToHGlobalUni(GetVideoDeviceID(nVideoIndex));
            this.m_hVideoCapture = LibXIStream_x86.XIS_OpenVideoCapture(szDShowID);
            Marshal.FreeHGlobal(szDShowID);
            // Failures after this point return false with the capture handle still set, so
            // CloseVideoDevice is needed to release it.
            if (this.m_hVideoCapture == IntPtr.Zero)
            {
                return false;
            }
            if (LibXIStream_x86.XIS_SetVideoCaptureFormat(this.m_hVideoCapture, xicFormat, cx, cy, nFrameDuration) != 1)
            {
                return false;
            }
            this.m_guidMonitor = new Guid();
            // When the window's monitor cannot be found, Guid.Empty is passed to the renderer
            // instead.
            if (LibXIStream_x86.XIS_GetMonitorGUIDFromWindow(hWnd, ref this.m_guidMonitor) != 1)
            {
                this.m_guidMonitor = Guid.Empty;
            }
            // Overlay off, wait for vertical blank on.
            this.m_hRenderer = LibXIStream_x86.XIS_CreateVideoRenderer(ref this.m_guidMonitor, hWnd, xicFormat, cx, cy, 0, 1);
            if (this.m_hRenderer == IntPtr.Zero)
            {
                return false;
            }
            // The delegate is stored in a field before registration so that it outlives this call.
            this.m_pVideoCaptureCallBack = new LibXIStream_x86.LPFN_VIDEO_CAPTURE_CALLBACK(XICapture_x86.VideoCaptureCallback);
            LibXIStream_x86.XIS_SetVideoCaptureCallback(this.m_hVideoCapture, this.m_pVideoCaptureCallBack, this.m_hRenderer);
            this.UpdateRenderer(rcPanel);
            return true;
        }

        public void CloseVideoDevice()
        {
            // Capture is stopped before it is closed, and each handle is reset to IntPtr.Zero so a
            // second call does nothing.
            if (this.m_hVideoCapture != IntPtr.Zero)
            {
                LibXIStream_x86.XIS_StopVideoCapture(this.m_hVideoCapture);
                LibXIStream_x86.XIS_CloseVideoCapture(this.m_hVideoCapture);
                this.m_hVideoCapture = IntPtr.Zero;
            }
            if (this.m_hRenderer != IntPtr.Zero)
            {
                LibXIStream_x86.XIS_DestroyVideoRenderer(this.m_hRenderer);
                this.m_hRenderer = IntPtr.Zero;
            }
        }

        public bool CreateSnapshot(IntPtr strFilePath, int nQuality)
        {
            return this.m_hVideoCapture != IntPtr.Zero && 1 == LibXIStream.XIS_VideoCaptureCreateSnapShot(this.m_hVideoCapture, strFilePath, 0x4b);
        }

        /// <summary>
        /// StartCapture and StopCapture both return false without calling the library when no
        /// capture is open.
        /// </summary>
        public bool StartCapture()
        {
            return this.m_hVideoCapture != IntPtr.Zero && LibXIStream_x86.XIS_StartVideoCapture(this.m_hVideoCapture) == 1;
        }

        public bool StopCapture()
        {
            return this.m_hVideoCapture != IntPtr.Zero && LibXIStream_x86.XIS_StopVideoCapture(this.m_hVideoCapture) == 1;
        }
    }
}

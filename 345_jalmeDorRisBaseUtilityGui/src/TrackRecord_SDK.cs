using System;
using System.Text;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 轨迹记录摄像头SDK (track-record camera and its tracking library: a vendor device SDK, not here).
    /// Plain stand-in that lets frmTrackRecord run with no camera attached: it lists no camera device,
    /// no device is in use, opening a camera fails (0), the status is 0 (no open camera) and no frame
    /// is returned; the tracking settings are kept and otherwise ignored.
    /// </summary>
    public static class TrackRecord_SDK
    {
        private static int m_intLabelS1, m_intLabelS2, m_intLabelV1, m_intLabelV2;
        private static int m_intRadius, m_intOffsetX, m_intOffsetY;
        private static uint m_uintTrackModel, m_uintMirrorModel;

        /// <summary>列出摄像头: "name*number|..."; empty, no camera here.</summary>
        public static void GetCameraDevice(ref StringBuilder sb)
        {
            if (sb == null)
            {
                sb = new StringBuilder();
            }
        }

        /// <summary>1 when the device is in use by another program, else 0.</summary>
        public static int IsDeviceBeUsed(string strDevice)
        {
            return 0;
        }

        /// <summary>1 when the camera opened; 0: no camera here.</summary>
        public static int OpenCamera(int intPort)
        {
            return 0;
        }

        public static void CloseCamera()
        {
        }

        /// <summary>0: no open camera.</summary>
        public static int GetCameraStatus()
        {
            return 0;
        }

        public static IntPtr GetRealTimeFrame(out int Width, out int Height, out int Step)
        {
            Width = 0;
            Height = 0;
            Step = 0;
            return IntPtr.Zero;
        }

        public static IntPtr GetFrameToSave(out int Width, out int Height, out int Step, int intType)
        {
            Width = 0;
            Height = 0;
            Step = 0;
            return IntPtr.Zero;
        }

        public static void SetLabelHSV(int intS1, int intS2, int intV1, int intV2)
        {
            m_intLabelS1 = intS1; m_intLabelS2 = intS2; m_intLabelV1 = intV1; m_intLabelV2 = intV2;
        }

        public static void SetHSVFinished()
        {
        }

        public static void SetDeltaValue(int intRadius, int intOffsetX, int intOffsetY)
        {
            m_intRadius = intRadius; m_intOffsetX = intOffsetX; m_intOffsetY = intOffsetY;
        }

        public static void CalcCovered(int intFlag)
        {
        }

        public static void ResetAll()
        {
        }

        public static void SetTrackModel(uint uintModel)
        {
            m_uintTrackModel = uintModel;
        }

        public static void SetMirrorModel(uint uintModel)
        {
            m_uintMirrorModel = uintModel;
        }

        public static void SetROIRect(int x1, int y1, int x2, int y2)
        {
        }

        public static void LBPress()
        {
        }

        public static void LBRelease()
        {
        }
    }
}

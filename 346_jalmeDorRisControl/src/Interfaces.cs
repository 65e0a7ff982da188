/*
 * Defines the contract that a video capture component exposes, along with the delegate types for
 * patient lookup events. An implementer holds an output file path, a CaptureMode that chooses
 * file, clipboard or memory output, and a frame width and height. It offers start, close, pause,
 * resume and snapshot calls, plus format and source dialogs, and reports results through
 * CapturedEvent.
 */
using System;

namespace jalmeDor.Ris.Control
{
    #region 录像相关

    public enum CaptureMode
    { File, Clipboard, Memory }

    /// <summary>
    /// 录像接口
    /// </summary>
    public interface ICapture
    {
        event EventHandler<CapturedEventArgs> CapturedEvent;

        /// <summary>
        /// 保存录像文件名
        /// </summary>
        string strFilePath
        {
            get;
            set;
        }

        CaptureMode enuCaptureMode
        {
            get;
            set;
        }

        int VideoWidth
        {
            get;
            set;
        }
        int VideoHeight
        {
            get;
            set;
        }
        
        //1、开始录像
        bool m_blnStart();

        //2、关闭录像
        void m_mthClose();

        //3、暂停录像
        void m_mthPause();

        //4、继续录像
        void m_mthResume();

        //5、录像截图
        bool m_blnSnap();

        //6、显示录像配置界面
        void m_mthShowFormatDialog();

        //7、显示视频源界面
        void m_mthShowSourceDialog();
    }
    #endregion

    #region 病人仪器工作类

    /// <summary>
    /// The three key-down delegates share the WinForms KeyEventArgs signature, so a method that
    /// matches one matches all three.
    /// </summary>
    public delegate void PatientSelectedHandler(object sender, PatientSelectedEventArgs e);

    public delegate void PatitntCardKeyDownHandler(object sender, System.Windows.Forms.KeyEventArgs e);
    public delegate void InPatientIDKeyDownHandler(object sender, System.Windows.Forms.KeyEventArgs e);
    public delegate void PatientNameKeyDownHandler(object sender, System.Windows.Forms.KeyEventArgs e);

    #endregion
}

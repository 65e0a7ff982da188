/*
 * Plays a media file through the Windows MCI string interface in winmm.dll and tracks its progress
 * in State. Each instance opens its file under its own generated alias, so the commands from one
 * player act only on the device it opened. Play opens the file when State is None or Stop, then
 * sends play and moves to Playing only when MCI returns 0. Pause moves Playing to Puase, and Stop
 * closes the device, so the next Play opens the file again. Every call shares one 256-character
 * return buffer, which also receives the error text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Summary description for MCIPlayer.
    /// </summary>
    public class clsMCIPlayer
    {
        #region DLL声明
        /// <summary>
        /// 执行MCI命令,并返回信息
        /// </summary>
        /// <param name="p_strCommand">欲执行的命令</param>
        /// <param name="p_strReturnString">函数返回信息</param>
        /// <param name="p_intReturnLength">返回信息长度</param>
        /// <param name="p_hwndCallBack">回调函数句柄</param>
        /// <returns>成功返回0，否则返回错误号</returns>
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        protected static extern int mciSendString(string p_strCommand, System.Text.StringBuilder p_strReturnString, int p_intReturnLength, IntPtr p_hwndCallBack);
        /// <summary>
        /// 根据MCI返回的错误号，获取错误内容
        /// </summary>
        /// <param name="p_intErrorCode">错误号</param>
        /// <param name="p_strReturnString">返回信息</param>
        /// <param name="p_intReturnLength">返回信息长度</param>
        /// <returns>成功返回True，否则返回False</returns>
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        protected static extern bool mciGetErrorString(int p_intErrorCode, System.Text.StringBuilder p_strReturnString, int p_intReturnLength);
        /// <summary>
        /// 得到文件名的短文件名(8.3格式)名称
        /// </summary>
        /// <param name="p_strLongPath">长文件名</param>
        /// <param name="p_strshortFile">短文件名</param>
        /// <param name="cchBuffer">短文件名长度</param>
        /// <returns>短文件名的长度</returns>
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        protected static extern int GetShortPathName(string p_strLongPath, System.Text.StringBuilder p_strshortFile, int cchBuffer);
        #endregion

        #region 变量定义
        private string m_strFileName;            //存放播放器要播文件的路径
        private Int32 m_intBufferLength;                       //返回信息字符串长度
        private System.Text.StringBuilder m_strReturnString;   //返回信息字符串
        private PlayState state; 
        private string m_strAlias;               //本实例使用的设备别名
        #endregion

        #region 构造函数
        /// <summary>
        /// 初始化多媒体播放器对象
        /// </summary>

        public clsMCIPlayer()
        {
            // This length is passed as the return-length argument of every MCI call, so it must
            // match the capacity given to the StringBuilder below.
            m_intBufferLength = 256;
            m_strReturnString = new System.Text.StringBuilder(m_intBufferLength);
            m_strFileName = string.Empty;
            // "N" format gives 32 hex digits with no hyphens, so the alias has no spaces and can
            // be placed unquoted in the command strings.
            m_strAlias = "INFSound" + Guid.NewGuid().ToString("N");
            State = PlayState.None;
        }
        /// <summary>
        /// 用媒体文件名初始化对象
        /// </summary>
        /// <param name="p_strFileName">文件名</param>
        public clsMCIPlayer(string p_strFileName)
            : this()
        {
            this.m_strFileName = p_strFileName;
            m_strReturnString.Remove(0, m_strReturnString.Length);
        }
        #endregion

        #region 方法
        /// <summary>
        /// 播放状态
        /// </summary>
        public PlayState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }
        /// <summary>
        /// 打开控件，准备播放
        /// </summary>
        public void Open()
        {
            // In the Open, Playing or Puase state nothing is sent, so calling Open a second time
            // does not reopen the alias.
            if (State == PlayState.None || State == PlayState.Stop)
            {
                // The path is quoted so that it may contain spaces. Each instance uses its own
                // alias, so play, pause and close act only on the device this instance opened.
                Int32 iError = mciSendString("open \"" + m_strFileName + "\" alias " + m_strAlias + " shareable", m_strReturnString, m_intBufferLength, IntPtr.Zero);
                // On a nonzero code the error text overwrites the shared buffer and is shown in a
                // message box; State is left unchanged, so a later Play tries to open the file
                // again.
                if (iError > 0)
                {
                    mciGetErrorString(iError, m_strReturnString, m_intBufferLength);
                    MessageBox.Show(  m_strReturnString.ToString());
                }
                else if (iError == 0)
                {
                    // State moves to Open only when MCI returns 0.
                    State = PlayState.Open;//打开成功后更换状态
                }
            }
        }
        /// <summary>
        /// 控件播放
        /// </summary>
        public void Play()
        {
            // After Stop the alias is closed, so it is opened here again; from Puase, play is sent
            // straight to the existing alias.
            if (State == PlayState.None || State == PlayState.Stop)
                Open();//如果没有打开则打开
            // If Open failed, State is still None and play is still sent; a nonzero return leaves
            // State unchanged.
            if (State != PlayState.Playing)             //如果当前不是正在播放则开始播放
                if (mciSendString("play " + m_strAlias, m_strReturnString, m_intBufferLength, IntPtr.Zero) == 0)
                    State = PlayState.Playing;            //更换状态
        }
        /// <summary>
        /// 控件重复播放
        /// </summary>
        /// <param name="p_blnIsRepeat">设置播放方式</param>
        public void Play(bool p_blnIsRepeat)
        {
            if (State == PlayState.None || State == PlayState.Stop)
                Open();//如果没有打开则打开
            if (State != PlayState.Playing)             //如果当前不是正在播放则开始播放
                if (p_blnIsRepeat)
                {
                    // The repeat flag makes MCI loop the media; this branch is the only difference
                    // from Play().
                    if (mciSendString("play " + m_strAlias + " repeat", m_strReturnString, m_intBufferLength, IntPtr.Zero) == 0)
                        State = PlayState.Playing;            //更换状态
                }
                else
                {
                    if (mciSendString("play " + m_strAlias, m_strReturnString, m_intBufferLength, IntPtr.Zero) == 0)
                        State = PlayState.Playing;            //更换状态
                }
        }
        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // Sends close, not stop, so the alias is released from any state, including Puase, and
            // the next Play opens the file from the start; a nonzero return keeps the old State.
            if (mciSendString("close " + m_strAlias, m_strReturnString, m_intBufferLength, IntPtr.Zero) == 0)  //停止当前的播放 
                State = PlayState.Stop;
        }
        /// <summary>
        /// 暂停
        /// </summary>
        public void Pause()
        {
            // Pause is sent only from Playing; if MCI returns nonzero, State stays Playing.
            if (State == PlayState.Playing)//暂停当前的播放
                if (mciSendString("pause " + m_strAlias, m_strReturnString, m_intBufferLength, IntPtr.Zero) == 0)
                    State = PlayState.Puase;
        } 
        #endregion
    }
}

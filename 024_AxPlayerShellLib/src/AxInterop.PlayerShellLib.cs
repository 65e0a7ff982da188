#pragma warning disable 1591

namespace AxPlayerShellLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 处理_IAxPlayerEvents_OnLoadPlayerEvent
    /// </summary>
    [ComVisibleAttribute(false)]
    public class _IAxPlayerEvents_OnLoadPlayerEvent
    {
        
        #region 公共变量
        
        /// <summary>
        /// 可播放标志(可能的组合: 播放视频, 播放音频, 播放音乐) 
        /// </summary>
        public int lFlag;
        #endregion

        /// <summary>
        /// 处理OnLoadPlayer
        /// </summary>
        /// <param name="lFlag">可播放标志(可能的组合: 播放视频, 播放音频, 播放音乐) </param>
        public _IAxPlayerEvents_OnLoadPlayerEvent(int lFlag)
        {
            // The flag may hold a combination of capabilities, so test individual bits rather than
            // comparing for equality.
            this.lFlag = lFlag;
        }
    }

    /// <summary>
    /// 处理_IAxPlayerEvents_OnProgressEvent
    /// </summary>
    [ComVisibleAttribute(false)]
    public class _IAxPlayerEvents_OnProgressEvent
    {
        
        #region 公共变量
        /// <summary>
        /// 当前播放时间(以毫秒为单位) 
        /// </summary>
        public int lCur;
        
        /// <summary>
        /// 持续时间(以毫秒为单位) 
        /// </summary>
        public int lDur;
        
        /// <summary>
        /// 播放器时间格式为DShow播放时是否为时间格式
        /// 播放时间格式(毫秒SDK播放
        /// </summary>
        public bool bDshowTimeFormat;
        #endregion
        
        /// <summary>
        /// 处理_IAxPlayerEvents_OnProgressEvent
        /// </summary>
        /// <param name="lCur">当前播放时间(以毫秒为单位) </param>
        /// <param name="lDur">持续时间(以毫秒为单位) </param>
        /// <param name="bDshowTimeFormat">播放器时间格式为DShow播放时是否为时间格式 播放时间格式(毫秒SDK播放</param>
        public _IAxPlayerEvents_OnProgressEvent(int lCur, int lDur, bool bDshowTimeFormat)
        {
            // Values are stored exactly as passed, with no range check. If the units are
            // milliseconds, an int tops out at 2,147,483,647, about 596 hours.
            this.lCur = lCur;
            // lDur may be zero, so a handler computing a percentage must guard it. Multiplying in
            // long avoids overflow: 30000 of 120000 gives 25.
            this.lDur = lDur;
            // Read this flag before treating lCur and lDur as milliseconds, since the field's own
            // text ties the time format to it.
            this.bDshowTimeFormat = bDshowTimeFormat;
        }
    }

    /// <summary>
    /// 处理_IAxPlayerEvents_OnPlaystatusChangeEvent
    /// </summary>
    [ComVisibleAttribute(false)]
    public class _IAxPlayerEvents_OnPlaystatusChangeEvent
    {
        
        #region 公共变量
        /// <summary>
        /// 播放状态 
        /// </summary>
        public int eStatus;
        #endregion

        /// <summary>
        /// 处理_IAxPlayerEvents_OnPlaystatusChangeEvent
        /// </summary>
        /// <param name="eStatus">播放状态 </param>
        public _IAxPlayerEvents_OnPlaystatusChangeEvent(int eStatus)
        {
            // A plain int rather than an enum, so any value passes through unchecked.
            this.eStatus = eStatus;
        }
    }

    /// <summary>
    /// 处理_IAxPlayerEvents_OnErrorEvent
    /// </summary>
    [ComVisibleAttribute(false)]
    public class _IAxPlayerEvents_OnErrorEvent
    {
        
        #region 公共变量
        
        /// <summary>
        /// 错误编码的类别,目前定义了为标准错误和自定义错误两种类别 
        /// </summary>
        public int nCatalog;
        
        /// <summary>
        /// 错误编码 
        /// </summary>
        public int nErrorCode;
        #endregion
        
        /// <summary>
        /// 处理_IAxPlayerEvents_OnErrorEvent
        /// </summary>
        /// <param name="nCatalog">错误编码的类别,目前定义了为标准错误和自定义错误两种类别 </param>
        /// <param name="nErrorCode">错误编码 </param>
        public _IAxPlayerEvents_OnErrorEvent(int nCatalog, int nErrorCode)
        {
            // Not checked against the two categories named above, so handlers should tolerate
            // other values.
            this.nCatalog = nCatalog;
            // Interpret this code together with nCatalog, because the code is defined within its
            // category.
            this.nErrorCode = nErrorCode;
        }
    }
    
    /// <summary>
    /// 处理_IAxPlayerEvents_OnErrorEventHandler
    /// </summary>
    /// <param name="sender">对象</param>
    /// <param name="e">_IAxPlayerEvents_OnErrorEvent事件对象</param>
    [ComVisibleAttribute(false)]
    public delegate void _IAxPlayerEvents_OnErrorEventHandler (object sender, _IAxPlayerEvents_OnErrorEvent e);
    
    /// <summary>
    /// 处理_IAxPlayerEvents_OnLoadPlayerEventHandler
    /// </summary>
    /// <param name="sender">对象</param>
    /// <param name="e">_IAxPlayerEvents_OnLoadPlayerEvent事件对象</param>
    [ComVisibleAttribute(false)]
    public delegate void _IAxPlayerEvents_OnLoadPlayerEventHandler (object sender, _IAxPlayerEvents_OnLoadPlayerEvent e);
    
    /// <summary>
    /// 处理_IAxPlayerEvents_OnPlaystatusChangeEventHandler
    /// </summary>
    /// <param name="sender">对象</param>
    /// <param name="e">_IAxPlayerEvents_OnPlaystatusChangeEvent事件对象</param>
    [ComVisibleAttribute(false)]
    public delegate void _IAxPlayerEvents_OnPlaystatusChangeEventHandler (object sender, _IAxPlayerEvents_OnPlaystatusChangeEvent e);
    
    /// <summary>
    /// 处理_IAxPlayerEvents_OnProgressEventHandler
    /// </summary>
    /// <param name="sender">对象</param>
    /// <param name="e">_IAxPlayerEvents_OnProgressEvent事件对象</param>
    [ComVisibleAttribute(false)]
    public delegate void _IAxPlayerEvents_OnProgressEventHandler (object sender, _IAxPlayerEvents_OnProgressEvent e);
}
#pragma warning restore 1591

using System;

namespace jalmeDor.Pub.FileProcessingLib
{
    /// <summary>
    /// 更改提示信息事件参数
    /// </summary>
    public class TipsEventArgs : EventArgs
    {
        /// <summary>
        /// 新的提示信息
        /// </summary>
        public string m_StrTips { get; set; }
    }
}

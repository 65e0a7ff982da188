using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Dispensing window settings. Bools start false, ints 0, strings null.
    /// </summary>
    [Serializable]
    public class clsStatusWindows_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Starts at 0.
        /// </summary>
        public int statusTone;//是不是语音呼叫  statusTone=呼叫窗口
        public int statusToneAnd;//连续呼叫
        public bool isAutoPrint;//是否自动打印
        public bool isBreakCheck;//是否查看未审核的处方
        public string strStorageName;//药房名
        public string strStorageID; //药房ID
        public int intUrgence;//紧急度
        public string strLoginName;//登录操作员名
        public string strLoginID;//登录操作员ID
        public string strWindowID;//窗口ID
        public string strWindowName;//窗口名
        public int m_intOmitDispense;//应发药忽略发药时间
        /// <summary>
        /// Starts at 0, so windows are not split unless a caller sets this.
        /// </summary>
        public int m_intDiscriminateSendWindows = 0;//分窗口发药
        /// <summary>
        /// Null until set.
        /// </summary>
        public string m_strDeptid;//不同分窗口查询的科室
        public string strSendWindowID; //发药窗口ID
        public string strSendWindowName;//发药窗口名
    }
}

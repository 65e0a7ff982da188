using System;
using System.Collections.Generic;
using jalmeDor.Valrilor.UmsPlatPlatform.Vo;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Classes
{
    /// <summary>
    /// 数据上传(后台任务)参数: 时间范围和要上传的接口
    /// </summary>
    public class UploadHandlerArg
    {
        public DateTime m_dtmStart;
        public DateTime m_dtmEnd;
        public List<InterfaceInfoData_Vo> m_handlers;
    }

    /// <summary>
    /// 数据上传进度
    /// </summary>
    public class UploadProgressArg
    {
        /// <summary>
        /// 当前接口的进度(0-100)
        /// </summary>
        public int m_intPercentProgress;
        /// <summary>
        /// 已处理到第几个接口
        /// </summary>
        public int m_intTotalProgress;
        public string m_strMessage;
    }
}

using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 可执行医嘱
    /// </summary>
    [Serializable]
    public class clsBIHCanExecOrder : clsBIHOrder
    {
        #region 公有字段
        /// <summary>
        /// 执行标志
        /// </summary>
        public int m_intExecFlag = 0;
        /// <summary>
        /// 当天日期
        /// </summary>
        public DateTime m_dtToday;
        /// <summary>
        /// 天数
        /// </summary>
        public int m_intDays_Int = 0;
        /// <summary>
        /// 次数
        /// </summary>
        public int m_intTIMES_INT = 0;
        /// <summary>
        /// 重整次数
        /// </summary>
        public int m_intRepairCount = 0;
        /// <summary>
        /// This counter sits beside m_intRepairCount. Both start at 0, and this class does not keep
        /// them consistent.
        /// </summary>
        public int m_intRepair = 0;
        public int m_intMissionCount = 0;
        /// <summary>
        /// 退回次数
        /// </summary>
        public int m_intSendBackCount = 0;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatientName = "";
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strPatientSex = "";
        /// <summary>
        /// 病区ID
        /// </summary>
        public string m_strAREAID_CHR = "";
        /// <summary>
        /// 床位ID
        /// </summary>
        public string m_strBedID = "";
        /// <summary>
        /// 床位名称
        /// </summary>
        public string m_strBedName = "";
        public string m_strATTARELAID_CHR = "";
        /// <summary>
        /// DateTime.MinValue here means no date, the same value as clsBIHOrder.m_dtNullDate.
        /// </summary>
        public DateTime m_dtmStartDateDetial = DateTime.MinValue;
        public DateTime m_dtmExecDateDetial = DateTime.MinValue;
        #endregion
    }
}

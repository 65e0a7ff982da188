using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 统计科室配置(住院统计报表所用的科室树)
    /// </summary>
    [Serializable]
    public class clsConfigDeptInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptID = string.Empty;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName = string.Empty;
        /// <summary>
        /// 上级科室ID
        /// </summary>
        public string m_strParentDeptID = string.Empty;
        /// <summary>
        /// 排序号
        /// </summary>
        public string m_strSeq = string.Empty;
        /// <summary>
        /// 级别
        /// </summary>
        public int m_intLevel = 0;
        /// <summary>
        /// 床位数
        /// </summary>
        public int m_intBedNum = 0;
        /// <summary>
        /// 是否显示 1 显示 0 不显示
        /// </summary>
        public int m_intVisible = 1;
        /// <summary>
        /// 是否系统科室 1 是 0 否
        /// </summary>
        public int m_intSysDept = 0;
    }

    /// <summary>
    /// 系统科室
    /// </summary>
    [Serializable]
    public class clsSysDeptInfo
    {
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptID = string.Empty;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName = string.Empty;
    }

    /// <summary>
    /// 科室病人流动情况(住院统计)
    /// </summary>
    [Serializable]
    public class clsPatientTransfer
    {
        /// <summary>
        /// 科室排序号
        /// </summary>
        public string m_strDeptSeq = string.Empty;
        /// <summary>
        /// 病案科室排序号
        /// </summary>
        public string m_strBADeptSeq = string.Empty;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName = string.Empty;
        /// <summary>
        /// 床位数
        /// </summary>
        public int m_intBedNum = 0;
        /// <summary>
        /// 昨日留院人数
        /// </summary>
        public int m_intYesterdayNum = 0;
        /// <summary>
        /// 入院人数
        /// </summary>
        public int m_intInHjalririaNum = 0;
        /// <summary>
        /// 他科转入
        /// </summary>
        public int m_intDeptIn = 0;
        /// <summary>
        /// 转入病区
        /// </summary>
        public int m_intAreaIn = 0;
        /// <summary>
        /// 出院人数
        /// </summary>
        public int m_intOutHjalririaNum = 0;
        /// <summary>
        /// 死亡人数
        /// </summary>
        public int m_intDeathNum = 0;
        /// <summary>
        /// 转往他科
        /// </summary>
        public int m_intDeptOut = 0;
        /// <summary>
        /// 转出病区
        /// </summary>
        public int m_intAreaOut = 0;
        /// <summary>
        /// 今日留院人数
        /// </summary>
        public int m_intTodayNum = 0;
        /// <summary>
        /// 病床使用率
        /// </summary>
        public string m_strUseRate = string.Empty;
        /// <summary>
        /// 是否系统科室
        /// </summary>
        public int m_intIsSysDept = 0;
        /// <summary>
        /// 是否显示
        /// </summary>
        public int m_intVisible = 1;
    }

    /// <summary>
    /// 用法+频率的执行时间设置
    /// </summary>
    [Serializable]
    public class clsExeTimeSetting_VO
    {
        /// <summary>
        /// 频率ID
        /// </summary>
        public string m_strFreqID = string.Empty;
        /// <summary>
        /// 用法ID
        /// </summary>
        public string m_strUsageID = string.Empty;
        /// <summary>
        /// 执行时间
        /// </summary>
        public string m_strExeTime = string.Empty;
    }

    /// <summary>
    /// 执行频率
    /// </summary>
    [Serializable]
    public class clsExeTimeSettingFreq_VO
    {
        /// <summary>
        /// 频率ID
        /// </summary>
        public string m_strFreqID = string.Empty;
        /// <summary>
        /// 频率名称
        /// </summary>
        public string m_strFreqName = string.Empty;
    }

    /// <summary>
    /// 用法
    /// </summary>
    [Serializable]
    public class clsExeTimeSettingUsage_VO
    {
        /// <summary>
        /// 用法ID
        /// </summary>
        public string m_strUsageID = string.Empty;
        /// <summary>
        /// 用法名称
        /// </summary>
        public string m_strUsageName = string.Empty;
    }
}

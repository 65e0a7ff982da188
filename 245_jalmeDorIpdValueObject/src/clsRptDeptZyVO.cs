using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 科室住院日报(一个科室一天一条)
    /// </summary>
    [Serializable]
    public class clsRptDeptZyVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
    }

    /// <summary>
    /// 科室转科/占床统计
    /// </summary>
    [Serializable]
    public class clsTransferDeptCount_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
    }

    /// <summary>
    /// 医保病人信息(按类型查病人费用时返回)
    /// </summary>
    [Serializable]
    public class clsYBPatientInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
    }
}

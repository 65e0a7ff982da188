using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 病人信息查询的日期条件 (m_lngGetPatientinfo 的重载用它代替出生日期的两个字符串)
    /// </summary>
    [Serializable]
    public class clsCommonQueryDate_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
    }
}

using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 报告单
    /// </summary>
    [Serializable]
    public class clsShowReportsVo : clsJALMEDOR_BaseVO
    {
    }
}

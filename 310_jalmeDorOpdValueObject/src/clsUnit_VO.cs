using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 单位
    /// </summary>
    [Serializable]
    public class clsUnit_VO : clsJALMEDOR_BaseVO
    {
        public string m_strUnitID = null;
        public string m_strUnitName = null;
    }
}

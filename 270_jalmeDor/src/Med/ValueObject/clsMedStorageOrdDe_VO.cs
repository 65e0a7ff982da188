using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 药库单据明细（与单据主表 clsMedStorageOrd_VO 一起传给 m_lngChangAndSave）
    /// </summary>
    [Serializable]
    public class clsMedStorageOrdDe_VO : clsJALMEDOR_BaseVO
    {
    }
}

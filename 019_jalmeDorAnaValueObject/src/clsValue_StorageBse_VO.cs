/*
 * Holds one storage setting: a medicine room ID, a room name and a medicine type ID, all null
 * until set.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 手术麻醉库存设置
    /// </summary>
    [Serializable]
    public class clsValue_StorageBse_VO:clsJALMEDOR_BaseVO
    {

        public string MEDICINEROOMID;
        public string MEDICINEROOMNAME;
        public string MEDICINETYPEID_CHR;
    }
}

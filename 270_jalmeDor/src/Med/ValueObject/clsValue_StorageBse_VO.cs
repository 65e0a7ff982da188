using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 药库基本信息--值对象类]<br></br>
    /// </summary>
    [Serializable]
    public class clsValue_StorageBse_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药库ID
        /// </summary>
        public string MEDICINEROOMID;

        /// <summary>
        /// 药库名称
        /// </summary>
        public string MEDICINEROOMNAME;

        /// <summary>
        /// 药品类型ID
        /// </summary>
        public string MEDICINETYPEID_CHR;
    }
}

using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	///采血管(样本组)组成VO 对应表LIS_GROUP_SAMPLE_TYPE
	/// </summary>
    [Serializable]
    public class clsLisGroupSampleType_VO : clsJALMEDOR_BaseVO
    {
	    #region 私有变量
        /// <summary>
        /// 样本组编码
        /// </summary>
        public string m_strSAMPLE_GROUP_ID_CHR;
        /// <summary>
        /// 样本编码
        /// </summary>
        public string m_strSAMPLE_TYPE_ID_CHR;
        /// <summary>
        /// 样本描述
        /// </summary>
        public string m_strSAMPLE_TYPE_DESC_VCHR;
        #endregion
    }
}

using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	///样本组仪器对应VO 对应表LIS_SAMPLEGROUP_MODEL
	/// </summary>
    [Serializable]
    public class clsLisSampleGroupModel_VO : clsJALMEDOR_BaseVO
    {
	    #region 私有变量
        /// <summary>
        /// 样本组编码
        /// </summary>
        public string m_strSAMPLE_GROUP_ID_CHR;
        /// <summary>
        /// 仪器编码
        /// </summary>
        public string m_strDEVICE_MODEL_ID_CHR;
        /// <summary>
        /// 仪器描述
        /// </summary>
        public string m_strDEVICE_MODEL_DESC_VCHR;
        #endregion
    }
}

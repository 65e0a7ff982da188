using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Lis.ValueObject
{
	/// <summary>
	///样本组与门诊项目的对应关系VO 对应表LIS_SAMPLEGROUP_UNIT
	/// </summary>
    [Serializable]
    public class clsLisSampleGroupUnit_VO : clsJALMEDOR_BaseVO
    {
	    #region 私有变量
        /// <summary>
        /// 医嘱项目编码
        /// </summary>
        public string m_strAPPLY_UNIT_ID_CHR;
        /// <summary>
        /// 医嘱申请单名称
        /// </summary>
        public string m_strAPPLY_UNIT_DESC_VCHR;
        /// <summary>
        /// 样本组编码
        /// </summary>
        public string m_strSAMPLE_GROUP_ID_CHR;
        #endregion
    }
}

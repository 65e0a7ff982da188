using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsDS_UpdateStorageInf_VO.
    /// </summary>
    [Serializable]
    public class clsDS_UpdateStorageInf_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 药库药剂库存流水号
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 住院实际大包装倍数
        /// </summary>
        public double m_dblIPREALGROSS_INT = 0;
        /// <summary>
        /// 门诊实际大包装
        /// </summary>
        public double m_dblOPREALGROSS_INT = 0;
        /// <summary>
        /// 处方票号
        /// </summary>
        public string m_strRelateRecipeId = string.Empty;
        /// <summary>
        /// 操作员编号
        /// </summary>
        public string m_strOperatorid = string.Empty;
        /// <summary>
        /// 相关科室编号
        /// </summary>
        public string m_strRelatedeptid = string.Empty;
        /// <summary>
        /// 收费标识：0-是门诊处方收费，1-不是门诊处方收费，2-不做操作
        /// </summary>
        public string m_strOPSOURCEFLAG_VCHR = string.Empty;
        /// <summary>
        /// 门诊挂号单号
        /// </summary>
        public string m_strOutRegisterID = string.Empty;

    }
}

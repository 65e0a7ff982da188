/*
 * Serializable stock update request with a stock series ID, new inpatient and outpatient
 * quantities, the linked prescription, operator, department and source flag; strings default to
 * empty.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药剂库存主表
    /// </summary>
    [Serializable]
    public class clsDS_UpdateStorageInf_VO :jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSERIESID_INT = 0;                     //库存目录
        public double m_dblIPREALGROSS_INT = 0;                  //住院库存
        public double m_dblOPREALGROSS_INT = 0;                 //门诊库存
        public string m_strRelateRecipeId = string.Empty;     //关联处方ID
        public string m_strOperatorid=string.Empty;//使用人
        public string m_strRelatedeptid=string.Empty;//科室
        public string m_strOPSOURCEFLAG_VCHR = string.Empty;             //调入处方标志
    }
}

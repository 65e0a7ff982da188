/*
 * Serializable stock quantity change for one drug lot. It holds the new and previous inpatient and
 * outpatient quantities, plus the department, drug, lot, outpatient prescription, operator,
 * dispensing detail ID and source flag.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 修改库存数量
    /// </summary>
    [Serializable]
    public class clsDS_UpdateStorage_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngSERIESID_INT = 0;                     //原库存序号
        public double m_dblIPREALGROSS_INT = 0;                  //住院库存
        public double m_dblOPREALGROSS_INT = 0;                 //门诊库存
        /// <summary>
        /// The Old values keep the quantities before the change, so the difference from the new
        /// values above gives the change: old 10 and new 7 means 3 units were removed.
        /// </summary>
        public double m_dblOldIPREALGROSS_INT = 0;               //修改前住院库存
        public double m_dblOldOPREALGROSS_INT = 0;              //修改前门诊库存
        public string m_strDRUGSTOREID_CHR = string.Empty;                 //药剂科室代码
        public string m_strMEDICINEID_CHR = string.Empty;          //药品序列号
        public string m_strMEDICINENAME_VCHR = string.Empty;       //药品名称
        public string m_strLOTNO_VCHR = string.Empty;                 //批次号
        public string m_strOutPatientRecipeid=string.Empty;//门诊处方号
        public string m_strOperatorid=string.Empty;//使用人
        public string m_strPutMedicineDetailid=string.Empty;//发药流水号
        public string m_strRelatedeptid=string.Empty;//科室
        public string m_strOPSOURCEFLAG_VCHR = string.Empty;             //调入处方标志
    }
}

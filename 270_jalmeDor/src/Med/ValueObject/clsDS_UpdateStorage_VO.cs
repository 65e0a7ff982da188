using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsDS_UpdateStorage_VO.
    /// </summary>
    [Serializable]
    public class clsDS_UpdateStorage_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Serial of the stock row to update, 0 until set. Each new real quantity travels beside
        /// its old value in the m_dblOld* fields. m_strOPSOURCEFLAG_VCHR holds its flag as text, so
        /// compare it with "0", "1" or "2" as strings, not as int.
        /// </summary>
        public long m_lngSERIESID_INT = 0;
        /// <summary>
        /// 药库编号
        /// </summary>
        public string m_strDRUGSTOREID_CHR = string.Empty;
        /// <summary>
        /// 药名编号
        /// </summary>
        public string m_strMEDICINEID_CHR = string.Empty;
        /// <summary>
        /// 药名
        /// </summary>
        public string m_strMEDICINENAME_VCHR = string.Empty;
        /// <summary>
        /// 批号
        /// </summary>
        public string m_strLOTNO_VCHR = string.Empty;
        /// <summary>
        /// 住院实际大包装倍数
        /// </summary>
        public double m_dblIPREALGROSS_INT = 0;
        /// <summary>
        /// 门诊实际大包装
        /// </summary>
        public double m_dblOPREALGROSS_INT = 0;
        /// <summary>
        /// 原住院实际大包装倍数
        /// </summary>
        public double m_dblOldIPREALGROSS_INT = 0;
        /// <summary>
        /// 原门诊实际大包装
        /// </summary>
        public double m_dblOldOPREALGROSS_INT = 0;
        /// <summary>
        /// 处方票号
        /// </summary>
        public string m_strOutPatientRecipeid = string.Empty;
        /// <summary>
        /// 操作员编号
        /// </summary>
        public string m_strOperatorid = string.Empty;
        /// <summary>
        /// 放药明细单号
        /// </summary>
        public string m_strPutMedicineDetailid = string.Empty;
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

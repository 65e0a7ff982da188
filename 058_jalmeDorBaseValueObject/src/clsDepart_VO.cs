using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 科室VO
    /// </summary>
    [Serializable]
    public class clsDepart_VO
    {
        /// <summary>
        /// Most fields have no initializer, so strings start null and ToString returns null until
        /// the name is set.
        /// </summary>
        public string m_strDEPTID_CHR;              // 科室代码
        public string m_strMODIFY_DAT;
        public string m_strDEPTNAME_VCHR;           // 科室名称
        public int m_intCATEGORY_INT;
        public int m_intINPATIENTOROUTPATIENT_INT;
        public string m_strOPERATORID_CHR;          // 操作员ID
        public string m_strADDRESS_VCHR;            // 科室地址
        public string m_strSHORTNO_CHR;
        public string m_strPYCODE_CHR;              // 拼音码
        public string m_strATTRIBUTEID;             // 科室属性
        public string m_strPARENTID;                // 科室父ID
        public string m_strCODE_VCHR;
        public int m_intBedCount;                   // 床位总数
        public bool m_blnIsPutMedcine;
        public string m_txtUserCode;                // 用户码
        public int m_intExpertFlag;                 // 专家科室标识
        public int m_intStatus;                     // 状态
        public int m_intYBUploadStatus;             // 医保上传状态 
        /// <summary>
        /// Only the hjalriria ID and brief introduction start empty instead of null.
        /// </summary>
        public string m_strHjalririaId = string.Empty;
        public string m_strDeptBriefIntroduction = string.Empty; //科室简介

        /// <summary>
        /// 获取科室名称
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return m_strDEPTNAME_VCHR;
        }
    }
}

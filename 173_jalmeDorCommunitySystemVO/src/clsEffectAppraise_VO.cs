using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 老年人健康管理效果评价
    /// </summary>
    [Serializable]
    public class clsEffectAppraise_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO 
    {
        /// <summary>
        /// ID
        /// </summary>
        public long m_lngSeqID = 0;
        /// <summary>
        /// 老年人主表ID
        /// </summary>
        public long m_lngMainSeqID = 0;
        /// <summary>
        /// 健康档案编号
        /// </summary>
        public string m_strINHABITANTID_CHR;
        /// <summary>
        /// 记录时间
        /// </summary>
        public string m_strRECORDDATE_DAT;
        /// <summary>
        /// 随访年份
        /// </summary>
        public int m_intAPPRAISEYEAR_INT = 0; 
        /// <summary>
        /// 发病日期
        /// </summary>
        public string m_strHAPPENDATE_DAT;
        /// <summary>
        /// 证候
        /// </summary>
        public string m_strSYNDROME_VCHR; 
        /// <summary>
        /// 药物
        /// </summary>
        public string m_strMEDICAMENT_VCHR;
        /// <summary>
        /// 评价效果
        /// </summary>
        public string m_strAPPRISERESULT_VCHR; 
        /// <summary>
        /// 删除态
        /// </summary>
        public int m_intSTATUS_INT = 0;
        /// <summary>
        /// 检查项目1
        /// </summary>
        public string m_strCHECKEDRESULT1_VCHR;
        /// <summary>
        /// 检查项目2
        /// </summary>
        public string m_strCHECKEDRESULT2_VCHR;
        /// <summary>
        /// Review start and end are plain strings, with no format or order imposed by this class.
        /// </summary>
        public string m_strStartDate_dat;// 复查起始时间
        public string m_strEndDat_dat;// 复查截至时间

        #region 公开的属性
        public long M_lngSeqId
        {
            get { return m_lngSeqID; }
        }

        /// <summary>
        /// Returns the record date string, not m_intAPPRAISEYEAR_INT.
        /// </summary>
        public string M_strAppraiseYear
        {
            get { return m_strRECORDDATE_DAT; }
        }

        /// <summary>
        /// Returns the object itself, so code that reads properties can reach the whole record.
        /// </summary>
        public clsEffectAppraise_VO M_objEffectAppraise
        {
            get { return this; }
        }
        
        #endregion
    }
}

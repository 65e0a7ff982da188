/*
 * Holds one dated training note for an archived person: two long ids, status, archive code, date,
 * content and trainer.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsHandicappedTrainRecord_VO : clsJALMEDOR_BaseVO
    {
         /// <summary>
         /// Both ids start at 0. The record date defaults to the moment the object is constructed,
         /// because of its DateTime.Now initializer.
         /// </summary>
         public long m_lngSEQID_INT = 0;
        public long m_lngMSEQID_INT = 0;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT = 0;
        /// <summary>
        /// 档案编号
        /// </summary>
        public string m_strINHABITANTCODE_CHR = string.Empty;
        /// <summary>
        /// 记录日期
        /// </summary>
        public DateTime m_dtRECORDDATE_DAT = DateTime.Now;
        /// <summary>
        /// 记录内容
        /// </summary>
        public string m_strRECORDCONTENT_VCHR = string.Empty;
        /// <summary>
        /// 康复师
        /// </summary>
        public string m_strHEALINGDOCTOR_VCHR = string.Empty;
    }
}

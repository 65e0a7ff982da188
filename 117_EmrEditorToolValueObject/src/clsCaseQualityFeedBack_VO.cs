/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历信息质控信息值对象
 ******************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 病历信息质控信息值对象
    /// </summary>
    [Serializable]
    public class clsCaseQualityFeedBack_VO
    {
        /// <summary>
        /// SEQID
        /// </summary>
        public int m_intFeedBackId_int;
        /// <summary>
        /// RegisterID
        /// </summary>
        public string m_strRegisterId_chr;
        /// <summary>
        /// 医生ID
        /// </summary>
        public string m_strDoctorId_chr;
        /// <summary>
        /// 医生姓名
        /// </summary>
        public string m_strDoctorName_vchr;
        /// <summary>
        /// 质控信息
        /// </summary>
        public string m_strMessage_vchr;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime m_dtCreatedDate_dat;
        /// <summary>
        /// 记录日期
        /// </summary>
        public DateTime m_dtRecordDate_dat;
        /// <summary>
        /// 签名医生
        /// </summary>
        public string m_strSigninDocId_chr;
        /// <summary>
        /// 签名医生姓名
        /// </summary>
        public string m_strSigninDocName;
        /// <summary>
        /// 签名日期
        /// </summary>
        public DateTime m_dtSigninDate_dat;
        /// <summary>
        /// 记录状态
        ///1-有效。10-无效。11-已关闭
        ///2-已修改
        /// </summary>
        public int m_intStatus_int;
        /// <summary>
        /// 无效日期
        /// </summary>
        public DateTime m_dtDeactiveDate_dat;
        /// <summary>
        /// 无效操作人ID
        /// </summary>
        public string m_strDeactiveUserId_chr;
        /// <summary>
        /// 签名医生姓名
        /// </summary>
        public string m_strSigninDocName_vchr;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBedNo_vchr;
    }
}

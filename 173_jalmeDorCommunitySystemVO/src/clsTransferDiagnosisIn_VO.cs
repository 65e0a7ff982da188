using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 转诊（转入）记录表
    /// </summary>
    [Serializable]
    public class clsTransferDiagnosisIn_VO : clsJALMEDOR_BaseVO
    {
        #region Model

        /// <summary>
        /// 记录流水号
        /// </summary>
        public int m_intSEQID_INT;

        /// <summary>
        /// 居民个人编码
        /// </summary>
        public string m_strINHABITANTCODE_CHR;

        /// <summary>
        /// 记录状态：0-录入，9－删除
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// 链接机构
        /// </summary>
        public string m_strORGANNAME_VCHR;

        /// <summary>
        /// —转诊诊断
        /// </summary>
        public string m_strZDJG_VCHR;

        /// <summary>
        /// Plain string with no format or length check here, and null until assigned. As in
        /// clsTransferDiagnosisOut_VO, the sequence ID is int, which holds at most 2,147,483,647.
        /// The delete user and delete date fields below are separate from m_intSTATUS_INT, and
        /// nothing in this class sets one when the other changes.
        /// </summary>
        public string m_strZYBAH_VCHR;

        /// <summary>
        /// 住院检查结果纪要
        /// </summary>
        public string m_strZYJCJG_VCHR;

        /// <summary>
        /// 住院诊断
        /// </summary>
        public string m_strZLJG_VCHR;

        /// <summary>
        /// 链接机构编码—转诊医生
        /// </summary>
        public string m_strTRANSFERDOCTORID_VCHR;

        /// <summary>
        /// 链接机构编码—转诊医生
        /// </summary>
        public string m_strTRANSFERDOCTORNAME_VCHR;

        /// <summary>
        /// —转院预约电话
        /// </summary>
        public string m_strLINKPHONENUMBER_VCHR;

        /// <summary>
        /// 转院日期
        /// </summary>
        public DateTime m_dtmRECORDDATE_DAT;

        /// <summary>
        /// 反馈机构编码
        /// </summary>
        public string m_strORGANNAME2_VCHR;

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime m_dtmCREATEDATE_DAT;

        /// <summary>
        /// 计转诊登记医生
        /// </summary>
        public string m_strCREATEDOCTORID_CHR;

        /// <summary>
        /// 计转诊登记医生
        /// </summary>
        public string m_strCREATEDOCTORNAME_VCHR;

        /// <summary>
        /// 修改人
        /// </summary>
        public string m_strMODIFYUSERID_CHR;

        /// <summary>
        /// 修改人
        /// </summary>
        public string m_strMODIFYUSERNAME_VCHR;

        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime m_dtmMODIFYDATE_DAT;

        /// <summary>
        /// 操作人ID
        /// </summary>
        public string m_strDELETEUSERID_CHR;

        /// <summary>
        /// 操作人
        /// </summary>
        public string m_strDELETEUSERNAME_VCHR;

        /// <summary>
        /// 操作日期
        /// </summary>
        public DateTime m_dtmDELETEDATE_DAT;
                #endregion
    }
}

/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历申请修改表数据传送时所用的类
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Serializable modify-application record made of public fields only, with no methods of its
    /// own.
    /// </summary>
    [Serializable]
    public class clsCaseEMRModifyicationAppApplyInfoVO
    {
        //审核状态标识
        public static readonly int s_intPending = 0, s_intPass = 1, s_intReject = 2;
        public string m_strRid_VCHR;
        public string m_strCaseseqid_CHR;
        public string m_strHjalririaid_CHR;
        /// <summary>
        /// m_datApplyTime_DAT is a DateTime, so until it is set it holds DateTime.MinValue, unlike
        /// the string apply time in clsCaseApplyVO.
        /// </summary>
        public DateTime m_datApplyTime_DAT;
        public string m_strApplicanid_VCHR;
        public string m_strApplyReasons_VCHR;
        public string m_strReviewGroupid_VCHR;
        /// <summary>
        /// The static fields s_intPending (0), s_intPass (1) and s_intReject (2) name the values to
        /// compare this status with. A new instance starts at 0, which equals s_intPending.
        /// </summary>
        public int m_intReviewStatus_NUM;
        public string m_strTsremarks_VCHR;
        /// <summary>
        /// PatientDeptId
        /// </summary>
        public string m_strPatientDeptId;
        /// <summary>
        /// RegisterID
        /// </summary>
        public string m_strRegisterId;
    }
}

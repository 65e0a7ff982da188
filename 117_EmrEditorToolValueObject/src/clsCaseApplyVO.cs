/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病案申请单表数据传送时所用的类
 ****************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// One application to change a case record. The apply time is a string, not a DateTime, so any
    /// parsing or formatting is left to the caller. Binary serialization stores auto-properties
    /// under names derived from the property names. Renaming a property therefore breaks data that
    /// was serialized earlier.
    /// </summary>
    [Serializable]
    public class clsCaseApplyVO
    {
        /// <summary>
        /// 申请记录ID
        /// </summary>
        public string m_strRID;
        /// <summary>
        /// 病历流水ID
        /// </summary>
        public string m_strCaseSeqID { get; set; }
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaid { get; set; }
        /// <summary>
        /// 申请人ID 
        /// </summary>
        public string m_strApplIcantID { get; set; }
        /// <summary>
        /// 申请时间
        /// </summary>
        public string m_DatApplyTime { get; set; }
        /// <summary>
        /// 修改原因
        /// </summary>
        public string m_strApplyReasons { get; set; }
        /// <summary>
        /// 审核组ID 
        /// </summary>
        public string m_strReviewGroupID { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        public int m_intReviewStatus { get; set; }
        /// <summary>
        /// 审核备注
        /// </summary>
        public string m_strTsreMasrks { get; set; }
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strLastName { get; set; }
        /// <summary>
        /// 病历名称
        /// </summary>
        public string m_strCaseName { get; set; }
        /// <summary>
        /// 病历ID
        /// </summary>
        public string m_strCaseId { get; set; }
        /// <summary>
        /// RegisterID
        /// </summary>
        public string m_strRegisterId { get; set; }
    }
}

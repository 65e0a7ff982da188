/*
 * Holds one link between a medical case document and an order category as six string
 * auto-properties, with no checks or logic, so every value is stored and passed as plain text.
 */
using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// 病历文书与医嘱类别对映表
    /// </summary>
    [Serializable()]
    public class clsOrderDicVO
    {

        /// <summary>
        /// 医嘱类型
        /// </summary>
        public string m_strOrdercateId_Rel
        {
            get;
            set;
        }

        /// <summary>
        /// 病历ID
        /// </summary>
        public string m_strMedicalCaseId_Rel
        {
            get;
            set;
        }
        public string m_strAdviceType_Rel
        {
            get;
            set;
        }

        public string m_strRelation_Rel
        {
            get;
            set;
        }

        public string m_strCaseOrderId_Rel
        {
            get;
            set;
        }
        /// <summary>
        /// The status is a string here, unlike the int status fields in the other value objects.
        /// </summary>
        public string m_strStatus_Rel
        {
            get;
            set;
        }

    }
}

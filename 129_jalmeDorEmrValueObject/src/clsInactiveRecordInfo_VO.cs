/*
 * Serializable description of one record, built on clsJALMEDOR_BaseVO, with private fields behind
 * plain get/set properties that store any value without checks.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsInactiveRecordInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The string fields have no initializer and start null.
        /// </summary>
        private string m_strRegisterId;
        private string m_strInpatientId;
        /// <summary>
        /// The DateTime fields start at default(DateTime), which equals DateTime.MinValue, so
        /// comparing with MinValue tells an unset date from a real one.
        /// </summary>
        private DateTime m_dtmInpatientDate;
        private DateTime m_dtmOpenDate;
        private DateTime m_dtmCreatedDate;
        /// <summary>
        /// The deactivation date and the deactivating user are separate fields, and nothing keeps
        /// them in step.
        /// </summary>
        private DateTime m_dtmDeactiveDate;
        private string m_strDeactiveUser;
        private string m_strCreatedUser;
        private string m_strSubFormType;

        /// <summary>
        /// Each property reads and writes its field directly, so serialization of the private
        /// fields and access through the properties always see the same value.
        /// </summary>
        public string m_StrRegisterId
        {
            get { return m_strRegisterId; }
            set { m_strRegisterId = value; }
        }

        public string m_StrInpatientId
        {
            get { return m_strInpatientId; }
            set { m_strInpatientId = value; }
        }

        public DateTime m_DtmInpatientDate
        {
            get { return m_dtmInpatientDate; }
            set { m_dtmInpatientDate = value; }
        }

        public DateTime m_DtmOpenDate
        {
            get { return m_dtmOpenDate; }
            set { m_dtmOpenDate = value; }
        }

        public DateTime m_DtmCreatedDate
        {
            get { return m_dtmCreatedDate; }
            set { m_dtmCreatedDate = value; }
        }

        public DateTime m_DtmDeactiveDate
        {
            get { return m_dtmDeactiveDate; }
            set { m_dtmDeactiveDate = value; }
        }
        public string m_StrDeactiveUser
        {
            get { return m_strDeactiveUser; }
            set { m_strDeactiveUser = value; }
        }
        public string m_StrCreatedUser
        {
            get { return m_strCreatedUser; }
            set { m_strCreatedUser = value; }
        }
        public string m_StrSubFormType
        {
            get { return m_strSubFormType; }
            set { m_strSubFormType = value; }
        }
    }
}

using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// PACS申请单VO
    /// </summary>
    [Serializable]
    public class clsPePascInterfaceVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Imaging request record: patient, applicant, body part, diagnosis, charge and study
        /// notes, plus charge and apply times.
        /// </summary>
        public string strPatientCardID = "";
        public string strPatientid = "";
        public string strPatientNameChinese = "";
        public string strPatientSex = "";
        public string strPatientAge = "";
        public string strAppliephysician = "";
        public string strApplieDepartment = "";
        public string strStudyBodyPart = "";
        public string strClinicdiagnose = "";
        public string strCharged = "";
        public string strIDChina = "";
        public string strPatientJob = "";
        public string strPatientType = "";
        public string strCheckApply = "";
        public string strStudyRequesMemo = String.Empty;
        public string strStudyPatientIn = String.Empty;
        public decimal decPayQuantity = 0;
        public string strStudyPatientOut = String.Empty;
        /// <summary>
        /// Set to the current local date and time when each object is built.
        /// </summary>
        public DateTime datChargeDatetime = System.DateTime.Now;
        /// <summary>
        /// Formats now as yyyy-MM-dd and parses it back, which keeps only the date. For example,
        /// 14:35 on some day becomes 00:00 of that same day.
        /// </summary>
        public DateTime datApplyDate = DateTime.Parse(System.DateTime.Now.ToString("yyyy-MM-dd"));
        public string strExecDeptid = String.Empty;
    }
}

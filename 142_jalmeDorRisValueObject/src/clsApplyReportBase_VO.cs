/*
 * Serializable container for a request's department, ward, patient, bed, doctor and diagnosis
 * details, exposing each private field through a plain get/set property with no checks. Unlike the
 * other value objects here, it does not derive from clsJALMEDOR_BaseVO. Every string field starts
 * as an empty string, so a getter returns "" rather than null unless null is assigned through the
 * setter. The date field has no initializer.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsApplyReportBase_VO
    {
        #region
        /// <summary>
        /// Property names differ from these fields only in the capital S (m_StrDeptID wraps
        /// m_strDeptID), so check which one an edit touches. Serializers that work on the fields of
        /// a [Serializable] type store these private names.
        /// </summary>
        private string m_strDeptID = "";
        private string m_strDeptName = "";
        private string m_strAreaID = "";
        private string m_strAreaName = "";

        private string m_strPatientName = "";
        private string m_strSex = "";
        private string m_strPatientAge = "";
        private string m_strPatientID = "";
        private string m_strInPatientID = "";
        private string m_strPatientCardID = "";
        private string m_strBedID = "";
        private string m_strBedName = "";

        /// <summary>
        /// With no initializer, m_DtmAppryDate returns default(DateTime), i.e. DateTime.MinValue,
        /// until it is set, so a check for an unset date has to compare with DateTime.MinValue.
        /// </summary>
        private DateTime m_dtmAppryDate;

        private string m_strClinicDiagnose = "";
        private string m_strDoctorID = "";
        private string m_strDoctor = "";
        private string m_strOutPatientID = "";
        /// <summary>
        /// Backing field for m_StrPathologyID, the only property without a summary.
        /// </summary>
        private string m_strPathologyID = "";
        #endregion
        #region
        /// <summary>
        /// 申请科室ID
        /// </summary>
        public string m_StrDeptID
        {
            // Setters store the value as given, including null, which replaces the empty-string
            // default.
            get { return m_strDeptID; }
            set { m_strDeptID = value; }
        }
        /// <summary>
        /// 申请科室名称
        /// </summary>
        public string m_StrDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }
        /// <summary>
        /// 病区ID
        /// </summary>
        public string m_StrAreaID
        {
            get { return m_strAreaID; }
            set { m_strAreaID = value; }
        }
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_StrAreaName
        {
            get { return m_strAreaName; }
            set { m_strAreaName = value; }
        }
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_StrPatientName
        {
            get { return m_strPatientName; }
            set { m_strPatientName = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        public string m_StrPatientSex
        {
            // Reads and writes m_strSex, so the property and field names do not match here.
            get { return m_strSex; }
            set { m_strSex = value; }
        }
        /// <summary>
        /// 病人年龄
        /// </summary>
        public string m_StrPatientAge
        {
            get { return m_strPatientAge; }
            set { m_strPatientAge = value; }
        }
        /// <summary>
        /// 病人ID
        /// </summary>
        public string m_StrPatientID
        {
            // Held separately from m_StrInPatientID, m_StrOutPatientID and m_StrPatientCardID;
            // nothing here copies one into another.
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_StrInPatientID
        {
            get { return m_strInPatientID; }
            set { m_strInPatientID = value; }
        }
        /// <summary>
        /// 病案号
        /// </summary>
        public string m_StrPatientCardID
        {
            get { return m_strPatientCardID; }
            set { m_strPatientCardID = value; }
        }
        /// <summary>
        /// 床位ID
        /// </summary>
        public string m_StrBedID
        {
            get { return m_strBedID; }
            set { m_strBedID = value; }
        }
        /// <summary>
        /// 床位号
        /// </summary>
        public string m_StrBedName
        {
            get { return m_strBedName; }
            set { m_strBedName = value; }
        }
        /// <summary>
        /// 申请日期
        /// </summary>
        public DateTime m_DtmAppryDate
        {
            get { return m_dtmAppryDate; }
            set { m_dtmAppryDate = value; }
        }
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_StrClinicDiagnose
        {
            // Stored verbatim, with no trimming or length limit.
            get { return m_strClinicDiagnose; }
            set { m_strClinicDiagnose = value; }
        }
        /// <summary>
        /// 医生ID
        /// </summary>
        public string m_StrDoctorID
        {
            get { return m_strDoctorID; }
            set { m_strDoctorID = value; }
        }
        /// <summary>
        /// 医生名称
        /// </summary>
        public string m_StrDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }
        /// <summary>
        /// 门诊号
        /// </summary>
        public string m_StrOutPatientID
        {
            get { return m_strOutPatientID; }
            set { m_strOutPatientID = value; }
        }

        /// <summary>
        /// Same pattern as the other properties: it reads and writes m_strPathologyID with no check
        /// and defaults to an empty string.
        /// </summary>
        public string m_StrPathologyID
        {
            get { return m_strPathologyID; }
            set { m_strPathologyID = value; }
        }
        #endregion
    }
}

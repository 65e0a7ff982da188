/*
 * Groups a patient's visit-level identifiers (outpatient, card, inpatient, register and visit IDs)
 * with department, area and bed IDs and names, around a nested clsPeopleInfo that holds personal
 * details. Every property is a plain get/set over a private field. The strings start empty, and
 * nothing validates them or links them to each other. ToString reads the surname through the
 * nested object.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 病人信息类
    /// </summary>
    [Serializable]
    public class clsPatientInfo_Value
    {
        /// <summary>
        /// Created with the instance, so a fresh object's ToString works and the clsPeopleInfo
        /// constructor's defaults already apply.
        /// </summary>
        private clsPeopleInfo m_objPeopleInfo = new clsPeopleInfo();

        /// <summary>
        /// 病人信息
        /// </summary>
        public clsPeopleInfo m_ObjPeopleInfo
        {
            get { return m_objPeopleInfo; }
            // Accepts null, after which ToString throws NullReferenceException because it
            // dereferences this object without a check.
            set { m_objPeopleInfo = value; }
        }
        /// <summary>
        /// Like every string field here it starts as an empty string, but the setters store
        /// whatever they receive, null included.
        /// </summary>
        private string m_strPatientID = "";


        /// <summary>
        /// 门(急)诊编号
        /// </summary>
        public string m_StrPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private string m_strPatientCardID = "";


        /// <summary>
        /// 门诊卡编号(病人ID)
        /// </summary>
        public string m_StrPatientCardID
        {
            get { return m_strPatientCardID; }
            set { m_strPatientCardID = value; }
        }

        private string m_strInPatientID = "";


        /// <summary>
        /// 住院号id
        /// </summary>
        public string m_StrInPatientID
        {
            get { return m_strInPatientID; }
            set { m_strInPatientID = value; }
        }

        /// <summary>
        /// 挂号单ID
        /// </summary>
        private string m_strRegisterID = string.Empty;

        /// <summary>
        /// Separate from clsPeopleInfo.m_strRegisterID; setting one does not update the other.
        /// </summary>
        public string m_StrRegisterID
        {
            get { return m_strRegisterID; }
            set { m_strRegisterID = value; }
        }

        /// <summary>
        /// 就诊ID
        /// </summary>
        private string m_strOutPatientID = "";
        public string m_StrOutPatientID
        {
            get { return m_strOutPatientID; }
            set { m_strOutPatientID = value; }
        }

        /// <summary>
        /// Each ID here and its matching name (dept, area, bed) are stored independently, so
        /// changing an ID leaves the old name in place until the name is set too.
        /// </summary>
        private string m_strDeptID = "";
        /// <summary>
        /// 科室id
        /// </summary>
        public string m_StrDeptID
        {
            get { return m_strDeptID; }
            set { m_strDeptID = value; }
        }

        private string m_strAreaID = "";
        /// <summary>
        /// 病区id
        /// </summary>
        public string m_StrAreaID
        {
            get { return m_strAreaID; }
            set { m_strAreaID = value; }
        }

        private string m_strBedID = "";
        /// <summary>
        /// 病床ID
        /// </summary>
        public string m_StrBedID
        {
            get { return m_strBedID; }
            set { m_strBedID = value; }
        }

        private string m_strDeptName = "";
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_StrDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }

        private string m_strAreaName = "";
        /// <summary>
        /// 病区名称
        /// </summary>
        public string m_StrAreaName
        {
            get { return m_strAreaName; }
            set { m_strAreaName = value; }
        }

        private string m_strBedName = "";
        /// <summary>
        /// 病床名称
        /// </summary>
        public string m_StrBedName
        {
            get { return m_strBedName; }
            set { m_strBedName = value; }
        }

        /// <summary>
        /// 重写
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the surname field of the nested person record (m_StrFirstName is documented
            // as 姓), which is what list displays show for this object.
            return m_objPeopleInfo.m_StrFirstName;
        }
    }
}

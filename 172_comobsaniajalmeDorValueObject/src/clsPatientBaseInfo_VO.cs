/*
 * Carries a patient's basic details: name, sex, age as text, several IDs, card number, charge
 * type, bed, department, admission count and three dates.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[System.Serializable]
    public class clsPatientBaseInfo_VO : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strName;
		public string m_strSex;
		public string m_strAge;
		public string m_strPatientID;
		public string m_strInPatientID;
		public string m_strEmrInPatientID;
		public string m_strRegisterID; //门诊ID
		public string m_strPatientCardNO;
        public string m_strChargeType;
        public string m_strBedID;		//bed ID
        public string m_strBedName;
		public string m_strDeptID;
		public string m_strDaptName;
		public int    m_intInPatientCount;
		/// <summary>
		/// Unset dates stay DateTime.MinValue, not null.
		/// </summary>
		public DateTime m_datInPatientDate;
		public DateTime m_datEmrInPatientDate;
		public DateTime m_datLeaveHjalririaDate;
	}

}

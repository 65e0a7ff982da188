/*
 * Holds the values for one printed inpatient admission form as public string fields, mostly
 * defaulting to "" so the form can be filled and printed without null checks. Dates are split into
 * separate year, month, day and hour strings, and ICDCode and ICDName are the only fields that
 * start null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsApplyInHjalririaPrint_VO : clsJALMEDOR_BaseVO
    {
        public string InsuranceNo = "";
        public string InHjalririaTimes = "";
		public string strNo="";
		public string PatientName="";
		/// <summary>
		/// Starts as a check mark rather than empty, as Marry does.
		/// </summary>
		public string Sex="√";
		public string BirthDay_Year="";
		public string BirthDay_Month="";
		public string BirthDay_Day="";
		public string Age="";
		public string Marry="√";
		public string Work="";
		public string BirthPlace="";
		public string County="";
		public string Nationality="";
		public string Country="";
		public string PID="";
		public string WorkAddress="";
		public string WorkTel="";
		public string WorkPostalcode="";
		public string HomeAddress="";
		public string HomePostalcode="";
		public string LinkMan="";
		public string Relation="";
		public string RelationAddress="";
		public string RelationTel="";
		public string InhjalririaDate_Year="";
		public string InhjalririaDate_Month="";
		public string InhjalririaDate_Day="";
		public string InhjalririaDate_Hour="";
		public string Department="";
		public string Room="";
		public string Money="";
		public string InHjalririaCase="";
		public string Diag="";
		public string DoctorNo="";
		public string DoctorName="";
		/// <summary>
		/// Unlike the other fields, this is null until set, so readers must test for null before
		/// use.
		/// </summary>
		public string ICDCode=null;
        public string ICDName = null;
        public string Remark = "";
		public string InpatientID = "";
		
        public string HjalririaTitle="";
	
	}
}

/*
 * Serializable recipe summary. It holds the recipe ID and creation time, the doctor and department
 * names and IDs, and the patient type. Integer status, recipe type and internal flag sit beside
 * decimal discount and limit values.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{

	[Serializable]
    public class clsRecipeInfo_VO : clsJALMEDOR_BaseVO
	{
		public string m_strOUTPATRECIPEID_CHR;
		public int m_intPSTATUS_INT;
		public string m_strRECIPEFLAG_INT;
		public string m_strCreatTime;
		public string m_strDoctorName;
		public string m_strDoctorID;
		public string m_strDoctorNo;
		public string m_strDepName;
		public string m_strDepID;
		public string m_strPatientTypeID;
		public string m_strPatientTypeName;
        public int m_intRecipetypeid;
		public int m_intINTERNALFLAG_INT;
		public decimal decDiscount;
		public decimal decLimint;
	}
}

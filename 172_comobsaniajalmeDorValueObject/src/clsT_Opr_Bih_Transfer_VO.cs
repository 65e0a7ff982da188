/*
 * Records a move of a registered patient from a source department, area and bed to a target
 * department, area and bed, with the type, description, operator and date. The second group holds
 * names for displaying both ends of the move, and these start as empty strings rather than null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsT_Opr_Bih_Transfer_VO
	/// </summary>
	[Serializable()]
	public class clsT_Opr_Bih_Transfer_VO:clsJALMEDOR_BaseVO
	{
		public string m_strTRANSFERID_CHR;
		public string m_strSOURCEDEPTID_CHR;
		public string m_strSOURCEAREAID_CHR;
		public string m_strSOURCEBEDID_CHR;
		public string m_strTARGETDEPTID_CHR;
		public string m_strTARGETAREAID_CHR;
		public string m_strTARGETBEDID_CHR;
		public int  m_intTYPE_INT;
		public string m_strDES_VCHR;
		public string m_strOPERATORID_CHR;
		public string m_strREGISTERID_CHR;
		public string m_strMODIFY_DAT;

		public string m_strSourceDeptName = "";
		public string m_strSourceAreaName = "";
		public string m_strSourceBedNo = "";
		public string m_strTargetDeptName = "";
		public string m_strTargetAreaName = "";
		public string m_strTargetBedNo = "";
		public string m_strOperatorName = "";

		public string m_strType = "";
		public string m_strTypeName = "";
	
		/// <summary>
		/// The inpatient count is kept here as a string, whereas clsT_Opr_Bih_Register_VO holds it
		/// as an int.
		/// </summary>
		public string m_strINPATIENTCOUNT_INT = "";
        public string m_strHisInpatientDate;//记录住院时的HIS入院日期
		public clsT_Opr_Bih_Transfer_VO()
		{}
	}
}

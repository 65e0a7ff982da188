/*
 * Gathers what a printed outpatient case history shows into one Serializable object: the print
 * date, recipe, header and patient details, the clinical sections in text and _XML form, a doctor
 * image and two untyped item lists. ToString returns only the print date, so any list or box that
 * displays these objects by ToString shows that date.
 */
using System;
using System.Collections;
using System.Drawing;

namespace com.obsania.jalmeDor.ValueObject
{

	/// <summary>
	/// Description of clsOutpatientPrintCaseHis_VO.
	/// </summary>
	[Serializable]
    public class clsOutpatientPrintCaseHis_VO: clsJALMEDOR_BaseVO
	{
		#region Constructor
		public clsOutpatientPrintCaseHis_VO()
		{
		}
		#endregion
		
		public string m_strPrintDate= null;
        //收据ID
		public string m_strRecipeID;
		public string m_strHjalririaName;
		public string m_strCardID;
		public string m_strPatientName;
		public string m_strSex;
		public string m_strAge;
		public string m_strRegisterID=null;
		public string m_strDiagDrName=null;
		public string m_strDiagDeptID=null;
       
        public string strDiagMain = null;
        public string strDiagMain_XML = null;
        public string strDiagCurr = null;
        public string strDiagCurr_XML = null;
        public string strDiagHis = null;
        public string strDiagHis_XML = null;
        public string strAidCheck = null;
        public string strAidCheck_XML = null;
        public string strDiag = null;
        public string strDiag_XML = null;
        public string strTreatMent = null;
        public string strTreatMent_XML = null;
        public string strReMark = null;
        public string strReMark_XML = null;
        public string strAnaPhyLaXis = null;
        public string strExamineResult = null;
        public string strChangeDeparement = null;
        public string m_strRecordEmpID;

        public string m_strPRIHIS_VCHR = null;
        public string m_strPRIHIS_XML_VCHR = null;

        public string strParentID = null;

        /// <summary>
        /// System.Drawing.Image supports serialization, so the image travels with the rest of the
        /// object under [Serializable]. It stays null until set.
        /// </summary>
        public Image objDocImage = null;
		
		/// <summary>
		/// Both lists are untyped and null until a caller assigns them; whoever fills them chooses
		/// the element types.
		/// </summary>
		public ArrayList objItemArr=null;
        public ArrayList objItemArr2 = null;
		#region Override
		/// <summary>
		/// m_strPrintDate starts null, so display or string concatenation that relies on ToString
		/// shows no text until the date is set.
		/// </summary>
		public override string ToString()
		{
			return m_strPrintDate;
		}
		#endregion
	}
}

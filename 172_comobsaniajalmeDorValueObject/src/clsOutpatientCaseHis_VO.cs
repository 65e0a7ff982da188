/*
 * Serializable outpatient case history. It holds identifying IDs, dates and staff, then clinical
 * sections such as strDiagMain, strDiag and strTreatMent, each stored twice: as text and as a
 * matching _XML string. All these strings start null, and m_intStatus starts at 1.
 */
using System;
using System.Collections;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
    public class clsOutpatientCaseHis_VO : clsJALMEDOR_BaseVO
	{

        public string strCALDEPT_VCHR;
        public string strCALDEPT_VCHR_XML;

        public string strParentCaseHistoryID;

        /// <summary>
        /// Untyped and left null by the constructor, so readers must check for null before
        /// enumerating it.
        /// </summary>
        public ArrayList objIllnessArr;
		#region 构造函数
		public clsOutpatientCaseHis_VO()
		{}
		#endregion
		public string m_strCaseHisID = null;
		public string m_strModifyDate = null;
		public string m_strRecordDate = null;
		public string m_strRecordEmpID = null;
		public string m_strRegisterID = null;
		public string m_strPatientID = null;
		public string m_strDiagDrID = null;
		public string m_strDiagDeptID = null;
		public string m_strPRIHIS_VCHR = null;
		public string m_strPRIHIS_XML_VCHR = null;
		public int m_intStatus = 1;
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
		/// <summary>
		/// The only clinical text field here without an _XML counterpart.
		/// </summary>
		public string strAnaPhyLaXis = null;
		public string strExamineResult = null;
		public string strExamineResult_XML = null;
	}
}

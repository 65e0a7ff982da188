/*
 * Serializable registration record with IDs, dates kept as strings, int status fields, money
 * amounts as doubles and display names. The first block of fields keeps the language defaults. The
 * second block starts as empty strings, -1 or DateTime.MinValue.
 */
using System;
using jalmeDor;

namespace jalmeDor.Lis.ValueObject
{
	[Serializable()]
	public class clsT_Opr_Bih_Register_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strREGISTERID_CHR;		
		public string m_strPATIENTID_CHR;		
		public int m_intISBOOKING_INT;		
		public string m_strINPATIENTID_CHR;		
		public string m_strINPATIENT_DAT ;		
		public string m_strDEPTID_CHR;		
		public string m_strAREAID_CHR;		
		public string m_strBEDID_CHR;		
		public int m_intTYPE_INT;		
		public string m_strDIAGNOSE_VCHR;		
		/// <summary>
		/// The money amounts in this class are doubles.
		/// </summary>
		public double m_dblLIMITRATE_MNY;  //医保限额
		public int m_intINPATIENTCOUNT_INT;		
		public int m_intSTATE_INT;          //入院登记状态
		public int m_intSTATUS_INT;		
		public string m_strOPERATORID_CHR;		
		public string m_strMODIFY_DAT;		
		public int m_intPSTATUS_INT;		
		public int m_intINPATIENTNOTYPE_INT;		
		/// <summary>
		/// Declared as a string despite its m_int prefix.
		/// </summary>
		public string m_intISFROMCLINIC;		
		public string m_strCLINICSAYPREPAY;		
		public string m_strPAYTYPEID_CHR;		
		public string m_strRELATEREGISTERID_CHR;		
		public int m_intBORNNUM_INT;		
		public string m_strEXTENDID_VCHR;		
		public string m_strNurseOrderdic;		
		public string m_strEatOrderdic;		
		public int m_intDiseaseType;
		public double m_dblOverDraft; //超标金额
		public int m_intOLDSysCount;
		public string m_strPatientJYDJH; //就诊大类号
		public double m_dblPreMoney;//预交金额
		public string m_strDISTRICT_VCHR;
		public int m_intFeeStatus;
		public string m_strInhosPurpose;
		public string m_strYBType;
		public string m_strDisesase_vchr;
		public int m_intOutHjalririaType;
		/// <summary>
		/// A bool that starts false.
		/// </summary>
		public bool m_blnCanInhjalririaAgain;
		public int m_intAccidentType;
		public int m_intHemodialysis;
		public int m_intWeight;	

		public string m_strDeptName = "";
		public string m_strAreaName = "";
		public string m_strBedNo = "";
		public string m_strOperatorName = "";
		public string m_strTypeName = "";
		public string m_strPstatusName = "";
		public string m_strCASEDOCTOR_CHR = "";
		public string m_strdoctname = "";
		public string DES_VCHR = "";
		public string m_strMZDOCTOR_CHR = "";
		public string m_strMZDIAGNOSE_VCHR = "";
		public string m_stroutdoctorname = "";
		public string m_strDIAGNOSEID_CHR = "";
		public string m_strINAREADATE_DAT = "";
		public string m_strICD10DIAGID_VCHR = "";
		public string m_strICD10DIAGTEXT_VCHR = "";
		public string m_strCaseDoctorDept =	"";
		/// <summary>
		/// Both -1 defaults apply to every new instance.
		/// </summary>
		public int m_intNursingClass = -1;
		public string m_strOutDiagnose = "";
		public int m_intOLDSysPatient = -1;
		public string m_strRegisterEmp = "";
		public string m_strRegisterDate = "";
		/// <summary>
		/// DateTime.MinValue is also the value an unassigned DateTime field holds.
		/// </summary>
		public DateTime m_dtmOutHjalririaDate = DateTime.MinValue;
		public string m_strMZInApplyID = string.Empty;
		/// <summary>
		/// Chains to the base constructor. The field initializers above run first.
		/// </summary>
		public clsT_Opr_Bih_Register_VO() : base() { }
	}
}

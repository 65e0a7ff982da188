/*
 * Holds one registration record in public Serializable fields whose prefixes give their types:
 * m_dec for decimal, m_str for string, m_bln for bool, m_int for int and m_dt for DateTime. Fields
 * start at fixed values: 0 for the balance, false for the flags, -1 for the two ints,
 * DateTime.MinValue for the dates and "" for text. Code can compare against these values to see
 * which fields were never set.
 */
using System;
namespace jalmeDor.Ins.ValueObject
{
 
	[Serializable]
	public class clsVO_SzNewYbReg
	{
		public decimal m_decZhye = 0M;
		public string m_strJylsh = "";
		public bool m_blnIsSyrr = false;
		public bool m_blnIsNs = false;
		public bool m_blnIsPgs = false;
		/// <summary>
		/// Both int fields start at -1 rather than the default 0, so a reader that finds -1 knows
		/// no value was assigned after construction.
		/// </summary>
		public int m_intMzOrZy = -1;
		public string m_strHismzzyId = "";
		public string m_strZyh = "";
		public string m_strYllb = "";
		public string m_strInsuranceId = "";
		public string m_strDiagDeptId = "";
		public string m_strDiagDeptName = "";
		public string m_strDiagDocId = "";
		public string m_strDiagDocName = "";
		/// <summary>
		/// DateTime.MinValue equals default(DateTime), so this initializer gives the same start as
		/// none would. Comparing with MinValue is how to detect an unset date.
		/// </summary>
		public DateTime m_dtInHosDate = DateTime.MinValue;
		public string m_strInHosIcdCode = "";
		public string m_strInHosIcdName = "";
		public DateTime m_dtOutHosDate = DateTime.MinValue;
		public string m_strOutHosIcdCode = "";
		public string m_strOutHosIcdName = "";
		public string m_strOutHosReason = "";
		public string m_strYbIcdCode = "";
		public string m_strYbIcdName = "";
		public string m_strBfz = "";
		public string m_strBah = "";
		public string m_strSyzh = "";
		/// <summary>
		/// m_strBabyBirthDay is text, unlike m_dtInHosDate and the other DateTime fields, so it has
		/// no MinValue start and stays "" until set.
		/// </summary>
		public string m_strBabyBirthDay = "";
		public string m_strPatientId = "";
		public string m_strPatientCard = "";
		public string m_strName = "";
		public string m_strSex = "";
		public string m_strAge = "";
		public string m_strIdCardNo = "";
		public string m_strAddress = "";
		public string m_strRrlb = "";
		public string m_strDwmc = "";
		public string m_strRrbglx = "";
		public string m_strMzrrlb = "";
		public string m_strJmjfdc = "";
		public string m_strPhone = "";
		public string m_strOldChangeOutHosName = "";
		public string m_strSydylb = "";
		public string m_strCblb = "";
		public DateTime m_dtSysjDate = DateTime.MinValue;
		public string m_strZzrzlx = "";
		public string m_strXzqh = "";
		public string m_strXzlb = "";
		public DateTime m_dtCreateDate = DateTime.MinValue;
		public string m_strOperEmpId = "";
		public string m_strOperEmpName = "";
		public string m_strJzzzyfssj = "";
		public string m_strJmtsjzbz = "";
		public int m_intStatus = -1;
	}
}

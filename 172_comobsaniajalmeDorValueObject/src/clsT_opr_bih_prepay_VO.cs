/*
 * Holds one prepayment deposit with its amount, receipt numbers, area, creator, deactivation
 * audit, status, clearing and balance flags. m_strPREPAYID_CHR has the same name as the field that
 * clsT_opr_bih_payandprepaymap_Vo uses to refer to a deposit.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsT_opr_bih_prepay_VO : 预交金操作表
	/// (本类为辅助类,无数据表与之对应)
	/// </summary>
	/// 
	[Serializable]
	public class clsT_opr_bih_prepay_VO:clsJALMEDOR_BaseVO
	{
		public string m_strPREPAYID_CHR;
		public string m_strPATIENTID_CHR;
		public string m_strREGISTERID_CHR;
		public int m_intLINER_INT;
		public int m_intPAYTYPE_INT;
		public int m_intCUYCATE_INT;
		/// <summary>
		/// The amount is a double, so totals built from it can show binary rounding differences.
		/// </summary>
		public double m_dblMONEY_DEC;
		public string m_strPREPAYINV_VCHR;
		public string m_strAREAID_CHR;
		public string m_strDES_VCHR;
		public string m_strCREATORID_CHR;
		public string m_strCREATE_DAT;
		public string m_strDEACTID_CHR;
		public string m_strDEACTIVATE_DAT;
		public int m_intSTATUS_INT;
		public int m_intISCLEAR_INT;
		public string m_strPRESSNO_VCHR;
		public int m_intUPTYPE_INT;
		public int m_intBALANCEFLAG_INT;
		public string m_strBALANCEEMP_CHR;
		public string m_strBALANCE_DAT;
		//非表字段
		public string m_strPatientName = "";
		public string m_strAreaName = "";
		public string m_strCreatorName = "";
		public string m_strDeactName = "";
		public string m_strCuyCateName = "";
		public string m_strLinerName = "";
		public string m_strPayTayeName = "";
	}
}

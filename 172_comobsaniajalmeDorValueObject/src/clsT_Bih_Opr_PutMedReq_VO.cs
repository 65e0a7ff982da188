using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// T_BIH_OPR_PUTMEDREQ:VO对象
	/// </summary>
	/// <remarks>
	/// 编码规范说明
	/// m_str - string
	/// m_dtm - DateTime
	/// m_curr - currency
	/// m_obj - object
	/// m_bln - bool
	/// m_flt - float
	/// m_dbl - double
	/// m_int - int
	/// m_lng - long
	/// m_dec - decimal
	/// </remarks>
	[Serializable]
	public class clsT_Bih_Opr_PutMedReq_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 发药申请单
		/// </summary>
        public string m_strDEACTIVATE_DAT;
        /// <summary>
        /// These dates have no initializer and start null, while the other strings here start "".
        /// </summary>
        public string m_strCREATE_DAT;
        public string m_strFINISH_DAT;
		public string m_strPUTMEDREQID_CHR="";		//发药申请单ID
		public string m_strAREAID_CHR="";		//所属病区ID
		public string m_strBEDBEGIN_VCHR="";		//开始床位号ID
		public string m_strBEDEND_VCHR="";		//结束床位号ID
		/// <summary>
		/// The ID and name strings each hold several beds in one value, and this type fixes no
		/// separator.
		/// </summary>
		public string m_strBEDIDS_VCHR="";		//所含床位ID串
		public string m_strBEDNAMES_VCHR="";		//所含床位名称串
		public string m_strEXECTYPE_VCHR="";		//医嘱类型ID
		public string m_strEXECTYPENAME_VCHR="";		//医嘱类型名称
		public string m_strRICHTYPE_VCHR="";		//请领表类型ID
		public string m_strRICHTYPENAME_VCHR="";		//请领表类型名称
		public string m_strUSAGETYPE_VCHR="";		//用法类型ID
		public string m_strUSAGETYPENAME_VCHR="";		//用法类型名称
		public string m_strRANGEDES_VCHR="";		//范围描述
		public string m_strDES_VCHR="";		//描述
		/// <summary>
		/// The pre-dispense and formal dispense states are separate ints, both starting at 0.
		/// </summary>
		public int m_intPSTATUS_INT=0;		//预发药状态
		public int m_intSTATUS_INT=0;		//正式发药状态
		public string m_strDEACTIVATOR_CHR="";		//发药人ID
		public string m_strCREATOR_CHR="";		//申请人ID
		public string m_strPROCESSOR_CHR="";		//审核人ID
		/// <summary>
		/// The display names start "" and are filled beside the IDs they describe.
		/// </summary>
		public string m_strAreaName="";    //病区名称
		public string m_strCreatorName="";  //申请人名称
		public string m_strDeactivatorName="";  //发药人名称
		public string m_strProcessorName="";    //审核人名称
		public string m_strPStatusName="";
	}
}

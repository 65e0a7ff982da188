using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// All strings start empty, so a new entry never holds null text until a field is set to null.
	/// </summary>
	[Serializable]
	public class clsT_bse_bih_orderdic_VO : clsJALMEDOR_BaseVO
	{
		public string m_strORDERDICID_CHR = "";								    //医嘱对照字典编码
		public string m_strNAME_CHR = "";									    //医嘱对照字典名称
		public string m_strDES_VCHR = "";									    //描述
		public string m_strUSERCODE_CHR = "";							    		//顺序号
		public string m_strWBCODE_CHR = "";		    							//五笔码
		public string m_strPYCODE_CHR = "";		    							//拼音码
		/// <summary>
		/// Defaults to 1, the normal state; 2 is the only other listed value.
		/// </summary>
		public int m_STATUS_INT = 1;											//状态  1 正常 2 停用
		public string m_strEXECDEPT_CHR = "";									//执行科室
		public string m_strORDERCATEID_CHR = "";								    //医嘱类型
		public string m_strITEMID_CHR = "";										//医嘱对象
		public string m_strNULLITEMDOSAGEUNIT_CHR = "";						    //剂量单位
		public string m_strNULLITEMUSEUNIT_CHR = "";							    //医嘱用量单位
		public string m_strNULLITEMDOSETYPEID_CHR = "";							//剂量规格类型ID
		/// <summary>
		/// Each name from here on pairs with an ID field above; keep the two in step when either
		/// changes.
		/// </summary>
		public string m_strExecdept = "";										//执行科室名
		public string m_strOrderCate = "";										//医嘱类型名
		public string m_strItem="";												//执行对象 医嘱对象名
		public string m_strNullItemDosetypeName="";								//剂量规格类型名
       
		public string m_strLISAPPLYUNITID_CHR="";								//LIS申请单位
		public string m_strLISAPPLYUNITNAME = "";								//LIS申请单位名
		public string m_strSAMPLEID_VCHR="";									//标本ID
		public string m_strSAMPLE_NAME="";										//标本名
		public string m_strAPPLYTYPEID_CHR="";									//申请类型ID
		public string m_strAPPLYTYPETEXT_CHR="";								//申请类型名
		public string m_strPARTID="";											//检查部位ID
		public string m_strPARTNAME="";											//检查部位名
		public string m_strENGNAME_VCHR = "";
		public string m_strCOMMNAME_VCHR = ""; 
		public string m_strNULLITEMFREQID_VCHR = "";
		public string m_strNULLITEMUSE_DEC = "";
		public string m_strFREQNAME_CHR = "";
		public int m_intNEWCHARGETYPE_INT = 0;									//新收费类型
		/// <summary>
		/// 手术医嘱执行科室ID
		/// </summary>
		public string m_strOPExecDeptID_chr = "";
		/// <summary>
		/// 手术医嘱执行科室名称
		/// </summary>
		public string m_strOPExecDeptName_vchr = "";

        
	}//end of class
}

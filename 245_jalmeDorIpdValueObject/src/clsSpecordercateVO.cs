/*
 * Holds system settings for inpatient orders: category IDs for bed, diet, nursing and automatic
 * charges, frequency and usage IDs, and several integer switches.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	[Serializable]
	public class clsSpecordercateVO
	{
		public string m_strBEDCHARGECATE_VCHR = string.Empty; //				床位费收费大类 
		public string m_strEATDICCATE_VCHR = string.Empty; //				饮食费大类      	
		public string m_strNURSECATE_VCHR = string.Empty; //				护理大类      	
		/// <summary>
		/// A whole list is held in one string, and its separator and format are not defined in this
		/// class.
		/// </summary>
		public string m_strAUTOCHARGEITEMTYPE_VCHR = string.Empty; //				自动收费的大类列表     	
		public string m_strFREQID_CHR = string.Empty; //				一次用药频次    	
		public string m_strORDERCATEID_LEAVE_CHR = string.Empty; //				医嘱转出记录大类     	
		public string m_strORDERCATEID_TRANSFER_CHR = string.Empty; //				住院转科医嘱大类       	
		public string m_strORDERCATEID_MEDICINE_CHR = string.Empty; //				西药用药医嘱大类     	
		public string m_strCONFREQID_CHR = string.Empty; //				确定执行的频次        
		public string m_strUSAGEID_CHR = string.Empty; //				西药口服用法          
		public string m_strORDERCATEID_LIS_CHR = string.Empty; //				HIS－LIS医嘱大类归类 	
		public string m_strMID_MEDICINE_CHR = string.Empty; //				中药
        public string m_strORDERCATEID_CMH_VCHR = string.Empty; //				中药医嘱大类     	
		public string m_strORDERCATEID_PACS_CHR = string.Empty; //				检查医嘱范围       	
		public string m_strORDERCATEID_CL_VCHR = string.Empty; //				临床医嘱大类     	
		/// <summary>
		/// These int settings have no initializer, so each one is 0 until a caller loads a value
		/// into it.
		/// </summary>
		public int m_intLEAVERANGE_INT; //				医嘱转出天数范围       
		public int m_intISCHECKMED_INT; //				是否校对药品          
		public int m_intISORDEREXCLUDE_INT; //				是否启用医嘱排重        
		public int m_intISCONTRLMONEYACTIVED_INT; //				是否启用欠费控制     	
		public int m_intISHOSNUMATUO_INT; //				科室住院号自动生成标志  	


	}
}

using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// One order within a group, tied to it by m_strGROUPID_CHR. All strings start empty except
	/// m_strDOSAGEUNIT_CHR, which starts null.
	/// </summary>
	[Serializable]
	public class clsT_aid_bih_ordergroup_detail_VO : clsJALMEDOR_BaseVO
	{
		public string m_strDETAILID_CHR = "" ;
		public string m_strGROUPID_CHR = "" ;			//医嘱套组ID
		public string m_strORDERDICID_CHR = "" ;		//医嘱对照字典ID
		/// <summary>
		/// The amounts here are float, while the price and one-time dose below are decimal;
		/// converting float to decimal carries float rounding into the result.
		/// </summary>
		public float m_fltDOSAGE_DEC;					//剂量
		public string m_strDOSAGEUNIT_CHR;              //剂量单位
		public float m_fltUSE_DEC;						//用药量
		public float m_fltGET_DEC;						//取药量
		public string m_strFREQID_CHR = "";				//频次
		public string m_strExecFreqName="" ;			//执行频率名称
		public string m_strUSEUNIT_CHR = "";			//用药单位
		public string m_strGETUNIT_CHR = "";			//取药单位
		public string m_strDOSETYPE_CHR = "";			//剂型
		public string m_strDosetypeName="";				//剂型名
		public int m_intISRICH_INT;						//是否贵重药品
		public int m_intIFPARENTID_INT;					//是否父医嘱
        public string m_strENTRUST_VCHR = "";			//医嘱嘱托
        public string m_strPARENTID_CHR = "";			//父医嘱
		public int m_intEXECUTETYPE_INT;				//医嘱单分类

		public string m_strGroupName="" ;				//医嘱套组名
		public string m_strOrderdicName="" ;			//医嘱对照字典名
		public string m_strFreqName="";					//频次名
		public string m_strParentName="";				//父医嘱名
		public string m_strSAMPLEID_VCHR="";			//标本ID
		public string m_strSAMPLEName_VCHR="";			//标本名
		public string m_strPARTID_VCHR="";				//检查部位ID
		public string m_strPARTNAME_VCHR="";			//检查部位名
		public int m_intRecipenNo = 0;					//处方序号
		/// <summary>
		/// Days and attach times have no initializer and start at 0.
		/// </summary>
		public int	m_intOUTGETMEDDAYS_INT ;	//取药天数
		public int m_intRateType = 0;					// 套组医嘱是否自付
		public decimal m_dmlPrice = new decimal(0);							//单价
		public int m_intISNEEDFEEL = 0;									//是否需要感光 0 不需要 1 需要
		public decimal m_dmlOneUse = new decimal(0);							//感光药品的一次量
		public int	m_intATTACHTIMES_INT ;		//PDCATTACHTIMES_INT	附加时段
		public string m_strOrderDicCateID="";	        // 医嘱对照字典类型ID
		public string m_strOrderDicCateName="";	        // 医嘱对照字典类型名			
		public string m_strItemspec_vchr="";			// 规格
		public string m_strZalranexTypeName="";         // 支付类别
	    public int    m_intIPNOQTYFLAG_INT=0;           // 住院药品收费表（不记数量标志 
		public int m_intOrderDicStop = 0;               // 医嘱对照字典（状态） 
		public string m_strOrderName = "";              // 医嘱名称 
		public string m_strItemid_chr = "";             //收费项目ID
		public string m_strMgrdcode_vchr = "";			//医保药品等级

	}
}

using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// T_BIH_OPR_PUTMEDDETAIL:VO对象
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
	public class clsT_Bih_Opr_Putmeddetail_VO:clsJALMEDOR_BaseVO
	{
		public string m_strPUTMEDDETAILID_CHR;		//发药明细ID
		public string m_strAREAID_CHR;		//病区ID
		/// <summary>
		/// The field name is used as spelled.
		/// </summary>
		public string m_strPAIENTID_CHR;		//病人ID
		public string m_strREGISTERID_CHR;		//挂号ID
		public string m_strORDERID_CHR;		//医嘱ID
		public string m_strORDEREXECID_CHR;		//医嘱执行ID
		public int m_intORDEREXECTYPE_INT;		//医嘱执行类型
		public int m_intRECIPENO_INT;		//处方号
		/// <summary>
		/// Nothing here derives the quantity in m_dblGET_DEC from the dosage, the times per run or
		/// the days.
		/// </summary>
		public double m_dblDOSAGE_DEC;		//药品单次剂量
		public string m_strDOSAGEUNIT_VCHR;		//剂量单位
		public string m_strCHARGEITEMID_CHR;		//收费项目ID
		public string m_strMEDID_CHR;		//药品ID
		public string m_strMEDNAME_VCHR;		//药品名称
		public int m_intISRICH_INT;		//是否药房请领
		public string m_strDOSETYPEID_CHR;		//剂型类型ID
		public string m_strEXECFREQID_CHR;		//执行频率ID
		public int m_intEXECTIMES_INT;		//单次执行次数
		public int m_intEXECDAYS_INT;		//执行天数
		public double m_dblUNITPRICE_MNY;		//药品单价
		public string m_strUNIT_VCHR;		//药品单位
		public double m_dblGET_DEC;		//药品数量
		public string m_strPCHARGEID_CHR;		//药品执行人ID
		public string m_strCREATOR_CHR;		//申请人ID
		public string m_strCREATE_DAT;		//申请时间
		public int m_intISPUT_INT;		//是否是正式发药
		public int m_intPUTTYPE_INT;		//发药类型
		public string m_strPUTMEDREQID_CHR;		//发药申请ID
		public string m_strEXECTIME_VCHR;		//执行时间
		public string m_strPUBDATE_DAT;		//开立时间
		public int m_intIFCONFIRM_INT;		//对于等待确认的医嘱,病房是否已经确认了
		public int m_intAREASEQ_INT;		//病人的流水号
		public int m_intNEEDCONFIRM_INT;		//是否需要确认
		public int m_intACTIVATETYPE_INT;		//需要确认时,医生是否已经确认了
		public int m_intISRECRUIT_INT;		//请领表是否从发药明细表中产生的
		/// <summary>
		/// The fields up to this one have no initializer, so strings start null and ints start 0.
		/// </summary>
		public int m_intOUTGETMEDDAYS_INT;		//预发药天数
		
		public string m_strAreaName="";        //病区名称
		public string m_strBedID="";           //床位ID
		public string m_strBedNo="";              //床位号
		public string m_strPaientSex="";	   //病人性别
		public int m_intPaientAge=0;	       //病人年龄
		public string m_strPaientName="";	   //病人姓名
		public string m_strOrderExecTypeName="";//医嘱类型
		public string m_strCreatName="";		//申请人姓名
		public string m_strPutTypeName="";		//发药类型
		public string m_strUsageName="";		//用法
		public string m_strMedSpec="";			//药品规格
		public string m_strFreqName="";			//频率
		/// <summary>
		/// The st05 fields start at "" or 0.
		/// </summary>
		public string m_strASSISTCODE_CHR = "";     //st05 药品助记符
		public int m_intRATETYPE_INT = 0;           //st05 药品扣率类别
		public int m_intITEMSRCTYPE_INT = 0;        //st05 药品来源
		public string m_strMEDSTOREID_CHR = "";     //st05 药库ID
		public int m_intMEDICNETYPE_INT = 0;         //st05药品类别
		public int m_intPUTMEDTYPE_INT = 0;         //st05发药类别
		public int m_intIPChargeFlag=0;   //病房收费标志
		public string m_strSeriesID=string.Empty;        //从t_bse_charge_item表中过来的id
		/// <summary>
		/// The available stock is text and must be parsed before comparison.
		/// </summary>
		public string m_strIPAvailableGross=string.Empty;  //可用病房最大库存
		/// <summary>
		/// This defaults to 0, so a division by it needs a zero check.
		/// </summary>
		public double m_dblPACKQTY_DEC = 0d;			//四级包装系数
		public clsT_Bih_Opr_Putmeddetail_VO()
		{
		}
	}
}

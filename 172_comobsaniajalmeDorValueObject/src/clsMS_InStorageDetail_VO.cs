/*
 * Holds one line of a stock receipt: a medicine batch with its pack quantity, unit, prices,
 * expiry, inspection results and the receipt and issue IDs it belongs to. Prices are decimal while
 * quantities and conversion factors are double, so arithmetic that mixes them needs an explicit
 * cast. Fields with no initialiser start null, 0 or DateTime.MinValue.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 入库明细信息VO
	/// </summary>
	[Serializable]
	public class clsMS_InStorageDetail_VO: clsJALMEDOR_BaseVO
	{
		public long m_lngSERIESID_INT;                //入库明细ID,这一项需要用到出库选择中
		/// <summary>
		/// This field starts at 0 explicitly, while m_lngSERIESID_INT has no initialiser and also
		/// defaults to 0.
		/// </summary>
		public long m_lngSERIESID_INT2=0;				//这一字段用于发放药品
	    public string m_strMEDICINEID_CHR;            //药品ID
		public string m_strMEDICINENAME_VCH;          //药品名称
		public string m_strMEDICINECode; //药品编码
	    public string m_strMEDSPEC_VCHR;              //药品规格
		/// <summary>
		/// Nothing here keeps m_dblAMOUNT consistent with m_dblPACKAMOUNT and m_dblPACKCONVERT_INT;
		/// each of the three is set on its own.
		/// </summary>
		public double m_dblPACKAMOUNT;                //入库数量
		public string m_strPACKUNIT_VCHR;             //入库单位
		public decimal m_dcmPACKCALLPRICE_INT;          //入库价格
		public double m_dblPACKCONVERT_INT;           //入库换算系数
		public string m_strLOTNO_VCHR;                //批号
		public double m_dblAMOUNT;                    //入库总数量
		public decimal m_dcmCALLPRICE_INT;              //拆零价格
		public decimal m_dcmWHOLESALEPRICE_INT;         //批发价格
		public decimal m_dcmRETAILPRICE_INT;            //零售价格
		/// <summary>
		/// If this is never assigned it stays at DateTime.MinValue, which a caller could mistake
		/// for a real expiry date.
		/// </summary>
		public System.DateTime m_dtmVALIDPERIOD_DAT;  //有效期
		public int m_intACCEPTANCE_INT;               //验收结果
		public string m_strAPPROVECODE_VCHR;          //药品批准文号
		public int m_intAPPARENTQUALITY_INT;          //外观质量检验结果
		public int m_intPACKQUALITY_INT;              //包装质量检验结果
		public int m_intEXAMRUSULT_INT;               //检验结果
		public string m_strEXAMINER;                  //药品检验人ID
		public string m_strEXAMINERName;              //药品检验人姓名
		public string m_strPRODUCTORID_CHR;           //生产厂家ID
		public string m_strACCEPTANCECOMPANY_CHR=string.Empty;    //保管人ID
		public string m_strACCEPTANCECOMPANYName=string.Empty;    //保管人姓名
		public long m_lngACCOUNTPERIOD_INT;           //入药品的有效期
		public int m_intRUTURNNUM_INT;                //退货数量
		public string m_strUNIT_VCHR	=string.Empty;			//药品基本单位
		public string m_strMEDICINEPREPTYPE_CHR=string.Empty;	//药品剂型ID
		/// <summary>
		/// A new line starts with status 1, not 0.
		/// </summary>
		public int m_intStatus=1;						//状态
		public string m_strInStorageID=string.Empty;	//入库单ID
		public System.DateTime m_dtmInvoicedater_dat;	//有效日期字段
		public double m_dblGrossProfitRate=0;			//毛利率
		public double m_dblLimitunitPrice=0;			//最高限价
		public string m_strOUTSTORAGEID_VCHR=string.Empty;			//出库单ID
		public string m_strTYPECODE_CHR;
		public string m_strMedicineTypeID_chr=string.Empty;      //药品类型
		public string m_strTrade=string.Empty;                           //药品品牌
		public string m_strInvoicecode_vchr = string.Empty;		//发票号
		/// <summary>
		/// The GMP flag starts at 1.
		/// </summary>
		public int m_intGMPFlag = 1;				//是否是GMP供应商对应的药品
	}
}

using System;


namespace com.obsania.jalmeDor.ValueObject
{
	[System.Serializable]
	public class clsMS_InStorage_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// The serial number is a long, unlike the string sheet number below it.
		/// </summary>
		public long m_lngSERIESID_INT ;			//药品入库流水号
		public string m_strINSTORAGEID_VCHR ;		//药品入库单号
		public int m_intFORMTYPE_INT ;			//单据类型
		public int    m_intINSTORAGETYPE_INT ;		//入库类型
		public int m_intSTATE_INT;				//单据状态
		public string m_strSTORAGEID_CHR ;		//库房ID
		public string m_strVENDORID_CHR ;		//供应商ID
		public string m_strVENDORName;		    //供应商名
		public string m_strBUYERID_CHAR ;		//采购员ID
		public string m_strBUYERName;		    //采购员名
		public string m_strSTORAGERID_CHAR ;	//保管员ID
		public string m_strSTORAGERName;		//保管员名
	    public string m_strACCOUNTERID_CHAR;	//记帐员
	    public string m_strACCOUNTERName;		//记帐员              
		/// <summary>
		/// When unset, these DateTime fields hold DateTime.MinValue, so check for it before showing
		/// or saving a date.
		/// </summary>
		public DateTime  m_dtmINSTORAGEDATE_DAT ;	//到货日期
		public DateTime  m_dtmNEWORDER_DAT ;		//订货日期
		public DateTime  m_dtmEXAM_DAT ;			//验收日期
		public DateTime  m_dtmACCOUNT_DAT ;		//记帐日期
        public string m_strSUPPLYCODE_VCHR;     //调价单号
		public string    m_strINVOICECODE_VCHR ;	//发票号
        public DateTime m_dtmINVOICEDATER_DAT;  //发票日期
		public int    m_intPAYSTATE_INT ;		//付款状态
		public DateTime  m_dtmPAYDATE_DAT ;		//付款日期
		public string    m_strCOMMNET_VCHR ;     //备注
		public string m_strMAKERID_CHR ;		//制单人ID
		public string m_strMAKERName ;		    //制单人名
		public string m_strEXAMERID_CHR ;		//审核人ID
		public string m_strEXAMERName ;		    //审核人名
		public string m_strINACCOUNTERID_CHR ;	//记帐员ID
        public string m_strINACCOUNTERName;		//记帐员名
		/// <summary>
		/// The fields from here down start as empty strings; the string fields above them have no
		/// initializer and start null.
		/// </summary>
		public string m_strRETURNDEPT_CHR = string.Empty;//返回科室
		public string m_strExportDeptID_CHR = string.Empty ;//请领科室id
		public string m_strExportDept_CHR = string.Empty ;	//请领科室
		public string m_strTYPECODE_VCHR = string.Empty;		//入库类型编码
		public string m_strOutTypeCode_vchr = string.Empty;//出库类型编码
		public string m_strTYPECODEName_VCHR = string.Empty;//入库类型name
		public string m_strOutTypeName_vchr = string.Empty;//出库类型name
        public string m_strOUTDRUGSTOREID_VCHR = string.Empty;//出库药房
       
	}
}

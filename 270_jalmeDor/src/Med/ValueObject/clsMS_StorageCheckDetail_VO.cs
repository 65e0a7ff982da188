using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
	/// <summary>
	/// [功能描述: 库存审核明细表——值对象类]<br></br>
	/// </summary>
	[Serializable]
    public class clsMS_StorageCheckDetail_VO : clsJALMEDOR_BaseVO
	{

		/// <summary>
		/// 盘点明细表
		/// </summary>
		public long m_lngSERIESID_INT;

		/// <summary>
		/// 库存检查审核表
		/// </summary>
		public long m_lngSERIESID2_INT;

		/// <summary>
		/// 药品编码
		/// </summary>
		public string m_strMEDICINEID_CHR = string.Empty;

		/// <summary>
		/// 药品名称
		/// </summary>
		public string m_strMEDICINENAME_VCH = string.Empty;

		/// <summary>
		/// 药品规格
		/// </summary>
		public string m_strMEDSPEC_VCHR = string.Empty;

		/// <summary>
		/// 药品生产商编码
		/// </summary>
		public string m_strPRODUCTORID_CHR = string.Empty;

		/// <summary>
		/// 物资单位
		/// </summary>
		public string m_strOPUNIT_CHR = string.Empty;

		/// <summary>
		/// 物资批号
		/// </summary>
		public string m_strLOTNO_VCHR = string.Empty;

		/// <summary>
		/// 核查有效期
		/// </summary>
		public DateTime m_dtmVALIDPERIOD_DAT;

		/// <summary>
		/// 当前数量
		/// </summary>
		public double m_dblCURRENTGROSS_INT;

		/// <summary>
		/// 核查数量
		/// </summary>
		public double m_dblCHECKGROSS_INT;

		/// <summary>
		/// 零售价
		/// </summary>
		public double m_dblRETAILPRICE_INT;

		/// <summary>
		/// 进价
		/// </summary>
		public double m_dblCALLPRICE_INT;

		/// <summary>
		/// 批发价
		/// </summary>
		public double m_dblWHOLESALEPRICE_INT;

		/// <summary>
		/// 核查结果
		/// </summary>
		public double m_dblCHECKRESULT_INT;

		/// <summary>
		/// 核查原因
		/// </summary>
		public string m_strCHECKREASON_VCHR = string.Empty;

		/// <summary>
		/// 修改人编码
		/// </summary>
		public string m_strMODIFIER_CHR = string.Empty;

		/// <summary>
		/// 是否已经是零库存
		/// </summary>
		public int m_intISZERO_INT;

		/// <summary>
		/// 库存入库ID编码
		/// </summary>
		public string m_strINSTORAGEID_VCHR = string.Empty;

		/// <summary>
		/// 最后核查日期
		/// </summary>
		public DateTime m_dtmMODIFYDATE_DAT;

		/// <summary>
		/// 【新增】审核完成?  1 :是 ;  0 : 否
		/// </summary>
		public int m_intSTATUS_INT;

		/// <summary>
		/// 供应商id
		/// </summary>
		public string m_strVendorID = string.Empty;

        /// <summary>
        /// Vendor name paired with the vendor ID above, empty until set. Most strings here start
        /// empty, but the rack code has no initializer and starts null, and both dates start at
        /// DateTime.MinValue. By its summary, status 1 means the check is finished and 0 means it
        /// is not, so the default 0 reads as unfinished.
        /// </summary>
        public string m_strVendorName = string.Empty ;

        /// <summary>
        /// 药品卸载码
        /// </summary>
        public string m_strMedicineCode = string.Empty;

        /// <summary>
        /// 货位编码
        /// </summary>
        public string m_strSTORAGERACKCODE_VCHR;

		/// <summary>
		/// 物资类型
		/// </summary>
		public string m_strMedicineTypeID = string.Empty;

		/// <summary>
		/// 药品的停用存量
		/// </summary>
		public double m_dblPAUSEGROSS_INT = 0;
	}
}

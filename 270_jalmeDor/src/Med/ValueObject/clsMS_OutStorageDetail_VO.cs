using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
	/// <summary>
	/// [功能描述: 出库单明细——值对象类]<br></br>
	/// </summary>
	[Serializable]
    public class clsMS_OutStorageDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// InStorageDetailNO_INT
        /// </summary>
        public long m_lngSERIESID_INT;

        /// <summary>
        /// 出库明细表序列号
        /// </summary>
        public long m_lngSERIESID2_INT;

        /// <summary>
        /// MedicineID_CHR
        /// </summary>
        public string m_strMEDICINECode;
        /// <summary>
        /// Medicine ID, kept apart from the medicine code above. Like the other fields here without
        /// an initializer, it starts null.
        /// </summary>
        public string m_strMEDICINEID_CHR;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMEDICINENAME_VCH;

        /// <summary>
        /// 药品规格
        /// </summary>
        public string m_strMEDSPEC_VCHR;

        /// <summary>
        /// 药品单位
        /// </summary>
        public string m_strOPUNIT_CHR;

        /// <summary>
        /// 实出数量
        /// </summary>
        public double m_dblNETAMOUNT_INT;

        /// <summary>
        /// 批号
        /// </summary>
        public string m_strLOTNO_VCHR;

        /// <summary>
        /// 出库ID
        /// </summary>
        public string m_strINSTORAGEID_VCHR;

        /// <summary>
        /// 药品进价
        /// </summary>
        public decimal m_dcmCALLPRICE_INT;

        /// <summary>
        /// 药品批发价
        /// </summary>
        public decimal m_dcmWHOLESALEPRICE_INT;

        /// <summary>
        /// 药品零售价
        /// </summary>
        public decimal m_dcmRETAILPRICE_INT;

        /// <summary>
        /// 供药商ＩＤ
        /// </summary>
        public string m_strVENDORID_CHR;
        /// <summary>
        /// Vendor name shown next to the vendor ID. This class never fills it from the ID.
        /// </summary>
        public string m_strVendorName;

        /// <summary>
        /// 出库日期
        /// </summary>
        public DateTime m_dtmINSTORAGEDATE_DAT;

        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime m_dtmValidperiod_dat;

        /// <summary>
        /// 生产商
        /// </summary>
        public string m_strProductorID_chr;

        /// <summary>
        /// 退药数量
        /// </summary>
        public int m_intRETURNNUM_INT;

        /// <summary>
        /// 售价单位
        /// </summary>
        public string m_strIPUnit;

        /// <summary>
        /// 换算系数
        /// </summary>
        public decimal m_decPackQty;

        /// <summary>
        /// 药品类型ID
        /// </summary>
        public string m_strTYPECODE_CHR;

        /// <summary>
        /// 药品出厂日期
        /// </summary>
        public DateTime m_dtmPRODUCEDATE_DAT;
        /// <summary>
        /// 申请数量,系统不存入数据时取该值
        /// </summary>
        public double m_dblAskAmount = 0;
        /// <summary>
        /// 进价金额
        /// </summary>
        public decimal m_dcmBuyInMoney = 0;
        /// <summary>
        /// 零售金额
        /// </summary>
        public decimal m_dcmRetailMoney = 0;

        /// <summary>
        /// Real and available stock use the same names as in clsMS_MedicineGross, where they mean
        /// actual and usable quantity.
        /// </summary>
        public double m_dblRealGross = 0;
        public double m_dblAvailaGross = 0;
        /// <summary>
        /// Old gross starts at zero like the two above, so an unfilled value reads as no stock
        /// rather than null.
        /// </summary>
        public double m_dblOldGross = 0;
        /// <summary>
        /// 出库单位
        /// </summary>
        public string m_strStorageUnit = string.Empty;

        /// <summary>
        /// 退药理由
        /// </summary>
        public string m_strRejectReason = string.Empty;

        /// <summary>
        /// 状态 0申请 1确认 2确认未统计
        /// </summary>
        public int m_intStatus = 1;

        /// <summary>
        /// 物资类型
        /// </summary>
        public string m_strMedicineTypeID_chr = string.Empty;

        /// <summary>
        /// 药品的停用存量
        /// </summary>
        public double m_dblPauseGross = 0;
        /// <summary>
        /// Total of net amounts, held apart from the per-line net amount. Status above defaults to
        /// 1, confirmed, not 0, request.
        /// </summary>
        public double m_dblNETAMOUNTSum = 0;
    }
}

/*
 * Serializable drug descriptor that carries codes, names, specification, units, conversion
 * factors, prices, current inpatient stock, charge flags, supplier and last in-storage date.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
	[Serializable]
    public class clsMS_MedicintLeastElement_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
        public string m_strMedicineCode = string.Empty;//基础药品Id
        public string m_strMedicineName = string.Empty;//通用名
        public string m_strMedicineSpec = string.Empty;//商品名
        public bool m_blnIsPoison;//是否毒物
        public string m_strMedicineUnit = string.Empty;//剂型
        public string m_strManufacturer = string.Empty;//生产厂家
        public string m_strMedicineID = string.Empty;//药品编码
        public string m_strMedicineTypeID = string.Empty;//药品类型
        public string m_strIpUnit_chr = string.Empty;//住院单位
        public string m_strOpUnit_chr = string.Empty;//门诊单位
        public bool m_blnIsChlorpromazine2; //药品是否二氯
        /// <summary>
        /// The inpatient/outpatient conversion factor is kept as a string, unlike the double
        /// m_dblREQUESTPACKQTY_DEC, so it must be parsed before any arithmetic.
        /// </summary>
        public string m_strPackqty_dec = string.Empty;//住院门诊单位转换系数
        public decimal m_dcmRetailPrice;//零售价
        public decimal m_dcmTradePrice;//进价
        public string m_strREQUESTUNIT_CHR = string.Empty;//申领单位
        public double m_dblCurrentGross;//当前住院库存
        public double m_dbLimitunitPrice_mny;	//限价
        public int m_intOpChargeflg_int; //门诊是否计费
        public int m_intIpchargeflg_int; //住院是否计费
        /// <summary>
        /// The supplier fields and m_strALIASNAME_VCHR have no initializer and start null, unlike
        /// the string fields above, which start empty.
        /// </summary>
        public string m_strVENDORID_CHR;//供应商ID
        public string m_strVENDORNAME_VCHR;//供应商名称
        /// <summary>
        /// Defaults to DateTime.MinValue when no in-storage date was set.
        /// </summary>
        public DateTime m_datLASTINSTORAGEDATE_DAT;//最后入库时间
        public double m_dblCALLPRICE_INT;//批发价
        public double m_dblREQUESTPACKQTY_DEC;//入库转换申领字段
        public int m_intGovPriceFlag;//是否政府定价
        public string m_strALIASNAME_VCHR;//商品名称
    }
}

using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 药品最小元素集ValueObject]<br></br>
    /// </summary>
    [Serializable]
    public class clsMS_MedicintLeastElement_VO : clsJALMEDOR_BaseVO
    {

        #region 通用代码查询相关属性
        /// <summary>
        /// 药品卸载码
        /// </summary>
        public string m_strMedicineCode = string.Empty;

        /// <summary>
        /// 药品名称
        /// </summary>
        public string m_strMedicineName = string.Empty;

        /// <summary>
        /// 规格型号
        /// </summary>
        public string m_strMedicineSpec = string.Empty;

        /// <summary>
        /// 药品单位
        /// </summary>
        public string m_strMedicineUnit = string.Empty;

        /// <summary>
        /// 生产厂家
        /// </summary>
        public string m_strManufacturer = string.Empty;

        /// <summary>
        /// 药品编码
        /// </summary>
        public string m_strMedicineID = string.Empty;

        /// <summary>
        /// 物资༟编码
        /// </summary>
        public string m_strTargetMedicineID = string.Empty;

        /// <summary>
        /// 是否毒麻
        /// </summary>
        public bool m_blnIsPoison = false;

        /// <summary>
        /// 是否医保甲类
        /// </summary>
        public bool m_blnIsChlorpromazine2 = false;

        /// <summary>
        /// 药品零售价
        /// </summary>
        public decimal m_dcmRetailPrice = 0;

        /// <summary>
        /// 药品类型
        /// </summary>
        public string m_strMedicineTypeID = string.Empty;

        /// <summary>
        /// 药品进价
        /// </summary>
        public decimal m_dcmTradePrice = 0;

        /// <summary>
        /// 当前库存
        /// </summary>
        public double m_dblCurrentGross=0;
        #endregion

        #region 药品信息维护相关属性
        /// <summary>
        /// 政府限价
        /// </summary>
        public double m_dbLimitunitPrice_mny = 0;

        /// <summary>
        /// 拆零单位
        /// </summary>
        public string m_strIpUnit_chr = string.Empty;

        /// <summary>
        /// 包装单位
        /// </summary>
        public string m_strOpUnit_chr = string.Empty;

        /// <summary>
        /// 拆零换算包装数
        /// </summary>
        public string m_strPackqty_dec = string.Empty;

        /// <summary>
        /// 门诊收费标志
        /// </summary>
        public int m_intOpChargeflg_int = 0;

        /// <summary>
        /// 住院收费标志
        /// </summary>
        public int m_intIpchargeflg_int = 0;

        /// <summary>
        /// 申领包装数
        /// </summary>
        public double m_dblREQUESTPACKQTY_DEC = 0;

        /// <summary>
        /// 申领单位
        /// </summary>
        public string m_strREQUESTUNIT_CHR = string.Empty;

        // 药品供应商关联
        /// <summary>
        /// 供药商ID
        /// </summary>
        public string m_strVENDORID_CHR;

        /// <summary>
        /// 供药商名称
        /// </summary>
        public string m_strVENDORNAME_VCHR;

        /// <summary>
        /// 最新采购日期
        /// </summary>
        public DateTime m_datLASTINSTORAGEDATE_DAT;

        /// <summary>
        /// 物资含税进价
        /// </summary>
        public double m_dblCALLPRICE_INT;

        // 药品别名

        /// <summary>
        /// 药品别名
        /// </summary>
        public string m_strALIASNAME_VCHR;

        /// <summary>
        /// 标识是否为政府定价的标识位 1政府定价
        /// </summary>
        public int m_intGovPriceFlag = 0;

        /// <summary>
        /// 物资定价类型
        /// </summary>
        public int m_intPricingType = 0;
        #endregion
    }
}

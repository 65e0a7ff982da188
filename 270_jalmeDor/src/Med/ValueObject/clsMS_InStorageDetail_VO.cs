using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsMS_InStorageDetail_VO.
    /// </summary>
    [Serializable]
    public class clsMS_InStorageDetail_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 流水号
        /// </summary>
        public long m_lngSERIESID_INT;
        /// <summary>
        /// 对方流水号
        /// </summary>
        public long m_lngSERIESID_INT2;
        /// <summary>
        /// 药名代码
        /// </summary>
        public string m_strMEDICINEID_CHR;
        /// <summary>
        /// 药名
        /// </summary>
        public string m_strMEDICINENAME_VCH;
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strMEDICINECode;
        /// <summary>
        /// 规格
        /// </summary>
        public string m_strMEDSPEC_VCHR;
        /// <summary>
        /// 数量
        /// </summary>
        public double m_dblPACKAMOUNT;
        /// <summary>
        /// 进货单位
        /// </summary>
        public string m_strPACKUNIT_VCHR;
        /// <summary>
        /// 进货价
        /// </summary>
        public decimal m_dcmPACKCALLPRICE_INT;
        /// <summary>
        /// 包装量
        /// </summary>
        public double m_dblPACKCONVERT_INT;
        /// <summary>
        /// 批号
        /// </summary>
        public string m_strLOTNO_VCHR;
        /// <summary>
        /// 折装量
        /// </summary>
        public double m_dblAMOUNT;
        /// <summary>
        /// 最小进价
        /// </summary>
        public decimal m_dcmCALLPRICE_INT;
        /// <summary>
        /// 最小批发价
        /// </summary>
        public decimal m_dcmWHOLESALEPRICE_INT;
        /// <summary>
        /// 最小零售价
        /// </summary>
        public decimal m_dcmRETAILPRICE_INT;
        /// <summary>
        /// 有效期
        /// </summary>
        public DateTime m_dtmVALIDPERIOD_DAT;
        /// <summary>
        /// 验收合格数量
        /// </summary>
        public int m_intACCEPTANCE_INT;
        /// <summary>
        /// 批准文号
        /// </summary>
        public string m_strAPPROVECODE_VCHR;
        /// <summary>
        /// The prices above are decimal and the quantities double. C# will not multiply the two
        /// without an explicit cast. This field and the next two are int check values, 0 until set.
        /// </summary>
        public int m_intAPPARENTQUALITY_INT;
        /// <summary>
        /// Int, 0 until set.
        /// </summary>
        public int m_intPACKQUALITY_INT;
        /// <summary>
        /// Int, 0 until set. Read it together with the two values above.
        /// </summary>
        public int m_intEXAMRUSULT_INT;
        /// <summary>
        /// 检验人
        /// </summary>
        public string m_strEXAMINER;
        /// <summary>
        /// 检验人(I)
        /// </summary>
        public string m_strEXAMINERName;
        /// <summary>
        /// 厂家编号
        /// </summary>
        public string m_strPRODUCTORID_CHR;
        /// <summary>
        /// A long, 0 until filled in.
        /// </summary>
        public long m_lngACCOUNTPERIOD_INT;//结帐期自动生成
        /// <summary>
        /// 退换数量
        /// </summary>
        public int m_intRUTURNNUM_INT;
        /// <summary>
        /// Kept apart from m_dtmINVOICEDATER_DAT on clsMS_InStorage_VO. It reads as
        /// DateTime.MinValue until set.
        /// </summary>
        public DateTime m_dtmInvoicedater_dat;
        /// <summary>
        /// Type code string, null until set. m_intPricingType and m_strPricingTypeName at the end
        /// carry a separate code and name. m_intStatus and m_intGMPFlag both default to 1.
        /// </summary>
        public string m_strTYPECODE_CHR;
        /// <summary>
        /// 出厂日期
        /// </summary>
        public DateTime m_dtmPRODUCEDATE_DAT;
        /// <summary>
        /// 不验收原因
        /// </summary>
        public string m_strRejectReason;
        /// <summary>
        /// 出厂日期
        /// </summary>
        public DateTime m_dtmProduct_dat;
        /// <summary>
        /// 加工站编号
        /// </summary>
        public string m_strACCEPTANCECOMPANY_CHR = string.Empty;
        /// <summary>
        /// 加工站编号(I)
        /// </summary>
        public string m_strACCEPTANCECOMPANYName = string.Empty;
        /// <summary>
        /// 住院单位
        /// </summary>
        public string m_strUNIT_VCHR = string.Empty;
        /// <summary>
        /// 原料药标识
        /// </summary>
        public string m_strMEDICINEPREPTYPE_CHR = string.Empty;        
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus = 1;
        /// <summary>
        /// 入库单号(I)
        /// </summary>
        public string m_strInStorageID = string.Empty;
        /// <summary>
        /// 请领单号(I)
        /// </summary>
        public string m_strOUTSTORAGEID_VCHR = string.Empty;
        /// <summary>
        /// 公司相应药品毛利比率(I)
        /// </summary>
        public double m_dblGrossProfitRate = 0;
        /// <summary>
        /// 公司审批的最高零售价(I)
        /// </summary>
        public double m_dblLimitunitPrice = 0;
        /// <summary>
        /// 药理分类(I)
        /// </summary>
        public string m_strMedicineTypeID_chr = string.Empty;
        /// <summary>
        /// 发票号(I)
        /// </summary>
        public string m_strInvoicecode_vchr = string.Empty;
        /// <summary>
        /// GMP标识()
        /// </summary>
        public int m_intGMPFlag = 1;
        /// <summary>
        /// 商标(I)
        /// </summary>
        public string m_strTrade = string.Empty;
        /// <summary>
        /// 处方权限(I)
        /// </summary>
        public int m_intGovPrice = 0;
        /// <summary>
        /// 药品别名(I)
        /// </summary>
        public string m_strMedicineAlias = string.Empty;
        /// <summary>
        /// 对方供货单流水号(I)
        /// </summary>
        public string m_strInSpdId = string.Empty;
        /// <summary>
        /// 药品药剂类型代码(I)
        /// </summary>
        public int m_intPricingType = 0;
        /// <summary>
        /// 药品药剂类型名称(I)
        /// </summary>
        public string m_strPricingTypeName = string.Empty;
    }
}

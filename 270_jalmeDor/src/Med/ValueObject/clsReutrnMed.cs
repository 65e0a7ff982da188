using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// [功能描述: 退药明细表]<br></br>
    /// </summary>
    [Serializable]
    public class clsReutrnMed : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 退药申请单ID
        /// </summary>
        public string m_strOUTPATRECIPEID_CHR;

        /// <summary>
        /// 操作人
        /// </summary>
        public string m_strOPEREMP_CHR;

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime m_datOPERTIME_DAT;

        /// <summary>
        /// 确定人
        /// </summary>
        public string m_strCONFIRMEMP_CHR;

        /// <summary>
        /// 确定时间
        /// </summary>
        public DateTime m_datCONFIRMTIME_DAT;

        /// <summary>
        /// 申请科室名称
        /// </summary>
        public string m_strDeptName;

        /// <summary>
        /// 退药申请单状态 1申请 2确认 3已计费
        /// </summary>
        public int m_intSTATUS_INT = 1;

        /// <summary>
        /// 计费标记 1已计费 0未计费
        /// </summary>
        public int m_intFLAG_INT = 2;

        /// <summary>
        /// 总费用
        /// </summary>
        public double m_dblTotalMoney = 0;

        // 计价状态中文名
        public string m_strInternalFlagName = string.Empty;

        // 支付状态中文名
        public string m_strPayTypeName = string.Empty;

        // 发票号
        public string m_strInvoiceNo = string.Empty;

        // 门诊号
        public string m_strPatientCardid = string.Empty;

        // 病人姓名
        public string m_strPatientName = string.Empty;

        // 退药总额
        public double m_dblReturnMoney = 0;

        // 收费次方
        public int m_intTimes_int = 0;

        // 退药药房

        public string m_strDrugStoreid = string.Empty;
	}

}

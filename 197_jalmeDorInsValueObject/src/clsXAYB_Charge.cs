using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    [System.Serializable()]
    public class clsXAYB_Charge : clsJALMEDOR_BaseVO
    {
        public string m_strChargeNo = string.Empty;//jzh 就诊号
        public string m_strMzlsh = string.Empty;//门诊号
        public string m_strYbkh = string.Empty;//社会保障卡号
        public string m_strYbzh = string.Empty;//医保识别标志
        public string m_strName = string.Empty;//姓名
        public string m_strSex = string.Empty;//性别
        public string m_strDwname = string.Empty;//单位名称
        /// <summary>
        /// The notes limit these amounts to Decimal(14,2): at most 12 integer digits and 2
        /// decimals.
        /// </summary>
        public decimal m_decBalance;//本次费用          --Decimal(14,2)
        public decimal m_decTotal = 0;//发票金额        --Decimal(14,2)
        public decimal m_decYbsum;//医保支付金额         --Decimal(14,2)

    }

}

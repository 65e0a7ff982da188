using System;

namespace jalmeDor.Ins.ValueObject
{
    ///除中捡台州地区外的省一卡通门诊费用信息
    [Serializable]
    public class clsGZPJ3MZCharge_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 收费日期(P)
        /// </summary>
        public DateTime m_datOPDate;
        /// <summary>
        /// 总费用(P)
        /// </summary>
        public decimal m_decAllAmount;
        /// <summary>
        /// 帐户支付金额(P)
        /// </summary>
        public decimal m_decAcctAmount;
        /// <summary>
        /// 现金支付金额(P)
        /// </summary>
        public decimal m_decCashAmount;
        /// <summary>
        /// 交易流水号(P)
        /// </summary>
        public string m_strChargeID = string.Empty;
        /// <summary>
        /// 处方号(P)
        /// </summary>
        public string m_strRecipeID = string.Empty;
        /// <summary>
        /// 交易单据流水号(P)
        /// </summary>
        public string m_strSerialNo = string.Empty;
        /// <summary>
        /// 门（急）诊标识(P)
        /// </summary>
        public string m_strBizType = string.Empty;
        /// <summary>
        /// 就诊类型(C)
        /// </summary>
        public string m_strTreatmentType = "";
        /// <summary>
        /// 就诊类型(P)
        /// </summary>
        public string m_strOPType = string.Empty;
        /// <summary>
        /// 业务操作员号(C
        /// </summary>
        public string m_strOPUserNo = string.Empty;
        /// <summary>
        /// 业务操作员姓名P)
        /// </summary>
        public string m_strOPUserName = string.Empty;
        /// <summary>
        /// 病人姓名P)
        /// </summary>
        public string m_strPatientName = string.Empty;
        /// <summary>
        /// 身份证号C)
        /// </summary>
        public string m_strPatientIDCard = string.Empty;
        /// <summary>
        /// 个人唯一识别号P)
        /// </summary>
        public string m_strPatientIndiID = string.Empty;
        /// <summary>
        /// IC卡号(P)
        /// </summary>
        public string m_strPatientIcNo = string.Empty;
        /// <summary>
        /// ICD10代码(P)
        /// </summary>
        public string m_strICDCode = string.Empty;
        /// <summary>
        /// 疾病名称(P)
        /// </summary>
        public string m_strICDName = string.Empty;
    }
}

/*
 * Gathers one patient's outpatient charge summary for a receipt or invoice: patient and visit
 * identifiers, costs broken down by fee kind, overall and personal totals, the self-paid, excess
 * and insurance parts, the staff involved, payment card details and invoice printing data. Every
 * amount is a decimal starting at zero. Every string starts null except the last three, which
 * start empty. No member computes anything: m_decTotalCost is not summed here from the per-kind
 * fields, so whoever fills the object must keep them consistent. m_strMaterialCost and
 * m_strBacterinCost are decimals like the other costs, despite their prefix.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Payment data is split across m_strPayTypeIndex, Paycardtype and Paycardno, all strings. In
    /// clsBihPayment_VO, the pay-type index and card type are integers starting at -1 instead.
    /// </summary>
    [Serializable]
    public class clsPatientChargeCal : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>病人ID</summary>
        public string m_strPatientID;
        /// <summary>挂号序号</summary>
        public string m_strSeriesNumber;
        /// <summary>就诊日期</summary>
        public string m_strDateOfReception;
        /// <summary>病人姓名</summary>
        public string m_strPatientName;
        /// <summary>费用模式</summary>
        public string m_strBalanceMode;
        /// <summary>西药</summary>
        public decimal m_decWestDrug;
        /// <summary>成药</summary>
        public decimal m_decPatientDrug;
        /// <summary>中药</summary>
        public decimal m_decHerbalDrug;
        /// <summary>诊查费</summary>
        public decimal m_decExamineCost;
        /// <summary>床位费</summary>
        public decimal m_decBedCost;
        /// <summary>检查费</summary>
        public decimal m_decInspectCost;
        /// <summary>CT费</summary>
        public decimal m_decCTCost;
        /// <summary>核磁费</summary>
        public decimal m_decMRICost;
        /// <summary>化验费</summary>
        public decimal m_decTestCost;
        /// <summary>治疗费</summary>
        public decimal m_decCureCost;
        /// <summary>输血费</summary>
        public decimal m_decBloodCost;
        /// <summary>氧气费</summary>
        public decimal m_decOxygenCost;
        /// <summary>手术费</summary>
        public decimal m_decOPSCost;
        /// <summary>其他费</summary>
        public decimal m_decOtherCost;
        /// <summary>特诊费</summary>
        public decimal m_decSpecialCost;
        /// <summary>材料费</summary>
        public decimal m_strMaterialCost;
        /// <summary>制剂费</summary>
        public decimal m_strBacterinCost;
        /// <summary>费用总额</summary>
        public decimal m_decTotalCost;
        /// <summary>个人交费额</summary>
        public decimal m_decPersonCost;
        /// <summary>定价员</summary>
        public string m_strAssessor;
        /// <summary>定价员科室</summary>
        public string m_strAssssorDept;
        /// <summary>收费员</summary>
        public string m_strCollector;
        /// <summary>自费金额</summary>
        public decimal m_decSelfPrice;
        /// <summary>补交费用</summary>
        public decimal m_decChargeUpCost;
        /// <summary>超额金额</summary>
        public decimal m_decExcess;
        /// <summary>医保段总额</summary>
        public decimal m_decInsuranceCost;
        /// <summary>现金帐户金额</summary>
        public decimal m_decXBBP;
        /// <summary>发票号</summary>
        public string m_strInvoiceNO;
        /// <summary>医院名称</summary>
        public string m_strHjalririaName;
        /// <summary>病案号</summary>
        public string m_strDocNo;
        /// <summary>病人类别</summary>
        public string m_strPatientTypeName;
        /// <summary>病人卡ID</summary>
        public string m_strPatientCardID;
        /// <summary>病人支付序列</summary>
        public string m_strPayTypeIndex;
        /// <summary>支付卡类型</summary>
        public string Paycardtype;
        /// <summary>支付卡卡号</summary>
        public string Paycardno;
        /// <summary>药品发放窗口名称</summary>
        public string m_strSendWindowName;
        /// <summary>
        /// Has no summary and no initializer, so it starts null; nothing in this class sets or
        /// reads it.
        /// </summary>
        public string m_strDayNo;
        //发票类型1正常发票2补办发票3重打发票
        public string m_strInvoiceType = "";
        ///<summary>发票重新打印类型</summary>
        public string Reprintprninfo = "";
        ///<summary>服务号</summary>
        public string m_strServerNo = "";

    }
}

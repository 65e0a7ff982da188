using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 病人支付卡类型VO(t_bse_patientcardtype)
    /// </summary>
    [Serializable]
    public class clsPatientcardtypeVO : clsJALMEDOR_BaseVO
    {
        public string m_strPATIENTID_CHR = "";          //病人ID
        public string m_strMODIFY_DAT = "";             //修改时间
        public int m_intPAYCARDTYPE_INT;                //支付卡类型
        public string m_strPAYCARDNO_VCHR = "";         //支付卡号
        public int m_intPAYCARDSTATUS_INT;              //支付卡状态
        public string m_strPaycarddesc_vchr = "";       //支付卡类型描述
        public string m_strCardPSW_CHR = "";            //卡密码
    }
}

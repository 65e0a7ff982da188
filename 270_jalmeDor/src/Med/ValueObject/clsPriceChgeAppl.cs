using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 功能：药品调价申请单 (t_opr_medicinepricechgappl)
    /// </summary>
    [Serializable]
    public class clsPriceChgeAppl : clsJALMEDOR_BaseVO
    {
        //调价单号
        public string m_strMEDICINEPRICECHGAPPLNO_CHR;
        //调价期
        public string m_strPERIODID_CHR;
        //状态：1保存，2审核通过，-1审核不通过
        public int m_intPSTATUS_INT;
        //备注
        public string m_strMEMO_VCHR;
        //制单人
        public string m_strCREATORID_CHR;
        //制单时间
        public string m_strCREATEDATE_DAT;
    }

    /// <summary>
    /// 功能：药品调价申请明细单
    /// </summary>
    [Serializable]
    public class clsPriceChgeApplDe : clsJALMEDOR_BaseVO
    {
        //药品ID
        public string m_strMEDICINEID_CHR;
        //单位
        public string m_strUNITID_CHR;
        //现价
        public double m_dblCURPRICE_MNY;
        //调后价
        public double m_dblCHANGEPRICE_MNY;
        //差额
        public double m_dblODDSDE_MNY;
        //数量
        public double m_dblQTY_DEC;
        //助记码
        public string m_strASSISTCODE_CHR;
        //类别ID
        public string m_strtypeid;
    }
}

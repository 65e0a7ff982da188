using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 功能：麻醉治疗项目调价申请明细单
    /// </summary>	
    [Serializable]
    public class clsPriceChgeApplDe : clsJALMEDOR_BaseVO
    {
        //麻醉治疗项目调价申请明细单主键
        public string m_strMEDICINEPRICECHGAPPLDEID_CHR;
        //麻醉治疗项目调价单号
        public string m_strMEDICINEPRICECHGAPPLNO_CHR;
        //行号
        public string m_strROWNO_CHR;
        //药品ID
        public string m_strMEDICINEID_CHR;
        //药品名称
        public string m_strMEDICINENAME_CHR;
        //单位
        public string m_strUNITID_CHR;
        //现价
        public double m_dblCURPRICE_MNY;
        //调后价
        public double m_dblCHANGEPRICE_MNY;
        //换算单位
        public string m_strMEDSPEC_VCHR;
        //差额
        public double m_dblODDSDE_MNY;
        //数量
        public double m_dblQTY_DEC; 
        //助手计费代码
        public string m_strASSISTCODE_CHR;
        //材料类别ID
        public string m_strtypeid;
        //材料类别ComboBox显示名称
        public string m_strtypeName;
        //采购价现价
        public double m_dblBUYCURPRICE_MNY;
        //采购价调后价
        public double m_dblBUYCHANGEPRICE_MNY;
    }
}

using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 功能：麻醉治疗项目调价申请单
    /// </summary>	
    [Serializable]
    public class clsPriceChgeAppl : clsJALMEDOR_BaseVO
    {
        //麻醉治疗项目调价申请主键
        public string m_strMEDICINEPRICECHGAPPLID_CHR;
        //麻醉治疗项目调价单号
        public string m_strMEDICINEPRICECHGAPPLNO_CHR;
        //调价期
        public string m_strPERIODID_CHR;
        //申请日期
        public string m_strAPPLDATE_DAT;
        //状态
        public int m_intPSTATUS_INT;
        //备注
        public string m_strMEMO_VCHR;
        //制单人
        public string m_strCREATORID_CHR;
        //制单人姓名
        public string m_strCREATORNAME_CHR;
        //制单时间
        public string m_strCREATEDATE_DAT;
        //审核人
        public string m_strADUITEMP_CHR;
        //审核人名称
        public string m_strADUITEMPNAME_CHR;
        //审核时间
        public string m_strADUITDATE_DAT;
        //审核人
        public string m_strACCTEMP_CHR;
        //审核人名称
        public string m_strACCTEMPNAME_CHR;
        //审核时间
        public string m_strACCTDATE_DAT;
        //调价差额
        public double m_dblODDS_MNY;

    }
}

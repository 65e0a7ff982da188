using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 挂号类型
    /// </summary>
    [Serializable]
    public class clsRegisterType_VO : clsJALMEDOR_BaseVO
    {
        public string m_strRegisterTypeID;
        public string m_strRegisterTypeName;
        public string m_strRegisterTypeNo;
        public decimal m_decRegPay;
        public decimal m_decDiagPay;
        public int m_intUrgency;
        public int m_intExpertDept;
    }
}

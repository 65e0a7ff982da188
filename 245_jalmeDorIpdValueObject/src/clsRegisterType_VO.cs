/*
 * Serializable register type with decimal register and diagnosis fees, expert department and
 * urgency flags, and an id, name and number held as strings.
 */
namespace jalmeDor.Ipd.ValueObject {
    using System;
    using jalmeDor.Base.ValueObject;

    /// <summary>
    /// 诊类型	
    /// </summary>
    [Serializable]
    public class clsRegisterType_VO : clsJALMEDOR_BaseVO {

        #pragma warning disable 1591
        public decimal m_decDiagPay;
        public decimal m_decRegPay;
        public int m_intExpertDept;
        public int m_intUrgency;
        public string m_strRegisterTypeID;
        public string m_strRegisterTypeName;
        public string m_strRegisterTypeNo;


        #pragma warning restore 1591
    }
}

/*
 * Serializable usage type with id, name, code, type, PY and WB codes, an order id and an
 * outpatient description, plus four int flags all defaulting to 0.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsUsageType_VO : clsJALMEDOR_BaseVO {

        #pragma warning disable 1591
        public int m_intFlag;
        public int m_intScope;
        public int m_intPutMed;   

        public int m_intTest;
        public string m_strOPUsageDesc;
        public string m_strorderid;
        public string m_strUsageID;
        public string m_strUsageName;
        public string m_strUsageCode;
        public string m_strUsageType;
        public string m_strUsagePYCODE;
        public string m_strUsageWBCODE;

        #pragma warning restore 1591
    }
}

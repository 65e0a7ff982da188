/*
 * Serializable invoice with id, number, amount, creator and update fields, plus a property that
 * turns its status code into a display label.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsT_Opr_Bih_Invoice_Vo : clsJALMEDOR_BaseVO {

        #pragma warning disable 1591
        public string m_strCREATEDATE_DAT;
        public string m_strCREATOR_CHR;
        public string m_strINVOICEID_CHR;
        public string m_strINVOICENO_CHR;
        public string m_strLASTUPDATEDATE_DAT;
        public string m_strLASTUPDATOR_CHR;
        public double m_dblMONEY_DEC;
        public int m_intPSTATUS_INT;
    
        public string PStatusName {
            get {
                // Status 1, 2 and 3 each map to a fixed label; any other value, including the
                // default 0, returns an empty string.
                switch (this.m_intPSTATUS_INT) {
                    case 1: {
                        return "正常";
                    }
                    case 2: {
                        return "作废";
                    }
                    case 3: {
                        return "退票";
                    }
                }
                return "";
            }
        }
        #pragma warning restore 1591
    }
}

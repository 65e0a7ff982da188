/*
 * Serializable mapping of an item category to an execute department, with a mapping id and a
 * number, all held as strings.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsItemCatMapping_VO : clsJALMEDOR_BaseVO {

        #pragma warning disable 1591
        public string m_strCat;
        public string m_strCatMappingID;
        public string m_strExecDeptID;
        public string m_strNo;

        #pragma warning restore 1591
    }
}

/*
 * Serializable department group with a type, code, name, page count and department id; every
 * string starts empty and the page count is kept as text.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsDeptGroupVO : clsJALMEDOR_BaseVO {
        #pragma warning disable 1591
        public int m_intGroupType;
        public string m_strDeptGroupCode = string.Empty;
        public string m_strDeptGroupName = string.Empty;
        public string m_strPageCount = string.Empty;
        public string m_strDeptID = string.Empty;


        #pragma warning restore 1591
    }
}

/*
 * Serializable charge item category with id, name and an m_strGOVTOPCHARGE value kept as a string.
 */
namespace jalmeDor.Ipd.ValueObject {
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsCharegeItemCat_VO : clsJALMEDOR_BaseVO {

        #pragma warning disable 1591
        public string m_strGOVTOPCHARGE;
        public string m_strItemCatID;
        public string m_strItemCatName;

        #pragma warning restore 1591
    }
}

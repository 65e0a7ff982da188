/*
 * Maps one exam item id and name to one lab item id and name; all four fields start as empty
 * strings.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 检验字典关系类
    /// </summary>
    [Serializable]
    public class clsPEDeflisitem_VO : clsJALMEDOR_BaseVO
    {
        public string peitemid_chr = "";
        public string peitemname_vchr = "";
        public string lisitemid_vchr = "";
        public string lisitemname_vchr = "";
    }
}

/*
 * Bundles an operator's id, code and name with a hospital code and pay type, all strings that
 * default to empty.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    //启用医保的医院，操作员挂号系统认证信息
    [Serializable()]
    public class clsInsOperLogin_VO : clsJALMEDOR_BaseVO
    {
        public string strOperId = string.Empty;
        public string strOperCode = string.Empty;
        public string strOperName = string.Empty;
        public string strHosCode = string.Empty;
        public string strPayType = string.Empty;
    }

}

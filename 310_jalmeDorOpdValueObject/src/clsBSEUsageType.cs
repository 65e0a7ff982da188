using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 用法描述
    /// </summary>
    [Serializable]
    public class clsBSEUsageType : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        ///<summary>作用范围:1=门诊,2=住院,0=全部</summary>
        public int m_intSCOPE_INT;

        ///<summary>是否可开发服药1-是，0-否</summary>
        public int m_intPUTMED_INT;

        ///<summary>是否皮试,0-否,1-是</summary>
        public int m_intTEST_INT;

        ///<summary>用法名称</summary>
        public string m_strUsageName = "";

        ///<summary>自定义码</summary>
        public string m_strUserCode = "";

        ///<summary>用法ID</summary>
        public string m_strUsageID = "";

        ///<summary>简码</summary>
        public string m_strPYCODE_VCHR = "";

        ///<summary>五笔码</summary>
        public string m_strWBCODE_VCHR = "";

        /// <summary>药品系统识别</summary>
        public string m_strMedicinePrepTypeID = string.Empty;

      
    }
}

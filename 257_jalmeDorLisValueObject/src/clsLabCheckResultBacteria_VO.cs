using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目结果――细菌检查数据
    /// </summary>
    [Serializable]
    public class clsLabCheckResultBacteria_VO :clsLabCheckResultSub_VO
    {
        /// <summary>
        /// SENIBILITY_VCHR
        /// </summary>
        public string m_strSENIBILITY_VCHR = string.Empty;
        /// <summary>
        /// IDENTITY_VCHR
        /// </summary>
        public string m_strIDENTITY_VCHR = string.Empty;
    }
}

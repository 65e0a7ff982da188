using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目结果――明细表子类
    /// </summary>
    [Serializable]
    public class clsLabCheckResultSub_VO
    {
        /// <summary>
        /// STATUS_INT
        /// </summary>
        public int m_intSTATUS_INT=0;
        /// <summary>
        /// APPLYID_VCHR
        /// </summary>
        public string m_strAPPLYID_VCHR = string.Empty;
        /// <summary>
        /// ITEMID_VCHR
        /// </summary>
        public string m_strITEMID_VCHR = string.Empty;
        /// <summary>
        /// ITEMNAME_VCHR
        /// </summary>
        public string m_strITEMNAME_VCHR = string.Empty;
        /// <summary>
        /// CHECKRESULT_VCHR
        /// </summary>
        public string m_strCHECKRESULT_VCHR = string.Empty;
        /// <summary>
        /// TYPE 0 正常 1参考 2警示
        /// </summary>
        public int m_intType = -1;

    }
}

/*
 * Per-department, per-item summary text for one registration, with an int type that starts at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 小结实体类[clsPESummary_VO]
    /// <summary>
    /// 小结实体
    /// </summary>
    [Serializable]
    public class clsPESummary_VO : clsJALMEDOR_BaseVO
    {
        public  string m_strRegNo = "";
        public  string m_strDeptID = "";
        public  string m_strItemCode = "";
        public  string m_strItemRecord = "";
        public int m_intType = 0;
    }
    #endregion
}

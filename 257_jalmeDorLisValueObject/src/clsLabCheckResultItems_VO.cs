using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 检验项目结果――检验结果数据
    /// </summary>
    [Serializable]
    public class clsLabCheckResultItems_VO:clsLabCheckResultSub_VO
    {
        /// <summary>
        /// ABNORMALFLAG_INT
        /// </summary>
        public int m_intABNORMALFLAG_INT=0;
        /// <summary>
        /// UNIT_VCHR
        /// </summary>
        public string m_strUNIT_VCHR = string.Empty;
        /// <summary>
        /// REFERRANGE_VCHR
        /// </summary>
        public string m_strREFERRANGE_VCHR = string.Empty;
    }
}

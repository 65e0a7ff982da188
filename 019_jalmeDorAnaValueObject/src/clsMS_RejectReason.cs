using System;
using jalmeDor;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 拒收原因VO
    /// </summary>
    [Serializable]
    public class clsMS_RejectReason :clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 拒收原因ID
        /// </summary>
        public int m_intREASONID_INT;
        /// <summary>
        /// 拒收原因描述
        /// </summary>
        public string m_strREASONDESC_VCHR = string.Empty;
        /// <summary>
        /// 序号
        /// </summary>
        public int m_intSORTNUM_INT;

        /// <summary>
        /// Bound lists and combo boxes show the reason text; it starts empty, so an unset reason
        /// displays as blank.
        /// </summary>
        public override string ToString()
        {
            return m_strREASONDESC_VCHR;
        }

}
}

using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsMS_RejectReason.
    /// </summary> 
    [Serializable]
    public class clsMS_RejectReason : clsJALMEDOR_BaseVO
    {
        public int m_intREASONID_INT;
        public string m_strREASONDESC_VCHR = string.Empty;
        public int m_intSORTNUM_INT;
        /// <summary>
        /// Override the "ToString" function.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shown as text, a reason displays only its description, which starts empty rather
            // than null.
            return this.m_strREASONDESC_VCHR;
        }
    }
}

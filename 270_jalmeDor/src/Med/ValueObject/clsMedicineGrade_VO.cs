/*
 * Serializable value object holding one medicine grade's code, name, status and note, copied and
 * sent as a unit.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// Summary description for clsMedicineGrade_VO.
    /// </summary>
    [Serializable]
    public class clsMedicineGrade_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Starts as an empty string, so reading it before assignment gives "" rather than null.
        /// </summary>
        public string m_strCode = string.Empty;
        public string m_strName = string.Empty;
        /// <summary>
        /// 1启用,2停用
        /// </summary>
        public int m_intStatus = 1;
        public string m_strNote = string.Empty;
    }
}

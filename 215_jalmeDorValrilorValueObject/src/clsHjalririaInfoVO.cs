/*
 * Serializable pair of hjalriria ID and name, each starting empty.
 */
namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    [Serializable]
    public class clsHjalririaInfoVO
    {
        public string m_strHjalririaID = "";
        public string m_strHjalririaName = "";
    }
}

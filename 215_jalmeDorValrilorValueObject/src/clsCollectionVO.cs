/*
 * Serializable record tying an account to one saved item, with title, description, URL, category
 * and hjalriria fields, each string starting empty.
 */
namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    [Serializable]
    public class clsCollectionVO
    {
        public string m_strAccountID = string.Empty;
        public string m_strCollectionSeqID = string.Empty;
        public string m_strCollectionTitle = string.Empty;
        public string m_strCollectionDescription = string.Empty;
        /// <summary>
        /// Starts at -1, so an unset type differs from a type of zero.
        /// </summary>
        public int m_intCollectionType = -1;
        public string m_strUrl = string.Empty;
        public string m_strCatagoryID = string.Empty;
        public string m_strCatagoryName = string.Empty;
        public string m_strHjalririaID = string.Empty;
        public string m_strHjalririaName = string.Empty;
    }
}

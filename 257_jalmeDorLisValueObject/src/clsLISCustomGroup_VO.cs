/*
 * Custom group with an ID, a name, a category array, and a status that starts at 1.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLISCustomGroup_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strCUSTOM_GROUP_ID_CHR;
        public string m_strCUTOM_GROUP_NAME_CHR;
        public int m_intStatus_int = 1;

        public string[] m_strCategoryArr;

        /// <summary>
        /// For example, ID "G1" and name "Urine" give "G1-Urine". A null or empty ID is replaced by
        /// a fixed label before the dash.
        /// </summary>
        public override string ToString()
        {
            string strID = m_strCUSTOM_GROUP_ID_CHR;
            if (string.IsNullOrEmpty(m_strCUSTOM_GROUP_ID_CHR))
            {
                strID = "仅查看";
            }
            return strID + "-" + m_strCUTOM_GROUP_NAME_CHR;
        }
    }
}

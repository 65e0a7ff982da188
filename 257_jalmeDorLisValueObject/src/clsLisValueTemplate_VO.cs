/*
 * Two serializable records. The first is a value template header with a check category and a
 * sample type. The second is a template item row that pairs a template ID and name with one check
 * item ID.
 */
using System;


namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsLisValueTemplate_VO :jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strTEMPLATE_ID_CHR;
        public string m_strTEMPLATE_NAME_VCHR;
        public string m_strCHECK_CATEGORY_ID_CHR;
        public string m_strSAMPLE_TYPE_ID_CHR;
        public string m_strSUMMARY_VCHR;
    }
    [Serializable()]
    public class clsLisValueTemplateItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The name is repeated on each item row next to the template ID.
        /// </summary>
        public string m_strTEMPLATE_ID_CHR;
        public string m_strTEMPLATE_NAME_VCHR;
        public string m_strCHECK_ITEM_ID_CHR;
    }
}

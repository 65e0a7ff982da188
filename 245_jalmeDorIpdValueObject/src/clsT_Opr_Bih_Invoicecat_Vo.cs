/*
 * Serializable amount for one category on an invoice, linked by invoice and category ids.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsT_Opr_Bih_Invoicecat_Vo : clsJALMEDOR_BaseVO
    {
        #pragma warning disable 1591
        public string m_strCATEGORYID_CHR;
        public string m_strCategoryName;
        public string m_strCREATEDATE_DAT;
        public string m_strINVCATID_CHR;
        public string m_strINVOICEID_CHR;
        public double m_dblMONEY_DEC;

        public clsT_Opr_Bih_Invoicecat_Vo()
        {
            // Only the category name starts empty; the id and date strings stay null.
            this.m_strCategoryName = "";
        }
        #pragma warning restore 1591
    }
}

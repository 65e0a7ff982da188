/*
 * Holds one outpatient recipe summary row with recipe ID, invoice number, record date and status,
 * type and department fields. It is the item type of clsMedStorePatientListInfo.m_objRecipeList.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsOutPatientRecipeInfo : clsJALMEDOR_BaseVO
    {
        public string m_strOUTPATRECIPEID_CHR;

        /// <summary>
        /// 处方发票号
        /// </summary>
        public string m_strINVOICENO_VCHR;

        /// <summary>
        /// 记账日期
        /// </summary>
        public DateTime m_datRECORDDATE_DAT;

        public string m_strBREAKPSTATUS;

        public string m_strOPREMP_CHR;

        public string m_strCHECKNAME;

        public string m_strTYPENAME_VCHR;
        /// <summary>
        /// Recipe type and status are stored as text, not ints, so compare them as strings.
        /// </summary>
        public string m_strRECIPETYPE_INT;

        public string m_strINTERNALNAME;

        public string m_strSTATUS_INT;

        public string m_strSPLIT_INT;

        public string m_strDiagDept;

        public string m_strCommitDate;
        //处方来源
        public string m_strCreatetype;
        
    }
}

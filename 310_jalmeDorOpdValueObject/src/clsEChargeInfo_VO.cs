/*
 * Serializable value object holding two strings, m_strLastname_vchr and m_strEmpid_chr, which stay
 * null until assigned.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsEChargeInfo_VO : clsJALMEDOR_BaseVO
    {
        #region fields

         public string m_strLastname_vchr;

        public string m_strEmpid_chr;

        #endregion 
    }
}

/*
 * Holds one detail line of a medicine request: request and line ids, system lot, medicine id and
 * name, row number, request date as a string, unit and quantity.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 物流药品申请明细表VO
    /// </summary>
    [Serializable()]
    public class clsStoreMedApplDe_VO : clsJALMEDOR_BaseVO
    {
        public string m_strMEDAPPLID_CHR;
        public string m_strMEDAPPLDEID_CHR;
        public string m_strSYSLOTNO_CHR;
        public string m_strMEDICINEID_CHR;
        public string m_strMEDICINENAME_CHR;
        public string m_strROWNO_CHR;
        public string m_strAPPLDATE_DAT;
        public string m_strUNITID_CHR;
        public double m_dblQTY_DEC;
    }
}

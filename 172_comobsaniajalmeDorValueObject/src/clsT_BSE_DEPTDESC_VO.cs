/*
 * Mirrors a department row: ID, name, address, short number, PY and WB codes, attribute, parent,
 * code, and create, modify and deactivate dates as strings. Only the category, in/outpatient
 * indicator and status are ints; they default to 0, so an unset value can't be told apart from a
 * stored zero.
 */
using System;
using com.obsania.Utility;
using jalmeDor;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsT_BSE_DEPTDESC_VO
    /// </summary>
    [Serializable]
    public class clsT_BSE_DEPTDESC_VO : clsJALMEDOR_BaseVO
    {
        public string m_strDEPTID_CHR;
        public string m_strMODIFY_DAT;
        public string m_strDEPTNAME_VCHR;
        public int m_intCATEGORY_INT;
        public int m_intINPATIENTOROUTPATIENT_INT;
        public string m_strOPERATORID_CHR;
        public string m_strADDRESS_VCHR;
        public string m_strSHORTNO_CHR;
        public string m_strPYCODE_CHR;
        public string m_strATTRIBUTEID;
        public string m_strPARENTID;
        public string m_strCREATEDATE_DAT;
        public int m_intSTATUS_INT;
        public string m_strDEACTIVATE_DAT;
        public string m_strWBCODE_CHR;
        public string m_strCODE_VCHR;
        public clsT_BSE_DEPTDESC_VO()
        {

        }
    }
}

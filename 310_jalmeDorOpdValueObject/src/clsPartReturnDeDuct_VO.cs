/*
 * Serializable record of a partial return deduction, holding series ID, row number, outpatient ID
 * and two decimal amounts that start at zero.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsPartReturnDeDuct_VO : clsJALMEDOR_BaseVO
    {
        public string m_strSERIESID_INT = null;
        public string m_strRowNo = null;
        public decimal decOPAMOUNT_DEC = 0;
        public decimal decIPAMOUNT_DEC = 0;
        public string m_strOutpatientID = null;
    }
}

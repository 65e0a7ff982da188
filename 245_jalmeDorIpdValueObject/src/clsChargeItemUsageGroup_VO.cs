/*
 * Serializable row linking a usage to a charge item, with in-hospital quantity, charge and exec
 * department settings; prices are held as strings.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    [Serializable]
    public class clsChargeItemUsageGroup_VO : clsJALMEDOR_BaseVO
    {
        #pragma warning disable 1591
        public double m_dblBIHQTY_DEC;
        public int m_intBihChargeFlag;
        /// <summary>
        /// Starts at -1, which differs from the 0 an unset int would give; the exec department ids
        /// and names start empty rather than null.
        /// </summary>
        public int m_intBihExecDeptflag = -1;
        public int m_intBIHTYPE_INT = 1;
        public int m_intCLINICTYPE_INT = 1;
        public int m_intCONTINUEUSETYPE_INT;
        public int m_intFlag;
        public int m_intMZTimeFlag = 1;
        public string m_strBihExecDeptID = string.Empty;
        public string m_strBihExecDeptName = string.Empty;
        public string m_strItemID;
        public string m_strOPExecDeptID = string.Empty;
        public string m_strOPExecDeptName = string.Empty;
        public string m_strRowNo;
        public string m_strTOTALPRICE;
        public string m_strUNITPRICE;
        public string m_strUsageID;

        #pragma warning restore 1591
    }
}

/*
 * Adds display strings for one item in a usage group on top of clsChargeItemUsageGroup_VO; every
 * string starts empty.
 */
namespace jalmeDor.Ipd.ValueObject
{
    using System;

    [Serializable]
    public class clsBridgeForUsaEdit : clsChargeItemUsageGroup_VO
    {
        public double m_dblDOSAGE_DEC;
        public string m_strBihOtalPrice = "";
        public string m_strDOSAGEUNIT_CHR = "";
        public string m_strGetBihUnit = "";
        public string m_strGetClinicUnit = "";
        public string m_strItemName = "";
        public string m_strItemPrice = "";
        public string m_strItemSpec = "";
        public string m_strItemType = "";
        public string m_strItemUnit = "";
        /// <summary>
        /// These three fields hide same-named base fields, so code typed as
        /// clsChargeItemUsageGroup_VO reads the base copies.
        /// </summary>
        public int m_intMZTimeFlag = 1;
        public string m_strOPExecDeptID = string.Empty;
        public string m_strOPExecDeptName = string.Empty;
    }
}

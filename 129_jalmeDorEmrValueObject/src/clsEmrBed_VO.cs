/*
 * Holds one bed's data for serialization: area, bed and charge-item IDs, two rates, integer codes
 * and the in-bed patient. ToString yields the bed code, or null if it is unset, and bed state is
 * computed from the patient field rather than stored.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsEmrBed_VO
    {
        // Methods
        public override string ToString()
        {
            return this.m_strCODE_CHR;
        }

        // Fields
        public string m_strAREAID_CHR;
        public double m_dblAIRRATE_MNY;
        public double m_dblRATE_MNY;
        public int m_intCATEGORY_INT;
        public int m_intSEX_INT;
        public int m_intSTATUS_INT;
        public clsEmrInBedPatient_VO m_objInbedPatient;
        public string m_strBEDID_CHR;
        public string m_strCHARGEITEMID_CHR;
        public string m_strCODE_CHR;
        /// <summary>病区名称</summary>
        public string m_strAREANAME_VCHR;
        /// <summary>床位状态: 有在床病人为 有患者, 否则 空床</summary>
        public enmBedState m_enmBedState
        {
            // A null patient gives 空床 and any patient object gives 有患者; m_intSTATUS_INT plays no
            // part.
            get { return this.m_objInbedPatient != null ? enmBedState.有患者 : enmBedState.空床; }
        }
    }

    /// <summary>
    /// 床位状态
    /// </summary>
    public enum enmBedState
    {
        空床,
        有患者,
    }
}

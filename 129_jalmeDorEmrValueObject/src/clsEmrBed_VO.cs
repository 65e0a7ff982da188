using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsEmrBed_VO
    {
        // Methods
        public override string ToString()
        {
            // Returns the bed code, so lists bound to beds show it. Returns null while
            // m_strCODE_CHR is unset.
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
    }
}

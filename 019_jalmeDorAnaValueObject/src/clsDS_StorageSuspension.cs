/*
 * Serializable holder keyed by a string series ID, with two paused quantities and a date and text
 * for suspension and cancellation, all defaulting empty, 0 or DateTime.MinValue.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    [Serializable]
    public class clsDS_StorageSuspension:clsJALMEDOR_BaseVO
    {
        public String m_strSeriesId = String.Empty;
        public double m_dblIPPausegross = 0.00;
        public double m_dblOPPausegross = 0.00;
        public DateTime m_dtmSuspension_dat = DateTime.MinValue;
        public String m_strSuspension_vchr = String.Empty;
        public DateTime m_dtmCancel_dat = DateTime.MinValue;
        public String m_strCancel_vchr = String.Empty;
    }
}

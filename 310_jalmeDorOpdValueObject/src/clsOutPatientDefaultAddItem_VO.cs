/*
 * Describes an item added by default to an outpatient charge: quantity, registration and recipe
 * flags, pay type, duty, and a begin and end time kept as strings.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsOutPatientDefaultAddItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public decimal Qty;
        public int RegFlag;
        public int RecFlag;
        public string Sid = "";
        public string PayTypeID = "";
        public string ItemID = "";
        public string DutyID = "";
        public string BeginTime = "";
        public string EndTime = "";
    }
}

/*
 * Describes a parameter charge item with amount, department and duty. Negative amounts are allowed
 * by default.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsParmItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public decimal ItemAmout;
        public string ItemID = "";
        public string ItemCode = "";
        public string ItemName = "";
        public string DeptID = "";
        public string DeptName = "";
        public bool AllowNegative = true;
        public string RegFlag = "";
        public string RecFlag = "";
        public string DutyName = "";
        /// <summary>
        /// Together with EndTime, the defaults "00:00" to "23:59" cover every minute of a day.
        /// </summary>
        public string BeginTime = "00:00";
        public string EndTime = "23:59";
    }
}

/*
 * Holds one duty record (employee, room, start time) and orders records by m_datStart, earliest
 * first, when they are sorted.
 */
namespace jalmeDor.Ana.Base.CommonInfo
{
    #region clsEmployeeDuty
    using System;

    public class clsEmployeeDuty : IComparable
    {
        public string m_strEmployeeID;
        public string m_strRoomID;
        public DateTime m_datStart;

        public int CompareTo(object obj)
        {
            // A non-clsEmployeeDuty argument fails here with InvalidCastException; a null one
            // passes the cast and is rejected below.
            clsEmployeeDuty p = (clsEmployeeDuty)obj;
            if (p == null)
            {
                throw new ArgumentException();
            }
            if (this.m_datStart == p.m_datStart)
            {
                return 0;
            }
            if (this.m_datStart > p.m_datStart)
            {
                return 1;
            }
            return -1;
        }
    }
    #endregion
}

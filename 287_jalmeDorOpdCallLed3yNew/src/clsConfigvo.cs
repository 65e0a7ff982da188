/*
 * Holds the screen's settings: the department and m_strHjalririaID values used in queries, two
 * interval values, the left LED size and position as strings, and a 5 by 2 grid.
 */
namespace jalmeDor.Opd.Call.Led_3y_New
{
    public class clsConfigvo
    {
        public int m_intInterval = 10;
        public int m_intRollTimeInterval = 2;
        public string m_strDeptID = "";
        public string m_strDeptName = "";
        public string m_strHjalririaID = string.Empty;
        public string m_strLeftLedHeight;
        public string m_strLeftLedWidth;
        public string m_strLeftPositionX;
        public string m_strLeftPositionY;

        public string m_strScreenNum;
        public int m_intColCount = 5;
        public int m_intRowCount = 2;
    }
}

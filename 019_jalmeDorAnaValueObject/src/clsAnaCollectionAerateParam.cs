/*
 * Holds one ventilator setting entry along with the position of its on-screen label. Its values
 * include numbers defaulting to 500 and 12, a ratio string defaulting to 1:2, and mode flags.
 * m_blnEquals matches entries by patient and dates, m_blnHaveCursor tests a mouse point against
 * the label box at m_ptPostion, and ToString builds the label text from the operate time and the
 * first mode that is set.
 */
using System;
using System.Drawing;



namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 呼吸机入量(实体类）
    /// </summary>
    [Serializable]
    public class clsAnaCollectionAerateParam
    {
        public string m_strInPatientID = "";
        public DateTime m_dtInpatientDate;
        public DateTime m_dtOpenDate;
        public decimal m_dmlVT = 500;
        public decimal m_dmlF = 12;
        public string m_strIR = "1:2";
        public bool m_blnSport = true;
        public bool m_blnIPPV;
        public bool m_blnSIMV;
        public bool m_blnPCV;
        public DateTime m_dtAddDate;
        public DateTime m_dtOperateDate;
        public DateTime m_dtpEndDate;
        // 间隔分钟

        private int m_intMinutes ;

        public int m_IntMinutes
        {
            get { return m_intMinutes; }
            set { m_intMinutes = value; }

        }
        //鼠标左键按钮是，作用的点
        public PointF m_ptPostion = new PointF(0, 0);

        /// <summary>
        /// Compares only the trimmed patient ID, the inpatient date, the open date and the add
        /// date; settings and mode flags are ignored. The add date is compared through ToString(),
        /// whose default format drops fractions of a second. For example, 10:00:00.1 and 10:00:00.9
        /// count as equal.
        /// </summary>
        public bool m_blnEquals(clsAnaCollectionAerateParam objA)
        {
            if (objA == null)
            {
                return false;
            }
            if ((m_strInPatientID.Trim().Equals(objA.m_strInPatientID.Trim()) &&
                            m_dtInpatientDate.Equals(objA.m_dtInpatientDate) &&
                            m_dtOpenDate.Equals(objA.m_dtOpenDate) &&
                            m_dtAddDate.ToString().Equals(objA.m_dtAddDate.ToString())))
            {
                return true;
            }
            return false;
        }

        public bool m_blnHaveCursor(PointF ptCursor)
        {
            // The box is 84 units wide from the position and reaches from 2 above it to 12 below
            // it, edges included. At position (100, 50), the point (184, 62) hits and (185, 50)
            // misses.
            if (ptCursor.X >= m_ptPostion.X && ptCursor.X <= m_ptPostion.X + 84
                && ptCursor.Y >= m_ptPostion.Y - 2 && ptCursor.Y <= m_ptPostion.Y + 12)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override string ToString()
        {
            string strA = m_dtOperateDate.ToString("HH:mm");

            // Modes are checked in the order IPPV, PCV, SIMV, Sport, and only the first one that
            // is set is appended. A fresh object has Sport true and m_dtOperateDate at MinValue,
            // so it prints "00:00 Sport".
            if (m_blnIPPV)
            {
                strA += " IPPV";
            }
            else if (m_blnPCV)
            {
                strA += " PCV";
            }
            else if (m_blnSIMV)
            {
                strA += " SIMV";
            }
            else if (m_blnSport)
            {
                strA += " Sport";
            }
            return strA;
        }
    }
}

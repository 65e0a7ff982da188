/*
 * Holds a check date-time string and a list of series numbers. The setter copies the given array
 * element by element into a new array, so later changes to the caller's array do not reach it,
 * while the getter hands back the stored array itself.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsCheckDateTime
    {

        public string M_strCheckDateTime
        {
            get { return m_strCheckDateTime; }
            set { m_strCheckDateTime = value; }
        }

        public string[] m_arlGetSeriesNumber()
        {
            return m_arrSeriesNumber;
        }

        public void m_mthSetSeriesNumber(string[] p_arrSeriesNumber)
        {
            // A null argument is ignored and keeps the previous array; it does not clear it.
            if (p_arrSeriesNumber != null)
            {
                m_arrSeriesNumber = new string[p_arrSeriesNumber.Length];
                for (int i = 0; i < p_arrSeriesNumber.Length; i++)
                    m_arrSeriesNumber[i] = p_arrSeriesNumber[i];
            }
        }

        private string m_strCheckDateTime = null;

        private string[] m_arrSeriesNumber = null;

    }
}

/*
 * Groups clsDicomDataSet records under one series number and check date-time.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsDicomDataSetsGroup
    {
        public string M_strSeriesNumber
        {
            get { return m_strSeriesNumber; }
            set { m_strSeriesNumber = value; }
        }
        public string M_strCheckDateTime
        {
            get { return m_strCheckDateTime; }
            set { m_strCheckDateTime = value; }
        }
        private string m_strCheckDateTime = null;
        private string m_strSeriesNumber = null;
        /// <summary>
        /// Public and null at first, so a caller must create the array before storing any data sets
        /// in it.
        /// </summary>
        public clsDicomDataSet[] m_objDicomDataSetsArr = null;

    }
}

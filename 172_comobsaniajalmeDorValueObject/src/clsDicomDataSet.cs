/*
 * Holds one DICOM data set object with its check date-time, series number and instance UID, each
 * behind a plain get/set property. The three strings start null.
 */
using System;


namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsDicomDataSet
    {
        public string M_strCheckDateTime
        {
            get { return m_strCheckDateTime; }
            set { m_strCheckDateTime = value; }
        }
        public string M_strSeriesNumber
        {
            get { return m_strSeriesNumber; }
            set { m_strSeriesNumber = value; }
        }
        public string M_strInstanceUID
        {
            get { return m_strInstanceUID; }
            set { m_strInstanceUID = value; }
        }
        public object M_objDicomDataSet
        {
            get { return m_objDicomDataSet; }
            set { m_objDicomDataSet = value; }
        }
        private string m_strCheckDateTime = null;
        private string m_strSeriesNumber = null;
        private string m_strInstanceUID = null;
        /// <summary>
        /// Starts as a new bare object rather than null, so reading M_objDicomDataSet before any
        /// assignment gives a non-null value.
        /// </summary>
        private object m_objDicomDataSet = new object();
    }
}

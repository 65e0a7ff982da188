/*
 * Holds patient, study, series and instance values and two image byte arrays as one serializable
 * record with no methods; callers set and read its public fields directly.
 */
using System;

namespace CStoreMonitor.ValueObject
{
    /// <summary>
    /// Serialization includes both byte arrays, so a serialized copy grows with the image data.
    /// </summary>
    [Serializable]
    public class clsDicomVO
    {
        /// <summary>
        /// MinValue stands for unset here, since a DateTime field cannot be null.
        /// </summary>
        public DateTime dtOpDatetime = DateTime.MinValue;
        public DateTime dtStudyDate = DateTime.MinValue;  
        public DateTime dtStudyTime = DateTime.MinValue;
        public string strPatientID = string.Empty;
        public string strPatientName = string.Empty;
        public string strStudyUID = string.Empty;
        public string strStudyDescription = string.Empty;
        public string strStudyID = string.Empty;
        public string strAccessionNumber = string.Empty;
        public string strSerieUID = string.Empty;
        public string strSerieDesription = string.Empty;
        public string strModality = string.Empty;
        public string strSerieNumber = string.Empty;
        public string strInstanceUID = string.Empty;
        /// <summary>
        /// Starts null, unlike the string fields, so readers must check it before use.
        /// </summary>
        public byte[] imgNormal = null;
        public string strImageNumber = string.Empty;
        public string strInstanceNO = string.Empty;
        public byte[] imgSmall = null;
        public string strSopclassUID = string.Empty;
        public string strSeriesFromIP = string.Empty;
    }
}

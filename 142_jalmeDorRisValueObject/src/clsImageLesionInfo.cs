/*
 * Serializable record tying one image file to its lesion rectangles and report, filled only
 * through its constructor.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{ 
    [Serializable]
    public class clsImageLesionInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strFileName;
        public int m_intRectCount;
        public string m_strValidRect;
        public string m_strLesionsRect;
        public string m_strHjalririaID;
        public string m_strReportID;
        public long m_lngFileID;
        public string m_strAge;
        public string m_strCheckDate;
        /// <summary>
        /// m_intRectCount is stored as given and is not derived from or checked against
        /// m_strLesionsRect. Age, check date and valid rectangle default to "" when omitted. The
        /// parameter order differs from the field order: file ID, count and rectangles come before
        /// the file name.
        /// </summary>
        public clsImageLesionInfo(long p_lngFileID, int p_intRectCount, string p_strLesionsRect,
            string p_strFileName, string p_strHjalririaID, string p_strReportID, string p_strAge = "", string p_strCheckDate = "",
            string p_strValidRect = "")
        {
            this.m_lngFileID = p_lngFileID;
            this.m_intRectCount = p_intRectCount;
            this.m_strLesionsRect = p_strLesionsRect;
            this.m_strFileName = p_strFileName;
            this.m_strHjalririaID = p_strHjalririaID;
            this.m_strReportID = p_strReportID;
            this.m_strAge = p_strAge;
            this.m_strCheckDate = p_strCheckDate;
            this.m_strValidRect = p_strValidRect;
        }
    }
}

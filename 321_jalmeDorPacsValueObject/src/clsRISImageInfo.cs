/*
 * Records one image linked to a report by UID, modality and file name, with a status flag; the
 * strings start null and the status starts at 0.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pacs.ValueObject
{
    [Serializable()]
    public class clsRISImageInfo:clsJALMEDOR_BaseVO
    {
        public string m_strImageUID;
        public string m_strReportID;
        /// <summary>
        /// Modality
        /// </summary>
        public string m_strModality;
        /// <summary>
        /// 檔案名稱
        /// </summary>
        public string m_strFileName;
        /// <summary>
        /// 0:未傳送PACS檢影
        /// 1:已傳送PACS檢影
        /// </summary>
        public int m_intStatus;

        public clsRISImageInfo()
        {
        }
    }
}

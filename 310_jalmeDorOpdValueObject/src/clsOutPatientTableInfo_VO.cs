/*
 * Serializable row of outpatient charge information: patient fields, invoice number, record time
 * and three decimal amounts that default to zero.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsOutPatientTableInfo_VO : clsJALMEDOR_BaseVO
    {
        #region fields
        public string m_strLastname_vchr;

        public string m_strPatientCardId;

        public string m_strPatientName;

        public DateTime m_dteRecordDataTime;

        public string m_strPatientID = "";

        public string m_strInvoiceNo;

        public decimal m_decTOTALSUM_MNY;

        public decimal m_decSBSUM_MNY;

        public decimal m_decACCTSUM_MNY;

        /// <summary>
        /// Holds an int despite its str prefix; it defaults to zero.
        /// </summary>
        public int m_strSTATUS_INT;

        public string m_strIDNO_VCHR = "";

        #endregion
    }
}

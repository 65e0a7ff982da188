/*
 * Holds the header of a drug store stock-in form: its ids, form type and status, and the store and
 * borrowing department with their names. It also keeps the make, exam and in-account dates with
 * the staff ids behind them, plus a type code and name.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDS_Instorage_VO 药品入库单VO
	/// </summary>
    [Serializable]
    public class clsDS_Instorage_VO : clsJALMEDOR_BaseVO
	{
        /// <summary>
        /// No field but the emergency flag has an initializer, so strings start null, numbers at 0
        /// and dates at DateTime.MinValue.
        /// </summary>
        public long m_lngSERIESID_INT;
        public string m_strINDRUGSTOREID_VCHR;
        public string m_strASKID_VCHR;
        public string m_strOUTSTORAGEID_VCHR;
        public int m_intFORMTYPE_INT;
        public int m_intSTATUS;
        public string m_strDRUGSTOREID_INT;
        public string m_strDRUGSTOREName;
        public string m_strBORROWDEPT_CHR;
        public string m_strBORROWDEPTName_CHR;
        public DateTime m_datMAKEORDER_DAT;
        public DateTime m_datSTORAGEEXAM_DATE;
        public DateTime m_datDRUGSTOREEXAM_DATE;
        public DateTime m_datINACCOUNT_DAT;
        public string m_strCOMMENT_VCHR;
        public string m_strMAKERID_CHR;
        public string m_strMakeName;
        public string m_strSTORAGEEXAMID_CHR;
        public string m_strDRUGSTOREEXAMID_CHR;
        public string m_strDRUGSTOREEXAMName;
        public string m_strINACCOUNTERID_CHR;
        public string m_strTYPECODE_VCHR;
        public string m_strTYPENAME_VCHR;
        //合理用药紧急入库标志
        public int m_intEMERGENCYSTATE_INT = 0;
	}
}

/*
 * Holds print bytes, which are null until set, along with creation date, page, register,
 * page-count and status fields that start at neutral defaults.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    [Serializable]
    public class clsAllPrintSnapShot_VO
    {
        public byte[] m_bytPrintContent;
        public DateTime m_dtmCreateDate = DateTime.MinValue;
        public string m_strHorizontalPageNo = string.Empty;
        public string m_strRegisterID = string.Empty;
        public int m_intSumPage;
        public int m_intStatus;
    }
}

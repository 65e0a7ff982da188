/*
 * Holds one change entry: table, column, column type, original value and modified value. It also
 * carries the operator, order, register and table-index IDs, a timestamp and two integer codes. It
 * has no base class and no Serializable attribute.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 备份HIS相关医嘱
    /// </summary>
    public class clsBackupOutHisOrder_VO
    {
        public DateTime m_datOPERATORDATE_DAT;

        public int m_intSTATUS_INT;

        public int m_intORDERTYPE_INT;

        public string m_strREGISTERID_VCHR = string.Empty;

        public string m_strTABLENAME_VCHR = string.Empty;

        public string m_strCOLUMNNAME_VCHR = string.Empty;

        public string m_strCOLUMNTYPE_VCHR = string.Empty;

        /// <summary>
        /// Both values are kept as strings, whatever type m_strCOLUMNTYPE_VCHR records.
        /// </summary>
        public string m_strORIGINALVALUE_VCHR = string.Empty;

        public string m_strMODIFIEDVALUE_VCHR = string.Empty;

        public string m_strOPERATORID_VCHR = string.Empty;

        public string m_strOPERATORNAME_VCHR = string.Empty;

        public string m_strORDERID_VCHR = string.Empty;

        public string m_strTABLEINDEX_VCHR = string.Empty;
    }
}

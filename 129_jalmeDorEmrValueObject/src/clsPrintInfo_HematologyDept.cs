/*
 * Gathers patient header values and arrays of record data used to print a hemodialysis record
 * sheet, as serializable fields with no behaviour. None of the fields has an initializer: the
 * strings and arrays start as null and the DateTime fields start at DateTime.MinValue.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 血液透析记录单（打印）
    /// </summary>
    [Serializable]
    public class clsPrintInfo_HematologyDept
    {
        #region 打印必要参数
        /// <summary>
        /// Header values shown on the printout; the two HIS fields at the end sit beside the local
        /// inpatient ID and admission date.
        /// </summary>
        public string m_StrRegisterId;
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// An unset date stays DateTime.MinValue, not null, since DateTime is a value type.
        /// </summary>
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmBirthDate;
        public string m_strHISInPatientID;
        public DateTime m_dtmHISInPatientDate; 
        #endregion

        /// <summary>
        /// 跟数据库结构一直的数据源
        /// </summary>
        public clsTransDataInfo[] m_objTransDataArr;

        /// <summary>
        /// 首次打印的时间
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr;

        /// <summary>
        /// 是否是首次打印
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;

        /// <summary>
        /// 需要打印的数据源
        /// </summary>
        public clsHematologyDept_DataInfo[] m_objPrintDataArr;
    }
}

/*
 * Groups patient header data, a transport-data array, first-print state and one endometriosis
 * record into a single serializable object for printing.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    // 打印子宫内膜异位症记录信息，把所有信息集中在一个类。
    [Serializable]
    public class clsPrintInfo_clsEndometriosisRecord
    {
        public string m_StrRegisterId;
        // 病人基本信息
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate;
        public DateTime m_dtmOpenDate;
        public DateTime m_dtmBirthDate;
        public string m_strHISInPatientID;
        public DateTime m_dtmHISInPatientDate;

        public clsTransDataInfo[] m_objTransDataArr;

        // 追加2个属性，便于批量打印
        public DateTime m_dtmFirstPrintDate;
        /// <summary>
        /// Unlike the single m_dtmFirstPrintDate above, first-print state here is an array. Nothing
        /// in the class ties its length to m_objTransDataArr.
        /// </summary>
        public bool[] m_blnIsFirstPrintArr;
        public clsEndometriosisRecord m_objRecordContent;
    }
}

using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// ICU护理记录单
    /// </summary>
    [Serializable]
    public class clsPrintInfo_IntensivetendRecordCS
    {
        //内容
        public string m_strInPatentID;//病人ID
        public string m_strPatientName;//病人姓名
        public string m_strSex;//性别
        public string m_strAge;//年龄
        public string m_strBedName;//床位
        public string m_strDeptName;//部门名称
        public string m_strAreaName;//病区名称
        public DateTime m_dtmInPatientDate;//住院日期
        public DateTime m_dtmOpenDate;//建档日期
        public string m_strHISInPatientID;//HIS的InPatientID
        public DateTime m_dtmHISInPatientDate;//入院日期
        public clsTransDataInfo[] m_objTransDataArr;//自身表信息
        /// <summary>
        /// Both arrays describe first printing and are read together, so keep them the same length.
        /// All reference fields here are null until filled.
        /// </summary>
        public DateTime[] m_dtmFirstPrintDateArr;//首打印日期
        public bool[] m_blnIsFirstPrintArr;//页码是否首打印
        public clsIntensivetendRecordContent_CSDataInfo[] m_objPrintDataArr;//当前时间点前面的集合
    }
}

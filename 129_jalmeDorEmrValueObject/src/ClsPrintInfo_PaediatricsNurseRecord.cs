/*
 * Bundles one paediatrics patient's header details with the arrays used to print that patient's
 * records, as a serializable class with only public fields.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsPrintInfo_PaediatricsNurseRecord
    {
        public String m_StrRegisterId;  //住院登记ID
        public String m_strInPatentID;  //住院号
        public String m_strPatientName; //病人姓名
        public String m_strSex;  //病人性别
        public String m_strAge;  //病人年龄
        public String m_strBedName; //床位名称
        public String m_strDeptName; //科室名称
        public String m_strAreaName;  //病区名称
        public DateTime m_dtmInPatientDate; //病人住院日期
        public DateTime m_dtmOpenDate; //出院日期
		/// <summary>
		/// Besides the header fields, this class carries a birth date, which reads as
		/// DateTime.MinValue if it is left unset.
		/// </summary>
		public DateTime m_dtmBirthDate; //生日
        public String m_strHISInPatientID;  //HIS住院号
        public DateTime m_dtmHISInPatientDate; //HIS住院日期

        public clsTransDataInfo[] m_objTransDataArr;
        public DateTime[] m_dtmFirstPrintDateArr;
        public Boolean[] m_blnIsFirstPrintArr;
        public clsPaediatricsNurseRecord_DataInfo[] m_objPrintDataArr; //打印记录
    }
}

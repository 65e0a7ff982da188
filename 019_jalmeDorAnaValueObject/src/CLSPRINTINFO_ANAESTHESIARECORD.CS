using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 打印信息实体
    /// </summary>	
    [Serializable()]
    public class clsPrintInfo_AnaesthesiaRecord
    {
        /// <summary>
        /// 登记号
        /// </summary>
        public string m_strRegistID;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatentID;
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string m_strPatientName;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge;
        /// <summary>
        /// 手术间名称
        /// </summary>
        public string m_strBedName;
        /// <summary>
        /// 麻醉科室名称
        /// </summary>
        public string m_strDeptName;
        /// <summary>
        /// 手术间名称
        /// </summary>
        public string m_strAreaName;
        /// <summary>
        /// 入院时间
        /// </summary>
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// 开台时间
        /// </summary>
        public DateTime m_dtmOpenDate;
        /// <summary>
        /// 打印信息
        /// </summary>
        public clsAnaesthesiaRecord m_objPrintInfo;
    }
}

using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// <br>[Create Date] = 2011/03/12 </br>
    /// <br>[Description] = 带诊记录VO</br>
    /// </summary>
    [Serializable]
    public class clsTakeDiagRec_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 带诊记录ID
        /// </summary>
        public string m_strTakeDiagRecID;
        /// <summary>
        /// 带诊医生ID和姓名
        /// </summary>
        public clsEmployeeVO m_objTakeDiagDr;
        /// <summary>
        /// 带诊科室ID和姓名
        /// </summary>
        public clsDepartmentVO m_objTakeDiagDept;
        /// <summary>
        /// 挂号记录
        /// </summary>
        public clsPatientRegister_VO m_objPatRegitster;
        /// <summary>
        /// 带诊时间
        /// </summary>
        public string m_strTakeDiagTime;
        /// <summary>
        /// Defaults to empty, while the three object references above start null, so check those
        /// before reading their members. clsTakeDiagrec has the same field with the same default.
        /// </summary>
        public string m_strPayTypeID = "";    //支付方式 三期新增
    }
}

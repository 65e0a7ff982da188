/*
 * Serializable outpatient diagnosis record: patient, registration, doctor, department and recorder
 * IDs, a string record date, and free-text diagnosis and treatment fields. Fields without an
 * initializer still start null, because strings default to null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsOutpatientDiagRec_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOutpatientDiagRecID = null;
        public string m_strPatientID = null;
        public string m_strRegisterID = null;
        public string m_strRecordDate = null;
        public string m_strDiagDrID = null;
        public string m_strDiagDeptID = null;
        public string m_strRecordEmpID = null;
        public string m_strDiagImport = null;        //主要诊断信息 
        public string m_strDiagMemo = null;           //其他诊断建议
        public string m_strDiagStd = null;            //诊断依据
        public string m_strCurePrinciple;    //治疗原则
        public string m_strCureStd;          //治疗方法
        public string m_strDefend;           // 防治措施
    }
}

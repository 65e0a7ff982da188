using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 住院评估表头(clsInPatientEvaluate_All.m_objclsInPatientEvaluate 的类型)
    /// </summary>
    [Serializable]
    public class clsInPatientEvaluate
    {
    }
    /// <summary>
    /// 住院评估内容(clsInPatientEvaluate_All.m_objclsInPatientEvaluateContent 的类型)
    /// </summary>
    [Serializable]
    public class clsInPatientEvaluateContent
    {
    }
}

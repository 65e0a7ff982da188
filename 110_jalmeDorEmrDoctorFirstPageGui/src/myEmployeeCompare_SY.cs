using System;
using System.Collections;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 病案首页诊断行的排序比较器(按序号 m_strSEQID, 各版本在排序前已把序号补足三位), 供 ArrayList.Sort 用
    /// </summary>
    public class myEmployeeCompare_SY : IComparer
    {
        public int Compare(object x, object y)
        {
            return string.Compare(s_strGetSeqID(x), s_strGetSeqID(y), StringComparison.Ordinal);
        }

        private static string s_strGetSeqID(object p_objItem)
        {
            jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis objDiagnosis = p_objItem as jalmeDor.Emr.ValueObject.clsInHjalririaMainRecord_Diagnosis;
            return (objDiagnosis == null || objDiagnosis.m_strSEQID == null) ? string.Empty : objDiagnosis.m_strSEQID;
        }
    }
}

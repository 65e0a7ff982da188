/*
 * clsDeptSignDeployVO_All holds an array of department items, each an id and a name, plus the
 * integer m_intMarkSign. The flag defaults to 0 and the array stays null until it is assigned.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 科室标记签名信息元素
    /// clsDeptSignDeployVO_Item
    /// </summary>
    [Serializable]
    public class clsDeptSignDeployVO_Item
    {
        public string m_strDeptId = string.Empty;     // 科室ID
        public string m_strDeptName = string.Empty;   // 科室名
        public clsDeptSignDeployVO_Item(){}
    }

    /// <summary>
    /// 科室标记签名信息
    /// clsDeptSignDeployVO_All
    /// </summary>
    [Serializable]
    public class clsDeptSignDeployVO_All
    {
        public clsDeptSignDeployVO_Item[] m_arrDeptSignAll;
        public int m_intMarkSign;

        public clsDeptSignDeployVO_All() { }
    }
}

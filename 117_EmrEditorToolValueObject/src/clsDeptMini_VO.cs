/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中科室数据传送时所用的类
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 人员DEPT mini VO
    /// </summary>
    [Serializable]
    public class clsDeptMini_VO
    {
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDeptId { get; set; }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName { get; set; }
    }
}

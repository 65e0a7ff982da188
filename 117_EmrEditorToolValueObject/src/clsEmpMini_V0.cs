/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中人员数据传送时所用的类
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 人员mini VO
    /// </summary>
    [Serializable]
    public class clsEmpMini_V0
    {
        /// <summary>
        /// 员工ID
        /// </summary>
        public string m_strEmpId { get; set; }
        /// <summary>
        /// 员工姓名
        /// </summary>
        public string m_strEmpName { get; set; }
        /// <summary>
        /// 员工工号
        /// </summary>
        public string m_strEmpNo { get; set; }
        /// <summary>
        /// 所属科室
        /// </summary>
        public string[] m_strEmpDeptName { get; set; }
    }
}

/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病案科室
 ******************************************************************/

using System;
using System.Collections.Generic;
namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Serializable department summary. CaseTypeList has no initialiser, so it is null until
    /// assigned. Nothing here keeps CaseDeptCount equal to the sum of the CaseTypeCount values in
    /// that list.
    /// </summary>
    [Serializable]
    public class clsCaseDept
    {
        /// <summary>
        /// 科室Id
        /// </summary>
        public string CaseDeptId { get; set; }
        /// <summary>
        /// 科室名称
        /// </summary>
        public string CaseDeptName { get; set; }
        /// <summary>
        /// 统计科室病历总数量
        /// </summary>
        public int CaseDeptCount { get; set; }
        /// <summary>
        /// 病历类型集合
        /// </summary>
        public List<clsDeptCaseType>  CaseTypeList { get; set; }
    }
}

/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中病历科室类型
 ******************************************************************/

using System;
namespace Emr.EditorToolValueObject

{
    /// <summary>
    /// Case count for one type within one department. CaseDeptId lets an entry be matched to a
    /// clsCaseDept even outside its CaseTypeList.
    /// </summary>
    [Serializable]
    public class clsDeptCaseType
    {
        /// <summary>
        /// 科室Id
        /// </summary>
        public string CaseDeptId { get; set; }
        /// <summary>
        /// 类型Id
        /// </summary>
        public string CaseTypeId { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string CaseTypeName { get; set; }
        /// <summary>
        /// 统计科室下类型病历数量
        /// </summary>
        public int CaseTypeCount { get; set; }

    }
}

/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中科室信息
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Serializable id and name pair; both auto-properties stay null until a caller sets them.
    /// </summary>
    [Serializable]
    public class clsDept
    {
        public string DeptId { get; set; }
        public string DeptName { get; set; }
    }
}

/*******************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中跨科申请配合类型
 ******************************************************************/

using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// Serializable id and name pair for a cooperation type. Both properties are strings that stay
    /// null until set.
    /// </summary>
    [Serializable]
    public class clsCrossDeptType
    {
        /// <summary>
        /// 配合类型Id
        /// </summary>
        public string TypeID { get; set; }

        /// <summary>
        /// 配合类型name
        /// </summary>
        public string TypeName { get; set; }
    }
}

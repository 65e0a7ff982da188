/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器用于表示病历缺陷项目VO对象
 ****************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// A quality indicator item tied to a block. m_intISEDITABLE is an int taking 0 or 1, while
    /// m_strIsSelect is a string where "1" marks selected, so the two flags are tested differently.
    /// </summary>
    [Serializable]
    public class clsCaseElementItemVO
    {
        /// <summary>
        /// 指标项目ID.
        /// </summary>
        public string m_strITEMID_VCHR;
        /// <summary>
        /// 指标项目名称.
        /// </summary>
        public string m_strItemName_VCHR;
        /// <summary>
        /// 指标项目BlockID.
        /// </summary>
        public string m_strBlockID_VCHR;
        /// <summary>
        /// 指标项目是否是编辑状态1-是；0-不是；
        /// </summary>
        public int m_intISEDITABLE;
        /// <summary>
        /// 指标项目是否已选标记1-已选
        /// </summary>
        public string m_strIsSelect;
        /// <summary>
        /// 指标要素编码。
        /// </summary>
        public string m_strCaseEleCode;
    }
}

/***********************************************************************
 * 功能描述:
 *      EMR电子病历编辑器用于block结构数据传送时所用的类
 * *********************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// block 结构对象VO
    /// </summary>
    [Serializable]
    public class clsBlockStructVO
    {
        /// <summary>
        /// block 编码
        /// </summary>
        public string m_strBlockCode;
        /// <summary>
        /// block ID
        /// </summary>
        public string m_strBlockID;
    }


}

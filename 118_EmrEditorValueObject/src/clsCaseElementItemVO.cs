using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// 病历元素选项VO
    /// </summary>
    [Serializable]
    public class clsCaseElementItemVO
    {
        /// <summary>
        /// 选项值代码
        /// </summary>
        public string m_strValueCode;

        /// <summary>
        /// 选项ID
        /// </summary>
        public string m_strITEMID_VCHR;

        /// <summary>
        /// 选项
        /// </summary>
        public string m_strItemName_VCHR;

        /// <summary>
        /// 语句块ID
        /// </summary>
        public string m_strBlockID_VCHR;

        /// <summary>
        /// 是否可编辑
        /// </summary>
        public int m_intISEDITABLE;
    }
}

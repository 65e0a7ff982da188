/***********************************************************************
 * 功能描述:
 *      EMR电子病历编辑器用于病历、病历间关系表数据传送时所用的类
 * *********************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// 病历与段落的关系集
    /// </summary>
    [Serializable]
    public class clsCaseParStructVO
    {
        /// <summary>
        /// 病历编码
        /// </summary>
        public string m_strParCode;
        /// <summary>
        /// 段落ID
        /// </summary>
        public string m_strParagraphID;
    }

}

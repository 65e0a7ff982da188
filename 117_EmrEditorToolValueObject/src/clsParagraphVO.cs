/***************************************************************
 * 功能描述:
 *      EMR电子病历编辑器中用于表示病历段落VO对象
 *  
 * 主要用于表示一个段落如：病情段落，诊断段落等等
 ****************************************************************/
using System;

namespace Emr.EditorToolValueObject
{
    /// <summary>
    /// One paragraph of a case together with its blocks. m_objArrBlock starts null rather than
    /// empty.
    /// </summary>
    [Serializable]
    public class clsParagraphVO
    {
        /// <summary>
        /// Defaults to Normal, so a paragraph is a diagnosis paragraph only when set explicitly.
        /// </summary>
        public enumParagraphType m_enuParagraphType = enumParagraphType.Normal;
        /// <summary>
        /// 此段落是否是必填项
        /// </summary>
        public bool m_blnIsRequire;
        /// <summary>
        /// 此段落下的block框集合
        /// </summary>
        public clsBlockVO[] m_objArrBlock;
        /// <summary>
        /// 段落value
        /// </summary>
        public string m_stParpValue;
        /// <summary>
        /// 段落ID
        /// </summary>
        public string m_strParagraphID;
        /// <summary>
        /// 段落名
        /// </summary>
        public string m_strParagraphName;
        /// <summary>
        /// 此段落是否属于病理一致段落
        /// </summary>
        public int m_intIsConsistent;
        /// <summary>
        /// 病历段落内容
        /// </summary>
        public string m_strContent;
    }
}

using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// 段落VO。一段文本部分，每个段落具有唯一的编码（ID），段落名称。段落按照业务活动进行分类。
    /// </summary>
    [Serializable()]
    public class clsParagraphVo
    {
        /// <summary>
        /// 所属组GUID
        /// </summary>
        public string m_strDataGroupCode;
        /// <summary>
        /// 业务活动ID GUID
        /// </summary>
        public string m_strCode;
        /// <summary>
        /// 段落ID GUID
        /// </summary>
        public string m_strParagraphID;

        /// <summary>
        /// 段落编码
        /// </summary>
        public string m_strParagraphCode;
        /// <summary>
        /// 段落名称
        /// </summary>
        public string m_strParagraphName;

        /// <summary>
        /// 删除标识符 1 删除；0 未删除
        /// </summary>
        public bool m_blnIsDeleteFlag;

        /// <summary>
        /// 标记是否诊断组
        /// </summary>
        public enumParagraphType m_enuParagraphType;

        /// <summary>
        /// 是否需要自动判断病历要素一致性
        /// </summary>
        public int m_intIsConsistent; 

        /// <summary>
        /// 段落内容
        /// </summary>
        public string m_strContent;
    }

    /// <summary>
    /// 标记是否诊断组
    /// </summary>
    public enum enumParagraphType
    {
        /// <summary>
        /// 非诊断组
        /// </summary>
        Normal=0 ,
        /// <summary>
        /// 诊断组
        /// </summary>
        Diagnosis=1
    }
}

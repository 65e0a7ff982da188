/*
 * Serializable record for one answer option tied to a question through QUESTIONID_CHR. ORDERBY_INT
 * is a plain int, so an unset sort order reads as 0.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class T_AI_WECHAT_QUESTIONANSWER : clsJALMEDOR_BaseVO
    {
        /// <summary>回复ID</summary>
        public string ANSWERID_CHR { get; set; }
        /// <summary>关联的问题ID</summary>
        public string QUESTIONID_CHR { get; set; }
        /// <summary>回复内容</summary>
        public string ANSWERCONTENT_VCHR { get; set; }
        /// <summary>排序控制</summary>
        public Int32 ORDERBY_INT { get; set; }
    }
}

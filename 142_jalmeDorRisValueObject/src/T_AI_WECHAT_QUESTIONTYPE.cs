/*
 * Serializable record naming one question type; QUESTIONTYPE_CHR is the key that question records
 * carry in their own QUESTIONTYPE_CHR.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class T_AI_WECHAT_QUESTIONTYPE : clsJALMEDOR_BaseVO
    {
        /// <summary>问题类型</summary>
        public string QUESTIONTYPE_CHR { get; set; }
        /// <summary>问题类型名称</summary>
        public string QUESTIONTYPENAME_CHR { get; set; }
    }
}

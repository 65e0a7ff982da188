/*
 * Serializable data record for one question: its type key, serial, text, control settings and sort
 * key. Child questions are referenced through CHILDQUESTIONID_CHR, with a trigger held in
 * SUBPROBLEMCONDITION_CHR. These links are stored as strings, and the class holds no object
 * references to other questions.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// MULTIPLE_CHR and REQUIRED_CHR are strings, not booleans. ORDERBY_INT defaults to 0 when
    /// unset.
    /// </summary>
    [Serializable]
    public class T_AI_WECHAT_QUESTIONNAIRE : clsJALMEDOR_BaseVO
    {

        /// <summary>问题ID，问题表的PK,非空</summary>
        public string QUESTIONID_CHR { get; set; }
        /// <summary>问题类型，外键问题类型表，非空</summary>
        public string QUESTIONTYPE_CHR { get; set; }
        /// <summary>子问题标识，长度描述父问题对子问题回复的次数，可以为空</summary>
        public string SUBPROBLEM_CHR { get; set; }
        /// <summary>说明序号，非空</summary>
        public string SERIAL_CHR { get; set; }
        /// <summary>问题名称，非空</summary>
        public string CONTENT_VCHR { get; set; }
        /// <summary>控件类型（膀胱镜前患者需知类型），可以为空</summary>
        public string CONTROLTYPE_CHR { get; set; }
        /// <summary>单选(选项控件时必填)，可以为空</summary>
        public string MULTIPLE_CHR { get; set; }
        /// <summary>必填项(选项控件时必填)，可以为空</summary>
        public string REQUIRED_CHR { get; set; }
        /// <summary>子问题标识，长度描述父问题对子问题回复的次数，可以为空</summary>
        public string CHILDQUESTIONID_CHR { get; set; }
        /// <summary>子问题触发条件，可以为空</summary>
        public string SUBPROBLEMCONDITION_CHR { get; set; }
        /// <summary>排序控制</summary>
        public Int32 ORDERBY_INT { get; set; }
    }
}

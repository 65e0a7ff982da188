/*
 * Holds a post-operative analgesia record on clsRecordContentBase. It has a type, a category, a
 * day count with its formula, an additional day count with its formula, and complication texts.
 * Both day counts start at 0.
 */
using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    //新增实体类，术后镇痛记录单
    [Serializable]
    public class clsAnalgesiaContent : clsRecordContentBase
    {
        public string m_strType;
        public string m_strCategory;
        public int m_intDays;
        public string m_strFormula;
        public int m_intAdditionalDays;
        public string m_strAdditionalFormula;
        public string m_strComplication;
        public string m_strOtherComplication;


    }
}

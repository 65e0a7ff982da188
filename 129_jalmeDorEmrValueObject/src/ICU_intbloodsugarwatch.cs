namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// Each blood sugar slot has a _VCHR value and an _XML companion here. A third _RIGHT field for
    /// the same slot is declared further down. All fields start as string.Empty.
    /// </summary>
    [Serializable]
    public class clsEMR_intbloodsugarwatchValue : clsTrackRecordContent
    {
        /// <summary xml:lang="zh-cn">
        /// 空腹
        /// </summary>
        public string m_strNULLABDOMEN_VCHR = string.Empty;
        /// <summary>
        /// This is the XML form of the value above it. Its _RIGHT form sits among the 标化 fields
        /// below.
        /// </summary>
        public string m_strNULLABDOMEN_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 早餐前
        /// </summary>
        public string m_strTWOBREAKFAST_VCHR = string.Empty;
        /// <summary>
        /// The suffixes of the companion fields are not all spelled alike. Look up the _RIGHT
        /// partner by the name as declared, not by pattern.
        /// </summary>
        public string m_strTWOBREAKFAST_XML = string.Empty;
       /// <summary xml:lang="zh-cn">
        /// 2h早餐后
        /// </summary>
        public string m_strBEFORELUNCH_VCHR = string.Empty;
        public string m_strBEFORELUNCH_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        ///午餐前
        /// </summary>
        public string m_strTWOAFTERLUNCH_VCHR = string.Empty;
        public string m_strTWOAFTERLUNCH_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 2h午餐后
        /// </summary>
        public string m_strBEFOREDINNER_VCHR = string.Empty;
        public string m_strBEFOREDINNER_XML = string.Empty;
       /// <summary xml:lang="zh-cn">
        /// 晚餐前
        /// </summary>
        public string m_strTWOAFTERDINNER_VCHR = string.Empty;
        public string m_strTWOAFTERDINNER_XML = string.Empty;
         /// <summary xml:lang="zh-cn">
        /// 2H晚餐后
        /// </summary>
        public string m_strBEFORESLEEP_VCHR = string.Empty;
        public string m_strBEFORESLEEP_XML = string.Empty;
       /// <summary xml:lang="zh-cn">
        /// 睡前
        /// </summary>
        public string m_strBEIZHU_VCHR = string.Empty;
        /// <summary>
        /// Last XML companion. A new slot needs a _VCHR, an _XML and a _RIGHT field.
        /// </summary>
        public string m_strBEIZHU_XML = string.Empty;

         /// <summary xml:lang="zh-cn">
        /// 空腹标化
        /// </summary>
        public string m_strNULLABDOMEN_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 早餐前标化
        /// </summary>
        public string m_strTWOBREAKFAST_RIGTH = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 2h早餐后标化
        /// </summary>
        public string m_strBEFORELUNCH_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        ///午餐前标化
        /// </summary>
        public string m_strTWOAFTERLUNCH_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 2h午餐后标化
        /// </summary>
        public string m_strBEFOREDINNER_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 晚餐前标化
        /// </summary>
        public string m_strTWOAFTERDINNER_RIGHT = string.Empty;
         /// <summary xml:lang="zh-cn">
        /// 2H晚餐后标化
        /// </summary>
        public string m_strBEFORESLEEP_RIGHT = string.Empty;
       /// <summary xml:lang="zh-cn">
        /// 睡前标化
        /// </summary>
        public string m_strBEIZHU_RIGHT = string.Empty;

    }

    /// <summary>
    /// The record array has no initializer and is null until assigned.
    /// </summary>
    [Serializable]
    public class clsEMR_intbloodsugarwatchDataInfo : clsTransDataInfo
    {
        /// <summary xml:lang="zh-cn">
        /// 重症护理记录单（内容）数据数组。
        /// </summary>
        public clsEMR_intbloodsugarwatchValue[] m_objRecordArr;
    }
}

namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// Unlike the other value objects here, these items are single strings with no XML or _Right
    /// companions. Every field starts as string.Empty. This is the element type of
    /// clsBreedAfterArr.m_objRecordArr.
    /// </summary>
    [Serializable]
    public class clsBreedAfterContent_VO : clsTrackRecordContent
    {
        /// <summary xml:lang="zh-cn">
        /// 哺乳后第几天
        /// </summary>
        public string m_strBREEDDAY = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 血压
        /// </summary>
        public string m_strBLOODP = string.Empty;
        /// <summary xml:lang="zh-cn">
        ///乳房是否胀痛 
        /// </summary>
        public string m_strBREASTRED = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 乳房是否红肿
        /// </summary>
        public string m_strBREASTBULGE = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 乳房有无硬结
        /// </summary>
        public string m_strLATEX = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 子宫有无压痛
        /// </summary>
        public string m_strUCTALL = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 子宫有无异味
        /// </summary>
        public string m_strUCHEAD = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 恶露异味 
        /// </summary>
        public string m_strELOUSE_CHR = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 恶露量
        /// </summary>
        public string m_strELOULIANG_CHR = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 恶露味
        /// </summary>
        public string m_strELOUWEI_CHR = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 会阴处有无红肿 
        /// </summary>
        public string m_strPERINEUMRED = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 会阴处有无硬结
        /// </summary>
        public string m_strPERINEUMBIG = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 恶露异味 
        /// </summary>
        public string m_strPERINEUMHEAD = string.Empty;
        /// <summary xml:lang="zh-cn">
        ///备注
        /// </summary>
        public string m_strBEIZHU = string.Empty;
    
    }
   

    /// <summary xml:lang="zh-cn">
    /// 哺乳后
    /// </summary>
    [Serializable]
    public class clsclsBreedAfterContent: clsTrackRecordContent
    {
        /// <summary xml:lang="zh-cn">
        /// 第一次数据搜集序号
        /// </summary>
        public string m_strOSING;
        /// <summary xml:lang="zh-cn">
        /// 第二次数据搜集序号
        /// </summary>
        public string m_strTSING;
        /// <summary xml:lang="zh-cn">
        /// 第三次数据搜集序号
        /// </summary>
        public string m_strTHSING;
        /// <summary xml:lang="zh-cn">
        /// 第四次数据搜集序号
        /// </summary>
        public string m_strFOSING;
        /// <summary xml:lang="zh-cn">
        /// 哺乳日期
        /// </summary>
        public DateTime m_dtmSICKROMMDATE = DateTime.MinValue;
        /// <summary xml:lang="zh-cn">
        /// 血压
        /// </summary>
        public string m_strBLOODP = string.Empty;

        #region//第一次
        /// <summary xml:lang="zh-cn">
        /// 小便时间
        /// </summary>
        public string m_strOHOUR = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 宫底
        /// </summary>
        public string m_strOFUNDUS = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 恶露数量
        /// </summary>
        public string m_strOCUNT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 膀胱
        /// </summary>
        public string m_strOBLADDER = string.Empty;
        #endregion

        #region//第二次
        /// <summary xml:lang="zh-cn">
        /// 小便时间
        /// </summary>
        public string m_strTHOUR = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 宫底
        /// </summary>
        public string m_strTFUNDUS = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 恶露数量
        /// </summary>
        public string m_strTCUNT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 膀胱
        /// </summary>
        public string m_strTBLADDER = string.Empty;
        #endregion

        #region//第三次
        /// <summary xml:lang="zh-cn">
        /// 小便时间
        /// </summary>
        public string m_strTHHOUR = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 宫底
        /// </summary>
        public string m_strTHFUNDUS = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 恶露数量
        /// </summary>
        public string m_strTHCUNT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 膀胱
        /// </summary>
        public string m_strTHBLADDER = string.Empty;
        #endregion
        #region//第四次
        /// <summary xml:lang="zh-cn">
        /// 小便时间
        /// </summary>
        public string m_strFOHOUR = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 宫底
        /// </summary>
        public string m_strFOFUNDUS = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 恶露数量
        /// </summary>
        public string m_strFOCUNT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 膀胱
        /// </summary>
        public string m_strFOBLADDER = string.Empty;
        #endregion
        /// <summary xml:lang="zh-cn">
        /// 指导哺乳方法日期
        /// </summary>
        public DateTime m_dtmEMRICTIONDATE = DateTime.MinValue;
        /// <summary xml:lang="zh-cn">
        /// 乳房排空
        /// </summary>
        public string m_strEMRICTIONTYPE = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 多
        /// </summary>
        public string m_strEMRICTIONMUCH = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 序号
        /// </summary>
        public string m_strSEQUENCE = string.Empty;


    }
  

}

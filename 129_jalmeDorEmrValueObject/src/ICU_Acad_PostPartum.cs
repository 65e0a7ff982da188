namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary xml:lang="zh-cn">
    /// 哺乳后
    /// </summary>
    [Serializable]
    public class clsBreedAfterArr
    {
         /// <summary xml:lang="zh-cn">
        /// 数据数组。
        /// </summary>
        public clsBreedAfterContent_VO[] m_objRecordArr;
        /// <summary xml:lang="zh-cn">
        /// 基本内容数组。
        /// </summary>
        public clsTrackRecordContent m_objRecordContent;
    }

    /// <summary xml:lang="zh-cn">
    /// 重症医学科产后记录单（内容）数据类。
    /// </summary>
    [Serializable]
    public class clsIcuAcad_PostPartumContentValueContentDataInfo_sb : clsTransDataInfo
    {
        /// <summary>
        /// Each element carries its own record array and base content. The array and the single
        /// value below both start as null.
        /// </summary>
        public clsBreedAfterArr[] m_objBreedAfterValues;
        /// <summary xml:lang="zh-cn">
        /// 哺乳后
        /// </summary>
        public clsclsBreedAfterContent m_objBreednoValue;
    }
}

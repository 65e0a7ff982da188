namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary xml:lang="zh-cn">
    /// "手术术前讨论记录"的值对象。
    /// </summary>
    [Serializable]
    public class clsBeforeOperationDiscussRecordContent : clsTrackRecordContent
    {
        /// <summary xml:lang="zh-cn">
        /// 会议地点MODI。
        /// </summary>
        public string m_strAddress_Right = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 会议地点MODI。
        /// </summary>
        public string m_strAddress = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 会议地点MODI。
        /// </summary>
        public string m_strAddressXML = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 讨论内容MODI。
        /// </summary>
        public string m_strDiscussContent_Right = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 讨论内容MODI。
        /// </summary>
        public string m_strDiscussContent = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 讨论内容MODI。
        /// </summary>
        public string m_strDiscussContentXML = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 主持人医师代码MODI。
        /// </summary>
        public string m_strCompereID = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 主持人姓名MODI。
        /// </summary>
        public string m_strCompereName = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 主持意见病人MODI。
        /// </summary>
        public string m_strSummaryOfHostViews_right = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 主持意见病人MODI。
        /// </summary>
        public string m_strSummaryOfHostViews = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 主持意见病人MODI。
        /// </summary>
        public string m_strSummaryOfHostViewsXML = string.Empty;




        /// <summary>
        /// This field has no initializer, so it is 0 until set. The arrays below have none either
        /// and are null until assigned. The ID and name arrays are separate fields, so nothing here
        /// guarantees that attendee or noter IDs line up with names by index or length.
        /// </summary>
        public int m_intstatus;
        /// <summary xml:lang="zh-cn">
        /// 与会者ID
        /// </summary>
        public string[] m_strAttendeeIDArr;

        /// <summary xml:lang="zh-cn">
        /// 与会者
        /// </summary>
        public string[] m_strAttendeeNameArr;

        /// <summary xml:lang="zh-cn">
        /// 记录者代码
        /// </summary>
        public string[] m_strNoterIDArr;

        /// <summary xml:lang="zh-cn">
        /// 记录者姓名
        /// </summary>
        public string[] m_strNoterNameArr;
    }
}

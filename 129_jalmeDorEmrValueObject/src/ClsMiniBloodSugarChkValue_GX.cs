using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// The attribute still applies to the class below; the comments in between do not detach it.
    /// Any field type added here must also be serializable.
    /// </summary>
    [Serializable]
    //自定义护理文件主表模型类
    /// <summary>
    /// 数据访问对象:微血糖护理记录单
    /// </summary>
    public class clsMiniBloodSugarChkValue_GX : clsTrackRecordContent
    {
        /// <summary>
        /// 空腹或早餐前
        /// </summary>
        public string m_strCONTENT_LIMOSIS = string.Empty;
        /// <summary>
        /// 早餐后2H
        /// </summary>
        public string m_strCONTENT_BREAKFAST2H = string.Empty;
        /// <summary>
        /// 午餐前11:00
        /// </summary>
        public string m_strCONTENT_BEFORELUNCH11AM = string.Empty;
        /// <summary>
        /// 午餐后2H
        /// </summary>
        public string m_strCONTENT_AFTERLUNCH2H = string.Empty;
        /// <summary>
        /// 晚餐前5:00
        /// </summary>
        public string m_strCONTENT_BEFORESUPPER5PM = string.Empty;
        /// <summary>
        /// 等时0:00
        /// </summary>
        public string m_strCONTENT_WEEHOURS0AM = string.Empty;
        /// <summary>
        /// 等时3:00
        /// </summary>
        public string m_strCONTENT_WEEHOURS3AM = string.Empty;
        /// <summary>
        /// 随机
        /// </summary>
        public string m_strCONTENT_RANDOM = string.Empty;
        /// <summary>
        /// Values for the two custom columns, matched by number to m_strCustom1Name and
        /// m_strCustom2Name below. Like the timed readings above, they have no XML or _Right
        /// partner; only the m_strBloodSugar group has those.
        /// </summary>
        public string m_strCustom1Content = string.Empty;
        public string m_strCustom2Content = string.Empty;
        /// <summary>
        /// 自定义1名称
        /// </summary>
        public string m_strCustom1Name = string.Empty;
        /// <summary>
        /// 自定义2名称
        /// </summary>
        public string m_strCustom2Name = string.Empty;

        /// <summary>
        /// 血糖值
        /// </summary>
        public string m_strBloodSugar_Right = string.Empty;
        /// <summary>
        /// 血糖值
        /// </summary>
        public string m_strBloodSugar = string.Empty;
        /// <summary>
        /// 血糖值XML
        /// </summary>
        public string m_strBloodSugarXML = string.Empty;


        /// <summary>
        /// 肉食类型
        /// </summary>
        public string m_strMeatType = string.Empty;

        /// <summary>
        /// 描述
        /// </summary>
        public string m_strDescription = string.Empty;

    }
}

using System;

namespace jalmeDor.Emr.ValueObject
{
    //TYPE:OBJECT
    /// <summary>
    /// 类型：健教信息数据对象
    /// 对象名称:NursingRecordEductionInfo
    /// </summary>
    [Serializable]
    public class clsNurseRecordEductionInfo
    {
        /// <summary>
        /// 外键
        /// </summary>
        public string m_strFORMID = string.Empty;

        /// <summary>
        /// 健康教育类型
        /// </summary>
        public string m_strEDUCTION_KIND = string.Empty;

        /// <summary>
        /// 健教内容
        /// </summary>
        public string m_strEDUCTION_METE = string.Empty;

        /// <summary>
        /// 颜色
        /// </summary>
        public string m_strEDUCTION_COLOR = string.Empty;
    }

    /// <summary>
    /// 类型：护理项目信息数据对象
    /// 对象名称:clsNurseRecordInpectInfo
    /// </summary>
    [Serializable]
    public class clsNurseRecordInpectInfo
    {
        /// <summary>
        /// 外键
        /// </summary>
        public string m_strFORMID = string.Empty;

        /// <summary>
        /// 护理项目类型
        /// </summary>
        public string m_strINPECT_KIND = string.Empty;

        /// <summary>
        /// 护理项目内容
        /// </summary>
        public string m_strINPECT_METE = string.Empty;
    }
}

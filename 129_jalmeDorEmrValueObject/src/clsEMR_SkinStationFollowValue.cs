using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 产房皮肤及肛管情况
    /// </summary>
    [Serializable]
    public class clsEMR_SkinStationFollowValue : clsTrackRecordContent
    {
        #region "属性"
        /// <summary>
        /// 按摩背部
        /// </summary>
        public string m_strPRESSBODY_VCHR = string.Empty;

        #region XML
        /// <summary>
        ///数据类型
        ///按摩背部DB存储XML文本
        /// </summary>
        public string m_strPRESSBODY_XML = string.Empty;
        #endregion

        #region 显示对象信息
        /// <summary>
        /// 按摩背部DB显示对象信息
        /// </summary>
        public string m_strPRESSBODY_RIGHT = string.Empty;
        #endregion

        /// <summary>
        /// 会阴形状
        /// </summary>
        public string m_strFORMAL_VCHR = string.Empty;
        #region XML
        /// <summary>
        ///数据类型
        ///会阴形状DB存储XML文本
        /// </summary>
        public string m_strFORMAL_XML = string.Empty;
        #endregion

        #region 显示对象信息
        /// <summary>
        /// 会阴形状DB显示对象信息
        /// </summary>
        public string m_strFORMAL_RIGHT = string.Empty;
        #endregion

        /// <summary>
        /// 发红
        /// </summary>
        public string m_strFAHONG_VCHR = string.Empty;
        #region XML
        /// <summary>
        ///发红DB存储XML文本
        /// </summary>
        public string m_strFAHONG_XML = string.Empty;
        #endregion

        #region 显示对象信息
        /// <summary>
        /// 发红DB显示对象信息
        /// </summary>
        public string m_strFAHONG_RIGHT = string.Empty;
        #endregion

        /// <summary>
        /// 水泡
        /// </summary>
        public string m_strSHUIPAO_VCHR = string.Empty;
        #region XML
        /// <summary>
        ///水泡DB存储XML文本
        /// </summary>
        public string m_strSHUIPAO_XML = string.Empty;
        #endregion

        #region 显示对象信息
        /// <summary>
        /// 水泡DB显示对象信息
        /// </summary>
        public string m_strSHUIPAO_RIGHT = string.Empty;
        #endregion

        /// <summary>
        /// 破溃
        /// </summary>
        public string m_strPOSHUEN_VCHR = string.Empty;
        #region XML
        /// <summary>
        ///破溃DB存储XML文本
        /// </summary>
        public string m_strPOSHUEN_XML = string.Empty;
        #endregion

        #region 显示对象信息
        /// <summary>
        /// 破溃DB显示对象信息
        /// </summary>
        public string m_strPOSHUEN_RIGHT = string.Empty;
        #endregion

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strREMARK_VCHR = string.Empty;
        #region XML
        /// <summary>
        ///备注DB存储XML文本
        /// </summary>
        public string m_strREMARK_XML = string.Empty;
        #endregion

        #region 显示对象信息
        /// <summary>
        /// 备注DB显示对象信息
        /// </summary>
        public string m_strREMARK_RIGHT = string.Empty;
        #endregion
        #endregion
    }
}

using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 记录内容
    /// </summary>
    [Serializable]
    public class clsGastNurse_VO : clsTrackRecordContent
    {
        #region"属性"
        #region "XML"
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR = string.Empty;

        /// <summary>
        /// 体温DB存储XML文本
        /// </summary>
        public string m_strTEMPERATURE_XML = string.Empty;

        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_VCHR = string.Empty;

        /// <summary>
        /// 脉搏DB存储XML文本
        /// </summary>
        public string m_strPULSE_XML = string.Empty;

        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHING_VCHR = string.Empty;

        /// <summary>
        /// 呼吸DB存储XML文本
        /// </summary>
        public string m_strBREATHING_XML = string.Empty;

        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESS_VCHR = string.Empty;

        /// <summary>
        /// 血压DB存储XML文本
        /// </summary>
        public string m_strBLOODPRESS_XML = string.Empty;

        /// <summary>
        /// 神志
        /// </summary>
        public string m_strCONSCIOUS_VCHR = string.Empty;

        /// <summary>
        /// 神志DB存储XML文本
        /// </summary>
        public string m_strCONSCIOUS_XML = string.Empty;

        /// <summary>
        /// T/N入液
        /// </summary>
        public string m_strTNBLOOD_VCHR = string.Empty;

        /// <summary>
        /// T/N入液DB存储XML文本
        /// </summary>
        public string m_strTNBLOOD_XML = string.Empty;

        /// <summary>
        /// T/N入液
        /// </summary>
        public string m_strTNIQUID_VCHR = string.Empty;

        /// <summary>
        /// T/N入液DB存储XML文本
        /// </summary>
        public string m_strTNIQUID_XML = string.Empty;

        /// <summary>
        /// 口服
        /// </summary>
        public string m_strORAL_VCHR = string.Empty;

        /// <summary>
        /// 口服DB存储XML文本
        /// </summary>
        public string m_strORAL_XML = string.Empty;

        /// <summary>
        /// 尿量
        /// </summary>
        public string m_strURINE_VCHR = string.Empty;

        /// <summary>
        /// 尿量DB存储XML文本
        /// </summary>
        public string m_strURINE_XML = string.Empty;

        /// <summary>
        /// 鼻饲
        /// </summary>
        public string m_strNASOTUBE_VCHR = string.Empty;

        /// <summary>
        /// 鼻饲DB存储XML文本
        /// </summary>
        public string m_strNASOTUBE_XML = string.Empty;

        /// <summary>
        /// 大便（天数/或小便次数）
        /// </summary>
        public string m_strSHIT_VCHR = string.Empty;

        /// <summary>
        /// 大便（天数/或小便次数）DB存储XML文本
        /// </summary>
        public string m_strSHIT_XML = string.Empty;

        /// <summary>
        /// 引流量
        /// </summary>
        public string m_strYINLIU_VCHR = string.Empty;

        /// <summary>
        /// 引流量DB存储XML文本
        /// </summary>
        public string m_strYINLIU_XML = string.Empty;

        /// <summary>
        /// 腹通气
        /// </summary>
        public string m_strFUTONG_VCHR = string.Empty;

        /// <summary>
        /// 腹通气DB存储XML文本
        /// </summary>
        public string m_strFUTONG_XML = string.Empty;

        /// <summary>
        /// 疼痛
        /// </summary>
        public string m_strPAIN_VCHR = string.Empty;

        /// <summary>
        /// 疼痛DB存储XML文本
        /// </summary>
        public string m_strPAIN_XML = string.Empty;

        /// <summary>
        /// 伤口
        /// </summary>
        public string m_strDRESSING_VCHR = string.Empty;

        /// <summary>
        /// 伤口DB存储XML文本
        /// </summary>
        public string m_strDRESSING_XML = string.Empty;

        /// <summary>
        /// 腹腔管
        /// </summary>
        public string m_strABDOMINAL_VCHR = string.Empty;

        /// <summary>
        /// 腹腔管DB存储XML文本
        /// </summary>
        public string m_strABDOMINAL_XML = string.Empty;

        /// <summary>
        /// 排气
        /// </summary>
        public string m_strPAIQI_VCHR = string.Empty;

        /// <summary>
        /// 排气DB存储XML文本
        /// </summary>
        public string m_strPAIQI_XML = string.Empty;

        /// <summary>
        /// 吸氧
        /// </summary>
        public string m_strINOXYGEN_VCHR = string.Empty;

        /// <summary>
        /// 吸氧DB存储XML文本
        /// </summary>
        public string m_strINOXYGEN_XML = string.Empty;

        /// <summary>
        /// 自定义1
        /// </summary>
        public string m_strCUSTOM1_VCHR = string.Empty;

        /// <summary>
        /// 自定义1DB存储XML文本
        /// </summary>
        public string m_strCUSTOM1_XML = string.Empty;

        /// <summary>
        /// 自定义2
        /// </summary>
        public string m_strCUSTOM2_VCHR = string.Empty;

        /// <summary>
        /// 自定义2DB存储XML文本
        /// </summary>
        public string m_strCUSTOM2_XML = string.Empty;

        /// <summary>
        /// 自定义3
        /// </summary>
        public string m_strCUSTOM3_VCHR = string.Empty;

        /// <summary>
        /// 自定义3DB存储XML文本
        /// </summary>
        public string m_strCUSTOM3_XML = string.Empty;

        /// <summary>
        /// 护理记录
        /// </summary>
        public string m_strDISRECORD_VCHR = string.Empty;

        /// <summary>
        /// 护理记录DB存储XML文本
        /// </summary>
        public string m_strDISRECORD_XML = string.Empty;

        /// <summary>
        /// 自定义1名称
        /// </summary>
        public string m_strCUSTOM1_NAME = string.Empty;

        /// <summary>
        /// 自定义2名称
        /// </summary>
        public string m_strCUSTOM2_NAME = string.Empty;

        /// <summary>
        /// 自定义3名称
        /// </summary>
        public string m_strCUSTOM3_NAME = string.Empty;
        #endregion

        #region "RIGHT"
        /// <summary>
        /// 体温DB显示对象信息
        /// </summary>
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        /// <summary>
        /// 脉搏DB显示对象信息
        /// </summary>
        public string m_strPULSE_RIGHT = string.Empty;
        /// <summary>
        /// 呼吸DB显示对象信息
        /// </summary>
        public string m_strBREATHING_RIGHT = string.Empty;
        /// <summary>
        /// 血压DB显示对象信息
        /// </summary>
        public string m_strBLOODPRESS_RIGHT = string.Empty;
        /// <summary>
        ///神志DB显示对象信息
        /// </summary>
        public string m_strCONSCIOUS_RIGHT = string.Empty;
        /// <summary>
        /// T/N入液DB显示对象信息
        /// </summary>
        public string m_strTNBLOOD_RIGHT = string.Empty;

        /// <summary>
        /// T/N入液DB显示对象信息
        /// </summary>
        public string m_strTNIQUID_RIGHT = string.Empty;
        /// <summary>
        /// 口服DB显示对象信息
        /// </summary>
        public string m_strORAL_RIGHT = string.Empty;
        /// <summary>
        /// 尿量DB显示对象信息
        /// </summary>
        public string m_strURINE_RIGHT = string.Empty;
        /// <summary>
        ///鼻饲DB显示对象信息
        /// </summary>
        public string m_strNASOTUBE_RIGHT = string.Empty;
        /// <summary>
        ///大便（天数/或小便次数）DB显示对象信息
        /// </summary>
        public string m_strSHIT_RIGHT = string.Empty;
        /// <summary>
        ///引流量DB显示对象信息
        /// </summary>
        public string m_strYINLIU_RIGHT = string.Empty;
        /// <summary>
        /// 腹通气DB显示对象信息
        /// </summary>
        public string m_strFUTONG_RIGHT = string.Empty;
        /// <summary>
        /// 疼痛DB显示对象信息
        /// </summary>
        public string m_strPAIN_RIGHT = string.Empty;
        /// <summary>
        /// 伤口DB显示对象信息
        /// </summary>
        public string m_strDRESSING_RIGHT = string.Empty;
        /// <summary>
        ///腹腔管DB显示对象信息
        /// </summary>
        public string m_strABDOMINAL_RIGHT = string.Empty;
        /// <summary>
        /// 排气DB显示对象信息
        /// </summary>
        public string m_strPAIQI_RIGHT = string.Empty;
        /// <summary>
        /// 吸氧DB显示对象信息
        /// </summary>
        public string m_strINOXYGEN_RIGHT = string.Empty;
        /// <summary>
        ///自定义1DB显示对象信息
        /// </summary>
        public string m_strCUSTOM1_RIGHT = string.Empty;
        /// <summary>
        ///自定义2DB显示对象信息
        /// </summary>
        public string m_strCUSTOM2_RIGHT = string.Empty;
        /// <summary>
        ///自定义3DB显示对象信息
        /// </summary>
        public string m_strCUSTOM3_RIGHT = string.Empty;
        /// <summary>
        ///护理记录DB显示对象信息
        /// </summary>
        public string m_strDISRECORD_RIGHT = string.Empty;
        #endregion

        #endregion
    }
}

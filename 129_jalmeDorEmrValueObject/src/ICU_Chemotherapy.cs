namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// Every observation here has three fields. The _VCHR value and _XML form sit together, while
    /// the _RIGHT form is declared later in the matching 标化 region. Keep all three in step when
    /// adding, removing or renaming an item. All fields start as string.Empty.
    /// </summary>
    [Serializable]
    public class clsChemotherapy_VO : clsTrackRecordContent
    {
        #region//神志等
        /// <summary xml:lang="zh-cn">
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR = string.Empty;
        /// <summary>
        /// The _RIGHT partner of this XML field sits in the 神志等标化 region further down.
        /// </summary>
        public string m_strTEMPERATURE_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 脉率
        /// </summary>
        public string m_strPULSE_VCHR = string.Empty;
        public string m_strPULSE_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        ///呼吸 
        /// </summary>
        public string m_strBREATHING_VCHR = string.Empty;
        public string m_strBREATHING_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 血压
        /// </summary>
        public string m_strBLOODPRESS_VCHR = string.Empty;
        public string m_strBLOODPRESS_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 神志等
        /// </summary>
        public string m_strCONSCIOUS_VCHR = string.Empty;
        public string m_strCONSCIOUS_XML = string.Empty;
        #endregion
        #region//入量
        /// <summary xml:lang="zh-cn">
        /// 输血量
        /// </summary>
        public string m_strTNBLOOD_VCHR = string.Empty;
        /// <summary>
        /// Intake items pair with their _RIGHT fields in the 入量标化 region.
        /// </summary>
        public string m_strTNBLOOD_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 输液量
        /// </summary>
        public string m_strTNQUID_VCHR = string.Empty;
        public string m_strTNQUID_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 口服量
        /// </summary>
        public string m_strORAL_VCHR = string.Empty;
        public string m_strORAL_XML = string.Empty;
        #endregion
        #region//出量
        /// <summary xml:lang="zh-cn">
        /// 小便量
        /// </summary>
        public string m_strURINE_VCHR = string.Empty;
        /// <summary>
        /// Output items pair with their _RIGHT fields in the 出量标化 region.
        /// </summary>
        public string m_strURINE_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 呕吐量
        /// </summary>
        public string m_strVOMIT_VCHR = string.Empty;
        public string m_strVOMIT_XML = string.Empty;
        #endregion
        #region//自定义

        /// <summary xml:lang="zh-cn">
        /// 自定义
        /// </summary>
        public string m_strOUTCUSTOM1_VCHR = string.Empty;
        /// <summary>
        /// The output custom slot also has a _NAME field in the 自定义显示内容 region and a _RIGHT field
        /// in its own 标化 region. That makes four fields per slot.
        /// </summary>
        public string m_strOUTCUSTOM1_XML = string.Empty;

        #endregion
        #region//药物毒性反应观察
        /// <summary xml:lang="zh-cn">
        /// 恶心呕吐
        /// </summary>
        public string m_strSICCHASIA_VCHR = string.Empty;
        /// <summary>
        /// Toxicity items pair with their _RIGHT fields in the 药物毒性反应观察标化 region.
        /// </summary>
        public string m_strSICCHASIA_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 腹痛
        /// </summary>
        public string m_strCELIODYNIA_VCHR = string.Empty;
        public string m_strCELIODYNIA_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        ///口腔粘膜损伤 
        /// </summary>
        public string m_strORALMUCOSA_VCHR = string.Empty;
        public string m_strORALMUCOSA_XML = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 四肢瘫痪
        /// </summary>
        public string m_strLIMBSPARALYSIS_VCHR = string.Empty;
        public string m_strLIMBSPARALYSIS_XML = string.Empty;
        #endregion

        #region//自定义

        /// <summary xml:lang="zh-cn">
        /// 自定义
        /// </summary>
        public string m_strCUSTOM1_VCHR = string.Empty;
        /// <summary>
        /// Each CUSTOMn slot spreads over three regions: value and XML here, _NAME below, and
        /// _RIGHT near the end. The slot number is the only link between them.
        /// </summary>
        public string m_strCUSTOM1_XML = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 自定义
        /// </summary>
        public string m_strCUSTOM2_VCHR = string.Empty;
        public string m_strCUSTOM2_XML = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 自定义
        /// </summary>
        public string m_strCUSTOM3_VCHR = string.Empty;
        public string m_strCUSTOM3_XML = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 自定义
        /// </summary>
        public string m_strCUSTOM4_VCHR = string.Empty;
        /// <summary>
        /// This is the last of the four CUSTOM slots. A fifth needs a _VCHR, _XML, _NAME and _RIGHT
        /// field.
        /// </summary>
        public string m_strCUSTOM4_XML = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 特殊项目
        /// </summary>
        public string m_strSPECIAL_VCHR = string.Empty;
        /// <summary>
        /// The special item has a _RIGHT field but no _NAME field.
        /// </summary>
        public string m_strSPECIAL_XML = string.Empty;

        #region//自定义显示内容
        /// <summary xml:lang="zh-cn">
        /// 自定义内容
        /// </summary>
        public string m_strCUSTOM1_NAME = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 自定义内容
        /// </summary>
        public string m_strCUSTOM2_NAME = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 自定义内容
        /// </summary>
        public string m_strCUSTOM3_NAME = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 自定义内容
        /// </summary>
        public string m_strCUSTOM4_NAME = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 自定义内容
        /// </summary>
        public string m_strOUTCUSTOM1_NAME = string.Empty;
        #endregion

        #endregion

        #region//神志等标化
        /// <summary xml:lang="zh-cn">
        /// 体温标化
        /// </summary>
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 脉率标化
        /// </summary>
        public string m_strPULSE_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        ///呼吸 标化
        /// </summary>
        public string m_strBREATHING_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 血压标化
        /// </summary>
        public string m_strBLOODPRESS_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 神志等标化
        /// </summary>
        public string m_strCONSCIOUS_RIGHT = string.Empty;
        #endregion
        #region//入量标化
        /// <summary xml:lang="zh-cn">
        /// 输血量标化
        /// </summary>
        public string m_strTNBLOOD_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 输液量标化
        /// </summary>
        public string m_strTNQUID_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 口服量标化
        /// </summary>
        public string m_strORAL_RIGHT = string.Empty;
        #endregion
        #region//出量标化
        /// <summary xml:lang="zh-cn">
        /// 小便量标化
        /// </summary>
        public string m_strURINE_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 呕吐量标化
        /// </summary>
        public string m_strVOMIT_RIGHT = string.Empty;
        #endregion
        #region//自定义标化

        /// <summary xml:lang="zh-cn">
        /// 自定义标化
        /// </summary>
        public string m_strOUTCUSTOM1_RIGHT = string.Empty;

        #endregion
        #region//药物毒性反应观察标化
        /// <summary xml:lang="zh-cn">
        /// 恶心呕吐标化
        /// </summary>
        public string m_strSICCHASIA_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 腹痛标化
        /// </summary>
        public string m_strCELIODYNIA_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        ///口腔粘膜损伤 标化
        /// </summary>
        public string m_strORALMUCOSA_RIGHT = string.Empty;
        /// <summary xml:lang="zh-cn">
        /// 四肢瘫痪标化
        /// </summary>
        public string m_strLIMBSPARALYSIS_RIGHT = string.Empty;
        #endregion

        #region//自定义标化

        /// <summary xml:lang="zh-cn">
        /// 自定义标化
        /// </summary>
        public string m_strCUSTOM1_RIGHT = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 自定义标化
        /// </summary>
        public string m_strCUSTOM2_RIGHT = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 自定义标化
        /// </summary>
        public string m_strCUSTOM3_RIGHT = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 自定义标化
        /// </summary>
        public string m_strCUSTOM4_RIGHT = string.Empty;

        /// <summary xml:lang="zh-cn">
        /// 特殊项目标化
        /// </summary>
        public string m_strSPECIAL_RIGHT = string.Empty;

        #endregion

    }
    /// <summary xml:lang="zh-cn">
    /// “放疗、化疗后护理记录表（内容）”数据类。
    /// </summary>
    [Serializable]
    public class clsChemotherapy_DataInfo : clsTransDataInfo
    {
        /// <summary xml:lang="zh-cn">
        ///“放疗、化疗后护理记录表（内容）”数据数组。
        /// </summary>
        public clsChemotherapy_VO[] m_objRecordArr;
        /// <summary>
        /// This is a second array of the same value type. Both arrays have no initializer, so
        /// either may be null, and nothing here ties their lengths together.
        /// </summary>
        public clsChemotherapy_VO[] m_objDetailArr;
    }

}

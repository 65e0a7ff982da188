using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 缩血管药护理记录（JSON）
    /// </summary>
    [Serializable]
    public class clsVesselShrinkRecord_VO : clsTrackRecordContent
    {
        #region 数据库对应属性
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR = string.Empty;
        /// <summary>
        /// Each value field has an _XML companion directly below it and a _RIGHT twin in the 右侧文本
        /// region. An item added here needs all three.
        /// </summary>
        public string m_strTEMPERATURE_XML = string.Empty;
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_VCHR = string.Empty;
        public string m_strPULSE_XML = string.Empty;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHING_VCHR = string.Empty;
        public string m_strBREATHING_XML = string.Empty;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESS_VCHR = string.Empty;
        /// <summary>
        /// Blood pressure is a single string here, not split into systolic and diastolic as in the
        /// intensive-care record.
        /// </summary>
        public string m_strBLOODPRESS_XML = string.Empty;
        /// <summary>
        /// 意识
        /// </summary>
        public string m_strCONSCIOUS_VCHR = string.Empty;
        public string m_strCONSCIOUS_XML = string.Empty;
        /// <summary>
        /// 输血量
        /// </summary>
        public string m_strTNBLOOD_VCHR = string.Empty;
        /// <summary>
        /// Intake (blood, infusion, oral) and output (urine, custom) items are separate strings.
        /// This record stores no intake or output total.
        /// </summary>
        public string m_strTNBLOOD_XML = string.Empty;
        /// <summary>
        /// 输液量
        /// </summary>
        public string m_strTNIQUID_VCHR = string.Empty;
        public string m_strTNIQUID_XML = string.Empty;
        /// <summary>
        /// 口服量
        /// </summary>
        public string m_strORAL_VCHR = string.Empty;
        public string m_strORAL_XML = string.Empty;
        /// <summary>
        /// 尿量ml
        /// </summary>
        public string m_strURINE_VCHR = string.Empty;
        public string m_strURINE_XML = string.Empty;
        /// <summary>
        /// 自订出量项目
        /// </summary>
        public string m_strOUTCUSTOM1_VCHR = string.Empty;
        /// <summary>
        /// There are two custom output slots, each labelled per record by m_strOUTCUSTOM1_NAME or
        /// m_strOUTCUSTOM2_NAME.
        /// </summary>
        public string m_strOUTCUSTOM1_XML = string.Empty;
        /// <summary>
        /// 自订出量项目
        /// </summary>
        public string m_strOUTCUSTOM2_VCHR = string.Empty;
        public string m_strOUTCUSTOM2_XML = string.Empty;
        /// <summary>
        /// 肢体肿胀
        /// </summary>
        public string m_strLIMBSWELLING_VCHR = string.Empty;
        /// <summary>
        /// Limb swelling, tremble, pain and dressing belong only to this sheet. The fields above
        /// share their names with clsAbdominalAneurysmRecord_VO.
        /// </summary>
        public string m_strLIMBSWELLING_XML = string.Empty;
        /// <summary>
        /// 震颤
        /// </summary>
        public string m_strTREMBLE_VCHR = string.Empty;
        public string m_strTREMBLE_XML = string.Empty;
        /// <summary>
        /// 疼痛
        /// </summary>
        public string m_strPAIN_VCHR = string.Empty;
        public string m_strPAIN_XML = string.Empty;
        /// <summary>
        /// 敷料
        /// </summary>
        public string m_strDRESSING_VCHR = string.Empty;
        public string m_strDRESSING_XML = string.Empty;
        /// <summary>
        /// 自定义血压
        /// </summary>
        public string m_strCUSTOM1_VCHR = string.Empty;
        /// <summary>
        /// CUSTOM1 to CUSTOM4 each take their label from the _NAME field with the same number.
        /// </summary>
        public string m_strCUSTOM1_XML = string.Empty;
        /// <summary>
        /// 自定义入量项目
        /// </summary>
        public string m_strCUSTOM2_VCHR = string.Empty;
        public string m_strCUSTOM2_XML = string.Empty;
        /// <summary>
        /// 自定义尿量
        /// </summary>
        public string m_strCUSTOM3_VCHR = string.Empty;
        public string m_strCUSTOM3_XML = string.Empty;
        /// <summary>
        /// 自定义肢体肿胀
        /// </summary>
        public string m_strCUSTOM4_VCHR = string.Empty;
        public string m_strCUSTOM4_XML = string.Empty;
        /// <summary>
        /// 特殊护理
        /// </summary>
        public string m_strSPECIAL_VCHR = string.Empty;
        /// <summary>
        /// Every field starts as string.Empty, so an item that is never filled reads as empty
        /// rather than null unless a caller assigns null.
        /// </summary>
        public string m_strSPECIAL_XML = string.Empty;
        /// <summary>
        /// 入量自定义文本
        /// </summary>
        public string m_strCUSTOM1_NAME = string.Empty;
        /// <summary>
        /// 血压系列自定义文本
        /// </summary>
        public string m_strCUSTOM2_NAME = string.Empty;
        /// <summary>
        /// 尿量自定义文本
        /// </summary>
        public string m_strCUSTOM3_NAME = string.Empty;
        /// <summary>
        /// 输液自定义文本
        /// </summary>
        public string m_strCUSTOM4_NAME = string.Empty;
        /// <summary>
        /// 出量自定义文本
        /// </summary>
        public string m_strOUTCUSTOM1_NAME = string.Empty;
        /// <summary>
        /// 出量自定义文本
        /// </summary>
        public string m_strOUTCUSTOM2_NAME = string.Empty;
        #endregion

        #region 右侧文本
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_RIGHT = string.Empty;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strBREATHING_RIGHT = string.Empty;
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESS_RIGHT = string.Empty;
        /// <summary>
        /// 意识
        /// </summary>
        public string m_strCONSCIOUS_RIGHT = string.Empty;
        /// <summary>
        /// 输血量
        /// </summary>
        public string m_strTNBLOOD_RIGHT = string.Empty;
        /// <summary>
        /// 输液量
        /// </summary>
        public string m_strTNIQUID_RIGHT = string.Empty;
        /// <summary>
        /// 口服量
        /// </summary>
        public string m_strORAL_RIGHT = string.Empty;
        /// <summary>
        /// 尿量ml
        /// </summary>
        public string m_strURINE_RIGHT = string.Empty;
        /// <summary>
        /// 自订出量项目
        /// </summary>
        public string m_strOUTCUSTOM1_RIGHT = string.Empty;
        /// <summary>
        /// 自订出量项目
        /// </summary>
        public string m_strOUTCUSTOM2_RIGHT = string.Empty;
        /// <summary>
        /// 肢体肿胀
        /// </summary>
        public string m_strLIMBSWELLING_RIGHT = string.Empty;
        /// <summary>
        /// 震颤
        /// </summary>
        public string m_strTREMBLE_RIGHT = string.Empty;
        /// <summary>
        /// 疼痛
        /// </summary>
        public string m_strPAIN_RIGHT = string.Empty;
        /// <summary>
        /// 敷料
        /// </summary>
        public string m_strDRESSING_RIGHT = string.Empty;
        /// <summary>
        /// 自定义血压
        /// </summary>
        public string m_strCUSTOM1_RIGHT = string.Empty;
        /// <summary>
        /// 自定义入量项目
        /// </summary>
        public string m_strCUSTOM2_RIGHT = string.Empty;
        /// <summary>
        /// 自定义尿量
        /// </summary>
        public string m_strCUSTOM3_RIGHT = string.Empty;
        /// <summary>
        /// 自定义肢体肿胀
        /// </summary>
        public string m_strCUSTOM4_RIGHT = string.Empty;
        /// <summary>
        /// 特殊护理
        /// </summary>
        public string m_strSPECIAL_RIGHT = string.Empty;
        #endregion
    }

    /// <summary>
    /// The record and detail arrays share the VO type and start null. Nothing here links their
    /// lengths or their order.
    /// </summary>
    [Serializable]
    public class clsVesselShrinkRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 记录信息
        /// </summary>
        public clsVesselShrinkRecord_VO[] m_objRecordArr;

        /// <summary>
        /// 细节信息
        /// </summary>
        public clsVesselShrinkRecord_VO[] m_objDetailArr;
    }
}

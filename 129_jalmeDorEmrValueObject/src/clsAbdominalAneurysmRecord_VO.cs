using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 腹主动脉瘤护理记录（JSON）
    /// </summary>
    [Serializable]
    public class clsAbdominalAneurysmRecord_VO : clsTrackRecordContent
    {
        #region 数据库对应属性
        /// <summary>
        /// 体温
        /// </summary>
        public string m_strTEMPERATURE_VCHR = string.Empty;
        /// <summary>
        /// Every value field has an _XML companion directly below it and a matching _RIGHT field in
        /// the 右侧文本 region. A new item needs all three, in both places.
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
        public string m_strBLOODPRESS_XML = string.Empty;
        /// <summary>
        /// 意识状态
        /// </summary>
        public string m_strCONSCIOUS_VCHR = string.Empty;
        public string m_strCONSCIOUS_XML = string.Empty;
        /// <summary>
        /// 输血量
        /// </summary>
        public string m_strTNBLOOD_VCHR = string.Empty;
        /// <summary>
        /// Intake items (blood, infusion, oral) and output items (urine, stool, custom) are
        /// separate strings. This record has no intake or output total field.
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
        /// 尿量
        /// </summary>
        public string m_strURINE_VCHR = string.Empty;
        public string m_strURINE_XML = string.Empty;
        /// <summary>
        /// 大便量
        /// </summary>
        public string m_strSHIT_VCHR = string.Empty;
        public string m_strSHIT_XML = string.Empty;
        /// <summary>
        /// 自订出量项目
        /// </summary>
        public string m_strOUTCUSTOM1_VCHR = string.Empty;
        /// <summary>
        /// The label for this custom output slot is stored per record in m_strOUTCUSTOM1_NAME.
        /// </summary>
        public string m_strOUTCUSTOM1_XML = string.Empty;
        /// <summary>
        /// 腹痛
        /// </summary>
        public string m_strAbdominalPain_VCHR = string.Empty;
        /// <summary>
        /// The abdomen and limb items from here down to m_strOxygen_XML belong only to this sheet.
        /// The vital-sign and intake/output fields above use the same names as in
        /// clsVesselShrinkRecord_VO.
        /// </summary>
        public string m_strAbdominalPain_XML = string.Empty;
        /// <summary>
        /// 腹部膨隆
        /// </summary>
        public string m_strAbdominalDistension_VCHR = string.Empty;
        public string m_strAbdominalDistension_XML = string.Empty;
        /// <summary>
        /// 足背动脉
        /// </summary>
        public string m_strDorsalisPedisPulse_VCHR = string.Empty;
        public string m_strDorsalisPedisPulse_XML = string.Empty;
        /// <summary>
        /// 四肢温度
        /// </summary>
        public string m_strLimbTemperature_VCHR = string.Empty;
        public string m_strLimbTemperature_XML = string.Empty;
        /// <summary>
        /// 敷料
        /// </summary>
        public string m_strDRESSING_VCHR = string.Empty;
        public string m_strDRESSING_XML = string.Empty;
        /// <summary>
        /// 吸氧
        /// </summary>
        public string m_strOxygen_VCHR = string.Empty;
        public string m_strOxygen_XML = string.Empty;
        /// <summary>
        /// 自订血糖
        /// </summary>
        public string m_strCUSTOM1_VCHR = string.Empty;
        /// <summary>
        /// Each custom slot keeps its label in the _NAME field below with the same number.
        /// </summary>
        public string m_strCUSTOM1_XML = string.Empty;
        /// <summary>
        /// 自订入量项目
        /// </summary>
        public string m_strCUSTOM2_VCHR = string.Empty;
        public string m_strCUSTOM2_XML = string.Empty;
        /// <summary>
        /// 特殊护理
        /// </summary>
        public string m_strSPECIAL_VCHR = string.Empty;
        /// <summary>
        /// An unfilled item stays string.Empty rather than null unless a caller assigns null.
        /// </summary>
        public string m_strSPECIAL_XML = string.Empty;
        /// <summary>
        /// 入量自定义文本
        /// </summary>
        public string m_strCUSTOM1_NAME = string.Empty;
        /// <summary>
        /// 血糖系列自定义文本
        /// </summary>
        public string m_strCUSTOM2_NAME = string.Empty;
        /// <summary>
        /// 出量自定义文本
        /// </summary>
        public string m_strOUTCUSTOM1_NAME = string.Empty;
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
        /// 意识状态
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
        /// 尿量
        /// </summary>
        public string m_strURINE_RIGHT = string.Empty;
        /// <summary>
        /// 大便量
        /// </summary>
        public string m_strSHIT_RIGHT = string.Empty;
        /// <summary>
        /// 自订出量项目
        /// </summary>
        public string m_strOUTCUSTOM1_RIGHT = string.Empty;
        /// <summary>
        /// 腹痛
        /// </summary>
        public string m_strAbdominalPain_RIGHT = string.Empty;
        /// <summary>
        /// 腹部膨隆
        /// </summary>
        public string m_strAbdominalDistension_RIGHT = string.Empty;
        /// <summary>
        /// 足背动脉
        /// </summary>
        public string m_strDorsalisPedisPulse_RIGHT = string.Empty;
        /// <summary>
        /// 四肢温度
        /// </summary>
        public string m_strLimbTemperature_RIGHT = string.Empty;
        /// <summary>
        /// 敷料
        /// </summary>
        public string m_strDRESSING_RIGHT = string.Empty;
        /// <summary>
        /// 吸氧
        /// </summary>
        public string m_strOxygen_RIGHT = string.Empty;
        /// <summary>
        /// 自订血糖
        /// </summary>
        public string m_strCUSTOM1_RIGHT = string.Empty;
        /// <summary>
        /// 自订入量项目
        /// </summary>
        public string m_strCUSTOM2_RIGHT = string.Empty;
        /// <summary>
        /// 特殊护理
        /// </summary>
        public string m_strSPECIAL_RIGHT = string.Empty;
        #endregion
    }

    /// <summary>
    /// The record and detail arrays share the VO type and have no initializer. Both are null until
    /// set, and nothing here requires them to be the same length.
    /// </summary>
    [Serializable]
    public class clsAbdominalAneurysmRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 记录信息
        /// </summary>
        public clsAbdominalAneurysmRecord_VO[] m_objRecordArr;

        /// <summary>
        /// 细节信息
        /// </summary>
        public clsAbdominalAneurysmRecord_VO[] m_objDetailArr;
    }
}

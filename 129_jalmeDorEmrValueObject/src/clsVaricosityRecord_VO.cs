/*
 * Defines the editable nursing row for this record type and a container for arrays of it. Every
 * entry follows one pattern: a _VCHR text, an _XML form and, further down, a _RIGHT form. The
 * custom and out-custom entries also get a _NAME caption. All string fields start as empty
 * strings. The container reuses clsVaricosityRecord_VO for both its record and detail arrays,
 * whereas the nursing record container has a separate detail type.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
#region 编辑区显示
    /// <summary>
    /// 护理记录单值对象
    /// </summary>
    [Serializable]
    public class clsVaricosityRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// The _VCHR and _XML fields of an entry are set independently. Nothing here keeps them
        /// consistent, so code that edits a value has to update both, plus the matching _RIGHT
        /// field further down.
        /// </summary>
        public string m_strTEMPERATURE_VCHR = string.Empty;
        public string m_strTEMPERATURE_XML = string.Empty;
        public string m_strPULSE_VCHR = string.Empty;
        public string m_strPULSE_XML = string.Empty;
        public string m_strBREATHING_VCHR = string.Empty;
        public string m_strBREATHING_XML = string.Empty;
        public string m_strBLOODPRESS_VCHR = string.Empty;
        public string m_strBLOODPRESS_XML = string.Empty;
        public string m_strCONSCIOUS_VCHR = string.Empty;
        public string m_strCONSCIOUS_XML = string.Empty;
        public string m_strTNBLOOD_VCHR = string.Empty;
        public string m_strTNBLOOD_XML = string.Empty;
        public string m_strTNIQUID_VCHR = string.Empty;
        public string m_strTNIQUID_XML = string.Empty;
        public string m_strORAL_VCHR = string.Empty;
        public string m_strORAL_XML = string.Empty;
        public string m_strURINE_VCHR = string.Empty;
        public string m_strURINE_XML = string.Empty;
        public string m_strOUTCUSTOM1_VCHR = string.Empty;
        public string m_strOUTCUSTOM1_XML = string.Empty;
        public string m_strOUTCUSTOM2_VCHR = string.Empty;
        public string m_strOUTCUSTOM2_XML = string.Empty;
        public string m_strLowerLimbVeinRevealed_VCHR = string.Empty;
        public string m_strLowerLimbVeinRevealed_XML = string.Empty;
        public string m_strDRESSING_VCHR = string.Empty;
        public string m_strDRESSING_XML = string.Empty;
        public string m_strElasticBandage_VCHR = string.Empty;
        public string m_strElasticBandage_XML = string.Empty;
        public string m_strPeripheralCirculation_VCHR = string.Empty;
        public string m_strPeripheralCirculation_XML = string.Empty;
        public string m_strCUSTOM1_VCHR = string.Empty;
        public string m_strCUSTOM1_XML = string.Empty;
        public string m_strCUSTOM2_VCHR = string.Empty;
        public string m_strCUSTOM2_XML = string.Empty;
        public string m_strCUSTOM3_VCHR = string.Empty;
        public string m_strCUSTOM3_XML = string.Empty;
        public string m_strCUSTOM4_VCHR = string.Empty;
        public string m_strCUSTOM4_XML = string.Empty;
        public string m_strSPECIAL_VCHR = string.Empty;
        public string m_strSPECIAL_XML = string.Empty;
        //自定义名称
        public string m_strCUSTOM1_NAME= string.Empty;
        public string m_strCUSTOM2_NAME = string.Empty;
        public string m_strCUSTOM3_NAME = string.Empty;
        public string m_strCUSTOM4_NAME = string.Empty;
        /// <summary>
        /// Captions exist for CUSTOM1 to CUSTOM4 and both OUTCUSTOM entries; SPECIAL and the fixed
        /// entries have no caption field here.
        /// </summary>
        public string m_strOUTCUSTOM1_NAME = string.Empty;
        public string m_strOUTCUSTOM2_NAME = string.Empty;

        //新增字段

        public string m_strTEMPERATURE_RIGHT = string.Empty;
        /// <summary>
        /// The _RIGHT fields list the same twenty entries as the _VCHR fields, in the same order. A
        /// new entry therefore needs _VCHR, _XML and _RIGHT fields added in step.
        /// </summary>
        public string m_strPULSE_RIGHT = string.Empty;
        public string m_strBREATHING_RIGHT = string.Empty;
        public string m_strBLOODPRESS_RIGHT = string.Empty;
        public string m_strCONSCIOUS_RIGHT = string.Empty;
        public string m_strTNBLOOD_RIGHT = string.Empty;
        public string m_strTNIQUID_RIGHT = string.Empty;
        public string m_strORAL_RIGHT = string.Empty;
        public string m_strURINE_RIGHT = string.Empty;
        public string m_strOUTCUSTOM1_RIGHT = string.Empty;
        public string m_strOUTCUSTOM2_RIGHT = string.Empty;
        public string m_strLowerLimbVeinRevealed_RIGHT = string.Empty;
        public string m_strDRESSING_RIGHT = string.Empty;
        public string m_strElasticBandage_RIGHT = string.Empty;
        public string m_strPeripheralCirculation_RIGHT = string.Empty;
        public string m_strCUSTOM1_RIGHT = string.Empty;
        public string m_strCUSTOM2_RIGHT = string.Empty;
        public string m_strCUSTOM3_RIGHT = string.Empty;
        public string m_strCUSTOM4_RIGHT = string.Empty;
        public string m_strSPECIAL_RIGHT = string.Empty;
    }
#endregion

#region 整个人体上下文
    /// <summary>
    /// 身体数据
    /// </summary>
    [Serializable]
    public class clsVaricosityRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Both arrays start null, so readers check for null before use; the detail array uses the
        /// same element type as the record array.
        /// </summary>
        public clsVaricosityRecord_VO[] m_objRecordArr = null;
        public clsVaricosityRecord_VO[] m_objDetailArr = null;
        public clsVaricosityRecord_DataInfo()
        { }
    }
#endregion
}

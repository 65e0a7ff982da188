/*
 * Defines the editable nursing row for this record type and a container for arrays of it, with the
 * same _VCHR, _XML and _RIGHT layout as clsVaricosityRecord_VO. The entry set differs: it has
 * PUFF, SKINTEMP, LIMBLEFT, LIMBRIGHT and FOURSPULSE entries and only three custom entries, and it
 * spells its fluid entry TNQUID. The two types declare their fields separately, so nothing here
 * converts one into the other.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    #region 编辑区显示
    /// <summary>
    /// 护理记录单值对象
    /// </summary>
    [Serializable]
    public class clsVeinRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// Each _VCHR string has an _XML partner that is set separately, so edits have to keep both
        /// in line with the matching _RIGHT field.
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
        /// <summary>
        /// Named TNQUID here, so code written against the varicosity record's TNIQUID field names
        /// does not carry over to this type.
        /// </summary>
        public string m_strTNQUID_VCHR = string.Empty;
        public string m_strTNQUID_XML = string.Empty;
        public string m_strORAL_VCHR = string.Empty;
        public string m_strORAL_XML = string.Empty;
        public string m_strURINE_VCHR = string.Empty;
        public string m_strURINE_XML = string.Empty;
        public string m_strOUTCUSTOM1_VCHR = string.Empty;
        public string m_strOUTCUSTOM1_XML = string.Empty;
        public string m_strOUTCUSTOM2_VCHR = string.Empty;
        public string m_strOUTCUSTOM2_XML = string.Empty;
        public string m_strPUFF_VCHR = string.Empty;
        public string m_strPUFF_XML = string.Empty;
        public string m_strSKINTEMP_VCHR = string.Empty;
        public string m_strSKINTEMP_XML = string.Empty;
        public string m_strLIMBLEFT_VCHR = string.Empty;
        public string m_strLIMBLEFT_XML = string.Empty;
        public string m_strLIMBRIGHT_VCHR = string.Empty;
        public string m_strLIMBRIGHT_XML = string.Empty;
        public string m_strFOURSPULSE_VCHR = string.Empty;
        public string m_strFOURSPULSE_XML = string.Empty;
        public string m_strCUSTOM1_VCHR = string.Empty;
        public string m_strCUSTOM1_XML = string.Empty;
        public string m_strCUSTOM2_VCHR = string.Empty;
        public string m_strCUSTOM2_XML = string.Empty;
        public string m_strCUSTOM3_VCHR = string.Empty;
        public string m_strCUSTOM3_XML = string.Empty;
        public string m_strSPECIAL_VCHR = string.Empty;
        public string m_strSPECIAL_XML = string.Empty;
        //自定义名称
        public string m_strCUSTOM1_NAME=string.Empty;
        public string m_strCUSTOM2_NAME = string.Empty;
        public string m_strCUSTOM3_NAME = string.Empty;
        /// <summary>
        /// Captions exist only for CUSTOM1 to CUSTOM3 and both OUTCUSTOM entries; SPECIAL and the
        /// fixed entries have none.
        /// </summary>
        public string m_strOUTCUSTOM1_NAME = string.Empty;
        public string m_strOUTCUSTOM2_NAME = string.Empty;
        //新增字段
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        /// <summary>
        /// The _RIGHT fields cover the same twenty entries as the _VCHR fields, in the same order.
        /// Adding an entry means adding all three forms together.
        /// </summary>
        public string m_strPULSE_RIGHT = string.Empty;
        public string m_strBREATHING_RIGHT = string.Empty;
        public string m_strBLOODPRESS_RIGHT = string.Empty;
        public string m_strCONSCIOUS_RIGHT = string.Empty;
        public string m_strTNBLOOD_RIGHT = string.Empty;
        public string m_strTNQUID_RIGHT = string.Empty;
        public string m_strORAL_RIGHT = string.Empty;
        public string m_strURINE_RIGHT = string.Empty;
        public string m_strOUTCUSTOM1_RIGHT = string.Empty;
        public string m_strOUTCUSTOM2_RIGHT = string.Empty;
        public string m_strPUFF_RIGHT = string.Empty;
        public string m_strSKINTEMP_RIGHT = string.Empty;
        public string m_strLIMBLEFT_RIGHT = string.Empty;
        public string m_strLIMBRIGHT_RIGHT = string.Empty;
        public string m_strFOURSPULSE_RIGHT = string.Empty;
        public string m_strCUSTOM1_RIGHT = string.Empty;
        public string m_strCUSTOM2_RIGHT = string.Empty;
        public string m_strCUSTOM3_RIGHT = string.Empty;
        public string m_strSPECIAL_RIGHT = string.Empty;
    }
    #endregion

    #region 整个人体上下文
    /// <summary>
    /// 身体数据
    /// </summary>
    [Serializable]
    public class clsVeinRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Both arrays start null rather than empty, so readers check for null before looping; the
        /// detail array holds the same clsVeinRecord_VO type as the record array.
        /// </summary>
        public clsVeinRecord_VO[] m_objRecordArr = null;
        public clsVeinRecord_VO[] m_objDetailArr = null;
        public clsVeinRecord_DataInfo()
        { }
    }
    #endregion
}

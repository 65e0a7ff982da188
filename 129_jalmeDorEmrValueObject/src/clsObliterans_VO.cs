/*
 * Defines a per-entry content class and a transfer container. The content class stores each of its
 * twenty columns as a _VCHR value and an _XML companion in one region, and the _RIGHT companion in
 * a second region. Five of those columns, three CUSTOM and two OUTCUSTOM, also have a _NAME
 * string. Every string starts as String.Empty. The container carries two arrays of the same entry
 * type, and both start null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 文件名：clsObliterans_VO.cs
    /// 文件功能描述：生命体征概要记录
    /// </summary>
    [System.Serializable]
    public class clsObliterans_VO : clsTrackRecordContent
    {
        #region   Value

        /// <summary>
        /// The value and its _XML companion sit on adjacent lines for each column. The _RIGHT
        /// companion is declared in the later region, so a new column needs additions in both
        /// regions.
        /// </summary>
        public string m_strTEMPERATURE_VCHR = System.String.Empty;
        public string m_strTEMPERATURE_XML = System.String.Empty;
        public string m_strPULSE_VCHR = System.String.Empty;
        public string m_strPULSE_XML = System.String.Empty;
        public string m_strBREATHING_VCHR = System.String.Empty;
        public string m_strBREATHING_XML = System.String.Empty;
        public string m_strBLOODPRESS_VCHR = System.String.Empty;
        public string m_strBLOODPRESS_XML = System.String.Empty;
        public string m_strCONSCIOUS_VCHR = System.String.Empty;
        public string m_strCONSCIOUS_XML = System.String.Empty;
        public string m_strTNBLOOD_VCHR = System.String.Empty;
        public string m_strTNBLOOD_XML = System.String.Empty;
        public string m_strTNQUID_VCHR = System.String.Empty;
        public string m_strTNQUID_XML = System.String.Empty;
        public string m_strORAL_VCHR = System.String.Empty;
        public string m_strORAL_XML = System.String.Empty;
        public string m_strURINE_VCHR = System.String.Empty;
        public string m_strURINE_XML = System.String.Empty;
        /// <summary>
        /// OUTCUSTOM1 and OUTCUSTOM2 are separate from CUSTOM1 to CUSTOM3, and each has its own
        /// _NAME field further down.
        /// </summary>
        public string m_strOUTCUSTOM1_VCHR = System.String.Empty;
        public string m_strOUTCUSTOM1_XML = System.String.Empty;
        public string m_strOUTCUSTOM2_VCHR = System.String.Empty;
        public string m_strOUTCUSTOM2_XML = System.String.Empty;
        public string m_strPUFF_VCHR = System.String.Empty;
        public string m_strPUFF_XML = System.String.Empty;
        public string m_strPAIN_VCHR = System.String.Empty;
        public string m_strPAIN_XML = System.String.Empty;
        public string m_strSKINTEMP_VCHR = System.String.Empty;
        public string m_strSKINTEMP_XML = System.String.Empty;
        public string m_strFOURSPULSE_VCHR = System.String.Empty;
        public string m_strFOURSPULSE_XML = System.String.Empty;
        public string m_strUPTAKERATE_VCHR = System.String.Empty;
        public string m_strUPTAKERATE_XML = System.String.Empty;
        public string m_strCUSTOM1_VCHR = System.String.Empty;
        public string m_strCUSTOM1_XML = System.String.Empty;
        public string m_strCUSTOM2_VCHR = System.String.Empty;
        public string m_strCUSTOM2_XML = System.String.Empty;
        public string m_strCUSTOM3_VCHR = System.String.Empty;
        public string m_strCUSTOM3_XML = System.String.Empty;
        /// <summary>
        /// SPECIAL closes the value region and, unlike the custom columns, has no _NAME field.
        /// </summary>
        public string m_strSPECIAL_VCHR = System.String.Empty;
        public string m_strSPECIAL_XML = System.String.Empty;

        /// <summary>
        /// The five _NAME fields have no _XML or _RIGHT companions. Each starts empty independently
        /// of its column's value, so a value can be present while its name is empty.
        /// </summary>
        public string m_strCUSTOM1_NAME = System.String.Empty;
        public string m_strCUSTOM2_NAME = System.String.Empty;
        public string m_strCUSTOM3_NAME = System.String.Empty;
        public string m_strOUTCUSTOM1_NAME = System.String.Empty;
        public string m_strOUTCUSTOM2_NAME = System.String.Empty;

        #endregion

        #region   数据打印

        /// <summary>
        /// This region holds the _RIGHT member of every column, in the same order as the value
        /// region above, from TEMPERATURE through SPECIAL.
        /// </summary>
        public string m_strTEMPERATURE_RIGHT = System.String.Empty;

        public string m_strPULSE_RIGHT = System.String.Empty;

        public string m_strBREATHING_RIGHT = System.String.Empty;

        public string m_strBLOODPRESS_RIGHT = System.String.Empty;

        public string m_strCONSCIOUS_RIGHT = System.String.Empty;

        public string m_strTNBLOOD_RIGHT = System.String.Empty;

        public string m_strTNQUID_RIGHT = System.String.Empty;

        public string m_strORAL_RIGHT = System.String.Empty;

        public string m_strURINE_RIGHT = System.String.Empty;

        public string m_strOUTCUSTOM1_RIGHT = System.String.Empty;

        public string m_strOUTCUSTOM2_RIGHT = System.String.Empty;

        public string m_strPUFF_RIGHT = System.String.Empty;

        public string m_strPAIN_RIGHT = System.String.Empty;

        public string m_strSKINTEMP_RIGHT = System.String.Empty;

        public string m_strFOURSPULSE_RIGHT = System.String.Empty;

        public string m_strUPTAKERATE_RIGHT = System.String.Empty;

        public string m_strCUSTOM1_RIGHT = System.String.Empty;

        public string m_strCUSTOM2_RIGHT = System.String.Empty;

        public string m_strCUSTOM3_RIGHT = System.String.Empty;

        public string m_strSPECIAL_RIGHT = System.String.Empty;

        #endregion



    }

    /// <summary>
    /// 文件名：clsObliterans_DataInfo.cs
    /// 文件功能描述：生命体征概要记录
    /// </summary>
    [System.Serializable]
    public class clsObliterans_DataInfo : clsTransDataInfo
    {
        #region 栏目Array

        /// <summary>
        /// m_objRecordArr and m_objDetailArr share one element type. Which array an entry sits in
        /// is decided by the code that fills the container, not by the type, and each array must be
        /// null-checked separately.
        /// </summary>
        public clsObliterans_VO[] m_objRecordArr;

        public clsObliterans_VO[] m_objDetailArr;

        #endregion
    }
}

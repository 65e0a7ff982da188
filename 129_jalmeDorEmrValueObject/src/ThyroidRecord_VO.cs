/*
 * Holds one observation record made of twenty named items, each stored as a text value, an XML
 * value and a right-hand value in plain string fields on a subclass of clsTrackRecordContent.
 * clsThyroidRecord_VO_DataInfo carries arrays of these records on a clsTransDataInfo. No code here
 * reads, checks or converts any value, so the format of each string is set wherever the fields are
 * filled. Every field starts as an empty string, so an unset item reads as empty rather than null,
 * unlike the uninitialised fields of clsRenalMedicineVO.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Inherits the shared track record content and adds only fields. Because the type is
    /// Serializable, its field names and types make up its serialized shape, so renaming or
    /// retyping any field changes that shape.
    /// </summary>
    [Serializable]
    public class clsThyroidRecord_VO : clsTrackRecordContent
    {
        #region "字段定义"

        /// <summary>
        /// Items are declared as _VCHR and _XML pairs. The same twenty item stems appear again
        /// below with a _RIGHT suffix, so adding an item means adding all three fields.
        /// </summary>
        public string m_strTEMPERATURE_VCHR      = string.Empty;
        public string m_strTEMPERATURE_XML       = string.Empty;
        public string m_strPULSE_VCHR            = string.Empty;
        public string m_strPULSE_XML             = string.Empty;
        public string m_strBREATHING_VCHR        = string.Empty;
        public string m_strBREATHING_XML         = string.Empty;
        public string m_strBLOODPRESS_VCHR       = string.Empty;
        public string m_strBLOODPRESS_XML        = string.Empty;
        public string m_strCONSCIOUS_VCHR        = string.Empty;
        public string m_strCONSCIOUS_XML         = string.Empty;
        public string m_strTNBLOOD_VCHR          = string.Empty;
        public string m_strTNBLOOD_XML           = string.Empty;
        public string m_strTNIQUID_VCHR          = string.Empty;
        public string m_strTNIQUID_XML           = string.Empty;
        public string m_strORAL_VCHR             = string.Empty;
        public string m_strORAL_XML              = string.Empty;
        public string m_strURINE_VCHR            = string.Empty;
        public string m_strURINE_XML             = string.Empty;
        public string m_strCERVICALTAP_VCHR      = string.Empty;
        public string m_strCERVICALTAP_XML       = string.Empty;
        public string m_strOUTCUSTOM1_VCHR       = string.Empty;
        public string m_strOUTCUSTOM1_XML        = string.Empty;
        public string m_strNECKMASS_VCHR         = string.Empty;
        public string m_strNECKMASS_XML          = string.Empty;
        public string m_strPAIN_VCHR             = string.Empty;
        public string m_strPAIN_XML              = string.Empty;
        public string m_strDRESSING_VCHR         = string.Empty;
        public string m_strDRESSING_XML          = string.Empty;
        public string m_strSWOLLENNECK_VCHR      = string.Empty;
        public string m_strSWOLLENNECK_XML       = string.Empty;
        public string m_strHOARSENESS_VCHR       = string.Empty;
        public string m_strHOARSENESS_XML        = string.Empty;
        public string m_strTETANY_VCHR           = string.Empty;
        public string m_strTETANY_XML            = string.Empty;
        public string m_strDIFFICULTYBREATHING_VCHR = string.Empty;
        public string m_strDIFFICULTYBREATHING_XML  = string.Empty;
        public string m_strEATCOUGH_VCHR          = string.Empty;
        public string m_strEATCOUGH_XML           = string.Empty;
        public string m_strPATHOGRAPHY_VCHR       = string.Empty;
        public string m_strPATHOGRAPHY_XML        = string.Empty;
        /// <summary>
        /// Only OUTCUSTOM1 has a matching _NAME field, and no other item stem has one.
        /// </summary>
        public string m_strOUTCUSTOM1_NAME        = string.Empty;

        /// <summary>
        /// The _RIGHT group keeps the same item order as the pairs above, one field per stem, with
        /// PATHOGRAPHY last in both groups.
        /// </summary>
        public string m_strTEMPERATURE_RIGHT = string.Empty;
        public string m_strPULSE_RIGHT = string.Empty;
        public string m_strBREATHING_RIGHT = string.Empty;
        public string m_strBLOODPRESS_RIGHT = string.Empty;
        public string m_strCONSCIOUS_RIGHT = string.Empty;
        public string m_strTNBLOOD_RIGHT = string.Empty;
        public string m_strTNIQUID_RIGHT = string.Empty;
        public string m_strORAL_RIGHT = string.Empty;
        public string m_strURINE_RIGHT = string.Empty;
        public string m_strCERVICALTAP_RIGHT = string.Empty;
        public string m_strOUTCUSTOM1_RIGHT = string.Empty;
        public string m_strNECKMASS_RIGHT = string.Empty;
        public string m_strPAIN_RIGHT = string.Empty;
        public string m_strDRESSING_RIGHT = string.Empty;
        public string m_strSWOLLENNECK_RIGHT = string.Empty;
        public string m_strHOARSENESS_RIGHT = string.Empty;
        public string m_strTETANY_RIGHT = string.Empty;
        public string m_strDIFFICULTYBREATHING_RIGHT = string.Empty;
        public string m_strEATCOUGH_RIGHT = string.Empty;
        public string m_strPATHOGRAPHY_RIGHT = string.Empty;        

        #endregion
    }

    //TYPE:DATAINFO
    /// <summary>
    /// 类型：数据信息包
    /// 对象:记录单
    /// </summary>
    [Serializable]
    public class clsThyroidRecord_VO_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 记录单数组
        /// </summary>
        public clsThyroidRecord_VO[] m_objRecordArr;

        /// <summary>
        /// 记录单细表数组
        /// </summary>
        public clsThyroidRecord_VO[] m_objDetailArr;
    }
}

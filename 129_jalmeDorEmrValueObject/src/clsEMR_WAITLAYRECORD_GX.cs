/*
 * A serializable content record built on clsTrackRecordContent, with one field per form column.
 * Most columns appear three times, as a plain _CHR value, an XML companion and a _RIGHT companion,
 * and each kind is declared in its own block. m_strLAYCOUNT_CHR and m_dtmBEFOREHAND have no
 * companions. Every string starts as String.Empty and the date as DateTime.MinValue.
 */
using System;
 
namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 文件名：clsEMR_WAITLAYRECORD_GX_VO.cs
    /// 文件功能描述：待产录实体类
    /// </summary>
    [System.Serializable]
    public class clsEMR_WAITLAYRECORD_GX : clsTrackRecordContent
    {
       /// <summary>
       /// The explicit constructor only chains to the parameterless base constructor, which C#
       /// would do without it. The field initializers below run before that base call.
       /// </summary>
       public clsEMR_WAITLAYRECORD_GX()
            : base()
        { 
        
        }
        public String m_strLAYCOUNT_CHR = System.String.Empty;
        /// <summary>
        /// m_dtmBEFOREHAND is the only DateTime in this class. Because DateTime cannot be null, its
        /// unset state must be detected by comparing it to MinValue.
        /// </summary>
        public DateTime m_dtmBEFOREHAND = System.DateTime.MinValue;
        public String m_strBLOODPRESSURE_S_CHR = System.String.Empty;
        public String m_strBLOODPRESSURE_A_CHR = System.String.Empty;
        public String m_strEMBRYOLOCATION_CHR = System.String.Empty;
        public String m_strEMBRYOHEART_CHR = System.String.Empty;
        public String m_strINTERMISSION_CHR = System.String.Empty;
        public String m_strPERSIST_CHR = System.String.Empty;
        public String m_strINTENSITY_CHR = System.String.Empty;
        public String m_strPALACEMOUTH_CHR = System.String.Empty;
        public String m_strSHOW_CHR = System.String.Empty;
        public String m_strCAUL_CHR = System.String.Empty;
        public String m_strANUSCHECK_CHR = System.String.Empty;
        public String m_strOTHER_CHR = System.String.Empty;
        public String m_strREMARK_CHR = System.String.Empty;
        /// <summary>
        /// The XML companions follow the same column order as the plain values, except
        /// m_strINTENSITY_CHRXML, which is declared at the end of the block. Declaration order does
        /// not change how code reaches a field by name.
        /// </summary>
        public String m_strBLOODPRESSURE_S_CHRXML = System.String.Empty;
        public String m_strBLOODPRESSURE_A_CHRXML = System.String.Empty;
        public String m_strEMBRYOLOCATION_CHRXML = System.String.Empty;
        public String m_strEMBRYOHEART_CHRXML = System.String.Empty;
        public String m_strINTERMISSION_CHRXML = System.String.Empty;
        public String m_strPERSIST_CHRXML = System.String.Empty;
        public String m_strPALACEMOUTH_CHRXML = System.String.Empty;
        public String m_strSHOW_CHRXML = System.String.Empty;
        public String m_strCAUL_CHRXML = System.String.Empty;
        public String m_strANUSCHECK_CHRXML = System.String.Empty;
        public String m_strOTHER_CHRXML = System.String.Empty;
        public String m_strREMARK_CHRXML = System.String.Empty;
        public String m_strINTENSITY_CHRXML = System.String.Empty;
        public String m_strBLOODPRESSURE_S_CHR_RIGHT = System.String.Empty;
        public String m_strBLOODPRESSURE_A_CHR_RIGHT = System.String.Empty;
        public String m_strEMBRYOLOCATION_CHR_RIGHT = System.String.Empty;
        public String m_strEMBRYOHEART_CHR_RIGHT = System.String.Empty;
        public String m_strINTERMISSION_CHR_RIGHT = System.String.Empty;
        public String m_strPERSIST_CHR_RIGHT = System.String.Empty;
        public String m_strINTENSITY_CHR_RIGHT = System.String.Empty;
        public String m_strPALACEMOUTH_CHR_RIGHT = System.String.Empty;
        public String m_strSHOW_CHR_RIGHT = System.String.Empty;
        public String m_strCAUL_CHR_RIGHT = System.String.Empty;
        public String m_strANUSCHECK_CHR_RIGHT = System.String.Empty;
        public String m_strOTHER_CHR_RIGHT = System.String.Empty;
        public String m_strREMARK_CHR_RIGHT = System.String.Empty;
        /// <summary>
        /// The checker column is the one trio whose XML member ends in _XML rather than _CHRXML, so
        /// code building names by pattern must treat it as a special case.
        /// </summary>
        public String m_strCHECKEMP_CHR = System.String.Empty;
        public String m_strCHECKEMP_XML = System.String.Empty;
        public String m_strCHECKEMP_RIGHT = System.String.Empty;
    }
  
}

/*
 * Holds one intake-and-output entry as plain public fields on top of clsTrackRecordContent, with
 * no behaviour of its own. Each measured item is spread over three strings that share a stem and
 * end in _VCHR, _XML and _RIGHT, so code that reads or fills an item has to handle all three names
 * together. Every string starts as string.Empty and m_intINDEX_INT starts at 0, so a freshly
 * constructed instance has no null fields in this class.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Because the class is [Serializable], its fields go into the serialized form by name.
    /// Renaming, removing or retyping a field therefore breaks reading data that was serialized
    /// before the change.
    /// </summary>
    [Serializable]
    public class clsEMR_IntakeAndOutputVolumeValue : clsTrackRecordContent
    {
        
        //数据的编码
        public int m_intINDEX_INT;
        //记录的时间
        public string m_strRECORDTIME_VCHR = string.Empty;
        //大便
        public string m_strSTOOL_VCHR = string.Empty;

        /// <summary>
        ///  //尿量
        /// </summary>
        public string m_strURINE_VCHR = string.Empty;
        //呕吐、吐出物
        public string m_strGASTRICJUICE_VCHR = string.Empty;
        //胆汁
        public string m_strBILE_VCHR = string.Empty;

        /// <summary>
        /// //肠液
        /// </summary>
        public string m_strINTESTINALJUICE_VCHR = string.Empty;
        //胸腔引流量
        public string m_strCHESTFLUID_VCHR = string.Empty;
        //其他引流量
        public string m_strOTHEROUTPUT_VCHR = string.Empty;
        //饮水量
        public string m_strDRINKINGWATER_VCHR = string.Empty;
        //饮食量
        public string m_strFOOD_VCHR = string.Empty;
        //输液量
        public string m_strTRANSFUSION_VCHR = string.Empty;
        /// <summary>
        /// //鼻饲
        /// </summary>
        public string m_strSUGARWATER_VCHR = string.Empty;
        //冲管
        public string m_strSALINEWATER_VCHR = string.Empty;
        //其他摄入
        public string m_strOTHERINTAKE_VCHR = string.Empty;
        ///XML
        public string m_strSTOOL_XML = string.Empty;
        /// <summary>
        /// These _XML strings are independent of the _VCHR text: assigning one does not update the
        /// other.
        /// </summary>
        public string m_strURINE_XML = string.Empty;
        public string m_strGASTRICJUICE_XML = string.Empty;
        public string m_strBILE_XML = string.Empty;
        public string m_strINTESTINALJUICE_XML = string.Empty;
        public string m_strCHESTFLUID_XML = string.Empty;
        public string m_strOTHEROUTPUT_XML = string.Empty;
        public string m_strDRINKINGWATER_XML = string.Empty;
        public string m_strFOOD_XML = string.Empty;
        public string m_strTRANSFUSION_XML = string.Empty;
        public string m_strSUGARWATER_XML = string.Empty;
        public string m_strSALINEWATER_XML = string.Empty;
        public string m_strOTHERINTAKE_XML = string.Empty;
        //靠右对齐
        public string m_strSTOOL_RIGHT = string.Empty;
        /// <summary>
        /// These use the same thirteen stems as the _VCHR and _XML groups, in the same order, which
        /// keeps the three groups aligned item by item.
        /// </summary>
        public string m_strURINE_RIGHT = string.Empty;
        public string m_strGASTRICJUICE_RIGHT = string.Empty;
        public string m_strBILE_RIGHT = string.Empty;
        public string m_strINTESTINALJUICE_RIGHT = string.Empty;
        public string m_strCHESTFLUID_RIGHT = string.Empty;
        public string m_strOTHEROUTPUT_RIGHT = string.Empty;
        public string m_strDRINKINGWATER_RIGHT = string.Empty;
        public string m_strFOOD_RIGHT = string.Empty;
        public string m_strTRANSFUSION_RIGHT = string.Empty;
        public string m_strSUGARWATER_RIGHT = string.Empty;
        public string m_strSALINEWATER_RIGHT = string.Empty;
        public string m_strOTHERINTAKE_RIGHT = string.Empty;

        //其他排出修改名称
        public string m_strOTHEROUTPUT_NAME = string.Empty;

        //其他摄入修改名称
        public string m_strOTHERINTAKE_NAME = string.Empty;

    }
}

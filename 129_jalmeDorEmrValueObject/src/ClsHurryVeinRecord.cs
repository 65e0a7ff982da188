using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 数据访问对象:催产静滴记录单数据访问对象
    /// </summary>
    [Serializable]
    public class clsHurryVeinRecord : clsTrackRecordContent
    {
        /// <summary>
        /// 浓度CHR
        /// </summary>
        public string m_strCHROMA_CHR = string.Empty;
        /// <summary>
        /// 浓度Right
        /// </summary>
        public string m_strCHROMA_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 浓度CHRXML
        /// </summary>
        public string m_strCHROMA_CHRXML = string.Empty;
        /// <summary>
        /// 滴数CHR
        /// </summary>
        public string m_strDROPCOUNT_CHR = string.Empty;
        /// <summary>
        /// 滴数CHRXML
        /// </summary>
        public string m_strDROPCOUNT_CHRXML = string.Empty;
        /// <summary>
        /// 滴数Right
        /// </summary>
        public string m_strDROPCOUNT_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 宫缩情况CHR
        /// </summary>
        public string m_strPALACESHRINK_CHR = string.Empty;
        /// <summary>
        /// 宫缩情况CHRXML
        /// </summary>
        public string m_strPALACESHRINK_CHRXML = string.Empty;
        /// <summary>
        /// 宫缩情况Right
        /// </summary>
        public string m_strPALACESHRINK_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 宫缩情况ACHR
        /// </summary>
        public string m_strPALACESHRINKA_CHR = string.Empty;
        /// <summary>
        /// 宫缩情况ACHRXML
        /// </summary>
        public string m_strPALACESHRINKA_CHRXML = string.Empty;
        /// <summary>
        /// 宫缩情况ARight
        /// </summary>
        public string m_strPALACESHRINKA_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 宫缩情况BCHR
        /// </summary>
        public string m_strPALACESHRINKB_CHR = string.Empty;
        /// <summary>
        /// 宫缩情况BCHRXML
        /// </summary>
        public string m_strPALACESHRINKB_CHRXML = string.Empty;
        /// <summary>
        /// 宫缩情况BRight
        /// </summary>
        public string m_strPALACESHRINKB_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 宫缩情况CCHR
        /// </summary>
        public string m_strPALACESHRINKC_CHR = string.Empty;
        /// <summary>
        /// 宫缩情况CCHRXML
        /// </summary>
        public string m_strPALACESHRINKC_CHRXML = string.Empty;
        /// <summary>
        /// 宫缩情况CRight
        /// </summary>
        public string m_strPALACESHRINKC_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 胎心情况CHR
        /// </summary>
        public string m_strEMBRYOHEART_CHR = string.Empty;
        /// <summary>
        /// 胎心情况CHRXML
        /// </summary>
        public string m_strEMBRYOHEART_CHRXML = string.Empty;
        /// <summary>
        /// 胎心情况Right
        /// </summary>
        public string m_strEMBRYOHEART_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 扩张CHR
        /// </summary>
        public string m_strEXPAND_CHR = string.Empty;
        /// <summary>
        /// 扩张CHRXML
        /// </summary>
        public string m_strEXPAND_CHRXML = string.Empty;
        /// <summary>
        /// 扩张Right
        /// </summary>
        public string m_strEXPAND_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 先露CHR
        /// </summary>
        public string m_strPRESENTATION_CHR = string.Empty;
        /// <summary>
        /// 先露CHRXML
        /// </summary>
        public string m_strPRESENTATION_CHRXML = string.Empty;
        /// <summary>
        /// 先露Right
        /// </summary>
        public string m_strPRESENTATION_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 血压CHR
        /// </summary>
        public string m_strBLOODPRESSURE_CHR = string.Empty;
        /// <summary>
        /// 血压CHRXML
        /// </summary>
        public string m_strBLOODPRESSURE_CHRXML = string.Empty;
        /// <summary>
        /// 血压Right
        /// </summary>
        public string m_strBLOODPRESSURE_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 血压补充内容CHR
        /// </summary>
        public string m_strBLOODPRESSUREADD_CHR = string.Empty;
        /// <summary>
        /// 血压补充内容CHRXML
        /// </summary>
        public string m_strBLOODPRESSUREADD_CHRXML = string.Empty;
        /// <summary>
        /// 血压补充内容Right
        /// </summary>
        public string m_strBLOODPRESSUREADD_CHR_RIGHT = string.Empty;
        /// <summary>
        /// "特殊记录CHR"
        /// </summary>
        public string m_strSPECIALRECORD_CHR = string.Empty;
        /// <summary>
        /// "特殊记录CHRXML"
        /// </summary>
        public string m_strSPECIALRECORD_CHRXML = string.Empty;
        /// <summary>
        /// "特殊记录Right"
        /// </summary>
        public string m_strSPECIALRECORD_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 签名CHR
        /// </summary>
        public string m_strSIGNATURE_CHR = string.Empty;
        /// <summary>
        /// 签名CHRXML
        /// </summary>
        public string m_strSIGNATURE_CHRXML = string.Empty;
        /// <summary>
        /// 签名Right
        /// </summary>
        public string m_strSIGNATURE_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 凝固层数CHR
        /// </summary>
        public string m_strLAYCOUNT_CHR = string.Empty;
        /// <summary>
        /// 凝固层数CHRXML
        /// </summary>
        public string m_strLAYCOUNT_CHRXML = string.Empty;
        /// <summary>
        /// 孕周CHR
        /// </summary>
        public string m_strPREGNANTWEEK_CHR = string.Empty;
        /// <summary>
        /// 孕周CHRXML
        /// </summary>
        public string m_strPREGNANTWEEK_CHRXML = string.Empty;
        /// <summary>
        /// 评分CHR
        /// </summary>
        public string m_strSCORECOUNT_CHR = string.Empty;
        /// <summary>
        /// 评分CHRXML
        /// </summary>
        public string m_strSCORECOUNT_CHRXML = string.Empty;
        /// <summary>
        /// 舒张期开口
        /// </summary>
        public string m_strRDBNECKEXPAND_CHR = string.Empty;
        /// <summary>
        /// 舒张期开口
        /// </summary>
        public string m_strRDBNECKEXPAND_CHRXML = string.Empty;
        /// <summary>
        /// 收缩期
        /// </summary>
        public string m_strRDBNECKSHINK_CHR = string.Empty;
        /// <summary>
        /// 收缩期
        /// </summary>
        public string m_strRDBNECKSHINK_CHRXML = string.Empty;
        /// <summary>
        /// 软硬度
        /// </summary>
        public string m_strRDBHIGHLOW_CHR = string.Empty;
        /// <summary>
        /// 软硬度
        /// </summary>
        public string m_strRDBHIGHLOW_CHRXML = string.Empty;
        /// <summary>
        /// 颈管消退
        /// </summary>
        public string m_strRDBNECKHARD_CHR = string.Empty;
        /// <summary>
        /// 颈管消退
        /// </summary>
        public string m_strRDBNECKHARD_CHRXML = string.Empty;
        /// <summary>
        /// 颈管位置
        /// </summary>
        public string m_strRDBNECKLOCATION_CHR = string.Empty;
        /// <summary>
        /// 颈管位置
        /// </summary>
        public string m_strRDBNECKLOCATION_CHRXML = string.Empty;
        /// <summary>
        /// 滴注不良原因
        /// </summary>
        public string m_strDROPPINGCASE_CHR = string.Empty;
        /// <summary>
        /// 滴注不良原因
        /// </summary>
        public string m_strDROPPINGCASE_CHRXML = string.Empty;
         /// <summary>
        /// 药物适应症
        /// </summary>
        public string m_strINDICATE_CHR = string.Empty;
        /// <summary>
        /// 药物适应症
        /// </summary>
        public string m_strINDICATE_CHRXML = string.Empty;
        /// <summary>
        /// 使用次数
        /// </summary>
        public string m_strUSECOUNT_CHRXML = string.Empty;
        /// <summary>
        /// 使用次数
        /// </summary>
        public string m_strUSECOUNT_CHR = string.Empty;
        /// <summary>
        /// 体位
        /// </summary>
        public string m_strLAYWAY_CHR = string.Empty;
        /// <summary>
        /// From m_strLAYCOUNT_CHR down, items come as a _CHR and _CHRXML pair only, with no
        /// _CHR_RIGHT, so code that expects a triple for each item finds no right part here. The
        /// order inside groups also varies: m_strUSECOUNT_CHRXML comes before m_strUSECOUNT_CHR,
        /// and m_strDROPCOUNT_CHRXML comes before its _RIGHT. Match fields by name, not by
        /// position.
        /// </summary>
        public string m_strLAYWAY_CHRXML = string.Empty;
    }

    /// <summary>
    /// 数据访问对象:催产静滴记录单数据访问对象
    /// </summary>
    [Serializable]
    public class clsHurryVeinRecordContentDataInfo : clsTransDataInfo
    {
          /// <summary>
          /// This sheet has only m_objRecordArr. Unlike the paediatric, gastroenterology and limb
          /// thrombosis data classes, it has no m_objDetailArr. The array starts null.
          /// </summary>
          public clsHurryVeinRecord[] m_objRecordArr;
    }
}

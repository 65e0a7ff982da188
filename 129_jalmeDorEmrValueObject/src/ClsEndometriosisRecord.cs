using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 数据访问对象:经导管子宫动脉栓塞术护理记录单
    /// </summary>
    [Serializable]
    public class clsEndometriosisRecord : clsTrackRecordContent
    {
        /// <summary>
        /// 数据状态
        /// </summary>
        public int m_intSTATUS;

        /// <summary>
        /// 表主键
        /// </summary>

        public long m_lngSEQUENCE_INT;



        /// <summary>
        /// 病人住院登记ID
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strINPATIENTID = string.Empty;

        /// <summary>
        /// 病人住院日期
        /// </summary>
        public DateTime m_dtmINPATIENTDATE = DateTime.MinValue;

        /// <summary>
        /// 记录单记录日期
        /// </summary>
        public DateTime m_dtmCREATEDATE = DateTime.MinValue;

        /// <summary>
        /// 病人出院日期
        /// </summary>
        public DateTime m_dtmOPENDATE = DateTime.MinValue;

        /// <summary>
        /// 护理记录日期期
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;

        /// <summary>
        /// 医生信息
        /// </summary>
        public string m_strCREATEUSERID = string.Empty;

        /// <summary>
        /// 医生确认原因
        /// </summary>
        public string m_strCONFIRMREASON = string.Empty;

        /// <summary>
        /// 医生确认原因XML
        /// </summary>
        public string m_strCONFIRMREASONXML = string.Empty;

        /// <summary>
        /// 首次打印时间
        /// </summary>
        public DateTime m_dtmFIRSTPRINTDATE = DateTime.MinValue;

        /// <summary>
        /// 记录单作废日期
        /// </summary>
        public DateTime m_dtmDEACTIVEDDATE = DateTime.MinValue;

        /// <summary>
        /// 记录单作废操作员ID
        /// </summary>
        public string m_strDEACTIVEDOPERATORID = string.Empty;

        /// <summary>
        /// 修改人当前日期
        /// </summary>
        public DateTime m_dtmMODIFYDATE = DateTime.MinValue;

        /// <summary>
        /// 修改人
        /// </summary>
        public string m_strMODIFYUSERID = string.Empty;

        /// <summary>
        /// 病程记录资料1 
        /// </summary>
        public string m_strCOURSERECORD1 = string.Empty;

        /// <summary>
        /// 病程记录资料2 
        /// </summary>
        public string m_strCOURSERECORD2 = string.Empty;

        /// <summary>
        /// 病程记录资料3 
        /// </summary>
        public string m_strCOURSERECORD3 = string.Empty;

        /// <summary>
        /// 病程记录资料4 
        /// </summary>
        public string m_strCOURSERECORD4 = string.Empty;

        /// <summary>
        /// 病程记录资料5 
        /// </summary>
        public string m_strCOURSERECORD5 = string.Empty;

        /// <summary>
        /// 病程记录资料6 
        /// </summary>
        public string m_strCOURSERECORD6 = string.Empty;

        /// <summary>
        /// 病程记录资料7 
        /// </summary>
        public string m_strCOURSERECORD7 = string.Empty;

        /// <summary>
        /// 病程记录资料8 
        /// </summary>
        public string m_strCOURSERECORD8 = string.Empty;

        /// <summary>
        /// 病程记录资料9 
        /// </summary>
        public string m_strCOURSERECORD9 = string.Empty;

        /// <summary>
        /// 病程记录资料10 
        /// </summary>
        public string m_strCOURSERECORD10 = string.Empty;

        /// <summary>
        /// 病程记录资料11 
        /// </summary>
        public string m_strCOURSERECORD11 = string.Empty;

        /// <summary>
        /// 病程记录资料12 
        /// </summary>
        public string m_strCOURSERECORD12 = string.Empty;

        /// <summary>
        /// 病程记录资料13 
        /// </summary>
        public string m_strCOURSERECORD13 = string.Empty;

        /// <summary>
        /// 病程记录资料14 
        /// </summary>
        public string m_strCOURSERECORD14 = string.Empty;

        /// <summary>
        /// 病程记录资料15 
        /// </summary>
        public string m_strCOURSERECORD15 = string.Empty;

        /// <summary>
        /// 病程记录资料16 
        /// </summary>
        public string m_strCOURSERECORD16 = string.Empty;

        /// <summary>
        /// 总计 
        /// </summary>
        public string m_strCOURSETOTAL = string.Empty;



        /// <summary>
        /// 操作日期 
        /// </summary>
        public string m_strOPERATERDATE = string.Empty;

        /// <summary>
        ///操作者 
        /// </summary>
        public string m_strOPERATERNAME = string.Empty;
    }
}

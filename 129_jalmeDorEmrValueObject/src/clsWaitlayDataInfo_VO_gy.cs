using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Row of the labour observation sheet. Strings start as string.Empty and m_dtmRECORDDATE as
    /// DateTime.MinValue, so a row whose time was never set carries that minimum value, not null.
    /// Only the other-case entry has _XML and right-hand companions; every other observation is a
    /// single plain string. Signer ID, signer name and register ID are kept per row. Serialized
    /// field names form the stored shape.
    /// </summary>
    [Serializable]
    public class clsWaitlayVO_gy : clsTrackRecordContent
    {
        #region "字段定义"

        /// <summary>
        /// 血压1
        /// </summary>
        public string m_strBLOODPRESSURE = string.Empty;
        /// <summary>
        /// 血压2
        /// </summary>
        public string m_strBLOODPRESSURE2 = string.Empty;
        /// <summary>
        /// 脉搏 
        /// </summary>
        public string m_strPULSE = string.Empty;
        /// <summary>
        /// 子宫收缩1
        /// </summary>
        public string m_strCONTRACTION1 = string.Empty;
        /// <summary>
        /// 子宫收缩2
        /// </summary>
        public string m_strCONTRACTION2 = string.Empty;
        /// <summary>
        /// 子宫高度
        /// </summary>
        public string m_strEMBRYOLOCATION = string.Empty;
        /// <summary>
        /// 宫口
        /// </summary>
        public string m_strEMBRYOHEART = string.Empty;
        /// <summary>
        /// 消失
        /// </summary>
        public string m_strPALACE = string.Empty;
        /// <summary>
        /// 硬度
        /// </summary>
        public string m_strDISAPEAR = string.Empty;
        /// <summary>
        /// 强度
        /// </summary>
        public string m_strINTENSITY = string.Empty;
        /// <summary>
        /// 破膜口
        /// </summary>
        public string m_strMOUTH = string.Empty;
        /// <summary>
        /// 当前存在情况
        /// </summary>
        public string m_strPRESENT = string.Empty;
        /// <summary>
        /// 色泽
        /// </summary>
        public string m_strCAUL = string.Empty;
        /// <summary>
        /// 颜色
        /// </summary>
        public string m_strCOLOUR = string.Empty;
        /// <summary>
        /// 破膜方式
        /// </summary>
        public string m_strHOW = string.Empty;
        /// <summary>
        /// 其他情况
        /// </summary>
        public string m_strOTHERCASE = string.Empty;

        /// <summary>
        /// 其他情况XML
        /// </summary>
        public string m_strOTHERCASEXML = string.Empty;

        /// <summary>
        /// 其他情况 右侧
        /// </summary>
        public string m_strOTHERCASERIGHT = string.Empty;

        /// <summary>
        /// 行记录时间
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;

        /// <summary>
        /// 行签名ID
        /// </summary>
        public string m_strSIGNID = string.Empty;

        /// <summary>
        /// 行签名姓名
        /// </summary>
        public string m_strSIGNNAME = string.Empty;

        /// <summary>
        /// 设置或获取行注册ID
        /// </summary>
        public string m_strREGISTERID_CHR = string.Empty;
        #endregion
    }

    //TYPE:DATAINFO
    /// <summary>
    /// 类型：数据信息包
    /// 对象:记录单
    /// </summary>
    [Serializable]
    public class clsWaitlayDataInfo_gy : clsTransDataInfo
    {
        /// <summary>
        /// 记录单数组
        /// </summary>
        public clsWaitlayVO_gy[] m_objRecordArr;
    }
}

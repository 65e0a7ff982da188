/*
 * Holds two unrelated serializable types. clsRISImageInfo is a per-image record with file
 * location, status, selection, print and analysis fields, and clsVideoCardInfo is a set of string
 * fields describing a video card.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    [Serializable]
    public class clsRISImageInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strImageUID;
        public string m_strReportID;
        public string m_strModality;
        public string m_strFileName;
        public int m_intStatus;
        public string m_strFileServerRelativePath;
        public string m_strPCSerialID;
        /// <summary>
        /// Non-zero defaults are capture type 1, positive flag 1 and valid flag 1. Every other int
        /// starts at 0 and every bool at false.
        /// </summary>
        public int m_intCaptureType = 1;
        public bool m_blnIsChecked = false;
        public int m_intUploadStatus = 0;
        public string m_strDateUTC = string.Empty;

        //图像类型：0-普通图像 1-AI生成图像(热力图或病灶图)
        public int m_intImageType = 0;

        public bool m_blnIsChoose = false;
        public bool m_blnIsExport = false;
        public int m_intIsPositive = 1;
        public int m_intIsValid = 1;//1有效0无效
        public string m_strPrintImageSeqID = string.Empty;
        public int m_intPrintImageNum = 0;

        /// <summary>
        /// Has no initializer, so it keeps the default of BUAnalysisResult until assigned.
        /// </summary>
        public BUAnalysisResult m_AIAnalysisResult;
    }
    /// <summary>
    /// Does not derive from clsJALMEDOR_BaseVO; each string starts as string.Empty.
    /// </summary>
    [Serializable]
    public class clsVideoCardInfo
    {
        public string m_strVideoCardName = string.Empty;
        /// <summary>
        /// 设备id
        /// </summary>
        public string m_strDeviceID = string.Empty;
        /// <summary>
        /// 版本
        /// </summary>
        public string m_strDriverVersion = string.Empty;
        /// <summary>
        /// 类型
        /// </summary>
        public string m_strVideoProcessor = string.Empty;
        /// <summary>
        /// 安装状态
        /// </summary>
        public string m_strVideoCardStatus = string.Empty;
    }
}

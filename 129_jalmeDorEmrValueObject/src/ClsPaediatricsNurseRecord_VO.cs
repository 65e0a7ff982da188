/*
 * Defines a serializable paediatrics nursing record entry made only of public string fields, plus
 * a container that carries such entries in two arrays alongside what clsTransDataInfo provides.
 * Nothing here validates or converts values: each item is stored as text, and callers decide how
 * the fields are read.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    //自定义护理文件主表模型类
    /// <summary>
    /// 数据访问对象:自定义护理文件主表模型类
    /// </summary>
    [Serializable]
    public class clsPaediatricsNurseRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// Every item is a triple of _VCHR, _XML and _RIGHT strings with no initializers, so all of
        /// them start as null rather than string.Empty.
        /// </summary>
        public string m_strCONSCIOUS_VCHR;
        public string m_strCONSCIOUS_XML;
        public string m_strCONSCIOUS_RIGHT;
        public string m_strTEMPERATURE_VCHR;
        public string m_strTEMPERATURE_XML;
        public string m_strTEMPERATURE_RIGHT;
        public string m_strPULSE_VCHR;
        public string m_strPULSE_XML;
        public string m_strPULSE_RIGHT;
        public string m_strBREATHING_VCHR;
        public string m_strBREATHING_XML;
        public string m_strBREATHING_RIGHT;
        public string m_strBLOODPRESS_VCHR;
        public string m_strBLOODPRESS_XML;
        public string m_strBLOODPRESS_RIGHT;
        public string m_strBLOODOXYGEN_VCHR;
        public string m_strBLOODOXYGEN_XML;
        public string m_strBLOODOXYGEN_RIGHT;
        public string m_strDIET_VCHR;
        public string m_strDIET_XML;
        public string m_strDIET_RIGHT;
        public string m_strOXYGENWAY_VCHR;
        public string m_strOXYGENWAY_XML;
        public string m_strOXYGENWAY_RIGHT;
        public string m_strOXYGENFLOW_VCHR;
        public string m_strOXYGENFLOW_XML;
        public string m_strOXYGENFLOW_RIGHT;
        public string m_strCOUGH_VCHR;
        public string m_strCOUGH_XML;
        public string m_strCOUGH_RIGHT;
        public string m_strEXPECTORATION_VCHR;
        public string m_strEXPECTORATION_XML;
        public string m_strEXPECTORATION_RIGHT;
        public string m_strSTOOLCHARACTER_VCHR;
        public string m_strSTOOLCHARACTER_XML;
        public string m_strSTOOLCHARACTER_RIGHT;
        public string m_strSTOOLVIEWS_VCHR;
        public string m_strSTOOLVIEWS_XML;
        public string m_strSTOOLVIEWS_RIGHT;
        public string m_strSTOOLVOLUME_VCHR;
        public string m_strSTOOLVOLUME_XML;
        public string m_strSTOOLVOLUME_RIGHT;
        /// <summary>
        /// Each of the two custom items adds a _NAME field beside the usual triple, so four fields
        /// describe each custom column.
        /// </summary>
        public string m_strCUSTOM1_VCHR;
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM1_RIGHT;
        public string m_strCUSTOM1_NAME;
        public string m_strCUSTOM2_VCHR;
        public string m_strCUSTOM2_XML;
        public string m_strCUSTOM2_RIGHT;
        public string m_strCUSTOM2_NAME;
        public string m_strSPECIAL_VCHR;
        public string m_strSPECIAL_XML;
        public string m_strSPECIAL_RIGHT;
    }

    /// <summary>
    /// 小儿重症护理记录单数据类
    /// </summary>
    [Serializable]
    public class clsPaediatricsNurseRecord_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Both arrays default to null until a caller assigns them, so consumers should check them
        /// before iterating.
        /// </summary>
        public clsPaediatricsNurseRecord_VO[] m_objRecordArr; //主表信息
        public clsPaediatricsNurseRecord_VO[] m_objDetailArr; //细表信息
    }
}

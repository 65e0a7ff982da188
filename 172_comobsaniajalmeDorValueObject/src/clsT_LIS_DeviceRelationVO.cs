using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsT_LIS_DeviceRelationVO：对应的表单为T_LIS_DeviceRelation的VO
    /// </summary>
    [Serializable()]
    public class clsT_LIS_DeviceRelationVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// m_intIMPORT_REQ_INT
        /// </summary>
        public int m_intIMPORT_REQ_INT = -1;
        /// <summary>
        /// m_strDEVICEID_CHR
        /// </summary>
        public string m_strDEVICEID_CHR = null;
        /// <summary>
        /// m_strSEQ_ID_CHR
        /// </summary>
        public string m_strSEQ_ID_CHR = null;
        /// <summary>
        /// m_strRECEPTION_DAT
        /// </summary>
        public string m_strRECEPTION_DAT = null;
        /// <summary>
        /// m_strDEVICE_SAMPLEID_CHR
        /// </summary>
        public string m_strDEVICE_SAMPLEID_CHR = null;
        /// <summary>
        /// m_strCHECK_DAT
        /// </summary>
        public string m_strCHECK_DAT = null;
        /// <summary>
        /// m_strSAMPLE_ID_CHR
        /// </summary>
        public string m_strSAMPLE_ID_CHR = null;
        /// <summary>
        /// m_strBARCODE_VCHR
        /// </summary>
        public string m_strBARCODE_VCHR = null;
        /// <summary>
        /// m_strPOSITIONID_CHR
        /// </summary>
        public string m_strPOSITIONID_CHR = null;
        /// <summary>
        /// m_intSTATUS_INT
        /// </summary>
        public int m_intSTATUS_INT = -1;
        /// <summary>
        /// m_intSAMPLE_STATUS_INT
        /// </summary>
        public int m_intSAMPLE_STATUS_INT = -1;
        /// <summary>
        /// m_strSEQ_ID_DEVICE_CHR
        /// </summary>
        public string m_strSEQ_ID_DEVICE_CHR = null;
        /// <summary>
        /// m_intBIND_METHOD_INT
        /// </summary>
        public int m_intBIND_METHOD_INT = -1;

        /// <summary>
        /// The int fields in this class start at -1 rather than 0, so a stored 0 can be told apart
        /// from a value that was never filled in. This string has no initializer and starts null,
        /// like the other string fields here. Callers must handle null before trimming or comparing
        /// it.
        /// </summary>
        public string m_strCheckNO;
    }
}

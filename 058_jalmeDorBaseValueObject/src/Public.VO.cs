/*
 * Declares four serializable value classes, each derived from clsJALMEDOR_BaseVO, that hold public
 * fields and no methods of their own. Callers set and read the fields directly, and nothing in
 * these classes checks or converts the values.
 */
using System;
namespace jalmeDor.Base.ValueObject
{
    #region class 字典表
    [Serializable]
    public class clsTypeDict_VO : clsJALMEDOR_BaseVO
    {
        #region Public Fields
        /// <summary>
        /// Starts as an empty string, while the other string fields in this class start as null
        /// until a caller assigns them.
        /// </summary>
        public string m_strHjalririaId_CHR = string.Empty;
        public string strJXCODE_CHR;
        public string strWBCODE_CHR;
        public string strPYCODE_CHR;
        public string strDICTNAME_VCHR;
        public string strDICTID_CHR;
        public string strDICTKIND_CHR;
        public string strDICTSEQID_CHR;
        public string strDICTDEFICODE_VCHR;
        #endregion

    }
    #endregion
    #region class 用户组
    [Serializable]
    public class clsT_BSE_GROUPDESC : clsJALMEDOR_BaseVO
    {
        #region Public Fields
        public string m_strHjalririaId_CHR = string.Empty;
        public string m_strGROUPID_CHR;
        public string m_strGROUPNAME_VCHR;
        public string m_strUSERCODE_CHR;
        public int m_intSORT_INT;
        public string m_strMEMO_VCHR;
        #endregion

    }
    #endregion
    #region class 用户组成员
    [Serializable]
    public class clsT_BSE_GROUPEMP : clsJALMEDOR_BaseVO
    {
        #region Public Fields
        public string m_strHjalririaId_CHR = string.Empty;
        public string m_strEMPID_CHR;
        public string m_strGROUPID_CHR;
        /// <summary>
        /// Dates are kept as plain strings, so their format is whatever the caller stores.
        /// </summary>
        public string m_strBEGIN_DAT;
        public string m_strEND_DAT;
        public string m_strOPERATORID_CHR;
        #endregion

    }
    #endregion
    #region class 查询工具
    [Serializable]
    public class clsPbreportVO : clsJALMEDOR_BaseVO
    {
        #region Public Fields
        public int m_intSEQ_INT;
        public string m_strREPORTNAME_VCHR;
        public string m_strPBLPATH_VCHR;
        public string m_strPBLNAME_VCHR;
        public string m_strDWOBJNAME_VCHR;
        public string m_strSQLDESC_VCHR;
        public int m_intCATESEQ_INT;
        /// <summary>
        /// These three ints start at 100, 100 and 1, so a new object already carries those values
        /// unless a caller overwrites them.
        /// </summary>
        public int m_intTEXTPERCENT_VCHR = 100;
        public int m_intPAGEPERCENT_VCHR = 100;
        public int m_intNEEDRULER_INT = 1;
        #endregion

    }
    #endregion

}

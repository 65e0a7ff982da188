/*
 * Carries one dictionary entry as public string fields for its codes, name, id, kind, sequence id
 * and a combined code-and-name value. The two getters return m_strCodeAndName and
 * m_strDICTNAME_VCHR unchanged, so either one is null until a caller assigns that field.
 */
using System;

namespace jalmeDor.Base.Global.Data
{
    [Serializable]
    public class clsAIDDICT_VO
    {
        public string m_strJXCODE_CHR;
        public string m_strWBCODE_CHR;
        public string m_strPYCODE_CHR;
        public string m_strDICTNAME_VCHR;
        public string m_strDICTID_CHR;
        public string m_strDICTKIND_CHR;
        public string m_strDICTSEQID_CHR;
        public string m_strDICTDEFINECODE_VCHR;
        public string m_strCodeAndName;//子字典联合码值与名称
        /// <summary>
        /// 获取合并类型
        /// </summary>
        public string m_strGetCodeAndName
        {
            get
            {
                return m_strCodeAndName;
            }
        }

        // 获取 名称
        public string m_strGetDICTNAME_VCHR
        {
            get
            {
                return m_strDICTNAME_VCHR;
            }
        }
    }
}

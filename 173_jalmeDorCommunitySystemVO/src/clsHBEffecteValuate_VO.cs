/*
 * Holds one effect-evaluation entry as a plain serializable class outside the clsJALMEDOR_BaseVO
 * hierarchy. Each yes/no _VCHR choice has a companion _TEXT field with its detail, and dates stay
 * as strings.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 效果评价对象
    /// </summary>
    [Serializable]
    public class clsHBEffecteValuate_VO
    {
        public string m_strINHABITANTID_CHR;
        public string m_strRECORDDATE_DAT;
        public int m_intEVALUATEDATE_INT;

        public string m_strSYNDROME_VCHR;//是否存在 原辨证分型变化
        public string m_strSYNDROME_TEXT;//变为

        public string m_strCASEDATE_DAT;
        public int m_intSYSMANAGE_INT;

        public string m_strEATDURG_VCHR;//是否服药 药物名
        public string m_strEATDURG_TEXT;//药物名

        public string m_strGRADEBYYEAR_VCHR;
        public int m_intSTATUS_INT;


    }
}

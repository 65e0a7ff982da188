using System;

using jalmeDor.Base.ValueObject;
 
namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// clsPType_VO 患者支付方式实体类。
    /// </summary>
    [Serializable]
    public class clsPType_VO: clsJALMEDOR_BaseVO
		{

          #region fields
        /// <summary>
        /// PAYTYPEID_CHR
        /// </summary>
        public string m_strPAYTYPEID_CHR;
 
        /// <summary>
        /// PAYTYPENAME_VCHR
        /// </summary>
        public string m_strPAYTYPENAME_VCHR ;

        /// <summary>
        /// INTERNALFLAG_INT
        /// </summary>
        public string m_strINTERNALFLAG_INT = "";
         #endregion
        

	}
}

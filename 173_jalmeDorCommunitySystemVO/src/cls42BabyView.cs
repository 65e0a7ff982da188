/*
 * Carries one record of values as public fields with no behaviour of its own; it is serializable
 * and inherits from clsJALMEDOR_BaseVO, so callers fill the fields on a new instance and pass it
 * along.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary> 
    /// 产后42天检查表（婴幼儿视图）
    /// </summary> 
    [Serializable]
    public class cls42BabyView : clsJALMEDOR_BaseVO
    {

        #region 构造函数
        public cls42BabyView()
        {
        }
        #endregion
        #region Model
		public int m_intseqid_int;
		public string m_strINHABITANTCODE_CHR;
        public string m_strNewBabyName;
		public int m_intPREGNANCYNO_INT;
		public int m_intNEONATALNUMB_INT;
		/// <summary>
		/// This is a float, so fractional weights are kept despite the _INT suffix.
		/// </summary>
		public float m_fltBODYWEIGHT_INT;
		public int m_intINFANTOMETER_INT;
		public int m_intCOMPLEXION_INT;
        public string m_strCOMPLEXION;
        public string m_strSPIRIT_VCHR;
		public string m_strSUCKCAPACITY_VCHR;
		public int m_intSTATUS_INT;
		public string m_strOPERATORID_CHR;
		public DateTime m_strOPERATEDATE_DAT;
        #endregion
    }
}

/*
 * Holds one child rescue record as public fields plus get-only properties. Several items are kept
 * twice, as an int code and a matching text field. The properties return the text fields, not the
 * codes, and nothing here keeps code and text in step, so callers must fill both.
 */
using System;
using jalmeDor;
namespace jalmeDor.CommunitySystemVO
{
  /// <summary>
  /// Every field type must stay serializable.
  /// </summary>
  [Serializable]
    public class clsValetuChild_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO 
    {
        #region 变量定义
              # region Model
             // 记录流水号
            public long M_lngSeqid
            {
                // Properties read fields declared further down; member order in C# does not matter
                // for this.
                get { return this.m_lngSeqid; }
            }
            //检查日期
            public string M_strCHECKEDDATE_DAT
            {
                get { return this.m_strCHECKEDDATE_DAT; }
            }
            // 篇数
            public string M_strValetuChild
            {
                get { return this.m_strValetuChild; }
            }
            // 病名
            public string M_strValetuChildType
            {
                get { return this.m_strValetuChildType; }
            }
            // 抢救时间
            public string M_strFIRSTSUREDATE_DAT
            {
                get { return this.m_strFIRSTSUREDATE_DAT; }
            }
            // 现场概要
            public string M_strCLINICAL_VCHR
            {
                get { return this.m_strCLINICAL_VCHR; }
            }
            // 诊断
            public string M_strDIAGNOSE_VCHR
            {
                get { return this.m_strDIAGNOSE_VCHR; }
            }
            // 抢救意见记录
            public string M_strOPINION_VCHR
            {
                get { return this.m_strOPINION_VCHR; }
            }
            // 抢救结果
            public string M_strResult
            {
                get { return this.m_strResult; }
            }
            // 检查医生
            public string M_strCheckedDoctor
            {
                get { return this.m_strCheckedDoctor; }
            }
        #endregion
        #region Model
		public long m_lngSeqid;
		public string m_strINHABITANTCODE_CHR;
		public string m_strCHECKEDDATE_DAT;
		/// <summary>
		/// Int code, with its display text on the next line; M_strValetuChild returns only the
		/// text.
		/// </summary>
		public int m_intVALETUCHILD_INT;
        public string m_strValetuChild;
		public int m_intVALETUCHILDTYPE_INT;
        public string m_strValetuChildType;
		public string m_strFIRSTSUREDATE_DAT;
		public string m_strCLINICAL_VCHR;
		public string m_strDIAGNOSE_VCHR;
		public string m_strOPINION_VCHR;
		/// <summary>
		/// Result code; M_strResult exposes only the text in m_strResult.
		/// </summary>
		public int m_intRESULT_INT;
        public string m_strResult;
		/// <summary>
		/// The doctor ID has no property; M_strCheckedDoctor returns the name field.
		/// </summary>
		public string m_strCHECKDOCTORID;
        public string m_strCheckedDoctor;
		/// <summary>
		/// Status, entry person, operator and operate time have no properties and are reachable
		/// only as fields.
		/// </summary>
		public int m_intSTATUS_INT;
        public string m_strEntryPersonID_chr;
        public string m_strEntryPersonName_vchr;
		public string m_strOPERATORID_CHR;
		public DateTime m_dtmOPERATEDATE_DAT;
		#endregion
        #endregion
    }
}
